/*
 * Event handlers for the main form that pass user edits from text boxes, slab and brace panels,
 * grids and the case tree into the current IsData, and then redraw the capacity curve. Tree
 * selection works as a pair: BeforeSelect writes the on-screen values back into IsDataList at the
 * current index, and AfterSelect loads the chosen entry into IsData and the controls. The fields
 * current, IsData, IsDataList, IsDispXY and Common are shared by these handlers and by the paint
 * routine. Slab and brace settings are edited in collapsible panels that are applied on OK and
 * only hidden on Cancel. Dropped files are routed to an XML or CSV loader by extension, and the
 * test menu items open inspection forms over the loaded data.
 */
using System;
using System.Windows.Forms;
using System.Linq;

using System.Xml.Linq;
using System.Xml.XPath;

namespace VALVONEX
{
    public partial class ISDPForm : Form
    {
        #region DataBindingSource
        #region ControlDataBinding
        /// <summary>
        /// Each KeyPress handler passes the key to keypressChar, which is shared by all numeric
        /// text boxes here.
        /// </summary>
        private void textBox_Mcon_KeyPress(object sender, KeyPressEventArgs e) { keypressChar(sender, e); }

        /// <summary>
        /// Leaving the field or pressing Return both call getQuerkraftParam, so a value is picked
        /// up even if focus never moves.
        /// </summary>
        private void textBox_hs_Leave(object sender, EventArgs e) { getQuerkraftParam(); }
        private void textBox_hs_KeyDown(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Return) getQuerkraftParam(); }
        private void textBox_hs_KeyPress(object sender, KeyPressEventArgs e) { keypressChar(sender, e); }

        private void textBox_SlabFc_Leave(object sender, EventArgs e) { getQuerkraftParam(); }
        private void textBox_SlabFc_KeyDown(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Return) getQuerkraftParam(); }
        private void textBox_SlabFc_KeyPress(object sender, KeyPressEventArgs e) { keypressChar(sender, e); }

        private void textBox_mortar_Leave(object sender, EventArgs e)
        {
            var mortar = textBox_mortar.Text;
            // Unlike the hs and SlabFc handlers, the mortar handlers pass the current text to the
            // getQuerkraftParam overload.
            getQuerkraftParam(mortar);
        }
        private void textBox_mortar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                var mortar = textBox_mortar.Text;
                getQuerkraftParam(mortar);
            }
        }
        private void textBox_mortar_KeyPress(object sender, KeyPressEventArgs e) { keypressChar(sender, e); }

        /// <summary>
        /// The slab panel's open, OK and cancel buttons all toggle Panel1Collapsed rather than set
        /// it, so each one assumes the panel is in the opposite state when it is clicked.
        /// </summary>
        private void button_SlbXY_Click(object sender, EventArgs e) 
        {
            // Copies the stored slab setting into the radio buttons before the panel is shown.
            setCheckedSlabRadio();
            splitContainer6.Panel1Collapsed = !splitContainer6.Panel1Collapsed;
            setSlabToView();
        }
        private void button_SlabXYOK_Click(object sender, EventArgs e)
        {
            // OK reads the radio buttons back into the data and then calls getQuerkraftParam;
            // Cancel skips both steps, so the radio choice is dropped.
            getCheckedSlabRadio();
            splitContainer6.Panel1Collapsed = !splitContainer6.Panel1Collapsed;
            setSlabToView();
            getQuerkraftParam();
        }
        private void button_SlabXYCancell_Click(object sender, EventArgs e) 
        {
            splitContainer6.Panel1Collapsed = !splitContainer6.Panel1Collapsed;
            setSlabToView();
        }
        /// <summary>
        /// All ten slab radio buttons share setSlabRadioSelect, which gets the clicked button as
        /// sender.
        /// </summary>
        private void radioButton_xy0_CheckedChanged(object sender, EventArgs e) { setSlabRadioSelect(sender); }
        private void radioButton_xy1_CheckedChanged(object sender, EventArgs e) { setSlabRadioSelect(sender); }
        private void radioButton_xy2_CheckedChanged(object sender, EventArgs e) { setSlabRadioSelect(sender); }
        private void radioButton_xy3_CheckedChanged(object sender, EventArgs e) { setSlabRadioSelect(sender); }
        private void radioButton_xy4_CheckedChanged(object sender, EventArgs e) { setSlabRadioSelect(sender); }
        private void radioButton_xy5_CheckedChanged(object sender, EventArgs e) { setSlabRadioSelect(sender); }
        private void radioButton_xy6_CheckedChanged(object sender, EventArgs e) { setSlabRadioSelect(sender); }
        private void radioButton_xy7_CheckedChanged(object sender, EventArgs e) { setSlabRadioSelect(sender); }
        private void radioButton_xy8_CheckedChanged(object sender, EventArgs e) { setSlabRadioSelect(sender); }
        private void radioButton_xy9_CheckedChanged(object sender, EventArgs e) { setSlabRadioSelect(sender); }

        /// <summary>
        /// The brace settings are written from the panel into the data before the binding source is
        /// refreshed, so the grids show the new settings; the graph calculation then runs on the
        /// updated data.
        /// </summary>
        private void button_BraceOK_Click(object sender, EventArgs e) 
        {
            //検討ブレース設定を変更したことを見掛値データへ反映
            viewToBraceSet();
            ISDataToBindingSource();
            //ブレース設定コントロールバーの非表示
            splitContainer3.Panel1Collapsed = true;
            getProsessDataGraphCalcRefresh();
        }
        private void button_BraceCancell_Click(object sender, EventArgs e) 
        {
            // Cancel hides the panel without calling viewToBraceSet, so edits made in it are not
            // written to the data.
            splitContainer3.Panel1Collapsed = true;
            VALVONEXRefresh();
        }
        private void dataGridView_SetBrace_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks are ignored when the current case has no brace, and also in any column whose
            // DataPropertyName is not "Btn".
            if (!IsData.HasBrace) return;
            
            var dgv = (DataGridView)sender;
            if (dgv.Columns[e.ColumnIndex].DataPropertyName != "Btn") return;

            braceSetToView(e.RowIndex);
        }

        #region Brace checkbox

        /// <summary>
        /// Each checkbox maps to one LoadCase, and getViewStyle is called with that case whenever
        /// the box is checked or unchecked.
        /// </summary>
        private void checkBox_L_CheckedChanged(object sender, EventArgs e) { getViewStyle(LoadCase.L); }
        private void checkBox_S_CheckedChanged(object sender, EventArgs e) { getViewStyle(LoadCase.S); }
        private void checkBox_U_CheckedChanged(object sender, EventArgs e) { getViewStyle(LoadCase.U); }
        private void checkBox_C_CheckedChanged(object sender, EventArgs e) { getViewStyle(LoadCase.C); }
        #endregion

        private void button_Xcurve_Click(object sender, EventArgs e)
        {
            // With no base plate data selected, a message is shown and IsDispXY keeps its previous
            // value, so the graph is not redrawn.
            if (IsData.BpDB.IsEmpty())
            {
                showMessage.Dialog(showMessage.ToStringExt(appText.NotSelect));
                return; 
            }

            // IsDispXY true selects the X direction; Refresh raises pictureBox_Curve_Paint, which
            // reads this flag.
            IsDispXY = true;
            pictureBox_Curve.Refresh();
        }
        private void button_Ycurve_Click(object sender, EventArgs e)
        {
            if (IsData.BpDB.IsEmpty())
            {
                showMessage.Dialog(showMessage.ToStringExt(appText.NotSelect));
                return;
            }
                        
            IsDispXY = false; 
            pictureBox_Curve.Refresh();
        }
        private void pictureBox_Curve_Paint(object sender, PaintEventArgs e)
        {
            //グラフの描画エリア反映
            GraphDraw.SetArea = ( IsDispXY)? "X":"Y";

            //グラフの作成
            var mnG = new GraphDraw();
            mnG.MNCurve(pictureBox_Curve.Size, e.Graphics, Common, IsData);

        }
        #endregion

        #region FileDrop
        private void ISDPForm_DragEnter(object sender, DragEventArgs e)
        {
            utl.dragEnterDropEffect(e);
        }
        private void ISDPForm_DragDrop(object sender, DragEventArgs e)
        {
            string fname = "";
            // The loader is chosen by the extension that dragDropPreCheck returns, and fname is
            // filled through the ref argument.
            string ext = utl.dragDropPreCheck(e, ref fname); 
            switch (ext)
            {
                case ".xml":
                    // An XML file becomes the current file path, while a CSV load clears FilePath.
                    ReadXml(fname);     ISBapp.FilePath = fname; break;
                case ".csv":
                    LoadFileCSV(fname); ISBapp.FilePath = "";    break;
                // Any other extension clears fname, so the NotRead message is shown and the title
                // is set from an empty name.
                default:                fname = "";                  break;
            }
            if (fname == "")
                showMessage.Dialog(showMessage.ToStringExt(appText.NotRead));
            else
                pictureBox_Curve.Refresh();
            setApplicationTitlle(fname); 
        }
        #endregion

        #region TreeView operation
        //treeView1_BeforeSelect 
        private void treeView1_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Nothing is saved when no entry is current or the list is empty, for example before
            // the first load.
            if (current < 0 || IsDataList.Count < 1) return;
            try
            {
                //現在表示のIsDataに現在表示のコントロールのデータをセット
                current = IsData.Index;
                // The view is not written back when no IS base is chosen in the combo box, and
                // also during a new design (IsNewDesign).
                if (current < 0 || comboBox_TelriLix.SelectedItem == null || comboBox_TelriLix.SelectedIndex < 0)
                {
                    return;
                }
                
                if ( IsNewDesign ) return; 
                SetView2Data();
                // Removing and reinserting at the same index replaces the entry, so the list keeps
                // its order and count.
                IsDataList.RemoveAt(current);
                IsDataList.Insert(current, IsData);

            }
            catch (Exception ex) { showMessage.Exception(ex); }
        }
        //treeView1_AfterSelect
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            //選択節にあるデータIndexをIsDataに入力してコントロールのデータにセット
            if (IsDataList.Count < 1) return;
            try
            {
                // Tag holds the IsDataList index of the node; Convert.ToInt32 turns a null Tag
                // into 0.
                int dataIndex = Convert.ToInt32(treeView1.SelectedNode.Tag);
                // An index outside the list leaves IsData and the controls unchanged, but the
                // selected node's font style and the refresh still run.
                if (0 <= dataIndex && dataIndex < IsDataList.Count())
                {
                    current = dataIndex;
                    IsData = IsDataList[current];
                    SetData2View();
                }

                ISDPTreeView.selectedNodeFontStyle(treeView1);
                VALVONEXRefresh();
            }
            catch (Exception ex) { showMessage.Exception(ex);}
        }
        //treeView1_AfterCheck 
        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Index is the node's position among its siblings, so this holds for the first node at
            // every level, not just the root. Setting each child's Checked raises AfterCheck
            // again, and the first child then passes the state on to its own children.
            if (e.Node.Index == 0)
            {
                TreeNode n = e.Node;
                if (n.Nodes.Count > 0)
                {
                    foreach (TreeNode tn in n.Nodes)
                    {
                        tn.Checked = n.Checked;
                    }
                }
            }
        }

        private void button_PrintSelect_Click(object sender, EventArgs e)
        {
            // The same button turns tree checkboxes on and off, and expands all nodes so every
            // case can be checked.
            treeView1.CheckBoxes = !treeView1.CheckBoxes; 
            treeView1.ExpandAll();
        }

        #endregion

        #region grid table add-delete

        private void button_ColumnAdd_Click(object sender, EventArgs e)
        {
            columnAdd(); 
        }
        private void button_ColumnDelete_Click(object sender, EventArgs e)
        {
            columnDelete();
        }

        /// <summary>
        /// The graph is recalculated before the cursor moves on, so the next cell is edited against
        /// updated results.
        /// </summary>
        private void dataGridView_Design_CellEndEdit(object sender, DataGridViewCellEventArgs e) 
        {
            //変更したセルとグラフの変更繰返回数セルを再計算
            getProsessDataGraphCalcRefresh(); 
            //編集したセルからタブ インデックスにより次のセルの編集を開始
            setNextCell((DataGridView)sender, e.ColumnIndex, e.RowIndex);
        }
        private void dataGridView_Design_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The editing control changes with the column, so the key filter is set up each time a
            // cell goes into edit mode.
            setDgvKeypressChar(e); 
        }
        
        
        private void dataGridView_BraceStress_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            getProsessDataGraphCalcRefresh(); 
            setNextCell((DataGridView)sender, e.ColumnIndex, e.RowIndex);
        }

        private void dataGridView_BraceStress_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            setDgvKeypressChar(e); 
        }
        #endregion

        #region VALVONEX_Menu item tools
        //toolStripMenuItem_TelriLixBind
        private void button_TelriLixBind_Click(object sender, EventArgs e) { showDialogTelriLixBind(); }

        #region Testテスト

        //toolStripMenuItem_test1
        private void toolStripMenuItem_test1_Click(object sender, EventArgs e) 
        {             
            // A form shown with ShowDialog is not disposed when it closes, so Dispose is called
            // once it returns.
            var f = new Form1();
            f.checkISDataList(IsDataList);

            f.ShowDialog();
            f.Dispose();
        }
        //toolStripMenuItem_test2
        private void toolStripMenuItem_test2_Click(object sender, EventArgs e)
        {
            var f = new Form1();
            f.checkQstress(IsDataList);

            f.ShowDialog();
            f.Dispose();
        }
        //toolStripMenuItem_test3
        private void toolStripMenuItem_test3_Click(object sender, EventArgs e)
        {
            // Fills the form with a fixed case: Route3, the first entry in each combo box and hs
            // of 150; SelectedIndex 0 throws if a combo box has no items.
            Common.Route = Design.Route3;
            setCommonView();
            comboBox_hinge.SelectedIndex = 0;
            comboBox_Ctype.SelectedIndex = 0;
            comboBox_SteelF.SelectedIndex = 0;
            comboBox_CSize.SelectedIndex = 0;
            comboBox_TelriLix.SelectedIndex = 0;
            textBox_hs.Text = "150";

        }
        //toolStripMenuItem_test4
        private void toolStripMenuItem_test4_Click(object sender, EventArgs e)
        {
            var f = new Form1();
            f.checkParams(Common);

            f.ShowDialog();
            f.Dispose();
        }
        //toolStripMenuItem_test5
        private void toolStripMenuItem_test5_Click(object sender, EventArgs e)
        {
            var f = new Form2();
            f.Show();
        }

        //toolStripMenuItem_test6
        private void toolStripMenuItem_test6_Click(object sender, EventArgs e)
        {
            var f = new Form1();
            f.checkBpList(IsDataList);

            f.ShowDialog();
            f.Dispose();
        }
        //toolStripMenuItem_test7
        private void toolStripMenuItem_test7_Click(object sender, EventArgs e)
        {
            Common.Route = Design.Route3;
            setCommonView();
            comboBox_hinge.SelectedIndex = 0;
            // Differs from test3 only in picking Ctype entry 2 instead of 0.
            comboBox_Ctype.SelectedIndex = 2;
            comboBox_SteelF.SelectedIndex = 0;
            comboBox_CSize.SelectedIndex = 0;
            comboBox_TelriLix.SelectedIndex = 0;
            textBox_hs.Text = "150";

        }
        //toolStripMenuItem_test8
        private void toolStripMenuItem_test8_Click(object sender, EventArgs e)
        {
            // The tree items are read from treeView1 so they can be checked against IsDataList in
            // one form.
            var tl = ISDPTreeView.getTreeItems(treeView1); 
            var f = new Form1();
            f.checkTreeNodeDataList(tl, IsDataList);

            f.ShowDialog();
            f.Dispose();
        }
        //toolStripMenuItem_test9
        private void toolStripMenuItem_test9_Click(object sender, EventArgs e)
        {
            var f = new Form1();
            f.checkFcList(IsDataList);

            f.ShowDialog();
            f.Dispose();
        }
        //toolStripMenuItem_test10
        private void toolStripMenuItem_test10_Click(object sender, EventArgs e)
        {
            // The using block disposes the form even if ShowDialog throws.
            using (var f = new Form1())
            {
                f.checkMuList(IsDataList);

                f.ShowDialog();
            };
        }
        //toolStripMenuItem_test11        
        private void toolStripMenuItem_test11_Click(object sender, EventArgs e)
        {
            foreach(var f in comboBox_CSize.Items)
            {
            }
        }
        //toolStripMenuItem_test12
        private void toolStripMenuItem_test12_Click(object sender, EventArgs e)
        {
            using (var f = new Form1())
            {
                f.checkStressSetList(IsDataList);

                f.ShowDialog();
            };

        }
        #endregion


        #endregion
        #endregion

        //Form は、Dispose をオーバーライドしてコンポーネント一覧をクリーンアップします。
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components; they are disposed only on an explicit
            // Dispose, not on the finalizer path where disposing is false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
