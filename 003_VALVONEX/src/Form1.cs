/*
 * Diagnostic window for column-base data. A CSV path arrives by drag and drop into TestTextBox1,
 * and TestButton2 imports that file into bdData and bpList. TestButton3 then turns each stress
 * record into an ISData with column, stress and brace information and appends it to TelriLixList.
 * The public check methods each clear the text box and print one report, built in a StringBuilder
 * from the ISData list passed in, for inspecting curves, stresses, strengths and brace data. All
 * state lives in the three fields, and TelriLixList is never cleared here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace VALVONEX
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Design data and stress records filled by the import in TestButton2_Click; bpList is what
        /// TestButton3_Click walks.
        /// </summary>
        BaseDesignData bdData;
        List<BaseStressData> bpList;        /// 柱脚の応力データリスト
        /// <summary>
        /// Grows by one entry per stress record on each TestButton3 click, so repeated clicks
        /// append the same records again.
        /// </summary>
        List<ISData> TelriLixList;            /// 柱脚のベースのデータリスト

        public Form1()
        {
            InitializeComponent();
            bdData = new BaseDesignData();
            bpList = new List<BaseStressData>();
            TelriLixList = new List<ISData>();

            // Only TestButton1 is shown at start; the import and brace buttons begin hidden.
            TestButton2.Visible = false;
            TestButton3.Visible = false;

        }

        #region "csv読取関連"

        private void Form1_DragEnter(object sender, DragEventArgs e)
        {
            // The drop effect shown while dragging is decided by Utl.
            Utl.dragEnterDropEffect(e);
        }

        private void Form1_DragDrop(object sender, DragEventArgs e)
        {
            /// 読取ボタン付近のテキストコントロールクリア
            TestTextBox1.Clear();

            // Filled by Utl.dragDropPreCheck from the dropped data; the text box was cleared
            // first, so a rejected drop leaves it empty.
            string path = "";
            Utl.dragDropPreCheck(e, ref path);

            // csvファイル以外はアラートメッセージを表示して処理を中止する
            if (Utl.IsMatchExtension(".csv", path))
            {
                // The accepted path stays in the text box, which TestButton2_Click reads as the
                // file to import.
                TestTextBox1.Text = path;
            }
            else
            {
                MessageBox.Show("ファイルを確認してください。");
                return;
            }

        }

        private void TestButton1_Click(object sender, EventArgs e)
        {
            // TestLog writes its listing straight into TestTextBox1.
            TestLog.testDBList(TestTextBox1);
        }

        /// <summary>
        /// インポートテスト
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TestButton2_Click(object sender, EventArgs e)
        {
            // csv　インポートと設計に必要な情報取得
            ColumnBase.ImportColumnBaseInformation(TestTextBox1.Text, ref bdData, ref bpList);

            /// インポートされた情報確認(内容が確認できるような書式で印字すること)
            TestLog.testCsvLog(TestTextBox1, bdData, bpList);
            // Reached after the import has filled bdData and bpList through ref parameters and the
            // log has been written; an exception in either ends the handler before this message.
            MessageBox.Show("OK");
        }

        /// <summary>
        /// 層の情報、特に必要なブレースのデータをセットする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TestButton3_Click(object sender, EventArgs e)
        {
            // Each stress record gets a fresh ISData. Column data and stress data are copied from
            // the same record before the brace check, which receives d by reference and may change
            // it.
            bpList.ForEach((b =>
            {
                ISData d = new ISData();
                /// 鉄骨、鉄骨ブレース自体の情報をセット
                d.Clm.fromCsvImport(b);
                /// 鉄骨、鉄骨ブレースの応力をセットし、計算用に直す
                d.BsData.SetBaseStressBPdata(b);

                /// ブレース情報のチェック。
                /// 柱からブレースが飛び出ているならブレースありと判定する
                if (ISBRaseStress.checkBraceData(b, ref d))
                {
                    // HasBrace simply mirrors the result of checkBraceData.
                    d.HasBrace = true;
                }
                else
                {
                    d.HasBrace = false;
                }

                // The entry is logged before it is added, so an exception in dataSetLog leaves it
                // out of TelriLixList.
                d.dataSetLog();
                TelriLixList.Add(d);

            }));

            // Shown even when bpList is empty and nothing was added.
            MessageBox.Show("OK");

        }

        /// <summary>
        /// 柱脚ＩＳデータリストのチェック
        /// </summary>
        /// <param name="IsDataList"></param>
        public void checkISDataList(List<ISData> IsDataList)
        {
            TestTextBox1.Clear();

            // The report is built in full and appended once, so the text box shows only this
            // report.
            StringBuilder sb = new StringBuilder();

            IsDataList.ForEach(d =>
            {
                sb.AppendLine("【" + d.BpDB.code + "】");
                sb.AppendLine(d.Clm.Cname + "：" + d.Clm.CommentX + "：" + d.Clm.CommentY + "：" + d.Clm.BpName);
                // Each pair of counts is the number of points in the X and Y curve lists of one
                // kind; the label is followed directly by the first count.
                sb.AppendLine("BpCurveLX:BpCurveLY" + d.BpCurveLX.Count.ToString() + "：" + d.BpCurveLY.Count.ToString());
                sb.AppendLine("BpCurveSX:BpCurveSY" + d.BpCurveSX.Count.ToString() + "：" + d.BpCurveSY.Count.ToString());
                sb.AppendLine("BpCurveUX:BpCurveUY" + d.BpCurveUX.Count.ToString() + "：" + d.BpCurveUY.Count.ToString());
                sb.AppendLine("CnCurveLX:CnCurveLY" + d.CnCurveLX.Count.ToString() + "：" + d.CnCurveLY.Count.ToString());
                sb.AppendLine("CnCurveSX:CnCurveSY" + d.CnCurveSX.Count.ToString() + "：" + d.CnCurveSY.Count.ToString());
                sb.AppendLine("CnCurveUX:CnCurveUY" + d.CnCurveUX.Count.ToString() + "：" + d.CnCurveUY.Count.ToString());
                sb.Append("\r\n");
            });

            /// 印字
            TestTextBox1.AppendText(sb.ToString());

        }

        public void checkQstress(List<ISData> IsDataList)
        {
            // Q, Qu, Qbop, Qrub and Qslab are appended as stored, without number formatting, so
            // their text follows the current culture.
            TestTextBox1.Clear();

            StringBuilder sb = new StringBuilder();

            // One header block per entry, then one tab-separated row per item in UStress, ending
            // with a blank line.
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

            /// 印字
            TestTextBox1.AppendText(sb.ToString());

        }

        /// <summary>
        /// 柱脚共通パラメータのチェック
        /// </summary>
        /// <param name="cd"></param>
        public void checkParams(CommonDesign cd)
        {
            /// 読取ボタン付近のテキストコントロールクリア
            TestTextBox1.Clear();
            StringBuilder sb = new StringBuilder();
            // Prints the two values BrEtaX and BrEtaY on one tab-separated line.
            sb.Append("ηX,ηY:").Append("\t");
            sb.Append(cd.BrEtaX).Append("\t");
            sb.Append(cd.BrEtaY).Append("\t");
            sb.Append("\r\n");

            /// 印字
            TestTextBox1.AppendText(sb.ToString());
        }

        /// <summary>
        /// 基準強度のチェック
        /// </summary>
        /// <param name="IsDataList"></param>
        public void checkBpList(List<ISData> IsDataList)
        {
            /// 読取ボタン付近のテキストコントロールクリア
            TestTextBox1.Clear();
            StringBuilder sb = new StringBuilder();

            // One line per entry: code, Index, names, steel type and material data, all joined
            // with the full-width colon.
            IsDataList.ForEach(d =>
            {
                sb.Append("【" + d.BpDB.code + "】" + d.Index.ToString() + ":\t");
                sb.Append(d.Clm.Cname + "：" + d.Clm.CommentX + "：" + d.Clm.CommentY + "：" + d.Clm.BpName);
                sb.Append(d.Clm.SteelType.ToString() + "：" + d.Clm.McstName + "：" + d.Clm.McstF.ToString() + "：" + d.Clm.BpName);
                sb.Append(d.Clm.Ctitle + "：" + d.Clm.BpName);
                sb.Append("\r\n");
            });

            /// 印字
            TestTextBox1.AppendText(sb.ToString());
        }

        public void checkTreeNodeDataList(IEnumerable<string> NodeIEnum, List<ISData> IsDataList)
        {
            /// 読取ボタン付近のテキストコントロールクリア
            TestTextBox1.Clear();
            // The node strings come first, one per line, followed by a blank line.
            StringBuilder sb = new StringBuilder();

            foreach (string s in NodeIEnum)
            {
                sb.AppendLine(s);
            }
            sb.Append("\r\n");

            // index counts the entries in list order from 0, so each line shows the stored Index
            // beside the entry's actual position for comparison.
            int index = 0;
            IsDataList.ForEach(d =>
            {
                sb.Append(d.Clm.Cname + "：" + d.Clm.CommentX + "：" + d.Clm.CommentY + "\t");
                sb.Append(d.Index.ToString() + "\t");
                sb.Append(index.ToString() + "\r\n");
                index++;
            });

            /// 印字
            TestTextBox1.AppendText(sb.ToString());
        }


        private void TestTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A selects the whole report so it can be copied.
            if (e.Control)
            {
                if (e.KeyCode == Keys.A)
                {
                    TestTextBox1.SelectAll();
                }
            }
        }
        #endregion

        /// <summary>
        /// 圧縮強度Fc値 鉄骨柱脚モデルへ引継いだかチェック
        /// </summary>
        /// <param name="IsDataList"></param>
        public void checkFcList(List<ISData> IsDataList)
        {
            /// 読取ボタン付近のテキストコントロールクリア
            TestTextBox1.Clear();
            StringBuilder sb = new StringBuilder();

            // Header for the concrete strength values carried over to each entry: MconCFT, Mcon
            // and SlabFc from the column, then Fc from BpDB.
            sb.Append("【BpDB.code】\tIndex\t");
            sb.AppendLine("MconCFT \t Mcon \t SlabFc \t BpDB.Fc ");
            IsDataList.ForEach(d =>
            {
                sb.Append("【" + d.BpDB.code + "】\t" + d.Index.ToString() + "\t");
                sb.Append(d.Clm.MconCFT.ToString() + "\t" + d.Clm.Mcon.ToString() + "\t" + d.Clm.SlabFc.ToString() + "\t" + d.BpDB.Fc.ToString());
                sb.Append("\r\n");
            });

            /// 印字
            TestTextBox1.AppendText(sb.ToString());
        }

        public void checkMuList(List<ISData> IsDataList)
        {
            /// 読取ボタン付近のテキストコントロールクリア
            TestTextBox1.Clear();
            StringBuilder sb = new StringBuilder();

            // The header columns follow the same order as the values appended per entry below.
            sb.Append("Index\t【BpDB.code】\t");
            sb.Append("下限軸力 短期").Append("\t");          /// .LAF_SaxisS
            sb.Append("下限軸力 終局時").Append("\t");        /// .LAF_UaxisS
            sb.Append("BOPせん断耐力 短期").Append("\t");     /// .BOP_SaxisS   
            sb.Append("BOPせん断耐力 終局時").Append("\t"); /// .BOP_UaxisS   
            sb.Append("短期低減").Append("\t");               /// .shortReduction 
            sb.Append("κ").Append("\t");                    /// .k          
            sb.Append("ω").Append("\t");                    /// .w          
            sb.Append("Ny").Append("\t");                   /// .Ny_axisS　
            sb.Append("Nu").Append("\t");                   /// .Nu_axisS 
            sb.Append("Toy").Append("\t");                  /// .Toy
            sb.Append("Tiy").Append("\t");                  /// .Tiy
            sb.Append("Ty").Append("\t");                       /// Toy　＋　Tiy
            sb.Append("Tou").Append("\t");                  /// .Tou
            sb.Append("Tiu").Append("\t");                  /// .Tiu
            sb.Append("Tu").Append("\t");                       /// Tou　＋　Tiu
            sb.Append("MuMax");                                ///(ISCurveU)の最大M値 横座標で最大値

            sb.AppendLine("");

            IsDataList.ForEach(d =>
            {
                sb.Append(d.Index.ToString() + "\t" + d.BpDB.code + "\t");
                //"下限軸力（通常） 短期"
                sb.Append(d.BpDB.LAF_SaxisS).Append("\t");
                //"下限軸力（通常） 終局時"
                sb.Append(d.BpDB.LAF_UaxisS).Append("\t");
                //"せん断耐力 短期"
                sb.Append(d.BpDB.BOP_SaxisS).Append("\t");
                //"せん断耐力 終局時"
                sb.Append(d.BpDB.BOP_UaxisS).Append("\t");

                //"短期せん断力低減率Rp"
                sb.Append(d.BpDB.shortReduction).Append("\t");
                //"地震短期時 κ　計算用スケルトン面積係数"
                sb.Append(d.BpDB.k).Append("\t");
                //"地震終局時 ω　計算用スケルトン面積係数"
                sb.Append(d.BpDB.w).Append("\t");
                //"Ny 軸力短期時最大軸力 入力時プラス値です"
                sb.Append(d.BpDB.Ny_axisS).Append("\t");
                //"Nu 軸力終局時最大軸力 入力時プラス値です"
                sb.Append(d.BpDB.Nu_axisS).Append("\t");
                //"Toy せん断力短期時最大せん断力 入力時プラス値です"
                sb.Append(d.BpDB.Toy).Append("\t");
                //"Tiy せん断力短期時すべり強度 入力時プラス値です"
                sb.Append(d.BpDB.Tiy).Append("\t");
                //合計値
                double TotalS = d.BpDB.Toy + d.BpDB.Tiy;
                // Ty is not stored; it is summed here as Toy + Tiy, so for example 30 and 20 print
                // 50.
                sb.Append(TotalS).Append("\t");
                //"Tou せん断力終局時最大せん断力 入力時プラス値です"
                sb.Append(d.BpDB.Tou).Append("\t");
                //"Tiu せん断力終局時すべり強度 入力時プラス値です"
                sb.Append(d.BpDB.Tiu).Append("\t");
                //合計値
                double TotalU = d.BpDB.Tou + d.BpDB.Tiu;
                // Tu is likewise summed here from Tou and Tiu.
                sb.Append(TotalU).Append("\t");

                // Largest x among the BpCurveUX points; 0 for an entry without points.
                sb.Append(d.BpCurveUX.Select(u => u.x).DefaultIfEmpty().Max().ToString());
                sb.AppendLine("");
            });

            /// 印字
            TestTextBox1.AppendText(sb.ToString());
        }


        public void checkStressSetList(List<ISData> IsDataList)
        {
            /// 読取ボタン付近のテキストコントロールクリア
            TestTextBox1.Clear();
            StringBuilder sb = new StringBuilder();

            // Per entry: names, then the stress set and the four brace data objects XR, XL, YU and
            // YD in that order, each writing into the same StringBuilder.
            IsDataList.ForEach(d =>
            {
                sb.AppendLine(d.Clm.Cname + "\t" + d.Clm.CommentX + "\t" + d.Clm.CommentY);
                d.BsData.printLogStressSet(ref sb);
                d.BrDataXR.logPrint(ref sb);
                d.BrDataXL.logPrint(ref sb);
                d.BrDataYU.logPrint(ref sb);
                d.BrDataYD.logPrint(ref sb);
                sb.AppendLine("");
            });
            /// 印字
            TestTextBox1.AppendText(sb.ToString());
        }
    }
}
