/*
 * Edits the design records in IsDataList, one at a time through the current record IsData, and
 * keeps the column-specification combo boxes in step with IsData.Clm. The combos form a chain:
 * hinge choice, column type, steel F value, McstName, section size and then TelriLix entry. Each
 * handler refills the next list from GenSteel, ISDP or DBtoISData and tries to reselect the value
 * already stored in IsData. When that reselection succeeds, the handler returns and leaves the
 * rest of the chain to the next combo's own SelectedIndexChanged handler. When it fails, the
 * handler clears the stale curves and recalculates. Records are loaded from XML "TelriLixDesign"
 * elements or from CSV rows, saved back to XML, and the shared Common settings are edited in a
 * panel whose Cancel restores a snapshot taken when the panel opened.
 */
using System;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Diagnostics;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualBasic.PowerPacks;

namespace VALVONEX
{
    public partial class ISDPForm : Form
    {
        // controls //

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
        /// <summary>
        /// These two are public, unlike the other controls, so code outside this class can reach
        /// the grid and the picture box directly.
        /// </summary>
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

        // controls ///

        // local valiable //

        private ISData IsData;
        /// <summary>
        /// Settings passed to every record's writeXml on save, so all saved records share one copy
        /// of them.
        /// </summary>
        private CommonDesign Common;
        /// <summary>
        /// Snapshot taken by button_Common_Click when the panel opens; button_CommonCancell_Click
        /// copies it back into Common to undo edits.
        /// </summary>
        private CommonDesign cancellCommon;

        /// <summary>
        /// Every loaded record; XML and first-stage CSV loads replace its contents, and the stress
        /// CSV load adds to it.
        /// </summary>
        private List<ISData> IsDataList;
        /// <summary>
        /// Starts at -1 in the constructor, before any record is chosen.
        /// </summary>
        private int current;
        private bool IsNewDesign;
        /// <summary>
        /// Set to true in the constructor.
        /// </summary>
        private bool IsDispXY;

        // local valiable ///
        // Bindig source ////
        private List<BsDesign> BsDataList;
        private List<BsStress> BsStressList;
        private List<BsUstress> BsUstressList;
        private List<BsBrace> BrDataList;
        private List<BsBraceStress> BraceStressList;
        private List<BsQstress> BraceQStressList;

        // Bindig source ///


        #region windows form control

        private void newColumnSetting()
        {
            // 仕様系をリセットします

            comboBox_hinge.SelectedIndex = 0;
            // The type index is set to 0 before comboSelectColumnType, which reads it into
            // IsData.Clm.SteelType and refreshes the brace and CFT views. The three dependent
            // lists are emptied afterwards so no choice from the previous column stays selectable.
            comboBox_Ctype.SelectedIndex = 0;
            checkBox_CFT.Checked = false;
            comboSelectColumnType();

            comboBox_McstName.Items.Clear();
            comboBox_CSize.Items.Clear();
            comboBox_TelriLix.Items.Clear();
        }

        /// <summary>
        /// Copies the name and the two axis comments from the text boxes into IsData.Clm, asks the
        /// column for its tree node name and renames the node through ISDPTreeView.modifyTreeNode.
        /// </summary>
        private void modifyColumnAxis()
        {
            IsData.Clm.Cname = textBoxSteelName.Text;
            IsData.Clm.CommentX = textBox_Xaxis.Text;
            IsData.Clm.CommentY = textBox_Yaxis.Text;

            string nodeName = IsData.Clm.setTreeNodeName();

            ISDPTreeView.modifyTreeNode(this.treeView1, nodeName);
        }


        /// <summary>
        /// Maps the hinge combo index to IsData.IsHingeType: only index 1 gives true. Index 0, -1
        /// (nothing selected, for example after the items are cleared) or any other value give
        /// false.
        /// </summary>
        private void getUStressOrHinge(int ComboIndex)
        {
            int index = ComboIndex;
            switch (index)
            {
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
        /// Reverse of getUStressOrHinge. If the index actually changes, the assignment raises
        /// comboBox_hinge_SelectedIndexChanged, which clears IsData.UStress and refills the steel F
        /// list.
        /// </summary>
        private void selectUStressOrHinge()
        {
            if (IsData.IsHingeType)
            { comboBox_hinge.SelectedIndex = 1; }
            else
            { comboBox_hinge.SelectedIndex = 0; }
        }

        /// <summary>
        /// Shows IsData.HasBrace in the check box and enables the brace grid only when it is set.
        /// When checkBox_Brace_CheckedChanged calls this, the check box already holds that value,
        /// so the assignment does not raise CheckedChanged again.
        /// </summary>
        private void selectHasBrace()
        {
            checkBox_Brace.Checked = IsData.HasBrace;
            dataGridView_SetBrace.Enabled = IsData.HasBrace;
        }

        /// <summary>
        /// Reads the chosen type into IsData.Clm.SteelType first, then updates the brace view and
        /// the CFT view.
        /// </summary>
        private void comboSelectColumnType()
        {
            getColumnType();
            setColumnToHasBraceView();
            setColumnTypeToCFT();
        }

        /// <summary>
        /// SelectedIndex is -1 when nothing is selected, and that value is passed to
        /// ISBapp.getColumn unchanged.
        /// </summary>
        private void getColumnType()
        {
            int index = comboBox_Ctype.SelectedIndex;

            IsData.Clm.SteelType = ISBapp.getColumn(index);
        }

        /// <summary>
        /// For a CFT square column, only the square and round tube entries are offered. Otherwise
        /// the two H-section entries, with the strong axis in Y or in X, follow them, so the list
        /// has four items instead of two.
        /// </summary>
        private void setColumnType()
        {
            comboBox_Ctype.Items.Clear();

            if (IsData.Clm.IsCFTSq)
            { comboBox_Ctype.Items.AddRange(new string[] { "角形鋼管", "円形鋼管" }); }
            else
            { comboBox_Ctype.Items.AddRange(new string[] { "角形鋼管", "円形鋼管", "H形鋼 Y方向強軸", "H形鋼 X方向強軸" }); }

            // The list was rebuilt, so the first entry is selected again; this can raise
            // comboBox_Ctype_SelectedIndexChanged.
            comboBox_Ctype.SelectedIndex = 0;
        }

        private int selectColumnType()
        {
            // The mapped index must be -1 or lie within the current list, since SelectedIndex
            // rejects other values. With the two-item CFT list, that leaves only -1, 0 or 1.
            comboBox_Ctype.SelectedIndex = ISBapp.getColumnToIndex(IsData.Clm.SteelType);
            return comboBox_Ctype.SelectedIndex;
        }

        private void setColumnTypeSteelF()
        {
            comboBox_SteelF.Items.Clear();
            // The steel F choices depend on both the steel type and the hinge flag, so those two
            // must be current before this runs. Clearing the items also drops the old selection.
            comboBox_SteelF.Items.AddRange(GenSteel.getColumnTypeToSteelF(IsData.Clm.SteelType, IsData.IsHingeType));
        }

        private Boolean getColumnTypeSteelF()
        {
            // Nothing selected: McstF keeps its previous value and the caller gets false.
            if (comboBox_SteelF.SelectedItem == null)
            { return false; }

            // The selected item's text is converted through utl.TryConvertToDouble and stored as
            // the column's steel F value.
            IsData.Clm.McstF = utl.TryConvertToDouble(comboBox_SteelF.SelectedItem.ToString());
            return true;
        }

        private int selectColumnTypeSteelF()
        {
            // The match is by text, so McstF must format exactly like an item: a value of 235
            // formats as "235" and matches only an item with that text. The returned index is what
            // the combo reports afterwards, and callers treat >= 0 as a match.
            comboBox_SteelF.SelectedItem = IsData.Clm.McstF.ToString();
            return comboBox_SteelF.SelectedIndex;
        }

        private void setMcstName()
        {
            comboBox_McstName.Items.Clear();
            // The McstName list depends on the steel type, the steel F value and the hinge flag.
            comboBox_McstName.Items.AddRange(GenSteel.getSteelFToMcstName(IsData.Clm.SteelType, IsData.Clm.McstF, IsData.IsHingeType));
        }

        private Boolean getMcstName()
        {
            // Nothing selected: McstName is left unchanged and the caller gets false.
            if (comboBox_McstName.SelectedItem == null)
            { return false; }

            IsData.Clm.McstName = comboBox_McstName.SelectedItem.ToString();
            return true;
        }

        private int selectMcstName()
        {
            // Reselects the stored name. A match can raise comboBox_McstName_SelectedIndexChanged,
            // which carries the chain on to the size list.
            comboBox_McstName.SelectedItem = IsData.Clm.McstName;
            return comboBox_McstName.SelectedIndex;
        }

        private void getColumnSize()
        {
            // Nothing selected: neither Ctitle nor the steel DB record changes.
            if (comboBox_CSize.SelectedItem == null)
            { return; }

            IsData.Clm.Ctitle = comboBox_CSize.SelectedItem.ToString();
            // The steel DB record is fetched again for the new title, so IsData.StDB always
            // follows Clm.Ctitle after a selection.
            IsData.StDB = DBtoISData.GetSteelDB(IsData.Clm);
        }


        private void setColumnSize()
        {
            // A null list leaves the old items in place; only a non-null list replaces them.
            List<string> steelTitle = ISDP.MakeSteelList(IsData.Clm, IsData.IsHingeType);
            if (steelTitle == null)
            { return; }

            comboBox_CSize.Items.Clear();
            comboBox_CSize.Items.AddRange(steelTitle.ToArray());
        }

        private int selectColumnSize()
        {
            // Reselects the stored section title. A match can raise
            // comboBox_CSize_SelectedIndexChanged and continue the chain.
            comboBox_CSize.SelectedItem = IsData.Clm.Ctitle;
            return comboBox_CSize.SelectedIndex;
        }

        private void setTelriLixSelect()
        {
            // The TelriLix list depends on the hinge flag and the whole column specification. As
            // with the size list, null leaves the current items in place.
            List<string> ISbaselist = ISDP.MakeTelriLixList(IsData.IsHingeType, IsData.Clm);
            if (ISbaselist == null)
            { return; }

            comboBox_TelriLix.Items.Clear();
            comboBox_TelriLix.Items.AddRange(ISbaselist.ToArray());
        }

        private int selectTelriLixItem()
        {
            // Clearing the selection first makes the result -1 whenever BpName is not in the list.
            // It also turns a match into an index change, so
            // comboBox_TelriLix_SelectedIndexChanged runs even if the same entry was selected
            // before.
            comboBox_TelriLix.SelectedIndex = -1;
            comboBox_TelriLix.SelectedItem = IsData.Clm.BpName;
            return comboBox_TelriLix.SelectedIndex;
        }

        private void getTelriLixItem()
        {
            // Requires a selected item, because SelectedItem is dereferenced directly.
            IsData.Clm.BpName = comboBox_TelriLix.SelectedItem.ToString();
        }

        /// <summary>
        /// Works on the record passed by reference, either the current IsData or a record being
        /// imported. Returns -1 when the DB lookup fails and 0 otherwise.
        /// </summary>
        private int getTelriLixSelect(Boolean IsCsvImport, ref ISData Data)
        {
            // The combo's text replaces BpName only when an entry is selected. With no selection,
            // the name the record already holds, for example one read from a CSV row, is used for
            // the lookup.
            if (comboBox_TelriLix.SelectedIndex >= 0)
            { Data.Clm.BpName = comboBox_TelriLix.Text; }


            // DBtoISData fills Data.BpDB in place; a failed lookup stops here before logging or
            // binding updates.
            if (!DBtoISData.GetSelectTelriLixDB(Data.IsHingeType, Data.Clm, ref Data.BpDB))
            { return -1; }

            log.SetSelectTelriLixDB(Data.Clm.SteelType, Data.BpDB);

            // For CSV imports, the slab Fc value is copied from Mcon; XML loads keep their own
            // SlabFc.
            if (IsCsvImport)
            { Data.Clm.SlabFc = Data.Clm.Mcon; }

            // Runs for every successful call, including each imported record: the design grid
            // takes focus and all binding sources are reset.
            dataGridView_Design.Focus();
            bindingSourceResetBindings();

            return 0;
        }

        /// <summary>
        /// Replaces IsDataList with one record per CSV row. Each row is read, its steel DB record
        /// fetched and its TelriLix entry looked up. Rows whose lookup fails are skipped and do not
        /// consume an index, so Index stays contiguous: for three rows where the second fails, the
        /// others get 0 and 1.
        /// </summary>
        private int setCsvToISData(List<BaseStressData> BpList)
        {
            // An empty list returns -1 and leaves IsDataList untouched.
            if (BpList.Count() < 1)
            { return -1; }

            IsDataList.Clear();
            int index = 0;
            BpList.ForEach(pb =>
            {
                ISData data1 = new ISData();
                data1.readBaseStress(pb);
                data1.StDB = DBtoISData.GetSteelDB(data1.Clm);

                if (0 <= getTelriLixSelect(true, ref data1))
                {
                    // Brace settings are read from the same row only for records that have a
                    // brace.
                    if (data1.HasBrace)
                    { csvToBraceSet(data1, pb); }

                    getProsessDataGraphCalc(ref data1);
                    data1.Index = index;
                    IsDataList.Add(data1);
                    index++;
                }

            });
            return IsDataList.Count();
        }

        /// <summary>
        /// Merges stress rows into IsDataList without clearing it. A row with a CNAME selects the
        /// record of that name, or creates a new one. A row with an empty CNAME continues the
        /// record named by the last named row. Load-calculation rows add axial force and brace
        /// stress; other rows go through the TelriLix lookup and are appended.
        /// </summary>
        private void setCsvToISDataStress(List<BaseStressData> BpList)
        {
            if (BpList.Count() < 1)
            { return; }

            ISData data1 = null;

            // New records continue numbering after the ones already in the list, for example from
            // 5 when five records exist.
            int index = IsDataList.Count();
            Boolean hasCname = false;
            // With no selection, getTelriLixSelect keeps the BpName read from each row instead of
            // taking the combo's text.
            comboBox_TelriLix.SelectedIndex = -1;
            BpList.ForEach(pb =>
            {

                if (string.IsNullOrEmpty(pb.CNAME))
                {
                    // Rows with an empty CNAME before any named row have no record to update;
                    // return only ends this lambda call, so the loop moves on to the next row.
                    if (hasCname)
                    { data1.readBaseStress(pb); }
                    else
                    { return; }

                }
                else
                {
                    // Names are matched exactly with ==, so a differing case or extra spaces
                    // create a new record.
                    data1 = IsDataList.FirstOrDefault(p => p.Clm.Cname == pb.CNAME);
                    if (data1 == null)
                    {
                        data1 = new ISData();
                        data1.readBaseStress(pb);
                        data1.StDB = DBtoISData.GetSteelDB(data1.Clm);
                    }
                    else
                    { data1.readBaseStress(pb); }

                    hasCname = true;
                }

                // The row's NUMBER decides whether it carries load-case forces for the record or
                // its base data.
                if (data1.isLoadCalc(pb.NUMBER))
                {
                    data1.setAxialForce(pb);

                    if (data1.HasBrace)
                    { csvToBraceStress(data1, pb); }
                }
                else
                {
                    if (0 <= getTelriLixSelect(true, ref data1))
                    {
                        if (data1.HasBrace)
                        { csvToBraceSet(data1, pb); }

                        data1.Index = index;
                        getProsessDataGraphCalc(ref data1);

                        IsDataList.Add(data1);
                        index++;
                    }
                }

            });
        }
        #endregion windows form control

        #region file io method

        /// <summary>
        /// Rebuilds IsDataList from every "TelriLixDesign" element under doc, at any depth. A
        /// record is kept only if readXml, the TelriLix lookup and the graph calculation all return
        /// non-negative values. Index is assigned only to kept records, so for four elements where
        /// the third fails, the kept ones get 0, 1 and 2. Returns the kept count, or -1 for a null
        /// document.
        /// </summary>
        private int setXmlToISData(XElement doc)
        {
            if (doc == null)
            { return -1; }

            IsDataList.Clear();

            int index = 0;

            foreach (XElement ISel in doc.Descendants("TelriLixDesign"))
            {
                ISData data1 = new ISData();

                if (0 <= data1.readXml(ISel))
                {
                    data1.StDB = DBtoISData.GetSteelDB(data1.Clm);

                    if (0 <= getTelriLixSelect(false, ref data1))
                    {
                        if (data1.HasBrace)
                        { xmlToBraceSet(data1); }

                        if (0 <= getProsessDataGraphCalc(ref data1))
                        {
                            data1.Index = index;
                            IsDataList.Add(data1);
                            index++;
                        }
                    }
                }
            }
            return IsDataList.Count;
        }

        /// <summary>
        /// Appends one "TelriLixDesign" element per record whose IsSaveflag is set, passing the
        /// shared Common to each writeXml. The id attribute counts only written records: flags
        /// true, false, true give ids 0 and 1 and a return of 2. A null document returns -1.
        /// </summary>
        private int setISDataToXml(XElement doc)
        {
            if (doc == null)
            { return -1; }

            int index = 0;

            foreach (ISData item in IsDataList)
            {
                if (item.IsSaveflag)
                {
                    XElement design = new XElement("TelriLixDesign");
                    design.SetAttributeValue("id", index);
                    item.writeXml(design, Common);
                    doc.Add(design);
                    index++;
                }
            }

            return index;
        }

        #endregion file io method

        #region private method

        /// <summary>
        /// TestMode only decides whether the test menu is visible. The constructor collapses the
        /// common-settings and quick-edit panels, creates empty state and an empty file path, then
        /// calls newVALVONEX. Log file setup runs only when ISBapp.LogCsv is set.
        /// </summary>
        public ISDPForm(bool TestMode)
        {
            InitializeComponent();

            toolStripMenuItem_Test.Visible = TestMode;
            splitContainer1.Panel1Collapsed = true; 	// 一般共通化設定 - パネル
            splitContainer3.Panel1Collapsed = true; 	// 簡易数値変更 - パネル
            splitContainer6.Panel1Collapsed = false;

            treeView1.ExpandAll();

            IsData = new ISData();
            Common = new CommonDesign();
            cancellCommon = new CommonDesign();
            IsDataList = new List<ISData>();

            current = -1;

            IsDispXY = true;

            newBindingList();
            setEnumToRadioButtonTag();
            setEnumToRadioButtonSlbTag();
            // The brace grid starts enabled or disabled according to the fresh record's HasBrace,
            // before any record is loaded.
            dataGridView_SetBrace.Enabled = IsData.HasBrace;

            ISBapp.FilePath = "";
            newVALVONEX();
            if (ISBapp.LogCsv) { log.LogFileSetting(); }
        }


        private void ISDPForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The Shown event is raised the first time the form is displayed, after the constructor
        /// has finished.
        /// </summary>
        private void ISDPForm_Shown(object sender, EventArgs e)
        {
            dataGridViewCurrentNULL();
        }

        #endregion private method
        #region control event

        /// <summary>
        /// メニューボタンから「新規作成」クリック時
        /// </summary>
        private void toolStripMenuItem_New_Click(object sender, EventArgs e)
        {
            newVALVONEX();
        }

        /// <summary>
        /// メニューボタンから「開く」クリック時
        /// 選択XMLファイルの読み込み
        /// </summary>
        private void toolStripMenuItem_Open_Click(object sender, EventArgs e)
        {
            openFileXml();
        }

        /// <summary>
        /// メニューボタンから「上書き保存」クリック時
        /// </summary>
        private void toolStripMenuItem_Save_Click(object sender, EventArgs e)
        {
            saveFileXml();
        }

        private void toolStripMenuItem_SaveAs_Click(object sender, EventArgs e)
        {
            saveAsFileXml();
        }

        private void toolStripMenuItem_Print_Click(object sender, EventArgs e)
        {
            print();
        }

        private void toolStripMenuItem_PrintPreview_Click(object sender, EventArgs e)
        {
            printPreview();
        }

        /// <summary>
        /// メニューボタン「保存して閉じる」クリック
        /// </summary>
        private void toolStripMenuItem_Close_Click(object sender, EventArgs e)
        {
            // アプリの終了
            Close();
        }
        /// <summary>
        /// メニュー「行追加」クリック
        /// </summary>
        private void toolStripMenuItem_ColumnAdd_Click(object sender, EventArgs e)
        {
            columnAdd();
        }

        /// <summary>
        /// メニュー「行削除」クリック
        /// </summary>
        private void toolStripMenuItem_ColumnDelete_Click(object sender, EventArgs e)
        {
            columnDelete();
        }

        /// <summary>
        /// メニュー「複数床版計算」クリック
        /// </summary>
        private void toolStripMenuItem_PluralSlabs_Click(object sender, EventArgs e)
        {
            showDialogPluralSlabs();
        }

        private void toolStripMenuItem_Bind_Click(object sender, EventArgs e)
        {
            showDialogTelriLixBind();
        }

        /// <summary>
        /// メニュー「表示設定」クリック
        /// </summary>
        /// <remarks>表示設定ダイアログを開く</remarks>
        private void toolStripMenuItem_Setting_Click(object sender, EventArgs e)
        {
            // The view colours are applied after the dialog call returns, so they reflect any
            // settings just changed.
            showDialogViewSetting();
            setViewColor();
        }

        /// <summary>
        /// メニュー「設計条件を読込み」クリック
        /// </summary>
        private void toolStripMenuItem_Import_Click(object sender, EventArgs e)
        {
            csvImport(true);
        }

        /// <summary>
        /// メニュー「出力結果を読込み」クリック
        /// </summary>
        private void toolStripMenuItem_Stress_Click(object sender, EventArgs e)
        {
            csvImport(false);
        }

        /// <summary>
        /// メニュー「許容応力度計算条件」クリック
        /// </summary>
        /// <remarks>許容応力度計算設定ダイアログを開く</remarks>
        private void toolStripMenuItem_Calc_Click(object sender, EventArgs e)
        {
            showDialogCalcSetting();
        }

        /// <summary>
        /// メニュー「DBパス設定」クリック
        /// </summary>
        /// <remarks>DBパス設定ダイアログを開く</remarks>
        private void toolStripMenuItem_DBpath_Click(object sender, EventArgs e)
        {
            showDialogDBSetting();
        }

        /// <summary>
        /// メニューボタンから「マニュアル」クリック時
        /// マニュアルの表示
        /// </summary>
        private void toolStripMenuItem_Manual_Click(object sender, EventArgs e)
        {
            // A missing manual file gets a message and no launch attempt. Process.Start opens an
            // existing file with the program associated with it, and any failure is shown in a
            // message box.
            string manual_Path = ISBapp.getManualPath();
            if (!File.Exists(manual_Path))
            {
                showMessage.Dialog(showMessage.ToStringExt(appText.NotFoundPDF));
                return;
            }

            try { Process.Start(manual_Path); } // アプリケーションを起動する
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// メニューボタンから「ウエブサイト」クリック時
        /// Webサイトのページを開く
        /// </summary>
        private void toolStripMenuItem_WebSite_Click(object sender, EventArgs e)
        {
            // An empty or null address makes the item do nothing.
            if (string.IsNullOrEmpty(ISBapp.ISKurl))
            { return; }

            Process.Start(ISBapp.ISKurl);
        }

        /// <summary>
        /// メニューボタンから「バージョン情報」クリック時
        /// バージョン情報の表示
        /// </summary>
        private void toolStripMenuItem_Version_Click(object sender, EventArgs e)
        {
            showDialogVersion();
        }

        /// <summary>
        /// ボタンから「新規作成」クリック時
        /// </summary>
        private void toolStripButton_New_Click(object sender, EventArgs e)
        {
            // The toolbar buttons call the same methods as the matching menu items, so both paths
            // behave alike.
            newVALVONEX();
        }

        /// <summary>
        /// ボタンから「開く」クリック時
        /// 選択XMLファイルの読み込み
        /// </summary>
        private void toolStripButton_Open_Click(object sender, EventArgs e)
        {
            openFileXml();
        }

        /// <summary>
        /// ボタンから「保存」クリック時
        /// </summary>
        private void toolStripButton_Save_Click(object sender, EventArgs e)
        {
            saveFileXml();
        }

        private void toolStripButton_Print_Click(object sender, EventArgs e)
        {
            print();
        }

        private void toolStripButton_PrintPreview_Click(object sender, EventArgs e)
        {
            printPreview();
        }
        #region Common

        /// <summary>
        /// 一般共通化設定実行
        /// </summary>
        private void button_Common_Click(object sender, EventArgs e)
        {
            // The snapshot is taken before the panel toggles. The button both opens and closes the
            // panel, so a later Cancel restores the values as they were at that click.
            cancellCommon.Copy(Common);
            splitContainer1.Panel1Collapsed = !splitContainer1.Panel1Collapsed;
        }

        /// <summary>
        /// 一般共通化設定OK
        /// </summary>
        private void button_CommonOK_Click(object sender, EventArgs e)
        {
            // The view is read into Common before the panel collapses.
            getCommonDataToView();
            splitContainer1.Panel1Collapsed = true;
        }

        /// <summary>
        /// 一般共通化設定取消
        /// </summary>
        private void button_CommonCancell_Click(object sender, EventArgs e)
        {
            // Common is restored from the snapshot before commonCancell runs, and only then is the
            // panel closed.
            Common.Copy(cancellCommon);
            commonCancell();
            splitContainer1.Panel1Collapsed = true;
        }

        #endregion Common

        /// <summary>
        /// All four route buttons call setEnableGammaBeta. CheckedChanged fires for both the button
        /// being cleared and the one being checked, so each switch runs it twice.
        /// </summary>
        private void radioButton_Route1_CheckedChanged(object sender, EventArgs e)
        {
            setEnableGammaBeta();
        }

        private void radioButton_Route12_CheckedChanged(object sender, EventArgs e)
        {
            setEnableGammaBeta();
        }

        private void radioButton_Route2_CheckedChanged(object sender, EventArgs e)
        {
            setEnableGammaBeta();
        }

        private void radioButton_Route3_CheckedChanged(object sender, EventArgs e)
        {
            setEnableGammaBeta();
        }

        #region 柱仕様変更
        /// <summary>
        /// 柱の軸名や方向を変更する
        /// </summary>
        private void buttonClmAxis_Click(object sender, EventArgs e)
        {
            modifyColumnAxis();
        }

        private void comboBox_hinge_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The DB curve and the stress list are cleared first, because the hinge choice changes
            // which steel F values apply. The flag must be set before setColumnTypeSteelF, which
            // reads it, and the stored McstF is then reselected in the new list.
            dbCurveClear();
            IsData.UStress.Clear();
            getUStressOrHinge(comboBox_hinge.SelectedIndex);
            setColumnTypeSteelF();
            selectColumnTypeSteelF();
            setUStressOrHingeToView();
        }

        private void comboBox_Ctype_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The new type is stored before the steel F list is refilled. The size and TelriLix
            // lists are emptied because their entries depend on the type.
            dbCurveClear();
            comboSelectColumnType();
            setColumnTypeSteelF();

            comboBox_CSize.Items.Clear();
            comboBox_TelriLix.Items.Clear();

            recalculateRefresh();
        }

        private void checkBox_Brace_CheckedChanged(object sender, EventArgs e)
        {
            IsData.HasBrace = checkBox_Brace.Checked;

            selectHasBrace();

            // Turning the brace on refreshes the stress or hinge view; turning it off only
            // disables the grid.
            if (IsData.HasBrace)// true = bind
            { setUStressOrHingeToView(); }
        }

        private void comboBox_SteelF_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The McstName list is rebuilt for the new steel F value. If the stored name is found,
            // that combo's handler continues the chain. Otherwise a match on the stored size ends
            // it here, and only when neither matches are the DB curve and TelriLix list cleared
            // and the results recalculated.
            getColumnTypeSteelF();
            setMcstName();
            int cnt = selectMcstName();
            if (cnt >= 0)
            { return; }

            cnt = selectColumnSize();
            if (cnt >= 0)
            { return; }

            dbCurveClear();

            comboBox_TelriLix.Items.Clear();
            recalculateRefresh();
        }

        private void comboBox_McstName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same pattern one step further down the chain: if the stored size is found in the new
            // size list, its handler continues; if not, the DB curve and TelriLix list are cleared
            // and the results recalculated.
            getMcstName();
            setColumnSize();
            int cnt = selectColumnSize();
            if (cnt >= 0)
            { return; }

            dbCurveClear();

            comboBox_TelriLix.Items.Clear();
            recalculateRefresh();
        }

        /// <summary>
        /// 柱断面選択っ
        /// </summary>
        private void comboBox_CSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The steel curve is cleared before the new size is read, because getColumnSize
            // replaces IsData.StDB. If the stored TelriLix name is missing from the new list, the
            // base plate curve is cleared and the results recalculated.
            steelCurveClear();
            getColumnSize();
            setTelriLixSelect();
            int cnt = selectTelriLixItem();
            if (cnt >= 0)
            { return; }

            bpCurveClear();
            recalculateRefresh();
        }

        private void comboBox_TelriLix_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Passes the field IsData by reference. On success the graph data is calculated
                // and the view refreshed; any exception is reported in a message box instead of
                // escaping the event.
                int cnt = getTelriLixSelect(false, ref IsData);
                if (cnt >= 0)
                { getProsessDataGraphCalcRefresh(); }
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); }
        }

        #region CFT対応
        /// <summary>
        /// CFT時
        /// </summary>
        private void checkBox_CFT_CheckedChanged(object sender, EventArgs e)
        {
            // The CFT state is read from the view before the CFT calculation runs.
            getViewtoCFT();

            setCFTcalc();
        }

        private void textBox_FcCFT_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter and losing focus both recalculate, so pressing Enter and then leaving the box
            // runs setCFTcalc twice.
            if (e.KeyCode == Keys.Return)
            { setCFTcalc(); }
        }

        private void textBox_FcCFT_Leave(object sender, EventArgs e)
        {
            setCFTcalc();
        }

        private void textBox_FcCFT_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each typed character is passed to keypressChar together with the event arguments.
            keypressChar(sender, e);
        }
        #endregion CFT対応


        /// <summary>
        /// 鋳込み床版対象 Fc値の変更
        /// </summary>
        private void textBox_Mcon_Leave(object sender, EventArgs e)
        {
            // ResetBindings(false) makes every control bound to bindingSource_Column read its
            // values again (false means the list schema did not change), and the results are then
            // recalculated.
            bindingSource_Column.ResetBindings(false);
            recalculateRefresh();
        }

        private void textBox_Mcon_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter does the same as leaving the box; other keys do nothing here.
            if (e.KeyCode == Keys.Return)
            {
                bindingSource_Column.ResetBindings(false);
                recalculateRefresh();
            }

        }
        #endregion 柱仕様変更

        #endregion control event
    }
}
