/*
 * Prints and previews chosen columns of a project. For preview, the dialog's document is rendered
 * in memory with a PreviewPrintController and its pages are counted. For real printing, the test
 * waits for a PDF printer to drop a file in the user's PDF folder and converts it to text with
 * pdftotext. Each page ends with a form feed, so counting '\f' gives pages and splitting on it
 * isolates one page. Variant projects are made by editing project.xml text into temp files before
 * opening.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace VALVONEX.Tests
{
    /// <summary>
    /// 印刷と印刷プレビュー（PDFプリンタ）
    /// </summary>
    public class PrintTests
    {
        /// <summary>
        /// 3柱のプロジェクトを開き、印刷選択を有効にする
        /// </summary>
        static ISDPForm OpenProject(string path = null)
        {
            ISDPForm f = Ui.Main();
            using (Ui.AnswerMessages())
            {
                Ui.Call(f, "ReadXml", path ?? Path.Combine(Ui.Dir, "data", "project.xml"));
            }
            // This button turns on the tree check boxes that decide which columns are printed.
            Ui.Get<Button>(f, "button_PrintSelect").PerformClick();
            return f;
        }

        /// <summary>
        /// 印刷してPDFプリンタが書いたPDFの文字を読む
        /// </summary>
        static string PrintedText(ToolStripMenuItem print)
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            // The start time is taken one second early so a file stamped in the same second still
            // counts as new.
            DateTime start = DateTime.Now.AddSeconds(-1);
            print.PerformClick();
            string pdf = null;
            // The loop polls every 500 ms for at most 60 tries, about 30 seconds, for a PDF
            // written after the start.
            for (int i = 0; i < 60 && pdf == null; i++)
            {
                Thread.Sleep(500);
                pdf = Directory.Exists(dir) ? Directory.GetFiles(dir, "*.pdf").FirstOrDefault(p => File.GetLastWriteTime(p) > start) : null;
            }
            Assert.NotNull(pdf);
            // The extra wait gives the printer time to finish writing the file before it is read.
            Thread.Sleep(2000);
            // The "-" argument makes pdftotext write to standard output, which is read whole.
            Process p2t = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
            string text = p2t.StandardOutput.ReadToEnd();
            // Deleting the PDF keeps later tests from finding it, alongside the timestamp filter.
            File.Delete(pdf);
            return text;
        }

        /// <summary>
        /// ツリーで選んだ2柱がプレビューの2ページになる
        /// </summary>
        [Fact]
        public void PreviewShowsAPagePerChosenColumn()
        {
            ISDPForm f = OpenProject();
            TreeView tv = Ui.Get<TreeView>(f, "treeView1");
            // The chained assignment checks the first and third columns.
            tv.Nodes[0].Nodes[0].Checked = tv.Nodes[0].Nodes[2].Checked = true;
            int pages = 0;
            Ui.OnShown<PrintPreviewDialog>(d => {
                // Replacing the controller makes Print render pages into memory instead of a
                // device. GetPreviewPageInfo then returns one entry per page.
                PreviewPrintController pc = new PreviewPrintController();
                d.Document.PrintController = pc;
                // Any exception leaves pages at 0, so the assertion below reports the failure.
                try { d.Document.Print(); pages = pc.GetPreviewPageInfo().Length; } catch { }
                d.Close();
            });
            Ui.Get<ToolStripMenuItem>(f, "toolStripMenuItem_PrintPreview").PerformClick();
            Assert.Equal(2, pages);
            f.Close();
        }

        /// <summary>
        /// 選択なしは「ISベースが選択されていません」。選んだ2柱がPDFの2ページになり、計算した値が載る
        /// </summary>
        [Fact]
        public void PrintWritesChosenColumnsToPdf()
        {
            ISDPForm f = OpenProject();
            ToolStripMenuItem print = Ui.Get<ToolStripMenuItem>(f, "toolStripMenuItem_Print");
            Ui.Messages.Clear();
            using (Ui.AnswerMessages())
            {
                // With nothing checked, printing only shows a message and produces no PDF.
                print.PerformClick();
            }
            Assert.Equal(new[] { showMessage.ToStringExt(appText.NotSelect) }, Ui.Messages);

            TreeView tv = Ui.Get<TreeView>(f, "treeView1");
            tv.Nodes[0].Nodes[0].Checked = tv.Nodes[0].Nodes[2].Checked = true;
            string text = PrintedText(print);

            List<ISData> list = Ui.Get<List<ISData>>(f, "IsDataList");
            // pdftotext emits one form feed per page, so two means two pages.
            Assert.Equal(2, text.Count(c => c == '\f'));
            Assert.Contains("X1：Y1", text);
            Assert.Contains("X3：Y1", text);
            Assert.DoesNotContain("X2：Y1", text);
            // The ultimate-load Mu, formatted to two decimals, must appear in the printed text.
            Assert.Contains(new BsUstress(list[0].UStress.First(u => u.Name.Contains("終局"))).Mu.ToString("f2"), text);
            f.Close();
        }

        /// <summary>
        /// 短期を地震時と暴風時とし、1柱が短期荷重ごとの2ページになる。画面でNGの暴風時の曲げは検定表に載り、判定の行でもNGに数える
        /// </summary>
        [Fact]
        public void EachShortLoadPrintsItsPageWithTheWindNGOfTheWindow()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            // lw "0,1" gives two short-term load cases. Raising the wind-case Mxi from 8 to 500
            // makes the wind bending check fail.
            File.WriteAllText(path, File.ReadAllText(Path.Combine(Ui.Dir, "data", "project.xml")).Replace("lw=\"0\"", "lw=\"0,1\"").Replace("<BPWXL Ni=\"20\" Mxi=\"8\"", "<BPWXL Ni=\"20\" Mxi=\"500\""));
            ISDPForm f = OpenProject(path);
            File.Delete(path);
            // The NG wind row is taken from the window's own results, so the printout is compared
            // against what the screen shows.
            BsStress ng = Ui.Get<List<BsStress>>(f, "BsStressList").First(s => s.Case.Contains("暴風") && s.Flag == "NG");
            Ui.Get<TreeView>(f, "treeView1").Nodes[0].Nodes[0].Checked = true;
            string text = PrintedText(Ui.Get<ToolStripMenuItem>(f, "toolStripMenuItem_Print"));
            Assert.Equal(2, text.Count(c => c == '\f'));
            Assert.Contains(ng.M.ToString("f2"), text);
            // This is the judgement line counting the NG results in the printout.
            Assert.Contains("1 件／0 件", text);
            f.Close();
        }

        /// <summary>
        /// ルート2で4方向にブレースの付くH形鋼の柱は、ブレース応力の表が用紙に入らず2ページ目に続き、最後のY下方向の地震Rの行も載る
        /// </summary>
        [Fact]
        public void BraceRowsPastThePageBottomGoOnTheNextPage()
        {
            // Four braced directions are written. Only the last one, Y 下, carries a row with Ni
            // 43.21, so finding that value proves the final row was printed.
            string braces = string.Concat(new[] { "X 右", "X 左", "Y 上", "Y 下" }.Select(d => "<BraceData position=\"" + d + "\" l1=\"100\" h=\"150\" θv=\"45\">"
                + (d == "Y 下" ? "<BREYR Ni=\"43.21\" Myi=\"0\" Qyi=\"0\" />" : "") + "</BraceData>"));
            // These replacements depend on the exact newline and four-space indent in project.xml.
            // If either differs, the text is left unchanged.
            string xml = File.ReadAllText(Path.Combine(Ui.Dir, "data", "project.xml")).Replace("<Route>3</Route>", "<Route>2</Route>")
                .Replace("<TelriLixDesign id=\"2\">\n    <Brace>0</Brace>", "<TelriLixDesign id=\"2\">\n    <Brace>1</Brace>");
            int end = xml.LastIndexOf("</TelriLixDesign>");
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            // The brace set is inserted just before the last closing TelriLixDesign tag.
            File.WriteAllText(path, xml.Substring(0, end) + "<BraceSetData betax=\"0.3\" betay=\"0.3\" etax=\"1\" etay=\"1\">" + braces + "</BraceSetData>" + xml.Substring(end));
            ISDPForm f = OpenProject(path);
            File.Delete(path);
            Ui.Get<TreeView>(f, "treeView1").Nodes[0].Nodes[2].Checked = true;
            string text = PrintedText(Ui.Get<ToolStripMenuItem>(f, "toolStripMenuItem_Print"));
            Assert.Equal(2, text.Count(c => c == '\f'));
            // Index 1 is the second page, so the final brace row must have spilled over the page
            // break.
            Assert.Contains("43.21", text.Split('\f')[1]);
            f.Close();
        }
    }
}
