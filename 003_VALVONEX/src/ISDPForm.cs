/*
 * Runs the Windows Forms screen for designing columns and column bases: it keeps a list of ISData
 * design records and one current record (IsData), and fills that list from CSV imports or XML
 * files. A chain of combo boxes narrows the choice step by step: the column type sets the strength
 * values offered, the strength sets the grade list, the grade sets the size list, and the column
 * and hinge mode set the column-base list. Each handler writes the chosen value into IsData.Clm
 * before it rebuilds the next list. On loading, every record is looked up against the steel and
 * base-plate databases and run through getProsessDataGraphCalc. Only records whose save flag is
 * set are written back to XML. Common holds the shared settings, and cancellCommon is a backup
 * copy that the cancel button restores.
 */
namespace VALVONEX {
    #region using
    using Microsoft.VisualBasic.PowerPacks;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Linq;
    #endregion

    public partial class ISDPForm : Form {
        #region controls
        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem toolStripMenuItem_File;
        private ToolStripMenuItem toolStripMenuItem_New;
        private ToolStripMenuItem toolStripMenuItem_Open;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem toolStripMenuItem_Save;
        private ToolStripMenuItem toolStripMenuItem_SaveAs;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItem_Print;
        private ToolStripMenuItem toolStripMenuItem_PrintPreview;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem toolStripMenuItem_Close;
        private ToolStripMenuItem toolStripMenuItem_Edit;
        private ToolStripMenuItem toolStripMenuItem_ColumnAdd;
        private ToolStripMenuItem toolStripMenuItem_ColumnDelete;
        private ToolStripMenuItem toolStripMenuItem_Help;
        private ToolStripMenuItem toolStripMenuItem_Manual;
        private ToolStripMenuItem toolStripMenuItem_WebSite;
        private ToolStripMenuItem toolStripMenuItem_Version;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton_New;
        private ToolStripButton toolStripButton_Open;
        private ToolStripButton toolStripButton_Save;
        private ToolStripButton toolStripButton_Print;
        private ToolStripButton toolStripButton_PrintPreview;
        private Panel panel1;
        private SplitContainer splitContainer1;
        private RichTextBox richTextBox1;
        private Button button_Common;
        private GroupBox groupBox4;
        private GroupBox groupBox_Snow;
        private GroupBox groupBox1;
        private Button button_CommonCancell;
        private Button button_CommonOK;
        private TextBox textBox_Person;
        private Label label3;
        private TextBox textBox_Company;
        private Label label2;
        private TextBox textBox_Project;
        private Label label1;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer3;
        private Panel panel_Route;
        private RadioButton radioButton_Route3;
        private RadioButton radioButton_Route2;
        private RadioButton radioButton_Route12;
        private RadioButton radioButton_Route1;
        private TextBox textBox_Ygamma;
        private Label label5;
        private TextBox textBox_Xgamma;
        private Label label4;
        private TextBox textBox_Ybeta;
        private Label label7;
        private TextBox textBox_Xbeta;
        private Label label6;
        private RadioButton radioButton_SnowL;
        private RadioButton radioButton_SnowN;
        private SplitContainer splitContainer4;
        private TreeView treeView1;
        private ImageList imageList1;
        private GroupBox groupBox5;
        private GroupBox groupBox6;
        private CheckBox checkBox_Brace;
        private ComboBox comboBox_Ctype;
        private TextBox textBox_Yaxis;
        private Label label9;
        private TextBox textBox_Xaxis;
        private Label label8;
        private GroupBox groupBox8;
        private ComboBox comboBox_TelriLix;
        private GroupBox groupBox7;
        private Label label12;
        private ComboBox comboBox_CSize;
        private Label label10;
        private ComboBox comboBox_SteelF;
        private Button button_BraceCancell;
        private Button button_BraceOK;
        private Label label24;
        private Label label23;
        private TextBox textBox_h;
        private Label label22;
        private Label label21;
        private TextBox textBox_Thv;
        private Label label20;
        private TextBox textBox_L1;
        private Label label19;
        private Label label18;
        private PictureBox pictureBox_Brace;
        private DataGridView dataGridView_Stress;
        private Label label26;
        private DataGridView dataGridView_Design;
        private Label label25;
        public DataGridView dataGridView_Ustress;
        public PictureBox pictureBox_Curve;
        private Button button_Ycurve;
        private Button button_Xcurve;
        private GroupBox groupBox12;
        private CheckBox checkBox_C;
        private CheckBox checkBox_U;
        private CheckBox checkBox_S;
        private CheckBox checkBox_L;
        private BindingSource bindingSource_Design;
        private BindingSource bindingSource_Stress;
        private BindingSource bindingSource_SetBrace;
        private BindingSource bindingSource_BraceStress;
        private BindingSource bindingSource_Ustress;
        private BindingSource bindingSource_Qstress;
        private Button button_ColumnDelete;
        private Button button_ColumnAdd;
        private Button button_PrintSelect;
        private Label label27;
        private BindingSource bindingSource_Common;
        private BindingSource bindingSource_Column;
        private Button button_ClmAxis;
        private TextBox textBoxSteelName;
        private ToolStripMenuItem toolStripMenuItem_Tool;
        private ToolStripMenuItem toolStripMenuItem_Calc;
        private ToolStripMenuItem toolStripMenuItem_DBpath;
        private Button button_TelriLixBind;
        private ToolStripMenuItem toolStripMenuItem_View;
        private ToolStripMenuItem toolStripMenuItem_Bind;
        private ToolStripMenuItem toolStripMenuItem_ViewSet;
        private ComboBox comboBox_hinge;
        private CheckBox checkBox_CFT;
        private TextBox textBox_FcCFT;
        private Label label13;
        private ToolStripMenuItem toolStripMenuItem_Import;
        private ToolStripMenuItem toolStripMenuItem_Stress;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem toolStripMenuItem_Test;
        private ToolStripMenuItem toolStripMenuItem_test1;
        private ToolStripMenuItem toolStripMenuItem_test2;
        private ToolStripMenuItem toolStripMenuItem_test3;
        private Label label_BraceDir;
        private ToolStripMenuItem toolStripMenuItem_test4;
        private SplitContainer splitContainer6;
        private DataGridView dataGridView_Qstress;
        private DataGridView dataGridView_SetBrace;
        private DataGridView dataGridView_BraceStress;
        private Label label17;
        private GroupBox groupBox9;
        private Label label_SlabY;
        private Label label_SlabX;
        private TextBox textBox_mortar;
        private Button button_SlbXY;
        private Label label16;
        private TextBox textBox_SlabFc;
        private Label label11;
        private TextBox textBox_hs;
        private Label label14;
        private Button button_SlabXYOK;
        private Button button_SlabXYCancell;
        private Label label33;
        private Label label32;
        private Label label31;
        private Label label30;
        private Label label29;
        private Label label28;
        private Label label15;
        private Label label35;
        private Label label34;
        private RadioButton radioButton_xy9;
        private RadioButton radioButton_xy8;
        private RadioButton radioButton_xy7;
        private RadioButton radioButton_xy6;
        private RadioButton radioButton_xy5;
        private RadioButton radioButton_xy4;
        private RadioButton radioButton_xy3;
        private RadioButton radioButton_xy2;
        private RadioButton radioButton_xy0;
        private RadioButton radioButton_xy1;
        private Label label36;
        private Label label37;
        private Panel panel_SlabXY;
        private ToolStripMenuItem toolStripMenuItem_test5;
        private ShapeContainer shapeContainer1;
        private LineShape lineShape_X3;
        private LineShape lineShape_X1;
        private LineShape lineShape_X2;
        private LineShape lineShape_Y;
        private LineShape lineShape_X;
        private RectangleShape rectangleShape2;
        private LineShape lineShape_Y3;
        private LineShape lineShape_Y2;
        private LineShape lineShape_Y1;
        private ToolStripMenuItem toolStripMenuItem_test6;
        private ToolStripMenuItem toolStripMenuItem_test7;
        private ToolTip toolTip1;
        private Label label38;
        private GroupBox groupBox2;
        private TextBox textBox_Mcon;
        private Label label39;
        private ToolStripMenuItem toolStripMenuItem_test8;
        private ToolStripMenuItem toolStripMenuItem_test9;
        private ToolStripMenuItem toolStripMenuItem_test10;
        private GroupBox groupBox3;
        private TextBox textBox_YEta;
        private Label label40;
        private TextBox textBox_XEta;
        private Label label41;
        private ComboBox comboBox_McstName;
        private Label label42;
        private GroupBox groupBox10;
        private CheckBox checkBox_ShortWind;
        private CheckBox checkBox_ShortEearth;
        private CheckBox checkBox_ShortSnow;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem toolStripMenuItem_PluralSlabs;
        private ToolStripMenuItem toolStripMenuItem_test11;
        private ToolStripMenuItem toolStripMenuItem_test12;
        #endregion
        #region member variable
        /// <summary>
        /// VALVONEX Control
        /// </summary>
        private ISData IsData;
        /// <summary>
        /// CommonSetting
        /// </summary>
        private CommonDesign Common;
        /// <summary>
        /// Snapshot of Common, taken each time the common-settings panel is toggled.
        /// button_CommonCancell_Click copies it back, so changes made in the panel can be
        /// discarded.
        /// </summary>
        private CommonDesign cancellCommon;
        /// <summary>
        /// Total VALVONEX data
        /// </summary>
        private List<ISData> IsDataList;
        /// <summary>
        /// IsDataList current row
        /// </summary>
        private int current;
        /// <summary>
        /// Is new Design
        /// </summary>
        private bool IsNewDesign;
        /// <summary>
        /// Is Graph DispXY
        /// </summary>
        private bool IsDispXY;
        /// <summary>
        ///  BindingSource DataSource
        /// </summary>
        private List<BsDesign> BsDataList;
        private List<BsStress> BsStressList;
        private List<BsUstress> BsUstressList;
        private List<BsBrace> BrDataList;
        private List<BsBraceStress> BraceStressList;
        private List<BsQstress> BraceQStressList;
        #endregion
        #region 形状設定
        /// <summary>
        /// new 柱設定初期化
        /// </summary>
        private void newColumnSetting() {
            // Puts the hinge and type combos back on their first entries, then stores that type in
            // IsData.Clm. The grade, size and base lists are emptied, so no choice left over from
            // the previous column can still be picked before the lists are rebuilt.
            this.comboBox_hinge.SelectedIndex = 0;
            this.comboBox_Ctype.SelectedIndex = 0;
            this.checkBox_CFT.Checked = false;
            this.comboSelectColumnType();
            this.comboBox_McstName.Items.Clear();
            this.comboBox_CSize.Items.Clear();
            this.comboBox_TelriLix.Items.Clear();
        }
        /// <summary>
        /// 軸名称を柱形状名として、treeViewに登録する
        /// </summary>
        private void modifyColumnAxis() {
            // The three text boxes are copied into the current column first, because
            // setTreeNodeName builds the node tag from these fields. modifyTreeNode then renames
            // the node using that tag text.
            this.IsData.Clm.Cname = this.textBoxSteelName.Text;
            this.IsData.Clm.CommentX = this.textBox_Xaxis.Text;
            this.IsData.Clm.CommentY = this.textBox_Yaxis.Text;
            string tagText = this.IsData.Clm.setTreeNodeName();
            ISDPTreeView.modifyTreeNode(this.treeView1, tagText);
        }
        /// <summary>
        /// 全塑性 or H型指定用ステンの値をnew ISDataにセットする
        /// </summary>
        /// <param name="ComboIndex"></param>
        private void getUStressOrHinge(int ComboIndex) {
            // Maps the hinge combo index to the flag: index 0 gives false and index 1 gives true.
            // Any other index, including -1 when nothing is selected, falls to default and gives
            // false.
            switch(ComboIndex) {
            case 0:
            IsData.IsHingeType = false;
            break;
            case 1:
            IsData.IsHingeType = true;
            break;
            default:
            IsData.IsHingeType = false;
            break;
            }
        }
        /// <summary>
        /// 全塑性 or H型指定 をViewにセットする
        /// </summary>
        private void selectUStressOrHinge() {
            // Reverse of getUStressOrHinge: true selects entry 1 and false selects entry 0, so
            // reading the combo back gives the same flag.
            if(IsData.IsHingeType) {
                this.comboBox_hinge.SelectedIndex = 1;
            } else {
                this.comboBox_hinge.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// 斜材のあり／なしを選択
        /// </summary>
        private void selectHasBrace() {
            // The brace grid is enabled or disabled in step with the flag, so brace rows can only
            // be edited while HasBrace is true.
            this.checkBox_Brace.Checked = IsData.HasBrace;
            this.dataGridView_SetBrace.Enabled = IsData.HasBrace;
        }
        /// <summary>
        /// 柱のタイプを選択
        /// </summary>
        private void comboSelectColumnType() {
            // The type is read first, so both view updates run only after IsData.Clm.SteelType
            // holds the current combo selection.
            getColumnType();
            setColumnToHasBraceView();
            setColumnTypeToCFT();
        }
        /// <summary>
        /// 柱のタイプを読み込む
        /// </summary>
        private void getColumnType() {
            // Converts the combo position into a column type through ISBapp.getColumn. The index
            // can be -1 if the items have just been cleared.
            int index = this.comboBox_Ctype.SelectedIndex;
            IsData.Clm.SteelType = ISBapp.getColumn(index);
        }
        /// <summary>
        /// 柱のタイプをセットする
        /// </summary>
        private void setColumnType() {
            // When IsCFTSq is set, only the square tube and round tube entries are offered, and
            // they keep positions 0 and 1 as in the full list. The index-to-type mapping in
            // getColumnType therefore stays the same for both lists.
            this.comboBox_Ctype.Items.Clear();

            if(IsData.Clm.IsCFTSq) {
                this.comboBox_Ctype.Items.AddRange(new object[] { "角形鋼管",
                                                                  "円形鋼管", });
            } else {
                this.comboBox_Ctype.Items.AddRange(new object[] { "角形鋼管",
                                                                  "円形鋼管",
                                                                  "H形鋼 Y方向強軸",
                                                                  "H形鋼 X方向強軸", });
            }
            // Always starts at entry 0 (square tube) after a rebuild, whatever type was selected
            // before.
            this.comboBox_Ctype.SelectedIndex = 0;
        }
        /// <summary>
        /// 柱のタイプを画面にセットする
        /// </summary>
        /// <returns>画面のインデックス</returns>
        private int selectColumnType() {
            // Reverse of getColumnType: the stored type is turned back into a combo position, and
            // the index the combo actually holds is returned.
            this.comboBox_Ctype.SelectedIndex = ISBapp.getColumnToIndex(IsData.Clm.SteelType);
            return this.comboBox_Ctype.SelectedIndex;
        }
        /// <summary>
        /// 柱のタイプをセットする
        /// </summary>
        private void setColumnTypeSteelF() {
            // The strength list depends on both the column type and the hinge mode. That is why it
            // is rebuilt in the hinge handler and in the type handler.
            this.comboBox_SteelF.Items.Clear();
            this.comboBox_SteelF.Items.AddRange(GenSteel.getColumnTypeToSteelF(IsData.Clm.SteelType, IsData.IsHingeType));
        }
        /// <summary>
        /// 柱のタイプから材料強度を読み込む
        /// </summary>
        private bool getColumnTypeSteelF() {
            // Returns false and leaves McstF unchanged when nothing is selected. Otherwise the
            // item text is converted to a double with Utl.TryConvertToDouble.
            if(this.comboBox_SteelF.SelectedItem == null)
                return false;
            IsData.Clm.McstF = Utl.TryConvertToDouble(this.comboBox_SteelF.SelectedItem.ToString());
            return true;
        }
        /// <summary>
        /// 柱のタイプから材料強度を画面にセットする
        /// </summary>
        private int selectColumnTypeSteelF() {
            // Selects by matching text: McstF 235.0 gives "235", which must equal an item's text.
            // Right after setColumnTypeSteelF has refilled the list, no item is selected, so a
            // value missing from the new list returns -1.
            this.comboBox_SteelF.SelectedItem = this.IsData.Clm.McstF.ToString();
            return this.comboBox_SteelF.SelectedIndex;
        }
        /// <summary>
        /// 柱のタイプ、材料強度からMcstを指標選択する
        /// </summary>
        private void setMcstName() {
            // The grade list is built from the type, the strength value and the hinge mode
            // together. Any of them changing means this list must be rebuilt.
            this.comboBox_McstName.Items.Clear();
            this.comboBox_McstName.Items.AddRange(
                GenSteel.getSteelFToMcstName(
                    IsData.Clm.SteelType, IsData.Clm.McstF, IsData.IsHingeType));
        }
        /// <summary>
        /// 画面からMcstを取得する
        /// </summary>
        /// <returns>Readフラグ</returns>
        private bool getMcstName() {
            // Same pattern as getColumnTypeSteelF: false when there is no selection, and McstName
            // is left as it was.
            if(this.comboBox_McstName.SelectedItem == null)
                return false;
            IsData.Clm.McstName = this.comboBox_McstName.SelectedItem.ToString();
            return true;
        }
        /// <summary>
        /// Mcstを画面にセットする
        /// </summary>
        private int selectMcstName() {
            // Like selectColumnTypeSteelF: after setMcstName has refilled the list, a grade name
            // that is missing from it returns -1. The caller uses that value to decide whether the
            // rest of the cascade must be cleared.
            this.comboBox_McstName.SelectedItem = this.IsData.Clm.McstName;
            return this.comboBox_McstName.SelectedIndex;
        }
        
        /// <summary>
        /// 画面からから選択された鋼管名をClmData.Ctitleとして取得
        /// CSteel構造体から鋼管DBデータ(Clm.SteelF)を読み込む
        /// </summary>
        private void getColumnSize() {
            // With nothing selected, both Ctitle and StDB keep their old values. Otherwise the
            // title is stored first, because GetSteelDB receives the whole column and the steel
            // database record is looked up for it.
            if(this.comboBox_CSize.SelectedItem == null)
                return;
            this.IsData.Clm.Ctitle = this.comboBox_CSize.SelectedItem.ToString();
            IsData.StDB = DBtoISData.GetSteelDB(IsData.Clm);
        }
        /// <summary>
        /// 鋼管サイズを指標選択する 
        /// 【ISDP.MakeSteelList】
        /// </summary>
        private void setColumnSize() {
            // A null list leaves the old size items in place. Only a returned list replaces them,
            // and no item is selected afterwards.
            List<string> list = ISDP.MakeSteelList(IsData.Clm, IsData.IsHingeType);
            if(list == null) return;
            this.comboBox_CSize.Items.Clear();
            this.comboBox_CSize.Items.AddRange(list.ToArray());
        }

        /// <summary>
        /// 鋼管サイズを画面にセットする
        /// </summary>
        /// <returns>画面のindex、未選択は-1</returns>
        private int selectColumnSize() {
            // Returns -1 when the stored title is not in the list that was just rebuilt. The grade
            // handler then clears the dependent state.
            this.comboBox_CSize.SelectedItem = IsData.Clm.Ctitle;
            return this.comboBox_CSize.SelectedIndex;
        }
        #endregion
        #region 柱脚形状設定
        #region 柱脚形状検索
        /// <summary>
        /// 柱脚形状の選択リストを作成し、コンボボックスに出力する。
        /// </summary>
        private void setTelriLixSelect() {
           // The base list depends on the hinge mode and the column. A null result keeps the
           // previous items instead of emptying the combo.
           List<string> list = ISDP.MakeTelriLixList(IsData.IsHingeType, IsData.Clm);
            if(list == null)
                return;
            this.comboBox_TelriLix.Items.Clear();
            this.comboBox_TelriLix.Items.AddRange(list.ToArray());
        }

        /// <summary>
        /// 柱脚を画面の所定の位置にセットする
        /// </summary>
        /// <returns>選択されたインデックス、未選択は-1</returns>
        private int selectTelriLixItem() {
            // Reset to -1 first because assigning SelectedItem with a value that is not in the
            // list leaves the previous index in place. This way a BpName that is missing from the
            // list reliably returns -1.
            this.comboBox_TelriLix.SelectedIndex = -1;
            this.comboBox_TelriLix.SelectedItem = IsData.Clm.BpName;

            return this.comboBox_TelriLix.SelectedIndex;
        }
        /// <summary>
        /// 柱脚名を読み込む
        /// </summary>
        private void getTelriLixItem() {
            // Needs a selected item; callers must make sure comboBox_TelriLix has a selection
            // before calling.
            IsData.Clm.BpName = this.comboBox_TelriLix.SelectedItem.ToString();
        }
        /// <summary>
        /// 柱脚設計配列[選択位置]で選択されている番号で、BasePlateの情報を設定
        /// </summary>
        /// <param name="IsCsvImport"></param>
        /// <param name="Data"></param>
        /// <returns></returns>
        private int getTelriLixSelect(bool IsCsvImport, ref ISData Data) {
            // The combo text overrides BpName only while the combo has a selection. Otherwise the
            // name read from CSV or XML is kept, which is why setCsvToISDataStress sets the index
            // to -1 before importing.
            if(this.comboBox_TelriLix.SelectedIndex >= 0) {
                Data.Clm.BpName = this.comboBox_TelriLix.Text;
            }
            // Fills Data.BpDB by reference. When the lookup fails, -1 is returned without
            // refreshing the bindings, and during XML loading the details go only to debug output.
            if(!DBtoISData.GetSelectTelriLixDB(Data.IsHingeType, Data.Clm, ref Data.BpDB)) {
                if(Log.IsReadXml) {
                    //XMLロード中のエラーは、Debug時に出力
                    Debug.WriteLine(appText.IsCsvImportError);
                    Debug.WriteLine(appText.NotFoundTelriLixData);
                    Debug.WriteLine(Data.Clm.printSteelData(appText.Column));
                }
                return -1;
            } else {
                // On success the chosen base-plate record is passed to the log for the column's
                // steel type.
                Log.SetSelectTelriLixDB(Data.Clm.SteelType, Data.BpDB);//【debug用】
            }

            // Only for CSV import: the slab strength SlabFc is set to the column's Mcon value,
            // because the CSV path has no separate slab value.
            if(IsCsvImport) {
                Data.Clm.SlabFc = Data.Clm.Mcon;
            }
            // The design grid gets focus before the bindings are reset, so it shows the new
            // base-plate results. This runs once for every record during bulk loads.
            dataGridView_Design.Focus();
            bindingSourceResetBindings();//設計BP入力結果の更新

            return 0;
        }
        #endregion
        #endregion

        #region CSVインポート
        /// <summary>
        /// csvからImportしたBaseStressDataでISDataを作成する
        /// </summary>
        /// <param name="BpList"></param>
        private int setCsvToISData(List<BaseStressData> BpList) {
            // An empty list returns -1 and leaves IsDataList untouched. Otherwise the whole list
            // is replaced. Indexes are handed out from 0 in row order, so Index matches the list
            // position: three rows give 0, 1, 2 and a return of 3.
            if(BpList.Count() < 1)
                return -1;
            IsDataList.Clear();
            int index = 0;
            // Order matters in each row: the column and hinge mode come from the CSV before the
            // steel and base lookups, because both lookups use Clm and IsHingeType. The stresses
            // are set before the brace check and the graph calculation.
            BpList.ForEach(delegate(BaseStressData bsData) {
                var newData = new ISData();
                newData.Index = index;
                newData.Clm.fromCsvImport(bsData);
                newData.IsHingeType = newData.Clm.IsHingeFromCsvImport();
                newData.BsData.SetBaseStressBPdata(bsData);
                this.requestLwConvertLs(ref newData);
                newData.StDB = DBtoISData.GetSteelDB(newData.Clm);
                // The return value is not checked here, so the record is added even when no base
                // plate is found for it.
                getTelriLixSelect(true, ref newData);//柱脚形状選択後、柱脚設計画面表示
                newData.HasBrace = ISBRaseStress.checkBraceData(bsData, ref newData);
                getProsessDataGraphCalc(ref newData);
                IsDataList.Add(newData);
                index++;
             });
            return IsDataList.Count();
        }
        /// <summary>
        /// csvからImportしたBaseStressDataでISDataを作成する
        /// 柱名が一致するデータは、応力を更新する。
        /// コンボボックスのインデックスを、-1にしておく。
        /// </summary>
        /// <param name="BpList"></param>
        private void setCsvToISDataStress(List<BaseStressData> BpList) {
            // Merges into the existing list instead of replacing it. A row whose column name
            // matches an existing record updates only the stresses, braces and calculation, and
            // keeps its column, steel and base choices. Unmatched rows are appended with indexes
            // that continue from the current count.
            if(BpList.Count() < 1)
                return;
            ISData data = null;
            int index = IsDataList.Count();
            bool hasCname = false;
            this.comboBox_TelriLix.SelectedIndex = -1;
            BpList.ForEach(delegate(BaseStressData bsData) {
                // Example: with 4 records and two CSV rows where the first matches record 1,
                // record 1 is updated in place and the second row becomes a new record with Index
                // 4.
                data = IsDataList.FirstOrDefault(d => d.Clm.HasCnameComment(bsData));//ここでは柱名の一致
                if(data == null) {
                    data = new ISData();
                    data.Index = index;
                    hasCname = false;
                    index++;
                } else {
                    hasCname = true;
                }
                if (!hasCname) {
                    data.Clm.fromCsvImport(bsData);
                }
                data.BsData.SetBaseStressBPdata(bsData);
                this.requestLwConvertLs(ref data);
                if (!hasCname) {
                    data.StDB = DBtoISData.GetSteelDB(data.Clm);
                }
                if (!hasCname) {
                    getTelriLixSelect(true, ref data);//柱脚形状選択後、柱脚設計画面表示
                }
                // Old brace settings are cleared before checkBraceData runs again, so braces from
                // an earlier import do not remain on an updated record.
                data.BraceSetClear();
                data.HasBrace = ISBRaseStress.checkBraceData(bsData, ref data);
                getProsessDataGraphCalc(ref data);
                if(hasCname) {
                    // Removes and re-inserts the same object at its own position. This needs Index
                    // to equal the position in IsDataList, which the loaders keep by numbering
                    // from 0.
                    IsDataList.RemoveAt(data.Index);
                    IsDataList.Insert(data.Index, data);
                } else {
                    IsDataList.Add(data);
                }
            });
        }
        #endregion

        #region Xmlシリアライズ読込保存
        /// <summary>
        /// xmlからXElementを通してISDataを作成する
        /// </summary>
        /// <param name="doc"></param>
        private int setXmlToISData(XElement doc) {
            // A null document returns -1 and keeps the current list. Otherwise the list is rebuilt
            // from every TelriLixDesign element anywhere in the tree.
            if(doc == null) return -1;
            IsDataList.Clear();
            int index = 0;
            foreach(XElement el in doc.Descendants("TelriLixDesign")) {
                ISData newData = new ISData();
                // A record is kept only if readXml, the base lookup and the graph calculation all
                // return 0 or more. Rejected elements use up no index: with three elements where
                // the second fails, the list holds indexes 0 and 1 and the method returns 2.
                if(0 <= newData.readXml(el)) {
                    newData.StDB = DBtoISData.GetSteelDB(newData.Clm);
                    if(0 <= getTelriLixSelect(false, ref newData)) {
                        //ブレース(1)読込
                        if(newData.HasBrace) {
                            // Brace data is read only for records whose XML set HasBrace.
                            xmlToBraceSet(newData);
                        }
                        if(0 <= getProsessDataGraphCalc(ref newData)) {
                            newData.Index = index;
                            IsDataList.Add(newData);
                            index++;
                        }
                    }
                }
            }
            return IsDataList.Count;
        }
        /// <summary>
        /// ISData -> XElement
        /// 保存フラグが有効である桁の内容を出力する(saveFileXml)
        /// </summary>
        private int setISDataToXml(XElement doc) {
            // Writes only records whose IsSaveflag is set. The id attribute counts saved records,
            // not list positions: flags true, false, true give ids 0 and 1 and a return of 2. The
            // same Common settings go into every element.
            if(doc == null) return -1;
            int index = 0;
            foreach(ISData IsData in IsDataList) {
                if(IsData.IsSaveflag) {
                    XElement e = new XElement("TelriLixDesign");
                    e.SetAttributeValue("id", index);
                    IsData.writeXml(e, Common);
                    doc.Add(e);
                    index++;
                }
            }
            return index;
        }
        #endregion
        #region Subroutine
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ISDPForm(bool TestMode) {
            // InitializeComponent must run first, because every line after it uses designer
            // controls. The test menu is visible only in TestMode, and the common-settings panel
            // starts hidden.
            InitializeComponent();
            this.toolStripMenuItem_Test.Visible = TestMode;
            this.splitContainer1.Panel1Collapsed = true;
            this.splitContainer3.Panel1Collapsed = true;
            this.splitContainer6.Panel1Collapsed = false;
            this.treeView1.ExpandAll();
            this.IsData = new ISData();
            this.Common = new CommonDesign();
            this.cancellCommon = new CommonDesign();
            this.IsDataList = new List<ISData>();
            // current is -1 until a row is selected.
            this.current = -1;
            IsDispXY = true;
            newBindingList();
            setEnumToRadioButtonTag();
            setEnumToRadioButtonSlbTag();
            // Follows the new, empty IsData, so the brace grid starts in the state that this fresh
            // record's HasBrace flag gives.
            this.dataGridView_SetBrace.Enabled = IsData.HasBrace;
            // An empty path means no file is open yet; it is set before newVALVONEX runs.
            ISBapp.FilePath = string.Empty;
            newVALVONEX();
            if(ISBapp.LogCsv){
                Log.LogFileSetting();
            }
        }
        private void ISDPForm_Load(object sender, EventArgs e) {
        }
        private void ISDPForm_Shown(object sender, EventArgs e) {
            // Runs after the form is first displayed, once the grids exist on screen.
            dataGridViewCurrentNULL();
        }
        #endregion

        #region Form Menu Tool Bar
        /// <summary>
        /// 新規作成
        /// </summary>
        private void toolStripMenuItem_New_Click(object sender, EventArgs e) {
            // The path is cleared before the reset so the new design is not tied to the previous
            // file. The toolbar New button does the same.
            ISBapp.FilePath = "";   //ファイル名を初期化する
            this.newVALVONEX();
        }
        /// <summary>
        /// 開く
        /// </summary>
        private void toolStripMenuItem_Open_Click(object sender, EventArgs e) {
            this.openFileXml();
        }
        /// <summary>
        /// 上書き保存
        /// </summary>
        private void toolStripMenuItem_Save_Click(object sender, EventArgs e) {
            this.saveFileXml();
        }
        /// <summary>
        /// 名前を付けて保存
        /// </summary>
        private void toolStripMenuItem_SaveAs_Click(object sender, EventArgs e) {
            this.saveAsFileXml();
        }
        /// <summary>
        /// 印刷
        /// </summary>
        private void toolStripMenuItem_Print_Click(object sender, EventArgs e) {
            this.print();
        }
        /// <summary>
        /// 印刷プレビュー
        /// </summary>
        private void toolStripMenuItem_PrintPreview_Click(object sender, EventArgs e) {
            this.printPreview();
        }
        /// <summary>
        /// 終了
        /// </summary>
        private void toolStripMenuItem_Close_Click(object sender, EventArgs e) {
            Close();
        }
        /// <summary>
        /// column ⇒ 追加
        /// </summary>
        private void toolStripMenuItem_ColumnAdd_Click(object sender, EventArgs e) {
            columnAdd();
        }
        /// <summary>
        /// column ⇒ 削除
        /// </summary>
        private void toolStripMenuItem_ColumnDelete_Click(object sender, EventArgs e) {
            columnDelete();
        }
        /// <summary>
        /// 連続端部柱(梁)設計
        /// </summary>
        private void toolStripMenuItem_PluralSlabs_Click(object sender, EventArgs e) {
            showDialogPluralSlabs();
        }
        /// <summary>
        /// 補助ツール ⇒ 柱脚BPデータ結合
        /// </summary>
        private void toolStripMenuItem_Bind_Click(object sender, EventArgs e) {
            showDialogTelriLixBind();
        }
        /// <summary>
        /// 表示設定
        /// </summary>
        private void toolStripMenuItem_Setting_Click(object sender, EventArgs e) {
            // setViewColor runs after showDialogViewSetting returns, so the view settings are
            // re-applied when the dialog closes.
            showDialogViewSetting();
            setViewColor();
        }
        /// <summary>
        /// CSVインポート
        /// </summary>
        private void toolStripMenuItem_Import_Click(object sender, EventArgs e) {
            // The same import routine is used by both menu items: true here, and false for the
            // brace-stress import below.
            csvImport(true);
        }
        /// <summary>
        /// 斜材の発生応力度取込
        /// </summary>
        private void toolStripMenuItem_Stress_Click(object sender, EventArgs e) {
            csvImport(false);
        }
        /// <summary>
        /// 規定等 ⇒ 計算設定
        /// </summary>
        private void toolStripMenuItem_Calc_Click(object sender, EventArgs e) {
            showDialogCalcSetting();
        }
        /// <summary>
        /// 規定等 ⇒ パス設定
        /// </summary>
        private void toolStripMenuItem_DBpath_Click(object sender, EventArgs e) {
            showDialogDBSetting();
        }
        /// <summary>
        /// ヘルプ ⇒ マニュアル（PDFを開く）
        /// </summary>
        private void toolStripMenuItem_Manual_Click(object sender, EventArgs e) {
            // The file is checked first, so a missing manual gives a message instead of an
            // exception. Errors from Process.Start are shown with their message text.
            string PathPdf = ISBapp.getManualPath();
            if(!System.IO.File.Exists(PathPdf)) {
                showMessage.Dialog(showMessage.ToStringExt(appText.NotFoundPDF));
                return;
            }
            try {
                Process.Start(PathPdf);
            } catch(Exception ex) {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// ヘルプ ⇒ 作成元ウェブサイト
        /// </summary>
        private void toolStripMenuItem_WebSite_Click(object sender, EventArgs e) {
            // Nothing happens when the URL is null or empty.
            if(string.IsNullOrEmpty(ISBapp.ISKurl)) return;
            System.Diagnostics.Process.Start(ISBapp.ISKurl);
        }
        /// <summary>
        /// ヘルプ ⇒ プログラムについて
        /// </summary>
        private void toolStripMenuItem_Version_Click(object sender, EventArgs e) {
            showDialogVersion();
        }

        /// <summary>
        /// toolStrip1 新規作成
        /// </summary>
        private void toolStripButton_New_Click(object sender, EventArgs e) {
            ISBapp.FilePath = "";   //ファイル名を初期化する
            this.newVALVONEX();
        }
        /// <summary>
        /// toolStrip1 開く
        /// </summary>
        private void toolStripButton_Open_Click(object sender, EventArgs e) {
            this.openFileXml();
        }
        /// <summary>
        /// toolStrip1 上書き保存
        /// </summary>
        private void toolStripButton_Save_Click(object sender, EventArgs e) {
            this.saveFileXml();
        }
        /// <summary>
        /// toolStrip1 印刷
        /// </summary>
        private void toolStripButton_Print_Click(object sender, EventArgs e) {
            this.print();
        }
        /// <summary>
        /// toolStrip1 印刷プレビュー
        /// </summary>
        private void toolStripButton_PrintPreview_Click(object sender, EventArgs e) {
            this.printPreview();
        }
        #endregion
        #region 共通設定Click
        /// <summary>
        /// 共通設定バックアップコピー
        /// 共通設定切り替え
        /// </summary>
        private void button_Common_Click(object sender, EventArgs e) {
            // The snapshot is taken every time this button toggles the panel, so closing the panel
            // with this button keeps the current Common values as they are.
            cancellCommon.Copy(Common);
            this.splitContainer1.Panel1Collapsed = !splitContainer1.Panel1Collapsed;
        }
        /// <summary>
        /// 共通設定Panel取込
        /// </summary>
        private void button_CommonOK_Click(object sender, EventArgs e) {
            // The panel's values are copied into Common before the panel closes.
            getCommonDataToView();
            this.splitContainer1.Panel1Collapsed = true;
        }
        /// <summary>
        /// 共通設定→戻す
        /// </summary>
        private void button_CommonCancell_Click(object sender, EventArgs e) {
            // Common is restored from the snapshot first, and then commonCancell runs with the
            // restored values.
            Common.Copy(this.cancellCommon);
            commonCancell();
            this.splitContainer1.Panel1Collapsed = true;
        }
        #endregion
        #region 解析用設定Panel
        /// <summary>
        /// All four route buttons call setEnableGammaBeta. Since CheckedChanged fires on both the
        /// button that is unchecked and the one that is checked, it runs twice on each switch.
        /// </summary>
        private void radioButton_Route1_CheckedChanged(object sender, EventArgs e) {
            setEnableGammaBeta();
        }
        private void radioButton_Route12_CheckedChanged(object sender, EventArgs e) {
            setEnableGammaBeta();
        }
        private void radioButton_Route2_CheckedChanged(object sender, EventArgs e) {
            setEnableGammaBeta();
        }
        private void radioButton_Route3_CheckedChanged(object sender, EventArgs e) {
            setEnableGammaBeta();
        }
        #endregion

        #region レイヤー1-1
        /// <summary>
        /// 軸名表示。
        /// </summary>
        private void buttonClmAxis_Click(object sender, EventArgs e) {
            // The button applies the steel name and axis texts and renames the selected tree node.
            modifyColumnAxis();
        }
        #endregion
        #region レイヤー1-2
        /// <summary>
        /// 全塑性 or H型指定 択一
        /// </summary>
        private void comboBox_hinge_SelectedIndexChanged(object sender, EventArgs e) {
            // Steps in order: the curve and UStress are cleared, the hinge flag is updated, and
            // then the strength list is rebuilt, because the strength list depends on that flag.
            // The previous strength is selected again by value if it is still offered.
            dbCurveClear();
            IsData.UStress.Clear();
            getUStressOrHinge(this.comboBox_hinge.SelectedIndex);
            this.setColumnTypeSteelF();
            this.selectColumnTypeSteelF();
            this.setUStressOrHingeToView();
        }
        #endregion
        #region レイヤー1-3
        /// <summary>
        /// 形状・柱脚形状の取得状況の更新
        /// </summary>
        private void comboBox_Ctype_SelectedIndexChanged(object sender, EventArgs e) {
            // A type change clears the curve, stores the new type and rebuilds the strength list.
            // The size and base lists are emptied because both depend on the type; they are
            // refilled only by later selections.
            dbCurveClear();
            comboSelectColumnType();
            //材料強度min(F)
            this.setColumnTypeSteelF();
            //鋼管サイズ Clm.Ctitle[サイズ配列]
            this.comboBox_CSize.Items.Clear();
            //柱脚形状 IsData.BpDB[選択リスト]
            this.comboBox_TelriLix.Items.Clear();
            recalculateRefresh();
        }
        #endregion
        #region レイヤー1-4
        /// <summary>
        /// チェック外すとGridViewも使用不可になる
        /// </summary>
        private void checkBox_Brace_CheckedChanged(object sender, EventArgs e) {
            // The flag is set from the checkbox before selectHasBrace, which pushes it back to the
            // checkbox and the grid. The stress view is refreshed only when braces are turned on.
            IsData.HasBrace = checkBox_Brace.Checked;
            selectHasBrace();
            if(IsData.HasBrace) {
                setUStressOrHingeToView();
            }
        }
        #endregion
        #region レイヤー1-5
        /// <summary>
        /// [材料強度指標]F値から、 [鋼種Mstc]を読み出し
        /// </summary>
        private void comboBox_SteelF_SelectedIndexChanged(object sender, EventArgs e) {
            // Reads the new strength value and rebuilds the grade list. If the previous grade is
            // still offered, the handler stops there. Otherwise, if the previous size is still in
            // the existing size list, which is not rebuilt here, it also stops. Only when neither
            // is found are the curve and base list cleared and the design recalculated.
            getColumnTypeSteelF();
            setMcstName();
            if(selectMcstName() >= 0) return;
            if(selectColumnSize() >= 0) return;
            dbCurveClear();
            this.comboBox_TelriLix.Items.Clear();
            recalculateRefresh();
        }
        #endregion
        #region レイヤー1-6
        /// <summary>
        /// [選択する鋼種McstName] ⇒ [鋼管サイズ]
        /// </summary>
        private void comboBox_McstName_SelectedIndexChanged(object sender, EventArgs e) {
            //画面選択でのIsData.Clm.McstNameの確定はここで行う。
            getMcstName();
            // The size list is rebuilt for the grade just stored, even when getMcstName found no
            // selection and left McstName as it was.
            this.setColumnSize();
            // Keeps the dependent state when the previous size is still offered for this grade.
            // Otherwise the curve and base list are cleared and the design recalculated.
            if(selectColumnSize() >= 0) return;
            dbCurveClear();
            this.comboBox_TelriLix.Items.Clear();
            recalculateRefresh();
        }
        #endregion
    }
}
