/*
 * Builds the moment–axial force (M–N) outlines that the graph shows for a column base plate and
 * for the column section itself, for the long-term, short-term and ultimate load cases.
 * GraphCurveCalc is the entry point. It resets the static IsCalcL/IsCalcS/IsCalcU gates, picks
 * builders by column shape (square or circular tube, concrete-filled square tube, or H section in
 * either orientation), and writes into the curve lists held by ISData. Base-plate curves come from
 * a GraphCalc instance that copies bolt and plate values out of TelriLixDB and passes them to
 * TelriLix.make_IS_Base_SC_MN_curve_SI. Column curves are computed here from section properties
 * and steel strengths. Points are stored as (M in kNm, N in kN), and when log.IsMNCurve is set the
 * inputs and points are appended to a Shift-JIS text file on the desktop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Microsoft.VisualBasic.CompilerServices;
using System.IO;

namespace VALVONEX
{
    /// <summary>
    /// One set of base-plate inputs for a single curve calculation. getBpCS or getBpH fills the
    /// public fields, and SetBpMNCurve and checkMNCurve then read them. Each SetBpMNCurve_* caller
    /// creates a fresh instance, so no values carry over from an earlier column or axis.
    /// </summary>
    public class GraphCalc
    {
        private const int MNSAMPLING = 50;

        /// <summary>
        /// Gates for the long-term, short-term and ultimate cases, shared by every curve builder in
        /// this class. A builder skips a case whose gate is false and leaves that list as it was.
        /// Every assignment in this class sets them to true, so each call rebuilds all three cases.
        /// </summary>
        private static bool IsCalcL;
        private static bool IsCalcS;
        private static bool IsCalcU;

        /// <summary>
        /// Base-plate code copied from TelriLixDB.code. It is passed through unchanged as the last
        /// argument of each curve routine call.
        /// </summary>
        public string bpcode;

        /// <summary>
        /// Outer and inner anchor-bolt counts. getBpH picks the strong-axis (S) or weak-axis (W)
        /// pair, and sets the inner count to zero on the weak axis.
        /// </summary>
        public int nboltno;
        public int nboltni;
        /// <summary>
        /// The short-term and ultimate calls use Fc as stored. The long-term call ignores this
        /// field and passes the lower of the column's Mcon and the database FcMax.
        /// </summary>
        public double Fc;
        public double F;
        /// <summary>
        /// Plate dimensions in the order the curve routine receives them. getBpH swaps them for the
        /// strong axis, so there B holds the plate length and D the width.
        /// </summary>
        public double B;
        public double D;
        /// <summary>
        /// Distances between the outer (Dt1) and inner (Dt2) bolt rows, each twice the database
        /// edge value. getBpH can overwrite both depending on axis and bolt style.
        /// </summary>
        public double Dt1;
        public double Dt2;
        /// <summary>
        /// Bolt areas per case: the long-term and short-term calls take AB_Ae, the ultimate call
        /// takes AB_Ab.
        /// </summary>
        public double AbL;
        public double AbS;
        public double AbU;
        /// <summary>
        /// ks goes to the long-term and short-term calls, k to the ultimate call. w goes to the
        /// short-term and ultimate calls. wl is fixed at 1.0 and takes the place of w in the
        /// long-term call.
        /// </summary>
        public Double k;
        public Double ks;
        public Double w;
        public Double wl;

        /// <summary>
        /// Plate width kept apart from B, because getBpH may swap B and D. SetBpMNCurve sizes its
        /// output arrays from this field, not from B.
        /// </summary>
        private double BxCalc;


        /// <summary>
        /// All three load cases start enabled, so curves are built for every case even before an
        /// entry point resets the gates.
        /// </summary>
        static GraphCalc()
        {
            GraphCalc.IsCalcL = true;
            GraphCalc.IsCalcS = true;
            GraphCalc.IsCalcU = true;
        }

        /// <summary>
        /// Zeroes every numeric input and clears bpcode. The fields hold real values only after
        /// getBpCS or getBpH has run.
        /// </summary>
        public GraphCalc()
        {
            this.bpcode = "";
            this.nboltno = 0;
            this.nboltni = 0;
            this.Fc = 0.0;
            this.F = 0.0;
            this.B = 0.0;
            this.D = 0.0;
            this.Dt1 = 0.0;
            this.Dt2 = 0.0;
            this.AbL = 0.0;
            this.AbS = 0.0;
            this.AbU = 0.0;
            this.k = 0.0;
            this.ks = 0.0;
            this.w = 0.0;
            this.wl = 0.0;
            this.BxCalc = 0.0;
        }

        /// <summary>
        /// グラフ描画用パラメータ情報セット（角形鋼管角、円形鋼管）
        /// </summary>
        public void getBpCS(TelriLixDB BpDB)
        {
            // Used for square and circular tubes. The strong-axis (S) bolt counts are always
            // taken, and B and D stay in database order.
            bpcode = BpDB.code;

            //アンカーボルトの外側・内側の本数取得
            nboltno = BpDB.nbolt_noS;
            nboltni = BpDB.nbolt_niS;

            //短期と長期の区別は引数で行われる
            Fc = BpDB.Fc;
            F = BpDB.AB_Fvalue;

            B = BpDB.Bp_Width;
            D = BpDB.Bp_Length;

            // Both row distances are doubled from the database values. Example: AB_c1 = 200 and
            // AB_c2 = 120 give Dt1 = 400 and Dt2 = 240.
            Dt1 = BpDB.AB_c1 * 2;
            Dt2 = BpDB.AB_c2 * 2;
            AbL = BpDB.AB_Ae;
            AbS = BpDB.AB_Ae;
            AbU = BpDB.AB_Ab;

            
            k = BpDB.k;
            ks = BpDB.shortReduction;
            w = BpDB.w;
            // The long-term call receives wl instead of w, so the inner-bolt factor is 1.0 in that
            // case whatever the database holds.
            wl = 1.0;

            // Recorded from the width directly, so the array size in SetBpMNCurve follows
            // Bp_Width.
            BxCalc = BpDB.Bp_Width;
        }

        /// <summary>
        /// グラフ描画用パラメータ情報セット（H形鋼）
        /// IsStrongAxis: trueならX方向強軸
        /// </summary>
        public void getBpH(TelriLixDB BpDB, bool IsStrongAxis)
        {
            // Loads the same values as getBpCS. It then adjusts the bolt rows and the plate
            // orientation for the H-section axis chosen by IsStrongAxis.
            bpcode = BpDB.code;

            //アンカーボルトの外側・内側の本数取得
            if (IsStrongAxis)
            {
                nboltno = BpDB.nbolt_noS;
                nboltni = BpDB.nbolt_niS;
            }
            else
            {
                nboltno = BpDB.nbolt_noW;
                nboltni = BpDB.nbolt_niW;
            }

            //短期と長期の区別は引数で行われる
            Fc = BpDB.Fc;
            F = BpDB.AB_Fvalue;

            B = BpDB.Bp_Width;
            D = BpDB.Bp_Length;

            Dt1 = BpDB.AB_c1 * 2;
            Dt2 = BpDB.AB_c2 * 2;
            AbL = BpDB.AB_Ae;
            AbS = BpDB.AB_Ae;
            AbU = BpDB.AB_Ab;

            k = BpDB.k;
            ks = BpDB.shortReduction;
            w = BpDB.w;
            wl = 1.0;

            // Taken before the swap below. On the strong axis the array size therefore still
            // follows Bp_Width, even though B then holds the length.
            BxCalc = BpDB.Bp_Width;

            // On the strong axis the inner row distance is kept only for bolt style "F". On the
            // weak axis the inner distance becomes the only row and the inner bolt count is
            // dropped. Example with AB_c1 = 200 and AB_c2 = 120: strong axis with style "F" keeps
            // Dt1 = 400 and Dt2 = 240; any other style gives Dt2 = 0; the weak axis gives Dt1 =
            // 240, Dt2 = 0 and nboltni = 0.
            string s = BpDB.nboltStyle;
            if (IsStrongAxis)
            {
                if (s != "F")
                {
                    Dt2 = 0;
                }
            }
            else
            {
                Dt1 = Dt2;
                Dt2 = 0;
                nboltni = 0;
            }
            // On the strong axis B and D are exchanged, so B carries Bp_Length and D carries
            // Bp_Width. The weak axis keeps database order.
            if (IsStrongAxis)
            {
                utl.Swap<double>(ref B, ref D);
            }
        }

        /// <summary>
        /// 限界軸力の取得
        /// IsDrawLine: trueならkN単位のまま返す
        /// </summary>
        public static int LimitedForce(ISData Data, bool IsDrawLine, ref double NcS, ref double NcL)
        {
            // Return codes: -1 when Data is null, 1 when IsDrawLine is set and the stored values
            // come back unchanged, and 0 after both values are multiplied by 1000. NcS always
            // receives an LAF_Saxis value and NcL an LAF_Uaxis value.
            if (Data == null)
                return -1;

            TelriLixDB BpDB = Data.BpDB;
            ColumnDesign Clm = Data.Clm;

            // Tubes read the S-suffixed values. For H sections the pair depends on orientation and
            // GraphDraw.IsYarea: Hx with IsYarea, or Hy without it, reads the W values, and the
            // other two combinations read the S values. An H type other than Hx or Hy matches no
            // branch, so NcS and NcL keep whatever the caller passed.
            if (!ISbAppEx.IsHsection(Clm.SteelType))
            {
                NcS = BpDB.LAF_SaxisS;
                NcL = BpDB.LAF_UaxisS;
            }
            else if (Clm.SteelType == Column.Hx)
            {
                if (GraphDraw.IsYarea)
                {
                    NcS = BpDB.LAF_SaxisW;
                    NcL = BpDB.LAF_UaxisW;
                }
                else
                {
                    NcS = BpDB.LAF_SaxisS;
                    NcL = BpDB.LAF_UaxisS;
                }
            }
            else if (Clm.SteelType == Column.Hy)
            {
                if (GraphDraw.IsYarea)
                {
                    NcS = BpDB.LAF_SaxisS;
                    NcL = BpDB.LAF_UaxisS;
                }
                else
                {
                    NcS = BpDB.LAF_SaxisW;
                    NcL = BpDB.LAF_UaxisW;
                }
            }

            if (IsDrawLine)
                return 1;

            // Example: a stored 850 becomes 850000 on this path.
            NcS = NcS * 1000.0;
            NcL = NcL * 1000.0;
            return 0;
        }

        #region 耐力曲線

        //角形鋼管柱は、2種類(正負X方向)
        //          SetBpMNCurve_CS

        //円形鋼管は角形鋼管と同じ
        //          SetBpMNCurve_CS

        //H形鋼は、4種類。（正負ｘ、正負y方向）
        //H形鋼がＸ方向強軸（ｙ方向弱軸）である場合：
        //        SetBpMNCurve_Hstrong：強軸変数に入力
        //        SetBpMNCurve_Hweak:弱軸変数に入力
        //
        //
        //H形鋼がＹ方向強軸（ｘ方向弱軸）である場合：
        //      SteelType    強軸
        //      Hx           Hweak     (ID: 0064)
        //      Hy           Hstrong
        //
        //      X--強軸
        //      B--強軸
        //      Y--弱軸
        //      D--弱軸
        //
        //      SteelType = Hy の場合
        //      SetBpMNCurve_Hstrong    にB,D,AbL,AbSを入力        ---   XY方向とも正解
        //      SetBpMNCurve_Hweak     にB,D,AbL,AbSを入力        ---    XY方向とも正解
        //      SteelType = Hx の場合
        //      SetBpMNCurve_Hstrong    にD,B,AbL,AbSを入力        ---   XY方向とも正解
        //      SetBpMNCurve_Hweak     にD,B,AbL,AbSを入力        ---    XY方向とも正解
        //


        /// <summary>
        /// 長期・短期・終局時のBP耐力（柱は角形、円形）
        /// </summary>
        public static void GraphCurveCalc(CommonDesign Cmd, ref ISData Data)
        {
            // Nothing is built when the base-plate record is empty, so every curve list in Data
            // keeps its previous contents.
            if (Data.BpDB.IsEmpty())
                return;

            // Chained assignment sets all three gates to true, so each builder below recomputes
            // the long-term, short-term and ultimate curves.
            GraphCalc.IsCalcU = (GraphCalc.IsCalcS = (GraphCalc.IsCalcL = true));

            // Tubes write only the X lists. A concrete-filled square tube gets its column curve
            // from SetCnMNCurve_CFT and logs it at once. Other tubes use SetCnMNCurve_CS. Both
            // paths then take the base-plate curve from SetBpMNCurve_CS.
            if (!ISbAppEx.IsHsection(Data.Clm.SteelType))
            {
                if(Data.Clm.IsCFTSq){
                    //CFT角形の場合
                    SetCnMNCurve_CFT(Cmd, Data, ref Data.CnCurveLX, ref Data.CnCurveSX, ref Data.CnCurveUX);
                    logFileCnMNcurve(Data.Clm, Data.CnCurveLX, Data.CnCurveSX, Data.CnCurveUX);  
                }else{
                    //CFT角形以外の場合
                    SetCnMNCurve_CS(Cmd, Data, ref Data.CnCurveLX, ref Data.CnCurveSX, ref Data.CnCurveUX);
                }
                // Runs after the column curve. For a concrete-filled tube, the column check block
                // is therefore written to the log file before the base-plate block.
                SetBpMNCurve_CS(Data, ref Data.BpCurveLX, ref Data.BpCurveSX, ref Data.BpCurveUX);
            }
            else if (Data.Clm.SteelType == Column.Hx)
            {
                // Hx: strong-axis curves go to the X lists and weak-axis curves to the Y lists,
                // for both the base plate and the column.
                SetBpMNCurve_Hstrong(Data, ref Data.BpCurveLX, ref Data.BpCurveSX, ref Data.BpCurveUX);
                SetBpMNCurve_Hweak(Data, ref Data.BpCurveLY, ref Data.BpCurveSY, ref Data.BpCurveUY);
                SetCnMNCurve_Hstrong(Cmd, Data, ref Data.CnCurveLX, ref Data.CnCurveSX, ref Data.CnCurveUX);
                SetCnMNCurve_Hweak(Cmd, Data, ref Data.CnCurveLY, ref Data.CnCurveSY, ref Data.CnCurveUY);
            }
            else if (Data.Clm.SteelType == Column.Hy)
            {
                // Hy reverses the Hx assignment: strong-axis curves go to the Y lists and
                // weak-axis curves to the X lists.
                SetBpMNCurve_Hstrong(Data, ref Data.BpCurveLY, ref Data.BpCurveSY, ref Data.BpCurveUY);
                SetBpMNCurve_Hweak(Data, ref Data.BpCurveLX, ref Data.BpCurveSX, ref Data.BpCurveUX);
                SetCnMNCurve_Hstrong(Cmd, Data, ref Data.CnCurveLY, ref Data.CnCurveSY, ref Data.CnCurveUY);
                SetCnMNCurve_Hweak(Cmd, Data, ref Data.CnCurveLX, ref Data.CnCurveSX, ref Data.CnCurveUX);
            }
            //ログ
            log.BpCnCurve(Data);
        }


        //CFTのﾃﾞｰﾀ作成
        //CFTはｺﾝｸﾘｰﾄ強度が3分割する
        public static void GraphCurveCalc_CFT(CommonDesign Cmd, ref ISData Data)
        {
            // Rebuilds only the concrete-filled column curves into the X lists and logs them,
            // leaving every base-plate list untouched. Like GraphCurveCalc, it does nothing when
            // the base-plate record is empty.
            if (Data.BpDB.IsEmpty())
                return;

            GraphCalc.IsCalcU = (GraphCalc.IsCalcS = (GraphCalc.IsCalcL = true));

            SetCnMNCurve_CFT(Cmd, Data, ref Data.CnCurveLX, ref Data.CnCurveSX, ref Data.CnCurveUX);
            logFileCnMNcurve(Data.Clm, Data.CnCurveLX, Data.CnCurveSX, Data.CnCurveUX);  
        }



        /// <summary>
        /// BP耐力グラフ・CnグラフデータBP用（角形鋼管角、円形鋼管）
        /// </summary>
        //正負それぞれにてグラフ化
        private static int SetBpMNCurve_CS(ISData Data, ref List<VECTOR2F> BpCurveL, ref List<VECTOR2F> BpCurveS, ref List<VECTOR2F> BpCurveU)
        {
            // Returns 0 without touching the lists when there is no base-plate record. Otherwise
            // it loads a fresh GraphCalc, builds the three curves, logs them and returns the total
            // point count of the three lists.
            if (Data.BpDB.IsEmpty())
                return 0;

            GraphCalc Bp = new GraphCalc();
            Bp.getBpCS(Data.BpDB);

            SetBpMNCurve(Data, Bp, ref BpCurveL, ref BpCurveS, ref BpCurveU);
            
            logFileMNcurve(Data.Clm, Bp, BpCurveL, BpCurveS, BpCurveU);

            return BpCurveL.Count + BpCurveS.Count + BpCurveU.Count;
        }

        /// <summary>
        /// BP耐力グラフ・CnグラフデータBP用（H形鋼, X方向強軸）
        /// </summary>
        private static int SetBpMNCurve_Hstrong(ISData Data, ref List<VECTOR2F> BpCurveL, ref List<VECTOR2F> BpCurveS,
            ref List<VECTOR2F> BpCurveU)
        {
            // Same flow as SetBpMNCurve_CS, but the inputs are loaded by getBpH for the strong
            // axis. B and D are swapped, and the inner row survives only for bolt style "F".
            if (Data.BpDB.IsEmpty())
                return 0;

            GraphCalc Bp = new GraphCalc();
            Bp.getBpH(Data.BpDB, true);
            SetBpMNCurve(Data, Bp, ref BpCurveL, ref BpCurveS, ref BpCurveU);

            logFileMNcurve(Data.Clm, Bp, BpCurveL, BpCurveS, BpCurveU);

            return BpCurveL.Count + BpCurveS.Count + BpCurveU.Count;
        }

        /// <summary>
        /// BP耐力グラフ・CnグラフデータBP用（H形鋼, Y方向強軸）
        /// </summary>
        private static int SetBpMNCurve_Hweak(ISData Data, ref List<VECTOR2F> BpCurveL, ref List<VECTOR2F> BpCurveS,
            ref List<VECTOR2F> BpCurveU)
        {
            // Weak-axis variant: getBpH with false keeps B and D in database order, uses the W
            // bolt counts and reduces the bolts to a single row.
            if (Data.BpDB.IsEmpty())
                return 0;

            GraphCalc Bp = new GraphCalc();
            Bp.getBpH(Data.BpDB, false);//Y方向強軸が渡される
            SetBpMNCurve(Data, Bp, ref BpCurveL, ref BpCurveS, ref BpCurveU);

            logFileMNcurve(Data.Clm, Bp, BpCurveL, BpCurveS, BpCurveU);

            return BpCurveL.Count + BpCurveS.Count + BpCurveU.Count;
        }

        /// <summary>
        /// BP耐力グラフ・CnグラフデータBP用（角形鋼管角、円形鋼管）
        /// </summary>
        //グラフ作成計算
        private static int SetBpMNCurve(ISData Data, GraphCalc Bp, ref List<VECTOR2F> BpCurveL, ref List<VECTOR2F> BpCurveS, ref List<VECTOR2F> BpCurveU)
        {
            // Calls the curve routine once per enabled case, with case flag 0, 1 or 2, and
            // converts the filled arrays into plot points. aNQs and aMQs are shared by all three
            // calls and are not cleared in between. Only the first Num entries of each call are
            // read, so leftovers from an earlier case beyond that count are ignored.
            long Num = 0L;
            VECTOR2F vector = new VECTOR2F(0.0f, 0.0f);
            // Array length is the plate width rounded by Convert.ToInt32 (to nearest, halves to
            // even) plus one. Example: a width of 450.0 gives 451 slots each for N and M.
            double[] aMQs = new double[System.Convert.ToInt32(Bp.BxCalc) + 1];
            double[] aNQs = new double[System.Convert.ToInt32(Bp.BxCalc) + 1];

            //////////////////////////////////////////////////////////////////////
            //  長期
            if (IsCalcL)
            {
                BpCurveL.Clear();
                log.BpCurve(Bp, LoadCase.L);

                // The long-term case caps the concrete strength at FcMax. Example: Mcon 30 with
                // FcMax 24 passes 24. This call also uses AbL, ks and the fixed wl.
                double fc = Math.Min(Data.Clm.Mcon, Data.BpDB.FcMax);
                Num = TelriLix.make_IS_Base_SC_MN_curve_SI(0L,
                                                    Bp.nboltno, 
                                                    Bp.nboltni, 
                                                    fc, 
                                                    Bp.F, 
                                                    Bp.B, 
                                                    Bp.D, 
                                                    Bp.Dt1, 
                                                    Bp.Dt2, 
                                                    Bp.AbL, 
                                                    Bp.ks, 
                                                    Bp.wl,
                                                    ref aNQs, 
                                                    ref aMQs, 
                                                    Bp.bpcode);
                // Num is the number of points filled, so indices 0 to Num−1 are read. With Num = 0
                // the upper bound becomes −1 and the loop does not run. The checked cast throws
                // rather than wraps if Num does not fit in an int.
                int num = checked((int)(Num - 1L));
                int index = 0;
                while (index <= num)
                {
                    // A point is skipped when M + N is exactly zero. This drops the origin and
                    // also any pair that sums to zero, such as M = 5 with N = −5. The moment is
                    // divided by 10^6 and the force by 10^3 to give the kNm and kN values written
                    // to the check log.
                    if (aMQs[index] + aNQs[index] != 0.0)
                        BpCurveL.Add(new VECTOR2F((float)aMQs[index] / 1000f / 1000f, (float)aNQs[index] / 1000f));
                    checked { ++index; }
                }
                // The last kept point is dropped when its moment is not zero, so a retained final
                // point always lies on the N axis. Reading it requires at least one kept point.
                vector = BpCurveL[BpCurveL.Count - 1];
                if (vector.x != 0.0)
                    BpCurveL.RemoveAt(BpCurveL.Count - 1);
            }
            //////////////////////////////////////////////////////////////////////
            //  短期
            if (IsCalcS)
            {
                BpCurveS.Clear();
                log.BpCurve(Bp, LoadCase.S);
                // Short-term call: flag 1 with the stored Fc, AbS, ks and w.
                Num = TelriLix.make_IS_Base_SC_MN_curve_SI(1L, Bp.nboltno, Bp.nboltni, Bp.Fc, Bp.F, Bp.B, Bp.D, Bp.Dt1, Bp.Dt2, Bp.AbS, Bp.ks, Bp.w, ref aNQs, ref aMQs, Bp.bpcode);
                // Conversion, the zero-sum skip and the last-point trim are the same as in the
                // long-term case.
                int num = checked((int)(Num - 1L));
                int index = 0;
                while (index <= num)
                {
                    if (aMQs[index] + aNQs[index] != 0.0)
                        BpCurveS.Add(new VECTOR2F((float)aMQs[index] / 1000f / 1000f, (float)aNQs[index] / 1000f));
                    checked { ++index; }
                }
                vector = BpCurveS[BpCurveS.Count - 1];
                if (vector.x != 0.0)
                    BpCurveS.RemoveAt(BpCurveS.Count - 1);
            }
            //////////////////////////////////////////////////////////////////////
            //  終局時
            if (IsCalcU)
            {
                BpCurveU.Clear();
                log.BpCurve(Bp, LoadCase.U);
                // Ultimate call: flag 2 with AbU, k and w, followed by the same conversion and
                // last-point trim as the other two cases.
                Num = TelriLix.make_IS_Base_SC_MN_curve_SI(2L,
                    Bp.nboltno, Bp.nboltni, 
                    Bp.Fc,
                    Bp.F, Bp.B, Bp.D, Bp.Dt1, Bp.Dt2, Bp.AbU, Bp.k, Bp.w, ref aNQs, ref aMQs, Bp.bpcode);
                int num = checked((int)(Num - 1L));
                int index = 0;
                while (index <= num)
                {
                    if (aMQs[index] + aNQs[index] != 0.0)
                        BpCurveU.Add(new VECTOR2F((float)aMQs[index] / 1000f / 1000f, (float)aNQs[index] / 1000f));
                    checked { ++index; }
                }
                vector = BpCurveU[BpCurveU.Count - 1];
                if (vector.x != 0.0)
                    BpCurveU.RemoveAt(BpCurveU.Count - 1);
            }
            // The callers count points from the lists themselves, so this value is not used to
            // signal success.
            return 0;
        }
        /// <summary>
        /// ＢＰ強度作成時のチェック用データのログ。
        /// </summary>
        
        public static void logFileMNcurve(ColumnDesign Clm, GraphCalc Bp, List<VECTOR2F> BpCurveL, List<VECTOR2F> BpCurveS, List<VECTOR2F> BpCurveU)
        {
            // Writes only when log.IsMNCurve is on. The text goes to CheckList_v3_ plus BpName
            // plus .txt on the desktop, the same file logFileCnMNcurve uses. Base-plate and column
            // checks for one column therefore share a file, in call order.
            if (log.IsMNCurve == false)
                return;
            StringBuilder sb = new StringBuilder();
            checkMNCurve(Clm, Bp, ref sb, BpCurveL,BpCurveS,  BpCurveU);
            string DeskTopPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            string BpFilename = "CheckList_v3_" + Clm.BpName + ".txt";
            string BpCheckFilePath = Path.Combine(DeskTopPath, BpFilename);
            try
            {
                // AppendAllText creates the file when it is missing and otherwise adds to its end,
                // so repeated calculations accumulate. A failed write is caught and the method
                // simply returns, so the exception does not reach the curve builders.
                File.AppendAllText(BpCheckFilePath, sb.ToString(), Encoding.GetEncoding("Shift-JIS"));
            }
            catch (Exception)
            {
                return;
            }
        }


        /// <summary>
        /// Column-curve counterpart of logFileMNcurve. It uses the same log.IsMNCurve switch,
        /// desktop file name and Shift-JIS encoding, but its text holds only the column header and
        /// point lists.
        /// </summary>
        public static void logFileCnMNcurve(ColumnDesign Clm, List<VECTOR2F> BpCurveL, List<VECTOR2F> BpCurveS, List<VECTOR2F> BpCurveU)
        {
            if (log.IsMNCurve == false)
                return;
            StringBuilder sb = new StringBuilder();
            checkCnMNCurve(Clm, ref sb, BpCurveL, BpCurveS, BpCurveU);
            string DeskTopPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            string BpFilename = "CheckList_v3_" + Clm.BpName + ".txt";
            string BpCheckFilePath = Path.Combine(DeskTopPath, BpFilename);
            try
            {
                File.AppendAllText(BpCheckFilePath, sb.ToString(), Encoding.GetEncoding("Shift-JIS"));
            }
            catch(Exception)
            {
                return;
            }
        }

        
        /// <summary>
        ///　ＢＰ強度曲線作成時のログ
        /// </summary>
        /// <param name="Bp"></param>
        /// <param name="BpCurveL"></param>
        /// <param name="BpCurveS"></param>
        /// <param name="BpCurveU"></param>
        private static void checkMNCurve(ColumnDesign Clm, GraphCalc Gc,ref StringBuilder sb, List<VECTOR2F> BpCurveL, List<VECTOR2F> BpCurveS, List<VECTOR2F> BpCurveU)
        {
            // Formats one base-plate check block: the column name and shape, the steel and size
            // line, and then one section per load case. The GraphDraw.IsDisp flags, not the IsCalc
            // gates, decide which sections appear, so a case hidden in the graph is left out of
            // the log even though its curve was built.
            sb.Append("柱脚名：").AppendLine(Clm.BpName);
            // Sq, Cr, Hx and Hy each get a shape line. Any other SteelType writes no shape line,
            // and the block continues with the steel line.
            switch (Clm.SteelType)
            {
                case Column.Sq:
                    sb.AppendLine("柱形状：角形鋼管");
                    break;
                case Column.Cr:
                    sb.AppendLine("柱形状：円形鋼管");
                    break;
                case Column.Hx:
                    sb.AppendLine("柱形状：H形鋼（X方向強軸）");
                    break;
                case Column.Hy:
                    sb.AppendLine("柱形状：H形鋼（Y方向強軸）");
                    break;
            }

            sb.Append("\t鋼材：")
                .Append(Clm.McstName)
                .Append("\t柱サイズ：")
                .AppendLine(Clm.Ctitle);
            sb.AppendLine();

            // Each parameter line is laid out as name, tab, value from Gc, tab, description. The
            // parameters are followed by a blank line, an M(kNm)/N(kN) header and one
            // tab-separated point per line.
            if (GraphDraw.IsDispL)
            {
                sb.AppendLine("長期");

                sb.Append("nboltno ->\t")
                    .Append(Gc.nboltno)
                    .AppendLine("\t( 外側アンカーボルト本数 )");
                sb.Append("nboltni ->\t")
                    .Append(Gc.nboltni)
                    .AppendLine("\t( 内側アンカーボルト本数 )");
                sb.Append("Fc ->\t")
                    .Append(Gc.Fc)
                    .AppendLine("\t( 13:ｺﾝｸﾘｰﾄ設計基準強度 (N/mm2[kg/cm2]) )");
                sb.Append("F ->\t")
                    .Append(Gc.F)
                    .AppendLine("\t( 16:ｱﾝｶｰﾎﾞﾙﾄ Ｆ値(ｱﾝｶｰﾎﾞﾙﾄ降伏点強度(N/mm2[kg/cm2])) )");
                sb.Append("B ->\t")
                    .Append(Gc.B)
                    .AppendLine("\t( 06:Bx 計算用寸法(mm) )");
                sb.Append("D ->\t")
                    .Append(Gc.D)
                    .AppendLine("\t( 07:By 計算用寸法(mm) )");
                sb.Append("Dt1 ->\t")
                    .Append(Gc.Dt1)
                    .AppendLine("\t( 外側アンカーボルト間の距離(mm) )");
                sb.Append("Dt2 ->\t")
                    .Append(Gc.Dt2)
                    .AppendLine("\t( 内側アンカーボルト間の距離(mm) )");
                sb.Append("AbL ->\t")
                    .Append(Gc.AbL)
                    .AppendLine("\t( 26-29:曲げ耐力計算用アンカーボルト断面積(mm2)：長期 )");
                sb.Append("k ->\t")
                    .Append(Gc.k)
                    .AppendLine("\t( 予備 ISK:アンカーボルトの耐力係数κ（終局時） )");
                sb.Append("w ->\t")
                    .Append(Gc.w)
                    .AppendLine("\t( 内側ボルトの応力度低減係数ω（短期、終局時） )");
                sb.AppendLine();

                // Append(float) formats each value with the current culture, so the decimal
                // separator in the file follows the machine settings.
                sb.AppendLine("M(kNm)\tN(kN)");
                foreach (VECTOR2F v in BpCurveL)
                {
                    sb.Append(v.x).Append("\t").Append(v.y);
                    sb.AppendLine();
                }
                sb.AppendLine();
            }
           
            // The short-term section has the same layout as the long-term one but shows AbS and ks
            // in place of AbL and k.
            if (GraphDraw.IsDispS)
            {
                sb.AppendLine("短期");
                
                    sb.Append("nboltno ->\t")
                    .Append(Gc.nboltno)
                    .AppendLine("\t( 外側アンカーボルト本数 )");
                sb.Append("nboltni ->\t")
                    .Append(Gc.nboltni)
                    .AppendLine("\t( 内側アンカーボルト本数 )");
                sb.Append("Fc ->\t")
                    .Append(Gc.Fc)
                    .AppendLine("\t( 13:ｺﾝｸﾘｰﾄ設計基準強度 (N/mm2[kg/cm2]) )");
                sb.Append("F ->\t")
                    .Append(Gc.F)
                    .AppendLine("\t( 16:ｱﾝｶｰﾎﾞﾙﾄ Ｆ値(ｱﾝｶｰﾎﾞﾙﾄ降伏点強度(N/mm2[kg/cm2])) )");
                sb.Append("B ->\t")
                    .Append(Gc.B)
                    .AppendLine("\t( 06:Bx 計算用寸法(mm) )");
                sb.Append("D ->\t")
                    .Append(Gc.D)
                    .AppendLine("\t( 07:By 計算用寸法(mm) )");
                sb.Append("Dt1 ->\t")
                    .Append(Gc.Dt1)
                    .AppendLine("\t( 外側アンカーボルト間の距離(mm) )");
                sb.Append("Dt2 ->\t")
                    .Append(Gc.Dt2)
                    .AppendLine("\t( 内側アンカーボルト間の距離(mm) )");
                sb.Append("AbS ->\t")
                    .Append(Gc.AbS)
                    .AppendLine("\t( 26-29:曲げ耐力計算用アンカーボルト断面積(mm2)：短期 )");
                sb.Append("ks ->\t")
                    .Append(Gc.ks)
                    .AppendLine("\t( 予備1(ISK:アンカーボルトの引張耐力の係数(短期)) )");
                sb.Append("w ->\t")
                    .Append(Gc.w)
                    .AppendLine("\t( 内側ボルトの応力度低減係数ω（短期、終局時） )");
                sb.AppendLine();

                sb.AppendLine("M(kNm)\tN(kN)");
                foreach (VECTOR2F v in BpCurveS)
                {
                    sb.Append(v.x).Append("\t").Append(v.y);
                    sb.AppendLine();
                }
                sb.AppendLine();
            }
           

            // The ultimate section shows AbU and k. Its blank line comes after the parameter list,
            // just before the point header.
            if (GraphDraw.IsDispU)
            {
                sb.AppendLine("終局時");

                sb.Append("nboltno ->\t")
                .Append(Gc.nboltno)
                .AppendLine("\t( 外側アンカーボルト本数 )");
                sb.Append("nboltni ->\t")
                    .Append(Gc.nboltni)
                    .AppendLine("\t( 内側アンカーボルト本数 )");
                sb.Append("Fc ->\t")
                    .Append(Gc.Fc)
                    .AppendLine("\t( 13:ｺﾝｸﾘｰﾄ設計基準強度 (N/mm2[kg/cm2]) )");
                sb.Append("F ->\t")
                    .Append(Gc.F)
                    .AppendLine("\t( 16:ｱﾝｶｰﾎﾞﾙﾄ Ｆ値(ｱﾝｶｰﾎﾞﾙﾄ降伏点強度(N/mm2[kg/cm2])) )");
                sb.Append("B ->\t")
                    .Append(Gc.B)
                    .AppendLine("\t( 06:Bx 計算用寸法(mm) )");
                sb.Append("D ->\t")
                    .Append(Gc.D)
                    .AppendLine("\t( 07:By 計算用寸法(mm) )");
                sb.Append("Dt1 ->\t")
                    .Append(Gc.Dt1)
                    .AppendLine("\t( 外側アンカーボルト間の距離(mm) )");
                sb.Append("Dt2 ->\t")
                    .Append(Gc.Dt2)
                    .AppendLine("\t( 内側アンカーボルト間の距離(mm) )");
                sb.Append("AbU ->\t")
                    .Append(Gc.AbU)
                    .AppendLine("\t( 26-29:曲げ耐力計算用アンカーボルト断面積(mm2)：終局 )");
                sb.Append("k ->\t")
                    .Append(Gc.k)
                    .AppendLine("\t( 予備 ISK:アンカーボルトの耐力係数κ（終局時） )");
                sb.Append("w ->\t")
                    .Append(Gc.w)
                    .AppendLine("\t( 内側ボルトの応力度低減係数ω（短期、終局時） )");

                sb.AppendLine();
                sb.AppendLine("M(kNm)\tN(kN)");
                foreach (VECTOR2F v in BpCurveU)
                {
                    sb.Append(v.x).Append("\t").Append(v.y);
                    sb.AppendLine();
                }
                sb.AppendLine();
            }

        }

        /// <summary>
        /// 柱脚耐力曲線作成時のチェックログ
        /// </summary>
        private static void checkCnMNCurve(ColumnDesign Clm, ref StringBuilder sb, List<VECTOR2F> CnCurveL, List<VECTOR2F> CnCurveS, List<VECTOR2F> CnCurveU)
        {
            // Unlike checkMNCurve, this writes no column name or shape line. It writes only the
            // steel and size line, then the points of each case whose GraphDraw.IsDisp flag is on.
            sb.Append("\t鋼材：")
                .Append(Clm.McstName)
                .Append("\t柱サイズ：")
                .AppendLine(Clm.Ctitle);
            sb.AppendLine();

            if (GraphDraw.IsDispL)
            {
                sb.AppendLine("長期");
                sb.AppendLine("M(kNm)\tN(kN)");
                foreach (VECTOR2F v in CnCurveL)
                {
                    sb.Append(v.x).Append("\t").Append(v.y);
                    sb.AppendLine();
                }
                sb.AppendLine();
            }

            if (GraphDraw.IsDispS)
            {
                sb.AppendLine("短期");
                sb.AppendLine("M(kNm)\tN(kN)");
                foreach (VECTOR2F v in CnCurveS)
                {
                    sb.Append(v.x).Append("\t").Append(v.y);
                    sb.AppendLine();
                }
                sb.AppendLine();
            }

            if (GraphDraw.IsDispU)
            {
                sb.AppendLine("終局時");
                sb.AppendLine("M(kNm)\tN(kN)");
                foreach (VECTOR2F v in CnCurveU)
                {
                    sb.Append(v.x).Append("\t").Append(v.y);
                    sb.AppendLine();
                }
                sb.AppendLine();
            }
        }



        /// <summary>
        /// グラフ化ループ段階での計算（柱データ状態判別）
        /// 対応済み。
        /// </summary>
        private static int SetCnMNCurve_CS(CommonDesign Cmd, ISData Data, ref List<VECTOR2F> CnCurveL, ref List<VECTOR2F> CnCurveS, ref List<VECTOR2F> CnCurveU)
        {
            // Builds column curves only when GraphDraw.IsDispC is on. Otherwise it returns 0,
            // leaves every list as it was and does not call SetMinMax.
            if (!GraphDraw.IsDispC)
                return 0;

            double M = 0.0;
            double N = 0.0;

            // Allowable stresses for the long-term (0) and short-term (1) cases come from the
            // steel name. The ultimate curve uses the F value scaled by Cmd.RateF. Example: F =
            // 325 with RateF = 1.1 gives Fy = 357.5.
            double SteelFb_Long = GenSteel.GetColumnSteelFb(Data.Clm.McstName, 0);
            double SteelFb_Short = GenSteel.GetColumnSteelFb(Data.Clm.McstName, 1);
            double Fy = GenSteel.GetColumnSteelF(Data.Clm.McstName) * Cmd.RateF;
            VECTOR2F vector = new VECTOR2F(0.0f, 0.0f);


            //角形
            if (Data.Clm.SteelType == Column.Sq)
            {
                DB2_SqSteelTubes sq = Data.StDB.Sq;

                //L
                if (IsCalcL)
                {
                    CnCurveL.Clear();

                    // The long-term outline is a closed diamond through (0,N), (M,0), (0,−N),
                    // (−M,0) and back to (0,N), five points in all. Example: Zx = 100, An = 10 and
                    // Fb = 200 give M = 2.0e7 and N = 200000, plotted as 20 kNm and 200 kN.
                    M = sq.Zx * 1000.0 * SteelFb_Long;
                    N = sq.An * 100.0 * SteelFb_Long;
                    CnCurveL.Add(new VECTOR2F(0.0f, (float)N / 1000f));
                    CnCurveL.Add(new VECTOR2F((float)M / 1000f / 1000f, 0.0f));
                    CnCurveL.Add(new VECTOR2F(0.0f, (float)(-N) / 1000f));
                    CnCurveL.Add(new VECTOR2F((float)(-M) / 1000f / 1000f, 0.0f));
                    CnCurveL.Add(new VECTOR2F(0.0f, (float)N / 1000f));

                    log.ConsoleOutL(SteelFb_Long, M, N);
                }

                //S
                if (IsCalcS)
                {
                    CnCurveS.Clear();

                    // Same five-point diamond, using the short-term stress.
                    M = sq.Zx * 1000.0 * SteelFb_Short;
                    N = sq.An * 100.0 * SteelFb_Short;
                    CnCurveS.Add(new VECTOR2F(0.0f, (float)N / 1000f));
                    CnCurveS.Add(new VECTOR2F((float)M / 1000f / 1000f, 0.0f));
                    CnCurveS.Add(new VECTOR2F(0.0f, (float)(-N) / 1000f));
                    CnCurveS.Add(new VECTOR2F((float)(-M) / 1000f / 1000f, 0.0f));
                    CnCurveS.Add(new VECTOR2F(0.0f, (float)N / 1000f));

                    log.ConsoleOutS(SteelFb_Short, M, N);
                }

                //U
                if (IsCalcU)
                {
                    CnCurveU.Clear();

                    // The ultimate right half is sampled in axial-force steps of Ny/50, from Ny
                    // down to −Ny, asking SteelProfile.GetM for the moment at each N. Example: Ny
                    // = 1000 gives dN = 20 and N = 1000, 980, …, 20, 0, −20, …, −980, −1000.
                    double Ny = SteelProfile.GetNy(sq, Fy);
                    double dN = Ny / 50.0;
            
                    SteelProfile.GetM(sq, Fy, Ny, ref M);
                    vector = new VECTOR2F((float)M / 1000f / 1000f, (float)Ny / 1000f);
                    CnCurveU.Add(vector);

                    // The loops stop short of 0 and −Ny, and those two points are then added with
                    // exact values. The axis crossing and the tension end are therefore present
                    // even if repeated subtraction drifts slightly.
                    N = Ny - dN;
                    while (N > 0.0)
                    {
                        SteelProfile.GetM(sq, Fy, N, ref M);
                        vector = new VECTOR2F((float)M / 1000f / 1000f, (float)N / 1000f);
                        CnCurveU.Add(vector);

                        N -= dN;
                    }
                    SteelProfile.GetM(sq, Fy, 0, ref M);
                    vector = new VECTOR2F((float)M / 1000f / 1000f, 0.0f);
                    CnCurveU.Add(vector);
                    N = -dN;
                    while (N > -Ny)
                    {
                        SteelProfile.GetM(sq, Fy, N, ref M);
                        vector = new VECTOR2F((float)M / 1000f / 1000f, (float)N / 1000f);
                        CnCurveU.Add(vector);

                        N -= dN;
                    }
                    SteelProfile.GetM(sq, Fy, -Ny, ref M);
                    vector = new VECTOR2F((float)M / 1000f / 1000f, (float)(-Ny) / 1000f);
                    CnCurveU.Add(vector);

                    // len is read before the loop, so only the original points are mirrored.
                    // Walking them backwards appends the left half from −Ny up to Ny with the
                    // moment negated, closing the outline. About 101 points become about 202.
                    int len = CnCurveU.Count;
                    for (int i = len - 1; i >= 0; i--)
                    {
                        VECTOR2F v = CnCurveU[i];
                        v=new VECTOR2F(-v.x,v.y);
                        CnCurveU.Add(v);
                    }
                    log.ConsoleOutU(Fy, CnCurveU);
                }
            }
            else if (Data.Clm.SteelType == Column.Cr)
            {
                // The circular tube repeats the square-tube steps. It uses Z for the
                // allowable-stress diamonds and the circular-section overloads of GetNy and GetM
                // for the ultimate curve.
                DB2_SteelTubes cr = Data.StDB.Cr;

                //L
                if (IsCalcL)
                {
                    CnCurveL.Clear();

                    M = cr.Z * 1000.0 * SteelFb_Long;
                    N = cr.An * 100.0 * SteelFb_Long;
                    CnCurveL.Add(new VECTOR2F(0.0f, (float)N / 1000f));
                    CnCurveL.Add(new VECTOR2F((float)M / 1000f / 1000f, 0.0f));
                    CnCurveL.Add(new VECTOR2F(0.0f, (float)(-N) / 1000f));
                    CnCurveL.Add(new VECTOR2F((float)(-M) / 1000f / 1000f, 0.0f));
                    CnCurveL.Add(new VECTOR2F(0.0f, (float)N / 1000f));
                }

                //S
                if (IsCalcS)
                {
                    CnCurveS.Clear();

                    M = cr.Z * 1000.0 * SteelFb_Short;
                    N = cr.An * 100.0 * SteelFb_Short;
                    CnCurveS.Add(new VECTOR2F(0.0f, (float)N / 1000f));
                    CnCurveS.Add(new VECTOR2F((float)M / 1000f / 1000f, 0.0f));
                    CnCurveS.Add(new VECTOR2F(0.0f, (float)(-N) / 1000f));
                    CnCurveS.Add(new VECTOR2F((float)(-M) / 1000f / 1000f, 0.0f));
                    CnCurveS.Add(new VECTOR2F(0.0f, (float)N / 1000f));
                }

                //U
                if (IsCalcU)
                {
                    CnCurveU.Clear();

                    // Same Ny/50 stepping, exact 0 and −Ny points and mirrored left half as the
                    // square tube.
                    double Ny = SteelProfile.GetNy(cr, Fy);
                    double dN = Ny / 50.0;

                    SteelProfile.GetM(cr, Fy, Ny, ref M);
                    vector = new VECTOR2F((float)M / 1000f / 1000f, (float)Ny / 1000f);
                    CnCurveU.Add(vector);

                    N = Ny - dN;
                    while (N > 0.0)
                    {
                        SteelProfile.GetM(cr, Fy, N, ref M);
                        vector = new VECTOR2F((float)M / 1000f / 1000f, (float)N / 1000f);
                        CnCurveU.Add(vector);

                        N -= dN;
                    }
                    SteelProfile.GetM(cr, Fy, 0, ref M);
                    vector = new VECTOR2F((float)M / 1000f / 1000f, 0.0f);
                    CnCurveU.Add(vector);

                    N = -dN;
                    while (N > -Ny)
                    {
                        SteelProfile.GetM(cr, Fy, N, ref M);
                        vector = new VECTOR2F((float)M / 1000f / 1000f, (float)N / 1000f);
                        CnCurveU.Add(vector);

                        N -= dN;
                    }
                    SteelProfile.GetM(cr, Fy, -Ny, ref M);
                    vector = new VECTOR2F((float)M / 1000f / 1000f, (float)(-Ny) / 1000f);
                    CnCurveU.Add(vector);

                    int len = CnCurveU.Count;
                    for (int i = len - 1; i >= 0; i--)
                    {
                        VECTOR2F v = CnCurveU[i];
                        v = new VECTOR2F(-v.x, v.y);
                        CnCurveU.Add(v);
                    }
                }
            }
            // Runs after the lists are rebuilt, so SetMinMax sees the new curves. The returned
            // total includes any list left unchanged because its gate was off.
            GraphDraw.SetMinMax(Data);
            return CnCurveL.Count + CnCurveS.Count + CnCurveU.Count;
        }
        

        //鋼管コンクリート
        private static int SetCnMNCurve_CFT(CommonDesign Cmd, ISData Data, ref List<VECTOR2F> CnCurveL, ref List<VECTOR2F> CnCurveS, ref List<VECTOR2F> CnCurveU)
        {
            // Each case combines a steel part with a concrete core part, using a fraction of
            // MconCFT as the concrete strength. All points are sorted by axial force and mirrored
            // into a closed outline. Returns 0 without changes when IsDispC is off.
            if (!GraphDraw.IsDispC)
                return 0;

            double M = 0.0;
            double N = 0.0;

            double SteelFb_Long = GenSteel.GetColumnSteelFb(Data.Clm.McstName, 0);
            double SteelFb_Short = GenSteel.GetColumnSteelFb(Data.Clm.McstName, 1);
            double Fy = GenSteel.GetColumnSteelF(Data.Clm.McstName) * Cmd.RateF;

            // Example: MconCFT = 36 gives 12 for the long-term case, 24 for the short-term case
            // and 36 for the ultimate case.
            double MconLong = Data.Clm.MconCFT / 3.0;  //長期のコンクリート強度
            
            double MconShort = Data.Clm.MconCFT * 2 / 3.0;    //短期のコンクリート強度
            double MconUlt = Data.Clm.MconCFT;    //終局のコンクリート強度

            VECTOR2F vector = new VECTOR2F(0.0f, 0.0f);


            //角形
            if (Data.Clm.SteelType == Column.Sq)
            {

                DB2_SqSteelTubes sq = Data.StDB.Sq;

                //L
                if (IsCalcL)
                {
                    List<VECTOR2F> VECTOR2F_ListL = new List<VECTOR2F>();

                    double cN=0.0;
                    double cM=0.0;
               
                    M = sq.Zx * 1000.0 * SteelFb_Long;
                    N = sq.An * 100.0 * SteelFb_Long;
                    // BC is the inner core area times the long-term strength, and only the
                    // compression end (0, N+BC) includes it. Example: Dx = Dy = 300, t = 10 and
                    // MconLong = 12 give 280 × 280 × 12 = 940800, so the top point rises by 940.8.
                    double BC = (sq.Dx-2.0*sq.t)*(sq.Dy-2.0*sq.t)*MconLong; 
                    VECTOR2F_ListL.Add(new VECTOR2F(0.0f, (float)(N+BC) / 1000f));
                    VECTOR2F_ListL.Add(new VECTOR2F((float)M / 1000f / 1000f, 0.0f));
                    VECTOR2F_ListL.Add(new VECTOR2F(0.0f, (float)(-N) / 1000f));

                    // 100 samples with ratio i/100, from 0.00 to 0.99. GetcNMSq returns cN, which
                    // is added to the steel moment M to give x, and cM, which gives y.
                    int step = 100;
                    for (int i = 0; i < step; i++)
                    {
                        CFTProfile.GetcNMSq(sq, MconLong, i / 100.0, ref cN, ref cM);
                        log.ConsoleOut(MconLong, cN, cM);
                        vector = new VECTOR2F((float)(M+cN) / 1000f / 1000f, (float)cM / 1000f);
                        VECTOR2F_ListL.Add(vector);
                    }
                    // Exchange sort by y. After each outer pass the smallest remaining y sits at
                    // cnt1, so the list ends in ascending N and the right half runs from the
                    // tension end to the compression end. Pairs with equal y are not swapped. The
                    // cost is quadratic, about 5250 comparisons for the 103 points here.
                    for(int cnt1=0;cnt1 < VECTOR2F_ListL.Count()-1;cnt1++){
                        for (int cnt2 = cnt1 + 1; cnt2 < VECTOR2F_ListL.Count();cnt2++){
                            VECTOR2F comp1=VECTOR2F_ListL[cnt1];
                            VECTOR2F comp2=VECTOR2F_ListL[cnt2];

                            if (comp1.y > comp2.y)
                            {
                                VECTOR2F_ListL[cnt1]=new VECTOR2F(comp2);
                                VECTOR2F_ListL[cnt2]=new VECTOR2F(comp1);
                            }
                        }
                    }
                    // The sorted points are copied in, then appended again in reverse with x
                    // negated. The outline thus climbs the right side and returns down the left,
                    // and the long-term list ends with 206 points.
                    CnCurveL.Clear();
                    for (int i = 0; i < VECTOR2F_ListL.Count(); i++)
                    {
                        CnCurveL.Add(new VECTOR2F(VECTOR2F_ListL[i]));
                    }
                    for (int i = VECTOR2F_ListL.Count() - 1; i >= 0; i--) 
                    {
                        VECTOR2F sym = VECTOR2F_ListL[i];
                        sym.x *= -1.0f;
 
                            CnCurveL.Add(new VECTOR2F(sym));
                    }
                    log.ConsoleOutL(SteelFb_Long, cN, cM);
                }

                //S
                if (IsCalcS)
                {
                    List<VECTOR2F> VECTOR2F_ListS = new List<VECTOR2F>();

                    double cN=0.0;
                    double cM=0.0;
                    
                    

                    M = sq.Zx * 1000.0 * SteelFb_Short;
                    N = sq.An * 100.0 * SteelFb_Short;
                    // Repeats the long-term construction with MconShort and the short-term stress.
                    // For the example section, BC becomes 280 × 280 × 24 = 1881600.
                    double BC = (sq.Dx - 2.0 * sq.t) * (sq.Dy - 2.0 * sq.t) * MconShort; 
                    VECTOR2F_ListS.Add(new VECTOR2F(0.0f, (float)(N + BC) / 1000f));
                    VECTOR2F_ListS.Add(new VECTOR2F((float)M / 1000f / 1000f, 0.0f));
                    VECTOR2F_ListS.Add(new VECTOR2F(0.0f, (float)(-N) / 1000f));


                    int step = 100;
                    for (int i = 0; i < step; i++)
                    {
                        CFTProfile.GetcNMSq(sq, MconShort, i / 100.0, ref cN, ref cM);
                        vector = new VECTOR2F((float)(M + cN) / 1000f / 1000f, (float)cM / 1000f);
                        VECTOR2F_ListS.Add(vector);
                    }
                    for (int cnt1 = 0; cnt1 < VECTOR2F_ListS.Count() - 1; cnt1++)
                    {
                        for (int cnt2 = cnt1 + 1; cnt2 < VECTOR2F_ListS.Count(); cnt2++)
                        {
                            VECTOR2F comp1 = VECTOR2F_ListS[cnt1];
                            VECTOR2F comp2 = VECTOR2F_ListS[cnt2];

                            if (comp1.y > comp2.y)
                            {
                                VECTOR2F_ListS[cnt1] = new VECTOR2F(comp2);
                                VECTOR2F_ListS[cnt2] = new VECTOR2F(comp1);
                            }
                        }
                    }
                    CnCurveS.Clear();
                    for (int i = 0; i < VECTOR2F_ListS.Count(); i++)
                    {
                        CnCurveS.Add(new VECTOR2F(VECTOR2F_ListS[i]));
                    }
                    for (int i = VECTOR2F_ListS.Count() - 1; i >= 0; i--)
                    {
                        VECTOR2F sym = VECTOR2F_ListS[i];
                        sym.x *= -1.0f;
                            CnCurveS.Add(new VECTOR2F(sym));
                    }

                    log.ConsoleOutS(SteelFb_Short, cN, cM);
                }

                //U
                if (IsCalcU)
                {
                    List<VECTOR2F> VECTOR2F_ListU = new List<VECTOR2F>();

                    double cN=0.0;
                    double cM=0.0;
                    
                    // The ultimate steel part uses the same Ny/50 stepping as SetCnMNCurve_CS.
                    // Every compression-side point, including the top one, is lifted by BC;
                    // tension-side points are not.
                    double Ny = SteelProfile.GetNy(sq, Fy);
                    double dN = Ny / 50.0;

                    double Dox=(sq.Dx-2.0*sq.t);
                    double Doy=(sq.Dy-2.0*sq.t);
                    double BC=Dox * Doy*MconUlt;

                    SteelProfile.GetM(sq, Fy, Ny, ref M);
                    vector = new VECTOR2F((float)M / 1000f / 1000f, (float)(Ny+BC) / 1000f);
                    VECTOR2F_ListU.Add(vector);

                    N = Ny - dN;
                    while (N > 0.0)
                    {
                        SteelProfile.GetM(sq, Fy, N, ref M);
                        vector = new VECTOR2F((float)M / 1000f / 1000f, (float)(N+BC) / 1000f);
                        log.ConsoleOut(Fy, M, N);
                        VECTOR2F_ListU.Add(vector);

                        N -= dN;
                    }

                    // M0 is the steel moment at zero axial force. Two points share it: one at N =
                    // BC, where the lifted compression branch ends, and one at N = 0, where the
                    // unlifted tension branch starts. This gives a vertical step of height BC on
                    // the moment line M0.
                    double M0 = 0.0;
 
                    SteelProfile.GetM(sq, Fy, 0, ref M0);
                    vector = new VECTOR2F((double)((float)M0 / 1000f / 1000f), BC / 1000.0);
                    VECTOR2F_ListU.Add(vector);
                    vector = new VECTOR2F((float)M0 / 1000f / 1000f, 0.0f);
                    VECTOR2F_ListU.Add(vector);
                    N = -dN;
                    while (N > -Ny)
                    {
                        SteelProfile.GetM(sq, Fy, N, ref M);
                        vector = new VECTOR2F((float)M / 1000f / 1000f, (float)N / 1000f);
                        log.ConsoleOut(Fy, M, N);
                        VECTOR2F_ListU.Add(vector);

                        N -= dN;
                    }
                    
                    SteelProfile.GetM(sq, Fy, -Ny, ref M);
                    vector = new VECTOR2F((float)M / 1000f / 1000f, (float)(-Ny) / 1000f);
                    VECTOR2F_ListU.Add(vector);

                    // The concrete part from GetcNMuSq is sampled 100 times. Each cN is added to
                    // M0, not to the last stepped M, before all steel and concrete points are
                    // sorted together by y.
                    for (int i = 0; i < 100; i++)
                    {
                        CFTProfile.GetcNMuSq(sq, MconUlt, i / 100.0, ref cN, ref cM);
                        vector = new VECTOR2F((float)(M0 + cN) / 1000f / 1000f, (float)cM / 1000f);
                        log.ConsoleOut(MconUlt, cN, cM);
                        VECTOR2F_ListU.Add(vector);
                    }
                    // Same ascending sort by y as the long-term case. The steel and concrete
                    // points interleave by axial force, so the right half is a single path from
                    // −Ny to Ny+BC.
                    for (int cnt1 = 0; cnt1 < VECTOR2F_ListU.Count() - 1; cnt1++)
                    {
                        for (int cnt2 = cnt1 + 1; cnt2 < VECTOR2F_ListU.Count(); cnt2++)
                        {
                            VECTOR2F comp1 = VECTOR2F_ListU[cnt1];
                            VECTOR2F comp2 = VECTOR2F_ListU[cnt2];

                            if (comp1.y > comp2.y)
                            {
                                VECTOR2F_ListU[cnt1] = new VECTOR2F(comp2);
                                VECTOR2F_ListU[cnt2] = new VECTOR2F(comp1);
                            }
                        }
                    }
                    // Copy and reversed mirror as before. The final count is twice the number of
                    // steel steps plus the 100 concrete samples.
                    CnCurveU.Clear();
                    for (int i = 0; i < VECTOR2F_ListU.Count(); i++)
                    {
                        CnCurveU.Add(new VECTOR2F(VECTOR2F_ListU[i]));
                    }
                    for (int i = VECTOR2F_ListU.Count() - 1; i >= 0; i--)
                    {
                        VECTOR2F sym = VECTOR2F_ListU[i];
                        sym.x *= -1.0f;
                            CnCurveU.Add(new VECTOR2F(sym));
                    }

                    log.ConsoleOutU(Fy, CnCurveU);

                }
            }
            else if (Data.Clm.SteelType == Column.Cr)
            {
                // The circular tube follows the square-tube construction, except that the core
                // area is π(D − 2t)²/4 and GetcNM or GetcNMu supply the concrete points.
                DB2_SteelTubes cr = Data.StDB.Cr;

                //L
                if (IsCalcL)
                {
                    List<VECTOR2F> VECTOR2F_ListL = new List<VECTOR2F>();
                    double cN=0.0;
                    double cM = 0.0;
                    

                    M = cr.Z * 1000.0 * SteelFb_Long;
                    N = cr.An * 100.0 * SteelFb_Long;
                    double Dop = cr.D - 2.0 * cr.t;
                    // Example: D = 300 and t = 10 give Dop = 280 and a core area of about 61575.
                    // With MconLong = 12, BC is about 738900.
                    double BC = Dop * Dop * Math.PI / 4.0 * MconLong;
                    VECTOR2F_ListL.Add(new VECTOR2F(0.0f, (float)(N+BC) / 1000f)); 
                    VECTOR2F_ListL.Add(new VECTOR2F((float)M / 1000f / 1000f, 0.0f));
                    VECTOR2F_ListL.Add(new VECTOR2F(0.0f, (float)(-N) / 1000f));

                    int step = 100;
                    for (int i = 0; i < step; i++)
                    {
                        CFTProfile.GetcNM(cr, MconLong, i / 100.0, ref cN, ref cM);
                        vector = new VECTOR2F((float)(M + cN) / 1000f / 1000f, (float)cM / 1000f);
                        log.ConsoleOut(MconLong, cN, cM);
                        VECTOR2F_ListL.Add(vector);
                    }

                    for (int cnt1 = 0; cnt1 < VECTOR2F_ListL.Count() - 1; cnt1++)
                    {
                        for (int cnt2 = cnt1 + 1; cnt2 < VECTOR2F_ListL.Count(); cnt2++)
                        {
                            VECTOR2F comp1 = VECTOR2F_ListL[cnt1];
                            VECTOR2F comp2 = VECTOR2F_ListL[cnt2];

                            if (comp1.y > comp2.y)
                            {
                                VECTOR2F_ListL[cnt1] = new VECTOR2F(comp2);
                                VECTOR2F_ListL[cnt2] = new VECTOR2F(comp1);
                            }
                        }
                    }
                    CnCurveL.Clear();
                    for (int i = 0; i < VECTOR2F_ListL.Count(); i++)
                    {
                        CnCurveL.Add(new VECTOR2F(VECTOR2F_ListL[i]));
                    }
                    for (int i = VECTOR2F_ListL.Count() - 1; i >= 0; i--)
                    {
                        VECTOR2F sym = VECTOR2F_ListL[i];
                        sym.x *= -1.0f;
                            CnCurveL.Add(new VECTOR2F(sym));
                    }

                    log.ConsoleOutL(SteelFb_Long, cN, cM);
                }

                //S
                if (IsCalcS)
                {
                    List<VECTOR2F> VECTOR2F_ListS = new List<VECTOR2F>();
                    double cN=0.0;
                    double cM=0.0;
                    

                    M = cr.Z * 1000.0 * SteelFb_Short;
                    N = cr.An * 100.0 * SteelFb_Short;
                    double Dop = cr.D - 2.0 * cr.t;
                    // With the same example section and MconShort = 24, BC is about 1477800.
                    double BC = Dop * Dop * Math.PI / 4.0 * MconShort;
                    VECTOR2F_ListS.Add(new VECTOR2F(0.0f, (float)(N + BC) / 1000f));
                    VECTOR2F_ListS.Add(new VECTOR2F((float)M / 1000f / 1000f, 0.0f));
                    VECTOR2F_ListS.Add(new VECTOR2F(0.0f, (float)(-N) / 1000f));

                    int step = 100;
                    for (int i = 0; i < step; i++)
                    {
                        CFTProfile.GetcNM(cr, MconShort, i / 100.0, ref cN, ref cM);
                        vector = new VECTOR2F((float)(M + cN) / 1000f / 1000f, (float)cM / 1000f);
                        VECTOR2F_ListS.Add(vector);
                    }
                    for (int cnt1 = 0; cnt1 < VECTOR2F_ListS.Count() - 1; cnt1++)
                    {
                        for (int cnt2 = cnt1 + 1; cnt2 < VECTOR2F_ListS.Count(); cnt2++)
                        {
                            VECTOR2F comp1 = VECTOR2F_ListS[cnt1];
                            VECTOR2F comp2 = VECTOR2F_ListS[cnt2];

                            if (comp1.y > comp2.y)
                            {
                                VECTOR2F_ListS[cnt1] = new VECTOR2F(comp2);
                                VECTOR2F_ListS[cnt2] = new VECTOR2F(comp1);
                            }
                        }
                    }
                    CnCurveS.Clear();
                    for (int i = 0; i < VECTOR2F_ListS.Count(); i++)
                    {
                        CnCurveS.Add(new VECTOR2F(VECTOR2F_ListS[i]));
                    }
                    for (int i = VECTOR2F_ListS.Count() - 1; i >= 0; i--)
                    {
                        VECTOR2F sym = VECTOR2F_ListS[i];
                        sym.x *= -1.0f;
                            CnCurveS.Add(new VECTOR2F(sym));
                    }
                }


                //U
                if (IsCalcU)
                {
                    List<VECTOR2F> VECTOR2F_ListU = new List<VECTOR2F>();
                    double cN=0.0;
                    double cM=0.0;
                    

                    double Ny = SteelProfile.GetNy(cr, Fy);
                    double dN = Ny / 50.0;

                    double Dop = cr.D - 2.0 * cr.t;
                    // With the same example section and MconUlt = 36, BC is about 2216700. It
                    // lifts every compression-side steel point, as in the square tube.
                    double BC = Dop * Dop * Math.PI / 4.0 * MconUlt;

                    SteelProfile.GetM(cr, Fy, Ny, ref M);
                    vector = new VECTOR2F((float)M / 1000f / 1000f, (float)(Ny+BC) / 1000f);
                    VECTOR2F_ListU.Add(vector);

                    N = Ny - dN;
                    while (N > 0.0)
                    {
                        SteelProfile.GetM(cr, Fy, N, ref M);
                        vector = new VECTOR2F((float)M / 1000f / 1000f, (float)(N+BC) / 1000f);
                        log.ConsoleOut(Fy, M, N);
                        VECTOR2F_ListU.Add(vector);

                        N -= dN;
                    }
                    // M0 again anchors the vertical step between (M0, BC) and (M0, 0), and it is
                    // the base moment for the concrete samples below.
                    double M0 = 0.0;
                    
                    SteelProfile.GetM(cr, Fy, 0, ref M0);
                    vector = new VECTOR2F((double)((float)M0 / 1000f / 1000f), BC / 1000.0);
                    VECTOR2F_ListU.Add(vector);
                    vector = new VECTOR2F((float)M0 / 1000f / 1000f, 0.0f);
                    VECTOR2F_ListU.Add(vector);
                    N = -dN;
                    while (N > -Ny)
                    {
                        SteelProfile.GetM(cr, Fy, N, ref M);
                        vector = new VECTOR2F((float)M / 1000f / 1000f, (float)N / 1000f);
                        log.ConsoleOut(Fy, M, N);
                        VECTOR2F_ListU.Add(vector);

                        N -= dN;
                    }
                    SteelProfile.GetM(cr, Fy, -Ny, ref M);
                    vector = new VECTOR2F((float)M / 1000f / 1000f, (float)(-Ny) / 1000f);
                    VECTOR2F_ListU.Add(vector);

                    for (int i = 0; i < 100; i++)
                    {
                        CFTProfile.GetcNMu(cr, MconUlt, i / 100.0, ref cN, ref cM);
                        vector = new VECTOR2F((float)(M0 + cN) / 1000f / 1000f, (float)cM / 1000f);
                        log.ConsoleOut(MconUlt, cN, cM);
                        VECTOR2F_ListU.Add(vector);
                    }

                    // Sort by axial force and mirror as in the other cases, so the circular
                    // ultimate outline closes the same way as the square one.
                    for (int cnt1 = 0; cnt1 < VECTOR2F_ListU.Count() - 1; cnt1++)
                    {
                        for (int cnt2 = cnt1 + 1; cnt2 < VECTOR2F_ListU.Count(); cnt2++)
                        {
                            VECTOR2F comp1 = VECTOR2F_ListU[cnt1];
                            VECTOR2F comp2 = VECTOR2F_ListU[cnt2];

                            if (comp1.y > comp2.y)
                            {
                                VECTOR2F_ListU[cnt1] = new VECTOR2F(comp2);
                                VECTOR2F_ListU[cnt2] = new VECTOR2F(comp1);
                            }
                        }
                    }
                    CnCurveU.Clear();
                    for (int i = 0; i < VECTOR2F_ListU.Count(); i++)
                    {
                        CnCurveU.Add(new VECTOR2F(VECTOR2F_ListU[i]));
                    }
                    for (int i = VECTOR2F_ListU.Count() - 1; i >= 0; i--)
                    {
                        VECTOR2F sym = VECTOR2F_ListU[i];
                        sym.x *= -1.0f;
                            CnCurveU.Add(new VECTOR2F(sym));
                    }
                }
            }
            GraphDraw.SetMinMax(Data);
            return CnCurveL.Count + CnCurveS.Count + CnCurveU.Count;
        }

        /// <summary>
        /// H形鋼（強軸）の柱性状のグラフ化データを作成する
        /// </summary>
        /// <param name="Data">柱脚性状のデータ</param>
        /// <param name="CnCurveL">長期用</param>
        /// <param name="CnCurveS">短期用</param>
        /// <param name="CnCurveU">終局用</param>
        /// <returns></returns>
        private static int SetCnMNCurve_Hstrong(CommonDesign Cmd, ISData Data, ref List<VECTOR2F> CnCurveL, ref List<VECTOR2F> CnCurveS, ref List<VECTOR2F> CnCurveU)
        {
            // The strong-axis H column follows SetCnMNCurve_CS: five-point diamonds from Zx with
            // the long-term and short-term stresses, and an ultimate curve stepped in Ny/50 with
            // SteelProfile.GetM. GraphCurveCalc decides whether these lists are the X or Y set.
            if (!GraphDraw.IsDispC)
                return 0;

            double M = 0.0;
            double N = 0.0;

            double SteelFb_Long = GenSteel.GetColumnSteelFb(Data.Clm.McstName, 0);
            double SteelFb_Short = GenSteel.GetColumnSteelFb(Data.Clm.McstName, 1);
            double Fy = GenSteel.GetColumnSteelF(Data.Clm.McstName) * Cmd.RateF;
            VECTOR2F vector = new VECTOR2F(0.0f, 0.0f);


            DB2_Hsections Hsec = Data.StDB.Hsec;

            //L
            if (IsCalcL)
            {
                CnCurveL.Clear();

                // Example: Zx = 1000, An = 100 and Fb = 156 give M = 1.56e8 and N = 1560000,
                // plotted as 156 kNm and 1560 kN.
                M = Hsec.Zx * 1000.0 * SteelFb_Long;
                N = Hsec.An * 100.0 * SteelFb_Long;
                CnCurveL.Add(new VECTOR2F(0.0f, (float)N / 1000f));
                CnCurveL.Add(new VECTOR2F((float)M / 1000f / 1000f, 0.0f));
                CnCurveL.Add(new VECTOR2F(0.0f, (float)(-N) / 1000f));
                CnCurveL.Add(new VECTOR2F((float)(-M) / 1000f / 1000f, 0.0f));
                CnCurveL.Add(new VECTOR2F(0.0f, (float)N / 1000f));
            }

            //S
            if (IsCalcS)
            {
                CnCurveS.Clear();

                M = Hsec.Zx * 1000.0 * SteelFb_Short;
                N = Hsec.An * 100.0 * SteelFb_Short;
                CnCurveS.Add(new VECTOR2F(0.0f, (float)N / 1000f));
                CnCurveS.Add(new VECTOR2F((float)M / 1000f / 1000f, 0.0f));
                CnCurveS.Add(new VECTOR2F(0.0f, (float)(-N) / 1000f));
                CnCurveS.Add(new VECTOR2F((float)(-M) / 1000f / 1000f, 0.0f));
                CnCurveS.Add(new VECTOR2F(0.0f, (float)N / 1000f));
            }

            //U
            if (IsCalcU)
            {
                CnCurveU.Clear();

                // Stepping from Ny to −Ny, with exact points added at 0 and −Ny, matches the tube
                // ultimate curves.
                double Ny = SteelProfile.GetNy(Hsec, Fy);
                double dN = Ny / 50.0;

                SteelProfile.GetM(Hsec, Fy, Ny, ref M);
                vector = new VECTOR2F((float)M / 1000f / 1000f, (float)Ny / 1000f);
                CnCurveU.Add(vector);

                N = Ny - dN;
                while (N > 0.0)
                {
                    SteelProfile.GetM(Hsec, Fy, N, ref M);
                    vector = new VECTOR2F((float)M / 1000f / 1000f, (float)N / 1000f);
                    CnCurveU.Add(vector);

                    N -= dN;
                }
                SteelProfile.GetM(Hsec, Fy, 0, ref M);
                vector = new VECTOR2F((float)M / 1000f / 1000f, 0.0f);
                CnCurveU.Add(vector);
                N = -dN;
                while (N > -Ny)
                {
                    SteelProfile.GetM(Hsec, Fy, N, ref M);
                    vector = new VECTOR2F((float)M / 1000f / 1000f, (float)N / 1000f);
                    CnCurveU.Add(vector);

                    N -= dN;
                }
                SteelProfile.GetM(Hsec, Fy, -Ny, ref M);
                vector = new VECTOR2F((float)M / 1000f / 1000f, (float)(-Ny) / 1000f);
                CnCurveU.Add(vector);

                // len is fixed before appending, so the reversed, negated copy forms the left half
                // without revisiting new points.
                int len = CnCurveU.Count;
                for (int i = len - 1; i >= 0; i--)
                {
                    VECTOR2F v = CnCurveU[i];
                    v=new VECTOR2F(-v.x,v.y);
                    CnCurveU.Add(v);
                }
            }

            GraphDraw.SetMinMax(Data);
            return CnCurveL.Count + CnCurveS.Count + CnCurveU.Count;
        }

        /// <summary>
        /// H形鋼（弱軸）の柱性状のグラフ化データを作成する
        /// </summary>
        /// <param name="Data">柱脚性状のデータ</param>
        /// <param name="CnCurveL">長期用</param>
        /// <param name="CnCurveS">短期用</param>
        /// <param name="CnCurveU">終局用</param>
        /// <returns></returns>
        private static int SetCnMNCurve_Hweak(CommonDesign Cmd, ISData Data, ref List<VECTOR2F> CnCurveL, ref List<VECTOR2F> CnCurveS, ref List<VECTOR2F> CnCurveU)
        {
            // Weak-axis counterpart: the diamonds use Zy, and the ultimate curve uses
            // SteelProfile.GetM2 in place of GetM. The stepping, exact end points and mirroring
            // are the same as on the strong axis.
            if (!GraphDraw.IsDispC)
                return 0;

            double M = 0.0;
            double N = 0.0;

            double SteelFb_Long = GenSteel.GetColumnSteelFb(Data.Clm.McstName, 0);
            double SteelFb_Short = GenSteel.GetColumnSteelFb(Data.Clm.McstName, 1);
            double Fy = GenSteel.GetColumnSteelF(Data.Clm.McstName) * Cmd.RateF;
            VECTOR2F vector = new VECTOR2F(0.0f, 0.0f);


            DB2_Hsections Hsec = Data.StDB.Hsec;

            //L
            if (IsCalcL)
            {
                CnCurveL.Clear();

                // Example: Zy = 200 with Fb = 156 gives M = 3.12e7, plotted as 31.2 kNm. The axial
                // value still comes from An, as on the strong axis.
                M = Hsec.Zy * 1000.0 * SteelFb_Long;
                N = Hsec.An * 100.0 * SteelFb_Long;
                CnCurveL.Add(new VECTOR2F(0.0f, (float)N / 1000f));
                CnCurveL.Add(new VECTOR2F((float)M / 1000f / 1000f, 0.0f));
                CnCurveL.Add(new VECTOR2F(0.0f, (float)(-N) / 1000f));
                CnCurveL.Add(new VECTOR2F((float)(-M) / 1000f / 1000f, 0.0f));
                CnCurveL.Add(new VECTOR2F(0.0f, (float)N / 1000f));
            }
            //S
            if (IsCalcS)
            {
                CnCurveS.Clear();

                M = Hsec.Zy * 1000.0 * SteelFb_Short;
                N = Hsec.An * 100.0 * SteelFb_Short;
                CnCurveS.Add(new VECTOR2F(0.0f, (float)N / 1000f));
                CnCurveS.Add(new VECTOR2F((float)M / 1000f / 1000f, 0.0f));
                CnCurveS.Add(new VECTOR2F(0.0f, (float)(-N) / 1000f));
                CnCurveS.Add(new VECTOR2F((float)(-M) / 1000f / 1000f, 0.0f));
                CnCurveS.Add(new VECTOR2F(0.0f, (float)N / 1000f));
            }
            //U
            if (IsCalcU)
            {
                CnCurveU.Clear();

                double Ny = SteelProfile.GetNy(Hsec, Fy);
                // dN = Ny/50 as elsewhere. Example: Ny = 2500 gives steps of 50 and about 101
                // right-half points before mirroring.
                double dN = Ny / 50.0;

                SteelProfile.GetM2(Hsec, Fy, Ny, ref M);
                vector = new VECTOR2F((float)M / 1000f / 1000f, (float)Ny / 1000f);
                CnCurveU.Add(vector);

                N = Ny - dN;
                while (N > 0.0)
                {
                    SteelProfile.GetM2(Hsec, Fy, N, ref M);
                    vector = new VECTOR2F((float)M / 1000f / 1000f, (float)N / 1000f);
                    CnCurveU.Add(vector);

                    N -= dN;
                }
                SteelProfile.GetM2(Hsec, Fy, 0, ref M);
                vector = new VECTOR2F((float)M / 1000f / 1000f, 0.0f);
                CnCurveU.Add(vector);
                N = -dN;
                while (N > -Ny)
                {
                    SteelProfile.GetM2(Hsec, Fy, N, ref M);
                    vector = new VECTOR2F((float)M / 1000f / 1000f, (float)N / 1000f);
                    CnCurveU.Add(vector);

                    N -= dN;
                }
                SteelProfile.GetM2(Hsec, Fy, -Ny, ref M);
                vector = new VECTOR2F((float)M / 1000f / 1000f, (float)(-Ny) / 1000f);
                CnCurveU.Add(vector);

                // Mirror step as in the other builders: the reversed left half has negated
                // moments, and len is fixed before appending.
                int len = CnCurveU.Count;
                for (int i = len - 1; i >= 0; i--)
                {
                    VECTOR2F v = CnCurveU[i];
                    v = new VECTOR2F(-v.x, v.y);
                    CnCurveU.Add(v);
                }
            }

            // SetMinMax runs after the weak-axis lists are rebuilt. The returned total counts the
            // points in all three lists.
            GraphDraw.SetMinMax(Data);
            return CnCurveL.Count + CnCurveS.Count + CnCurveU.Count;


        }

        #endregion 耐力曲線
    }
}
