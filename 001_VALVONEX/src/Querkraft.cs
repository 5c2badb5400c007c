/*
 * Computes the allowable shear at a column base as the larger of two values: a capacity term plus
 * a slab term, or a friction term. selectBOPorFriction creates a fresh instance and calls
 * getParam. getParam copies load-case and axis specific values from ISData.BpDB into fields,
 * scaled by 1000. The capacity and friction helpers then read those fields directly, so getParam
 * must run first. For friction, the (N, |M|) point is sorted into a numbered region of an N–M
 * interaction diagram. A region formula then scales the friction by the ratio of |M| to the
 * boundary moment on the same load ray, capped from above.
 */
using System;

namespace VALVONEX
{
    /// <summary>
    /// 架構Q許容応力度を求める
    /// </summary>
    public class Querkraft
    {
        /// <summary>
        /// Length taken from LAF_* for the active load case and axis, then multiplied by 1000 in
        /// getParamS/getParamU. getBOP compares it with N.
        /// </summary>
        private double laf;
        /// <summary>
        /// Capacity taken from BOP_* and multiplied by 1000. getBOP returns it only when laf does
        /// not exceed N.
        /// </summary>
        private double bop;
        private double width;
        /// <summary>
        /// Stays 0 until getParam runs. It becomes 1 for H strong axis, square and circular
        /// columns, and 2 for the H weak axis. It is passed to ISBRace.SlabA1 only for H sections.
        /// </summary>
        private int dir;

        //軸力も考慮した数値
        private double Ny;  //Nを考慮したfy
        /// <summary>
        /// For square and circular columns this holds the sum Toy + Tiy rather than a single axis
        /// value.
        /// </summary>
        private double Ty;  //[fs]TBF[or]SBF[or]Tp*α
        /// <summary>
        /// Nu and Tu are filled only for LoadCase.U, and Ny and Ty only for LoadCase.S. The other
        /// pair keeps the 0 set by the constructor, so long-term helpers must not read Nu/Tu, and
        /// the reverse.
        /// </summary>
        private double Nu;
        private double Tu;

        /// <summary>
        /// Bolt counts copied from BpDB. The W-suffixed entries are used only for the H weak axis;
        /// every other case uses the S-suffixed ones.
        /// </summary>
        private int nbolt_no;
        private int nbolt_ni;

        /// <summary>
        /// Every field starts at zero, so an instance gives meaningful results only after getParam
        /// has filled it for one load case.
        /// </summary>
        public Querkraft()
        {
            this.laf = 0.0;
            this.bop = 0.0;
            this.width = 0.0;

            this.dir = 0; //0:i/四角, 1:H[x], 2:H[y]

            this.Ny = 0.0;
            this.Ty = 0.0;
            this.Nu = 0.0;
            this.Tu = 0.0;

            this.nbolt_no = 0;
            this.nbolt_ni = 0;
        }

        /// <summary>
        /// 耐力と摩擦のうち許容できるほうを選ぶ
        /// </summary>
        public static double selectBOPorFriction(
            ISData Data, LoadCase Lcase, string CaseType, string CaseName, double N, double M, double Q, ref UStressSetData u)
        {
            // A null Data returns -1 and leaves u untouched, which callers can tell apart from a
            // real non-negative result.
            if (Data == null) return -1;

            // The three result fields are reset first, so values from an earlier call cannot
            // survive when a later step yields 0 early.
            u.Qbop = 0.0;
            u.Qrub = 0.0;
            u.Qslab = 0.0;

            // A new instance per call keeps field state from one load case or column from mixing
            // with another.
            var qf = new Querkraft();
            // This must run before getBOP and getFrictionQrub, because both read the fields it
            // sets. Its status code is ignored here.
            qf.getParam(Data, Lcase, CaseType);

            //耐力
            u.Qbop = qf.getBOP(N);
            // スラブを考慮
            u.Qslab = qf.getQslab(Data, Lcase, CaseType, CaseName, Q);
            // Capacity and slab contributions add together, and only this sum competes with
            // friction.
            double qsum = u.Qbop + u.Qslab; //耐力、スラブを考慮した場合の合計値
            // 摩擦
            u.Qrub = qf.getFrictionQrub(Data, Lcase, CaseType, N, M); //摩擦
            
            // The larger value is taken; a tie yields the same number either way. Example: Qbop 0,
            // Qslab 120 and Qrub 150 give qsum 120, so 150 is selected.
            double Qselect = qsum >= u.Qrub ? qsum : u.Qrub;
            // Logs the chosen value with the base plate name and all three components held in u.
            Log.Qselect(Lcase, Data.Clm.BpName, u, Qselect);                        //常時[kN] or 地震時[kN]

            return Qselect;
        }

        /// <summary>
        /// Loads the S or U parameter set, then the section width and direction. A Lcase other than
        /// S or U loads no parameter set. A steel type other than H, Sq or Cr leaves width and dir
        /// at 0.
        /// </summary>
        private int getParam(ISData Data, LoadCase Lcase, string CaseType)
        {
            if (Data == null) return -1;

            switch (Lcase)
            {
                case LoadCase.S:
                    this.getParamS(Data, CaseType);
                    break;

                case LoadCase.U:
                    this.getParamU(Data, CaseType);
                    break;
            }

            // The H strong axis uses the flange width B. The weak axis uses H minus both flange
            // thicknesses; for example, H 400 and t2 20 give width 360.
            if (ISbAppEx.IsHsection(Data.Clm.SteelType))
            {
                if (ISbAppEx.IsHsecStrong(Data.Clm.SteelType, CaseType))
                {
                    //H** [x]
                    width = Data.StDB.Hsec.B; //フランジ幅
                    dir = 1;
                }
                else
                {
                    //H** [y]
                    width = Data.StDB.Hsec.H - Data.StDB.Hsec.t2 * 2; //ウェブの外幅
                    dir = 2;
                }
            }
            else if (Data.Clm.SteelType == Column.Sq)
            {
                // Square columns use the side Dx and circular columns use the diameter D, both
                // with dir 1.
                width = Data.StDB.Sq.Dx;
                dir = 1;
            }
            else if (Data.Clm.SteelType == Column.Cr)
            {
                width = Data.StDB.Cr.D;
                dir = 1;
            }
            return 0;
        }

        /// <summary>
        /// Selects long-term values for the active axis. H sections pick the S-axis or W-axis
        /// entries according to IsHsecStrong. Square and circular columns always use the S-axis
        /// entries, and Ty is built as a sum.
        /// </summary>
        private int getParamS(ISData Data, string CaseType)
        {
            if (Data == null) return -1;

            if (ISbAppEx.IsHsection(Data.Clm.SteelType))
            {
                if (ISbAppEx.IsHsecStrong(Data.Clm.SteelType, CaseType))
                {
                    //H** [x]
                    laf = Data.BpDB.LAF_SaxisS; //[m]
                    bop = Data.BpDB.BOP_SaxisS; //[t]
                    Ny = Data.BpDB.Ny_axisS; //[t]
                    Ty =Data.BpDB.Ty_axisS; //[t]
                    nbolt_no = Data.BpDB.nbolt_noS;
                    nbolt_ni = Data.BpDB.nbolt_niS;
                }
                else
                {
                    //H** [y]
                    laf = Data.BpDB.LAF_SaxisW; //[m]
                    bop = Data.BpDB.BOP_SaxisW; //[t]
                    Ny = Data.BpDB.Ny_axisW; //[t]
                    Ty = Data.BpDB.Ty_axisW; //[t]
                    nbolt_no = Data.BpDB.nbolt_noW;
                    nbolt_ni = Data.BpDB.nbolt_niW;
                }
            }
            else
            {
                // □
                // cr
                laf = Data.BpDB.LAF_SaxisS; //[m]
                bop = Data.BpDB.BOP_SaxisS; //[t]
                Ny = Data.BpDB.Ny_axisS; //[t]
                // Ty here is the sum of the two tensile values Toy and Tiy, not a single per-axis
                // entry.
                Ty = Data.BpDB.Toy + Data.BpDB.Tiy; //[t]
                nbolt_no = Data.BpDB.nbolt_noS;
                nbolt_ni = Data.BpDB.nbolt_niS;
            }

            // The four scalings run after the branch, so they apply to whichever source was
            // chosen. The units follow the trailing comments.
            laf *= 1000; //[mm]
            bop *= 1000; //[kN]
            Ny *= 1000; //[kN]
            Ty *= 1000; //[kN]
            return 0;
        }

        /// <summary>
        /// Short-term counterpart of getParamS. It fills Nu and Tu instead of Ny and Ty, with the
        /// same axis selection and the same ×1000 scaling.
        /// </summary>
        private int getParamU(ISData Data, string CaseType)
        {
            if (Data == null) return -1;

            if (ISbAppEx.IsHsection(Data.Clm.SteelType))
            {
                if (ISbAppEx.IsHsecStrong(Data.Clm.SteelType, CaseType))
                {
                    //H** [x]
                    laf = Data.BpDB.LAF_UaxisS; //[m]
                    bop = Data.BpDB.BOP_UaxisS; //[t]
                    Nu = Data.BpDB.Nu_axisS; //[t]
                    Tu = Data.BpDB.Tu_axisS; //[t]
                    nbolt_no = Data.BpDB.nbolt_noS;
                    nbolt_ni = Data.BpDB.nbolt_niS;
                }
                else
                {
                    //H** [y]
                    laf = Data.BpDB.LAF_UaxisW; //[m]
                    bop = Data.BpDB.BOP_UaxisW; //[t]
                    Nu = Data.BpDB.Nu_axisW; //[t]
                    Tu = Data.BpDB.Tu_axisW; //[t]
                    nbolt_no = Data.BpDB.nbolt_noW;
                    nbolt_ni = Data.BpDB.nbolt_niW;
                }
            }
            else
            {
                // □
                // cr
                laf = Data.BpDB.LAF_UaxisS; //[m]
                bop = Data.BpDB.BOP_UaxisS; //[t]
                Nu = Data.BpDB.Nu_axisS; //[t]
                // Tu for square and circular columns is the sum Tou + Tiu, mirroring the long-term
                // Ty.
                Tu = Data.BpDB.Tou + Data.BpDB.Tiu; //[t]
                nbolt_no = Data.BpDB.nbolt_noS;
                nbolt_ni = Data.BpDB.nbolt_niS;
            }

            laf *= 1000; //[mm]
            bop *= 1000; //[kN]
            Nu *= 1000; //[kN]
            Tu *= 1000; //[kN]
            return 0;
        }

        /// <summary>
        /// The result is all or nothing: 0 when laf exceeds N, otherwise the full bop. Example: laf
        /// 300 gives 0 for N 250, and bop for N 400 or N 300.
        /// </summary>
        private double getBOP(double N)
        {
            double length_from_Anchorbolt_to_Surface = laf; // [mm]
            double qbop_kN = bop;
            if (length_from_Anchorbolt_to_Surface > N)
            {
                return 0.0;
            }
            else
            {
                return qbop_kN;
            }
        }
        
        /// <summary>
        /// Adds shear carried by the floor slab. It is 0 when considerSlabHs rejects the case or
        /// the slab thickness SlabHs is under 100. Otherwise a factor times SlabFc times the area
        /// A1 is returned.
        /// </summary>
        private double getQslab(ISData Data, LoadCase Lcase, string CaseType, string CaseName, double Q)
        {
            if (Data == null) return 0.0;

            // スラブ厚がなければ計算しない
            if (!Data.Clm.considerSlabHs(CaseName, Q)) return 0.0;
            // The threshold is exclusive: SlabHs 99.9 returns 0, while 100 proceeds to the area
            // calculation.
            if (Data.Clm.SlabHs < 100) return 0.0;

            double A1 = 0.0;
            // H sections pass dir and width so the area depends on the axis. Round and square
            // columns use the overload that takes only Data.
            if (ISbAppEx.IsHsection(Data.Clm.SteelType))
            {
                A1 = ISBRace.SlabA1(Data, this.dir, this.width); //H形
            }
            else
            {
                A1 = ISBRace.SlabA1(Data); //円、四角形
            }

            //長期=2/3(rfc・A1) |または| 短期=0.9(rfc・A1: rfcはスラブのfc)
            double Qslab = 0.0;
            // Example with SlabFc 21 and A1 10000: LoadCase.S gives 2/3·21·10000 = 140000 and
            // LoadCase.U gives 0.9·21·10000 = 189000. Any other load case leaves 0.
            switch (Lcase)
            {
                case LoadCase.S:
                    Qslab = (2.0 / 3.0) * Data.Clm.SlabFc * A1;
                    break;

                case LoadCase.U:
                    Qslab = 0.9 * Data.Clm.SlabFc * A1;
                    break;
            }

            Log.Qslab(Lcase, Qslab, ISbAppEx.ToStringEx(Lcase) + ":" + CaseName + ":" + Data.Clm.SteelType.ToString());

            return Qslab;
        }

        /// <summary>
        /// Moment-free friction estimate that uses only N and the field pair for the load case. A
        /// load case other than S or U returns 0.
        /// </summary>
        private double getFrictionQrub_V41(LoadCase Lcase, double N)
        {
            var h0  = Ny;
            var h0i = Ty;
            var u0  = Nu;
            var u0i = Tu;

            double friction_Qrub = 0.0;
            if (Lcase == LoadCase.S)
            {
                friction_Qrub = calcQfy_V41(N, h0, h0i);
                Log.checkFrictionQrub(Lcase, N, h0, h0i);
            }
            else if (Lcase == LoadCase.U)
            {
                friction_Qrub = calcQfu_V41(N, u0, u0i);
                Log.checkFrictionQrub(Lcase, N, u0, u0i);
            }

            return friction_Qrub; //算出値
        }

        /// <summary>
        /// Piecewise in N: 0.4·Ny when N lies in (Ny−Ty, Ny], 0.4·(N+Ty) when N lies in (−Ty,
        /// Ny−Ty], else 0. Example with Ny 1000 and Ty 300: N 800 gives 400, N 500 gives 320, and
        /// both N −400 and N 1200 give 0.
        /// </summary>
        private double calcQfy_V41(double N, double Ny, double Ty)
        {
            double ret_Qf = 0.0; //Qf[kN]計算終了値

            //Qfの計算  Qf [kN]
            if (Ny >= N && N > Ny - Ty)
            {
                //Qf = 0.4Ny
                ret_Qf = 0.4 * Ny;
            }
            else if (Ny - Ty >= N && N > -Ty)
            {
                //Qf = 0.4(N+Ty)
                ret_Qf = 0.4 * (N + Ty);
            }

            return ret_Qf;
        }

        /// <summary>
        /// Same intervals as calcQfy_V41, using Nu and Tu and the factor 0.5. Example with Nu 1000
        /// and Tu 300: N 500 gives 0.5·800 = 400.
        /// </summary>
        private double calcQfu_V41(double N, double Nu, double Tu)
        {
            double ret_Qf = 0.0; //Qf[kN]計算終了値

            //Qfの計算  Qf [kN]
            if (Nu >= N && N > Nu - Tu)
            {
                //Qf = 0.5Nu
                ret_Qf = 0.5 * Nu;
            }
            else if (Nu - Tu >= N && N > -Tu)
            {
                //Qf = 0.5(N+Tu)
                ret_Qf = 0.5 * (N + Tu);
            }

            return ret_Qf;
        }       
 

        /// <summary>
        /// 摩擦力の全体計算
        /// </summary>
        /// <returns></returns>
        private double getFrictionQrub(
            ISData Data, LoadCase Lcase, string CaseType,
            double N, 
            double M)
        {
            // A null Data gives 0 friction, so the caller's comparison then falls back to the
            // capacity plus slab sum.
            if (Data == null) return 0.0;

            // Only the magnitude of the moment matters; reversing its sign gives the same
            // friction.
            double AbsM = Math.Abs(M); //絶対値Mを求める
            double qf = 0.0; // Friction

            // モデル詳細をセット
            GraphCalc bp = new GraphCalc();
            // GraphCalc is filled from BpDB. For Hx the axis flag is whether CaseType contains
            // "X", and for Hy whether it contains "Y". Other steel types leave bp as constructed.
            switch (Data.Clm.SteelType)
            {
                case Column.Sq:
                case Column.Cr:
                    bp.getBpCS(Data.BpDB);
                    break;

                case Column.Hx:
                    bp.getBpH(Data.BpDB, CaseType.Contains("X"));
                    break;

                case Column.Hy:
                    bp.getBpH(Data.BpDB, CaseType.Contains("Y"));
                    break;
            }

            // Half the distances Dt1 and Dt2. In the 8/12-bolt formulas d1 pairs with the outer
            // bolts' Toy/Tou and d2 with the inner bolts' Tiy/Tiu.
            double d1 = 0.5 * bp.Dt1;
            double d2 = 0.5 * bp.Dt2;
            if (Lcase == LoadCase.S) // 長期
            {
                // Outer and inner values are scaled here separately, because the field Ty holds
                // only their sum for square and circular columns.
                double Toyu = Data.BpDB.Toy * 1000;
                double Tiyu = Data.BpDB.Tiy * 1000;

                // S
                int fTy_Part = Part_fMy(bp.nboltno, bp.nboltni, bp.Fc, bp.F, bp.B, bp.D, bp.Dt1, bp.Dt2, bp.AbL, bp.ks, bp.wl, N, AbsM);
                // With zero moment, friction is 0.4·N for N > 0 and 0 otherwise, with no region
                // lookup. Example: N 500 gives 200.
                if (AbsM == 0.0)
                {
                    if (N > 0.0)
                    {
                        qf = 0.4 * N;
                    }
                    else
                    {
                        qf = 0.0;
                    }
                }
                else if (ISbAppEx.IsHsection(Data.Clm.SteelType))
                {
                    // H形
                    qf = this.calcQfy_4(bp, fTy_Part, N, AbsM, d1);
                }
                else if (Data.BpDB.nboltType == 4)
                {
                    // 4ボルト
                    qf = this.calcQfy_4(bp, fTy_Part, N, AbsM, d1);
                }
                else
                {
                    // 角形鋼管(□, cr)と円形鋼管[断面]
                    qf = this.calcQfy_8or12(
                        Data, bp, fTy_Part, N, AbsM,
                        Toyu, Tiyu, d1, d2);
                }

                
                // Logs the long-term input pair from the fields, not the local Toyu/Tiyu values.
                Log.checkFrictionQrub(Lcase, N, Ny, Ty);
            }
            else if (Lcase == LoadCase.U) // 短期
            {
                // Short-term counterpart: Tou and Tiu scaled by 1000, region from Part_fMu, and
                // the same dispatch rules with factor 0.5.
                double Toyu = Data.BpDB.Tou * 1000;
                double Tiyu = Data.BpDB.Tiu * 1000;

                // U
                int fTu_Part = Part_fMu(bp.nboltno, bp.nboltni, bp.Fc, bp.F, bp.B, bp.D, bp.Dt1, bp.Dt2, bp.AbU, bp.k, bp.w, N, AbsM);
                // With zero moment, short-term friction is 0.5·N for N > 0, otherwise 0. Example:
                // N 500 gives 250.
                if (AbsM == 0.0)
                {
                    if (N > 0.0)
                    {
                        qf = 0.5 * N;
                    }
                    else
                    {
                        qf = 0.0;
                    }
                }
                else if (ISbAppEx.IsHsection(Data.Clm.SteelType))
                {
                    // H形
                    qf = this.calcQfu_4(bp, fTu_Part, N, AbsM, d1);
                }
                else if (Data.BpDB.nboltType == 4)
                {
                    // 4ボルト
                    qf = this.calcQfu_4(bp, fTu_Part, N, AbsM, d1);
                }
                else
                {
                    // 角形鋼管(□, cr)と円形鋼管[断面]
                    qf = this.calcQfu_8or12(
                        Data, bp, fTu_Part, N, AbsM,
                        Toyu, Tiyu, d1, d2);
                }
                
                Log.checkFrictionQrub(Lcase, N, Nu, Tu);
            }

            // 摩擦力がマイナスにならないように
            if (qf < 0.0) qf = 0.0;

            // A negative value from any branch has already been clamped to 0, so the caller never
            // receives negative friction.
            return qf;
        }

        /// <summary>
        /// 長期
        /// </summary>
        /// <returns></returns>
        private double calcQfy_4(GraphCalc Bp, int part, double N, double Abs_M,
            double d1)
        {
            // A null model gives 0 friction rather than an exception.
            if (Bp == null) return 0.0;

            double qf = 0.0;
            // Region 0 gives 0, regions 1 and 2 give 0.4·N, and regions 3 to 5 add the Ty term
            // scaled by the moment ratio. Any other region number leaves 0.
            switch (part)
            {
                case 0:
                    qf = 0.0;
                    break;

                case 1:
                case 2:
                    qf = 0.4 * N;
                    break;

                case 3:
                case 4:
                case 5:
                    // The ratio of |M| to the boundary moment on the same load ray, between 0 and
                    // 1 for a positive boundary.
                    double f_My = calcM_fM_4(Bp, part, N, Abs_M, Ny, Ty, d1);
                    qf = 0.4 * (N + Ty * f_My);
                    // The cap can only lower qf, never raise it.
                    this.CheckQfyMax_N2(Bp.D, d1, Ty, f_My, ref qf);
                    break;
            }
            return qf;
        }

        /// <summary>
        /// 短期
        /// </summary>
        /// <returns></returns>
        private double calcQfu_4(GraphCalc Bp, int part, double N, double Abs_M, 
            double d1)
        {
            // Short-term counterpart of calcQfy_4, with the factor 0.5 and the Nu/Tu fields.
            if (Bp == null) return 0.0;

            double qf = 0.0;
            switch (part)
            {
                case 0:
                    qf = 0.0;
                    break;

                case 1:
                case 2:
                    qf = 0.5 * N;
                    break;

                case 3:
                case 4:
                case 5:
                    double f_Mu = calcM_fM_4(Bp, part, N, Abs_M, Nu, Tu, d1);
                    qf = 0.5 * (N + Tu * f_Mu);
                    this.CheckQfuMax_N2(Bp.D, d1, Tu, f_Mu, ref qf);
                    break;
            }
            return qf;
        }


        /// <summary>
        /// 長期
        /// </summary>
        /// <returns></returns>
        private double calcQfy_8or12(ISData Data, GraphCalc Bp, int part, double N, double Abs_M,
            double Toy, double Tiy,
            double d1, double d2)
        {
            // Region 0 gives 0, and regions 1 and 2 give 0.4·N. Regions 3 and 4 add the outer bolt
            // value Toy times the ratio. Regions 5 and 6 add the field Ty times the ratio, which
            // for square and circular columns is Toy + Tiy.
            if (Bp == null) return 0.0;

            double qf = 0.0;
            switch (part)
            {
                case 0:
                    qf = 0.0;
                    break;

                case 1:
                case 2:
                    qf = 0.4 * N;
                    break;

                case 3:
                case 4:
                    double f_My = calcM_fM_8or12(Bp, part, N, Abs_M, Ny, Toy, Tiy, d1, d2);
                    qf = 0.4 * (N + Toy * f_My);
                    this.CheckQfyMax_N2(Bp.D, d1, Toy, f_My, ref qf);
                    break;

                case 5:
                    // f_My is the variable declared in the case 3/4 section. All sections of a C#
                    // switch share one scope, so it is assigned here without a new declaration.
                    f_My = calcM_fM_8or12(Bp, part, N, Abs_M, Ny, Toy, Tiy, d1, d2);
                    qf = 0.4 * (N + Ty * f_My);
                    this.CheckQfyMax_N4(Bp.D, d2, Toy, f_My, ref qf);
                    break;

                case 6:
                    // Region 6 takes its boundary moment from the tabulated segments in Data
                    // rather than from a closed-form intersection.
                    double f_My6 = calcM_fM_8or12_Part6(Data, LoadCase.S, N, Abs_M, Ny, Toy, Tiy, Bp.D, d1, d2);
                    qf = 0.4 * (N + Ty * f_My6) * 0.98;  // 摩擦係数載荷
                    break;
            }
            return qf;
        }

        /// <summary>
        /// 短期
        /// </summary>
        /// <returns></returns>
        private double calcQfu_8or12(ISData Data, GraphCalc Bp, int part, double N, double Abs_M,
            double Tou, double Tiu,
            double d1, double d2)
        {
            // Short-term counterpart of calcQfy_8or12, with factor 0.5 and Nu/Tu in place of
            // Ny/Ty.
            if (Bp == null) return 0.0;

            double qf = 0.0;

            switch (part)
            {
                case 0:
                    qf = 0.0;
                    break;

                case 1:
                case 2:
                    qf = 0.5 * N;
                    break;

                case 3:
                case 4:
                    double f_Mu = calcM_fM_8or12(Bp, part, N, Abs_M, Nu, Tou, Tiu, d1, d2);
                    qf = 0.5 * (N + Tou * f_Mu);
                    this.CheckQfuMax_N2(Bp.D, d1, Tou, f_Mu, ref qf);
                    break;

                case 5:
                    f_Mu = calcM_fM_8or12(Bp, part, N, Abs_M, Nu, Tou, Tiu, d1, d2);
                    qf = 0.5 * (N + Tu * f_Mu);
                    this.CheckQfuMax_N4(Bp.D, d2, Tou, f_Mu, ref qf);
                    break;

                case 6:
                    double f_Mu6 = calcM_fM_8or12_Part6(Data, LoadCase.U, N, Abs_M, Nu, Tou, Tiu, Bp.D, d1, d2);
                    qf = 0.5 * (N + Tu * f_Mu6) * 0.98;  // 摩擦係数載荷
                    break;
            }
            return qf;
        }


        /// <summary>
        /// 摩擦力の上限を確認する
        /// </summary>
        /// <returns></returns>
        private void CheckQfyMax_N2(double D, double d1, double TyToy, double MfMy, ref double Qfy)
        {
            //plength=1410 -> 1.41
            double plength = (D / 1000.0); //[m]
            double e = (d1 / 1000.0);      //[m]
            // V = Ny·(D/2 + e)/D − TyToy, with D and d1 converted from mm to m. Example: D 1410
            // and d1 500 give 1.41 and 0.5; with Ny 2000 and TyToy 300, V = 2000·1.205/1.41 − 300
            // ≈ 1409.2. With f 0.5 the cap is 0.4·704.6 ≈ 281.8.
            double V = Ny * (plength / 2 + e) / plength - TyToy;
            double qf = 0.4 * (V * MfMy);
            if (qf < Qfy) Qfy = qf;
        }

        private void CheckQfyMax_N4(double D, double d2, double TyToy, double MfMy, ref double Qfy)
        {
            //plength=1410 -> 1.41
            double plength = (D / 1000.0); //[m]
            double e = (d2 / 1000.0);      //[m]
            // Unlike the N2 variant, this subtracts the field Ty and then adds TyToy back inside
            // the cap, and it uses d2 as the offset.
            double V = Ny * (plength / 2 + e) / plength - Ty;
            double qf = 0.4 * ((V + TyToy) * MfMy);
            if (qf < Qfy) Qfy = qf;
        }

        private void CheckQfuMax_N2(double D, double d1, double TuTou, double MfMu, ref double Qfu)
        {
            //plength=1410 -> 1.41
            double plength = (D / 1000.0); //[m]
            double e = (d1 / 1000.0);      //[m]
            // Short-term cap: the same shape as CheckQfyMax_N2, with the field Nu and the factor
            // 0.5.
            double V = Nu * (plength / 2 + e) / plength - TuTou;
            double qf = 0.5 * (V * MfMu);
            if (qf < Qfu) Qfu = qf;
        }

        private void CheckQfuMax_N4(double D, double d2, double TuTou, double MfMu, ref double Qfu)
        {
            //plength=1410 -> 1.41
            double plength = (D / 1000.0); //[m]
            double e = (d2 / 1000.0);      //[m]
            // Short-term counterpart of CheckQfyMax_N4, with Nu, Tu and the factor 0.5.
            double V = Nu * (plength / 2 + e) / plength - Tu;
            double qf = 0.5 * ((V + TuTou) * MfMu);
            if (qf < Qfu) Qfu = qf;
        }


        /// <summary>
        /// 長期の領域番号を求める
        /// </summary>
        /// <param name="no"></param>
        /// <param name="ni"></param>
        /// <param name="Fc"></param>
        /// <param name="F"></param>
        /// <param name="B"></param>
        /// <param name="D"></param>
        /// <param name="Dt1"></param>
        /// <param name="Dt2"></param>
        /// <param name="Ae"></param>
        /// <param name="k"></param>
        /// <param name="w"></param>
        /// <param name="N"></param>
        /// <param name="Abs_M"></param>
        /// <returns></returns>
        private int Part_fMy(
            long no, long ni,
            double Fc, double F,
            double B, double D, double Dt1, double Dt2,
            double Ae, double k, double w,
            double N, double Abs_M)
        {
            // The compression block cb = B·D·Fc·2/3 and the bolt resistances QSF_w1 (outer) and
            // QBF_w2 (inner, scaled by w·d2/d1) define the corner points of the long-term
            // interaction diagram.
            double d1 = 0.5 * Dt1;
            double d2 = 0.5 * Dt2;
            double cb = B * D * Fc * (2.0 / 3.0); //長期 2/3 倍

            double QSF_w1 = no * Ae * F * k;
            double QBF_w2 = ni * Ae * F * k * w * d2 / d1;

            _ = Log.TelriLixCalc;
            // Mu1 to Mu10 are axial force values at the diagram corners. Each is built from cb on
            // a lever ratio (D/2 ± d)/D, minus the bolt forces in tension at that corner.
            double Mu1 = cb * (0.5 * D + d1) / D;
            double Mu2 = cb * (0.5 * D + d1) / D - QSF_w1;
            double Mu3 = cb * (0.5 * D + d2) / D - QSF_w1;
            double Mu4 = cb * (0.5 * D + d2) / D - (QSF_w1 + QBF_w2);
            double Mu5 = cb * (0.5 * D - d2) / D - (QSF_w1 + QBF_w2);
            double Mu6 = cb * (0.5 * D - d1) / D - QSF_w1;
            double Mu7 = cb * (0.5 * D - d1) / D - 2 * QSF_w1;
            double Mu8 = cb * (0.5 * D - d1) / D - 2 * (QSF_w1 + QBF_w2);
            double Mu9 = -2 * QSF_w1;
            double Mu10 = -4 * QSF_w1;

            //単位変換: TelriLix.IS_Base_SC_fMy_SI() = [Nmm] -> [kNm]
            double term1    = TelriLix.IS_Base_SC_fMy_SI(1, no, ni, Fc, F, B, D, Dt1, Dt2, Ae, k, w, Mu1, "") / 1000;
            double term2    = TelriLix.IS_Base_SC_fMy_SI(1, no, ni, Fc, F, B, D, Dt1, Dt2, Ae, k, w, Mu2, "") / 1000;
            double term3    = TelriLix.IS_Base_SC_fMy_SI(1, no, ni, Fc, F, B, D, Dt1, Dt2, Ae, k, w, Mu3, "") / 1000;
            double term4    = TelriLix.IS_Base_SC_fMy_SI(1, no, ni, Fc, F, B, D, Dt1, Dt2, Ae, k, w, Mu4, "") / 1000;
            double term5    = TelriLix.IS_Base_SC_fMy_SI(1, no, ni, Fc, F, B, D, Dt1, Dt2, Ae, k, w, Mu5, "") / 1000;
            double term6    = TelriLix.IS_Base_SC_fMy_SI(1, no, ni, Fc, F, B, D, Dt1, Dt2, Ae, k, w, Mu6, "") / 1000;
            double term7    = TelriLix.IS_Base_SC_fMy_SI(1, no, ni, Fc, F, B, D, Dt1, Dt2, Ae, k, w, Mu7, "") / 1000;
            _ = TelriLix.IS_Base_SC_fMy_SI(1, no, ni, Fc, F, B, D, Dt1, Dt2, Ae, k, w, Mu8, "") / 1000;
            _ = TelriLix.IS_Base_SC_fMy_SI(1, no, ni, Fc, F, B, D, Dt1, Dt2, Ae, k, w, Mu9, "") / 1000;
            _ = TelriLix.IS_Base_SC_fMy_SI(1, no, ni, Fc, F, B, D, Dt1, Dt2, Ae, k, w, Mu10, "") / 1000;

            int RetPart = 0;
            // Example: QSF_w1 200 and QBF_w2 100 give 300. Any N at or below −300 returns region
            // 0, so the callers give no friction.
            double AbsBeta_w = QSF_w1 + QBF_w2;
            if (N <= -AbsBeta_w)
            {
                return RetPart;
            }

            double qmMyCor_1 = 0;
            double qmMyCor_2 = 0;
            double qmMyCor_3 = 0;
            double qmMyCor_4 = 0;
            double qmMyCor_5 = 0;
            // Without inner bolts (ni 0), corners 1, 2, 6 and 7 feed the four-ray classifier.
            // Otherwise corners 1 to 5 feed the five-ray classifier.
            if (ni == 0)
            {
                qmMyCor_1 = Mu1 / term1;
                qmMyCor_2 = Mu2 / term2;
                qmMyCor_3 = Mu6 / term6;
                qmMyCor_4 = Mu7 / term7;
                RetPart = Part_4orH(N, Abs_M, qmMyCor_1, qmMyCor_2, qmMyCor_3, qmMyCor_4);
            }
            else
            {
                qmMyCor_1 = Mu1 / term1;
                qmMyCor_2 = Mu2 / term2;
                qmMyCor_3 = Mu3 / term3;
                qmMyCor_4 = Mu4 / term4;
                qmMyCor_5 = Mu5 / term5;
                RetPart = Part_8or12(N, Abs_M, qmMyCor_1, qmMyCor_2, qmMyCor_3, qmMyCor_4, qmMyCor_5);
            }
            _ = Log.IsQselect;

            return RetPart;
        }

        private int Part_fMu(
            long no, long ni,
            double Fc, double F,
            double B, double D, double Dt1, double Dt2,
            double Ab, double k, double w,
            double N, double Abs_M)
        {
            double d1 = 0.5 * Dt1;
            double d2 = 0.5 * Dt2;
            // Short-term block uses 0.85·B·D·Fc. Both bolt resistances use Ab·F·k times the bolt
            // count, without the w·d2/d1 factor of the long-term inner term.
            double cb = 0.85 * B * D * Fc;

            double TBF  = F * k;
            double QTBF = TBF;
            double QTF  = no * Ab * TBF;
            double QBF  = ni * Ab * QTBF;
            _ = Log.TelriLixCalc;

            double Mu1 = cb * (0.5 * D + d1) / D;
            double Mu2 = cb * (0.5 * D + d1) / D - QTF;
            double Mu3 = cb * (0.5 * D + d2) / D - QTF;
            double Mu4 = cb * (0.5 * D + d2) / D - (QTF + QBF);
            double Mu5 = cb * (0.5 * D - d2) / D - (QTF + QBF);
            double Mu6 = cb * (0.5 * D - d1) / D - QTF;
            double Mu7 = cb * (0.5 * D - d1) / D - 2 * QTF;
            double Mu8 = cb * (0.5 * D - d1) / D - 2 * (QTF + QBF);
            double Mu9 = -2 * QTF;
            double Mu10 = -4 * QTF;

            double qfMcInSI_1 = TelriLix.IS_Base_SC_fMu_SI(no, ni, Fc, F, B, D, Dt1, Dt2, Ab, k, w, Mu1) / 1000;
            double qfMcInSI_2 = TelriLix.IS_Base_SC_fMu_SI(no, ni, Fc, F, B, D, Dt1, Dt2, Ab, k, w, Mu2) / 1000;
            double qfMcInSI_3 = TelriLix.IS_Base_SC_fMu_SI(no, ni, Fc, F, B, D, Dt1, Dt2, Ab, k, w, Mu3) / 1000;
            double qfMcInSI_4 = TelriLix.IS_Base_SC_fMu_SI(no, ni, Fc, F, B, D, Dt1, Dt2, Ab, k, w, Mu4) / 1000;
            double qfMcInSI_5 = TelriLix.IS_Base_SC_fMu_SI(no, ni, Fc, F, B, D, Dt1, Dt2, Ab, k, w, Mu5) / 1000;
            double qfMcInSI_6 = TelriLix.IS_Base_SC_fMu_SI(no, ni, Fc, F, B, D, Dt1, Dt2, Ab, k, w, Mu6) / 1000;
            double qfMcInSI_7 = TelriLix.IS_Base_SC_fMu_SI(no, ni, Fc, F, B, D, Dt1, Dt2, Ab, k, w, Mu7) / 1000;
            _ = TelriLix.IS_Base_SC_fMu_SI(no, ni, Fc, F, B, D, Dt1, Dt2, Ab, k, w, Mu8) / 1000;
            _ = TelriLix.IS_Base_SC_fMu_SI(no, ni, Fc, F, B, D, Dt1, Dt2, Ab, k, w, Mu9) / 1000;
            _ = TelriLix.IS_Base_SC_fMu_SI(no, ni, Fc, F, B, D, Dt1, Dt2, Ab, k, w, Mu10) / 1000;

            int RetPart = 0;

            double qmMuCor_1 = 0;
            double qmMuCor_2 = 0;
            double qmMuCor_3 = 0;
            double qmMuCor_4 = 0;
            double qmMuCor_5 = 0;

            // As in Part_fMy, an N at or below the negative total bolt resistance gives region 0
            // before any slope is used.
            double ms_AbsBeta = QTF + QBF;
            if (N <= -ms_AbsBeta)
            {
                return RetPart;
            }
            //U
            if (ni == 0)
            {
                qmMuCor_1 = Mu1 / qfMcInSI_1;
                qmMuCor_2 = Mu2 / qfMcInSI_2;
                qmMuCor_3 = Mu6 / qfMcInSI_6;
                qmMuCor_4 = Mu7 / qfMcInSI_7;
                RetPart = Part_4orH(N, Abs_M, qmMuCor_1, qmMuCor_2, qmMuCor_3, qmMuCor_4);
            }
            else
            {
                qmMuCor_1 = Mu1 / qfMcInSI_1;
                qmMuCor_2 = Mu2 / qfMcInSI_2;
                qmMuCor_3 = Mu3 / qfMcInSI_3;
                qmMuCor_4 = Mu4 / qfMcInSI_4;
                qmMuCor_5 = Mu5 / qfMcInSI_5;
                RetPart = Part_8or12(N, Abs_M, qmMuCor_1, qmMuCor_2, qmMuCor_3, qmMuCor_4, qmMuCor_5);
            }

            _ = Log.IsQselect;
            return RetPart;
        }

        /// <summary>
        /// Sorts (N, |M|) by the corner-ray slopes. For N &gt; 0 it tests a_12, a_23, a_34 in
        /// order, taking the first non-negative slope with |M| ≤ N/a; otherwise it gives 3 if a_34
        /// is negative, else 4. Example: N 100 and a_12 0.5 allow |M| up to 200, so |M| 150 is
        /// region 1 and 250 moves on.
        /// </summary>
        private int Part_4orH(double N, double Abs_M,
            double a_12, double a_23,
            double a_34, double a_45)
        {

            int Part = 0;
            if (0.0 < N)
            {
                if (IsSegmentPartPositive(a_12, N, Abs_M))
                {
                    Part = 1;
                }
                else if (IsSegmentPartPositive(a_23, N, Abs_M))
                {
                    Part = 2;
                }
                else if (IsSegmentPartPositive(a_34, N, Abs_M))
                {
                    Part = 3;
                }
                else if (a_34 < 0.0)
                {
                    Part = 3;
                }
                else
                {
                    Part = 4;
                }
            }
            else
            {
                // For N ≤ 0 only rays with non-positive slope can match, where N/a is
                // non-negative. a_45 is tried before a_34, and the sign of a_34 decides between 4
                // and 3 when neither matches.
                if (IsSegmentPartNegative(a_45, N, Abs_M))
                {
                    Part = 5;
                }
                else if (IsSegmentPartNegative(a_34, N, Abs_M))
                {
                    Part = 4;
                }
                else if (0.0 < a_34)
                {
                    Part = 4;
                }
                else
                {
                    Part = 3;
                }
            }

            return Part;
        }

        /// <summary>
        /// Five-ray version for bases with inner bolts. For N &gt; 0 the first matching ray gives
        /// regions 1 to 5; past all of them the result is 5 for a negative a_56, else 6.
        /// </summary>
        private int Part_8or12(double N, double Abs_M,
            double a_12, double a_23,
            double a_34, double a_45, double a_56)
        {
            int Part = 0;
            if (0.0 < N)
            {
                if (IsSegmentPartPositive(a_12, N, Abs_M))
                {
                    Part = 1;
                }
                else if (IsSegmentPartPositive(a_23, N, Abs_M))
                {
                    Part = 2;
                }
                else if (IsSegmentPartPositive(a_34, N, Abs_M))
                {
                    Part = 3;
                }
                else if (IsSegmentPartPositive(a_45, N, Abs_M))
                {
                    Part = 4;
                }
                else if (IsSegmentPartPositive(a_56, N, Abs_M))
                {
                    Part = 5;
                }
                else if (a_56 < 0.0)
                {
                    Part = 5;
                }
                else
                {
                    Part = 6;
                }
            }
            else
            {
                // For N ≤ 0 only the last ray a_56 is tested. Either a match or a positive a_56
                // gives region 6, otherwise 5.
                if (IsSegmentPartNegative(a_56, N, Abs_M))
                {
                    Part = 6;
                }
                else if (0.0 < a_56)
                {
                    Part = 6;
                }
                else
                {
                    Part = 5;
                }
            }

            return Part;
        }

        /// <summary>
        /// Gives |M| divided by the boundary moment, capped at 1 from above only. A zero boundary
        /// gives 0, and a null model gives 1. Example: |M| 80 with boundary 200 gives 0.4, and |M|
        /// 250 gives 1.
        /// </summary>
        private double calcM_fM_4(GraphCalc Bp, int part, double N, double Abs_M, double Nyu, double Toyu, double d1)
        {
            if (Bp == null) return 1.0;

            double f_Mu = CrossPoint_MyMu_4(part, N, Abs_M, Nyu, Toyu, Bp.D, d1);
            if (f_Mu == 0.0)
            {
                return (0.0);
            }
            else if ((Abs_M / f_Mu) > 1.0)
            {
                return (1.0);
            }
            return (Abs_M / f_Mu);
        }

        /// <summary>
        /// Same ratio and cap as calcM_fM_4, with the boundary taken from the 8/12-bolt
        /// intersection formulas.
        /// </summary>
        private double calcM_fM_8or12(GraphCalc Bp, int part, double N, double Abs_M, 
            double Nyu, double Tou, double Tiu,
            double d1, double d2)
        {
            if (Bp == null) return 1.0;

            double f_Mu = CrossPoint_MyMu_8or12(
                part, N, Abs_M,
                Nyu, Tou, Tiu,
                Bp.D, d1, d2);
            if (f_Mu == 0.0)
            {
                return (0.0);
            }
            else if ((Abs_M / f_Mu) > 1.0)
            {
                return (1.0);
            }
            return (Abs_M / f_Mu);
        }

        private double calcM_fM_8or12_Part6(ISData Data, LoadCase CaseType, double N, double Abs_M,
            double Nyu, double Tou, double Tiu, double D, double d1, double d2)
        {
            if (Data == null) return 1.0;

            //まずMsの値を求める
            double Ms = 0.0;
            // At N = 0 the closed form CrossPoint_M6_8or12 gives Ms, with lengths converted from
            // mm to m. Otherwise N and |M| are divided by 1000 for the table lookup, and the
            // result is multiplied back by 1000.
            if (N == 0.0)
            {
                double D_ = (D / 1000.0); //[m]
                double d1_ = (d1 / 1000.0);
                double d2_ = (d2 / 1000.0);
                Ms = CrossPoint_M6_8or12(Nyu, Tou, Tiu, D_, d1_, d2_);
            }
            else
            {
                double m = Abs_M / 1000.0;
                double n = N / 1000.0;
                if (CaseType == LoadCase.S)
                {
                    Ms = SegmentPart6_S(Data, n, m) * 1000.0;
                }
                else if (CaseType == LoadCase.U)
                {
                    Ms = SegmentPart6_U(Data, n, m) * 1000.0;
                }
            }


            _ = Log.IsQselect;
            // As in the other ratio helpers, the result is capped at 1 when |M| exceeds the
            // boundary Ms.
            if ((Abs_M / Ms) > 1.0)
            {
                return 1.0;
            }

            return Abs_M / Ms;
        }

        private double CrossPoint_MyMu_4(int part, double N, double Abs_M, double Nyu, double Toyu, double D, double d1)
        {
            // ansr = N/|M| is the slope of the load ray. |M| is nonzero here because
            // getFrictionQrub handles AbsM == 0 before any region formula runs.
            double ansr = N / Abs_M;
            double D_ = D / 1000.0; //[m]
            double d1_ = d1 / 1000.0;
            double MyMu = 0.0;
            // D and d1 are converted from mm to m before selection. A region outside 1 to 5 yields
            // a boundary of 0, which calcM_fM_4 turns into a ratio of 0.
            switch (part)
            {
                case 1:
                    MyMu = CrossPoint_M1(Nyu, D_, ansr);
                    break;

                case 2:
                    MyMu = CrossPoint_M2(Nyu, D_, d1_, ansr);
                    break;

                case 3:
                    MyMu = CrossPoint_M3(N, Nyu, Toyu, D_, d1_, ansr);
                    break;

                case 4:
                    MyMu = CrossPoint_M4_4(N, Nyu, Toyu, D_, d1_, ansr);
                    break;

                case 5:
                    MyMu = CrossPoint_M5_4(Nyu, Toyu, D_, ansr);
                    break;

                default:
                    MyMu = 0.0;
                    break;
            }

            _ = Log.IsQselect;
            return MyMu;
        }

        private double CrossPoint_MyMu_8or12(
            int part, double N, double Abs_M,
            double Nyu, double Tou, double Tiu,
            double D, double d1, double d2)
        {
            // Same ray slope and unit conversion as the 4-bolt version, plus d2. Only regions 4
            // and 5 use the formulas specific to 8/12 bolts.
            double ansr = N / Abs_M;
            double D_ = D / 1000.0; //[m]
            double d1_ = d1 / 1000.0;
            double d2_ = d2 / 1000.0;
            double MyMu = 0.0;
            switch (part)
            {
                case 1:
                    MyMu = CrossPoint_M1(Nyu, D_, ansr);
                    break;

                case 2:
                    MyMu = CrossPoint_M2(Nyu, D_, d1_, ansr);
                    break;

                case 3:
                    MyMu = CrossPoint_M3(N, Nyu, Tou, D_, d1_, ansr);
                    break;

                case 4:
                    MyMu = CrossPoint_M4_8or12(Nyu, Tou, D_, d1_, d2_, ansr);
                    break;

                case 5:
                    MyMu = CrossPoint_M5_8or12(N, Nyu, Tou, Tiu, D_, d1_, d2_, ansr);
                    break;

                default:
                    MyMu = 0.0;
                    break;
            }

            _ = Log.IsQselect;
            return MyMu;
        }

        /// <summary>
        /// Part 1 の交点
        /// </summary>
        private double CrossPoint_M1(double Nyu, double D, double a)
        {
            // Boundary moment where the ray N = a·M meets the region 1 curve. Example: a 4 and D 1
            // give (4 − 2)·Nyu/16 = Nyu/8.
            return (((a * D) - 2) * Nyu / (a * a * D));
        }

        /// <summary>
        /// Part 2 の交点
        /// </summary>
        private double CrossPoint_M2(double Nyu, double D, double d1, double a)
        {
            double D22 = (D / 2.0 + d1) * (D / 2.0 + d1);
            // Example: Nyu 1000, D 1, d1 0.25 and a 0 give 1000·0.5625/2 = 281.25.
            return Nyu * D22 / (2.0 * D * (1.0 + a * d1));
        }

        /// <summary>
        /// Part 3 の交点
        /// </summary>
        private double CrossPoint_M3(double N, double Nyu, double Toyu, double D, double d1, double a)
        {
            double ret = 0.0;
            // At N = 0 the ray is the M axis, so a closed form replaces the quadratic. Example:
            // Toyu 200, Nyu 1000, D 1 and d1 0.3 give 60 + 200·0.8/2 = 140.
            if (N == 0)
            {
                ret = Toyu * d1 + (Toyu * D * (1 - Toyu / Nyu) / 2.0);
            }
            else
            {
                double a1 = (2.0 / D);
                double a2 = 2.0 * Toyu * a / Nyu;
                double ss = ((2.0 / D) - a + 2 * Toyu * a / Nyu);
                double a3 = ss * ss;
                double a4 = 8.0 * (a * a) * Toyu * d1 / (Nyu * D);
                double a5 = 4.0 * (a * a) * Toyu / Nyu;
                double a6 = 4.0 * (a * a) * (Toyu * Toyu) / (Nyu * Nyu);
                double a7 = 2.0 * (a * a) / Nyu;
                // The larger root (+√) of the quadratic in M that comes from intersecting the ray
                // with the region 3 curve.
                ret = (a - a1 - a2 + System.Math.Sqrt(a3 + a4 + a5 - a6)) / a7;
                _ = Log.IsQselect;
            }
            return ret;
        }

        /// <summary>
        /// Part 4 の交点 (4本)
        /// </summary>
        private double CrossPoint_M4_4(double N, double Nyu, double Toyu, double D, double d1, double a)
        {
            double ret = 0.0;
            double DdividedByPlus = (D / 2.0 - d1) * (D / 2.0 - d1);
            if (N == 0)
            {
                // Example at N = 0: Toyu 100, d1 0.3, Nyu 1000 and D 1 give 60 + 1000·0.04/2 = 80.
                // For N ≠ 0 the same numerator is divided by (1 − a·d1).
                ret = 2 * Toyu * d1 + Nyu * DdividedByPlus / (2 * D);
            }
            else
            {
                ret = (2 * Toyu * d1 + Nyu * DdividedByPlus / (2 * D)) / (1 - a * d1);
            }
            return ret;
        }

        /// <summary>
        /// Part 5 の交点 (4本)
        /// </summary>
        private double CrossPoint_M5_4(double Nyu, double Toyu, double D, double a)
        {
            double a1 = 2.0 / D;
            double a2 = 4.0 * Toyu * a / Nyu;
            double ss = (2.0 / D - a + 4 * Toyu * a / Nyu);
            double a3 = ss * ss;
            double a4 = 8.0 * (a * a) * Toyu / Nyu;
            double a5 = 16.0 * (a * a) * (Toyu * Toyu) / (Nyu * Nyu);
            double a6 = 2.0 * (a * a) / Nyu;
            // Region 5 root for 4 bolts, with the same structure as CrossPoint_M3 but 4·Toyu terms
            // and no d1 term.
            double ret = (a - a1 - a2 + System.Math.Sqrt(a3 + a4 - a5)) / a6;
            return ret;
        }

        /// <summary>
        /// Part 4 の交点 (8本, 12本)
        /// </summary>
        private double CrossPoint_M4_8or12(double Nyu, double Toyu, double D, double d1, double d2, double a)
        {
            double DdividedByPlus = (D / 2 + d2) * (D / 2 + d2);
            // Example: Toyu 100, d1 0.4, d2 0.2, Nyu 1000, D 1 and a 0 give (20 + 1000·0.49/2) =
            // 265.
            double ret = (Toyu * (d1 - d2) + Nyu * DdividedByPlus / (2.0 * D)) / (1.0 + a * d2);
            return ret;
        }

        /// <summary>
        /// Part 5 の交点 (8本, 12本)
        /// </summary>
        private double CrossPoint_M5_8or12(
            double N, double Nyu, double Tou, double Tiu,
            double D, double d1, double d2,
            double a)
        {
            double ret = 0.0;
            // kc is the combined outer and inner bolt value. It plays the role Toyu has in
            // CrossPoint_M3, and the d1 term becomes Tou·d1 + Tiu·d2.
            double kc = Tou + Tiu;
            if (N == 0.0)
            {
                // Closed form at N = 0. Example: Tou 100, Tiu 50, d1 0.4, d2 0.2, Nyu 1000 and D 1
                // give 40 + 10 + 150·0.85/2 = 113.75.
                ret = Tou * d1 + Tiu * d2 + ((kc * D * (1.0 - kc / Nyu)) / 2.0);
            }
            else
            {
                var chpb = 2.0 / D;  //2/D
                var d02 = 2.0 * kc * a / Nyu;
                var d22 = 2.0 / D - a + 2.0 * kc * a / Nyu;
                var d2_2 = d22 * d22;
                var d42 = 8.0 * (a * a) * (Tou * d1 + Tiu * d2) / (Nyu * D);
                var d52 = 4.0 * (a * a) * kc / Nyu;
                var d6 = 4.0 * (a * a) * (kc * kc) / (Nyu * Nyu);
                var d7 = 2.0 * (a * a) / Nyu;
                // Larger root of the region 5 quadratic, built the same way as CrossPoint_M3.
                ret = (a - chpb - d02 + System.Math.Sqrt(d2_2 + d42 + d52 - d6)) / d7;
                _ = Log.IsQselect;
            }
            return ret;
        }


        /// <summary>
        /// N=0 のときの Part 6 の交点
        /// </summary>
        /// <param name="Nyu"></param>
        /// <param name="Tou"></param>
        /// <param name="Tiu"></param>
        /// <param name="D"></param>
        /// <param name="d1"></param>
        /// <param name="d2"></param>
        /// <returns></returns>
        private double CrossPoint_M6_8or12(double Nyu, double Tou, double Tiu, double D, double d1, double d2)
        {
            var ioutp = Tou + Tiu;
            var idd = D / 2.0;
            var ray71 = d1 - d2;
            // pblx comes from the total bolt value and the spacing d1 − d2. The following terms
            // interpolate between Tiu and Tou linearly in (D/2 − d2 − pblx)/(d1 − d2), and the
            // last line sums their moments about the centre.
            var pblx = (ioutp + (idd - d2) * ioutp / ray71) / (Nyu / D + ioutp / ray71);
            var plank = Tiu + (Tou - Tiu) * (idd - d2 - pblx) / ray71;
            var d2E3 = Tiu * (idd - d2 - pblx) / ray71;
            var kanHtn = Tou + plank + 2.0 * d2E3;
            var csushi = (Tou - d2E3) * d1 + (plank - d2E3) * d2 + kanHtn * (D - pblx) / 2.0;
            _ = Log.IsQselect;
            return csushi;
        }

        /// <summary>
        /// 長期の Part 6 の交点
        /// </summary>
        /// <param name="N"></param>
        /// <param name="Abs_M"></param>
        /// <returns></returns>
        private double SegmentPart6_S(ISData Data, double N, double Abs_M)
        {
            if (Data == null) return 0.0;

            double plank = 0.0;
            TelriLixDB Y = Data.BpDB;
            // pblx is the load ray slope N/|M|. Tabulated segments 5, 4, 3, 2, 1 are tried in that
            // order, and the first intersection inside its bounds returns its moment.
            double pblx = N / Abs_M;

            if (IsCrossPoint_M6_8or12(pblx, Y.S_5_a, Y.S_5_b, Y.S_5_b, 0.0, Y.S_45_N, Y.S_45_M, ref plank))
            {
                return plank;
            }

            if (IsCrossPoint_M6_8or12(pblx, Y.S_4_a, Y.S_4_b, Y.S_45_N, Y.S_45_M, Y.S_34_N, Y.S_34_M, ref plank))
            {
                return plank;
            }

            if (IsCrossPoint_M6_8or12(pblx, Y.S_3_a, Y.S_3_b, Y.S_34_N, Y.S_34_M, Y.S_23_N, Y.S_23_M, ref plank))
            {
                return plank;
            }

            if (IsCrossPoint_M6_8or12(pblx, Y.S_2_a, Y.S_2_b, Y.S_23_N, Y.S_23_M, Y.S_12_N, Y.S_12_M, ref plank))
            {
                return plank;
            }

            // The final segment's result is returned whether or not it hit. With no hit at all,
            // plank stays 0.
            IsCrossPoint_M6_8or12(pblx, Y.S_1_a, Y.S_1_b, Y.S_12_N, Y.S_12_M, Y.S_5_6_N, Y.S_5_6_M, ref plank);
            return plank;
        }

        private double SegmentPart6_U(ISData Data, double N, double Abs_M)
        {
            if (Data == null) return 0.0;

            double plank = 0.0;
            TelriLixDB Y = Data.BpDB;
            // Same search as SegmentPart6_S over the short-term U_* table entries.
            double pblx = N / Abs_M;
            
            if (IsCrossPoint_M6_8or12(pblx, Y.U_5_a, Y.U_5_b, Y.U_5_b, 0.0, Y.U_45_N, Y.U_45_M, ref plank))
            {
                return plank;
            }
            if (IsCrossPoint_M6_8or12(pblx, Y.U_4_a, Y.U_4_b, Y.U_45_N, Y.U_45_M, Y.U_34_N, Y.U_34_M, ref plank))
            {
                return plank;
            }
            if (IsCrossPoint_M6_8or12(pblx, Y.U_3_a, Y.U_3_b, Y.U_34_N, Y.U_34_M, Y.U_23_N, Y.U_23_M, ref plank))
            {
                return plank;
            }
            if (IsCrossPoint_M6_8or12(pblx, Y.U_2_a, Y.U_2_b, Y.U_23_N, Y.U_23_M, Y.U_12_N, Y.U_12_M, ref plank))
            {
                return plank;
            }
            IsCrossPoint_M6_8or12(pblx, Y.U_1_a, Y.U_1_b, Y.U_12_N, Y.U_12_M, Y.U_5_6_N, Y.U_5_6_M, ref plank);
            return plank;
        }


        private bool IsCrossPoint_M6_8or12(
            double aa, double a, double b,
            double n1, double m1, double n2, double m2,
            ref double mm)
        {
            bool pb1 = false;
            // The segment line is N = a·M + b and the ray is N = aa·M, so they meet at M = b/(aa −
            // a) and N = aa·M. Example: aa 2, a −1 and b 300 give M 100 and N 200.
            double ue = b / (aa - a);
            double ri = aa * ue;

            // Bounds are inclusive on both axes. mm is written only on a hit, so a miss keeps the
            // caller's previous value.
            if (n1 <= ri && ri <= n2 && m1 <= ue && ue <= m2)
            {
                mm = ue;
                pb1 = true;
            }
            else
            {
                pb1 = false;
            }

            return pb1;
        }


        /// <summary>
        /// 正の傾きの領域内か判定する
        /// </summary>
        /// <param name="a"></param>
        /// <param name="N"></param>
        /// <param name="Abs_M"></param>
        /// <returns></returns>
        private bool IsSegmentPartPositive(double a, double N, double Abs_M)
        {
            // Rays with negative slope are rejected. Otherwise the point lies inside when |M| is
            // at most the ray's moment at this N.
            if (a < 0.0)
            {
                return false;
            }
            else if (Abs_M <= Segment_NtoM_0(a, N))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 負の傾きの領域内か判定する
        /// </summary>
        /// <param name="a"></param>
        /// <param name="N"></param>
        /// <param name="Abs_M"></param>
        /// <returns></returns>
        private bool IsSegmentPartNegative(double a, double N, double Abs_M)
        {
            // Mirror of IsSegmentPartPositive for N ≤ 0: positive slopes are rejected, so N/a
            // stays non-negative.
            if (a > 0.0)
            {
                return false;
            }
            else if (Abs_M <= Segment_NtoM_0(a, N))
            {
                return true;
            }
            return false;
        }

        private double Segment_NtoM_0(double a, double N)
        {
            // A zero slope returns 0 instead of dividing by zero; only |M| = 0 then counts as
            // inside.
            if(a == 0)
            {
                return 0.0;
            }
            // On the ray N = a·M the moment is N/a. Example: N 100 and a 0.5 give 200.
            return N / a;
        }

        private double Segment_NtoM(double a, double b, double N)
        {
            if (a == 0)
            {
                return 0.0;
            }
            // Moment on the line N = a·M + b at this N, also returning 0 for a zero slope.
            return (N - b) / a;
        }

        /// <summary>
        /// Same intervals as calcQfy_V41, but the first interval uses 0.4·N instead of 0.4·Ny.
        /// Example with Ny 1000 and Ty 300: N 800 gives 320 here and 400 there.
        /// </summary>
        private double calcQfy_20160805(double N, double Ny, double Ty)
        {
            double ret_Qf = 0.0; //Qf[kN]計算終了値
            //Qfの計算  Qf [kN]
            if (Ny >= N && N > Ny - Ty)
            {
                //Qf = 0.4N
                ret_Qf = 0.4 * N;
            }
            else if (Ny - Ty >= N && N > -Ty)
            {
                //Qf = 0.4(N+Ty)
                ret_Qf = 0.4 * (N + Ty);
            }
            return ret_Qf;
        }

        /// <summary>
        /// Short-term counterpart of calcQfy_20160805: 0.5·N in the upper interval and 0.5·(N + Tu)
        /// below it.
        /// </summary>
        private double calcQfu_20160805(double N, double Nu, double Tu)
        {
            double ret_Qf = 0.0; //Qf[kN]計算終了値
            //Qfの計算  Qf [kN]
            if (Nu >= N && N > Nu - Tu)
            {
                //Qf = 0.5N
                ret_Qf = 0.5 * N;
            }
            else if (Nu - Tu >= N && N > -Tu)
            {
                //Qf = 0.5(N+Tu)
                ret_Qf = 0.5 * (N + Tu);
            }
            return ret_Qf;
        }
    }
}
