/*
 * Drives the main window the way a user would. It checks three things: startup against a missing
 * database still opens the window, New resets the project, and the common-conditions dialog
 * applies on OK and reverts on Cancel. Controls and private members are reached through Ui helpers
 * by field name.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace VALVONEX.Tests
{
	/// <summary>
	/// 起動、新規作成、共通条件
	/// </summary>
	public class MainWindowTests
	{
		[Fact]
		public void StartReportsMissingTablesAndStillOpens()
		{
			// A nonexistent folder makes every table lookup fail. The same call deletes the user
			// settings file and clears Ui's loaded flag, so the next Ui.Main reloads the real
			// database.
			Ui.SetDBPaths(System.IO.Path.Combine(Ui.Dir, "nothing"));
			Ui.Messages.Clear();
			bool opened = false;
			// The hook must be registered before Main runs, because Main blocks until its window
			// is closed.
			Ui.OnShown<ISDPForm>(f => { opened = true; f.Close(); });
			using (Ui.AnswerMessages()) {
				// Program.Main is non-public and static, so it is found by reflection and invoked
				// with no instance and no arguments.
				typeof(ISDPForm).Assembly.GetType("VALVONEX.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
			}
			Assert.True(opened);
			// Assert.Single with a predicate requires exactly one recorded message, and that
			// message must name all four missing tables.
			Assert.Single(Ui.Messages, m => m.Contains("【IbSizeTbl】") && m.Contains("【CnSTK】") && m.Contains("【CnHJIS】") && m.Contains("【ISDB_ABolt】"));
		}

		[Fact]
		public void NewStartsABlankProjectWithoutTheOldFile()
		{
			using (ISDPForm f = Ui.Main()) {
				Ui.Call(f, "ReadXml", System.IO.Path.Combine(Ui.Dir, "data", "project.xml"));
				Ui.Get<RadioButton>(f, "radioButton_Route2").Checked = true;
				Ui.Get<Button>(f, "button_CommonOK").PerformClick();
				// A non-empty path is set so that the assertion below can show New cleared it.
				ISBapp.FilePath = "old.xml";
				Ui.Get<ToolStripMenuItem>(f, "toolStripMenuItem_New").PerformClick();
				TreeView tv = Ui.Get<TreeView>(f, "treeView1");
				// Only the single default column node remains, not the three from the loaded
				// project.
				Assert.Equal(new[] { "C1[X1,Y1]" }, tv.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
				Assert.Equal("", ISBapp.FilePath);
				Assert.Single(Ui.Get<System.Collections.Generic.List<ISData>>(f, "IsDataList"));
				Assert.Equal(Design.Route1, Ui.Get<CommonDesign>(f, "Common").Route);
				Assert.True(Ui.Get<RadioButton>(f, "radioButton_Route1").Checked);
			}
		}

		[Fact]
		public void CommonConditionsOkAppliesAndCancelRestores()
		{
			using (ISDPForm f = Ui.Main()) {
				CommonDesign cmn = Ui.Get<CommonDesign>(f, "Common");
				Ui.Get<Button>(f, "button_Common").PerformClick();
				TextBox project = Ui.Get<TextBox>(f, "textBox_Project");
				project.Text = "物件A";
				// WriteValue pushes the text into the bound object now; otherwise the binding
				// waits for validation, which never happens without focus changes.
				project.DataBindings[0].WriteValue();
				Ui.Get<RadioButton>(f, "radioButton_Route2").Checked = true;
				Ui.Get<RadioButton>(f, "radioButton_SnowL").Checked = true;
				Ui.Get<Button>(f, "button_CommonOK").PerformClick();
				Assert.Equal("物件A", cmn.Title);
				Assert.Equal(Design.Route2, cmn.Route);
				Assert.Equal(Snow.Large, cmn.LsType);
				Assert.Contains("物件A", Ui.Get<RichTextBox>(f, "richTextBox1").Text);

				Ui.Get<Button>(f, "button_Common").PerformClick();
				project.Text = "物件B";
				project.DataBindings[0].WriteValue();
				Ui.Get<RadioButton>(f, "radioButton_Route3").Checked = true;
				// Cancel must undo both the bound title and the route changed in this second
				// round.
				Ui.Get<Button>(f, "button_CommonCancell").PerformClick();
				Assert.Equal("物件A", cmn.Title);
				Assert.Equal("物件A", project.Text);
				Assert.Equal(Design.Route2, cmn.Route);
				Assert.True(Ui.Get<RadioButton>(f, "radioButton_Route2").Checked);
			}
		}
	}
}
