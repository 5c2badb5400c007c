/*
 * Opens, saves and imports project data, and compares the window's state before and after. Columns
 * turns every column into one text line of section names and design stresses. Comparing these
 * lines catches any change to a column, and skipping the first line isolates the rest.
 * ISBapp.FilePath is static, so tests that set it reset it to "" at the end.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VALVONEX.Tests
{
	/// <summary>
	/// 物件ファイルを開く、保存、CSV読込み
	/// </summary>
	public class ProjectFileTests
	{
		static string Data(string name)
		{
			return Path.Combine(Ui.Dir, "data", name);
		}

		static string[] Nodes(ISDPForm f)
		{
			return Ui.Get<TreeView>(f, "treeView1").Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
		}

		static string Columns(ISDPForm f)
		{
			// Each column's design stresses are appended as " Ni,Mxi,Qxi,Myi,Qyi" plus the flag,
			// and columns are joined by "\n".
			return string.Join("\n", Ui.Get<List<ISData>>(f, "IsDataList").Select(d => d.Clm.SteelType + d.Clm.McstName + d.Clm.Ctitle + d.Clm.BpName
				+ string.Concat(d.DStress.Select(s => $" {s.Ni},{s.Mxi},{s.Qxi},{s.Myi},{s.Qyi}{s.flag}"))));
		}

		[Fact]
		public void DroppedProjectOpensWithEveryColumnCalculated()
		{
			using (ISDPForm f = Ui.Main()) {
				DataObject o = new DataObject(DataFormats.FileDrop, new[] { Data("project.xml") });
				// The drop handler is called directly with a FileDrop data object holding the
				// path, as the designer event would be.
				Ui.Call(f, "ISDPForm_DragDrop", f, new DragEventArgs(o, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
				Assert.Equal(new[] { "C1[X1,Y1]", "C2[X2,Y1]", "C3[X3,Y1]" }, Nodes(f));
				Assert.All(Ui.Get<List<ISData>>(f, "IsDataList"), d => Assert.Equal(8, d.UStress.Count));
				Assert.Equal("SP20", Ui.Get<ComboBox>(f, "comboBox_TelriLix").Text);
				// The title ends with the dropped file's name without its extension.
				Assert.EndsWith("- project", f.Text);
			}
			ISBapp.FilePath = "";
		}

		[Fact]
		public void RefusedDroppedProjectIsNoSaveTarget()
		{
			string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
			// Changing the version attribute from 4.1 to 3.0 makes the dropped file one the form
			// declines to open.
			File.WriteAllText(path, File.ReadAllText(Data("project.xml")).Replace("ver=\"4.1\"", "ver=\"3.0\""));
			using (Ui.AnswerMessages())
			using (ISDPForm f = Ui.Main()) {
				DataObject o = new DataObject(DataFormats.FileDrop, new[] { path });
				Ui.Call(f, "ISDPForm_DragDrop", f, new DragEventArgs(o, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
				Assert.Equal("", ISBapp.FilePath);
			}
			File.Delete(path);
		}

		[Fact]
		public void SavedProjectReopensTheSame()
		{
			string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
			using (ISDPForm f = Ui.Main()) {
				Ui.Call(f, "ReadXml", Data("project.xml"));
				Ui.Get<Button>(f, "button_Common").PerformClick();
				Ui.Get<RadioButton>(f, "radioButton_Route2").Checked = true;
				Ui.Get<RadioButton>(f, "radioButton_SnowL").Checked = true;
				Ui.Get<Button>(f, "button_CommonOK").PerformClick();
				string saved = Columns(f);
				// Setting the path first makes Save write to this temp file.
				ISBapp.FilePath = path;
				Ui.Get<ToolStripMenuItem>(f, "toolStripMenuItem_Save").PerformClick();
				// New clears the form, so the values checked afterwards come from the file alone.
				Ui.Get<ToolStripMenuItem>(f, "toolStripMenuItem_New").PerformClick();
				Ui.Call(f, "ReadXml", path);
				CommonDesign cmn = Ui.Get<CommonDesign>(f, "Common");
				Assert.Equal(Design.Route2, cmn.Route);
				Assert.Equal(Snow.Large, cmn.LsType);
				Assert.Equal(saved, Columns(f));
				Assert.Equal(new[] { "C1[X1,Y1]", "C2[X2,Y1]", "C3[X3,Y1]" }, Nodes(f));
			}
			File.Delete(path);
			ISBapp.FilePath = "";
		}

		[Fact]
		public void ImportedDesignCsvMakesTheColumns()
		{
			using (ISDPForm f = Ui.Main()) {
				// true imports a full design CSV; the stress import below passes false.
				Ui.Call(f, "LoadFileCSV", Data("design.csv"), true);
				List<ISData> list = Ui.Get<List<ISData>>(f, "IsDataList");
				Assert.Equal("テスト物件", Ui.Get<CommonDesign>(f, "Common").Title);
				Assert.Equal(new[] { "C1[X1,Y1]", "C2[X2,Y1]", "C3[X3,Y1]" }, Nodes(f));
				Assert.Equal(new[] { "BCP235□-200x200x9SP20", "STK400φ216.3x8.2CP21", "SS400H-300x150x6.5x9HP30" },
					list.Select(d => d.Clm.McstName + d.Clm.Ctitle + d.Clm.BpName));
				// The three columns read Mxi 25, 20 and 35 for the BPEXL case.
				Assert.Equal(new double[] { 25, 20, 35 }, list.Select(d => d.BsData.BPEXL.Mxi));
				Assert.All(list, d => Assert.Equal(8, d.UStress.Count));
			}
		}

		[Fact]
		public void ImportedStressesReplaceOnlyTheirColumn()
		{
			using (ISDPForm f = Ui.Main()) {
				Ui.Call(f, "ReadXml", Data("project.xml"));
				string before = Columns(f);
				Ui.Call(f, "LoadFileCSV", Data("stress.csv"), false);
				List<ISData> list = Ui.Get<List<ISData>>(f, "IsDataList");
				Assert.Equal(new double[] { 320, 250, 280 }, list.Select(d => d.BsData.BPLLX.Ni));
				// Only the first column's stresses come from the CSV. Every other column's line
				// must match the state before the import.
				Assert.Equal(before.Split('\n').Skip(1), Columns(f).Split('\n').Skip(1));
				Assert.Equal("Sq□-200x200x9SP20", list[0].Clm.SteelType + list[0].Clm.Ctitle + list[0].Clm.BpName);
				// The displayed column must be the same object as the updated list entry, not a
				// stale copy.
				Assert.Same(list[0], Ui.Get<ISData>(f, "IsData"));
				Assert.Equal(390, list[0].DStress.Single(s => s.Name2 == "地震時 X左加力").Ni);
			}
		}

		[Fact]
		public void SectionTableKeepsRowsOfKind1And4Only()
		{
			string path = Path.GetTempFileName();
			// Lines starting with ' are skipped, as is the blank line and the row of kind 2. Only
			// rows of kind 1 and 4 become sections.
			File.WriteAllLines(path, new[] { "'", "'区分,Dx,Dy,t", "1,200,200,9", "2,200,200,12", "", "4,300,300,16" });
			List<DB2_SqSteelTubes> list = new List<DB2_SqSteelTubes>();
			GenSteel.ImportSqSteelTubes(path, ref list);
			File.Delete(path);
			Assert.Equal(new[] { "□-200x200x9", "□-300x300x16" }, list.Select(s => s.nominal()));
		}
	}
}
