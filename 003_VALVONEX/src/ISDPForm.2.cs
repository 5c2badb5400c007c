/*
 * Event handlers that connect the design form's controls to its data and recalculation routines.
 * Changing the column size rebuilds the steel base list. Picking a base loads the shared IsData
 * and recalculates. The text boxes and grids recalculate when the user presses Enter or leaves
 * them, and they filter keystrokes through a shared helper. The tree view keeps IsDataList in
 * step: BeforeSelect writes the current view back into the list, and AfterSelect loads the chosen
 * entry into IsData and the controls. The curve buttons set IsDispXY and repaint, and the Paint
 * handler draws the X or Y interaction curve from Common and IsData.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace VALVONEX
{
	public partial class ISDPForm : Form
	{
		// 柱サイズの変更イベント
		void comboBox_CSize_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The steel curve history is cleared first, so curves from the previous size are not
			// kept, and getColumnSize then reflects the new size in the view.
			steelCurveClear(); // 履歴クリア
			getColumnSize(); // viewに反映
			
			setTelriLixSelect(); // 鉄骨コンボ更新
			
			// The base combo has just been rebuilt for the new size. A negative index from
			// selectTelriLixItem means no base item is selected, so the ultimate strength curve is
			// erased and the results are refreshed instead of being recalculated.
			if(selectTelriLixItem() < 0) {
                bpCurveClear();  		// 終局強度相関曲線消去
                recalculateRefresh();
                return;
            }
		}
		
		
		// 鉄骨仕様を選択
		void comboBox_TelriLix_SelectedIndexChanged(object sender, EventArgs e)
		{
			try {
				// getTelriLixSelect fills IsData by reference, and a negative result skips the
				// recalculation. Any exception is shown as a message instead of leaving the event
				// handler.
				if(getTelriLixSelect(false, ref IsData) >= 0)
				{
					getProsessDataGraphCalcRefresh();
				}
			} catch (Exception err) {
				MessageBox.Show(err.Message);
			}
			
		}
		
		
		// 割裂補強充腹鉄骨
		void checkBox_CFT_CheckedChanged(object sender, EventArgs e)
		{
			// The check state is copied from the view into the data before setCFTcalc, so the
			// calculation uses the new state.
			getViewtoCFT();
			setCFTcalc();
		}
		
		
		
		// 強制補剛
		void textBox_FcCFT_KeyDown(object sender, KeyEventArgs e)
		{
			// Pressing Return runs the same calculation as leaving the box, so a value is applied
			// either way.
			if(e.KeyCode == Keys.Return)
			{
				setCFTcalc();
			}
		}
		
		void textBox_FcCFT_Leave(object sender, EventArgs e)
		{
			setCFTcalc();
		}
		
		void textBox_FcCFT_KeyPress(object sender, KeyPressEventArgs e)
		{
			// keypressChar is the shared keystroke filter used by every numeric text box in this
			// form.
			keypressChar(sender,  e);
		}
		

		
		// モーメント・柱脚埋込部
		void textBox_Mcon_Leave(object sender, EventArgs e)
		{
			// ResetBindings(false) rereads the bound values without rebuilding the schema, so the
			// edited value reaches the column binding before the results are recalculated.
			bindingSource_Column.ResetBindings(false);
			recalculateRefresh();
		}
		
		
		void textBox_Mcon_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
            {
				bindingSource_Column.ResetBindings(false);
                recalculateRefresh();
            }
		}

		
		void textBox_Mcon_KeyPress(object sender, KeyPressEventArgs e)
		{
			keypressChar(sender,  e);
		}
		
		
		
		// 仕上げ厚
		void textBox_hs_Leave(object sender, EventArgs e)
		{
			// null is passed for the mortar argument; only the mortar box handlers pass text.
			getQuerkraftParam(null);
		}
		
		
		void textBox_hs_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
            {
				getQuerkraftParam(null);
            }
		}

		
		void textBox_hs_KeyPress(object sender, KeyPressEventArgs e)
		{
			keypressChar(sender,  e);
		}
		
		
		

		
		// スラブコンクリート強度
		void textBox_SlabFc_Leave(object sender, EventArgs e)
		{
			getQuerkraftParam(null);
		}
		
		
		void textBox_SlabFc_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
            {
				getQuerkraftParam(null);
            }
		}

		
		void textBox_SlabFc_KeyPress(object sender, KeyPressEventArgs e)
		{
			keypressChar(sender,  e);
		}
		
		
		

		
		// モルタル
		void textBox_mortar_Leave(object sender, EventArgs e)
		{
			// The raw mortar text is handed to getQuerkraftParam, which recalculates the shear
			// parameters with it.
			string mortar = textBox_mortar.Text;
			getQuerkraftParam(mortar);
		}
		
		
		void textBox_mortar_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
            {
				string mortar = textBox_mortar.Text;
				getQuerkraftParam(mortar);
            }
		}

		
		void textBox_mortar_KeyPress(object sender, KeyPressEventArgs e)
		{
			keypressChar(sender,  e);
		}
		
		
		
		
		// スラブのX，Y方向指定
		void button_SlbXY_Click(object sender, EventArgs e)
		{
			//Slabコントロールグループにチェックを付け反映
			setCheckedSlabRadio();
			
			//splitContainer6の表示状態を反転させます
            splitContainer6.Panel1Collapsed = !splitContainer6.Panel1Collapsed;

            
            // The assignment above flips Panel1Collapsed, so the same button both opens and closes
            // the slab direction panel.
            setSlabToView();
		}
		
		void button_SlabXYOK_Click(object sender, EventArgs e)
		{
			// The chosen radio button is read into the data before the panel closes. Only OK
			// recalculates shear through getQuerkraftParam; Cancel sets the radio buttons back from
			// the data, flips the panel and redraws. Because OK and Cancel also flip rather than set
			// the collapsed state, they assume the panel is open when clicked.
			getCheckedSlabRadio();
			
			//splitContainer6の表示状態を反転させます
            splitContainer6.Panel1Collapsed = !splitContainer6.Panel1Collapsed;
            
            setSlabToView();
            getQuerkraftParam(null);
		}
		
		void button_SlabXYCancell_Click(object sender, EventArgs e)
		{
			setCheckedSlabRadio();	//Slabコントロールグループをデータの状態に戻す
			//splitContainer6の表示状態を反転させます
            splitContainer6.Panel1Collapsed = !splitContainer6.Panel1Collapsed;
            
            setSlabToView();
		}

		void radioButton_xy0_CheckedChanged(object sender, EventArgs e)
		{
			// All ten direction radio buttons share setSlabRadioSelect, which receives the button
			// that raised the event as sender.
			setSlabRadioSelect(sender);
		}
		void radioButton_xy1_CheckedChanged(object sender, EventArgs e)
		{
			setSlabRadioSelect(sender);
		}
		void radioButton_xy2_CheckedChanged(object sender, EventArgs e)
		{
			setSlabRadioSelect(sender);
		}
		void radioButton_xy3_CheckedChanged(object sender, EventArgs e)
		{
			setSlabRadioSelect(sender);
		}
		void radioButton_xy4_CheckedChanged(object sender, EventArgs e)
		{
			setSlabRadioSelect(sender);
		}
		void radioButton_xy5_CheckedChanged(object sender, EventArgs e)
		{
			setSlabRadioSelect(sender);
		}
		void radioButton_xy6_CheckedChanged(object sender, EventArgs e)
		{
			setSlabRadioSelect(sender);
		}
		void radioButton_xy7_CheckedChanged(object sender, EventArgs e)
		{
			setSlabRadioSelect(sender);
		}
		void radioButton_xy8_CheckedChanged(object sender, EventArgs e)
		{
			setSlabRadioSelect(sender);
		}
		void radioButton_xy9_CheckedChanged(object sender, EventArgs e)
		{
			setSlabRadioSelect(sender);
		}
		
		
		
		// 補強筋の締切
		void button_BraceOK_Click(object sender, EventArgs e)
		{
			// The steps run in order: the view values go into the brace data, then into the
			// binding source, then the panel closes, and the recalculation runs last so it sees
			// the new brace data.
			viewToBraceSet();
			ISDataToBindingSource();
			splitContainer3.Panel1Collapsed = true;
			getProsessDataGraphCalcRefresh();
		}
		
		void button_BraceCancell_Click(object sender, EventArgs e)
		{
			// Cancel closes the panel without reading the view, so VALVONEXRefresh redraws from the
			// unchanged data.
			splitContainer3.Panel1Collapsed = true;
			VALVONEXRefresh();
		}
		
		
		// 補強筋
		void dataGridView_SetBrace_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// Clicks are ignored when the data has no brace, and only a cell whose column
			// DataPropertyName is "Btn" opens the row in the brace editor.
			if(!IsData.HasBrace) {
				return;
			}
			//ボタン以外ならならここまで
            if (((DataGridView)sender).Columns[e.ColumnIndex].DataPropertyName != "Btn") return;
			
			braceSetToView(e.RowIndex);
		}
		
		
		
		// ケース選択
		//Lコントロールグループにチェックを付け反映
		void checkBox_L_CheckedChanged(object sender, EventArgs e)
		{
			// Each case checkbox passes its own LoadCase to getViewStyle.
			getViewStyle(LoadCase.L);
		}
		//Sコントロールグループにチェックを付け反映
		void checkBox_S_CheckedChanged(object sender, EventArgs e)
		{
			getViewStyle(LoadCase.S);
		}
		//Uコントロールグループにチェックを付け反映
		void checkBox_U_CheckedChanged(object sender, EventArgs e)
		{
			getViewStyle(LoadCase.U);
		}
		//Cコントロールグループにチェックを付け反映
		void checkBox_C_CheckedChanged(object sender, EventArgs e)
		{
			getViewStyle(LoadCase.C);
		}
		
		
		
		
		// pictureBox_Curve
		void button_Xcurve_Click(object sender, EventArgs e)
		{
		    // Both curve buttons refuse to draw while the base product database is empty.
		    // Otherwise they set IsDispXY (true for X, false for Y), and Refresh raises the Paint
		    // event below.
		    if (IsData.BpDB.IsEmpty()) {
                showMessage.Dialog(showMessage.ToStringExt(appText.NotSelect));
                return;
		    }
		    
		    IsDispXY = true;
			pictureBox_Curve.Refresh();
		}
		
		
		void button_Ycurve_Click(object sender, EventArgs e)
		{
		    if (IsData.BpDB.IsEmpty()) {
                showMessage.Dialog(showMessage.ToStringExt(appText.NotSelect));
                return;
            }

			IsDispXY = false;
			pictureBox_Curve.Refresh();
		}
		
		
		void pictureBox_Curve_Paint(object sender, PaintEventArgs e)
		{
			// The static SetArea must be set before MNCurve draws, giving "X" when IsDispXY is
			// true and "Y" otherwise.
			GraphDraw.SetArea = IsDispXY ? "X" : "Y";
			GraphDraw gra = new GraphDraw();
			gra.MNCurve(pictureBox_Curve.Size, e.Graphics, Common, IsData);
		}
		
		
		// Drag
		void ISDPForm_DragEnter(object sender, DragEventArgs e)
		{
            Utl.dragEnterDropEffect(e);
		}
		
		void ISDPForm_DragDrop(object sender, DragEventArgs e)
		{
			// dragDropPreCheck returns the file extension and writes the path into title. An XML
			// load that ReadXml accepts keeps that path as FilePath, while a CSV load clears it. Any
			// other extension empties title, which shows the NotRead message, and the empty title is
			// still passed to setApplicationTitlle.
			string title = "";
			
			// 処理プロセスチェック
			switch(Utl.dragDropPreCheck(e, ref title)) {
				case ".xml":
					ISBapp.FilePath = (0 < ReadXml(title)) ? title : "";
					break;
				case ".csv":
					LoadFileCSV(title,true);
					ISBapp.FilePath = "";
					break;
				default:
					title = "";
					break;
			}
			
			if(title == "") {
				showMessage.Dialog(showMessage.ToStringExt(appText.NotRead));
			} else {
				pictureBox_Curve.Refresh();
			}
			
			setApplicationTitlle(title);
		}

		
		// ツリー
		// ツリーの選択変更
		// IsDataListは、ツリービューで選択されたIsDataの二次キャッシュです。
		// IsDataで書き換え、SetIsData2Viewで上書きします。
		void treeView1_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			// The edits on screen are saved before the selection moves. Nothing is saved when no
			// entry is current or the list is empty.
			if (current < 0 || IsDataList.Count < 1) return; // ツリービュー上書き回避

			// capture the value at time of this event
			try {
				// The index stored in IsData takes priority over the previous value of current.
				current = IsData.Index; // IsDataの優先
				
				if (current < 0) return;             // Nodeのタグ参照不正
				if(comboBox_TelriLix.SelectedItem == null) return; 			// 初期値の規制
				if(comboBox_TelriLix.SelectedIndex < 0) return;			// 初期値の規制
				// Nothing is saved while no base is selected or a new design is open, which leaves
				// the list entry untouched.
				if(IsNewDesign) return;				// 新規設計
				
				// SetView2Data writes the controls into IsData. The remove and insert then put
				// that object back at the same index, so the list keeps one entry per case.
				SetView2Data(); // to IsData
				
				IsDataList.RemoveAt(current); // IsDataクラスのポインタが増え続ける回避
				IsDataList.Insert(current, IsData);
			} 
			catch (Exception err)
			{
				showMessage.Exception(err);
			}
		}
		
		// After
		void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (IsDataList.Count < 1) return; // ツリービュー上書き回避
			
			try {
				// The node Tag holds the list index. Only an index inside the list loads an entry;
				// any other tag keeps the current data, but the node style and the refresh still
				// run.
				int val2 = Convert.ToInt32(treeView1.SelectedNode.Tag);
				
				if(0 <= val2 && val2 < IsDataList.Count()) {
					current = val2;
					IsData = IsDataList[current];
					SetData2View();
				}
				
				ISDPTreeView.selectedNodeFontStyle(treeView1);
				
				VALVONEXRefresh();
				
			} catch (Exception err) {
				showMessage.Exception(err);
			}

		}	// treeView1_AfterSelect
		
		
		// 親ノードのチェックを子ノードに反映
		void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
		{
			// Only a node at index 0 among its siblings copies its checked state to its child
			// nodes.
			if(e.Node.Index == 0) {
				TreeNode MyNode1 = e.Node;
				if(MyNode1.Nodes.Count > 0) {
					foreach (TreeNode node in MyNode1.Nodes) {
						node.Checked = MyNode1.Checked;
					}
				}

			}
		}
		
		// 印刷チェック
		void button_PrintSelect_Click(object sender, EventArgs e)
		{
			// Each click toggles the print selection checkboxes, and ExpandAll makes every node
			// visible for checking.
			treeView1.CheckBoxes = !treeView1.CheckBoxes;
			treeView1.ExpandAll();
		}
		
		
		//柱脚データ定義
		void button_ColumnAdd_Click(object sender, EventArgs e)
		{
			columnAdd();
		}
		
		void button_ColumnDelete_Click(object sender, EventArgs e)
		{
			columnDelete();
		}
		
		
		// セル編集の終了時に呼び出される
        void dataGridView_Design_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        	// The recalculation runs after the grid has ended the edit (resetting the bindings
        	// inside CellEndEdit breaks the grid's own cell leave), then the focus moves to the
        	// next cell.
        	this.BeginInvoke((MethodInvoker)delegate {
        	getProsessDataGraphCalcRefresh();
        	setNextCell((DataGridView)sender, e.ColumnIndex, e.RowIndex);
        	});
        }
		
		void dataGridView_Design_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			 // Attaches the numeric keystroke filter to the grid's editing control.
			 setDgvKeypressChar(e);
		}
		
		void dataGridView_BraceStress_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			this.BeginInvoke((MethodInvoker)delegate {
			getProsessDataGraphCalcRefresh();
			setNextCell((DataGridView)sender, e.ColumnIndex, e.RowIndex);
			});
		}
		
		void dataGridView_BraceStress_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			setDgvKeypressChar(e);
		}


		// 鉄骨データベースバインド
		void button_TelriLixBind_Click(object sender, EventArgs e)
		{
			showDialogTelriLixBind();
		}
		
		
		
		
		void toolStripMenuItem_test1_Click(object sender, EventArgs e)
		{
			// The using block disposes the dialog once the modal ShowDialog returns.
			using (Form1 frm1 = new Form1()) {
				frm1.checkISDataList(IsDataList);
				frm1.ShowDialog();
			}
		}
		
		void toolStripMenuItem_test2_Click(object sender, EventArgs e)
		{
			using (Form1 frm1 = new Form1()) {
				frm1.checkQstress(IsDataList);
				frm1.ShowDialog();
			}
		}
		
		void toolStripMenuItem_test3_Click(object sender, EventArgs e)
		{
			// Setting SelectedIndex raises the matching SelectedIndexChanged handlers. CSize must
			// come before TelriLix, because the size handler rebuilds the base list.
			Common.Route = Design.Route3;
			setCommonView();
			comboBox_hinge.SelectedIndex = 0;
			comboBox_Ctype.SelectedIndex = 0;
			comboBox_SteelF.SelectedIndex = 0;
			comboBox_McstName.SelectedIndex = 0;
			comboBox_CSize.SelectedIndex = 0;
			comboBox_TelriLix.SelectedIndex = 0;
			textBox_hs.Text = "150";
		}
		
		void toolStripMenuItem_test4_Click(object sender, EventArgs e)
		{
			using (Form1 frm1 = new Form1()) {
				frm1.checkParams(Common);
				frm1.ShowDialog();
			}

		}

		void toolStripMenuItem_test5_Click(object sender, EventArgs e)
		{
			// Form2 is shown modeless and is not disposed here.
			Form2 frm2 = new Form2();
			frm2.Show();

		}

		// 照査用
		void toolStripMenuItem_test6_Click(object sender, EventArgs e)
		{
            using (Form1 frm1 = new Form1()) {
				frm1.checkBpList(IsDataList);
				frm1.ShowDialog();
            }
		}

		void toolStripMenuItem_test7_Click(object sender, EventArgs e)
		{
			Common.Route = Design.Route3;
			setCommonView();
			comboBox_hinge.SelectedIndex = 0;
			// Same preset as test3, except that the column type is set to index 2.
			comboBox_Ctype.SelectedIndex = 2;
			comboBox_SteelF.SelectedIndex = 0;
			comboBox_McstName.SelectedIndex = 0;
			comboBox_CSize.SelectedIndex = 0;
			comboBox_TelriLix.SelectedIndex = 0;
			textBox_hs.Text = "150";
		}

		
		// test8: 記入済み印刷チェック
		void toolStripMenuItem_test8_Click(object sender, EventArgs e)
		{
			// The tree items are collected first and checked against IsDataList in the dialog.
			IEnumerable<string> Items = ISDPTreeView.getTreeItems(treeView1);
			
			using (Form1 frm1 = new Form1()) {
				frm1.checkTreeNodeDataList(Items, IsDataList);
				frm1.ShowDialog();
			}
			
		}

		
		
		void toolStripMenuItem_test9_Click(object sender, EventArgs e)
		{
			using (Form1 frm1 = new Form1()) {
				frm1.checkFcList(IsDataList);
				frm1.ShowDialog();
			}
		}


		void toolStripMenuItem_test10_Click(object sender, EventArgs e)
		{
			using (Form1 frm1 = new Form1()) {
				frm1.checkMuList(IsDataList);
				frm1.ShowDialog();
			}
		}
		
		
		void toolStripMenuItem_test11_Click(object sender, EventArgs e)
		{
			foreach (var item in comboBox_CSize.Items) {
			}
			
		}



		void toolStripMenuItem_test12_Click(object sender, EventArgs e)
		{
			using (Form1 frm1 = new Form1()) {
				frm1.checkStressSetList(IsDataList);
				frm1.ShowDialog();
			}			
		}
		
		
        /// <summary>
        /// The designer components are disposed only when disposing is true; base.Dispose always
        /// runs.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		
	}		// class hede
}			// nameSpace
