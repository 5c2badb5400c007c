/*
 * Test window for the column-base data flow. Dropping a CSV file on the form puts its path in the
 * text box. TestButton2 reads that path, imports column-base data into bdData and bpList, and logs
 * it. TestButton3 then builds one ISData per bpList entry, marks whether it has brace data, and
 * appends it to TelriLixList. The public check methods each clear the text box and write a
 * tab-separated diagnostic dump of a list of ISData. The text box thus serves as both the path
 * input and the log output.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;

using BCP.Calculate;
using System.Drawing.Imaging;
using System.Linq;

namespace VALVONEX
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Both lists are passed by ref to the import, so it can replace them. bpList is what
        /// TestButton3 iterates, so running TestButton3 before an import processes an empty list.
        /// </summary>
        private BaseDesignData bdData;
        private List<BaseStressData> bpList;

        /// <summary>
        /// Each TestButton3 press adds one ISData per bpList element. Nothing in this form clears
        /// the list first.
        /// </summary>
        private List<ISData> TelriLixList;

        public Form1()
        {
            InitializeComponent();
            this.bdData = new BaseDesignData();
            this.bpList = new List<BaseStressData>();
            this.TelriLixList = new List<ISData>();

            // Both buttons are hidden at construction. TestButton1 and file dropping stay
            // available.
            TestButton2.Visible = false;
            TestButton3.Visible = false;
        }

        #region IS基礎検討用テスト関連処理

        /// <summary>
        /// ドラッグエンター
        /// </summary>
        private void Form1_DragEnter(object sender, DragEventArgs e)
        {
            utl.dragEnterDropEffect(e);
        }

        /// <summary>
        /// フォームドラッグ＆ドロップイベント
        /// </summary>
        private void Form1_DragDrop(object sender, DragEventArgs e)
        {
            // The box is cleared first so that, once a file is accepted, its Text holds only the
            // path that TestButton2 reads whole.
            TestTextBox1.Clear();

            string ImportFile = "";
            // ImportFile is filled through ref by the pre-check.
            utl.dragDropPreCheck(e, ref ImportFile);

            // csvであれば
            if (utl.IsMatchExtension(".csv", ImportFile))
            {
                TestTextBox1.Text = ImportFile;
            }
            else
            {
                MessageBox.Show("ファイルを確認してください。");
            }
        }
        

        #endregion

        private void TestButton1_Click(object sender,EventArgs e)
        {
            TestLog.testDBList(TestTextBox1);
        }

        /// <summary>
        /// 読込テストボタン
        /// </summary>
        private void TestButton2_Click(object sender, EventArgs e)
        {
            // The box text is used as the file path exactly as it stands. The log is then written
            // into the same box.
            string filePass = TestTextBox1.Text;
            ColumnBase.ImportColumnBaseInformation(filePass, ref bdData, ref bpList);
            TestLog.testCsvLog(TestTextBox1, bdData, bpList);
            MessageBox.Show("OK");
        }


        private void TestButton3_Click(object sender, EventArgs e)
        {
            #region 090606C 変更

            bpList.ForEach(b =>
            {

                ISData sD = new ISData();
                sD.Clm.fromCsvImport(b);
                sD.BsData.SetBaseStressBPdata(b);

                // checkBraceData takes sD by ref and may replace it. HasBrace follows its bool
                // result.
                if (ISBRaseStress.checkBraceData(b, ref sD))
                {
                    sD.HasBrace = true;
                }
                else
                {
                    sD.HasBrace = false;
                }

                // The log is written before the item is added, so every entry of TelriLixList has
                // been logged.
                sD.dataSetLog();

                TelriLixList.Add(sD);
            });

            #endregion

            MessageBox.Show("OK");
        }



        /// <summary>
        /// チェックフォーム
        /// </summary>
        /// <param name="IsDataList"></param>
        public void checkISDataList(List<ISData> IsDataList)
        {
            // Like the other check methods, this builds everything in one StringBuilder and
            // appends it at the end in a single call.
            TestTextBox1.Clear();

            StringBuilder sb = new StringBuilder();

            IsDataList.ForEach(d =>
            {
                sb.AppendLine("【" + d.BpDB.code + "】");
                sb.AppendLine(d.Clm.Cname + "：" + d.Clm.CommentX + "：" + d.Clm.CommentY + "：" + d.Clm.BpName);

                // Prints the point counts of each X/Y curve pair, so pairs with unequal lengths
                // stand out.
                sb.AppendLine("BpCurveLX:BpCurveLY" + d.BpCurveLX.Count + "：" + d.BpCurveLY.Count);
                sb.AppendLine("BpCurveSX:BpCurveSY" + d.BpCurveSX.Count + "：" + d.BpCurveSY.Count);
                sb.AppendLine("BpCurveUX:BpCurveUY" + d.BpCurveUX.Count + "：" + d.BpCurveUY.Count);
                sb.AppendLine("CnCurveLX:CnCurveLY" + d.CnCurveLX.Count + "：" + d.CnCurveLY.Count);
                sb.AppendLine("CnCurveSX:CnCurveSY" + d.CnCurveSX.Count + "：" + d.CnCurveSY.Count);
                sb.AppendLine("CnCurveUX:CnCurveUY" + d.CnCurveUX.Count + "：" + d.CnCurveUY.Count);

                sb.Append("\r\n");
            });

            TestTextBox1.AppendText(sb.ToString());
        }

        public void checkQstress(List<ISData> IsDataList)
        {
            TestTextBox1.Clear();

            StringBuilder sb = new StringBuilder();

            IsDataList.ForEach(d =>
            {
                sb.AppendLine("【" + d.BpDB.code + "】");
                sb.AppendLine(d.Clm.Cname + "：" + d.Clm.CommentX + "：" + d.Clm.CommentY + "：" + d.Clm.BpName);
                sb.Append("応力タイプ").Append("\t");
                sb.Append("ケース").Append("\t");
                sb.Append("加力方向(ケースγ倍)").Append("\t");
                sb.Append("ABS(Q)").Append("\t");
                sb.Append("Qu").Append("\t");
                sb.Append("BOP").Append("\t");
                sb.Append("摩擦").Append("\t");
                sb.AppendLine("スラブ");

                // One tab-separated row per UStress entry, in the same column order as the header
                // above.
                d.UStress.ForEach(u =>
                {
                    sb.Append(u.Type).Append("\t");
                    sb.Append(u.Name).Append("\t");
                    sb.Append(u.Name2).Append("\t");
                    sb.Append(u.Q).Append("\t");
                    sb.Append(u.Qu).Append("\t");
                    sb.Append(u.Qbop).Append("\t");
                    sb.Append(u.Qrub).Append("\t");
                    sb.Append(u.Qslab).Append("\r\n");
                });


                sb.Append("\r\n");
            });

            TestTextBox1.AppendText(sb.ToString());

        }

        public void checkParams(CommonDesign cd)
        {
            TestTextBox1.Clear();

            StringBuilder sb = new StringBuilder();

            // Prints the BrEtaX and BrEtaY values of the given CommonDesign on one line.
            sb.Append("ηX,ηY:").Append("\t");
            sb.Append(cd.BrEtaX).Append("\t");
            sb.Append(cd.BrEtaY).Append("\t");
            sb.Append("\r\n");

            TestTextBox1.AppendText(sb.ToString());
        }

        public void checkBpList(List<ISData> IsDataList)
        {
            TestTextBox1.Clear();

            StringBuilder sb = new StringBuilder();

            IsDataList.ForEach(d =>
            {
                // One line per record: code, Index, column names and comments, steel type and
                // concrete values.
                sb.Append("【" + d.BpDB.code + "】" + d.Index + ":\t");
                sb.Append(d.Clm.Cname + "：" + d.Clm.CommentX + "：" + d.Clm.CommentY + "：" + d.Clm.BpName);
                sb.Append(d.Clm.SteelType + "：" + d.Clm.McstName + "：" + d.Clm.McstF + "：" + d.Clm.BpName);
                sb.Append(d.Clm.Ctitle + "：" + d.Clm.BpName);
                sb.Append("\r\n");

            });

            TestTextBox1.AppendText(sb.ToString());

        }

        public void checkTreeNodeDataList(IEnumerable<string> NodeIEnum, List<ISData> IsDataList)
        {
            TestTextBox1.Clear();

            StringBuilder sb = new StringBuilder();
            // Every node string is listed first, then a blank line, then the records.
            NodeIEnum.ToList().ForEach(s =>
            {
                sb.AppendLine(s);
            });



            sb.Append("\r\n");

            // index counts each record's position in IsDataList, so the output shows the stored
            // d.Index next to the actual list order.
            int index = 0;

            IsDataList.ForEach(d =>
            {
                sb.Append(d.Clm.Cname + "：" + d.Clm.CommentX + "：" + d.Clm.CommentY + "\t");
                sb.Append(d.Index + "\t");
                sb.Append(index + "\r\n");

                index++;
            });

            TestTextBox1.AppendText(sb.ToString());

        }

        private void TestTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Multiline text boxes on .NET Framework do not select all on Ctrl+A by themselves, so
            // this handles it.
            if((e.KeyCode == Keys.A)&&(e.Control))
            {
                TestTextBox1.SelectAll();
            }
        }

        /// <summary>
        /// 検討用Fcの配列をチェックする
        /// </summary>
        public void checkFcList(List<ISData> IsDataList)
        {
            TestTextBox1.Clear();

            StringBuilder sb = new StringBuilder();
            // Header row, followed by the column concrete values and the BpDB.Fc of each record.
            sb.Append("【BpDB.code】\t" + "Index" + "\t");
            sb.AppendLine("MconCFT" + " \t " + "Mcon" + " \t " + "SlabFc" + " \t " + "BpDB.Fc" + " ");

            IsDataList.ForEach(d =>
            {
                sb.Append("【" + d.BpDB.code + "】\t" + d.Index + "\t");
                sb.Append(d.Clm.MconCFT + "\t" + d.Clm.Mcon + "\t" + d.Clm.SlabFc + "\t" + d.BpDB.Fc);
                sb.Append("\r\n");

            });

            TestTextBox1.AppendText(sb.ToString());
        }
        
        public void checkMuList(List<ISData> IsDataList)
        {
            TestTextBox1.Clear();

            StringBuilder sb = new StringBuilder();

            // The 17 header columns match, in order, the values appended for each record below.
            sb.Append("Index" + "\t" + "【BpDB.code】" + "\t");
            sb.Append("下限軸力 短期").Append("\t");
            sb.Append("下限軸力 終局時").Append("\t");
            sb.Append("BOPせん断耐力 短期").Append("\t");
            sb.Append("BOPせん断耐力 終局時").Append("\t");
            sb.Append("短期低減").Append("\t");
            sb.Append("κ").Append("\t");
            sb.Append("ω").Append("\t");
            sb.Append("Ny").Append("\t");
            sb.Append("Nu").Append("\t");
            sb.Append("Toy").Append("\t");
            sb.Append("Tiy").Append("\t");
            sb.Append("Ty").Append("\t");
            sb.Append("Tou").Append("\t");
            sb.Append("Tiu").Append("\t");
            sb.Append("Tu").Append("\t");
            sb.Append("MuMax");
            sb.AppendLine("");


            IsDataList.ForEach(d =>
            {
                sb.Append(d.Index + "\t" + d.BpDB.code + "\t");
                sb.Append(d.BpDB.LAF_SaxisS).Append("\t");
                sb.Append(d.BpDB.LAF_UaxisS).Append("\t");
                sb.Append(d.BpDB.BOP_SaxisS).Append("\t");
                sb.Append(d.BpDB.BOP_UaxisS).Append("\t");
                sb.Append(d.BpDB.shortReduction).Append("\t");
                sb.Append(d.BpDB.k).Append("\t");
                sb.Append(d.BpDB.w).Append("\t");
                sb.Append(d.BpDB.Ny_axisS).Append("\t");
                sb.Append(d.BpDB.Nu_axisS).Append("\t");
                sb.Append(d.BpDB.Toy).Append("\t");
                sb.Append(d.BpDB.Tiy).Append("\t");
                // Ty and Tu are not stored; they are computed here as Toy + Tiy and Tou + Tiu.
                double _Ty = d.BpDB.Toy + d.BpDB.Tiy;
                sb.Append(_Ty).Append("\t");
                sb.Append(d.BpDB.Tou).Append("\t");
                sb.Append(d.BpDB.Tiu).Append("\t");
                double _Tu = d.BpDB.Tou + d.BpDB.Tiu;
                sb.Append(_Tu).Append("\t");
                // MuMax is the largest x in BpCurveUX. Enumerable.Max throws
                // InvalidOperationException when the list is empty.
                sb.Append(d.BpCurveUX.Max(u => u.x).ToString());
                sb.AppendLine("");

            });

            TestTextBox1.AppendText(sb.ToString());
        }

        public void checkStressSetList(List<ISData> IsDataList)
        {
            TestTextBox1.Clear();

            StringBuilder sb = new StringBuilder();
            IsDataList.ForEach(d =>
            {
                sb.AppendLine(d.Clm.Cname + "\t" + d.Clm.CommentX + "\t" + d.Clm.CommentY);
                // The stress set and then the four brace data sets append to the same
                // StringBuilder in this order.
                d.BsData.printLogStressSet(ref sb);
                d.BrDataXR.logPrint(ref sb);
                d.BrDataXL.logPrint(ref sb);
                d.BrDataYU.logPrint(ref sb);
                d.BrDataYD.logPrint(ref sb);

                sb.AppendLine("");

            });

            TestTextBox1.AppendText(sb.ToString());
        }


    }
}
