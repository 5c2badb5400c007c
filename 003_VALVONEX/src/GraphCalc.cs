/*
 * Builds bending moment versus axial force interaction curves for a column base plate and for the
 * column steel above it. It does this for long-term, short-term and ultimate load cases and writes
 * the points into the curve lists held by ISData. GraphCurveCalc chooses a path by section shape.
 * Square and round tubes, plain or concrete-filled, fill the X lists. H sections fill both X and Y
 * lists, with strong and weak axis results swapped between Hx and Hy. Base plate curves load a
 * fresh GraphCalc instance from the base plate record and pass its fields to an external curve
 * routine. Column curves are built from section properties and steel strengths. The static
 * IsCalcL, IsCalcS and IsCalcU flags gate each load case. When MN-curve logging is on, results are
 * appended as text to a checklist file on the desktop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using VALVONEX;

namespace VALVONEX
{
    /// <summary>
    /// 耐力曲線を計算する
    /// </summary>
    public class GraphCalc
    {
        const int MNSAMPLING = 50;

        /// <summary>
        /// These static flags are shared by every call. GraphCurveCalc and GraphCurveCalc_CFT set
        /// all three to true before computing, so as the code stands every load case is rebuilt on
        /// every run.
        /// </summary>
        static bool IsCalcL = true; //計算部ボタン
        static bool IsCalcS = true;
        static bool IsCalcU = true;

        /// <summary>
        /// These instance fields hold the inputs for one external base plate curve call. getBpCS or
        /// getBpH must fill them before SetBpMNCurve reads them, and checkMNCurve prints them
        /// afterwards.
        /// </summary>
        public string bpcode;

        /// <summary>
        /// Outer and inner anchor bolt counts. The weak-axis H path takes the W counts and then
        /// forces the inner count to zero.
        /// </summary>
        public int nboltno;
        public int nboltni;
        public double Fc;
        public double F;
        public double B;
        public double D;
        /// <summary>
        /// Dt1 and Dt2 are twice the record values AB_c1 and AB_c2. For example, AB_c1 = 150 gives
        /// Dt1 = 300.
        /// </summary>
        public double Dt1;
        public double Dt2;
        public double AbL;
        /// <summary>
        /// AbL and AbS both come from AB_Ae, and AbU comes from AB_Ab. The long and short cases
        /// therefore use the same area, and only the ultimate case differs.
        /// </summary>
        public double AbS;
        public double AbU;
        /// <summary>
        /// k is passed for the ultimate case, and ks is passed for the long and short cases in
        /// SetBpMNCurve.
        /// </summary>
        public double k;
        public double ks;
        /// <summary>
        /// w is passed for the short and ultimate cases. wl is passed for the long case and is set
        /// to 1 by both loaders.
        /// </summary>
        public double w;
        public double wl;

        /// <summary>
        /// Width used only to size the result arrays in SetBpMNCurve. It is set before getBpH swaps
        /// B and D, so it stays the plate width on both axes.
        /// </summary>
        double BxCalc;


        /// <summary>
        /// Zeroes every field, so an instance used without a loader passes zeros and an empty code.
        /// The float literals widen to double on assignment.
        /// </summary>
        public GraphCalc()
        {
            this.bpcode = "";

            this.nboltno = 0;
            this.nboltni = 0;
            this.Fc = 0.0f;
            this.F = 0.0f;
            this.B = 0.0f;
            this.D = 0.0f;
            this.Dt1 = 0.0f;
            this.Dt2 = 0.0f;
            this.AbL = 0.0f;
            this.AbS = 0.0f;
            this.AbU = 0.0f;
            this.k = 0.0f;
            this.ks = 0.0f;
            this.w = 0.0f;
            this.wl = 0.0f;
            this.BxCalc = 0.0f;
        }

        /// <summary>
        /// 角形・円形鋼管用の柱脚データを取得する
        /// </summary>
        /// <param name="BpDB"></param>
        public void getBpCS(TelriLixDB BpDB)
        {   
        
            // Loads the record for square and round tubes. The strong-axis (S) bolt counts are
            // used, and no B/D swap or bolt-row adjustment is made, unlike getBpH.
            this.bpcode = BpDB.code;

        
            this.nboltno = BpDB.nbolt_noS;
            this.nboltni = BpDB.nbolt_niS;
            this.Fc = BpDB.Fc;
            this.F = BpDB.AB_Fvalue;
            this.B = BpDB.Bp_Width;
            this.D = BpDB.Bp_Length;
            this.Dt1 = BpDB.AB_c1 * 2.0;
            this.Dt2 = BpDB.AB_c2 * 2.0;
            this.AbL = BpDB.AB_Ae;
            this.AbS = BpDB.AB_Ae;
            this.AbU = BpDB.AB_Ab;
            this.k = BpDB.k;
            this.ks = BpDB.shortReduction;
            this.w = BpDB.w;
            // wl replaces w for the long-term call, so that case always gets a factor of 1.
            this.wl = 1;
            this.BxCalc = BpDB.Bp_Width;
        }

        public void getBpH(TelriLixDB BpDB, Boolean IsStrongAxis)
        {   

            // Loads the record for one axis of an H section. Strong axis: S bolt counts, B and D
            // swapped, and Dt2 cleared unless nboltStyle is "F". Weak axis: W bolt counts, the
            // inner distance moved into Dt1, and the inner bolt row removed.
            this.bpcode = BpDB.code;



            if (IsStrongAxis)
            {
                this.nboltno = BpDB.nbolt_noS;
                this.nboltni = BpDB.nbolt_niS;
            }
            else
            {
                this.nboltno = BpDB.nbolt_noW;
                this.nboltni = BpDB.nbolt_niW;
            }
            this.Fc = BpDB.Fc;
            this.F = BpDB.AB_Fvalue;
            this.B = BpDB.Bp_Width;
            this.D = BpDB.Bp_Length;
            this.Dt1 = BpDB.AB_c1 * 2.0;
            this.Dt2 = BpDB.AB_c2 * 2.0;
            this.AbL = BpDB.AB_Ae;
            this.AbS = BpDB.AB_Ae;
            this.AbU = BpDB.AB_Ab;
            this.k = BpDB.k;
            this.ks = BpDB.shortReduction;
            this.w = BpDB.w;
            this.wl = 1.0;
            // BxCalc is assigned before the swap below, so array sizing always follows Bp_Width.
            this.BxCalc = BpDB.Bp_Width;

            string nboltStyle = BpDB.nboltStyle;
            if (IsStrongAxis)
            {
                // Any style other than exactly "F" (including an empty string or lower case)
                // clears the inner bolt distance on the strong axis. The inner bolt count nboltni
                // is kept.
                if (nboltStyle != "F")
                {
                    this.Dt2 = 0.0;
                }
                // After the swap, B holds Bp_Length and D holds Bp_Width. For example, a record
                // with width 400 and length 600 gives B = 600 and D = 400.
                Utl.Swap(ref this.B, ref this.D);
            }
            else
            {
                // The order matters here: Dt2 must be copied into Dt1 before it is cleared,
                // otherwise both would end up zero.
                this.Dt1 = this.Dt2;
                this.Dt2 = 0.0;
                // With nboltni at zero, the weak-axis curve is computed from the outer bolts only.
                this.nboltni = 0;
            }
        }


        /// <summary>
        /// 短期軸力の上下限値計算
        /// </summary>
        /// <param name="Data"></param>
        /// <param name="NcS"></param>
        /// <param name="NcL"></param>
        /// <returns></returns>
        static public int LimitedForce(ISData Data, Boolean IsDrawLine, ref double NcS, ref double NcL)
        {
            // Returns -1 for null Data and leaves NcS and NcL as the caller passed them. Otherwise
            // it picks the S-axis or W-axis limits from the base plate record by section shape and
            // input direction.
            if (Data == null) { return -1; }
            TelriLixDB BpDB = Data.BpDB;
            ColumnDesign Clm = Data.Clm;

            // Tubes always take the S-axis limits. GraphDraw.IsYarea is not consulted for them.
            if (Clm.SteelType.IsHsection() == false)
            {   //四角型、円形断面：Ａ部
                NcS = BpDB.LAF_SaxisS;
                NcL = BpDB.LAF_UaxisS;
            }
            else
            {
                // For Hx, Y-direction input takes the W limits and X input the S limits. Hy is the
                // mirror case, so the W limits are chosen whenever the input direction is the weak
                // one. An H type matching neither branch assigns nothing, and the caller's values
                // are still scaled below.
                if (Clm.SteelType == Column.Hx)
                {//Ｈ型鋼（X方向強軸）
                    if (GraphDraw.IsYarea == true)
                    {   //Ｙ方向入力：Ａ部
                        NcS = BpDB.LAF_SaxisW;
                        NcL = BpDB.LAF_UaxisW;
                    }
                    else
                    {   //Ｘ方向入力：Ｂ部
                        NcS = BpDB.LAF_SaxisS;
                        NcL = BpDB.LAF_UaxisS;
                    }
                }
                else if (Clm.SteelType == Column.Hy)
                {//Ｈ型鋼（Y方向強軸）
                    if (GraphDraw.IsYarea == true)
                    {   //Ｙ方向入力：Ｂ部
                        NcS = BpDB.LAF_SaxisS;
                        NcL = BpDB.LAF_UaxisS;
                    }
                    else
                    {   //Ｘ方向入力：Ａ部
                        NcS = BpDB.LAF_SaxisW;
                        NcL = BpDB.LAF_UaxisW;
                    }
                }
            }
            // Drawing callers get the raw record values and a return of 1. Calculation callers get
            // the values times 1000 and a return of 0, e.g. 850 becomes 850000.
            if (IsDrawLine) return 1;

            NcS = NcS * 1000.0;   //kN〜N 単位変換
            NcL = NcL * 1000.0;
            return 0;
        }

        /// <summary>
        /// 耐力曲線を算出し、グラフデータを作成する
        /// </summary>
        static public void GraphCurveCalc(CommonDesign Cmd, ref ISData Data)
        {
            // Both curve families depend on the base plate record, so an empty record leaves every
            // curve list as it was and skips the final log.
            if (Data.BpDB.IsEmpty()) { return; }

            //計算ボタン暫定無効化
            IsCalcU = IsCalcS = IsCalcL = true;

            //四角型、円形断面：左側入力の軸力でチェック
            //Ｈ型鋼：軸力を右側、左側の入力値より大きいほうを採用
           
            //角形（CFT含む）・円形の場合
            if (Data.Clm.SteelType.IsHsection() == false)
            {

                //コンクリート充填の場合
                if (Data.Clm.IsCFTSq)
                {
                    // For concrete-filled tubes the column curves include the concrete core and
                    // are logged here. The plain tube branch below is not logged by this method.
                    SetCnMNCurve_CFT(Cmd, Data, ref Data.CnCurveLX, ref Data.CnCurveSX, ref Data.CnCurveUX);
                    logFileCnMNcurve(Data.Clm, Data.CnCurveLX, Data.CnCurveSX, Data.CnCurveUX);

                }
                else
                {
                    SetCnMNCurve_CS(Cmd, Data, ref Data.CnCurveLX, ref Data.CnCurveSX, ref Data.CnCurveUX);
                }

                

                // Base plate curves for tubes always go into the X lists; the Y lists are not
                // touched on this path.
                SetBpMNCurve_CS(Data, ref Data.BpCurveLX, ref Data.BpCurveSX, ref Data.BpCurveUX);
            }
            //Ｈ形鋼の場合
            else
            {
                if (Data.Clm.SteelType == Column.Hx)
                {
                    // Hx sends strong-axis results to the X lists and weak-axis results to the Y
                    // lists; Hy below reverses the mapping. In both cases base plate curves are
                    // computed before column curves.
                    SetBpMNCurve_Hstrong(Data, ref Data.BpCurveLX, ref Data.BpCurveSX, ref Data.BpCurveUX);
                    SetBpMNCurve_Hweak(Data, ref Data.BpCurveLY, ref Data.BpCurveSY, ref Data.BpCurveUY);
                    SetCnMNCurve_Hstrong(Cmd, Data, ref Data.CnCurveLX, ref Data.CnCurveSX, ref Data.CnCurveUX);
                    SetCnMNCurve_Hweak(Cmd, Data, ref Data.CnCurveLY, ref Data.CnCurveSY, ref Data.CnCurveUY);
                }
                else if (Data.Clm.SteelType == Column.Hy)
                {
                    SetBpMNCurve_Hstrong(Data, ref Data.BpCurveLY, ref Data.BpCurveSY, ref Data.BpCurveUY);
                    SetBpMNCurve_Hweak(Data, ref Data.BpCurveLX, ref Data.BpCurveSX, ref Data.BpCurveUX);
                    SetCnMNCurve_Hstrong(Cmd, Data, ref Data.CnCurveLY, ref Data.CnCurveSY, ref Data.CnCurveUY);
                    SetCnMNCurve_Hweak(Cmd, Data, ref Data.CnCurveLX, ref Data.CnCurveSX, ref Data.CnCurveUX);
                }
            }
            // Runs after all lists are filled, and also when the section is an H type that matched
            // neither branch.
            Log.BpCnCurve(Data);
        }


        /// <summary>
        /// 耐力曲線を算出し、グラフデータを作成する
        /// </summary>
        static public void GraphCurveCalc_CFT(CommonDesign Cmd, ref ISData Data)
        {
            // Computes only the concrete-filled column curves into the X lists and logs them. No
            // base plate curve is produced, though an empty base plate record still stops the
            // call.
            if (Data.BpDB.IsEmpty()) { return; }

            //計算ボタン暫定無効化
            IsCalcU = IsCalcS = IsCalcL = true;

            //CFT充填の場合
            SetCnMNCurve_CFT(Cmd, Data, ref Data.CnCurveLX, ref Data.CnCurveSX, ref Data.CnCurveUX);
            logFileCnMNcurve(Data.Clm, Data.CnCurveLX, Data.CnCurveSX, Data.CnCurveUX);
           
        }



        /// <summary>
        /// 鉄骨を含む柱脚の耐力曲線計算
        /// </summary>
        /// <param name="Data"></param>
        /// <param name="BpCurveL"></param>
        /// <param name="BpCurveS"></param>
        /// <param name="BpCurveU"></param>
        /// <returns></returns>
        static private int SetBpMNCurve_CS(
            ISData Data,
            ref List<VECTOR2F> BpCurveL,
            ref List<VECTOR2F> BpCurveS,
            ref List<VECTOR2F> BpCurveU)
        {
            // Returns 0 without touching the lists when there is no record. Otherwise it returns
            // the total point count of the three lists after the curve call, including lists the
            // flags left untouched.
            if (Data.BpDB.IsEmpty()) { return 0; }
            // A new instance per call means values from another axis or an earlier run never carry
            // over into this curve.
            GraphCalc Bp = new GraphCalc();
            Bp.getBpCS(Data.BpDB);
            SetBpMNCurve(
                        Data,
                        Bp,
                        ref BpCurveL,
                        ref BpCurveS,
                        ref BpCurveU);

            logFileMNcurve(Data.Clm, Bp, BpCurveL, BpCurveS, BpCurveU);
            return BpCurveL.Count + BpCurveS.Count + BpCurveU.Count;
        }

        /// <summary>
        /// Ｈ鋼の場合の柱脚の耐力曲線計算（強軸方向）
        /// </summary>
        /// <param name="Data"></param>
        /// <param name="BpCurveL"></param>
        /// <param name="BpCurveS"></param>
        /// <param name="BpCurveU"></param>
        /// <returns></returns>
        static private int SetBpMNCurve_Hstrong(
            ISData Data,
            ref List<VECTOR2F> BpCurveL,
            ref List<VECTOR2F> BpCurveS,
            ref List<VECTOR2F> BpCurveU
            )
        {
            if (Data.BpDB.IsEmpty()) { return 0; }
            GraphCalc Bp = new GraphCalc();

            // Strong-axis loading swaps B and D before the curve call, so the log written
            // afterwards shows the swapped values.
            Bp.getBpH(Data.BpDB, true);
            SetBpMNCurve(
                        Data,
                        Bp,
                        ref BpCurveL,
                        ref BpCurveS,
                        ref BpCurveU);

            logFileMNcurve(Data.Clm, Bp, BpCurveL, BpCurveS, BpCurveU);
            return BpCurveL.Count + BpCurveS.Count + BpCurveU.Count;
        }

        /// <summary>
        /// Ｈ鋼の場合の柱脚の耐力曲線計算（弱軸方向）
        /// </summary>
        /// <param name="Data"></param>
        /// <param name="BpCurveL"></param>
        /// <param name="BpCurveS"></param>
        /// <param name="BpCurveU"></param>
        /// <returns></returns>
        static private int SetBpMNCurve_Hweak(
            ISData Data,
            ref List<VECTOR2F> BpCurveL,
            ref List<VECTOR2F> BpCurveS,
            ref List<VECTOR2F> BpCurveU
            )
        {
            if (Data.BpDB.IsEmpty()) { return 0; }
            GraphCalc Bp = new GraphCalc();

            // Weak-axis loading. Which of the X or Y lists receive the result is decided by
            // GraphCurveCalc from the section orientation.
            Bp.getBpH(Data.BpDB, false);
            SetBpMNCurve(
                        Data,
                        Bp,
                        ref BpCurveL,
                        ref BpCurveS,
                        ref BpCurveU);

            logFileMNcurve(Data.Clm, Bp, BpCurveL, BpCurveS, BpCurveU);
            return BpCurveL.Count + BpCurveS.Count + BpCurveU.Count;
        }


        /// <summary>
        /// 鉄骨を含む柱脚の耐力曲線計算
        /// </summary>
        /// <param name="Data"></param>
        /// <param name="Bp"></param>
        /// <param name="BpCurveL"></param>
        /// <param name="BpCurveS"></param>
        /// <param name="BpCurveU"></param>
        /// <returns></returns>
        static private int SetBpMNCurve(
            ISData Data,
            GraphCalc Bp,
            ref List<VECTOR2F> BpCurveL,
            ref List<VECTOR2F> BpCurveS,
            ref List<VECTOR2F> BpCurveU
            )
        {
            // Calls the external routine once per enabled load case, with case index 0, 1 and 2
            // for long, short and ultimate. The routine fills AK with axial values and MK with
            // moments and returns the point count PtN.
            long PtN = 0;
            VECTOR2F Pt = new VECTOR2F(0.0f, 0.0f);
            // The arrays get Convert.ToInt32(BxCalc) + 1 slots; e.g. width 400.0 gives 401, and
            // Convert.ToInt32 rounds half to even, so 400.5 also gives 401. All three cases reuse
            // the same two arrays, so each case reads only the first PtN entries written by its
            // own call.
            double[] MK = new double[Convert.ToInt32(Bp.BxCalc) + 1];
            double[] AK = new double[Convert.ToInt32(Bp.BxCalc) + 1];

            // 長期のピーク値（軸力、曲げ）が最大のものを使用 
            // 短期、塑性は長期時の設計用曲げモーメント値 が最大のものを使用
            if (IsCalcL == true)
            {
                BpCurveL.Clear();
                Log.BpCurve(Bp, LoadCase.L);
                // The long case uses the smaller of the column concrete strength Mcon and the
                // record's FcMax. For example, Mcon 30 with FcMax 24 gives 24. The short and
                // ultimate cases use Fc from the record directly.
                double fc1 = Math.Min(Data.Clm.Mcon, Data.BpDB.FcMax);
                PtN = TelriLix.make_IS_Base_SC_MN_curve_SI(0, Bp.nboltno, Bp.nboltni, fc1, Bp.F, Bp.B, Bp.D, Bp.Dt1, Bp.Dt2, Bp.AbL, Bp.ks, Bp.wl, ref AK, ref MK, Bp.bpcode);

                for (int i = 0; i < PtN; i++)
                {
                    // A point is skipped when its moment and axial values sum to zero, which
                    // covers the origin. Kept points become x = MK / 1000 / 1000 and y = AK /
                    // 1000; e.g. MK 2.5e8 and AK 1.2e6 give (250, 1200), matching the M(kNm) and
                    // N(kN) headers in the checklist.
                    if (MK[i] + AK[i] != 0.0)
                    {
                        BpCurveL.Add(new VECTOR2F((float)MK[i] / 1000 / 1000, (float)AK[i] / 1000));
                    }
                }
                // Only the single last point is dropped, and only when its moment is not zero.
                // Every earlier point is kept as is.
                if (BpCurveL[BpCurveL.Count - 1].x != 0.0f)
                {
                    BpCurveL.RemoveAt(BpCurveL.Count - 1);
                }
            }

            if (IsCalcS == true)
            {//短期算出
                BpCurveS.Clear();
                Log.BpCurve(Bp, LoadCase.S);
                // Short case: record Fc, area AbS, coefficient ks and factor w.
                PtN = TelriLix.make_IS_Base_SC_MN_curve_SI(1, Bp.nboltno, Bp.nboltni, Bp.Fc, Bp.F, Bp.B, Bp.D, Bp.Dt1, Bp.Dt2, Bp.AbS, Bp.ks, Bp.w, ref AK, ref MK, Bp.bpcode);

                for (int i = 0; i < PtN; i++)
                {
                    if (MK[i] + AK[i] != 0.0)
                    {
                        BpCurveS.Add(new VECTOR2F((float)MK[i] / 1000 / 1000, (float)AK[i] / 1000));
                    }
                }
                if (BpCurveS[BpCurveS.Count - 1].x != 0.0f)
                {
                    BpCurveS.RemoveAt(BpCurveS.Count - 1);
                }
            }
            if (IsCalcU == true)
            {//終局算出
                BpCurveU.Clear();
                Log.BpCurve(Bp, LoadCase.U);
                // Ultimate case: area AbU and coefficient k in place of ks. Fc and w are the same
                // as in the short case.
                PtN = TelriLix.make_IS_Base_SC_MN_curve_SI(2, Bp.nboltno, Bp.nboltni, Bp.Fc, Bp.F, Bp.B, Bp.D, Bp.Dt1, Bp.Dt2, Bp.AbU, Bp.k, Bp.w, ref AK, ref MK, Bp.bpcode);

                for (int i = 0; i < PtN; i++)
                {
                    if (MK[i] + AK[i] != 0.0)
                    {
                        BpCurveU.Add(new VECTOR2F((float)MK[i] / 1000 / 1000, (float)AK[i] / 1000));
                    }
                }
                if (BpCurveU[BpCurveU.Count - 1].x != 0.0f)
                {
                    BpCurveU.RemoveAt(BpCurveU.Count - 1);
                }
            }

            // Always returns 0; the wrapper methods compute their own counts from the lists.
            return 0;
        }


        #region checkNMcurve


        public static void logFileMNcurve(
            ColumnDesign Clm,
            GraphCalc Bp,
            List<VECTOR2F> BpCurveL,
            List<VECTOR2F> BpCurveS,
            List<VECTOR2F> BpCurveU)
        {


            // Nothing is built or written unless Log.IsMNCurve is set. Otherwise checkMNCurve
            // builds the text, which is appended in Shift-JIS to a desktop file named from
            // Clm.BpName, so the file grows with every run.
            if (Log.IsMNCurve == false) return;


            StringBuilder sb = new StringBuilder();
            checkMNCurve(Clm, Bp, ref sb, 
                            BpCurveL, 
                            BpCurveS, 
                            BpCurveU
                            );



            String docPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            String fileName = "CheckList_v3_" + Clm.BpName + ".txt";

            String filepath = System.IO.Path.Combine(docPath, fileName);
            try
            {
                System.IO.File.AppendAllText(filepath, sb.ToString(), System.Text.Encoding.GetEncoding("Shift-JIS"));
            }
            catch (Exception)
            {
                return;
            }



        }


        public static void logFileCnMNcurve(
            ColumnDesign Clm,
            List<VECTOR2F> BpCurveL,
            List<VECTOR2F> BpCurveS,
            List<VECTOR2F> BpCurveU)
        {


            // Writes to the same file as logFileMNcurve, so column and base plate sections for one
            // base name collect in one file in call order.
            if (Log.IsMNCurve == false) return;


            StringBuilder sb = new StringBuilder();
            checkCnMNCurve(Clm, ref sb,
                                BpCurveL,
                                BpCurveS,
                                BpCurveU
                                );


            
            String docPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            String fileName = "CheckList_v3_" + Clm.BpName + ".txt";

            String filepath = System.IO.Path.Combine(docPath, fileName);
            try
            {
                System.IO.File.AppendAllText(filepath, sb.ToString(), System.Text.Encoding.GetEncoding("Shift-JIS"));
            }
            catch (Exception)
            {
                return;
            }
        }




        /// <summary>
        /// 柱脚の耐力曲線をチェックリストに出力する
        /// </summary>
        /// <param name="Clm"></param>
        /// <param name="Gc"></param>
        /// <param name="sb"></param>
        /// <param name="BpCurveL"></param>
        /// <param name="BpCurveS"></param>
        /// <param name="BpCurveU"></param>
        static private void checkMNCurve(
            ColumnDesign Clm,
            GraphCalc Gc,
            ref StringBuilder sb,
                List<VECTOR2F> BpCurveL,
                List<VECTOR2F> BpCurveS,
                List<VECTOR2F> BpCurveU)
        {
            // Sections follow GraphDraw's display flags, not the IsCalc flags, so only the load
            // cases currently shown are written. A shape line is written only for Sq, Cr, Hx and
            // Hy; any other value prints none.
            sb.Append("柱脚名：").AppendLine(Clm.BpName);
            Column Stype = Clm.SteelType;
            switch (Stype)
            {
                case Column.Sq://角形鋼管
                    sb.AppendLine("柱形状：角形鋼管"); break;
                case Column.Cr://円形鋼管
                    sb.AppendLine("柱形状：円形鋼管"); break;
                case Column.Hx://Ｈ型鋼（X方向強軸）
                    sb.AppendLine("柱形状：H形鋼（X方向強軸）"); break;
                case Column.Hy://Ｈ型鋼（Y方向強軸）
                    sb.AppendLine("柱形状：H形鋼（Y方向強軸）"); break;
            }
            sb.Append("\t鋼材：").Append(Clm.McstName).Append("\t柱サイズ：").AppendLine(Clm.Ctitle);
            sb.AppendLine();


            if (GraphDraw.IsDispL == true)
            {
                sb.AppendLine("長期");


                // Parameters are read from Gc after loading. For an H strong axis, B and D
                // therefore appear swapped; for the weak axis, Dt2 and nboltni appear as zero.
                sb.Append("nboltno ->\t").Append(Gc.nboltno).AppendLine("\t( 外側アンカーボルト本数 )");
                sb.Append("nboltni ->\t").Append(Gc.nboltni).AppendLine("\t( 内側アンカーボルト本数 )");
                sb.Append("Fc ->\t").Append(Gc.Fc).AppendLine("\t( 13:ｺﾝｸﾘｰﾄ設計基準強度 (N/mm2[kg/cm2]) )");
                sb.Append("F ->\t").Append(Gc.F).AppendLine("\t( 16:ｱﾝｶｰﾎﾞﾙﾄ Ｆ値(ｱﾝｶｰﾎﾞﾙﾄ降伏点強度(N/mm2[kg/cm2])) )");
                sb.Append("B ->\t").Append(Gc.B).AppendLine("\t( 06:Bx 計算用寸法(mm) )");
                sb.Append("D ->\t").Append(Gc.D).AppendLine("\t( 07:By 計算用寸法(mm) )");
                sb.Append("Dt1 ->\t").Append(Gc.Dt1).AppendLine("\t( 外側アンカーボルト間の距離(mm) )");
                sb.Append("Dt2 ->\t").Append(Gc.Dt2).AppendLine("\t( 内側アンカーボルト間の距離(mm) )");
                sb.Append("AbL ->\t").Append(Gc.AbL).AppendLine("\t( 26-29:曲げ耐力計算用アンカーボルト断面積(mm2)：長期 )");
                sb.Append("k ->\t").Append(Gc.k).AppendLine("\t( 予備 FENBETEC:アンカーボルトの耐力係数κ（終局時） )");
                sb.Append("w ->\t").Append(Gc.w).AppendLine("\t( 内側ボルトの応力度低減係数ω（短期、終局時） )");

                sb.AppendLine();
                sb.AppendLine("M(kNm)\tN(kN)");
                // One line per point, moment then axial force separated by a tab, in list order.
                foreach (var L in BpCurveL)
                {
                    sb.Append(L.x).Append("\t").Append(L.y).AppendLine();
                }
                sb.AppendLine();
            }

            if (GraphDraw.IsDispS == true)
            {
                sb.AppendLine("短期");

                sb.Append("nboltno ->\t").Append(Gc.nboltno).AppendLine("\t( 外側アンカーボルト本数 )");
                sb.Append("nboltni ->\t").Append(Gc.nboltni).AppendLine("\t( 内側アンカーボルト本数 )");
                sb.Append("Fc ->\t").Append(Gc.Fc).AppendLine("\t( 13:ｺﾝｸﾘｰﾄ設計基準強度 (N/mm2[kg/cm2]) )");
                sb.Append("F ->\t").Append(Gc.F).AppendLine("\t( 16:ｱﾝｶｰﾎﾞﾙﾄ Ｆ値(ｱﾝｶｰﾎﾞﾙﾄ降伏点強度(N/mm2[kg/cm2])) )");
                sb.Append("B ->\t").Append(Gc.B).AppendLine("\t( 06:Bx 計算用寸法(mm) )");
                sb.Append("D ->\t").Append(Gc.D).AppendLine("\t( 07:By 計算用寸法(mm) )");
                sb.Append("Dt1 ->\t").Append(Gc.Dt1).AppendLine("\t( 外側アンカーボルト間の距離(mm) )");
                sb.Append("Dt2 ->\t").Append(Gc.Dt2).AppendLine("\t( 内側アンカーボルト間の距離(mm) )");
                // The short section lists AbS and ks, the area and coefficient passed for case 1.
                sb.Append("AbS ->\t").Append(Gc.AbS).AppendLine("\t( 26-29:曲げ耐力計算用アンカーボルト断面積(mm2)：短期 )");
                sb.Append("ks ->\t").Append(Gc.ks).AppendLine("\t( 予備1(FENBETEC:アンカーボルトの引張耐力の係数(短期)) )");
                sb.Append("w ->\t").Append(Gc.w).AppendLine("\t( 内側ボルトの応力度低減係数ω（短期、終局時） )");

                sb.AppendLine();
                sb.AppendLine("M(kNm)\tN(kN)");
                foreach (var L in BpCurveS)
                {
                    sb.Append(L.x).Append("\t").Append(L.y).AppendLine();
                }
                sb.AppendLine();
            }

            if (GraphDraw.IsDispU == true)
            {
                sb.AppendLine("終局時");

                sb.Append("nboltno ->\t").Append(Gc.nboltno).AppendLine("\t( 外側アンカーボルト本数 )");
                sb.Append("nboltni ->\t").Append(Gc.nboltni).AppendLine("\t( 内側アンカーボルト本数 )");
                sb.Append("Fc ->\t").Append(Gc.Fc).AppendLine("\t( 13:ｺﾝｸﾘｰﾄ設計基準強度 (N/mm2[kg/cm2]) )");
                sb.Append("F ->\t").Append(Gc.F).AppendLine("\t( 16:ｱﾝｶｰﾎﾞﾙﾄ Ｆ値(ｱﾝｶｰﾎﾞﾙﾄ降伏点強度(N/mm2[kg/cm2])) )");
                sb.Append("B ->\t").Append(Gc.B).AppendLine("\t( 06:Bx 計算用寸法(mm) )");
                sb.Append("D ->\t").Append(Gc.D).AppendLine("\t( 07:By 計算用寸法(mm) )");
                sb.Append("Dt1 ->\t").Append(Gc.Dt1).AppendLine("\t( 外側アンカーボルト間の距離(mm) )");
                sb.Append("Dt2 ->\t").Append(Gc.Dt2).AppendLine("\t( 内側アンカーボルト間の距離(mm) )");
                // The ultimate section lists AbU and k, the area and coefficient passed for case
                // 2.
                sb.Append("AbU ->\t").Append(Gc.AbU).AppendLine("\t( 26-29:曲げ耐力計算用アンカーボルト断面積(mm2)：終局 )");
                sb.Append("k ->\t").Append(Gc.k).AppendLine("\t( 予備 FENBETEC:アンカーボルトの耐力係数κ（終局時） )");
                sb.Append("w ->\t").Append(Gc.w).AppendLine("\t( 内側ボルトの応力度低減係数ω（短期、終局時） )");

                sb.AppendLine();
                sb.AppendLine("M(kNm)\tN(kN)");
                foreach (var L in BpCurveU)
                {
                    sb.Append(L.x).Append("\t").Append(L.y).AppendLine();
                }
                sb.AppendLine();
            }
        }

        static private void checkCnMNCurve(
            ColumnDesign Clm,
                ref StringBuilder sb,
                List<VECTOR2F> CnCurveL,
                List<VECTOR2F> CnCurveS,
                List<VECTOR2F> CnCurveU)
        {
            // Column curves get only the steel and size header and the point lists, because no
            // base plate parameters apply to them. Display flags gate the sections as in
            // checkMNCurve.
            sb.Append("\t鋼材：").Append(Clm.McstName).Append("\t柱サイズ：").AppendLine(Clm.Ctitle);
            sb.AppendLine();


            if (GraphDraw.IsDispL == true)
            {
                sb.AppendLine("長期");

                sb.AppendLine("M(kNm)\tN(kN)");
                foreach (var L in CnCurveL)
                {
                    sb.Append(L.x).Append("\t").Append(L.y).AppendLine();
                }
                sb.AppendLine();
            }

            if (GraphDraw.IsDispS == true)
            {
                sb.AppendLine("短期");

                sb.AppendLine("M(kNm)\tN(kN)");
                foreach (var L in CnCurveS)
                {
                    sb.Append(L.x).Append("\t").Append(L.y).AppendLine();
                }
                sb.AppendLine();
            }

            if (GraphDraw.IsDispU == true)
            {
                sb.AppendLine("終局時");

                sb.AppendLine("M(kNm)\tN(kN)");
                foreach (var L in CnCurveU)
                {
                    sb.Append(L.x).Append("\t").Append(L.y).AppendLine();
                }
                sb.AppendLine();
            }
        }


        #endregion

        /// <summary>
        /// 角形鋼管柱の耐力曲線計算
        /// </summary>
        /// <param name="CnCurveL"></param>
        /// <param name="CnCurveS"></param>
        /// <param name="CnCurveU"></param>
        /// <returns></returns>
        static private int SetCnMNCurve_CS(
            CommonDesign Cmd,
            ISData Data,
            ref List<VECTOR2F> CnCurveL,
            ref List<VECTOR2F> CnCurveS,
            ref List<VECTOR2F> CnCurveU)
        {
            // When column curves are hidden, the method returns 0 before computing, leaving the
            // lists as they were and skipping SetMinMax. Long and short cases give a closed
            // diamond; the ultimate case samples a full yield curve and mirrors it.
            if (GraphDraw.IsDispC == false) { return 0; }

            double mstMAX = 0.0;         //最大区間の中点位置
            double mst = 0.0;             //曲げモーメント
            double c_Fb_Long = GenSteel.GetColumnSteelFb(Data.Clm.McstName, 0);  //鋼材長期Fb
            double c_Fb_Short = GenSteel.GetColumnSteelFb(Data.Clm.McstName, 1);  //鋼材短期Fb
            // c_F is the steel F value times Cmd.RateF and feeds only the ultimate case. The long
            // and short cases use the allowable Fb values.
            double c_F = GenSteel.GetColumnSteelF(Data.Clm.McstName) * Cmd.RateF; //数式１１．４の「Ｆ」

            VECTOR2F P = new VECTOR2F(0.0f, 0.0f);
            //長期
            if ((Data.Clm.SteelType) == Column.Sq)
            {//角形鋼管
                DB2_SqSteelTubes SqSt = Data.StDB.Sq;
                if (IsCalcL == true)
                {
                    CnCurveL.Clear();
                    // The peak moment is Zx * 1000 * Fb and the peak axial force is An * 100 * Fb.
                    // The five points run top, right, bottom, left and back to top, so the polygon
                    // is closed; e.g. mst = 1.2e7 plots at y = 12000 and mstMAX = 3.0e8 at x =
                    // 300.
                    mstMAX = SqSt.Zx * 1000 * c_Fb_Long;
                    mst = SqSt.An * 100 * c_Fb_Long;
                    CnCurveL.Add(new VECTOR2F(0.0f, (float)mst / 1000.0f));
                    CnCurveL.Add(new VECTOR2F((float)mstMAX / 1000.0f / 1000.0f, 0.0f));
                    CnCurveL.Add(new VECTOR2F(0.0f, (float)(-mst) / 1000.0f));
                    CnCurveL.Add(new VECTOR2F((float)(-mstMAX) / 1000.0f / 1000.0f, 0.0f));
                    CnCurveL.Add(new VECTOR2F(0.0f, (float)mst / 1000.0f));

                    Log.ConsoleOutL(c_Fb_Long, mstMAX, mst);
                }
                //短期
                if (IsCalcS == true)
                {
                    CnCurveS.Clear();
                    mstMAX = SqSt.Zx * 1000 * c_Fb_Short;
                    mst = SqSt.An * 100 * c_Fb_Short;
                    CnCurveS.Add(new VECTOR2F(0.0f, (float)mst / 1000.0f));
                    CnCurveS.Add(new VECTOR2F((float)mstMAX / 1000.0f / 1000.0f, 0.0f));
                    CnCurveS.Add(new VECTOR2F(0.0f, (float)(-mst) / 1000.0f));
                    CnCurveS.Add(new VECTOR2F((float)(-mstMAX) / 1000.0f / 1000.0f, 0.0f));
                    CnCurveS.Add(new VECTOR2F(0.0f, (float)mst / 1000.0f));

                    Log.ConsoleOutS(c_Fb_Short, mstMAX, mst);
                }
                //塑性時
                if (IsCalcU == true)
                {
                    // ANY is the axial yield force, stepped in 50 equal parts each way. With exact
                    // steps, ANY = 5000 gives a step of 100: the top point at 5000, 49 points from
                    // 4900 to 100, the zero point, 49 points from -100 to -4900 and the bottom
                    // point at -5000, 101 points in all.
                    double ANY = SteelProfile.GetNy(SqSt, c_F);    //公式5.12.1 testBP_2017_0315_v1.5
                    double NcStep = ANY / 50;
                    CnCurveU.Clear();
                    SteelProfile.GetM(SqSt, c_F, ANY, ref mstMAX);    //testBP_2017_0315_v1.5

                    P = new VECTOR2F((float)mstMAX / 1000.0f / 1000.0f, (float)ANY / 1000.0f);
                    CnCurveU.Add(P);


                    // The loop stops at or below zero so the exact N = 0 point can be added after
                    // it. If repeated subtraction leaves mst a tiny positive value, one extra
                    // point appears next to the zero point.
                    mst = ANY - NcStep;
                    while (mst > 0)
                    {
                        SteelProfile.GetM(SqSt, c_F, mst, ref mstMAX);        //testBP_2017_0315_v1.5
                        P = new VECTOR2F((float)mstMAX / 1000.0f / 1000.0f, (float)mst / 1000.0f);
                        CnCurveU.Add(P);
                        mst -= NcStep;
                    }
                    SteelProfile.GetM(SqSt, c_F, 0.0, ref mstMAX);    //testBP_2017_0315_v1.5
                    P = new VECTOR2F((float)mstMAX / 1000.0f / 1000.0f, 0.0f);
                    CnCurveU.Add(P);


                    // The tension side repeats the compression sampling downward and ends with the
                    // exact -ANY point.
                    mst = -NcStep;
                    while (mst > -ANY)
                    {
                        SteelProfile.GetM(SqSt, c_F, mst, ref mstMAX);                //testBP_2017_0315_v1.5
                        P = new VECTOR2F((float)mstMAX / 1000.0f / 1000.0f, (float)mst / 1000.0f);
                        CnCurveU.Add(P);
                        mst -= NcStep;
                    }
                    SteelProfile.GetM(SqSt, c_F, -ANY, ref mstMAX);        //testBP_2017_0315_v1.5
                    P = new VECTOR2F((float)mstMAX / 1000.0f / 1000.0f, (float)(-ANY) / 1000.0f);
                    CnCurveU.Add(P);

                    // i starts at the last original index and counts down, so only the original
                    // points are mirrored and appended points are never revisited. For example,
                    // 101 points become 202, tracing the right side from top to bottom and then
                    // the left side from bottom to top.
                    for (int i = CnCurveU.Count - 1; i >= 0; i--)
                    {
                        VECTOR2F Pt = CnCurveU[i];
                        Pt = new VECTOR2F(-Pt.x, Pt.y);
                        CnCurveU.Add(Pt);
                    }
                    
                    Log.ConsoleOutU(c_F, CnCurveU);
                    
                }

            }
            //円形鋼管
            else if (Data.Clm.SteelType == Column.Cr)
            {
                // Round tubes follow the same steps as square tubes, using the section modulus Z
                // in place of Zx.
                DB2_SteelTubes SqSt = Data.StDB.Cr;
                if (IsCalcL == true)
                {
                    CnCurveL.Clear();
                    mstMAX = SqSt.Z * 1000 * c_Fb_Long;
                    mst = SqSt.An * 100 * c_Fb_Long;
                    CnCurveL.Add(new VECTOR2F(0.0f, (float)mst / 1000.0f));
                    CnCurveL.Add(new VECTOR2F((float)mstMAX / 1000.0f / 1000.0f, 0.0f));
                    CnCurveL.Add(new VECTOR2F(0.0f, (float)(-mst) / 1000.0f));
                    CnCurveL.Add(new VECTOR2F((float)(-mstMAX) / 1000.0f / 1000.0f, 0.0f));
                    CnCurveL.Add(new VECTOR2F(0.0f, (float)mst / 1000.0f));
                }
                if (IsCalcS == true)
                {
                    CnCurveS.Clear();
                    mstMAX = SqSt.Z * 1000 * c_Fb_Short;
                    mst = SqSt.An * 100 * c_Fb_Short;
                    CnCurveS.Add(new VECTOR2F(0.0f, (float)mst / 1000.0f));
                    CnCurveS.Add(new VECTOR2F((float)mstMAX / 1000.0f / 1000.0f, 0.0f));
                    CnCurveS.Add(new VECTOR2F(0.0f, (float)(-mst) / 1000.0f));
                    CnCurveS.Add(new VECTOR2F((float)(-mstMAX) / 1000.0f / 1000.0f, 0.0f));
                    CnCurveS.Add(new VECTOR2F(0.0f, (float)mst / 1000.0f));
                }
                if (IsCalcU == true)
                {
                    // If ANY is zero, the step is zero and both loops are skipped. The curve then
                    // holds the three fixed points plus their mirror images.
                    double ANY = SteelProfile.GetNy(SqSt, c_F);    //公式5.13.1　testBP_2017_0315_v1.5
                    double NcStep = ANY / 50;
                    CnCurveU.Clear();
                    SteelProfile.GetM(SqSt, c_F, ANY, ref mstMAX);    //testBP_2017_0315_v1.5
                    P = new VECTOR2F((float)mstMAX / 1000.0f / 1000.0f, (float)ANY / 1000.0f);
                    CnCurveU.Add(P);


                    mst = ANY - NcStep;
                    while (mst > 0)
                    {
                        SteelProfile.GetM(SqSt, c_F, mst, ref mstMAX);    //testBP_2017_0315_v1.5
                        P = new VECTOR2F((float)mstMAX / 1000.0f / 1000.0f, (float)mst / 1000.0f);
                        CnCurveU.Add(P);
                        mst -= NcStep;
                    }
                    SteelProfile.GetM(SqSt, c_F, 0.0, ref mstMAX);    //testBP_2017_0315_v1.5
                    P = new VECTOR2F((float)mstMAX / 1000.0f / 1000.0f, 0.0f);
                    CnCurveU.Add(P);


                    mst = -NcStep;
                    while (mst > -ANY)
                    {
                        SteelProfile.GetM(SqSt, c_F, mst, ref mstMAX);    //testBP_2017_0315_v1.5
                        P = new VECTOR2F((float)mstMAX / 1000.0f / 1000.0f, (float)mst / 1000.0f);
                        CnCurveU.Add(P);
                        mst -= NcStep;
                    }
                    SteelProfile.GetM(SqSt, c_F, -ANY, ref mstMAX);    //testBP_2017_0315_v1.5
                    P = new VECTOR2F((float)mstMAX / 1000.0f / 1000.0f, (float)(-ANY) / 1000.0f);
                    CnCurveU.Add(P);

                    for (int i = CnCurveU.Count - 1; i >= 0; i--)
                    {
                        VECTOR2F Pt = CnCurveU[i];
                        Pt = new VECTOR2F(-Pt.x, Pt.y);
                        CnCurveU.Add(Pt);
                    }
                }
            }
            // Called after every list is rebuilt, so it sees the new curves; it is skipped only by
            // the early return above.
            GraphDraw.SetMinMax(Data);

            return CnCurveL.Count + CnCurveS.Count + CnCurveU.Count;
        }


        /// <summary>
        /// 鉄骨含むＣＦＴ角形鋼管柱の耐力曲線計算
        /// </summary>
        /// <param name="CnCurveL"></param>
        /// <param name="CnCurveS"></param>
        /// <param name="CnCurveU"></param>
        /// <returns></returns>
        static private int SetCnMNCurve_CFT(
               CommonDesign Cmd,
               ISData Data,
               ref List<VECTOR2F> CnCurveL,
               ref List<VECTOR2F> CnCurveS,
               ref List<VECTOR2F> CnCurveU)
        {
            // Each case collects points in P_tmp, sorts them by axial force, then copies and
            // mirrors them. The long and short cases add the concrete core at allowable stress;
            // the ultimate case adds it at the full design strength.
            if (GraphDraw.IsDispC == false) { return 0; }

            double mstMAX = 0.0;         //曲線区間の中点位置
            double mst = 0.0;             //曲げモーメント
            double c_Fb_Long = GenSteel.GetColumnSteelFb(Data.Clm.McstName, 0);  //鋼材長期Fb
            double c_Fb_Short = GenSteel.GetColumnSteelFb(Data.Clm.McstName, 1);  //鋼材短期Fb
            double c_F = GenSteel.GetColumnSteelF(Data.Clm.McstName) * Cmd.RateF; //数式１１．４の「Ｆ」

            double c_Fc = Data.Clm.MconCFT;                         //コンクリート設計基準強度
            // Concrete allowable strengths are one third and two thirds of the design strength,
            // e.g. MconCFT 24 gives 8 and 16.
            double cFb_Long = c_Fc / 3.0;                           //コンクリート長期Fb
            double cFb_Short = c_Fc * 2.0 / 3.0;                    //コンクリート短期Fb


            VECTOR2F P = new VECTOR2F(0.0f, 0.0f);
            //長期
            if ((Data.Clm.SteelType) == Column.Sq)
            {//角形鋼管
                DB2_SqSteelTubes SqSt = Data.StDB.Sq;
                if (IsCalcL == true)
                {
                    List<VECTOR2F> P_tmp = new List<VECTOR2F>();

                    double MaxSteel = SqSt.Zx * 1000 * c_Fb_Long;
                    double NcSteel = SqSt.An * 100 * c_Fb_Long;
                    // The core area is the inner rectangle (Dx - 2t)(Dy - 2t). For example, Dx =
                    // Dy = 300 and t = 9 give 282 x 282 = 79524; times 8 this is 636192, plotted
                    // as 636.192 added to the steel part of the top point.
                    double Cs = (SqSt.Dx - 2.0 * SqSt.t) * (SqSt.Dy - 2.0 * SqSt.t) * cFb_Long;  //コンクリート部分のＮｃmax

                    // The compression peak includes both steel and core, while the tension peak
                    // (the third point) is steel only.
                    P_tmp.Add(new VECTOR2F(0.0f, (float)(NcSteel + Cs) / 1000.0f));
                    P_tmp.Add(new VECTOR2F((float)MaxSteel / 1000.0f / 1000.0f, 0.0f));
                    P_tmp.Add(new VECTOR2F(0.0f, (float)(-NcSteel) / 1000.0f));
                    // 100 samples with ratio 0.00 to 0.99 in steps of 0.01. Each returned moment
                    // is added to the steel peak MaxSteel before scaling, so every concrete point
                    // is offset by the steel moment.
                    for (int i = 0; i < 100; i++)
                    {
                        //長期曲線　Ｍ－Ｎ曲線上の点
                        CFTProfile.GetcNMSq(
                            SqSt,
                            cFb_Long,
                             i / 100.0,
                            ref mstMAX, ref mst);
                       
                        Log.ConsoleOut(cFb_Long, mstMAX, mst);

                        P = new VECTOR2F((float)(MaxSteel + mstMAX) / 1000 / 1000, (float)mst / 1000);
                        P_tmp.Add(P);
                    }

                    //一応、昇順に並べる
                    for (int i = 0; i < (P_tmp.Count() - 1); i++)
                    {
                        for (int j = (i + 1); j < P_tmp.Count(); j++)
                        {
                            VECTOR2F PtI = P_tmp[i];
                            VECTOR2F PtJ = P_tmp[j];
                            if (PtI.y > PtJ.y)
                            {
                                P_tmp[i] = new VECTOR2F(PtJ);
                                P_tmp[j] = new VECTOR2F(PtI);
                            }
                        }
                    }   //昇順に並べる

                    // The right half is added as copies in ascending y. The loop below then
                    // appends the same points in descending y with x negated, closing the loop;
                    // for example, 103 points become 206.
                    CnCurveL.Clear();
                    for (int i = 0; i < P_tmp.Count(); i++)
                    { CnCurveL.Add(new VECTOR2F(P_tmp[i])); }
                    for (int i = P_tmp.Count() - 1; i >= 0; i--)
                    {
                        // The first half was added as copies, so negating Pt here cannot change
                        // points already in the curve, whether VECTOR2F is a class or a struct.
                        VECTOR2F Pt = P_tmp[i];
                        Pt.x = Pt.x * -1.0f;
                        CnCurveL.Add(new VECTOR2F(Pt));
                    }

                    // Logs the values left from the last sample (ratio 0.99), not the peak values.
                    Log.ConsoleOutL(c_Fb_Long, mstMAX, mst);
                }

                //短期
                if (IsCalcS == true)
                {
                    List<VECTOR2F> P_tmp = new List<VECTOR2F>();

                    double MaxSteel = SqSt.Zx * 1000 * c_Fb_Short;
                    double NcSteel = SqSt.An * 100 * c_Fb_Short;
                    double Cs = (SqSt.Dx - 2.0 * SqSt.t) * (SqSt.Dy - 2.0 * SqSt.t) * cFb_Short;  //ｺﾝｸﾘｰﾄ部分のＮｃmax

                    P_tmp.Add(new VECTOR2F(0.0f, (float)(NcSteel + Cs) / 1000.0f));
                    P_tmp.Add(new VECTOR2F((float)MaxSteel / 1000.0f / 1000.0f, 0.0f));
                    P_tmp.Add(new VECTOR2F(0.0f, (float)(-NcSteel) / 1000.0f));

                    for (int i = 0; i < 100; i++)
                    {
                        //短期曲線　Ｍ－Ｎ曲線上の点
                        CFTProfile.GetcNMSq(
                            SqSt,
                            cFb_Short,
                            i / 100.0,
                            ref mstMAX, ref mst);

                        P = new VECTOR2F((float)(MaxSteel + mstMAX) / 1000 / 1000, (float)mst / 1000);
                        P_tmp.Add(P);
                    }

                    //一応、昇順に並べる
                    for (int i = 0; i < (P_tmp.Count() - 1); i++)
                    {
                        for (int j = (i + 1); j < P_tmp.Count(); j++)
                        {
                            VECTOR2F PtI = P_tmp[i];
                            VECTOR2F PtJ = P_tmp[j];
                            if (PtI.y > PtJ.y)
                            {
                                P_tmp[i] = new VECTOR2F(PtJ);
                                P_tmp[j] = new VECTOR2F(PtI);
                            }
                        }
                    }   //昇順に並べる

                    CnCurveS.Clear();
                    for (int i = 0; i < P_tmp.Count(); i++)
                    { CnCurveS.Add(new VECTOR2F(P_tmp[i])); }
                    for (int i = P_tmp.Count() - 1; i >= 0; i--)
                    {
                        VECTOR2F Pt = P_tmp[i];
                        Pt.x = Pt.x * -1.0f;
                        CnCurveS.Add(new VECTOR2F(Pt));
                    }

                    Log.ConsoleOutS(c_Fb_Short, mstMAX, mst);
                }

                //塑性時
                if (IsCalcU == true)
                {
                    List<VECTOR2F> P_tmp = new List<VECTOR2F>();

                    // Steel is sampled as in SetCnMNCurve_CS, but every compression-side point is
                    // raised by smin, the core area times the full concrete strength c_Fc.
                    double ANY = SteelProfile.GetNy(SqSt, c_F);    //公式5.12.1  testBP_2017_0315_v1.5
                    double NcStep = ANY / 50;

                    double xip = SqSt.Dx - 2.0 * SqSt.t;
                    double yip = SqSt.Dy - 2.0 * SqSt.t;
                    double smin = xip * yip * c_Fc;

                    //上側、Ｆの箇所

                    SteelProfile.GetM(SqSt, c_F, ANY, ref mstMAX);            //testBP_2017_0315_v1.5

                    // The top point combines the steel moment at full yield with ANY plus the core
                    // capacity.
                    P = new VECTOR2F((float)mstMAX / 1000.0f / 1000.0f, (float)(ANY + smin) / 1000.0f);
                    P_tmp.Add(P);
                    mst = ANY - NcStep;
                    while (mst > 0)
                    {
                        SteelProfile.GetM(SqSt, c_F, mst, ref mstMAX);            //testBP_2017_0315_v1.5
 
                        P = new VECTOR2F((float)mstMAX / 1000.0f / 1000.0f, (float)(mst + smin) / 1000.0f);
                        Log.ConsoleOut(c_F, mstMAX, mst);

                        P_tmp.Add(P);
                        mst -= NcStep;
                    }

                    // The zero-axial moment is kept in ou rather than mstMAX, because mstMAX is
                    // overwritten by later calls. ou is reused to offset every concrete sample
                    // below.
                    double ou = 0.0;
                    SteelProfile.GetM(SqSt, c_F, 0, ref ou);                //testBP_2017_0315_v1.5
 
                    // Two points share this moment, one at smin and one at zero, forming a
                    // vertical step where the concrete term drops out.
                    P = new VECTOR2F((float)ou / 1000.0f / 1000.0f, smin / 1000.0);
                    P_tmp.Add(P);
                    P = new VECTOR2F((float)ou / 1000.0f / 1000.0f, 0.0f);
                    P_tmp.Add(P);


                    //ここからC
                    mst = -NcStep;
                    // The tension side carries no concrete term and matches the plain tube
                    // sampling.
                    while (mst > -ANY)
                    {
                        SteelProfile.GetM(SqSt, c_F, mst, ref mstMAX);            //testBP_2017_0315_v1.5

                        P = new VECTOR2F((float)mstMAX / 1000.0f / 1000.0f, (float)mst / 1000.0f);
                        Log.ConsoleOut(c_F, mstMAX, mst);
                        P_tmp.Add(P);
                        mst -= NcStep;
                    }

                    SteelProfile.GetM(SqSt, c_F, -ANY, ref mstMAX);                //testBP_2017_0315_v1.5
                    P = new VECTOR2F((float)mstMAX / 1000.0f / 1000.0f, (float)(-ANY) / 1000.0f);
                    P_tmp.Add(P);
                    // The concrete ultimate samples from GetcNMuSq use the full strength c_Fc,
                    // with each moment offset by ou. The sort below merges them with the steel
                    // points by axial force.
                    for (int i = 0; i < 100; i++)
                    {
                        CFTProfile.GetcNMuSq(
                            SqSt,
                            c_Fc,
                            i / 100.0,
                            ref mstMAX, ref mst);

                        P = new VECTOR2F((float)(ou + mstMAX) / 1000 / 1000, (float)mst / 1000);

                        Log.ConsoleOut(c_Fc, mstMAX, mst);
                        P_tmp.Add(P);
                    }

                    //一応、昇順に並べる
                    for (int i = 0; i < (P_tmp.Count() - 1); i++)
                    {
                        for (int j = (i + 1); j < P_tmp.Count(); j++)
                        {
                            VECTOR2F PtI = P_tmp[i];
                            VECTOR2F PtJ = P_tmp[j];
                            if (PtI.y > PtJ.y)
                            {
                                P_tmp[i] = new VECTOR2F(PtJ);
                                P_tmp[j] = new VECTOR2F(PtI);
                            }
                        }
                    }   //昇順に並べる

                    // Copy and mirror exactly as in the long case. The point count roughly doubles
                    // from the 100 samples plus the steel points, which is about 104 before
                    // mirroring.
                    CnCurveU.Clear();
                    for (int i = 0; i < P_tmp.Count(); i++)
                    { CnCurveU.Add(new VECTOR2F(P_tmp[i])); }
                    for (int i = P_tmp.Count() - 1; i >= 0; i--)
                    {
                        VECTOR2F Pt = P_tmp[i];
                        Pt.x = Pt.x * -1.0f;
                        CnCurveU.Add(new VECTOR2F(Pt));
                    }
                    Log.ConsoleOutU(c_F, CnCurveU);
                }
            }
            //コンクリート充填丸形鋼管
            else if (Data.Clm.SteelType == Column.Cr)
            {
                // Round filled tubes use the same scheme as square ones, with Z, the circular core
                // area pi Di squared over 4, and Di = D - 2t.
                DB2_SteelTubes SqSt = Data.StDB.Cr;
                if (IsCalcL == true)
                {
                    List<VECTOR2F> P_tmp = new List<VECTOR2F>();

                    double MaxSteel = SqSt.Z * 1000 * c_Fb_Long;
                    double NcSteel = SqSt.An * 100 * c_Fb_Long;
                    double Di = (SqSt.D - 2.0 * SqSt.t);
                    // For example, D = 300 and t = 10 give Di = 280, a core area of about 61575,
                    // and about 492602 at the long-term allowable strength of 8.
                    double Cs = (3.1415926535897932384626433832795) * Di * Di / 4.0 * cFb_Long;  //ｺﾝｸﾘｰﾄ部分のＮｃmax

                    P_tmp.Add(new VECTOR2F(0.0f, (float)(NcSteel + Cs) / 1000.0f));
                    P_tmp.Add(new VECTOR2F((float)MaxSteel / 1000.0f / 1000.0f, 0.0f));
                    P_tmp.Add(new VECTOR2F(0.0f, (float)(-NcSteel) / 1000.0f));
                    for (int i = 0; i < 100; i++)
                    {
                        //長期曲線　Ｍ－Ｎ曲線上の点
                        CFTProfile.GetcNM(
                            SqSt,
                            cFb_Long,
                             i / 100.0,
                            ref mstMAX, ref mst);

                        P = new VECTOR2F((float)(MaxSteel + mstMAX) / 1000 / 1000, (float)mst / 1000);
                        Log.ConsoleOut(cFb_Long, mstMAX, mst);

                        P_tmp.Add(P);
                    }

                    //一応、昇順に並べる
                    for (int i = 0; i < (P_tmp.Count() - 1); i++)
                    {
                        for (int j = (i + 1); j < P_tmp.Count(); j++)
                        {
                            VECTOR2F PtI = P_tmp[i];
                            VECTOR2F PtJ = P_tmp[j];
                            if (PtI.y > PtJ.y)
                            {
                                P_tmp[i] = new VECTOR2F(PtJ);
                                P_tmp[j] = new VECTOR2F(PtI);
                            }
                        }
                    }   //昇順に並べる

                    CnCurveL.Clear();
                    for (int i = 0; i < P_tmp.Count(); i++)
                    { CnCurveL.Add(new VECTOR2F(P_tmp[i])); }
                    for (int i = P_tmp.Count() - 1; i >= 0; i--)
                    {
                        VECTOR2F Pt = P_tmp[i];
                        Pt.x = Pt.x * -1.0f;
                        CnCurveL.Add(new VECTOR2F(Pt));
                    }

                    Log.ConsoleOutL(c_Fb_Long, mstMAX, mst);
                }

                //短期
                if (IsCalcS == true)
                {
                    List<VECTOR2F> P_tmp = new List<VECTOR2F>();

                    double MaxSteel = SqSt.Z * 1000 * c_Fb_Short;
                    double NcSteel = SqSt.An * 100 * c_Fb_Short;
 
                    double Di = (SqSt.D - 2.0 * SqSt.t);
                    // The short case uses the same core area at two thirds of the design strength.
                    double Cs = (3.1415926535897932384626433832795) * Di * Di / 4.0 * cFb_Short;  //ｺﾝｸﾘｰﾄ部分のＮｃmax
                    P_tmp.Add(new VECTOR2F(0.0f, (float)(NcSteel + Cs) / 1000.0f));
                    P_tmp.Add(new VECTOR2F((float)MaxSteel / 1000.0f / 1000.0f, 0.0f));
                    P_tmp.Add(new VECTOR2F(0.0f, (float)(-NcSteel) / 1000.0f));

                    for (int i = 0; i < 100; i++)
                    {
                        //短期曲線　Ｍ－Ｎ曲線上の点
                        CFTProfile.GetcNM(
                            SqSt,
                            cFb_Short,
                             i / 100.0,
                            ref mstMAX, ref mst);

                        P = new VECTOR2F((float)(MaxSteel + mstMAX) / 1000 / 1000, (float)mst / 1000);
                        P_tmp.Add(P);
                    }

                    //一応、昇順に並べる
                    for (int i = 0; i < (P_tmp.Count() - 1); i++)
                    {
                        for (int j = (i + 1); j < P_tmp.Count(); j++)
                        {
                            VECTOR2F PtI = P_tmp[i];
                            VECTOR2F PtJ = P_tmp[j];
                            if (PtI.y > PtJ.y)
                            {
                                P_tmp[i] = new VECTOR2F(PtJ);
                                P_tmp[j] = new VECTOR2F(PtI);
                            }
                        }
                    }   //昇順に並べる

                    CnCurveS.Clear();
                    for (int i = 0; i < P_tmp.Count(); i++)
                    { CnCurveS.Add(new VECTOR2F(P_tmp[i])); }
                    for (int i = P_tmp.Count() - 1; i >= 0; i--)
                    {
                        VECTOR2F Pt = P_tmp[i];
                        Pt.x = Pt.x * -1.0f;
                        CnCurveS.Add(new VECTOR2F(Pt));
                    }
                }

                //塑性時
                if (IsCalcU == true)
                {
                    List<VECTOR2F> P_tmp = new List<VECTOR2F>();

                    double ANY = SteelProfile.GetNy(SqSt, c_F);
                    double NcStep = ANY / 50;

                    double Di = (SqSt.D - 2.0 * SqSt.t);
                    // The ultimate core term again uses the full c_Fc, not an allowable value.
                    double smin = (3.1415926535897932384626433832795) * Di * Di / 4.0 * c_Fc;

                    SteelProfile.GetM(SqSt, c_F, ANY, ref mstMAX);                    //testBP_2017_0315_v1.5
                    P = new VECTOR2F((float)mstMAX / 1000.0f / 1000.0f, (float)(ANY + smin) / 1000.0f);
                    P_tmp.Add(P);
                    mst = ANY - NcStep;
                    while (mst > 0)
                    {
                        SteelProfile.GetM(SqSt, c_F, mst, ref mstMAX);                //testBP_2017_0315_v1.5
                        P = new VECTOR2F((float)mstMAX / 1000.0f / 1000.0f, (float)(mst + smin) / 1000.0f);

                        Log.ConsoleOut(c_F, mstMAX, mst);
                        P_tmp.Add(P);
                        mst -= NcStep;
                    }

                    double ou = 0.0;
                    // Stored in ou so the concrete samples below can be offset after mstMAX is
                    // reused.
                    SteelProfile.GetM(SqSt, c_F, 0.0, ref ou);             //testBP_2017_0315_v1.5
                    P = new VECTOR2F((float)ou / 1000.0f / 1000.0f, smin / 1000.0);
                    P_tmp.Add(P);
                    P = new VECTOR2F((float)ou / 1000.0f / 1000.0f, 0.0f);
                    P_tmp.Add(P);


                    //ここからC
                    mst = -NcStep;
                    while (mst > -ANY)
                    {
                        SteelProfile.GetM(SqSt, c_F, mst, ref mstMAX);                 //testBP_2017_0315_v1.5
                        P = new VECTOR2F((float)mstMAX / 1000.0f / 1000.0f, (float)mst / 1000.0f);
                        Log.ConsoleOut(c_F, mstMAX, mst);

                        P_tmp.Add(P);
                        mst -= NcStep;
                    }

                    SteelProfile.GetM(SqSt, c_F, -ANY, ref mstMAX);                 //testBP_2017_0315_v1.5        
                    P = new VECTOR2F((float)mstMAX / 1000.0f / 1000.0f, (float)(-ANY) / 1000.0f);
                    P_tmp.Add(P);
                    for (int i = 0; i < 100; i++)
                    {
                        // The round-section ultimate samples come from GetcNMu, with ratio 0.00 to
                        // 0.99 as before.
                        CFTProfile.GetcNMu(
                            SqSt,
                            c_Fc,
                            i / 100.0,
                            ref mstMAX, ref mst);

                        P = new VECTOR2F((float)(ou + mstMAX) / 1000 / 1000, (float)mst / 1000);
                        Log.ConsoleOut(c_Fc, mstMAX, mst);
                        P_tmp.Add(P);
                    }

                    //一応、昇順に並べる
                    for (int i = 0; i < (P_tmp.Count() - 1); i++)
                    {
                        for (int j = (i + 1); j < P_tmp.Count(); j++)
                        {
                            VECTOR2F PtI = P_tmp[i];
                            VECTOR2F PtJ = P_tmp[j];
                            if (PtI.y > PtJ.y)
                            {
                                P_tmp[i] = new VECTOR2F(PtJ);
                                P_tmp[j] = new VECTOR2F(PtI);
                            }
                        }
                    }   //昇順に並べる

                    CnCurveU.Clear();
                    for (int i = 0; i < P_tmp.Count(); i++)
                    { CnCurveU.Add(new VECTOR2F(P_tmp[i])); }
                    for (int i = P_tmp.Count() - 1; i >= 0; i--)
                    {
                        VECTOR2F Pt = P_tmp[i];
                        Pt.x = Pt.x * -1.0f;
                        CnCurveU.Add(new VECTOR2F(Pt));
                    }
                }
            }
            // Runs after every case so the plot range covers the rebuilt lists.
            GraphDraw.SetMinMax(Data);

            return CnCurveL.Count + CnCurveS.Count + CnCurveU.Count;
        }





        /// <summary>
        /// Ｈ形鋼の耐力曲線計算
        /// </summary>
        /// <param name="CnCurveL"></param>
        /// <param name="CnCurveS"></param>
        /// <param name="CnCurveU"></param>
        /// <returns></returns>
        static private int SetCnMNCurve_Hstrong(
            CommonDesign Cmd,
            ISData Data,
            ref List<VECTOR2F> CnCurveL,
            ref List<VECTOR2F> CnCurveS,
            ref List<VECTOR2F> CnCurveU)
        {
            // The strong axis uses Zx for the diamond and GetM for ultimate sampling. Axial peaks
            // use An, the same on both axes.
            if (GraphDraw.IsDispC == false) { return 0; }

            double mstMAX = 0.0;         //最大区間の中点位置
            double mst = 0.0;             //曲げモーメント
            double c_Fb_Long = GenSteel.GetColumnSteelFb(Data.Clm.McstName, 0);  //鋼材長期Fb
            double c_Fb_Short = GenSteel.GetColumnSteelFb(Data.Clm.McstName, 1); //鋼材短期Fb
            double c_F = GenSteel.GetColumnSteelF(Data.Clm.McstName) * Cmd.RateF; //数式１１．４の「Ｆ」

            VECTOR2F P = new VECTOR2F(0.0f, 0.0f);
            //長期

            DB2_Hsections Hsec = Data.StDB.Hsec;
            if (IsCalcL == true)
            {
                CnCurveL.Clear();
                mstMAX = Hsec.Zx * 1000 * c_Fb_Long;
                mst = Hsec.An * 100 * c_Fb_Long;
                CnCurveL.Add(new VECTOR2F(0.0f, (float)mst / 1000.0f));
                CnCurveL.Add(new VECTOR2F((float)mstMAX / 1000.0f / 1000.0f, 0.0f));
                CnCurveL.Add(new VECTOR2F(0.0f, (float)(-mst) / 1000.0f));
                CnCurveL.Add(new VECTOR2F((float)(-mstMAX) / 1000.0f / 1000.0f, 0.0f));
                CnCurveL.Add(new VECTOR2F(0.0f, (float)mst / 1000.0f));
            }
            if (IsCalcS == true)
            {
                CnCurveS.Clear();
                mstMAX = Hsec.Zx * 1000 * c_Fb_Short;
                mst = Hsec.An * 100 * c_Fb_Short;
                CnCurveS.Add(new VECTOR2F(0.0f, (float)mst / 1000.0f));
                CnCurveS.Add(new VECTOR2F((float)mstMAX / 1000.0f / 1000.0f, 0.0f));
                CnCurveS.Add(new VECTOR2F(0.0f, (float)(-mst) / 1000.0f));
                CnCurveS.Add(new VECTOR2F((float)(-mstMAX) / 1000.0f / 1000.0f, 0.0f));
                CnCurveS.Add(new VECTOR2F(0.0f, (float)mst / 1000.0f));
            }
            if (IsCalcU == true)
            {
                // Ultimate sampling and mirroring follow SetCnMNCurve_CS, so with exact steps
                // there are 101 points before mirroring and 202 after.
                double ANY = SteelProfile.GetNy(Hsec, c_F);  //testBP_2017_0315_v1.5
                double NcStep = ANY / 50;
                CnCurveU.Clear();
                SteelProfile.GetM(Hsec, c_F, ANY, ref mstMAX);                            //testBP_2017_0315_v1.5

                P = new VECTOR2F((float)mstMAX / 1000.0f / 1000.0f, (float)ANY / 1000.0f);
                CnCurveU.Add(P);


                mst = ANY - NcStep;
                while (mst > 0)
                {
                    SteelProfile.GetM(Hsec, c_F, mst, ref mstMAX);                            //testBP_2017_0315_v1.5
                    P = new VECTOR2F((float)mstMAX / 1000.0f / 1000.0f, (float)mst / 1000.0f);
                    CnCurveU.Add(P);
                    mst -= NcStep;
                }
                SteelProfile.GetM(Hsec, c_F, 0.0, ref mstMAX);                            //testBP_2017_0315_v1.5
                P = new VECTOR2F((float)mstMAX / 1000.0f / 1000.0f, 0.0f);
                CnCurveU.Add(P);


                mst = -NcStep;
                while (mst > -ANY)
                {
                    SteelProfile.GetM(Hsec, c_F, mst, ref mstMAX);                            //testBP_2017_0315_v1.5
                    P = new VECTOR2F((float)mstMAX / 1000.0f / 1000.0f, (float)mst / 1000.0f);
                    CnCurveU.Add(P);
                    mst -= NcStep;
                }
                SteelProfile.GetM(Hsec, c_F, -ANY, ref mstMAX);                            //testBP_2017_0315_v1.5
                P = new VECTOR2F((float)mstMAX / 1000.0f / 1000.0f, (float)(-ANY) / 1000.0f);
                CnCurveU.Add(P);

                // The reverse loop mirrors only the original points, as in the tube case.
                for (int i = CnCurveU.Count - 1; i >= 0; i--)
                {
                    VECTOR2F Pt = CnCurveU[i];
                    Pt = new VECTOR2F(-Pt.x, Pt.y);
                    CnCurveU.Add(Pt);
                }
            }

            // Called whether or not the flags skipped any case.
            GraphDraw.SetMinMax(Data);

            return CnCurveL.Count + CnCurveS.Count + CnCurveU.Count;
        }


        /// <summary>
        /// Ｈ型鋼の場合の柱の耐力曲線計算（弱軸方向）
        /// </summary>
        /// <param name="Data"></param>
        /// <param name="CnCurveL"></param>
        /// <param name="CnCurveS"></param>
        /// <param name="CnCurveU"></param>
        /// <returns></returns>
        static private int SetCnMNCurve_Hweak(
            CommonDesign Cmd,
            ISData Data,
            ref List<VECTOR2F> CnCurveL,
            ref List<VECTOR2F> CnCurveS,
            ref List<VECTOR2F> CnCurveU)
        {
            // Identical to the strong-axis method except that it uses Zy and GetM2. The axial
            // limits therefore match and only the moments differ.
            if (GraphDraw.IsDispC == false) { return 0; }

            double mstMAX = 0.0;         //最大区間の中点位置
            double mst = 0.0;             //曲げモーメント
            double c_Fb_Long = GenSteel.GetColumnSteelFb(Data.Clm.McstName, 0);  //鋼材長期Fb
            double c_Fb_Short = GenSteel.GetColumnSteelFb(Data.Clm.McstName, 1); //鋼材短期Fb
            double c_F = GenSteel.GetColumnSteelF(Data.Clm.McstName) * Cmd.RateF; //数式１１．４の「Ｆ」

            VECTOR2F P = new VECTOR2F(0.0f, 0.0f);
            //長期

            DB2_Hsections Hsec = Data.StDB.Hsec;
            if (IsCalcL == true)
            {
                CnCurveL.Clear();
                mstMAX = Hsec.Zy * 1000 * c_Fb_Long;
                mst = Hsec.An * 100 * c_Fb_Long;
                CnCurveL.Add(new VECTOR2F(0.0f, (float)mst / 1000.0f));
                CnCurveL.Add(new VECTOR2F((float)mstMAX / 1000.0f / 1000.0f, 0.0f));
                CnCurveL.Add(new VECTOR2F(0.0f, (float)(-mst) / 1000.0f));
                CnCurveL.Add(new VECTOR2F((float)(-mstMAX) / 1000.0f / 1000.0f, 0.0f));
                CnCurveL.Add(new VECTOR2F(0.0f, (float)mst / 1000.0f));
            }
            if (IsCalcS == true)
            {
                CnCurveS.Clear();
                mstMAX = Hsec.Zy * 1000 * c_Fb_Short;
                mst = Hsec.An * 100 * c_Fb_Short;
                CnCurveS.Add(new VECTOR2F(0.0f, (float)mst / 1000.0f));
                CnCurveS.Add(new VECTOR2F((float)mstMAX / 1000.0f / 1000.0f, 0.0f));
                CnCurveS.Add(new VECTOR2F(0.0f, (float)(-mst) / 1000.0f));
                CnCurveS.Add(new VECTOR2F((float)(-mstMAX) / 1000.0f / 1000.0f, 0.0f));
                CnCurveS.Add(new VECTOR2F(0.0f, (float)mst / 1000.0f));
            }
            if (IsCalcU == true)
            {
                double ANY = SteelProfile.GetNy(Hsec, c_F);  //testBP_2017_0315_v1.5
                double NcStep = ANY / 50;
                CnCurveU.Clear();
                // GetM2 gives the weak-axis plastic moment at each axial level, sampled from +ANY
                // down to -ANY in the same 50-part steps.
                SteelProfile.GetM2(Hsec, c_F, ANY, ref mstMAX);                           //testBP_2017_0315_v1.5

                P = new VECTOR2F((float)mstMAX / 1000.0f / 1000.0f, (float)ANY / 1000.0f);
                CnCurveU.Add(P);


                mst = ANY - NcStep;
                while (mst > 0)
                {
                    SteelProfile.GetM2(Hsec, c_F, mst, ref mstMAX);                           //testBP_2017_0315_v1.5
                    P = new VECTOR2F((float)mstMAX / 1000.0f / 1000.0f, (float)mst / 1000.0f);
                    CnCurveU.Add(P);
                    mst -= NcStep;
                }
                SteelProfile.GetM2(Hsec, c_F, 0.0, ref mstMAX);                           //testBP_2017_0315_v1.5
                P = new VECTOR2F((float)mstMAX / 1000.0f / 1000.0f, 0.0f);
                CnCurveU.Add(P);


                mst = -NcStep;
                while (mst > -ANY)
                {
                    SteelProfile.GetM2(Hsec, c_F, mst, ref mstMAX);                           //testBP_2017_0315_v1.5
                    P = new VECTOR2F((float)mstMAX / 1000.0f / 1000.0f, (float)mst / 1000.0f);
                    CnCurveU.Add(P);
                    mst -= NcStep;
                }
                SteelProfile.GetM2(Hsec, c_F, -ANY, ref mstMAX);                           //testBP_2017_0315_v1.5
                P = new VECTOR2F((float)mstMAX / 1000.0f / 1000.0f, (float)(-ANY) / 1000.0f);
                CnCurveU.Add(P);

                // The mirror step closes the weak-axis curve in the same way as the strong-axis
                // one.
                for (int i = CnCurveU.Count - 1; i >= 0; i--)
                {
                    VECTOR2F Pt = CnCurveU[i];
                    Pt = new VECTOR2F(-Pt.x, Pt.y);
                    CnCurveU.Add(Pt);
                }
            }

            GraphDraw.SetMinMax(Data);

            // Returns the total point count of the three lists, including lists left unchanged by
            // disabled flags.
            return CnCurveL.Count + CnCurveS.Count + CnCurveU.Count;
        }
    }
}
