/*
 * Keeps the current design record (IsData, taken from IsDataList at index current) in step with
 * the grids, check boxes, radio buttons and curve picture of the main form. Record values go out
 * through ISDataToBindingSource, which fills the per-grid lists and binds them. Edits come back
 * through BindingSourceListToISData. getProsessDataGraphCalc recalculates a record between those
 * two steps. Common holds the project-wide conditions shared by every record, and radio buttons
 * carry their enum values in Tag, so the Tag setup must run before any radio read or write. New,
 * CSV and XML loads all reset through newVALVONEX and then select the first record.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.Linq;

namespace VALVONEX
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    public partial class ISDPForm : Form
    {
        /// <summary>
        /// Creates new list objects for every grid. The binding sources keep pointing at the old
        /// lists until bindingSourceSetDataSource assigns the new ones.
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
        /// Reuses the existing IsData object rather than creating one, clears it, makes it record 0
        /// and resets Common and the column to defaults. It then derives default design stresses
        /// from BsData and appends the record to IsDataList. Always returns 0.
        /// </summary>
        private int defaultValue()
        {
            if (IsData == null) {
                IsData = new ISData();
            }
            IsData.Clear();
            IsData.Index = current = 0;
            Common.defaultValue();
            IsData.Clm.defaultValue();
            IsData.DStress = TelriLixStress.defaultValue(IsData.BsData);
            // The same object is appended each time. newVALVONEX clears the list first, so after a
            // reset the list holds exactly this one record.
            IsDataList.Add(IsData);
            return 0;
        }

        /// <summary>
        /// データ更新時に表示更新
        /// IsDataを更新後に呼び出し
        /// </summary>
        private int newDesignView()
        {
            setCommonView();            // 接続条件と区分入力表示
            newColumnSetting();         // 柱諸元設定入力表示
            setSlabToView();            // スラブの設定
            BsDesign.toDesignDataGridView(bindingSource_Design, dataGridView_Design); // 柱部材計算表作成
            BsBrace.toSetBraceGridView(bindingSource_SetBrace, dataGridView_SetBrace); // 配置諸元表作成
            BsBraceStress.toBraceStressGridView(bindingSource_BraceStress, dataGridView_BraceStress); // ブレース応力表作成
            // Input conditions are computed after the input-side grids are set up and before the
            // stress grids are built. IsData is passed by ref, so the call may replace the current
            // record.
            TelriLixStress.ProcessStress(Common, ref IsData); //設計用の入力条件の計算
            BsStress.toStressGridView(bindingSource_Stress, dataGridView_Stress); // 設計用応力表作成
            BsUstress.toUStressGridView(bindingSource_Ustress, dataGridView_Ustress); // 終局時応力表作成
            BsQstress.toQStressGridView(bindingSource_Qstress, dataGridView_Qstress); // 終局時応力表作成 付着力-ブレース
            comboBox_Ctype.SelectedIndex = ISBapp.getColumnToIndex(IsData.Clm.SteelType);
            dataGridViewCurrentNULL();  // カレンドセルをNullにして線表示選択色を消去
            // The graph display style follows the chosen route and short-term load type, and
            // setViewStyle then copies the resulting GraphDraw flags onto the check boxes.
            GraphDraw.routeToViewStyle(Common.Route, Common.LwType);
            setViewStyle();
            return 0;
        }
        /// <summary>
        /// Resets to one default record, then rebuilds the tree, lists, grids, bindings and title
        /// bar from it. The return value is VALVONEXRefresh's 0.
        /// </summary>
        private int newVALVONEX()
        {
            IsDataList.Clear();             // リストは全クリア
            // With this flag set, the dataGridViewSetColor call inside the closing VALVONEXRefresh
            // skips coloring once and clears the flag.
            IsNewDesign = true;             //データグリッド設定色そめ
            defaultValue();                 // ISDataの初期化
            this.comboBox_TelriLix.SelectedIndex = -1;  //前の画面を新規データに書き込まない
            // A negative result from reading the user config causes the just-defaulted Common
            // values to be written out as the config.
            if (0 > UserConfig.readConfigXml(Common)) {
                UserConfig.writeConfigXml(Common);
            }
            ISDPTreeView.treeNodeLoadSetting(
                this.treeView1, IsData, current); //ツリー表
            ISDataToBindingSource();        // 計算データからバインドリストに移動
            newDesignView();                // 表示を更新
            bindingSourceResetBindings();
            setApplicationTitlle(ISBapp.FilePath);
            return VALVONEXRefresh();
        }

        /// <summary>
        /// Redraws the curve, colors the stress grids and clears their current cells. Always
        /// returns 0, which many callers pass on as their own result.
        /// </summary>
        private int VALVONEXRefresh()
        {
            this.pictureBox_Curve.Refresh();
            dataGridViewSetColor();         //データグリッドの色つけ
            dataGridViewCurrentNULL();
            return 0;
        }

        /// <summary>
        /// Rebuilds the grid lists from the record without recalculating it.
        /// </summary>
        private int setUStressOrHingeToView()
        {
            ISDataToBindingSource();
            return VALVONEXRefresh();
        }


        /// <summary>
        /// 柱の鋼材種別に応じてブレース設定表示を切り替え
        /// </summary>
        private bool setColumnToHasBraceView()
        {
            // Only an H-section steel type enables the brace check box and both brace grids. The
            // same result is returned to the caller.
            bool HasBrace = ISbAppEx.IsHsection(IsData.Clm.SteelType);
            setHasBraceToView(HasBrace);
            return HasBrace;
        }

        /// <summary>
        /// 周辺ブレース設定表示
        /// </summary>
        private int setHasBraceToView(bool HasBrace)
        {
            this.checkBox_Brace.Enabled = HasBrace;
            this.dataGridView_SetBrace.Enabled = HasBrace;
            this.dataGridView_BraceStress.Enabled = HasBrace;
            return VALVONEXRefresh();
        }

        private int setCFTcalc()
        {
            // Nothing is recalculated and -1 is returned while the base plate data is empty.
            if (IsData.BpDB.IsEmpty()) { return -1; }

            getProsessDataGraphCalcRefresh();
            return 0;
        }

        /// <summary>
        /// 接続条件区分が変更された時
        /// 後に変更内容を取得するメソッド
        /// 接続条件または区分が変更
        /// </summary>
        private int setColumnTypeToCFT()
        {
            // For an H-section, CFT is forced off and both CFT inputs are disabled. Otherwise the
            // check box is enabled, and the Fc box is enabled only while CFT is checked.
            if (ISbAppEx.IsHsection(IsData.Clm.SteelType)) {
                checkBox_CFT.Checked = false;
                checkBox_CFT.Enabled = textBox_FcCFT.Enabled = false;
            } else {
                checkBox_CFT.Enabled = true;
                textBox_FcCFT.Enabled = checkBox_CFT.Checked;
            }
            return 0;
        }

        private int getViewtoCFT()
        {
            // getViewtoCFT copies the check box into the record and setCFTtoView copies the record
            // into the check box. Both keep the Fc box enabled only while CFT is checked.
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

        // バインドの更新
        private void bindingSourceResetBindings()
        {
            // ResetBindings(false) makes bound controls reread every item's values while keeping
            // the existing property schema.
            bindingSource_Common.ResetBindings(false);
            bindingSource_Column.ResetBindings(false);
            bindingSource_Design.ResetBindings(false);
            bindingSource_Stress.ResetBindings(false);
            bindingSource_SetBrace.ResetBindings(false);
            bindingSource_BraceStress.ResetBindings(false);
            bindingSource_Ustress.ResetBindings(false);
            bindingSource_Qstress.ResetBindings(false);
        }

        private int ISDataToBindingSource()
        {
            bindingSource_Design.Position = 0;  // 行数が変わる前に先頭行へ
            // The lists are refilled from the record before being bound, so any grid edit not yet
            // written back with BindingSourceListToISData is lost.
            ISDataToBindingSourceList();
            bindingSourceSetDataSource();
            return 0;
        }


        /// <summary>
        /// ヒンジタイプの場合との混合は注意
        /// </summary>
        private int ISDataToBindingSourceList()
        {
            // Builds the brace-stress list in the order XR, XL, YU, YD, tagging each block with
            // its direction label. BindingSourceListToISData uses the same labels to write the
            // blocks back, so the strings must match in both places.
            BsBrace.ISDataToBsList(IsData, BrDataList);
            BsDesign.ISDataToBsList(Common, IsData.BsData, BsDataList);

            if (IsData.HasBrace) {
                // Both branches clear the list first, so the four directions are appended to an
                // empty list rather than onto a previous load.
                BraceStressList.Clear();
                BsBraceStress.ISDataToBsList(Common, IsData.BrDataXR, BraceStressList, "X右方向");
                BsBraceStress.ISDataToBsList(Common, IsData.BrDataXL, BraceStressList, "X左方向");
                BsBraceStress.ISDataToBsList(Common, IsData.BrDataYU, BraceStressList, "Y上方向");
                BsBraceStress.ISDataToBsList(Common, IsData.BrDataYD, BraceStressList, "Y下方向");
            } else {
                BraceStressList.Clear();
            }

            BsStress.ISDataToBsList(IsData.DStress, BsStressList);
            // With braces present, the ultimate-stress grid is left empty, while the contact shear
            // list below is always filled from UStress.
            if (IsData.HasBrace) {
                BsUstressList.Clear();
            } else {
                BsUstress.ISDataToBsList(Common, IsData.UStress, BsUstressList);
            }
            BsQstress.ISDataToBsList(IsData.UStress, BraceQStressList);
            return 0;
        }

        /// <summary>
        /// ヒンジタイプの場合と混在
        /// </summary>
        private int ISDataToBindingSourceList_Hinge()
        {
            BsBrace.ISDataToBsList(IsData, BrDataList);
            BsDesign.ISDataToBsList(Common, IsData.BsData, BsDataList);

            if (IsData.HasBrace) {
                BraceStressList.Clear();
                BsBraceStress.ISDataToBsList(Common, IsData.BrDataXR, BraceStressList, "X右方向");
                BsBraceStress.ISDataToBsList(Common, IsData.BrDataXL, BraceStressList, "X左方向");
                BsBraceStress.ISDataToBsList(Common, IsData.BrDataYU, BraceStressList, "Y上方向");
                BsBraceStress.ISDataToBsList(Common, IsData.BrDataYD, BraceStressList, "Y下方向");
            } else {
                BraceStressList.Clear();
            }

            BsStress.ISDataToBsList(IsData.DStress, BsStressList);
            if (IsData.HasBrace) {
                BsUstressList.Clear();
            } else if (IsData.IsHingeType) {
                BsUstressList.Clear();
            } else {
                BsUstress.ISDataToBsList(Common, IsData.UStress, BsUstressList);
            }
            BsQstress.ISDataToBsList(IsData.UStress, BraceQStressList);
            return 0;
        }

        private int bindingSourceSetDataSource()
        {
            // Common and the column are bound as single objects. After IsData switches to another
            // record, this assignment is what points the column inputs at it.
            bindingSource_Common.DataSource = Common;           // 接合条件は変化なし
            bindingSource_Column.DataSource = IsData.Clm;       // 柱データ
            bindingSource_SetBrace.DataSource = BrDataList;     // ブレース配置
            bindingSource_Design.DataSource = BsDataList;       // 柱部材計算表
            bindingSource_BraceStress.DataSource = BraceStressList; // 現ブレース応力
            bindingSource_Stress.DataSource = BsStressList;         // 設計用応力
            bindingSource_Ustress.DataSource = BsUstressList;       // 終局時応力
            bindingSource_Qstress.DataSource = BraceQStressList;    // 接触面せん断応力

            bindingSourceResetBindings();
            return 0;
        }

        private int BindingSourceListToISData()
        {
            // Only the design table and the brace stresses are written back from the grids. Brace
            // placement goes back through viewToBraceSet instead, and the stress tables are
            // results.
            BsDesign.BsListToISData(Common, IsData.BsData, BsDataList);
            if (IsData.HasBrace) {
                BsBraceStress.BsListToISData(Common, IsData.BrDataXR, BraceStressList, "X右方向");
                BsBraceStress.BsListToISData(Common, IsData.BrDataXL, BraceStressList, "X左方向");
                BsBraceStress.BsListToISData(Common, IsData.BrDataYU, BraceStressList, "Y上方向");
                BsBraceStress.BsListToISData(Common, IsData.BrDataYD, BraceStressList, "Y下方向");
            }
            return 0;
        }

        #region 接続条件と区分入力表示
        private int setCommonView()
        {
            richTextBoxAppendText(); // 諸条件表示
            setCheckedRadioButton(); // 表示方向
            setRadioToViewStyle();
            return 0;
        }

        /// <summary>
        /// Reads the common inputs and recalculates every record, because Common is shared by all
        /// of them. It then reloads the current record into the view. current must be a valid index
        /// into IsDataList.
        /// </summary>
        private int getCommonDataToView()
        {
            bindingSource_Common.ResetBindings(false);
            getCheckedRadio();
            richTextBoxAppendText();
            // Eta is derived from beta here, before the records are recalculated with the new
            // values.
            Common.calcBetaToEta();
            setRadioToViewStyle();
            recalculateAllList();            //全データ更新
            IsData = IsDataList[current];   //カレントデータ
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
        /// 入力値とラジオボタンを設定値に戻す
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
        /// ルートに応じてγ、β、ηの入力可否を設定
        /// </summary>
        private int setEnableGammaBeta()
        {
            // Gamma is editable for Route12 and Route2, and beta and eta only for Route2. Route1
            // and Route3 disable all six boxes.
            if (this.radioButton_Route12.Checked ||
                this.radioButton_Route2.Checked) {
                this.textBox_Xgamma.Enabled = this.textBox_Ygamma.Enabled = true;
            } else {
                this.textBox_Xgamma.Enabled = this.textBox_Ygamma.Enabled = false;
            }

            if (this.radioButton_Route2.Checked) {
                this.textBox_Xbeta.Enabled = this.textBox_Ybeta.Enabled = true;
                this.textBox_XEta.Enabled = this.textBox_YEta.Enabled = true;
            } else {
                this.textBox_Xbeta.Enabled = this.textBox_Ybeta.Enabled = false;
                this.textBox_XEta.Enabled = this.textBox_YEta.Enabled = false;
            }
            return 0;
        }

        /// <summary>
        /// getRadioNum and setRadioCheck unbox these Tags, so this must run before either is used,
        /// or the casts throw.
        /// </summary>
        private int setEnumToRadioButtonTag()
        {
            this.radioButton_Route1.Tag = Design.Route1;
            this.radioButton_Route12.Tag = Design.Route12;
            this.radioButton_Route2.Tag = Design.Route2;
            this.radioButton_Route3.Tag = Design.Route3;
            this.radioButton_SnowN.Tag = Snow.Normal;
            this.radioButton_SnowL.Tag = Snow.Large;
            return 0;
        }

        /// <summary>
        /// Route comes from panel_Route, the short-term load flags from the check boxes and the
        /// snow type from groupBox_Snow. The enable states are then updated to match the new route.
        /// </summary>
        private int getCheckedRadio()
        {
            Common.Route = getRadioRoute(this.panel_Route);
            getCheckBoxShortLoad();
            Common.LsType = getRadioSnow(this.groupBox_Snow);
            setEnableGammaBeta();
            return 0;
        }

        private Design getRadioRoute(Control GroupPanel)
        {
            // new Design() is the enum's zero value. If no button is checked, getRadioNum leaves
            // it unchanged and that zero value is returned.
            Design enumRoute = new Design();
            getRadioNum(GroupPanel, ref enumRoute);
            return enumRoute;
        }

        /// <summary>
        /// checkBoxから短期荷重タイプを取得
        /// </summary>
        private void getCheckBoxShortLoad()
        {
            // Starts from no flags and ORs in one flag per checked box, so Wind and Snow checked
            // gives Wind|Snow. With nothing checked the result falls back to earthquake alone.
            this.Common.LwType = (ShortLoad)0;
            if (this.checkBox_ShortEearth.Checked) {
                Common.LwType |= ShortLoad.Eearth;
            }
            if (this.checkBox_ShortWind.Checked) {
                Common.LwType |= ShortLoad.Wind;
            }
            if (this.checkBox_ShortSnow.Checked) {
                Common.LwType |= ShortLoad.Snow;
            }
            //規定で地震
            if (Common.LwType == (ShortLoad)0) {
                Common.LwType = ShortLoad.Eearth;
            }
        }

        private Snow getRadioSnow(Control GroupPanel)
        {
            Snow enumC = new Snow();
            getRadioNum(GroupPanel, ref enumC);
            return enumC;
        }

        private int getRadioNum<T>(Control GroupPanel, ref T REnum)
        {
            // Cast<RadioButton> throws if the container holds any other kind of control, so each
            // group panel must contain only radio buttons.
            RadioButton ActiveRadio = GroupPanel.Controls.Cast<RadioButton>()
                .FirstOrDefault(r => r.Checked == true);
            // With no checked button the method returns -1 and leaves REnum as passed in.
            if (ActiveRadio == null) {
                return -1;
            }
            if (REnum != null) {
                // The unboxing cast requires Tag to hold a boxed value of exactly type T.
                REnum = (T)ActiveRadio.Tag;
            }
            return 0;
        }

        private int setCheckedRadioButton()
        {
            setRadioCheck(this.panel_Route, Common.Route);
            setShortLoadCheck();
            setRadioCheck(this.groupBox_Snow, Common.LsType);
            return 0;
        }

        /// <summary>
        /// Checks the first button whose Tag equals the value. Checking one auto-check radio button
        /// unchecks its siblings in the same container. If no Tag matches, the current selection is
        /// left as it was.
        /// </summary>
        private int setRadioCheck(Control GroupPanel, Design REnum)
        {
            foreach (RadioButton selectButton in GroupPanel.Controls.Cast<RadioButton>()) {
                if ((Design)selectButton.Tag == REnum) {
                    selectButton.Checked = true;
                    break;
                }
            }
            return 0;
        }
        private int setRadioCheck(Control GroupPanel, Snow REnum)
        {
            foreach (RadioButton selectButton in GroupPanel.Controls.Cast<RadioButton>()) {
                if ((Snow)selectButton.Tag == REnum) {
                    selectButton.Checked = true;
                    break;
                }
            }
            return 0;
        }

        private void setShortLoadCheck()
        {
            // Each check box mirrors one bit of LwType, so Eearth|Snow checks the earthquake and
            // snow boxes and unchecks wind.
            if (Common.LwType.HasFlag(ShortLoad.Eearth)) {
                checkBox_ShortEearth.Checked = true;
            } else {
                checkBox_ShortEearth.Checked = false;
            }
            if (Common.LwType.HasFlag(ShortLoad.Wind)) {
                checkBox_ShortWind.Checked = true;
            } else {
                checkBox_ShortWind.Checked = false;
            }
            if (Common.LwType.HasFlag(ShortLoad.Snow)) {
                checkBox_ShortSnow.Checked = true;
            } else {
                checkBox_ShortSnow.Checked = false;
            }
        }
        #endregion


        // スラブの関係のラジオボタン設定
        private int setEnumToRadioButtonSlbTag()
        {
            // Each slab button holds a combination of direction flags. For example, xy5 holds all
            // four directions and xy0 holds None. setRadioCheck compares with ==, so a record
            // value must equal one of these exact combinations to check a button.
            this.radioButton_xy0.Tag = SlabRC.None;
            this.radioButton_xy1.Tag = SlabRC.PlusX | SlabRC.MinusY;
            this.radioButton_xy2.Tag = SlabRC.PlusX | SlabRC.PlusY | SlabRC.MinusY;
            this.radioButton_xy3.Tag = SlabRC.PlusX | SlabRC.PlusY;
            this.radioButton_xy4.Tag = SlabRC.PlusX | SlabRC.MinusX | SlabRC.MinusY;
            this.radioButton_xy5.Tag = SlabRC.PlusX | SlabRC.MinusX | SlabRC.PlusY | SlabRC.MinusY;
            this.radioButton_xy6.Tag = SlabRC.PlusX | SlabRC.MinusX | SlabRC.PlusY;
            this.radioButton_xy7.Tag = SlabRC.MinusX | SlabRC.MinusY;
            this.radioButton_xy8.Tag = SlabRC.MinusX | SlabRC.PlusY | SlabRC.MinusY;
            this.radioButton_xy9.Tag = SlabRC.MinusX | SlabRC.PlusY;
            return 0;
        }

        private int getCheckedSlabRadio()
        {
            // Stores the chosen combination in the column record, then lets the record fill the
            // two label texts through its ref arguments.
            IsData.Clm.slabXY = getRadioSlabXY(panel_SlabXY);
            string SlabX = "";
            string SlabY = "";
            IsData.Clm.setSlabXY(ref SlabX, ref SlabY);
            label_SlabX.Text = SlabX;
            label_SlabY.Text = SlabY;
            return 0;
        }

        private SlabRC getRadioSlabXY(Control GroupPanel)
        {
            SlabRC enumSlab = new SlabRC();
            getRadioNum(GroupPanel, ref enumSlab);
            return enumSlab;
        }

        private int setCheckedSlabRadio()
        {
            return setRadioCheck(panel_SlabXY, IsData.Clm.slabXY);
        }

        private int setRadioCheck(Control GroupPanel, SlabRC REnum)
        {
            foreach (RadioButton selectButton in GroupPanel.Controls.Cast<RadioButton>()) {
                if ((SlabRC)selectButton.Tag == REnum) {
                    selectButton.Checked = true;
                    break;
                }
            }
            return 0;
        }

        private int setSlabRadioSelect(object sender)
        {
            // sender must be a RadioButton. The checked button is highlighted and an unchecked one
            // gets the default colors back.
            RadioButton rdb = (RadioButton)sender;
            if (rdb.Checked) {
                rdb.BackColor = System.Drawing.Color.Maroon;
                rdb.ForeColor = System.Drawing.SystemColors.ButtonFace;
            } else {
                rdb.BackColor = System.Drawing.SystemColors.ButtonHighlight;
                rdb.ForeColor = System.Drawing.SystemColors.ControlText;
            }
            return 0;
        }


        // 現在ページに対して. スラブ強度、左側へのめり込み深さ変更時にメモリアップデート
        private int getQuerkraftParam(string MortarH = null)
        {
            // Updates the slab settings in memory, then pushes grid edits into the record and
            // recalculates the current record.
            updateQuerkraftParam(MortarH);     //メモリ更新
            getProsessDataGraphCalcRefresh();  //再計算
            return 0;
        }


        /// <summary>
        /// ISDataにスラブ情報を更新し画面更新
        /// </summary>
        private int updateQuerkraftParam(string MortarH = null)
        {
            getCheckedSlabRadio();  //ラジオ操作結果
            // A null MortarH skips the range check. IsMortarRange may rewrite the string by ref,
            // and when it reports out of range, the adjusted text is put back in the box and a
            // message is shown.
            if (MortarH != null) {
                if (!IsData.Clm.IsMortarRange(ref MortarH)) {
                    this.textBox_mortar.Text = MortarH;
                    showMessage.Dialog(showMessage.ToStringExt(appText.MortarRange));
                }
            }
            bindingSource_Column.ResetBindings(false);
            return 0;
        }


        /// <summary>
        /// スラブ関係表示入力
        /// </summary>
        private int setSlabToView()
        {
            // The slab strength, thickness and mortar inputs are enabled only when
            // slabXY.HasFlag(SlabRC.None) is false.
            bool HasSlab = IsData.Clm.slabXY.HasFlag(SlabRC.None);
            this.textBox_hs.Enabled = !HasSlab;
            this.textBox_SlabFc.Enabled = !HasSlab;
            this.textBox_mortar.Enabled = !HasSlab;
            return 0;
        }

        /// <summary>
        /// Recalculates each record in IsDataList and returns the record count. Records with empty
        /// base plate data are skipped by getProsessDataGraphCalc's early return.
        /// </summary>
        private int recalculateAllList()
        {
            //全データ更新
            IsDataList.ForEach(d => {
                //柱データ変更後の処理
                getProsessDataGraphCalc(ref d);
            });

            return IsDataList.Count();
        }

        /// <summary>
        /// Unlike getProsessDataGraphCalcRefresh, this does not pull grid edits into the record
        /// first.
        /// </summary>
        private int recalculateRefresh()
        {
            getProsessDataGraphCalc(ref IsData); //再計算
            ISDataToBindingSource();
            VALVONEXRefresh();
            return 0;
        }

        /// <summary>
        /// 画面表示の設計条件を入力して計算結果を画面表示
        /// </summary>
        private int getProsessDataGraphCalcRefresh()
        {
            // Grid edits must go into the record first. Otherwise the recalculation would use
            // stale inputs, and ISDataToBindingSource would then overwrite the grids with them.
            BindingSourceListToISData();    // 画面から計算条件の取得
            getProsessDataGraphCalc(ref IsData); //断面算定
            ISDataToBindingSource();    // 断面算定結果の更新
            return VALVONEXRefresh();      // 画面更新
        }

        /// <summary>
        /// ヒンジタイプ場合との統合は注意
        /// </summary>
        private int getProsessDataGraphCalc(ref ISData Data)
        {
            // Returns -1 without calculating while base plate data is empty. Otherwise the
            // stresses, curves and ultimate stresses are computed in that order, and the colour
            // checks run last so they see the new results.
            if (Data.BpDB.IsEmpty()) { return -1; }
            TelriLixStress.OnProcessStress(Common, ref Data);     //積雪低減
            GraphCalc.GraphCurveCalc(Common, ref Data);         //断面検定
            // 決定断面算定
            TelriLixStressSet.setDStressToUStress(Common, ref Data);
            checkStressData(ref Data);      //色分決定
            return 0;
        }

        private int checkStressData(ref ISData Data)
        {
            // A null record gives -1. Otherwise the design, hinge shear and ultimate checks all
            // run.
            if (Data == null) { return -1; }
            TelriLixStressSet.checkDstress(ref Data);
            TelriLixStressSet.checkHingeQstress(ref Data);
            TelriLixStressSet.checkUstress(ref Data);
            return 0;
        }

        private int checkStressData_Hinge(ref ISData Data)
        {
            // Differs from checkStressData by running only one of the hinge shear and ultimate
            // checks, chosen by IsHingeType.
            if (Data == null) { return -1; }
            TelriLixStressSet.checkDstress(ref Data);
            if (Data.IsHingeType) {
                TelriLixStressSet.checkHingeQstress(ref Data);
            } else {
                TelriLixStressSet.checkUstress(ref Data);
            }
            return 0;
        }

        private void dataGridViewCurrentNULL()
        {
            dataGridView_Design.CurrentCell = null;
            dataGridView_BraceStress.CurrentCell = null;
            dataGridView_SetBrace.CurrentCell = null;
            dataGridView_Stress.CurrentCell = null;
            dataGridView_Ustress.CurrentCell = null;
            dataGridView_Qstress.CurrentCell = null;
        }

        /// <summary>
        /// Returns -1 and colors nothing the first time after a new design, clearing the flag so
        /// the next call colors the three stress grids.
        /// </summary>
        private int dataGridViewSetColor()
        {
            //未計算の場合は処理を抜ける
            if (IsNewDesign) {
                IsNewDesign = false;
                return -1;
            }
            ISDPDgv.setForeColor(dataGridView_Stress);
            ISDPDgv.setForeColor(dataGridView_Ustress);
            ISDPDgv.setForeColor(dataGridView_Qstress);
            return 0;
        }






        #region 配置要素ブレースの設定
        /// <summary>
        /// ブレース図と指定の入力項目の画面表示略
        /// </summary>
        private int braceSetToView(int Direction)
        {
            // The panel collapse is toggled on every call, so two calls in a row show and then
            // hide it. Direction 0 to 3 picks XR, XL, YU or YD. Any other value leaves the label
            // unchanged and shows the values of a new, empty BraceSet.
            this.splitContainer3.Panel1Collapsed = !this.splitContainer3.Panel1Collapsed;
            BraceSet Brace = new BraceSet();
            switch (Direction) {
                case 0:
                    label_BraceDir.Text = "X右方向";
                    Brace = IsData.BrDataXR;
                    break;
                case 1:
                    label_BraceDir.Text = "X左方向";
                    Brace = IsData.BrDataXL;
                    break;
                case 2:
                    label_BraceDir.Text = "Y上方向";
                    Brace = IsData.BrDataYU;
                    break;
                case 3:
                    label_BraceDir.Text = "Y下方向";
                    Brace = IsData.BrDataYD;
                    break;
            }
            textBox_L1.Text = Brace.L1.ToString();
            textBox_Thv.Text = Brace.thetaV.ToString();
            textBox_h.Text = Brace.h.ToString();
            return 0;
        }

        private int viewToBraceSet()
        {
            double L2x = 0.0, L2y = 0.0;
            // The L2 offsets come from the steel type and the base plate sizes. X directions use
            // L2x and Y directions use L2y.
            ISBRace.getL2XY(IsData.Clm.SteelType, IsData.BpDB.AB_c1, IsData.BpDB.AB_c2, ref L2x, ref L2y);
            // Dispatches on the label text set by braceSetToView, so that method must run first. A
            // label that matches no case stores nothing.
            switch (label_BraceDir.Text) {
                case "X右方向":
                    IsData.BrDataXR.getPositionData(
                        textBox_L1.Text, textBox_Thv.Text, textBox_h.Text, L2x);
                    break;
                case "X左方向":
                    IsData.BrDataXL.getPositionData(
                        textBox_L1.Text, textBox_Thv.Text, textBox_h.Text, L2x);
                    break;
                case "Y上方向":
                    IsData.BrDataYU.getPositionData(
                        textBox_L1.Text, textBox_Thv.Text, textBox_h.Text, L2y);
                    break;
                case "Y下方向":
                    IsData.BrDataYD.getPositionData(
                        textBox_L1.Text, textBox_Thv.Text, textBox_h.Text, L2y);
                    break;
            }
            return 0;
        }

        /// <summary>
        /// After a load, recomputes each direction's delta from its stored L1 and the same L2x or
        /// L2y rule that viewToBraceSet uses.
        /// </summary>
        private int xmlToBraceSet(ISData Data)
        {
            double L2x = 0.0, L2y = 0.0;
            ISBRace.getL2XY(Data.Clm.SteelType, Data.BpDB.AB_c1, Data.BpDB.AB_c2, ref L2x, ref L2y);
            Data.BrDataXR.delta = ISBRace.Delta(Data.BrDataXR.L1, L2x);
            Data.BrDataXL.delta = ISBRace.Delta(Data.BrDataXL.L1, L2x);
            Data.BrDataYU.delta = ISBRace.Delta(Data.BrDataYU.L1, L2y);
            Data.BrDataYD.delta = ISBRace.Delta(Data.BrDataYD.L1, L2y);
            return 0;
        }
        #endregion

        #region DataGridView Editing Control 編集コントロールのイベント
        private void setDgvKeypressChar(DataGridViewEditingControlShowingEventArgs e)
        {
            // The cast assumes a text-box editing control, and any other editing control type
            // throws here.
            DataGridViewTextBoxEditingControl tb = (DataGridViewTextBoxEditingControl)e.Control;
            // The grid reuses its editing control across cells, so the handler is removed before
            // it is added to keep it attached only once. Removing a handler that is not attached
            // does nothing.
            tb.KeyPress -= new KeyPressEventHandler(keypressChar);
            tb.KeyPress += new KeyPressEventHandler(keypressChar);            // イベント追加
        }

        /// <summary>
        /// カレントセルを変更
        /// </summary>
        private int setNextCell(DataGridView dgv, int clm, int row)
        {
            // Column 0 is never a target, and clm below 1 returns -1. The move goes down the
            // column and wraps to row 0 of the next column, and after the last column back to
            // column 1. With 3 columns and 4 rows, (1,1) goes to (1,2), (1,3) to (2,0), and (2,3)
            // to (1,0).
            if (clm < 1) { return -1; }
            int clms = clm;
            int rows = row;
            if (row == dgv.RowCount - 1) {
                rows = 0;
                if (clm == dgv.ColumnCount - 1) {
                    clms = 1;
                } else {
                    clms++;
                }
            } else {
                rows++;
            }
            dgv.CurrentCell = dgv[clms, rows];
            return 0;
        }
        #endregion

        #region ファイル操作 File IO

        /// <summary>
        /// 鋼材と柱部材の曲線列をクリア
        /// </summary>
        private void dbCurveClear()
        {
            // Clears both the steel data and the base plate data with their curves. With BpDB
            // empty, setCFTcalc and getProsessDataGraphCalc return -1 until it is filled again.
            steelCurveClear();
            bpCurveClear();
        }

        /// <summary>
        /// 鋼材の曲線列をクリア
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
        /// 柱部材の曲線列をクリア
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

        #endregion

        #region 曲線描画用


        private int setRadioToViewStyle()
        {
            // All four curves are shown when the route is not Route1 and the load includes
            // earthquake. Otherwise the ultimate curve is hidden, so Route2 with wind only shows
            // L, S and C.
            if (Common.Route != Design.Route1 && Common.LwType.HasFlag(ShortLoad.Eearth)) {
                GraphDraw.IsDispL = true;
                GraphDraw.IsDispS = true;
                GraphDraw.IsDispU = true;
                GraphDraw.IsDispC = true;
            } else {
                GraphDraw.IsDispL = true;
                GraphDraw.IsDispS = true;
                GraphDraw.IsDispU = false;
                GraphDraw.IsDispC = true;
            }
            setViewStyle();     //表示画面更新
            return 0;
        }

        //ラジオ、チェックボタンの書きかえ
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
            GraphDraw.IsDispL = checkBox_L.Checked;
            GraphDraw.IsDispS = checkBox_S.Checked;
            GraphDraw.IsDispU = checkBox_U.Checked;
            GraphDraw.IsDispC = checkBox_C.Checked;
            return 0;
        }

        private int getViewStyle(LoadCase Lcase)
        {
            // Updates only the flag and color of the toggled curve, then redraws. Curve C takes
            // its color from CnL rather than from a base plate set.
            switch (Lcase) {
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
                    GraphDraw.IsDispC = checkBox_C.Checked; //断面算定チェック
                    setColor(System.Drawing.Color.Gray, Common.CnL.border, ref checkBox_C);
                    break;
            }
            pictureBox_Curve.Refresh();
            return 0;
        }

        private int setViewColor()
        {
            setColor(System.Drawing.Color.Gray, Common.BpL.border, ref checkBox_L);
            setColor(System.Drawing.Color.Gray, Common.BpS.border, ref checkBox_S);
            setColor(System.Drawing.Color.Gray, Common.BpU.border, ref checkBox_U);
            setColor(System.Drawing.Color.Gray, Common.CnL.border, ref checkBox_C);
            pictureBox_Curve.Refresh();
            return 0;
        }

        private int setColor(System.Drawing.Color Back1, System.Drawing.Color Back2, ref CheckBox Cbx)
        {
            //チェックの状態
            if (!Cbx.Checked) {
                Cbx.BackColor = Back1;
            } else {
                Cbx.BackColor = Back2;
            }
            Cbx.ForeColor = System.Drawing.Color.White;	//文字色
            return 0;
        }
        #endregion

        #region CSVファイル処理 External file processing

        /// <summary>
        /// CSVファイル読込み
        /// </summary>
        /// <param name="IsAllRead"> true:全データリセットして読み込み false：応力データのみ上書き</param>
        private int csvImport(bool IsAllRead)
        {
            // Returns -1 when the dialog gives no path.
            string Path = Utl.openFileDialogToPath(showMessage.ToStringExt(appText.FilterCsv));
            if (string.IsNullOrEmpty(Path)) { return -1; }
            LoadFileCSV(Path, IsAllRead);
            pictureBox_Curve.Refresh();
            return 0;
        }

        private int LoadFileCSV(string CsvPath, bool IsAllRead)
        {
            Cursor = Cursors.WaitCursor;
            try {
                // A full read clears the file name and resets everything first. A stress-only read
                // overwrites the stresses of the existing records.
                if (IsAllRead) {
                    ISBapp.FilePath = "";   //ファイル名を初期化する
                    newVALVONEX();             // 完全に初期化
                }
                BaseDesignData BDD = new BaseDesignData();
                List<BaseStressData> BSD = new List<BaseStressData>();

                ColumnBase.ImportColumnBaseInformation(CsvPath, ref BDD, ref BSD);
                // The common conditions are replaced from the CSV in both modes, not only on a
                // full read.
                Common.fromCsvImport(BDD);
                if (IsAllRead) {
                    setCsvToISData(BSD);
                } else {
                    setCsvToISDataStress(BSD);
                }
                // With no records after import, -1 is returned before the view is switched.
                if (IsDataList.Count < 1) {
                    return -1;
                }
                afterReadFileToView();              // 読込後の表示
                return 0;
            } catch (Exception e) {
                showMessage.Exception(e);
                return 0;
            } finally {
                Cursor = Cursors.Default;
            }
        }

        private int requestLwConvertLs(ref ISData Data)
        {
            // Only the shared Common changes, and the Data argument is not touched.
            Common.LwType = ShortLoad.Eearth;   // 短期荷重（地震）に変更
            //保存データも変更するには、別途更新が必要
            return 0;
        }

        #endregion

        #region XMLファイル処理

        #region XML入力
        /// <summary>
        /// Xml形式処理
        /// </summary>
        private int openFileXml()
        {
            ISBapp.FilePath = Utl.openFileDialogToPath(showMessage.ToStringExt(appText.FilterXml));
            if (string.IsNullOrEmpty(ISBapp.FilePath)) { return -1; }
            // A result of 0 or less clears FilePath, so a later save opens the Save As dialog.
            if (0 >= ReadXml(ISBapp.FilePath)) { ISBapp.FilePath = ""; }  //読込めない場合はファイル名を初期化する
            return VALVONEXRefresh();
        }

        /// <summary>
        /// Returns the number of records read. The whole state is reset before the file is parsed,
        /// so a failed read leaves a fresh default design rather than the previous one.
        /// </summary>
        private int ReadXml(string XmlPath)
        {
            Cursor = Cursors.WaitCursor;
            int IsRecord = 0;
            try {
                if (0 > newVALVONEX()) { return -1; }
                XElement docNode = XElement.Load(XmlPath);
                // The root's first attribute is taken as the file version. A root with no
                // attributes skips the check.
                XAttribute Xat = docNode.FirstAttribute;
                if (Xat != null) {
                    if (!ISBapp.ApplicableVersion(Xat.Value)) {
                        showMessage.Dialog(showMessage.ToStringExt(appText.NotVersion));
                        return -1;
                    }
                }
                if (0 > Common.readXml(docNode)) { return -1; }
                IsRecord = setXmlToISData(docNode);
                // A file without any record gives -1, and openFileXml then clears the file name.
                if (IsRecord < 1) { return -1; }   // 柱データに１つもデータが無い場合
                afterReadFileToView();              // 読込後の表示
                return IsRecord;
            } catch (Exception e) {
                showMessage.Exception(e);
                // IsRecord stays 0 unless the exception came after the records were read, for
                // example from afterReadFileToView.
                return IsRecord;
            } finally {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 読込後の表示
        /// </summary>
        private int afterReadFileToView()
        {
            ISDPTreeView.csvImportToTreeNode(this.treeView1, IsDataList);   // ツリー表
            current = 0;
            this.comboBox_TelriLix.SelectedIndex = -1;  //選択前の画面を先頭ページに書き込まない
            // ElementAt(0) throws on an empty list, and both loaders return before this when no
            // record was read.
            IsData = IsDataList.ElementAt(current); //先頭ページのデータ
            //ツリーのページ選択をSelectする
            ISDPTreeView.selectedNode(this.treeView1, IsData.Index);
            dataGridViewCurrentNULL(); // カレントセルをNullにして線表示選択色を消去
            return 0;
        }

        #endregion

        #region XML出力

        /// <summary>
        /// ファイル保存
        /// </summary>
        private int saveFileXml()
        {
            // A missing path or an extension other than .xml (any letter case) goes to Save As.
            // For example, "a.XML" is written in place, while a path cleared by a CSV full read
            // opens the dialog.
            if (string.IsNullOrEmpty(ISBapp.FilePath) || Path.GetExtension(ISBapp.FilePath).ToLower() != ".xml") {
                saveAsFileXml();
            } else {
                WriteXml(ISBapp.FilePath);
            }
            return 0;
        }

        private int saveAsFileXml()
        {
            // Cancelling the dialog leaves FilePath empty and returns -1. The title bar is updated
            // only after a Save As, since a plain save keeps the same path.
            ISBapp.FilePath = Utl.saveFileDialogToPath(getFileName(), ".xml", showMessage.ToStringExt(appText.FilterXml));
            if (string.IsNullOrEmpty(ISBapp.FilePath)) { return -1; }
            WriteXml(ISBapp.FilePath);
            setApplicationTitlle(ISBapp.FilePath);     // ファイルを保存したらタイトルバーに反映
            return VALVONEXRefresh();
        }
        #endregion
        #endregion
    }
}
