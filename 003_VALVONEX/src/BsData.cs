/*
 * Builds row objects that show base-plate design data in WinForms DataGridViews through a
 * BindingSource, and for two of the row types also copies edited values back into the model. For
 * each row class, a static ISDataToBsList fills a caller-owned List from model objects. A matching
 * grid method binds that list's BindingSource and defines the columns by hand, naming each column
 * after a property of the row class. BsDesign and BsBraceStress also have BsListToISData, which
 * finds rows again by their fixed case labels and writes their six stress values back. Which case
 * rows exist depends on CommonDesign: LwType flags, LsType and Route.
 */
using VALVONEX;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace VALVONEX
{
    /// <summary>
    /// beam or Brace  設計用ベース応力
    /// </summary>
    public class BsDesign
    {
        /// <summary>
        /// The label is the only key BsDesign.BsListToISData uses to find a row again, so it must
        /// exactly match one of the fixed case strings set in ISDataToBsList.
        /// </summary>
        public string Case { get; set; }
        /// <summary>
        /// Nx, Mx and Qx come from the X-direction StressSetData (Ni, Mxi, Qxi); Ny, My and Qy
        /// below come from the Y-direction set (Ni, Myi, Qyi), so each direction keeps its own
        /// axial force.
        /// </summary>
        public double Nx { get; set; }
        public double Mx { get; set; }
        public double Qx { get; set; }
        public double Ny { get; set; }
        public double My { get; set; }
        public double Qy { get; set; }


        /// <summary>
        /// Gives an empty label and zero stresses; a public parameterless constructor is what lets
        /// a BindingSource create new items of this type.
        /// </summary>
        public BsDesign()
        {
            Case = "";
            Nx = Mx = Qx = 0;
            Ny = My = Qy = 0;
        }

        /// <summary>
        /// The doubles are copied by value, so later edits to the row do not reach BpX or BpY until
        /// Copy writes them back.
        /// </summary>
        public BsDesign(string Case, StressSetData BpX, StressSetData BpY)
        {
            this.Case = Case;
            Nx = BpX.Ni;
            Mx = BpX.Mxi;
            Qx = BpX.Qxi;
            Ny = BpY.Ni;
            My = BpY.Myi;
            Qy = BpY.Qyi;
        }

        /// <summary>
        /// DataGridView の BindingSource に代入する  Listに変換する
        /// </summary>
        /// <param name="Cmn"></param>
        /// <param name="BsData"></param>
        /// <param name="BsDataList"></param>
        /// <returns></returns>
        public static int ISDataToBsList(CommonDesign Cmn, BaseStressData BsData, List<BsDesign> BsDataList)
        {
            // A null BsData returns -1 and leaves BsDataList as it was; every other path returns
            // 0.
            if (BsData == null) return (-1);

            // Clearing first makes repeated calls rebuild the list instead of appending duplicate
            // cases.
            BsDataList.Clear();

            // The long-term case is always the first row, whatever the load flags say.
            BsDesign BsDs = new BsDesign("常時", BsData.BPLLX, BsData.BPLLY);
            BsDataList.Add(BsDs);

            // HasFlag tests single bits of LwType, so several short-term loads can be active
            // together; with earthquake and wind set, the rows are 常時, 地震L, 地震R, 風圧力L, 風圧力R in
            // that order.
            if (Cmn.LwType.HasFlag(ShortLoad.Eearth))
            {
                BsDs = new BsDesign("地震L", BsData.BPEXL, BsData.BPEYL);
                BsDataList.Add(BsDs);

                BsDs = new BsDesign("地震R", BsData.BPEXR, BsData.BPEYR);
                BsDataList.Add(BsDs);
            }

            if (Cmn.LwType.HasFlag(ShortLoad.Wind))
            {
                BsDs = new BsDesign("風圧力L", BsData.BPWXL, BsData.BPWYL);
                BsDataList.Add(BsDs);

                BsDs = new BsDesign("風圧力R", BsData.BPWXR, BsData.BPWYR);
                BsDataList.Add(BsDs);
            }
            // A snow row is made when Snow is among the short-term loads or when LsType is
            // Snow.Large, even if the Snow flag is off.
            if (Cmn.LwType.HasFlag(ShortLoad.Snow) || Cmn.LsType == Snow.Large)
            {
                BsDs = new BsDesign("積雪", BsData.BPLSX, BsData.BPLSY);
                BsDataList.Add(BsDs);
            }

            // The ultimate pair needs both Route3 and the earthquake flag; Route3 without
            // earthquake adds nothing. With every condition true the list holds eight rows.
            if (Cmn.Route == Design.Route3 && Cmn.LwType.HasFlag(ShortLoad.Eearth))
            {
                BsDs = new BsDesign("終局L", BsData.BPUXL, BsData.BPUYL);
                BsDataList.Add(BsDs);

                BsDs = new BsDesign("終局R", BsData.BPUXR, BsData.BPUYR);
                BsDataList.Add(BsDs);
            }

            return (0);
        }

        /// <summary>
        /// データをコピーする
        /// </summary>
        /// <param name="BpX"></param>
        /// <param name="BpY"></param>
        private void Copy(StressSetData BpX, StressSetData BpY)
        {
            // Reverses the constructor's mapping and touches only these six members, so any other
            // data in the two StressSetData objects keeps its value.
            BpX.Ni = Nx;
            BpX.Mxi = Mx;
            BpX.Qxi = Qx;
            BpY.Ni = Ny;
            BpY.Myi = My;
            BpY.Qyi = Qy;
        }

        /// <summary>
        /// DataGridView の BindingSource から取り出し データに代入する
        /// </summary>
        /// <param name="BsData"></param>
        /// <param name="BsDataList"></param>
        /// <returns></returns>
        public static void BsListToISData(CommonDesign Cmn, BaseStressData BsData, List<BsDesign> BsDataList)
        {
            BsDesign BsDs;
            // Each row is looked up by its Case label with FirstOrDefault, so a missing row is
            // skipped and the model keeps its old values, and if a label is duplicated only the
            // first row is written back.
            BsDs = BsDataList.FirstOrDefault(b => b.Case == "常時");
            if (BsDs != null) BsDs.Copy(BsData.BPLLX, BsData.BPLLY);

            // The same conditions as ISDataToBsList gate each case, so a row whose condition is
            // false at this call is not copied even if it is in the list.
            if (Cmn.LwType.HasFlag(ShortLoad.Eearth))
            {
                BsDesign BsDsL = BsDataList.FirstOrDefault(b => b.Case == "地震L");
                if (BsDsL != null) BsDsL.Copy(BsData.BPEXL, BsData.BPEYL);

                BsDesign BsDsR = BsDataList.FirstOrDefault(b => b.Case == "地震R");
                if (BsDsR != null) BsDsR.Copy(BsData.BPEXR, BsData.BPEYR);
            }

            if (Cmn.LwType.HasFlag(ShortLoad.Wind))
            {
                BsDesign BsDw = BsDataList.FirstOrDefault(b => b.Case == "風圧力L");
                if (BsDw != null) BsDw.Copy(BsData.BPWXL, BsData.BPWYL);

                BsDesign BsDh = BsDataList.FirstOrDefault(b => b.Case == "風圧力R");
                if (BsDh != null) BsDh.Copy(BsData.BPWXR, BsData.BPWYR);
            }

            if (Cmn.LwType.HasFlag(ShortLoad.Snow) || Cmn.LsType == Snow.Large)
            {
                BsDesign BsDp = BsDataList.FirstOrDefault(b => b.Case == "積雪");
                if (BsDp != null) BsDp.Copy(BsData.BPLSX, BsData.BPLSY);
            }

            if (Cmn.Route == Design.Route3 && Cmn.LwType.HasFlag(ShortLoad.Eearth))
            {
                BsDesign BsDuL = BsDataList.FirstOrDefault(b => b.Case == "終局L");
                if (BsDuL != null) BsDuL.Copy(BsData.BPUXL, BsData.BPUYL);
                BsDesign BsDuR = BsDataList.FirstOrDefault(b => b.Case == "終局R");
                if (BsDuR != null) BsDuR.Copy(BsData.BPUXR, BsData.BPUYR);
            }
        }


        /// <summary>
        /// Returns -1 when Dgv is null and 0 otherwise; Bs itself is not checked. The first
        /// argument of each makeTextColumn call is the property name of BsDesign it shows, so
        /// renaming a property means changing the matching string here.
        /// </summary>
        public static int toDesignDataGridView(BindingSource Bs, DataGridView Dgv)
        {
            if (Dgv == null) return (-1);

            // Turning off automatic columns before setting DataSource stops the grid from adding
            // one column per public property on top of the ones defined below.
            Dgv.AutoGenerateColumns = false;
            Dgv.DataSource = Bs;

            // Removes columns left by an earlier call, so calling this again does not double them.
            if (Dgv.Columns.Count > 0) Dgv.Columns.Clear();

            // The Case column gets true as the second argument while the six stress columns get
            // false; those stress values are what BsListToISData later reads back from the list.
            Dgv.Columns.Add(ISDPDgv.makeTextColumn("Case", true, 50, DataGridViewContentAlignment.NotSet, "ケース", ""));
            Dgv.Columns.Add(ISDPDgv.makeTextColumn("Nx", false, 55, DataGridViewContentAlignment.MiddleRight, "Nx", ""));
            Dgv.Columns.Add(ISDPDgv.makeTextColumn("Mx", false, 55, DataGridViewContentAlignment.MiddleRight, "Mx", ""));
            Dgv.Columns.Add(ISDPDgv.makeTextColumn("Qx", false, 55, DataGridViewContentAlignment.MiddleRight, "Qx", ""));
            Dgv.Columns.Add(ISDPDgv.makeTextColumn("Ny", false, 55, DataGridViewContentAlignment.MiddleRight, "Ny", ""));
            Dgv.Columns.Add(ISDPDgv.makeTextColumn("My", false, 55, DataGridViewContentAlignment.MiddleRight, "My", ""));
            Dgv.Columns.Add(ISDPDgv.makeTextColumn("Qy", false, 55, DataGridViewContentAlignment.MiddleRight, "Qy", ""));

            return (0);
        }
    }


    /// <summary>
    /// Stress CalcDetail用
    /// </summary>
    public class BsStress
    {
        /// <summary>
        /// Lcase is filled from the source's Type and Case from its Name2; Flag holds display text,
        /// not the raw flag.
        /// </summary>
        public string Lcase { get; set; }
        public string Case { get; set; }
        public double N { get; set; }
        /// <summary>
        /// Only the X-direction moment and shear (Mxi, Qxi) are carried here; Myi and Qyi are not
        /// shown.
        /// </summary>
        public double M { get; set; }
        public double Q { get; set; }
        public string Flag { get; set; }

        public BsStress()
        {
            Lcase = "";
            Case = "";
            N = M = Q = 0;
            Flag = "";
        }

        public BsStress(StressSetData SsData)
        {
            Lcase = SsData.Type;
            Case = SsData.Name2;
            N = SsData.Ni;
            M = SsData.Mxi;
            Q = SsData.Qxi;
            // The raw flag is turned into its display text by ISBapp.StressFlagToString.
            Flag = ISBapp.StressFlagToString(SsData.flag);
        }

        /// <summary>
        /// List に初期値を代入する
        /// </summary>
        /// <param name="DStress"></param>
        /// <param name="BsStressList"></param>
        /// <returns></returns>
        public static void ISDataToBsList(List<StressSetData> DStress, List<BsStress> BsStressList)
        {
            // Clears, then adds one row per StressSetData in input order; an empty DStress gives
            // an empty list. This class has no method that copies rows back, so the values here
            // only flow one way.
            BsStressList.Clear();

            DStress.ForEach(ds =>
            {
                BsStress BsSs = new BsStress(ds);
                BsStressList.Add(BsSs);
            });
        }

        /// <summary>
        /// Every column is built with true as the second argument, and the Lcase column has an
        /// empty header; returns -1 for a null grid and 0 otherwise.
        /// </summary>
        public static int toStressGridView(BindingSource Bs, DataGridView Dgv)
        {
            if (Dgv == null) return (-1);

            Dgv.AutoGenerateColumns = false;
            Dgv.DataSource = Bs;

            if (Dgv.Columns.Count > 0) Dgv.Columns.Clear();

            Dgv.Columns.Add(ISDPDgv.makeTextColumn("Lcase", true, 45, DataGridViewContentAlignment.NotSet, "", ""));
            Dgv.Columns.Add(ISDPDgv.makeTextColumn("Case", true, 100, DataGridViewContentAlignment.NotSet, "ケース", ""));
            Dgv.Columns.Add(ISDPDgv.makeTextColumn("N", true, 60, DataGridViewContentAlignment.MiddleRight, "N", ""));
            Dgv.Columns.Add(ISDPDgv.makeTextColumn("M", true, 60, DataGridViewContentAlignment.MiddleRight, "M", ""));
            Dgv.Columns.Add(ISDPDgv.makeTextColumn("Q", true, 60, DataGridViewContentAlignment.MiddleRight, "Q", ""));
            Dgv.Columns.Add(ISDPDgv.makeTextColumn("Flag", true, 55, DataGridViewContentAlignment.MiddleCenter, "判定", ""));

            return (0);
        }
    }

    /// <summary>
    /// 終局応力の垂直材の軸心に対する判定クラス
    /// </summary>
    public class BsUstress
    {
        /// <summary>
        /// Holds one ultimate-stress check per row: moment values with their result in Flag1 and
        /// shear values with their result in Flag2.
        /// </summary>
        public string Lcase { get; set; }
        public string Case { get; set; }
        public double N { get; set; }
        public double Mu { get; set; }
        public double aMpc { get; set; }
        public double Mpc { get; set; }
        public string Flag1 { get; set; }
        public double absQ { get; set; }
        public double Qu { get; set; }
        public string Flag2 { get; set; }

        public BsUstress()
        {
            Lcase = "";
            Case = "";
            N = Mu = aMpc = Mpc = absQ = Qu = 0;
            Flag1 = Flag2 = "";
        }

        /// <summary>
        /// The values shown are read from Ud, a new UStressSetData filled by copyConvNTokN from
        /// UsData, not from UsData itself.
        /// </summary>
        public BsUstress(UStressSetData UsData)
        {
            UStressSetData Ud = new UStressSetData();
            Ud.copyConvNTokN(UsData);
            Lcase = Ud.Name;
            Case = Ud.Name2;
            N = Ud.N;
            Mu = Ud.Mu;
            aMpc = Ud.aMpc;
            Mpc = Ud.Mpc;
            // Flag1 and Flag2 both come from the same Ud.flag, turned into text by the moment and
            // shear converters respectively.
            Flag1 = ISBapp.UStressFlagM_ToString(Ud.flag);
            // absQ takes Ud.Q as it stands; no absolute value is computed in this constructor.
            absQ = Ud.Q;
            Qu = Ud.Qu;
            Flag2 = ISBapp.UStressFlagQ_ToString(Ud.flag);
        }

        /// <summary>
        /// The list is always cleared first and then left empty when ISBapp.showUstressDGV(Cmd) is
        /// false. Otherwise only entries whose Name contains 終局 are kept, in input order; for names
        /// 常時, 地震L and 終局L, a single row results.
        /// </summary>
        public static void ISDataToBsList(CommonDesign Cmd, List<UStressSetData> USData, List<BsUstress> BsUstressList)
        {
            BsUstressList.Clear();
            if (ISBapp.showUstressDGV(Cmd) == false) return;

            foreach (var U in USData)
            {
                if (U.Name.Contains("終局") == false) continue;

                BsUstress BsUd = new BsUstress(U);
                BsUstressList.Add(BsUd);
            }
        }

        /// <summary>
        /// The aMpc property is shown under the header αMpc, and both check columns use the same 判定
        /// header, told apart only by their position after Mpc and after Qu.
        /// </summary>
        public static int toUStressGridView(BindingSource Bs, DataGridView Dgv)
        {
            if (Dgv == null) return (-1);

            Dgv.AutoGenerateColumns = false;
            Dgv.DataSource = Bs;

            if (Dgv.Columns.Count > 0) Dgv.Columns.Clear();

            Dgv.Columns.Add(ISDPDgv.makeTextColumn("Lcase", true, 45, DataGridViewContentAlignment.NotSet, "", ""));
            Dgv.Columns.Add(ISDPDgv.makeTextColumn("Case", true, 120, DataGridViewContentAlignment.NotSet, "ケース", ""));
            Dgv.Columns.Add(ISDPDgv.makeTextColumn("N", true, 55, DataGridViewContentAlignment.MiddleRight, "N", ""));
            Dgv.Columns.Add(ISDPDgv.makeTextColumn("Mu", true, 55, DataGridViewContentAlignment.MiddleRight, "Mu", ""));
            Dgv.Columns.Add(ISDPDgv.makeTextColumn("aMpc", true, 55, DataGridViewContentAlignment.MiddleRight, "αMpc", ""));
            Dgv.Columns.Add(ISDPDgv.makeTextColumn("Mpc", true, 55, DataGridViewContentAlignment.MiddleRight, "Mpc", ""));
            Dgv.Columns.Add(ISDPDgv.makeTextColumn("Flag1", true, 55, DataGridViewContentAlignment.MiddleCenter, "判定", ""));
            Dgv.Columns.Add(ISDPDgv.makeTextColumn("absQ", true, 55, DataGridViewContentAlignment.MiddleRight, "ABS(Q)", ""));
            Dgv.Columns.Add(ISDPDgv.makeTextColumn("Qu", true, 55, DataGridViewContentAlignment.MiddleRight, "Qu", ""));
            Dgv.Columns.Add(ISDPDgv.makeTextColumn("Flag2", true, 55, DataGridViewContentAlignment.MiddleCenter, "判定", ""));

            return (0);
        }
    }

    /// <summary>
    /// Brace用
    /// </summary>
    public class BsBrace
    {
        /// <summary>
        /// Parts is a display label for the brace position; the four numbers come from the matching
        /// BraceSet members thetaV, h, L1 and delta.
        /// </summary>
        public string Parts { get; set; }
        public double ThetaV { get; set; }
        public double h { get; set; }
        public double L1 { get; set; }
        public double delta { get; set; }
        public string Btn { get; set; }

        public BsBrace()
        {
            Parts = "";
            ThetaV = h = L1 = delta = 0;
            Btn = "";
        }

        public BsBrace(string Parts, BraceSet BrSet)
        {
            this.Parts = Parts;
            ThetaV = BrSet.thetaV;
            h = BrSet.h;
            L1 = BrSet.L1;
            delta = BrSet.delta;
            // Btn only supplies the text 選択 for the button cell bound to it and carries no design
            // data.
            Btn = "選択";
        }

        /// <summary>
        /// List に初期値を代入する
        /// </summary>
        /// <param name="Data"></param>
        /// <param name="BrDataList"></param>
        public static void ISDataToBsList(ISData Data, List<BsBrace> BrDataList)
        {
            // Always produces exactly four rows in a fixed order (X 右, X 左, Y 上, Y 下), each read
            // from its own BraceSet on Data.
            BrDataList.Clear();

            var BraceObj = new BsBrace("X 右", Data.BrDataXR);
            BrDataList.Add(BraceObj);

            BraceObj = new BsBrace("X 左", Data.BrDataXL);
            BrDataList.Add(BraceObj);

            BraceObj = new BsBrace("Y 上", Data.BrDataYU);
            BrDataList.Add(BraceObj);

            BraceObj = new BsBrace("Y 下", Data.BrDataYD);
            BrDataList.Add(BraceObj);
        }

        /// <summary>
        /// The last five columns bound to data use makeTextColumn, with a longer text for angle, h,
        /// L1 and δ, where h and L1 are in mm; the Btn property gets a button column from
        /// makeButtunColumn instead.
        /// </summary>
        public static int toSetBraceGridView(BindingSource Bs, DataGridView Dgv)
        {
            if (Dgv == null) return (-1);

            Dgv.AutoGenerateColumns = false;
            Dgv.DataSource = Bs;

            if (Dgv.Columns.Count > 0) Dgv.Columns.Clear();

            Dgv.Columns.Add(ISDPDgv.makeTextColumn("Parts", true, 50, DataGridViewContentAlignment.MiddleCenter, "部位", ""));
            Dgv.Columns.Add(ISDPDgv.makeTextColumn("ThetaV", true, 45, DataGridViewContentAlignment.MiddleRight, "角度", "ブレース鉛直方向角度（水平面からの角度）"));
            Dgv.Columns.Add(ISDPDgv.makeTextColumn("h", true, 45, DataGridViewContentAlignment.MiddleRight, "h", "h：ブレース取り付けの高さ方向の偏心寸法(mm)"));
            Dgv.Columns.Add(ISDPDgv.makeTextColumn("L1", true, 45, DataGridViewContentAlignment.MiddleRight, "L1", "L1：ブレース材の軸心とベースプレート心までの距離(mm)"));
            Dgv.Columns.Add(ISDPDgv.makeTextColumn("delta", true, 45, DataGridViewContentAlignment.MiddleRight, "δ", "δ：平面割増係数"));
            Dgv.Columns.Add(ISDPDgv.makeButtunColumn("Btn", true, 45, DataGridViewContentAlignment.MiddleCenter, "設定", "方向設定"));

            return (0);
        }
    }

    /// <summary>
    /// Brace 応力設計用ブレースベース応力クラス
    /// </summary>
    public class BsBraceStress
    {
        public string Case { get; set; }
        public double Nx { get; set; }
        public double Mx { get; set; }
        public double Qx { get; set; }
        public double Ny { get; set; }
        public double My { get; set; }
        public double Qy { get; set; }
        /// <summary>
        /// Parts tags every row with the brace position passed in as DirPrats, so rows for several
        /// positions can share one list and still be told apart when written back.
        /// </summary>
        public string Parts { get; set; }

        public BsBraceStress()
        {
            Case = "";
            Nx = Mx = Qx = 0;
            Ny = My = Qy = 0;
            Parts = "";
        }

        /// <summary>
        /// As in BsDesign, the X values come from BpX's Ni, Mxi, Qxi and the Y values from BpY's
        /// Ni, Myi, Qyi, copied by value.
        /// </summary>
        public BsBraceStress(string Case, BraceData BpX, BraceData BpY,string DirPrats)
        {
            this.Case = Case;
            Nx = BpX.Ni;
            Mx = BpX.Mxi;
            Qx = BpX.Qxi;
            Ny = BpY.Ni;
            My = BpY.Myi;
            Qy = BpY.Qyi;
            Parts = DirPrats;
        }

        /// <summary>
        /// DataGridView の BindingSource に代入する  Listに変換する
        /// </summary>
        /// <param name="Cmn"></param>
        /// <param name="BsData"></param>
        /// <param name="BraceStressList"></param>
        /// <param name="DirPrats"></param>
        /// <returns></returns>
        public static void ISDataToBsList(CommonDesign Cmn, BraceSet BsData, List<BsBraceStress> BraceStressList, string DirPrats)
        {
            // Returns without adding anything when BsData.HasBraceSet() is false. Unlike
            // BsDesign.ISDataToBsList this method never clears the list, so rows from earlier
            // calls stay and calls for several positions accumulate in one list.
            if (BsData.HasBraceSet() == false) return;

            BsBraceStress Bss = new BsBraceStress("常時", BsData.brLLX, BsData.brLLY, DirPrats);
            BraceStressList.Add(Bss);

            // The case set follows the same rules as for BsDesign: earthquake and wind pairs by
            // LwType flags, snow by flag or Snow.Large, and ultimate rows only for Route3 with
            // earthquake.
            if (Cmn.LwType.HasFlag(ShortLoad.Eearth))
            {
                Bss = new BsBraceStress("地震L", BsData.brEXL, BsData.brEYL, DirPrats);
                BraceStressList.Add(Bss);

                Bss = new BsBraceStress("地震R", BsData.brEXR, BsData.brEYR, DirPrats);
                BraceStressList.Add(Bss);
            }

            if (Cmn.LwType.HasFlag(ShortLoad.Wind))
            {
                Bss = new BsBraceStress("風圧力L", BsData.brWXL, BsData.brWYL, DirPrats);
                BraceStressList.Add(Bss);

                Bss = new BsBraceStress("風圧力R", BsData.brWXR, BsData.brWYR, DirPrats);
                BraceStressList.Add(Bss);
            }
            if (Cmn.LwType.HasFlag(ShortLoad.Snow) || Cmn.LsType == Snow.Large)
            {
                Bss = new BsBraceStress("積雪", BsData.brLSX, BsData.brLSY, DirPrats);
                BraceStressList.Add(Bss);
            }

            if (Cmn.Route == Design.Route3 && Cmn.LwType.HasFlag(ShortLoad.Eearth))
            {
                Bss = new BsBraceStress("終局L", BsData.brUXL, BsData.brUYL, DirPrats);
                BraceStressList.Add(Bss);

                Bss = new BsBraceStress("終局R", BsData.brUXR, BsData.brUYR, DirPrats);
                BraceStressList.Add(Bss);
            }
        }

        /// <summary>
        /// データをコピーする
        /// </summary>
        /// <param name="BpX"></param>
        /// <param name="BpY"></param>
        private void Copy(BraceData BpX, BraceData BpY)
        {
            // Writes the six edited values into the two BraceData objects, the reverse of the
            // constructor; their other members are left unchanged.
            BpX.Ni = Nx;
            BpX.Mxi = Mx;
            BpX.Qxi = Qx;
            BpY.Ni = Ny;
            BpY.Myi = My;
            BpY.Qyi = Qy;
        }


        /// <summary>
        /// DataGridView の BindingSource から取り出し データに代入する
        /// </summary>
        /// <param name="Cmn"></param>
        /// <param name="BsData"></param>
        /// <param name="BraceStressList"></param>
        /// <param name="DirPrats"></param>
        /// <returns></returns>
        public static void BsListToISData(CommonDesign Cmn, BraceSet BsData, List<BsBraceStress> BraceStressList,string DirPrats)
        {
            BsBraceStress Bsc;

            // A row must match both the Case label and Parts equal to DirPrats, so only that
            // position's rows reach BsData; for each label, the first match wins and a missing row
            // leaves the model values as they were.
            Bsc = BraceStressList.FirstOrDefault(b => b.Case == "常時" && b.Parts == DirPrats);
            if (Bsc != null) Bsc.Copy(BsData.brLLX, BsData.brLLY);

            if (Cmn.LwType.HasFlag(ShortLoad.Eearth))
            {
                BsBraceStress BsDeL = BraceStressList.FirstOrDefault(b => b.Case == "地震L" && b.Parts == DirPrats);
                if (BsDeL != null) BsDeL.Copy(BsData.brEXL, BsData.brEYL);

                BsBraceStress BsDeR = BraceStressList.FirstOrDefault(b => b.Case == "地震R" && b.Parts == DirPrats);
                if (BsDeR != null) BsDeR.Copy(BsData.brEXR, BsData.brEYR);
            }

            if (Cmn.LwType.HasFlag(ShortLoad.Wind))
            {
                BsBraceStress BsDw = BraceStressList.FirstOrDefault(b => b.Case == "風圧力L" && b.Parts == DirPrats);
                if (BsDw != null) BsDw.Copy(BsData.brWXL, BsData.brWYL);

                BsBraceStress BsDh = BraceStressList.FirstOrDefault(b => b.Case == "風圧力R" && b.Parts == DirPrats);
                if (BsDh != null) BsDh.Copy(BsData.brWXR, BsData.brWYR);
            }

            if (Cmn.LwType.HasFlag(ShortLoad.Snow) || Cmn.LsType == Snow.Large)
            {
                BsBraceStress BsDp = BraceStressList.FirstOrDefault(b => b.Case == "積雪" && b.Parts == DirPrats);
                if (BsDp != null) BsDp.Copy(BsData.brLSX, BsData.brLSY);
            }

            // Same gating as ISDataToBsList: with Route3 but no earthquake flag, the 終局 rows are
            // not copied even if the list contains them.
            if (Cmn.Route == Design.Route3 && Cmn.LwType.HasFlag(ShortLoad.Eearth))
            {
                BsBraceStress BsDuL = BraceStressList.FirstOrDefault(b => b.Case == "終局L" && b.Parts == DirPrats);
                if (BsDuL != null) BsDuL.Copy(BsData.brUXL, BsData.brUYL);
                BsBraceStress BsDuR = BraceStressList.FirstOrDefault(b => b.Case == "終局R" && b.Parts == DirPrats);
                if (BsDuR != null) BsDuR.Copy(BsData.brUXR, BsData.brUYR);
            }
        }

        /// <summary>
        /// Same layout as the BsDesign grid with narrower stress columns, plus a Parts column at
        /// the end so rows from different brace positions can be told apart.
        /// </summary>
        public static int toBraceStressGridView(BindingSource Bs, DataGridView Dgv)
        {
            if (Dgv == null) return (-1);

            Dgv.AutoGenerateColumns = false;
            Dgv.DataSource = Bs;

            if (Dgv.Columns.Count > 0) Dgv.Columns.Clear();

            Dgv.Columns.Add(ISDPDgv.makeTextColumn("Case", true, 50, DataGridViewContentAlignment.NotSet, "ケース", ""));
            Dgv.Columns.Add(ISDPDgv.makeTextColumn("Nx", false, 45, DataGridViewContentAlignment.MiddleRight, "Nx", ""));
            Dgv.Columns.Add(ISDPDgv.makeTextColumn("Mx", false, 45, DataGridViewContentAlignment.MiddleRight, "Mx", ""));
            Dgv.Columns.Add(ISDPDgv.makeTextColumn("Qx", false, 45, DataGridViewContentAlignment.MiddleRight, "Qx", ""));
            Dgv.Columns.Add(ISDPDgv.makeTextColumn("Ny", false, 45, DataGridViewContentAlignment.MiddleRight, "Ny", ""));
            Dgv.Columns.Add(ISDPDgv.makeTextColumn("My", false, 45, DataGridViewContentAlignment.MiddleRight, "My", ""));
            Dgv.Columns.Add(ISDPDgv.makeTextColumn("Qy", false, 45, DataGridViewContentAlignment.MiddleRight, "Qy", ""));
            Dgv.Columns.Add(ISDPDgv.makeTextColumn("Parts", true, 60, DataGridViewContentAlignment.MiddleCenter, "部位", ""));

            return (0);
        }
    }

    /// <summary>
    /// せん断耐力用
    /// </summary>
    public class BsQstress
    {
        public string Lcase { get; set; }
        public string Case { get; set; }
        /// <summary>
        /// absQ comes from Ud.Q and Q from Ud.Qu, which the grid shows under the header せん断耐力, so
        /// the property named Q holds the Qu value.
        /// </summary>
        public double absQ { get; set; }
        public double Q { get; set; }
        public string Flag { get; set; }

        public BsQstress()
        {
            Lcase = "";
            Case = "";
            absQ = Q = 0;
            Flag = "";
        }

        public BsQstress(UStressSetData UsData)
        {
            // As in BsUstress, the row reads from a new UStressSetData filled by copyConvNTokN
            // rather than from UsData directly.
            UStressSetData Ud = new UStressSetData();
            Ud.copyConvNTokN(UsData);
            Lcase = Ud.Name;
            Case = Ud.Name2;
            absQ = Ud.Q;
            Q = Ud.Qu;

            Flag = ISBapp.UStressFlagQ_ToString(Ud.flag);
        }

        /// <summary>
        /// Clears the list, then adds one row for every entry in input order; unlike BsUstress
        /// there is no 終局 name filter and no display condition.
        /// </summary>
        public static void ISDataToBsList(List<UStressSetData> USData, List<BsQstress> BraceQStressList)
        {
            BraceQStressList.Clear();

            USData.ForEach(us =>
            {
                BsQstress BsUd = new BsQstress(us);
                BraceQStressList.Add(BsUd);
            });
        }

        /// <summary>
        /// Returns -1 for a null grid and 0 otherwise; every column is built with true as the
        /// second argument, and the Lcase header is left empty.
        /// </summary>
        public static int toQStressGridView(BindingSource Bs, DataGridView Dgv)
        {
            if (Dgv == null) return (-1);

            Dgv.AutoGenerateColumns = false;
            Dgv.DataSource = Bs;

            if (Dgv.Columns.Count > 0) Dgv.Columns.Clear();

            Dgv.Columns.Add(ISDPDgv.makeTextColumn("Lcase", true, 38, DataGridViewContentAlignment.NotSet, "", ""));
            Dgv.Columns.Add(ISDPDgv.makeTextColumn("Case", true, 48, DataGridViewContentAlignment.NotSet, "ケース", ""));
            Dgv.Columns.Add(ISDPDgv.makeTextColumn("absQ", true, 50, DataGridViewContentAlignment.MiddleRight, "ABS(Q)", ""));
            Dgv.Columns.Add(ISDPDgv.makeTextColumn("Q", true, 67, DataGridViewContentAlignment.MiddleRight, "せん断耐力", ""));
            Dgv.Columns.Add(ISDPDgv.makeTextColumn("Flag", true, 45, DataGridViewContentAlignment.MiddleCenter, "判定", ""));

            return (0);
        }
    }
}
