/*
 * Implements the form's file, print and dialog actions around IsDataList and the item being
 * edited, IsData. Preview and print share a selection step that takes the tree's checked nodes or,
 * without check boxes, every item still flagged IsSaveflag, then require one with a BpName.
 * Deleting a column only clears IsSaveflag, so the list keeps every item and tree nodes point into
 * it through their Tag. Settings dialogs write the user configuration only when they report a
 * change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace VALVONEX
{
    //デザイン情報
    public partial class ISDPForm : Form
    {
        /// <summary>
        /// Returns -1 for an empty list or when either writer reports failure, and otherwise the
        /// result of setISDataToXml. The file is saved only after both writers succeed, and the
        /// finally block restores the cursor on every path, including the early returns.
        /// </summary>
        private int WriteXml(string XmlPath)//データリストをxml出力
        {
            this.Cursor = Cursors.WaitCursor;
            int i = 0;
            try
            {
                if (IsDataList.Count < 1) { return - 1; }

                XElement xOut = new XElement("TelriLixData"); 
                XAttribute xVer = new XAttribute("ver", 4.1f.ToString("f1"));
                xOut.Add(xVer);

                if (0 > Common.writeXml(xOut)) { return -1; }

                i = setISDataToXml(xOut);
                if (0 > i) { return - 1; }
                xOut.Save(XmlPath);
            }
            catch (Exception ex)
            {
                showMessage.Exception(ex);
                i = -1;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
            return i;
        }

        /// <summary>
        /// Returns -1 without writing when no change was made; callers ignore the result.
        /// </summary>
        private int writeUserConfigXml(bool Modify)//ユーザ定義xml出力
        {
            if (!Modify) { return - 1; }
            UserConfig.writeConfigXml(Common);
            return 0;
        }

        /// <summary>
        /// With check boxes off, PrintList is replaced by every saved item and -1 is returned.
        /// Otherwise each checked child adds the item at the position given by its Tag, so the
        /// Index stored in a node must equal that item's position in IsDataList.
        /// </summary>
        private int selectOutput(ref List<ISData> PrintList)//図面出力対象のデータリスト作成
        {
            TreeNode tn = treeView1.Nodes[0];
            if (!treeView1.CheckBoxes)//選択出力無し
            {
                PrintList = (IsDataList.Where(d=>d.IsSaveflag)).ToList();//=印刷
                return -1;
            }
            //選択出力有り
            foreach(TreeNode t in tn.Nodes)
            {
                if (t.Checked) { PrintList.Add(IsDataList.ElementAt((int)t.Tag)); }
            }
            return PrintList.Count();
        }

        /// <summary>
        /// Counts only saved items with a non-empty BpName; a selection holding none shows the
        /// not-selected message.
        /// </summary>
        private bool IsPrintData(List<ISData> PrintList)//印刷データのチェック
        {
            int j1 = PrintList.Where(d => d.IsSaveflag).Where(dd => dd.Clm.BpName != "").Count();
            if (j1 < 1)
            {
                showMessage.Dialog(showMessage.ToStringExt(appText.NotSelect));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns -1 when nothing printable is selected. An exception during preview is shown, and
        /// the selected count is still returned; print behaves the same way.
        /// </summary>
        private int printPreview() //プレビュー表示
        {
            List<ISData> PrintList = new List<ISData>();
            selectOutput(ref PrintList);
            if (!IsPrintData(PrintList)) { return -1; }
            try
            {
                GraphPrint GP = new GraphPrint();
                GP.PrintPreview(Common, PrintList, false);
            }
            catch (Exception ex) 
            {
                showMessage.Exception(ex);
            }
            return PrintList.Count();
        }

        private int print()//図面印刷
        {
            List<ISData> PrintList = new List<ISData>();
            selectOutput(ref PrintList);
            if (!IsPrintData(PrintList)) { return -1; }
            try
            {
                GraphPrint GP = new GraphPrint();
                GP.Printing(Common, PrintList, false);
            }
            catch(Exception ex)
            {
                showMessage.Exception(ex);
            }
            return PrintList.Count();
        }

        /// <summary>
        /// Each column step runs only when the previous selection returned a non-negative value, so
        /// type, steel, size and base choices fill in top-down. The slab view and recalculation run
        /// last, after every selection is shown.
        /// </summary>
        private int SetData2View()//画面表示
        {
            ISDataToBindingSource();//データを表示形式にセット
            setCommonView();//共通条件を画面にセット
            setRadioToViewStyle();//画面表示形式(柱脚形式や部分平面,併用,共通,個別)、
            selectUStressOrHinge();
            selectHasBrace();
            setCFTtoView();
            if (selectColumnType() >= 0) { setColumnTypeSteelF(); }
            if (selectColumnTypeSteelF() >= 0) { setColumnSize(); }
            if (selectColumnSize() >= 0) { setTelriLixSelect(); } //柱脚形式表示
            selectTelriLixItem();

            setCheckedSlabRadio();

            updateQuerkraftParam(null);

            setSlabToView();
            recalculateRefresh();

            return 0;
        }

        /// <summary>
        /// Reads the view back in the same top-down order as SetData2View, then refreshes the
        /// binding source from the updated data.
        /// </summary>
        private int SetView2Data()//画面データをデータクラスにセット
        {
            getCommonView();//共通条件
            getViewStyle();//画面表示形式
            getColumnType();//鉄骨
            getColumnTypeSteelF();
            getColumnSize();
            getTelriLixItem();//柱脚形式

            updateQuerkraftParam(null);

            ISDataToBindingSource();//bindingSourceにデータをセット

            return 0;
        }

        private int showDialogPluralSlabs()//複数スラブ配筋画面表示
        {
            using (PluralSlabs IS = new VALVONEX.PluralSlabs(this.IsDataList))
            {
                IS.ShowDialog();
            }
            // The dialog receives the whole list, so every item is recalculated after it closes.
            recalculateAllList();
            recalculateRefresh();
            return 0;
        }

        private int showDialogTelriLixBind()//一括ベース結合設定画面表示
        {
            // Needs at least one item with a base selected; otherwise it shows the not-selected
            // message and returns -1.
            if (!HasTelriLix()) { showMessage.Dialog(showMessage.ToStringExt(appText.NotSelect)); return -1; }
            TelriLixBind IS = new TelriLixBind(this.IsDataList, this.Common);
            IS.ShowDialog();
            IS.Dispose();
            return 0;
        }

        private int showDialogViewSetting()//表示設定
        {
            ViewSetting VS = new ViewSetting(this.Common);
            VS.ShowDialog();
            // modify is read before Dispose, and the user config is written only when the dialog
            // reports a change.
            writeUserConfigXml(VS.modify);
            VS.Dispose();
            return 0;
        }

        private int showDialogCalcSetting()//計算設定
        {
            CalcSetting CS = new CalcSetting(this.Common);
            CS.ShowDialog();
            writeUserConfigXml(CS.modify);
            CS.Dispose();
            // Recalculation and the stress/hinge view update run whether or not the settings
            // changed.
            recalculateAllList();
            setUStressOrHingeToView();
            return 0;
        }

        private int showDialogDBSetting()//データベース設定
        {
            DBSetting DBS = new DBSetting();
            DBS.ShowDialog();
            DBS.Dispose();
            return 0;
        }

        private int showDialogVersion()//バージョン情報
        {
            Version V = new Version();
            V.ShowDialog();
            V.Dispose();
            return 0;
        }


        private int columnAdd()//treeViewに列追加
        {
            if (IsData.Clm.IsNotSelectTelriLix())
            {
                showMessage.Dialog(showMessage.ToStringExt(appText.NotSelect));
                return -1;
            }
            ISData NewData = dataListAddData();            
            ISDPTreeView.addTreeNode(treeView1, NewData);
            return 0;
        }

        private int columnDelete()//treeViewから列の削除
        {
            // Needs at least two columns and a selected child node. The item stays in IsDataList
            // with IsSaveflag cleared, so filters on that flag drop it while the Tag positions
            // stay valid.
            if (ISDPTreeView.nodeCount(treeView1) < 2) { return -1; }//ノードが1つの時は無効
            if (treeView1.SelectedNode?.Parent == null) { return -1; }//ルートノード選択時は無効
            IsData.IsSaveflag = false;

            ISDPTreeView.removeTreeNode(treeView1);
            return 0;
        }

        private bool HasTelriLix()//ベースを含んでいるかチェック
        {
            ISData PrintData = IsDataList.FirstOrDefault(b => !b.Clm.IsNotSelectTelriLix());
            if (PrintData == null) { return false; }
            return true;
        }

        /// <summary>
        /// With an empty list, IsData itself is returned and nothing is added. Otherwise the copy
        /// gets the last item's Index plus one (last Index 4 gives 5); deleted items still count
        /// because they stay in the list.
        /// </summary>
        private ISData dataListAddData()//新規作成リスト作成＆リストに追加
        {
            if (IsDataList.Count() < 1) { return IsData; }
            int i = IsDataList.LastOrDefault().Index+1;

            ISData newData = new ISData();
            newData.Copy(IsData);
            newData.Index = i;

            IsDataList.Add(newData);

            return newData;
        }

        /// <summary>
        /// Walks the items before IsData from nearest to farthest and returns the Index of the
        /// first saved one. For indices 0, 1, 2 with 1 deleted and IsData at 2, it returns 0. It
        /// also returns 0 when none qualifies or IsData is absent, since Take(-1) is empty.
        /// </summary>
        private int dataListBeforeIndex()//ひとつ前のデータのIndex取得
        {
            if (IsDataList.Count() < 1) { return 0; }
            int NowIndex = IsDataList.IndexOf(IsData);
            IEnumerable<ISData> DataX = IsDataList.Take(NowIndex);
            int ReturnCode = 0;
            foreach (ISData I in DataX.Reverse())
            {
                if (I.IsSaveflag)
                {
                    ReturnCode = I.Index;
                    break;
                }
            }
            return ReturnCode;
        }

        /// <summary>
        /// Blocks every key except digits, backspace, '.' and '-', without checking where '.' or
        /// '-' appear.
        /// </summary>
        internal static void keypressChar(object o, KeyPressEventArgs e)//数値と"-"と"."のみ入力可能なTextbox
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9'))
            {
                if (e.KeyChar != '\b' && e.KeyChar != '.' && e.KeyChar != '-')
                { e.Handled = true; }
            }
        }

        /// <summary>
        /// A null or empty path clears the stored file name and shows the bare title; otherwise the
        /// name without its extension is appended.
        /// </summary>
        private int setApplicationTitlle(string FilePath)//アプリケーションのタイトルバーのテキスト設定
        {
            ISBapp.FileName = System.IO.Path.GetFileNameWithoutExtension(FilePath);
            if (string.IsNullOrEmpty(ISBapp.FileName)) { Text = "ISベース検討プログラム"; }
            else { Text = "ISベース検討プログラム - " + ISBapp.FileName; }
            
            return 0;
        }

        private string getFileName()//ファイル名取得
        {
            if (string.IsNullOrEmpty(ISBapp.FileName)) { return Text; }
            else { return ISBapp.FileName; }
        }

    }

 }
