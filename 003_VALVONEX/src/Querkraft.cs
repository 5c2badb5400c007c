/*
 * Works out the horizontal shear capacity of a column base for one load case and axial force N. A
 * fresh instance loads BpDB values for the case and axis into its fields, scaled by 1000, plus a
 * width and axis code from the steel section. selectBOPorFriction adds the BOP share to a slab
 * share and computes a friction share from N. It stores each part in the UStressSetData it is
 * given and returns the larger of the sum and the friction value.
 */
using System.Windows.Forms;

namespace VALVONEX
{
    //鉄筋コンクリート指針　(安)鉄骨部分の水平力によるせん断（付9．2.4参照）
    public class Querkraft
    {
        private double laf;//BOPなしでコンクリートに負担させる最大の軸力[kN]
        private double bop;//柱脚底面にアンカーフレーム、ベースプレート、スパワーにより負担できるせん断力[kN]
        private double width;//応力負担全幅b[mm]
        /// <summary>
        /// Set by getParam: 1 for strong-axis H sections and for square and circular tubes, 2 for
        /// weak-axis H sections, and left at 0 for any other type.
        /// </summary>
        private int dir;//1:強軸方向  2:弱軸方向
        private double Ny;//柱脚部に発生する軸力によるせん断力[kN]
        private double Ty;//コンクリートとベースプレートとの付着力＋アンカーボルトのせん断抵抗[kN]
        private double Nu;//柱脚部に発生する軸力によるせん断力(U方向)[kN]
        private double Tu;//コンクリートとベースプレートとの付着力＋アンカーボルトのせん断抵抗[kN]
        private int nbolt_no;//片側アンカーボルト本数　外側/１列当たり
        private int nbolt_ni;//片側アンカーボルト本数　内側

        /// <summary>
        /// Everything starts at zero, so a load case other than S or U leaves every share at zero.
        /// </summary>
        public Querkraft()//パラメータ属性の初期化
        {
            laf = 0;
            bop = 0;
            width = 0;
            dir = 0;
            Ny = Ty = 0;
            Nu = Tu = 0;
            nbolt_no = nbolt_ni = 0;
        }

        /// <summary>
        /// Returns -1 when Data is null. Otherwise Qbop 0 plus Qslab 30000 against Qrub 45000
        /// returns 45000, while Qbop 20000 plus Qslab 30000 gives 50000, which wins. One instance
        /// per call means no values carry over between calls.
        /// </summary>
        public static double selectBOPorFriction(ISData Data, LoadCase Lcase, string CaseType, string CaseName, double N, double Q, ref UStressSetData u)
        {
            if (Data == null) { return - 1; }

            u.Qbop = 0;
            u.Qrub = 0;
            u.Qslab = 0;

            Querkraft QN = new Querkraft();
            QN.getParam(Data, Lcase, CaseType);

            u.Qbop = QN.getBOP(N);
            u.Qslab = QN.getQslab(Data, Lcase, CaseType, CaseName, Q);

            double Qx = u.Qbop + u.Qslab;

            u.Qrub = QN.getFrictionQrub(Lcase, N);

            // Ties go to the BOP-plus-slab sum.
            double Qbop = Qx >= u.Qrub ? Qx : u.Qrub;

            Log.Qselect(Lcase, Data.Clm.BpName, u, Qbop);

            return Qbop;
        }

        /// <summary>
        /// Reads the axis-specific values first, then sets the width used by the slab share. That
        /// is flange width B for strong-axis H, H minus twice t2 for weak-axis H, Dx for square and
        /// D for circular tubes; other types keep width 0.
        /// </summary>
        private int getParam(ISData Data, LoadCase Lcase, string CaseType)//パラメータ設定
        {
            if (Data == null) { return -1; }

            switch (Lcase)
            {
                case LoadCase.S:
                    getParamS(Data, CaseType);
                    break;
                case LoadCase.U:
                    getParamU(Data, CaseType);
                    break;
                default:
                    break;
            }
            
            if (ISbAppEx.IsHsection(Data.Clm.SteelType))
            {
                if(ISbAppEx.IsHsecStrong(Data.Clm.SteelType, CaseType))
                {
                    width = Data.StDB.Hsec.B;
                    dir = 1;
                }
                else
                {
                    width = Data.StDB.Hsec.H - Data.StDB.Hsec.t2 * 2;
                    dir = 2;
                }
            }
            else if (Data.Clm.SteelType == Column.Sq)
            {
                width = Data.StDB.Sq.Dx;
                dir = 1;
            }
            else  if (Data.Clm.SteelType == Column.Cr)
            {
                width = Data.StDB.Cr.D;
                dir = 1;
            }
            return 0;
        }
        private int getParamS(ISData Data, string CaseType)//パラメータ設定
        {
            if (Data == null) { return -1; }

            if (ISbAppEx.IsHsection(Data.Clm.SteelType))
            {
                if(ISbAppEx.IsHsecStrong(Data.Clm.SteelType, CaseType))
                {                
                    laf = Data.BpDB.LAF_SaxisS;//BOPなしでコンクリートに負担させる最大の軸力[kN]
                    bop = Data.BpDB.BOP_SaxisS;//柱脚底面にアンカーフレーム、ベースプレート、スパワーにより負担できるせん断力[kN]
                    Ny = Data.BpDB.Ny_axisS;//柱脚部に発生する軸力によるせん断力[kN]
                    Ty = Data.BpDB.Ty_axisS;//コンクリートとベースプレートとの付着力＋アンカーボルトのせん断抵抗[kN]
                    nbolt_no = Data.BpDB.nbolt_noS;
                    nbolt_ni = Data.BpDB.nbolt_niS;
                }
                else
                {
                    laf = Data.BpDB.LAF_SaxisW;
                    bop = Data.BpDB.BOP_SaxisW;
                    Ny = Data.BpDB.Ny_axisW;
                    Ty = Data.BpDB.Ty_axisW;
                    nbolt_no = Data.BpDB.nbolt_noW;
                    nbolt_ni = Data.BpDB.nbolt_niW;
                }
            }
            else
            {
                laf = Data.BpDB.LAF_SaxisS;//BOPなしでコンクリートに負担させる最大の軸力[kN]
                bop = Data.BpDB.BOP_SaxisS;//柱脚底面にアンカーフレーム、ベースプレート、スパワーにより負担できるせん断力[kN]
                Ny = Data.BpDB.Ny_axisS;//柱脚部に発生する軸力によるせん断力[kN]
                // Non-H sections take Ty as the sum Toy + Tiy rather than Ty_axisS.
                Ty = Data.BpDB.Toy + Data.BpDB.Tiy;//コンクリートとベースプレートとの付着力＋アンカーボルトのせん断抵抗[kN]
                nbolt_no = Data.BpDB.nbolt_noS;
                nbolt_ni = Data.BpDB.nbolt_niS;
            }
            // All four values are multiplied by 1000 here (the field comments give kN), so the N
            // passed in later must use the same scaled unit.
            laf *= 1000;
            bop *= 1000;
            Ny  *= 1000;
            Ty  *= 1000;
            return 0;
        }

        /// <summary>
        /// Mirrors getParamS but fills Nu and Tu, with Tu for non-H sections taken as Tou + Tiu.
        /// </summary>
        private int getParamU(ISData Data, string CaseType)//パラメータ設定
        {
            if (Data == null) { return -1; }

            if (ISbAppEx.IsHsection(Data.Clm.SteelType))
            {
                if (ISbAppEx.IsHsecStrong(Data.Clm.SteelType, CaseType))
                {
                    laf = Data.BpDB.LAF_UaxisS;//BOPなしでコンクリートに負担させる最大の軸力[kN]
                    bop = Data.BpDB.BOP_UaxisS;//柱脚底面にアンカーフレーム、ベースプレート、スパワーにより負担できるせん断力[kN]
                    Nu  = Data.BpDB.Nu_axisS;//柱脚部に発生する軸力によるせん断力[kN]
                    Tu  = Data.BpDB.Tu_axisS;//コンクリートとベースプレートとの付着力＋アンカーボルトのせん断抵抗[kN]
                    nbolt_no = Data.BpDB.nbolt_noS;
                    nbolt_ni = Data.BpDB.nbolt_niS;
                }
                else
                {
                    laf = Data.BpDB.LAF_UaxisW;
                    bop = Data.BpDB.BOP_UaxisW;
                    Nu = Data.BpDB.Nu_axisW;
                    Tu = Data.BpDB.Tu_axisW;
                    nbolt_no = Data.BpDB.nbolt_noW;
                    nbolt_ni = Data.BpDB.nbolt_niW;
                }
            }
            else
            {
                laf = Data.BpDB.LAF_UaxisS;//BOPなしでコンクリートに負担させる最大の軸力[kN]
                bop = Data.BpDB.BOP_UaxisS;//柱脚底面にアンカーフレーム、ベースプレート、スパワーにより負担できるせん断力[kN]
                Nu = Data.BpDB.Nu_axisS;//柱脚部に発生する軸力によるせん断力[kN]
                Tu = Data.BpDB.Tou + Data.BpDB.Tiu;//コンクリートとベースプレートとの付着力＋アンカーボルトのせん断抵抗[kN]
                nbolt_no = Data.BpDB.nbolt_noS;
                nbolt_ni = Data.BpDB.nbolt_niS;
            }
            laf *= 1000;
            bop *= 1000;
            Nu  *= 1000;
            Tu  *= 1000;
            return 0;
        }

        /// <summary>
        /// The BOP share counts only once N reaches laf: with laf 500000, N = 400000 gives 0 and N
        /// = 500000 gives bop.
        /// </summary>
        private double getBOP(double N)//面外方向の出力
        {
            double ReturnBOP = bop, LAF1 = laf;//BOPなしでコンクリートに負担させる最大の軸力
            if (LAF1 > N) { ReturnBOP = 0; }
            return ReturnBOP;
        }

        private double getQslab(ISData Data, LoadCase Lcase, string CaseType, string CaseName, double Q)//スラブ考慮の場合の出力
        {
            if (Data == null) { return 0; }
            // ケース名（S...x軸方向に作用、　U...y軸方向に作用）
            //  部位 （G...長期, K...積雪時, Ｒ...終局）
            //　軸力（P...圧縮, N...引張り）
            //　剪断（Q1...Qx方向,　Q2...Qy方向）
            // 例　G-P.Q1 ==> 長期・圧縮・Qx
            

            if (!Data.Clm.considerSlabHs(CaseName, Q)) { return 0; }
            // Together with the check above, the slab share is zero unless the slab is considered
            // for this case name and Q and SlabHs is at least 100.
            if (Data.Clm.SlabHs < 100) { return 0; }

            double A1 = 0;
            // H sections pass the axis code and width from getParam to SlabA1; other sections use
            // the overload without them.
            if (ISbAppEx.IsHsection(Data.Clm.SteelType)) { A1 = ISBRace.SlabA1(Data, dir, width); }
            else { A1 = ISBRace.SlabA1(Data); }
            

            double OutData = 0;
            // The slab share is SlabFc × A1 times 2/3 for LoadCase.S and 9/10 for LoadCase.U, and
            // 0 for other cases. For example, SlabFc 24 and A1 10000 give 160000 and 216000.
            switch (Lcase)
            {
                case LoadCase.S:
                    OutData = (2.0 / 3.0) * Data.Clm.SlabFc * A1;
                    break;
                case LoadCase.U:
                    OutData = (9.0 / 10.0) * Data.Clm.SlabFc * A1;
                    break;
                default:
                    break;
            }
            string strLog = ISbAppEx.ToStringEx(Lcase) + ":" + CaseName + ":" + Data.Clm.SteelType.ToString();
            Log.Qslab(Lcase, OutData, strLog);

            return OutData;
        }

        /// <summary>
        /// Passes the stored fields to calcQfy for LoadCase.S and to calcQfu for LoadCase.U,
        /// logging the inputs; other cases return 0.
        /// </summary>
        private double getFrictionQrub(LoadCase Lcase, double N)//摩擦力の出力
        {
            double nf = Ny, nt = Ty;
            double nfu = Nu, ntu = Tu;
            double likeF = 0;
            if (Lcase == LoadCase.S)
            {
                likeF = calcQfy(N, nf, nt);
                Log.checkFrictionQrub(Lcase, N, nf, nt);
            }
            else if (Lcase == LoadCase.U)
            {
                likeF = calcQfu(N, nfu, ntu);
                Log.checkFrictionQrub(Lcase, N, nfu, ntu);
            }
            return likeF;
        }

        /// <summary>
        /// The parameters shadow the fields of the same name. N in (Ny − Ty, Ny] gives 0.4·Ny, N in
        /// (−Ty, Ny − Ty] gives 0.4·(N + Ty), and N above Ny or at or below −Ty gives 0. With Ny
        /// 1000 and Ty 300: N 800 gives 400, N 500 gives 320, and N 1200 or −400 gives 0; both
        /// pieces meet at 0.4·Ny when N = Ny − Ty.
        /// </summary>
        private double calcQfy(double N, double Ny, double Ty)//bop_2
        {
            double Ret = 0;
            if (Ny >= N && N > Ny - Ty) { Ret = 0.4 * Ny; }
            else if (Ny - Ty >= N && N > - Ty) { Ret = 0.4 * (N + Ty); }
            return Ret;
        }

        /// <summary>
        /// Same piecewise rule as calcQfy, with factor 0.5 and the U-case values.
        /// </summary>
        private double calcQfu(double N, double Nu, double Tu)
        {
            double Ret = 0;
            if (Nu >= N && N > Nu - Tu) { Ret = 0.5 * Nu; }
            else if (Nu - Tu >= N && N > -Tu) { Ret = 0.5 * (N + Tu); }
            return Ret;
        }



        private double calcQfy_20160805(double N, double Ny, double Ty)
        {
            //Ny:柱脚部に発生する軸力によるせん断力[kN]
            //Ty:コンクリートとベースプレートとの付着力＋アンカーボルトのせん断抵抗[kN]
            double Ret = 0;
            if(Ny >= N && N > Ny - Ty) { Ret = 0.4 * N; }
            else if (Ny - Ty >= N && N > -Ty) { Ret = 0.4 * (N + Ty); }
            return Ret;
        }

        private double calcQfu_20160805(double N, double Nu, double Tu)
        {
            //Nu:柱脚部に発生する軸力によるせん断力[kN]
            //Tu:コンクリートとベースプレートとの付着力＋アンカーボルトのせん断抵抗[kN]
            double Ret = 0;
            if (Nu >= N && N > Nu - Tu) { Ret = 0.5 * N; }
            else if (Nu - Tu >= N && N > -Tu) { Ret = 0.5 * (N + Tu); }
            return Ret;
        }

    }

}
