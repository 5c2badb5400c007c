/*
 * Keeps the form's current design (IsData), the list of loaded designs (IsDataList) and the shared
 * settings (Common) in step with the grids, radio buttons, check boxes and curve graph.
 * newVALVONEX resets to a single default design, builds the tree and grid views, and binds the
 * form's lists to the binding sources. After an edit, grid values are copied back into IsData,
 * getProsessDataGraphCalc recalculates, and the lists are rebuilt and the views refreshed. Radio
 * buttons carry enum values in their Tag, so setEnumToRadioButtonTag and
 * setEnumToRadioButtonSlbTag must run before any radio is read or set. CSV and XML loading reset
 * the form through newVALVONEX, then select the first loaded design.
 */
#region
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
#endregion

namespace VALVONEX
{
    public partial class ISDPForm : Form
    {
        #region privet0
        /// <summary>
        /// Replaces each of the six list fields with a new empty list. The binding sources keep
        /// whatever list they were given in bindingSourceSetDataSource, so they show the new lists
        /// only after that method runs again.
        /// </summary>
        private void newBindingList()
        {
            BsDataList = new List<BsDesign>();
            BsStressList = new List<BsStress>();
            BsUstressList = new List<BsUstress>();
            BrDataList = new List<BsBrace>();
            BraceStressList = new List<BsBraceStress>();
            BraceQStressList = new List<BsQstress>();
        }

        /// <summary>
        /// Clears or creates IsData, resets Common and the column data to defaults, then appends
        /// IsData to IsDataList. It does not clear the list first; newVALVONEX clears it just
        /// before calling, which leaves exactly one entry at index 0. Always returns 0.
        /// </summary>
        private int defaultValue()
        {
            if (null == IsData) IsData = new ISData();
            IsData.Clear();
            IsData.Index = current = 0;
            Common.defaultValue();
            IsData.Clm.defaultValue();
            // Derived from BsData, so it runs after IsData.Clear and the defaults above have
            // filled BsData.
            IsData.DStress = TelriLixStress.defaultValue(IsData.BsData);
            IsDataList.Add(IsData);
            return 0;
        }

        /// <summary>
        /// Builds the whole design view in order: the common settings panel, columns, slab
        /// controls, then the grid layouts. After that it sets the steel-type combo, clears the
        /// grid selections and sets the graph display style.
        /// </summary>
        private int newDesignView()
        {
            setCommonView();

            newColumnSetting();

            setSlabToView();

            BsDesign.toDesignDataGridView(bindingSource_Design, dataGridView_Design);
            BsBrace.toSetBraceGridView(bindingSource_SetBrace, dataGridView_SetBrace);
            BsBraceStress.toBraceStressGridView(bindingSource_BraceStress, dataGridView_BraceStress);

            // IsData is passed by ref, so this call can replace the form's current design object,
            // not only change its fields.
            TelriLixStress.ProcessStress(Common, ref IsData);
            BsStress.toStressGridView(bindingSource_Stress, dataGridView_Stress);

            BsUstress.toUStressGridView(bindingSource_Ustress, dataGridView_Ustress);
            BsQstress.toQStressGridView(bindingSource_Qstress, dataGridView_Qstress);

            // Picks the combo entry from the column's steel type, so the combo shows the type
            // stored in IsData rather than keeping a previous selection.
            comboBox_Ctype.SelectedIndex = ISBapp.getColumnToIndex(IsData.Clm.SteelType);

            dataGridViewCurrentNULL();
            GraphDraw.routeToViewStyle(Common.Route, Common.LwType);
            setViewStyle();
            return 0;
        }

        /// <summary>
        /// Resets the application to a new, single default design. IsNewDesign is set so that the
        /// first dataGridViewSetColor call after the reset skips coloring. The return value is
        /// VALVONEXRefresh's, which is 0.
        /// </summary>
        private int newVALVONEX()
        {
            ISBapp.FilePath = "";
            IsDataList.Clear();
            IsNewDesign = true;
            defaultValue();

            // A negative result from reading the user configuration makes it write the current
            // Common settings back through writeConfigXml.
            if (0 > UserConfig.readConfigXml(Common)) UserConfig.writeConfigXml(Common);

            // Builds the tree from the fresh IsData and current (0), so the tree and the selected
            // design start at the same index.
            ISDPTreeView.treeNodeLoadSetting(treeView1, IsData, current);

            ISDataToBindingSource();

            newDesignView();
            // Resets the bindings again after newDesignView has configured the grids, so the grids
            // read their rows with the final layout.
            bindingSourceResetBindings();

            setApplicationTitlle(ISBapp.FilePath);
            return VALVONEXRefresh();
        }

        /// <summary>
        /// Repaints the curve picture, colors the three stress grids and clears every grid's
        /// current cell. It always returns 0, and several methods return its result as their own.
        /// </summary>
        private int VALVONEXRefresh()
        {
            pictureBox_Curve.Refresh();

            dataGridViewSetColor();
            dataGridViewCurrentNULL();
            return 0;
        }

        /// <summary>
        /// Rebuilds the binding lists from IsData and refreshes without recalculating, so it shows
        /// whatever results IsData already holds.
        /// </summary>
        private int setUStressOrHingeToView()
        {
            ISDataToBindingSource();
            return VALVONEXRefresh();
        }


        /// <summary>
        /// Brace input is allowed only for H-section columns. The same Boolean enables the brace
        /// controls and is returned to the caller.
        /// </summary>
        private Boolean setColumnToHasBraceView()
        {
            var Hbrace = IsData.Clm.SteelType.IsHsection();
            setHasBraceToView(Hbrace);
            return Hbrace;
        }

        private int setHasBraceToView(Boolean HasBrace)
        {
            checkBox_Brace.Enabled = HasBrace;
            dataGridView_SetBrace.Enabled = HasBrace;
            dataGridView_BraceStress.Enabled = HasBrace;

            return VALVONEXRefresh();
        }
        #endregion
        #region privet1.A
        //コンクリートを充填する処理
        private int setCFTcalc()
        {
            //具体的不明
            if (IsData.BpDB.IsEmpty()) return -1;

            // Returns -1 with no calculation when BpDB is empty. Otherwise the grid edits are read
            // back, the design is recalculated and the view is refreshed.
            getProsessDataGraphCalcRefresh();
            return 0;
        }

        //コラム情報をビューに
        private int setColumnTypeToCFT()
        {
            // H-section columns cannot take CFT, so the check box is unchecked and both CFT
            // controls are disabled. For other sections the strength text box follows the check
            // box state.
            if (IsData.Clm.SteelType.IsHsection())
            {
                checkBox_CFT.Checked = false;
                checkBox_CFT.Enabled
                    = textBox_FcCFT.Enabled = false;
            }
            else
            {
                checkBox_CFT.Enabled = true;
                textBox_FcCFT.Enabled = checkBox_CFT.Checked;
            }
            return 0;
        }

        // CFTオン・オフ情報
        private int getViewtoCFT()
        {
            // View-to-data direction. setCFTtoView below is the reverse, and both keep the
            // strength text box enabled only while CFT is checked.
            IsData.Clm.IsCFTSq = checkBox_CFT.Checked;
            textBox_FcCFT.Enabled = checkBox_CFT.Checked;
            return 0;
        }

        private int setCFTtoView()
        {
            checkBox_CFT.Checked = IsData.Clm.IsCFTSq;
            textBox_FcCFT.Enabled = checkBox_CFT.Checked;
            return 0;
        }

        /// <summary>
        /// ResetBindings(false) makes every bound control reread its values. False tells the
        /// binding source that the item properties themselves have not changed.
        /// </summary>
        private void bindingSourceResetBindings()
        {
            bindingSource_Common.ResetBindings(false);
            bindingSource_Column.ResetBindings(false);
            bindingSource_Design.ResetBindings(false);
            bindingSource_Stress.ResetBindings(false);
            bindingSource_SetBrace.ResetBindings(false);
            bindingSource_BraceStress.ResetBindings(false);
            bindingSource_Ustress.ResetBindings(false);
            bindingSource_Qstress.ResetBindings(false);
        }

        #endregion
        #region privet1.B


        /// <summary>
        /// The lists must be filled before they are attached; bindingSourceSetDataSource then
        /// resets the bindings so the grids show the new contents.
        /// </summary>
        private int ISDataToBindingSource()
        {
            ISDataToBindingSourceList();
            bindingSourceSetDataSource();
            return 0;
        }

        /// <summary>
        /// Copies IsData into the form's grid lists. Brace stress rows are rebuilt only when the
        /// design has braces. The four directions go into one list in the order XR, XL, YU, YD,
        /// each tagged with its label, which must match the labels used in
        /// BindingSourceListToISData and braceSetToView.
        /// </summary>
        private int ISDataToBindingSourceList()
        {
            //ブレース情報
            BsBrace.ISDataToBsList(IsData, BrDataList);

            //断面リストビュー
            BsDesign.ISDataToBsList(Common, IsData.BsData, BsDataList);

            //bindingSource_BraceStress
            if (IsData.HasBrace)
            {
                BraceStressList.Clear();
                BsBraceStress.ISDataToBsList(Common, IsData.BrDataXR, BraceStressList, "X右方向");
                BsBraceStress.ISDataToBsList(Common, IsData.BrDataXL, BraceStressList, "X左方向");
                BsBraceStress.ISDataToBsList(Common, IsData.BrDataYU, BraceStressList, "Y上方向");
                BsBraceStress.ISDataToBsList(Common, IsData.BrDataYD, BraceStressList, "Y下方向");
            }
            else BraceStressList.Clear();

            //部材検定
            BsStress.ISDataToBsList(IsData.DStress, BsStressList);

            // With braces the stress list for the upper grid is left empty. Without braces it is
            // filled from UStress, and the lateral-bracing list is filled from UStress in both
            // cases.
            if (IsData.HasBrace)
            {
                BsUstressList.Clear();
            }
            else BsUstress.ISDataToBsList(Common, IsData.UStress, BsUstressList);

            //横補剛
            BsQstress.ISDataToBsList(IsData.UStress, BraceQStressList);

            return 0;
        }

        /// <summary>
        /// Same as ISDataToBindingSourceList, except that a hinge-type design without braces also
        /// gets an empty Ustress list.
        /// </summary>
        private int ISDataToBindingSourceList_Hinge()
        {
            //ブレース情報
            BsBrace.ISDataToBsList(IsData, BrDataList);

            //断面リストビュー
            BsDesign.ISDataToBsList(Common, IsData.BsData, BsDataList);

            //bindingSource_BraceStress
            if (IsData.HasBrace)
            {
                BraceStressList.Clear();
                BsBraceStress.ISDataToBsList(Common, IsData.BrDataXR, BraceStressList, "X右方向");
                BsBraceStress.ISDataToBsList(Common, IsData.BrDataXL, BraceStressList, "X左方向");
                BsBraceStress.ISDataToBsList(Common, IsData.BrDataYU, BraceStressList, "Y上方向");
                BsBraceStress.ISDataToBsList(Common, IsData.BrDataYD, BraceStressList, "Y下方向");
            }
            else BraceStressList.Clear();

            //部材検定
            BsStress.ISDataToBsList(IsData.DStress, BsStressList);

            if (IsData.HasBrace)
            {
                BsUstressList.Clear();
            }
            else if (IsData.IsHingeType)
            {
                BsUstressList.Clear();
            }
            else BsUstress.ISDataToBsList(Common, IsData.UStress, BsUstressList);

            //横補剛
            BsQstress.ISDataToBsList(IsData.UStress, BraceQStressList);

            return 0;
        }

        /// <summary>
        /// Common and the column object are bound directly as single objects, so grid edits change
        /// them in place. The other sources are bound to the form's list fields.
        /// </summary>
        private int bindingSourceSetDataSource()
        {
            bindingSource_Common.DataSource = Common;
            bindingSource_Column.DataSource = IsData.Clm ;

            //setBrace
            bindingSource_SetBrace.DataSource = BrDataList;

            bindingSource_Design.DataSource = BsDataList;
            bindingSource_BraceStress.DataSource = BraceStressList;

            bindingSource_Stress.DataSource = BsStressList;
            bindingSource_Ustress.DataSource = BsUstressList;
            bindingSource_Qstress.DataSource = BraceQStressList;


            bindingSourceResetBindings();

            return 0;
        }
        #endregion
        #region privet1.C
        /// <summary>
        /// Writes grid edits back into IsData: the design rows into BsData and, only when braces
        /// exist, each direction's rows, matched by the same labels used when the list was filled.
        /// The stress, Ustress and Qstress lists are not read back.
        /// </summary>
        private int BindingSourceListToISData()
        {
            //断面リストビュー
            BsDesign.BsListToISData(Common, IsData.BsData, BsDataList);

            //ブレース
            if (IsData.HasBrace)
            {
                BsBraceStress.BsListToISData(Common, IsData.BrDataXR, BraceStressList, "X右方向");
                BsBraceStress.BsListToISData(Common, IsData.BrDataXL, BraceStressList, "X左方向");
                BsBraceStress.BsListToISData(Common, IsData.BrDataYU, BraceStressList, "Y上方向");
                BsBraceStress.BsListToISData(Common, IsData.BrDataYD, BraceStressList, "Y下方向");
            }
            return 0;
        }
        #endregion
        #region privet2

        /// <summary>
        /// Shows Common in the rich text box, checks the radios that match Common, then sets the
        /// graph display from the route and load settings.
        /// </summary>
        private int setCommonView()
        {
            richTextBoxAppendText();
            setCheckedRadioButton();

            setRadioToViewStyle();
            return 0;
        }

        /// <summary>
        /// Applies changed common settings to every design. Radios are read into Common before
        /// calcBetaToEta, so the calculation sees the new choices. All designs are recalculated
        /// before IsData is reselected.
        /// </summary>
        private int getCommonDataToView()
        {
            bindingSource_Common.ResetBindings(false);
            getCheckedRadio();
            richTextBoxAppendText();


            Common.calcBetaToEta();

            setRadioToViewStyle();

            recalculateAllList();

            // IsData becomes the first design with IsSaveflag set, or null when no entry has that
            // flag.
            IsData = IsDataList.FirstOrDefault(d => d.IsSaveflag);
            SetData2View();

            VALVONEXRefresh();
            return 0;
        }

        private int getCommonView()
        {
            getCheckedRadio();
            return 0;
        }

        /// <summary>
        /// Discards unsaved edits by refilling the text boxes from Common. The numbers use one
        /// decimal place, so a stored 2 shows as "2.0".
        /// </summary>
        private int commonCancell()
        {
            textBox_Project.Text = Common.Title;
            textBox_Company.Text = Common.Company;
            textBox_Person.Text = Common.Name;

            textBox_Xgamma.Text = Common.BpGamX.ToString("f1");
            textBox_Ygamma.Text = Common.BpGamY.ToString("f1");

            textBox_Xbeta.Text = Common.BrBetX.ToString("f1");
            textBox_Ybeta.Text = Common.BrBetY.ToString("f1");
            textBox_XEta.Text = Common.BrEtaX.ToString("f1");
            textBox_YEta.Text = Common.BrEtaY.ToString("f1");

            setCheckedRadioButton();
            return 0;
        }

        private int richTextBoxAppendText()
        {
            richTextBox1.Clear();
            richTextBox1.AppendText(Common.toRichTextString());
            return 0;
        }

        /// <summary>
        /// Gamma inputs are enabled for Route12 and Route2; beta and eta inputs only for Route2.
        /// For example, Route12 enables both gamma boxes and disables all four beta and eta boxes.
        /// </summary>
        private int setEnableGammaBeta()
        {
            if (radioButton_Route12.Checked || radioButton_Route2.Checked)
                textBox_Xgamma.Enabled = textBox_Ygamma.Enabled = true;
            else textBox_Xgamma.Enabled = textBox_Ygamma.Enabled = false;

            if (radioButton_Route2.Checked)
            {
                textBox_Xbeta.Enabled = textBox_Ybeta.Enabled = true;
                textBox_XEta.Enabled = textBox_YEta.Enabled = true;
            }
            else
            {
                textBox_Xbeta.Enabled = textBox_Ybeta.Enabled = false;
                textBox_XEta.Enabled = textBox_YEta.Enabled = false;
            }

            return 0;
        }


        /// <summary>
        /// Each radio's Tag holds its enum value. getRadioNum and setRadioCheck unbox that Tag
        /// directly, and unboxing a null Tag throws, so this must run before either is used.
        /// </summary>
        private int setEnumToRadioButtonTag()
        {
            radioButton_Route1.Tag = Design.Route1;
            radioButton_Route12.Tag = Design.Route12;
            radioButton_Route2.Tag = Design.Route2;
            radioButton_Route3.Tag = Design.Route3;

            radioButton_SnowN.Tag = Snow.Normal;
            radioButton_SnowL.Tag = Snow.Large;

            return 0;
        }


        /// <summary>
        /// Copies the route, the short-load flags and the snow choice from the controls into
        /// Common, then updates which gamma, beta and eta boxes are enabled.
        /// </summary>
        private int getCheckedRadio()
        {
            Common.Route = getRadioRoute(panel_Route);
            getCheckBoxShortLoad();
            Common.LsType = getRadioSnow(groupBox_Snow);
            setEnableGammaBeta();
            return 0;
        }

        /// <summary>
        /// Route1 is returned when no radio in the panel is checked, because getRadioNum then
        /// leaves the starting value untouched.
        /// </summary>
        private Design getRadioRoute(Control GroupPanel)
        {
            var REnum = Design.Route1;
            getRadioNum(GroupPanel, ref REnum);
            return REnum;
        }

        /// <summary>
        /// Builds LwType as a flag set from the three check boxes. With wind and snow checked it
        /// becomes Wind | Snow, and with none checked it falls back to Eearth, so LwType is never
        /// left at zero.
        /// </summary>
        private void getCheckBoxShortLoad()
        {
            //短期荷重（荷重継続時間）
            Common.LwType = 0;
            if (checkBox_ShortEearth.Checked) Common.LwType |= ShortLoad.Eearth;
            if (checkBox_ShortWind.Checked) Common.LwType |= ShortLoad.Wind;
            if (checkBox_ShortSnow.Checked) Common.LwType |= ShortLoad.Snow;

            //入っていなければ中地震
            if (Common.LwType == 0) Common.LwType = ShortLoad.Eearth;
        }

        private Snow getRadioSnow(Control GroupPanel)
        {
            var REnum = Snow.Normal;
            getRadioNum(GroupPanel, ref REnum);
            return REnum;
        }

        /// <summary>
        /// Returns the Tag of the first checked radio in the container. Cast&lt;RadioButton&gt;
        /// throws InvalidCastException if it reaches a control that is not a RadioButton before
        /// finding a checked one. With no checked radio it returns -1 and REnum keeps its starting
        /// value; for the enum types used here the null check always passes.
        /// </summary>
        private int getRadioNum<T>(Control GroupPanel, ref T REnum)
        {
            var RadioButton = GroupPanel.Controls.Cast<RadioButton>()
                .FirstOrDefault(r => r.Checked);

            if (null == RadioButton) return -1;

            if (null != REnum) REnum = (T)RadioButton.Tag;

            return 0;
        }


        /// <summary>
        /// Checks the radios and short-load boxes that match Common.
        /// </summary>
        private int setCheckedRadioButton()
        {
            setRadioCheck(panel_Route, Common.Route);
            setShortLoadCheck();
            setRadioCheck(groupBox_Snow, Common.LsType);
            return 0;
        }

        /// <summary>
        /// Checks the first radio whose Tag equals the value. With AutoCheck on, WinForms then
        /// unchecks its siblings in the same container. If no Tag matches, the radios are left as
        /// they were.
        /// </summary>
        private int setRadioCheck(Control GroupPanel, Design REnum)
        {
            foreach (var r in GroupPanel.Controls.Cast<RadioButton>())
                if ((Design)r.Tag == REnum)
                {
                    r.Checked = true;
                    break;
                }
            return 0;
        }

        private int setRadioCheck(Control GroupPanel, Snow REnum)
        {
            foreach (var r in GroupPanel.Controls.Cast<RadioButton>())
                if ((Snow)r.Tag == REnum)
                {
                    r.Checked = true;
                    break;
                }
            return 0;
        }


        /// <summary>
        /// Sets each check box from its own flag, so a combined value such as Eearth | Wind checks
        /// two boxes.
        /// </summary>
        private void setShortLoadCheck()
        {
            if (Common.LwType.HasFlag(ShortLoad.Eearth)) checkBox_ShortEearth.Checked = true;
            else checkBox_ShortEearth.Checked = false;

            if (Common.LwType.HasFlag(ShortLoad.Wind)) checkBox_ShortWind.Checked = true;
            else checkBox_ShortWind.Checked = false;

            if (Common.LwType.HasFlag(ShortLoad.Snow)) checkBox_ShortSnow.Checked = true;
            else checkBox_ShortSnow.Checked = false;
        }
        #endregion
        #region privet3
        /// <summary>
        /// The ten slab radios carry flag combinations of the four slab sides, with xy0 meaning
        /// none. setRadioCheck compares for exact equality, so a stored slabXY is shown only if it
        /// equals one of these combinations; for example PlusX | MinusY selects xy1.
        /// </summary>
        private int setEnumToRadioButtonSlbTag()
        {
            radioButton_xy0.Tag = SlabRC.None;
            radioButton_xy1.Tag = SlabRC.PlusX | SlabRC.MinusY;

            radioButton_xy2.Tag = SlabRC.PlusX | SlabRC.PlusY | SlabRC.MinusY;
            radioButton_xy3.Tag = SlabRC.PlusX | SlabRC.PlusY;

            radioButton_xy4.Tag = SlabRC.PlusX | SlabRC.MinusX | SlabRC.MinusY;
            radioButton_xy5.Tag = SlabRC.PlusX | SlabRC.MinusX | SlabRC.PlusY | SlabRC.MinusY;

            radioButton_xy6.Tag = SlabRC.PlusX | SlabRC.MinusX | SlabRC.PlusY;
            radioButton_xy7.Tag = SlabRC.MinusX | SlabRC.MinusY;

            radioButton_xy8.Tag = SlabRC.MinusX | SlabRC.PlusY | SlabRC.MinusY;
            radioButton_xy9.Tag = SlabRC.MinusX | SlabRC.PlusY;

            return 0;
        }

        /// <summary>
        /// Stores the chosen slab combination in the column data. setSlabXY then fills the two
        /// label texts through its ref arguments.
        /// </summary>
        private int getCheckedSlabRadio()
        {
            IsData.Clm.slabXY = getRadioSlabXY(panel_SlabXY);
            var sltH1 = "";
            var sltH2 = "";
            IsData.Clm.setSlabXY(ref sltH1, ref sltH2);

            label_SlabX.Text = sltH1;
            label_SlabY.Text = sltH2;

            return 0;
        }

        private SlabRC getRadioSlabXY(Control GroupPanel)
        {
            var REnum = SlabRC.None;
            getRadioNum(GroupPanel, ref REnum);
            return REnum;
        }

        private int setCheckedSlabRadio()
        {
            return setRadioCheck(panel_SlabXY, IsData.Clm.slabXY);
        }

        private int setRadioCheck(Control GroupPanel, SlabRC REnum)
        {
            foreach (var r in GroupPanel.Controls.Cast<RadioButton>())
                if ((SlabRC)r.Tag == REnum)
                {
                    r.Checked = true;
                    break;
                }
            return 0;
        }

        /// <summary>
        /// Used for slab radio events: a checked radio is drawn maroon with light text, an
        /// unchecked one with the normal colors. The sender must be a RadioButton or the cast
        /// throws.
        /// </summary>
        private int setSlabRadioSelect(Object sender)
        {
            var Rb = (RadioButton)sender;

            if (Rb.Checked)
            {
                Rb.BackColor = System.Drawing.Color.Maroon;
                Rb.ForeColor = System.Drawing.SystemColors.ButtonFace;
            }
            else
            {
                Rb.BackColor = System.Drawing.SystemColors.ButtonHighlight;
                Rb.ForeColor = System.Drawing.SystemColors.ControlText;
            }

            return 0;
        }

        /// <summary>
        /// Applies the slab and mortar input, then reads back the grids, recalculates and
        /// refreshes.
        /// </summary>
        private int getQuerkraftParam(String MortarH = null)
        {
            updateQuerkraftParam(MortarH);

            getProsessDataGraphCalcRefresh();
            return 0;
        }

        /// <summary>
        /// A null MortarH skips the mortar range check. IsMortarRange receives MortarH by ref, and
        /// when it reports out of range, the returned value is written into the text box and a
        /// message is shown. The column binding is then reset so bound controls show the updated
        /// column data.
        /// </summary>
        private int updateQuerkraftParam(String MortarH = null)
        {
            getCheckedSlabRadio();

            if (MortarH != null && !IsData.Clm.IsMortarRange(ref MortarH))
            {
                textBox_mortar.Text = MortarH;
                showMessage.Dialog(showMessage.ToStringExt(appText.MortarRange));
            }

            bindingSource_Column.ResetBindings(false);
            return 0;
        }

        /// <summary>
        /// Slab thickness, concrete strength and mortar inputs are disabled when slabXY carries the
        /// None flag.
        /// </summary>
        private int setSlabToView()
        {
            var IsNone = IsData.Clm.slabXY.HasFlag(SlabRC.None);
            textBox_hs.Enabled = !IsNone;
            textBox_SlabFc.Enabled = !IsNone;
            textBox_mortar.Enabled = !IsNone;
            return 0;
        }
        #endregion
        #region privet4
        /// <summary>
        /// Recalculates every design and returns the number of designs. Inside ForEach, d is the
        /// lambda's own variable, so if the calculation assigned a new object to its ref parameter,
        /// the list entry would still hold the old one; changes made to the object itself do show.
        /// </summary>
        private int recalculateAllList()
        {
            IsDataList.ForEach(d => getProsessDataGraphCalc(ref d));
            var cnt = IsDataList.Count();
            return cnt;
        }

        /// <summary>
        /// Recalculates only the current design without reading grid edits back first, then
        /// rebuilds the lists and refreshes.
        /// </summary>
        private int recalculateRefresh()
        {
            getProsessDataGraphCalc(ref IsData);
            ISDataToBindingSource();
            VALVONEXRefresh();
            return 0;
        }

        /// <summary>
        /// The order matters: grid edits go into IsData first, then the calculation, then the lists
        /// are rebuilt from the results. Reversing the first two steps would compute from old
        /// values and then overwrite the user's edits in the grids.
        /// </summary>
        private int getProsessDataGraphCalcRefresh()
        {
            BindingSourceListToISData();
            getProsessDataGraphCalc(ref IsData);
            ISDataToBindingSource();
            return VALVONEXRefresh();
        }

        //グラフ計算
        private int getProsessDataGraphCalc(ref ISData Data)
        {
            //具体的不明
            if (Data.BpDB.IsEmpty()) return -1;

            // Calculation order: stresses, then the graph curves, then DStress is copied into
            // UStress, and finally the checks, which read those results. An empty BpDB returns -1
            // above, before any of these run.
            TelriLixStress.OnProcessStress(Common, ref Data);
            GraphCalc.GraphCurveCalc(Common, ref Data);

            TelriLixStressSet.setDStressToUStress(Common, ref Data);

            checkStressData(ref Data);
            return 0;
        }
        #endregion
        #region privet5
        /// <summary>
        /// Returns -1 for null data. Otherwise it runs the Dstress check, then both the hinge
        /// Qstress and Ustress checks.
        /// </summary>
        private int checkStressData(ref ISData Data) //素部材{0%-OK!}
        {
            if (null == Data) return -1;

            TelriLixStressSet.checkDstress(ref Data);

            TelriLixStressSet.checkHingeQstress(ref Data);
            TelriLixStressSet.checkUstress(ref Data);

            return 0;
        }

        /// <summary>
        /// Same as checkStressData, except that it runs only the hinge Qstress check for hinge-type
        /// designs and only the Ustress check for the others.
        /// </summary>
        private int checkStressData_Hinge(ref ISData Data) //素部材{0%-OK!}
        {
            if (null == Data) return -1;

            TelriLixStressSet.checkDstress(ref Data);

            if (Data.IsHingeType)
            {
                TelriLixStressSet.checkHingeQstress(ref Data);
            }
            else TelriLixStressSet.checkUstress(ref Data);

            return 0;
        }
        #endregion
        #region privet6

        #region DataGridView[Color / CurrentCell ]

        /// <summary>
        /// Setting CurrentCell to null removes the current-cell highlight from all six grids.
        /// </summary>
        private void dataGridViewCurrentNULL()
        {
            dataGridView_Design.CurrentCell = null;
            dataGridView_BraceStress.CurrentCell = null;
            dataGridView_SetBrace.CurrentCell = null;

            dataGridView_Stress.CurrentCell = null;
            dataGridView_Ustress.CurrentCell = null;
            dataGridView_Qstress.CurrentCell = null;
        }

        private int dataGridViewSetColor()
        {
            // The first call after newVALVONEX only clears IsNewDesign and returns -1 without
            // coloring; later calls color the three stress grids.
            if (IsNewDesign) { IsNewDesign = false; return -1; }
            ISDPDgv.setForeColor(dataGridView_Stress);
            ISDPDgv.setForeColor(dataGridView_Ustress);
            ISDPDgv.setForeColor(dataGridView_Qstress);
            return 0;
        }
        #endregion

        /// <summary>
        /// Each call toggles the brace panel, so two calls in a row hide it again. Directions 0 to
        /// 3 map to XR, XL, YU and YD and set the label that viewToBraceSet later uses to choose
        /// where to write. Any other value leaves the label unchanged and shows the fields of a new
        /// empty BraceSet.
        /// </summary>
        private int braceSetToView(int Direction)
        {
            splitContainer3.Panel1Collapsed = !splitContainer3.Panel1Collapsed;

            //ブレース情報
            var BrSet = new BraceSet();
            switch (Direction)
            {
                case 0:
                    label_BraceDir.Text = "X右方向";
                    BrSet = IsData.BrDataXR;
                    break;
                case 1:
                    label_BraceDir.Text = "X左方向";
                    BrSet = IsData.BrDataXL;
                    break;
                case 2:
                    label_BraceDir.Text = "Y上方向";
                    BrSet = IsData.BrDataYU;
                    break;
                case 3:
                    label_BraceDir.Text = "Y下方向";
                    BrSet = IsData.BrDataYD;
                    break;
            }

            textBox_L1.Text = BrSet.L1.ToString();
            textBox_Thv.Text = BrSet.thetaV.ToString();
            textBox_h.Text = BrSet.h.ToString();

            return 0;
        }

        /// <summary>
        /// Writes the brace text boxes into the direction named by the label. X directions use L2X
        /// and Y directions use L2Y, both computed from the steel type and the two BpDB dimensions.
        /// A label matching none of the four writes nothing.
        /// </summary>
        private int viewToBraceSet()
        {
            double L2X = 0;
            double L2Y = 0;
            ISBRace.getL2XY(IsData.Clm.SteelType, IsData.BpDB.AB_c1, IsData.BpDB.AB_c2, ref L2X, ref L2Y);

            switch (label_BraceDir.Text)
            {
                case "X右方向":
                    IsData.BrDataXR.getPositionData(textBox_L1.Text, textBox_Thv.Text, textBox_h.Text, L2X);
                    break;
                case "X左方向":
                    IsData.BrDataXL.getPositionData(textBox_L1.Text, textBox_Thv.Text, textBox_h.Text, L2X);
                    break;
                case "Y上方向":
                    IsData.BrDataYU.getPositionData(textBox_L1.Text, textBox_Thv.Text, textBox_h.Text, L2Y);
                    break;
                case "Y下方向":
                    IsData.BrDataYD.getPositionData(textBox_L1.Text, textBox_Thv.Text, textBox_h.Text, L2Y);
                    break;
            }

            return 0;
        }

        /// <summary>
        /// Recomputes delta for each direction from its stored L1 and the L2 for its axis: L2X for
        /// the two X sets, L2Y for the two Y sets.
        /// </summary>
        private int xmlToBraceSet(ISData Data)
        {
            double L2X = 0;
            double L2Y = 0;
            ISBRace.getL2XY(Data.Clm.SteelType, Data.BpDB.AB_c1, Data.BpDB.AB_c2, ref L2X, ref L2Y);

            Data.BrDataXR.delta = ISBRace.Delta(Data.BrDataXR.L1, L2X);
            Data.BrDataXL.delta = ISBRace.Delta(Data.BrDataXL.L1, L2X);
            Data.BrDataYU.delta = ISBRace.Delta(Data.BrDataYU.L1, L2Y);
            Data.BrDataYD.delta = ISBRace.Delta(Data.BrDataYD.L1, L2Y);

            return 0;
        }
        #endregion
        #region privet7

        #region DataGridView[Keypress / CellEndEdit / Init]

        /// <summary>
        /// DataGridView reuses its editing control, so the handler is removed before it is added to
        /// keep keypressChar from being attached more than once.
        /// </summary>
        private void setDgvKeypressChar(DataGridViewEditingControlShowingEventArgs e)
        {
            var tb = (DataGridViewTextBoxEditingControl)e.Control;
            tb.KeyPress -= new KeyPressEventHandler(keypressChar);
            tb.KeyPress += new KeyPressEventHandler(keypressChar);
        }

        /// <summary>
        /// Moves to the next cell down. From the last row it wraps to row 0 of the next column, and
        /// from the last cell it wraps to column 1. Column 0 is never a target, and clm below 1
        /// returns -1. With 3 rows and 4 columns: (2, 2) goes to (3, 0), and (3, 2) goes to (1, 0).
        /// </summary>
        private int setNextCell(DataGridView dgv, int clm, int row)
        {
            if (clm < 1) return -1;

            var ClmNum = clm;
            var Row = row;

            if (row == dgv.RowCount - 1)
            {
                Row = 0;

                if (clm == dgv.ColumnCount - 1)
                {
                    ClmNum = 1;
                }
                else ClmNum += 1;
            }
            else Row += 1;

            dgv.CurrentCell = dgv[ClmNum, Row];

            return 0;
        }

        private void dbCurveClear()
        {
            steelCurveClear();
            bpCurveClear();
        }

        /// <summary>
        /// Clears the steel database and the six column curves, the L, S and U curves for X and Y.
        /// </summary>
        private void steelCurveClear()
        {
            IsData.StDB.Clear();

            IsData.CnCurveLX.Clear();
            IsData.CnCurveSX.Clear();
            IsData.CnCurveUX.Clear();

            IsData.CnCurveLY.Clear();
            IsData.CnCurveSY.Clear();
            IsData.CnCurveUY.Clear();
        }

        /// <summary>
        /// Clears the base-plate database, UStress and the six base-plate curves.
        /// </summary>
        private void bpCurveClear()
        {
            IsData.BpDB.Clear();
            IsData.UStress.Clear();

            IsData.BpCurveLX.Clear();
            IsData.BpCurveSX.Clear();
            IsData.BpCurveUX.Clear();

            IsData.BpCurveLY.Clear();
            IsData.BpCurveSY.Clear();
            IsData.BpCurveUY.Clear();
        }
        #endregion DataGridView[...]

        #region Graph[ClickCheckBox / ViewStyle / Color]

        //ラジオボタン入力
        private int setRadioToViewStyle()
        {
            // The U curve is shown only when Route is not zero and the Eearth flag is set; in
            // every other case L, S and C are shown and U is hidden. The check boxes are then set
            // to match.
            if (Common.Route != 0 && Common.LwType.HasFlag(ShortLoad.Eearth))
            {//継続時間
                GraphDraw.IsDispL = true;
                GraphDraw.IsDispS = true;
                GraphDraw.IsDispU = true;
                GraphDraw.IsDispC = true;
            }
            else
            {
                GraphDraw.IsDispL = true;
                GraphDraw.IsDispS = true;
                GraphDraw.IsDispU = false;
                GraphDraw.IsDispC = true;
            }

            setViewStyle();
            return 0;
        }

        private int setViewStyle()
        {
            checkBox_L.Checked = GraphDraw.IsDispL;
            checkBox_S.Checked = GraphDraw.IsDispS;
            checkBox_U.Checked = GraphDraw.IsDispU;
            checkBox_C.Checked = GraphDraw.IsDispC;
            return 0;
        }

        private int getViewStyle()
        {
            // Reverse of setViewStyle: the check boxes decide which curves GraphDraw displays.
            GraphDraw.IsDispL = checkBox_L.Checked;
            GraphDraw.IsDispS = checkBox_S.Checked;
            GraphDraw.IsDispU = checkBox_U.Checked;
            GraphDraw.IsDispC = checkBox_C.Checked;
            return 0;
        }

        //チェックボックス入力
        private int getViewStyle(LoadCase Lcase)
        {
            // Updates only the flag and color for the clicked load case, then repaints the graph.
            // The C box takes its color from CnL, the others from their base-plate entries.
            switch (Lcase)
            {
                case LoadCase.L:
                    GraphDraw.IsDispL = checkBox_L.Checked;
                    setColor(System.Drawing.Color.Gray, Common.BpL.border, ref checkBox_L);
                    break;
                case LoadCase.S:
                    GraphDraw.IsDispS = checkBox_S.Checked;
                    setColor(System.Drawing.Color.Gray, Common.BpS.border, ref checkBox_S);
                    break;
                case LoadCase.U:
                    GraphDraw.IsDispU = checkBox_U.Checked;
                    setColor(System.Drawing.Color.Gray, Common.BpU.border, ref checkBox_U);
                    break;
                case LoadCase.C:
                    GraphDraw.IsDispC = checkBox_C.Checked;
                    setColor(System.Drawing.Color.Gray, Common.CnL.border, ref checkBox_C);
                    break;
            }
            pictureBox_Curve.Refresh();
            return 0;
        }

        //チェックボックス出力
        private int setViewColor()
        {
            setColor(System.Drawing.Color.Gray, Common.BpL.border, ref checkBox_L);
            setColor(System.Drawing.Color.Gray, Common.BpS.border, ref checkBox_S);
            setColor(System.Drawing.Color.Gray, Common.BpU.border, ref checkBox_U);
            setColor(System.Drawing.Color.Gray, Common.CnL.border, ref checkBox_C);

            pictureBox_Curve.Refresh();
            return 0;
        }

        /// <summary>
        /// Unchecked boxes get the first color (gray here), checked ones the curve's border color;
        /// the text is white in both cases.
        /// </summary>
        private int setColor(System.Drawing.Color Back1, System.Drawing.Color Back2, ref CheckBox Cbx)
        {
            if (!Cbx.Checked) Cbx.BackColor = Back1;
            else Cbx.BackColor = Back2;

            Cbx.ForeColor = System.Drawing.Color.White;
            return 0;
        }
        #endregion CurveGraph
        #endregion

        #region privet8
        private int csvImport(Boolean IsAllRead)
        {
            //ファイルを開くパスを返すメソッド
            var OFPath = utl.openFileDialogToPath(showMessage.ToStringExt(appText.FilterCsv));
            // An empty path, as when the dialog is cancelled, returns -1 without loading anything.
            if (string.IsNullOrEmpty(OFPath)) return -1;

            LoadFileCSV(OFPath, IsAllRead);
            pictureBox_Curve.Refresh();
            return 0;
        }
        #endregion
        #region privet9

        /// <summary>
        /// With IsAllRead the whole form is reset and the CSV replaces the designs; otherwise only
        /// the stress data is applied. An empty design list returns -1 before the view update.
        /// Exceptions are shown as messages, the method then returns 0, and the cursor is restored
        /// in all cases.
        /// </summary>
        private int LoadFileCSV(String CsvPath, Boolean IsAllRead)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (IsAllRead) newVALVONEX();

                BaseDesignData DgnTmp = new BaseDesignData();
                List<BaseStressData> StrsTmp = new List<BaseStressData>();
                ColumnBase.ImportColumnBaseInformation(CsvPath, ref DgnTmp, ref StrsTmp);


                Common.fromCsvImport(DgnTmp);

                if (IsAllRead) setCsvToISData(StrsTmp);
                else setCsvToISDataStress(StrsTmp);

                if (1 > IsDataList.Count) return -1;

                afterReadFileToView();
            }
            catch (Exception ex) { showMessage.Exception(ex); }
            finally { this.Cursor = Cursors.Default; }
            return 0;
        }

        /// <summary>
        /// Ignores Data and sets the short-load type in Common to Eearth only.
        /// </summary>
        private int requestLwConvertLs(ref ISData Data)
        {
            Common.LwType = ShortLoad.Eearth;
            return 0;
        }

        private int openFileXml()
        {
            //ファイルを開くパスを返すメソッド
            ISBapp.FilePath = utl.openFileDialogToPath(showMessage.ToStringExt(appText.FilterXml));
            // A cancelled dialog leaves ISBapp.FilePath empty and returns -1.
            if (String.IsNullOrEmpty(ISBapp.FilePath)) return -1;

            ReadXml(ISBapp.FilePath);

            return VALVONEXRefresh();
        }

        /// <summary>
        /// Returns the number of designs read, or -1 on failure. The file's first attribute is
        /// taken as its version, and a file with no attributes skips the version check. If an
        /// exception is caught, the return value is whatever Cnt held at that point.
        /// </summary>
        private int ReadXml(String XmlPath)
        {
            this.Cursor = Cursors.WaitCursor;
            int Cnt = 0;

            try
            {
                // newVALVONEX empties ISBapp.FilePath, so after this line only XmlPath names the
                // file being read.
                if (0 > newVALVONEX()) return -1;

                var doc = System.Xml.Linq.XElement.Load(XmlPath);
                var attr = doc.FirstAttribute;
                if (attr != null)
                {
                    var Ver = attr.Value;
                    if (!ISBapp.checkVersion(Ver))
                    {
                        showMessage.Dialog(showMessage.ToStringExt(appText.NotVersion));
                        return -1;
                    }
                }

                //XMLのデータ読み取り(Common設計情報)
                if (0 > Common.readXml(doc)) return -1;

                //XMLのデータ読み取り
                Cnt = setXmlToISData(doc);
                if (Cnt < 1) return -1;

                afterReadFileToView();
            }
            catch (Exception ex) { showMessage.Exception(ex); }
            finally { this.Cursor = Cursors.Default; }

            return Cnt;
        }

        /// <summary>
        /// Rebuilds the tree from all loaded designs and selects the first one. ElementAt(0) needs
        /// a non-empty list; LoadFileCSV checks for that before calling, and ReadXml calls this
        /// only when at least one design was read.
        /// </summary>
        private int afterReadFileToView()
        {
            //このでーた情報をTreeViewに表示するようにやる
            ISDPTreeView.csvImportToTreeNode(treeView1, IsDataList);

            //0番目に戻る
            current = 0;
            IsData = IsDataList.ElementAt(current);
            ISDPTreeView.selectedNode(treeView1, IsData.Index);

            dataGridViewCurrentNULL();
            return 0;
        }
        #endregion
        #region privet10
        private int saveFileXml()
        {
            // Save goes through Save As when there is no path or when the extension, compared in
            // lower case, is not ".xml", as after opening a CSV file.
            if (string.IsNullOrEmpty(ISBapp.FilePath) || System.IO.Path.GetExtension(ISBapp.FilePath).ToLower() != ".xml")
            {
                saveAsFileXml();
            }
            else
            {
                WriteXml(ISBapp.FilePath);
            }
            return 0;
        }

        /// <summary>
        /// The dialog starts with the name from getFileName. Cancelling leaves ISBapp.FilePath
        /// empty and returns -1; otherwise the file is written and the window title shows the new
        /// path.
        /// </summary>
        private int saveAsFileXml()
        {
            String FileName = getFileName();
            ISBapp.FilePath = utl.saveFileDialogToPath(FileName, ".xml", showMessage.ToStringExt(appText.FilterXml));
            if (String.IsNullOrEmpty(ISBapp.FilePath)) return -1;

            WriteXml(ISBapp.FilePath);
            setApplicationTitlle(ISBapp.FilePath);

            return VALVONEXRefresh();
        }
        #endregion
    }
}
