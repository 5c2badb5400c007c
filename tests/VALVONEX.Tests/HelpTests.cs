/*
 * Tests the help and test menus. The version dialog must show the title and an image. The manual
 * path follows ISBapp.CurrentDir, and a missing file gives one message. A form built with
 * ISDPForm(true) shows a test menu whose twelve items produce eight Form1 reports and one open
 * Form2.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VALVONEX.Tests
{
	/// <summary>
	/// ヘルプメニューとテストメニュー
	/// </summary>
	public class HelpTests
	{
		[Fact]
		public void VersionDialogShowsAssemblyInfo()
		{
			using (ISDPForm f = Ui.Main()) {
				string title = null;
				// The Shown handler reads the title and checks the image before the dialog closes,
				// so the values are captured while it is open.
				Ui.OnShown<Version>(v => { title = Ui.Get<Label>(v, "labelTitle").Text; Assert.NotNull(Ui.Get<PictureBox>(v, "pictureBox1").Image); v.Close(); });
				Ui.Get<ToolStripMenuItem>(f, "toolStripMenuItem_Version").PerformClick();
				Assert.Equal("VALVONEX Ver.4.1", title);
			}
		}

		[Fact]
		public void ManualIsShippedAndItsAbsenceIsReported()
		{
			// CurrentDir is static and is set back to the saved value at the end.
			string dir = ISBapp.CurrentDir;
			using (ISDPForm f = Ui.Main()) {
				ISBapp.CurrentDir = Ui.Dir;
				Assert.True(System.IO.File.Exists(ISBapp.getManualPath()));
				ISBapp.CurrentDir = System.IO.Path.Combine(Ui.Dir, "nothing");
				Ui.Messages.Clear();
				using (Ui.AnswerMessages()) {
					Ui.Get<ToolStripMenuItem>(f, "toolStripMenuItem_Manual").PerformClick();
				}
				Assert.Equal(new[] { "PDFファイルが見つかりませんでした。" }, Ui.Messages);
			}
			ISBapp.CurrentDir = dir;
		}

		[Fact]
		public void TestMenuItemsRun()
		{
			// The databases are loaded directly because the form is built here with the test flag
			// instead of through Ui.Main.
			Ui.LoadDB();
			using (ISDPForm f = new ISDPForm(true)) {
				f.Show();
				Ui.Call(f, "ReadXml", System.IO.Path.Combine(Ui.Dir, "data", "project.xml"));
				Assert.True(Ui.Get<ToolStripMenuItem>(f, "toolStripMenuItem_Test").Visible);
				List<string> reports = new List<string>();
				// Only eight of the twelve items open a Form1, so the handler registered for the
				// others is not used by them.
				for (int i = 1; i <= 12; i++) {
					Ui.OnShown<Form1>(t => { reports.Add(Ui.Get<TextBox>(t, "TestTextBox1").Text); t.Close(); });
					Ui.Get<ToolStripMenuItem>(f, "toolStripMenuItem_test" + i).PerformClick();
				}
				Form2 f2 = Application.OpenForms.OfType<Form2>().Single();
				f2.Close();
				Assert.Equal(8, reports.Count);
				ISData data = Ui.Get<ISData>(f, "IsData");
				Assert.Equal(Column.Hx, data.Clm.SteelType);
				Assert.Equal("HP30", data.Clm.BpName);
				Assert.All(reports, r => Assert.False(string.IsNullOrEmpty(r)));
				Assert.Contains("C3", reports[0]);
			}
		}
	}
}
