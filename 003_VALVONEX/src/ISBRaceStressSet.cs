/*
 * Builds labelled design load combinations for a column base by adding brace-induced increments to
 * the base-plate stresses. Each protected set method reads the base stresses from Data.BsData and
 * the four brace sets (XR, XL, YU, YD) from Data. It returns null when a required input is
 * reported null; otherwise it adds base terms and brace terms, some multiplied by a factor passed
 * in by the caller. The private Delta helpers total the four brace contributions for one force
 * component. setData then packs the totals into a new StressSetData, and setTypeName puts the
 * Japanese case labels on it.
 */
using System;
using System.Windows.Forms;

namespace VALVONEX
{
    /// <summary>
    /// 応力度組合せ（ブレース考慮）上位クラス
    /// </summary>
    public class ISBRaceStressSet
    {
        #region 静的メンバ
        // 静的メンバ関数

        // ブレースの変化量(応力をdouble型で変換した量)をまとめる
        private static double DeltaN(ISData Data, BraceData BrXR, BraceData BrXL, BraceData BrYU, BraceData BrYD)
        {
            // Each BraceSet held in Data works out its own term from the BraceData argument in the
            // same position, so the arguments must come in the order XR, XL, YU, YD. Swapping two
            // of them would pair one position's set with another position's data. With terms 3,
            // -1, 2 and 0 the result is 4. Axial force uses DeltaNxy in both X and Y combinations,
            // so one helper serves both directions.
            return (Data.BrDataXR.DeltaNxy(BrXR) + Data.BrDataXL.DeltaNxy(BrXL) + Data.BrDataYU.DeltaNxy(BrYU) + Data.BrDataYD.DeltaNxy(BrYD));
        }

        // ブレースの変化量(応力をdouble型で変換した量)をまとめる
        private static double DeltaMx(ISData Data, BraceData BrXR, BraceData BrXL, BraceData BrYU, BraceData BrYD)
        {
            // Sums the four positions' moment increments in the same XR, XL, YU, YD order. Only
            // X-direction combinations call it, and they always add it to the base Mxi, so every
            // X-case moment is the base Mxi plus this total, with any factor applied.
            return (Data.BrDataXR.DeltaMx(BrXR) + Data.BrDataXL.DeltaMx(BrXL) + Data.BrDataYU.DeltaMx(BrYU) + Data.BrDataYD.DeltaMx(BrYD));
        }

        // ブレースの変化量(応力をdouble型で変換した量)をまとめる --- Yに集約
        private static double DeltaMy(ISData Data, BraceData BrXR, BraceData BrXL, BraceData BrYU, BraceData BrYD)
        {
            // Same four-position sum as DeltaMx, but each set's DeltaMy is called instead. Only
            // Y-direction combinations call it, adding it to the base Myi. setData later stores
            // that total in the result's Mxi field.
            return (Data.BrDataXR.DeltaMy(BrXR) + Data.BrDataXL.DeltaMy(BrXL) + Data.BrDataYU.DeltaMy(BrYU) + Data.BrDataYD.DeltaMy(BrYD));
        }

        // ブレースの変化量(応力をdouble型で変換した量)をまとめる
        private static double DeltaQx(ISData Data, BraceData BrXR, BraceData BrXL, BraceData BrYU, BraceData BrYD)
        {
            // Shear counterpart of DeltaMx: the X-direction shear increments of the four brace
            // positions added together. It is paired with the base Qxi in every X combination.
            return (Data.BrDataXR.DeltaQx(BrXR) + Data.BrDataXL.DeltaQx(BrXL) + Data.BrDataYU.DeltaQx(BrYU) + Data.BrDataYD.DeltaQx(BrYD));
        }

        // ブレースの変化量(応力をdouble型で変換した量)をまとめる --- Yに集約
        private static double DeltaQy(ISData Data, BraceData BrXR, BraceData BrXL, BraceData BrYU, BraceData BrYD)
        {
            // Shear counterpart of DeltaMy, used only with the base Qyi in Y combinations. Like
            // the Y moment, the total ends up in the result's Qxi field through setData.
            return (Data.BrDataXR.DeltaQy(BrXR) + Data.BrDataXL.DeltaQy(BrXL) + Data.BrDataYU.DeltaQy(BrYU) + Data.BrDataYD.DeltaQy(BrYD));
        }
                
        /// <summary>
        /// Long-term X combination: base BPLLX plus the long-term X brace increments, both with
        /// factor 1. It returns null when the base record or the brace records are reported null,
        /// so callers must check the result before use.
        /// </summary>
        protected static StressSetData setBRLLX(ISData Data)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPLLX)) { return null; }
            if (BraceData.IsNull(BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX)) { return null; }

            // For example, BPLLX.Ni = 120 with brace terms 5, 3, 0 and 2 gives NNn = 130. The
            // moment and shear lines follow the same pattern with Mxi/DeltaMx and Qxi/DeltaQx.
            double NNn = BaseData.BPLLX.Ni + DeltaN(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX);
            double MNn = BaseData.BPLLX.Mxi + DeltaMx(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX);
            double QNn = BaseData.BPLLX.Qxi + DeltaQx(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX);

            return setData(BrCase.BRLLX, NNn, MNn, QNn);
        }

        /// <summary>
        /// Long-term Y combination, shaped like setBRLLX but using BPLLY with Myi/Qyi and the
        /// DeltaMy/DeltaQy helpers. The axial force still comes from Ni plus DeltaN.
        /// </summary>
        protected static StressSetData setBRLLY(ISData Data)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPLLY)) { return null; }
            if (BraceData.IsNull(BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY)) { return null; }

            double NNn = BaseData.BPLLY.Ni + DeltaN(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY);
            double MNn = BaseData.BPLLY.Myi + DeltaMy(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY);
            double QNn = BaseData.BPLLY.Qyi + DeltaQy(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY);

            return setData(BrCase.BRLLY, NNn, MNn, QNn);
        }

        /// <summary>
        /// Long-term with heavy snow in X: the long-term terms are added unfactored, and Alp1
        /// multiplies both the base snow stress BPLSX and the snow brace increments. It needs both
        /// the LL and LS records, base and brace; if any of them is reported null it returns null.
        /// </summary>
        protected static StressSetData setBRLLXS(ISData Data, double Alp1)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPLLX, BaseData.BPLSX)) { return null; }
            if (BraceData.IsNull(BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX)) { return null; }

            // Example: BPLLX.Ni = 100, BPLSX.Ni = 40, Alp1 = 0.7, snow brace total 10, long-term
            // brace total 5, giving 100 + 28 + 7 + 5 = 140. With Alp1 = 0 the result is the plain
            // long-term value.
            double NNns = BaseData.BPLLX.Ni + Alp1 * BaseData.BPLSX.Ni + DeltaN(Data, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX) * Alp1 + DeltaN(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX);
            double MNns = BaseData.BPLLX.Mxi + Alp1 * BaseData.BPLSX.Mxi + DeltaMx(Data, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX) * Alp1 + DeltaMx(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX);
            double QNns = BaseData.BPLLX.Qxi + Alp1 * BaseData.BPLSX.Qxi + DeltaQx(Data, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX) * Alp1 + DeltaQx(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX);

            return setData(BrCase.BRLLXS, NNns, MNns, QNns);
        }

        /// <summary>
        /// Y counterpart of setBRLLXS: Alp1 multiplies BPLSY and the LSY brace increments, and the
        /// long-term Y terms stay at factor 1. Moments and shears use Myi/Qyi.
        /// </summary>
        protected static StressSetData setBRLLYS(ISData Data, double Alp1)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPLLY, BaseData.BPLSY)) { return null; }
            if (BraceData.IsNull(BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY)) { return null; }

            double NNns = BaseData.BPLLY.Ni + Alp1 * BaseData.BPLSY.Ni + DeltaN(Data, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY) * Alp1 + DeltaN(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY);
            double MNns = BaseData.BPLLY.Myi + Alp1 * BaseData.BPLSY.Myi + DeltaMy(Data, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY) * Alp1 + DeltaMy(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY);
            double QNns = BaseData.BPLLY.Qyi + Alp1 * BaseData.BPLSY.Qyi + DeltaQy(Data, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY) * Alp1 + DeltaQy(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY);

            return setData(BrCase.BRLLYS, NNns, MNns, QNns);
        }

        /// <summary>
        /// Seismic X-left combination: long-term X plus the EXL seismic stresses, with base and
        /// brace terms all at factor 1. If the base LLX or EXL record is reported null, no
        /// combination is made.
        /// </summary>
        protected static StressSetData setBREXL(ISData Data)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPLLX, BaseData.BPEXL)) { return null; }
            if (BraceData.IsNull(BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX, BrXR.brEXL, BrXL.brEXL, BrYU.brEXL, BrYD.brEXL)) { return null; }

            // Example: BPLLX.Ni = 100, BPEXL.Ni = 50, long-term brace total 5, seismic brace total
            // 8, giving 163. The sign of the EXL terms decides whether the seismic load adds to or
            // subtracts from the long-term axial force.
            double NNex = BaseData.BPLLX.Ni + BaseData.BPEXL.Ni + DeltaN(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaN(Data, BrXR.brEXL, BrXL.brEXL, BrYU.brEXL, BrYD.brEXL);
            double MNex = BaseData.BPLLX.Mxi + BaseData.BPEXL.Mxi + DeltaMx(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaMx(Data, BrXR.brEXL, BrXL.brEXL, BrYU.brEXL, BrYD.brEXL);
            double QNex = BaseData.BPLLX.Qxi + BaseData.BPEXL.Qxi + DeltaQx(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaQx(Data, BrXR.brEXL, BrXL.brEXL, BrYU.brEXL, BrYD.brEXL);

            return setData(BrCase.BREXL, NNex, MNex, QNex);
        }

        /// <summary>
        /// Same as setBREXL but with the right-direction seismic records BPEXR and brEXR. Its label
        /// differs only in the direction word.
        /// </summary>
        protected static StressSetData setBREXR(ISData Data)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPLLX, BaseData.BPEXR)) { return null; }
            if (BraceData.IsNull(BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX, BrXR.brEXR, BrXL.brEXR, BrYU.brEXR, BrYD.brEXR)) { return null; }

            double NNex = BaseData.BPLLX.Ni + BaseData.BPEXR.Ni + DeltaN(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaN(Data, BrXR.brEXR, BrXL.brEXR, BrYU.brEXR, BrYD.brEXR);
            double MNex = BaseData.BPLLX.Mxi + BaseData.BPEXR.Mxi + DeltaMx(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaMx(Data, BrXR.brEXR, BrXL.brEXR, BrYU.brEXR, BrYD.brEXR);
            double QNex = BaseData.BPLLX.Qxi + BaseData.BPEXR.Qxi + DeltaQx(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaQx(Data, BrXR.brEXR, BrXL.brEXR, BrYU.brEXR, BrYD.brEXR);

            return setData(BrCase.BREXR, NNex, MNex, QNex);
        }

        /// <summary>
        /// Seismic Y-left combination: BPLLY plus BPEYL with their brace increments, all at factor
        /// 1. It uses Myi/Qyi and the Y helpers.
        /// </summary>
        protected static StressSetData setBREYL(ISData Data)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPLLY, BaseData.BPEYL)) { return null; }
            if (BraceData.IsNull(BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY, BrXR.brEYL, BrXL.brEYL, BrYU.brEYL, BrYD.brEYL)) { return null; }

            double NNey = BaseData.BPLLY.Ni + BaseData.BPEYL.Ni + DeltaN(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaN(Data, BrXR.brEYL, BrXL.brEYL, BrYU.brEYL, BrYD.brEYL);
            double MNey = BaseData.BPLLY.Myi + BaseData.BPEYL.Myi + DeltaMy(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaMy(Data, BrXR.brEYL, BrXL.brEYL, BrYU.brEYL, BrYD.brEYL);
            double QNey = BaseData.BPLLY.Qyi + BaseData.BPEYL.Qyi + DeltaQy(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaQy(Data, BrXR.brEYL, BrXL.brEYL, BrYU.brEYL, BrYD.brEYL); 

            return setData(BrCase.BREYL, NNey, MNey, QNey);
        }

        /// <summary>
        /// Y-right seismic counterpart of setBREYL, built from BPEYR and brEYR.
        /// </summary>
        protected static StressSetData setBREYR(ISData Data)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPLLY, BaseData.BPEYR)) { return null; }
            if (BraceData.IsNull(BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY, BrXR.brEYR, BrXL.brEYR, BrYU.brEYR, BrYD.brEYR)) { return null; }

            double NNey = BaseData.BPLLY.Ni + BaseData.BPEYR.Ni + DeltaN(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaN(Data, BrXR.brEYR, BrXL.brEYR, BrYU.brEYR, BrYD.brEYR);
            double MNey = BaseData.BPLLY.Myi + BaseData.BPEYR.Myi + DeltaMy(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaMy(Data, BrXR.brEYR, BrXL.brEYR, BrYU.brEYR, BrYD.brEYR);
            double QNey = BaseData.BPLLY.Qyi + BaseData.BPEYR.Qyi + DeltaQy(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaQy(Data, BrXR.brEYR, BrXL.brEYR, BrYU.brEYR, BrYD.brEYR);            

            return setData(BrCase.BREYR, NNey, MNey, QNey);
        }

        /// <summary>
        /// Seismic X-left with snow: long-term and seismic terms at factor 1, plus Alp2 times the
        /// snow terms (base BPLSX and LSX brace increments). All three base records must be
        /// present.
        /// </summary>
        protected static StressSetData setBREXLS(ISData Data, double Alp2)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPLLX, BaseData.BPEXL, BaseData.BPLSX)) { return null; }
            if (BraceData.IsNull(BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX, BrXR.brEXL, BrXL.brEXL, BrYU.brEXL, BrYD.brEXL)) { return null; }

            // Example: BPLLX.Ni = 100, BPEXL.Ni = 50, BPLSX.Ni = 40, Alp2 = 0.35, brace totals LL
            // 5, LS 10, EXL 8, giving 100 + 50 + 14 + 5 + 3.5 + 8 = 180.5.
            double NNexs = BaseData.BPLLX.Ni + BaseData.BPEXL.Ni + BaseData.BPLSX.Ni * Alp2 + DeltaN(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaN(Data, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX) * Alp2 + DeltaN(Data, BrXR.brEXL, BrXL.brEXL, BrYU.brEXL, BrYD.brEXL);
            double MNexs = BaseData.BPLLX.Mxi + BaseData.BPEXL.Mxi + BaseData.BPLSX.Mxi * Alp2 + DeltaMx(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaMx(Data, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX) * Alp2 + DeltaMx(Data, BrXR.brEXL, BrXL.brEXL, BrYU.brEXL, BrYD.brEXL);
            double QNexs = BaseData.BPLLX.Qxi + BaseData.BPEXL.Qxi + BaseData.BPLSX.Qxi * Alp2 + DeltaQx(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaQx(Data, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX) * Alp2 + DeltaQx(Data, BrXR.brEXL, BrXL.brEXL, BrYU.brEXL, BrYD.brEXL);

            return setData(BrCase.BREXLS, NNexs, MNexs, QNexs);
        }

        /// <summary>
        /// Right-direction counterpart of setBREXLS: the seismic terms come from BPEXR and brEXR,
        /// and Alp2 still scales only the snow terms.
        /// </summary>
        protected static StressSetData setBREXRS(ISData Data, double Alp2)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPLLX, BaseData.BPEXR, BaseData.BPLSX)) { return null; }
            if (BraceData.IsNull(BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX, BrXR.brEXR, BrXL.brEXR, BrYU.brEXR, BrYD.brEXR)) { return null; }

            double NNexs = BaseData.BPLLX.Ni + BaseData.BPEXR.Ni + BaseData.BPLSX.Ni * Alp2 + DeltaN(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaN(Data, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX) * Alp2 + DeltaN(Data, BrXR.brEXR, BrXL.brEXR, BrYU.brEXR, BrYD.brEXR);
            double MNexs = BaseData.BPLLX.Mxi + BaseData.BPEXR.Mxi + BaseData.BPLSX.Mxi * Alp2 + DeltaMx(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaMx(Data, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX) * Alp2 + DeltaMx(Data, BrXR.brEXR, BrXL.brEXR, BrYU.brEXR, BrYD.brEXR);
            double QNexs = BaseData.BPLLX.Qxi + BaseData.BPEXR.Qxi + BaseData.BPLSX.Qxi * Alp2 + DeltaQx(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaQx(Data, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX) * Alp2 + DeltaQx(Data, BrXR.brEXR, BrXL.brEXR, BrYU.brEXR, BrYD.brEXR);

            return setData(BrCase.BREXRS, NNexs, MNexs, QNexs);
        }

        /// <summary>
        /// Seismic Y-left with snow: BPLLY + BPEYL + Alp2·BPLSY, plus the matching brace
        /// increments, with Alp2 applied to the LSY brace total. It uses Myi/Qyi.
        /// </summary>
        protected static StressSetData setBREYLS(ISData Data, double Alp2)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPLLY, BaseData.BPEYL, BaseData.BPLSY)) { return null; }
            if (BraceData.IsNull(BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY, BrXR.brEYL, BrXL.brEYL, BrYU.brEYL, BrYD.brEYL)) { return null; }

            double NNeys = BaseData.BPLLY.Ni + BaseData.BPEYL.Ni + BaseData.BPLSY.Ni * Alp2 + DeltaN(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaN(Data, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY) * Alp2 + DeltaN(Data, BrXR.brEYL, BrXL.brEYL, BrYU.brEYL, BrYD.brEYL);
            double MNeys = BaseData.BPLLY.Myi + BaseData.BPEYL.Myi + BaseData.BPLSY.Myi * Alp2 + DeltaMy(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaMy(Data, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY) * Alp2 + DeltaMy(Data, BrXR.brEYL, BrXL.brEYL, BrYU.brEYL, BrYD.brEYL);
            double QNeys = BaseData.BPLLY.Qyi + BaseData.BPEYL.Qyi + BaseData.BPLSY.Qyi * Alp2 + DeltaQy(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaQy(Data, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY) * Alp2 + DeltaQy(Data, BrXR.brEYL, BrXL.brEYL, BrYU.brEYL, BrYD.brEYL);

            return setData(BrCase.BREYLS, NNeys, MNeys, QNeys);
        }

        /// <summary>
        /// Y-right counterpart of setBREYLS, using BPEYR and brEYR for the seismic part.
        /// </summary>
        protected static StressSetData setBREYRS(ISData Data, double Alp2)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPLLY, BaseData.BPEYR, BaseData.BPLSY)) { return null; }
            if (BraceData.IsNull(BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY, BrXR.brEYR, BrXL.brEYR, BrYU.brEYR, BrYD.brEYR)) { return null; }

            double NNeys = BaseData.BPLLY.Ni + BaseData.BPEYR.Ni + BaseData.BPLSY.Ni * Alp2 + DeltaN(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaN(Data, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY) * Alp2 + DeltaN(Data, BrXR.brEYR, BrXL.brEYR, BrYU.brEYR, BrYD.brEYR);
            double MNeys = BaseData.BPLLY.Myi + BaseData.BPEYR.Myi + BaseData.BPLSY.Myi * Alp2 + DeltaMy(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaMy(Data, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY) * Alp2 + DeltaMy(Data, BrXR.brEYR, BrXL.brEYR, BrYU.brEYR, BrYD.brEYR);
            double QNeys = BaseData.BPLLY.Qyi + BaseData.BPEYR.Qyi + BaseData.BPLSY.Qyi * Alp2 + DeltaQy(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaQy(Data, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY) * Alp2 + DeltaQy(Data, BrXR.brEYR, BrXL.brEYR, BrYU.brEYR, BrYD.brEYR);

            return setData(BrCase.BREYRS, NNeys, MNeys, QNeys);
        }

        /// <summary>
        /// Seismic X-left with the seismic part scaled: EtaX multiplies both the base BPEXL stress
        /// and the EXL brace increments, and the long-term terms stay unfactored. setTypeName gives
        /// it the same labels as BREXL, so the output text alone does not tell the two apart.
        /// </summary>
        protected static StressSetData setBREXLETA(ISData Data, double EtaX)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPLLX, BaseData.BPEXL)) { return null; }
            if (BraceData.IsNull(BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX, BrXR.brEXL, BrXL.brEXL, BrYU.brEXL, BrYD.brEXL)) { return null; }

            // Example: BPLLX.Ni = 100, BPEXL.Ni = 50, EtaX = 1.5, long-term brace total 5, EXL
            // brace total 8, giving 100 + 75 + 5 + 12 = 192. With EtaX = 1 this matches setBREXL.
            double NNex = BaseData.BPLLX.Ni + BaseData.BPEXL.Ni * EtaX + DeltaN(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaN(Data, BrXR.brEXL, BrXL.brEXL, BrYU.brEXL, BrYD.brEXL) * EtaX;
            double MNex = BaseData.BPLLX.Mxi + BaseData.BPEXL.Mxi * EtaX + DeltaMx(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaMx(Data, BrXR.brEXL, BrXL.brEXL, BrYU.brEXL, BrYD.brEXL) * EtaX;
            double QNex = BaseData.BPLLX.Qxi + BaseData.BPEXL.Qxi * EtaX + DeltaQx(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaQx(Data, BrXR.brEXL, BrXL.brEXL, BrYU.brEXL, BrYD.brEXL) * EtaX;

            return setData(BrCase.BREXLETA, NNex, MNex, QNex);
        }

        /// <summary>
        /// Right-direction counterpart of setBREXLETA: EtaX scales BPEXR and the brEXR increments.
        /// </summary>
        protected static StressSetData setBREXRETA(ISData Data, double EtaX)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPLLX, BaseData.BPEXR)) { return null; }
            if (BraceData.IsNull(BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX, BrXR.brEXR, BrXL.brEXR, BrYU.brEXR, BrYD.brEXR)) { return null; }

            double NNex = BaseData.BPLLX.Ni + BaseData.BPEXR.Ni * EtaX + DeltaN(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaN(Data, BrXR.brEXR, BrXL.brEXR, BrYU.brEXR, BrYD.brEXR) * EtaX;
            double MNex = BaseData.BPLLX.Mxi + BaseData.BPEXR.Mxi * EtaX + DeltaMx(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaMx(Data, BrXR.brEXR, BrXL.brEXR, BrYU.brEXR, BrYD.brEXR) * EtaX;
            double QNex = BaseData.BPLLX.Qxi + BaseData.BPEXR.Qxi * EtaX + DeltaQx(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaQx(Data, BrXR.brEXR, BrXL.brEXR, BrYU.brEXR, BrYD.brEXR) * EtaX;

            return setData(BrCase.BREXRETA, NNex, MNex, QNex);
        }

        /// <summary>
        /// Y-left version: EtaY scales the BPEYL base stress and the EYL brace increments, and the
        /// long-term Y terms stay at factor 1.
        /// </summary>
        protected static StressSetData setBREYLETA(ISData Data, double EtaY)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPLLY, BaseData.BPEYL)) { return null; }
            if (BraceData.IsNull(BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY, BrXR.brEYL, BrXL.brEYL, BrYU.brEYL, BrYD.brEYL)) { return null; }

            double NNey = BaseData.BPLLY.Ni + BaseData.BPEYL.Ni * EtaY + DeltaN(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaN(Data, BrXR.brEYL, BrXL.brEYL, BrYU.brEYL, BrYD.brEYL) * EtaY;
            double MNey = BaseData.BPLLY.Myi + BaseData.BPEYL.Myi * EtaY + DeltaMy(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaMy(Data, BrXR.brEYL, BrXL.brEYL, BrYU.brEYL, BrYD.brEYL) * EtaY;
            double QNey = BaseData.BPLLY.Qyi + BaseData.BPEYL.Qyi * EtaY + DeltaQy(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaQy(Data, BrXR.brEYL, BrXL.brEYL, BrYU.brEYL, BrYD.brEYL) * EtaY;    
    
            return setData(BrCase.BREYLETA, NNey, MNey, QNey);
        }

        /// <summary>
        /// Y-right version of setBREYLETA, built from BPEYR and brEYR with EtaY.
        /// </summary>
        protected static StressSetData setBREYRETA(ISData Data, double EtaY)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPLLY, BaseData.BPEYR)) { return null; }
            if (BraceData.IsNull(BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY, BrXR.brEYR, BrXL.brEYR, BrYU.brEYR, BrYD.brEYR)) { return null; }

            double NNey = BaseData.BPLLY.Ni + BaseData.BPEYR.Ni * EtaY + DeltaN(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaN(Data, BrXR.brEYR, BrXL.brEYR, BrYU.brEYR, BrYD.brEYR) * EtaY;
            double MNey = BaseData.BPLLY.Myi + BaseData.BPEYR.Myi * EtaY + DeltaMy(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaMy(Data, BrXR.brEYR, BrXL.brEYR, BrYU.brEYR, BrYD.brEYR) * EtaY;
            double QNey = BaseData.BPLLY.Qyi + BaseData.BPEYR.Qyi * EtaY + DeltaQy(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaQy(Data, BrXR.brEYR, BrXL.brEYR, BrYU.brEYR, BrYD.brEYR) * EtaY;    
    
            return setData(BrCase.BREYRETA, NNey, MNey, QNey);
        }

        /// <summary>
        /// Combines the two factors: EtaX on the seismic X-left terms and Alp2 on the snow terms,
        /// with the long-term terms unfactored. Each factor is applied to the base record and to
        /// its matching brace total, never across load types.
        /// </summary>
        protected static StressSetData setBREXLETAS(ISData Data, double Alp2, double EtaX)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPLLX, BaseData.BPEXL, BaseData.BPLSX)) { return null; }
            if (BraceData.IsNull(BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX, BrXR.brEXL, BrXL.brEXL, BrYU.brEXL, BrYD.brEXL)) { return null; }

            // Example: BPLLX.Ni = 100, BPEXL.Ni = 50, BPLSX.Ni = 40, EtaX = 1.5, Alp2 = 0.35,
            // brace totals LL 5, LS 10, EXL 8, giving 100 + 75 + 14 + 5 + 3.5 + 12 = 209.5.
            double NNexs = BaseData.BPLLX.Ni + BaseData.BPEXL.Ni * EtaX + BaseData.BPLSX.Ni * Alp2 + DeltaN(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaN(Data, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX) * Alp2 + DeltaN(Data, BrXR.brEXL, BrXL.brEXL, BrYU.brEXL, BrYD.brEXL) * EtaX;
            double MNexs = BaseData.BPLLX.Mxi + BaseData.BPEXL.Mxi * EtaX + BaseData.BPLSX.Mxi * Alp2 + DeltaMx(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaMx(Data, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX) * Alp2 + DeltaMx(Data, BrXR.brEXL, BrXL.brEXL, BrYU.brEXL, BrYD.brEXL) * EtaX;
            double QNexs = BaseData.BPLLX.Qxi + BaseData.BPEXL.Qxi * EtaX + BaseData.BPLSX.Qxi * Alp2 + DeltaQx(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaQx(Data, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX) * Alp2 + DeltaQx(Data, BrXR.brEXL, BrXL.brEXL, BrYU.brEXL, BrYD.brEXL) * EtaX;

            return setData(BrCase.BREXLETAS, NNexs, MNexs, QNexs);
        }

        /// <summary>
        /// Right-direction counterpart of setBREXLETAS, using BPEXR and brEXR under EtaX.
        /// </summary>
        protected static StressSetData setBREXRETAS(ISData Data, double Alp2, double EtaX)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPLLX, BaseData.BPEXR, BaseData.BPLSX)) { return null; }
            if (BraceData.IsNull(BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX, BrXR.brEXR, BrXL.brEXR, BrYU.brEXR, BrYD.brEXR)) { return null; }

            double NNexs = BaseData.BPLLX.Ni + BaseData.BPEXR.Ni * EtaX + BaseData.BPLSX.Ni * Alp2 + DeltaN(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaN(Data, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX) * Alp2 + DeltaN(Data, BrXR.brEXR, BrXL.brEXR, BrYU.brEXR, BrYD.brEXR) * EtaX;
            double MNexs = BaseData.BPLLX.Mxi + BaseData.BPEXR.Mxi * EtaX + BaseData.BPLSX.Mxi * Alp2 + DeltaMx(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaMx(Data, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX) * Alp2 + DeltaMx(Data, BrXR.brEXR, BrXL.brEXR, BrYU.brEXR, BrYD.brEXR) * EtaX;
            double QNexs = BaseData.BPLLX.Qxi + BaseData.BPEXR.Qxi * EtaX + BaseData.BPLSX.Qxi * Alp2 + DeltaQx(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaQx(Data, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX) * Alp2 + DeltaQx(Data, BrXR.brEXR, BrXL.brEXR, BrYU.brEXR, BrYD.brEXR) * EtaX;

            return setData(BrCase.BREXRETAS, NNexs, MNexs, QNexs);
        }

        /// <summary>
        /// Y-left case with both factors: EtaY on the EYL terms and Alp2 on the LSY terms. Moments
        /// and shears come from Myi/Qyi.
        /// </summary>
        protected static StressSetData setBREYLETAS(ISData Data, double Alp2, double EtaY)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPLLY, BaseData.BPEYL, BaseData.BPLSY)) { return null; }
            if (BraceData.IsNull(BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY, BrXR.brEYL, BrXL.brEYL, BrYU.brEYL, BrYD.brEYL)) { return null; }

            double NNexs = BaseData.BPLLY.Ni + BaseData.BPEYL.Ni * EtaY + BaseData.BPLSY.Ni * Alp2 + DeltaN(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaN(Data, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY) * Alp2 + DeltaN(Data, BrXR.brEYL, BrXL.brEYL, BrYU.brEYL, BrYD.brEYL) * EtaY;
            double MNexs = BaseData.BPLLY.Myi + BaseData.BPEYL.Myi * EtaY + BaseData.BPLSY.Myi * Alp2 + DeltaMy(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaMy(Data, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY) * Alp2 + DeltaMy(Data, BrXR.brEYL, BrXL.brEYL, BrYU.brEYL, BrYD.brEYL) * EtaY;
            double QNexs = BaseData.BPLLY.Qyi + BaseData.BPEYL.Qyi * EtaY + BaseData.BPLSY.Qyi * Alp2 + DeltaQy(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaQy(Data, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY) * Alp2 + DeltaQy(Data, BrXR.brEYL, BrXL.brEYL, BrYU.brEYL, BrYD.brEYL) * EtaY;

            return setData(BrCase.BREYLETAS, NNexs, MNexs, QNexs);
        }

        /// <summary>
        /// Y-right counterpart of setBREYLETAS, using BPEYR and brEYR.
        /// </summary>
        protected static StressSetData setBREYRETAS(ISData Data, double Alp2, double EtaY)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPLLY, BaseData.BPEYR, BaseData.BPLSY)) { return null; }
            if (BraceData.IsNull(BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY, BrXR.brEYR, BrXL.brEYR, BrYU.brEYR, BrYD.brEYR)) { return null; }

            double NNexs = BaseData.BPLLY.Ni + BaseData.BPEYR.Ni * EtaY + BaseData.BPLSY.Ni * Alp2 + DeltaN(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaN(Data, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY) * Alp2 + DeltaN(Data, BrXR.brEYR, BrXL.brEYR, BrYU.brEYR, BrYD.brEYR) * EtaY;
            double MNexs = BaseData.BPLLY.Myi + BaseData.BPEYR.Myi * EtaY + BaseData.BPLSY.Myi * Alp2 + DeltaMy(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaMy(Data, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY) * Alp2 + DeltaMy(Data, BrXR.brEYR, BrXL.brEYR, BrYU.brEYR, BrYD.brEYR) * EtaY;
            double QNexs = BaseData.BPLLY.Qyi + BaseData.BPEYR.Qyi * EtaY + BaseData.BPLSY.Qyi * Alp2 + DeltaQy(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaQy(Data, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY) * Alp2 + DeltaQy(Data, BrXR.brEYR, BrXL.brEYR, BrYU.brEYR, BrYD.brEYR) * EtaY;

            return setData(BrCase.BREYRETAS, NNexs, MNexs, QNexs);
        }

        /// <summary>
        /// Wind X-left combination: long-term X plus BPWXL and the WXL brace increments, all at
        /// factor 1. Like the seismic cases, it returns null when a needed record is reported null.
        /// </summary>
        protected static StressSetData setBRWXL(ISData Data)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPLLX, BaseData.BPWXL)) { return null; }
            if (BraceData.IsNull(BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX, BrXR.brWXL, BrXL.brWXL, BrYU.brWXL, BrYD.brWXL)) { return null; }

            // Example: BPLLX.Ni = 100, BPWXL.Ni = -30, long-term brace total 5, wind brace total
            // -4, giving 71. A negative wind value lowers the axial force below the long-term
            // value.
            double NNwx = BaseData.BPLLX.Ni + BaseData.BPWXL.Ni + DeltaN(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaN(Data, BrXR.brWXL, BrXL.brWXL, BrYU.brWXL, BrYD.brWXL);
            double MNwx = BaseData.BPLLX.Mxi + BaseData.BPWXL.Mxi + DeltaMx(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaMx(Data, BrXR.brWXL, BrXL.brWXL, BrYU.brWXL, BrYD.brWXL);
            double QNwx = BaseData.BPLLX.Qxi + BaseData.BPWXL.Qxi + DeltaQx(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaQx(Data, BrXR.brWXL, BrXL.brWXL, BrYU.brWXL, BrYD.brWXL);

            return setData(BrCase.BRWXL, NNwx, MNwx, QNwx);
        }

        /// <summary>
        /// Right-direction wind counterpart of setBRWXL, using BPWXR and brWXR.
        /// </summary>
        protected static StressSetData setBRWXR(ISData Data)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPLLX, BaseData.BPWXR)) { return null; }
            if (BraceData.IsNull(BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX, BrXR.brWXR, BrXL.brWXR, BrYU.brWXR, BrYD.brWXR)) { return null; }

            double NNwx = BaseData.BPLLX.Ni + BaseData.BPWXR.Ni + DeltaN(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaN(Data, BrXR.brWXR, BrXL.brWXR, BrYU.brWXR, BrYD.brWXR);
            double MNwx = BaseData.BPLLX.Mxi + BaseData.BPWXR.Mxi + DeltaMx(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaMx(Data, BrXR.brWXR, BrXL.brWXR, BrYU.brWXR, BrYD.brWXR);
            double QNwx = BaseData.BPLLX.Qxi + BaseData.BPWXR.Qxi + DeltaQx(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaQx(Data, BrXR.brWXR, BrXL.brWXR, BrYU.brWXR, BrYD.brWXR);

            return setData(BrCase.BRWXR, NNwx, MNwx, QNwx);
        }

        /// <summary>
        /// Wind Y-left combination: BPLLY plus BPWYL and their brace increments, with Myi/Qyi for
        /// moment and shear.
        /// </summary>
        protected static StressSetData setBRWYL(ISData Data)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPLLY, BaseData.BPWYL)) { return null; }
            if (BraceData.IsNull(BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY, BrXR.brWYL, BrXL.brWYL, BrYU.brWYL, BrYD.brWYL)) { return null; }

            double NNwy = BaseData.BPLLY.Ni + BaseData.BPWYL.Ni + DeltaN(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaN(Data, BrXR.brWYL, BrXL.brWYL, BrYU.brWYL, BrYD.brWYL);
            double MNwy = BaseData.BPLLY.Myi + BaseData.BPWYL.Myi + DeltaMy(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaMy(Data, BrXR.brWYL, BrXL.brWYL, BrYU.brWYL, BrYD.brWYL);
            double QNwy = BaseData.BPLLY.Qyi + BaseData.BPWYL.Qyi + DeltaQy(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaQy(Data, BrXR.brWYL, BrXL.brWYL, BrYU.brWYL, BrYD.brWYL);

            return setData(BrCase.BRWYL, NNwy, MNwy, QNwy);
        }

        /// <summary>
        /// Y-right wind counterpart of setBRWYL, using BPWYR and brWYR.
        /// </summary>
        protected static StressSetData setBRWYR(ISData Data)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPLLY, BaseData.BPWYR)) { return null; }
            if (BraceData.IsNull(BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY, BrXR.brWYR, BrXL.brWYR, BrYU.brWYR, BrYD.brWYR)) { return null; }

            double NNwy = BaseData.BPLLY.Ni + BaseData.BPWYR.Ni + DeltaN(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaN(Data, BrXR.brWYR, BrXL.brWYR, BrYU.brWYR, BrYD.brWYR);
            double MNwy = BaseData.BPLLY.Myi + BaseData.BPWYR.Myi + DeltaMy(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaMy(Data, BrXR.brWYR, BrXL.brWYR, BrYU.brWYR, BrYD.brWYR);
            double QNwy = BaseData.BPLLY.Qyi + BaseData.BPWYR.Qyi + DeltaQy(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaQy(Data, BrXR.brWYR, BrXL.brWYR, BrYU.brWYR, BrYD.brWYR);

            return setData(BrCase.BRWYR, NNwy, MNwy, QNwy);
        }

        /// <summary>
        /// Wind X-left with snow: long-term and wind terms at factor 1, with Alp2 multiplying the
        /// base BPLSX and the LSX brace total. Same structure as setBREXLS, with the wind records
        /// in place of the seismic ones.
        /// </summary>
        protected static StressSetData setBRWXLS(ISData Data, double Alp2)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPLLX, BaseData.BPWXL, BaseData.BPLSX)) { return null; }
            if (BraceData.IsNull(BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX, BrXR.brWXL, BrXL.brWXL, BrYU.brWXL, BrYD.brWXL)) { return null; }

            // Example: BPLLX.Ni = 100, BPWXL.Ni = 20, BPLSX.Ni = 40, Alp2 = 0.35, brace totals LL
            // 5, LS 10, WXL 2, giving 100 + 20 + 14 + 5 + 3.5 + 2 = 144.5.
            double NNwxs = BaseData.BPLLX.Ni + BaseData.BPWXL.Ni + BaseData.BPLSX.Ni * Alp2 + DeltaN(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaN(Data, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX) * Alp2 + DeltaN(Data, BrXR.brWXL, BrXL.brWXL, BrYU.brWXL, BrYD.brWXL);
            double MNwxs = BaseData.BPLLX.Mxi + BaseData.BPWXL.Mxi + BaseData.BPLSX.Mxi * Alp2 + DeltaMx(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaMx(Data, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX) * Alp2 + DeltaMx(Data, BrXR.brWXL, BrXL.brWXL, BrYU.brWXL, BrYD.brWXL);
            double QNwxs = BaseData.BPLLX.Qxi + BaseData.BPWXL.Qxi + BaseData.BPLSX.Qxi * Alp2 + DeltaQx(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaQx(Data, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX) * Alp2 + DeltaQx(Data, BrXR.brWXL, BrXL.brWXL, BrYU.brWXL, BrYD.brWXL);

            return setData(BrCase.BRWXLS, NNwxs, MNwxs, QNwxs);
        }

        /// <summary>
        /// Right-direction counterpart of setBRWXLS, built from BPWXR and brWXR.
        /// </summary>
        protected static StressSetData setBRWXRS(ISData Data, double Alp2)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPLLX, BaseData.BPWXR, BaseData.BPLSX)) { return null; }
            if (BraceData.IsNull(BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX, BrXR.brWXR, BrXL.brWXR, BrYU.brWXR, BrYD.brWXR)) { return null; }

            double NNwxs = BaseData.BPLLX.Ni + BaseData.BPWXR.Ni + BaseData.BPLSX.Ni * Alp2 + DeltaN(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaN(Data, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX) * Alp2 + DeltaN(Data, BrXR.brWXR, BrXL.brWXR, BrYU.brWXR, BrYD.brWXR);
            double MNwxs = BaseData.BPLLX.Mxi + BaseData.BPWXR.Mxi + BaseData.BPLSX.Mxi * Alp2 + DeltaMx(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaMx(Data, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX) * Alp2 + DeltaMx(Data, BrXR.brWXR, BrXL.brWXR, BrYU.brWXR, BrYD.brWXR);
            double QNwxs = BaseData.BPLLX.Qxi + BaseData.BPWXR.Qxi + BaseData.BPLSX.Qxi * Alp2 + DeltaQx(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaQx(Data, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX) * Alp2 + DeltaQx(Data, BrXR.brWXR, BrXL.brWXR, BrYU.brWXR, BrYD.brWXR);

            return setData(BrCase.BRWXRS, NNwxs, MNwxs, QNwxs);
        }

        /// <summary>
        /// Wind Y-left with snow: BPLLY + BPWYL + Alp2·BPLSY, plus the LLY, LSY (times Alp2) and
        /// WYL brace totals.
        /// </summary>
        protected static StressSetData setBRWYLS(ISData Data, double Alp2)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPLLY, BaseData.BPWYL, BaseData.BPLSY)) { return null; }
            if (BraceData.IsNull(BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY, BrXR.brWYL, BrXL.brWYL, BrYU.brWYL, BrYD.brWYL)) { return null; }

            double NNwys = BaseData.BPLLY.Ni + BaseData.BPWYL.Ni + BaseData.BPLSY.Ni * Alp2 + DeltaN(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaN(Data, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY) * Alp2 + DeltaN(Data, BrXR.brWYL, BrXL.brWYL, BrYU.brWYL, BrYD.brWYL);
            double MNwys = BaseData.BPLLY.Myi + BaseData.BPWYL.Myi + BaseData.BPLSY.Myi * Alp2 + DeltaMy(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaMy(Data, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY) * Alp2 + DeltaMy(Data, BrXR.brWYL, BrXL.brWYL, BrYU.brWYL, BrYD.brWYL);
            double QNwys = BaseData.BPLLY.Qyi + BaseData.BPWYL.Qyi + BaseData.BPLSY.Qyi * Alp2 + DeltaQy(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaQy(Data, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY) * Alp2 + DeltaQy(Data, BrXR.brWYL, BrXL.brWYL, BrYU.brWYL, BrYD.brWYL);

            return setData(BrCase.BRWYLS, NNwys, MNwys, QNwys);
        }

        /// <summary>
        /// Y-right counterpart of setBRWYLS, built from BPWYR and brWYR.
        /// </summary>
        protected static StressSetData setBRWYRS(ISData Data, double Alp2)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPLLY, BaseData.BPWYR, BaseData.BPLSY)) { return null; }
            if (BraceData.IsNull(BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY, BrXR.brWYR, BrXL.brWYR, BrYU.brWYR, BrYD.brWYR)) { return null; }

            double NNwys = BaseData.BPLLY.Ni + BaseData.BPWYR.Ni + BaseData.BPLSY.Ni * Alp2 + DeltaN(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaN(Data, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY) * Alp2 + DeltaN(Data, BrXR.brWYR, BrXL.brWYR, BrYU.brWYR, BrYD.brWYR);
            double MNwys = BaseData.BPLLY.Myi + BaseData.BPWYR.Myi + BaseData.BPLSY.Myi * Alp2 + DeltaMy(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaMy(Data, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY) * Alp2 + DeltaMy(Data, BrXR.brWYR, BrXL.brWYR, BrYU.brWYR, BrYD.brWYR);
            double QNwys = BaseData.BPLLY.Qyi + BaseData.BPWYR.Qyi + BaseData.BPLSY.Qyi * Alp2 + DeltaQy(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaQy(Data, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY) * Alp2 + DeltaQy(Data, BrXR.brWYR, BrXL.brWYR, BrYU.brWYR, BrYD.brWYR);

            return setData(BrCase.BRWYRS, NNwys, MNwys, QNwys);
        }

        /// <summary>
        /// Snow X combination: long-term X plus the full snow stress BPLSX and the LSX brace
        /// increments, both at factor 1. It is labelled as a short-term case, unlike setBRLLXS,
        /// which scales snow by Alp1 and is labelled long-term.
        /// </summary>
        protected static StressSetData setBRLSX(ISData Data)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPLLX, BaseData.BPLSX)) { return null; }
            if (BraceData.IsNull(BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX)) { return null; }

            // Example: BPLLX.Ni = 100, BPLSX.Ni = 40, brace totals LL 5 and LS 10, giving 155.
            double NNs = BaseData.BPLLX.Ni + BaseData.BPLSX.Ni + DeltaN(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaN(Data, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX);
            double MNs = BaseData.BPLLX.Mxi + BaseData.BPLSX.Mxi + DeltaMx(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaMx(Data, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX);
            double QNs = BaseData.BPLLX.Qxi + BaseData.BPLSX.Qxi + DeltaQx(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaQx(Data, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX);

            return setData(BrCase.BRLSX, NNs, MNs, QNs);
        }

        /// <summary>
        /// Y counterpart of setBRLSX: BPLLY + BPLSY with the LLY and LSY brace totals, using
        /// Myi/Qyi.
        /// </summary>
        protected static StressSetData setBRLSY(ISData Data)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPLLY, BaseData.BPLSY)) { return null; }
            if (BraceData.IsNull(BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY)) { return null; }

            double NNs = BaseData.BPLLY.Ni + BaseData.BPLSY.Ni + DeltaN(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaN(Data, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY);
            double MNs = BaseData.BPLLY.Myi + BaseData.BPLSY.Myi + DeltaMy(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaMy(Data, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY);
            double QNs = BaseData.BPLLY.Qyi + BaseData.BPLSY.Qyi + DeltaQy(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaQy(Data, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY);

            return setData(BrCase.BRLSY, NNs, MNs, QNs);
        }

        /// <summary>
        /// Seismic X-left with GamX multiplying both the base BPEXL stress and the EXL brace
        /// increments. The arithmetic has the same shape as setBREXLETA, but setTypeName labels the
        /// result as an ultimate case.
        /// </summary>
        protected static StressSetData setBREXLG(ISData Data, double GamX)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPLLX, BaseData.BPEXL)) { return null; }
            if (BraceData.IsNull(BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX, BrXR.brEXL, BrXL.brEXL, BrYU.brEXL, BrYD.brEXL)) { return null; }

            // Example: BPLLX.Ni = 100, BPEXL.Ni = 50, GamX = 2, brace totals LL 5 and EXL 8,
            // giving 100 + 100 + 5 + 16 = 221.
            double NNexg = BaseData.BPLLX.Ni + BaseData.BPEXL.Ni * GamX + DeltaN(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaN(Data, BrXR.brEXL, BrXL.brEXL, BrYU.brEXL, BrYD.brEXL) * GamX;
            double MNexg = BaseData.BPLLX.Mxi + BaseData.BPEXL.Mxi * GamX + DeltaMx(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaMx(Data, BrXR.brEXL, BrXL.brEXL, BrYU.brEXL, BrYD.brEXL) * GamX;
            double QNexg = BaseData.BPLLX.Qxi + BaseData.BPEXL.Qxi * GamX + DeltaQx(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaQx(Data, BrXR.brEXL, BrXL.brEXL, BrYU.brEXL, BrYD.brEXL) * GamX;

            return setData(BrCase.BREXLG, NNexg, MNexg, QNexg);
        }

        /// <summary>
        /// Right-direction counterpart of setBREXLG, scaling BPEXR and brEXR by GamX.
        /// </summary>
        protected static StressSetData setBREXRG(ISData Data, double GamX)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPLLX, BaseData.BPEXR)) { return null; }
            if (BraceData.IsNull(BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX, BrXR.brEXR, BrXL.brEXR, BrYU.brEXR, BrYD.brEXR)) { return null; }

            double NNexg = BaseData.BPLLX.Ni + BaseData.BPEXR.Ni * GamX + DeltaN(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaN(Data, BrXR.brEXR, BrXL.brEXR, BrYU.brEXR, BrYD.brEXR) * GamX;
            double MNexg = BaseData.BPLLX.Mxi + BaseData.BPEXR.Mxi * GamX + DeltaMx(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaMx(Data, BrXR.brEXR, BrXL.brEXR, BrYU.brEXR, BrYD.brEXR) * GamX;
            double QNexg = BaseData.BPLLX.Qxi + BaseData.BPEXR.Qxi * GamX + DeltaQx(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaQx(Data, BrXR.brEXR, BrXL.brEXR, BrYU.brEXR, BrYD.brEXR) * GamX;

            return setData(BrCase.BREXRG, NNexg, MNexg, QNexg);
        }

        /// <summary>
        /// Y-left counterpart with GamY on the BPEYL and EYL brace terms, and Myi/Qyi for moment
        /// and shear.
        /// </summary>
        protected static StressSetData setBREYLG(ISData Data, double GamY)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPLLY, BaseData.BPEYL)) { return null; }
            if (BraceData.IsNull(BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY, BrXR.brEYL, BrXL.brEYL, BrYU.brEYL, BrYD.brEYL)) { return null; }

            double NNeyg = BaseData.BPLLY.Ni + BaseData.BPEYL.Ni * GamY + DeltaN(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaN(Data, BrXR.brEYL, BrXL.brEYL, BrYU.brEYL, BrYD.brEYL) * GamY;
            double MNeyg = BaseData.BPLLY.Myi + BaseData.BPEYL.Myi * GamY + DeltaMy(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaMy(Data, BrXR.brEYL, BrXL.brEYL, BrYU.brEYL, BrYD.brEYL) * GamY;
            double QNeyg = BaseData.BPLLY.Qyi + BaseData.BPEYL.Qyi * GamY + DeltaQy(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaQy(Data, BrXR.brEYL, BrXL.brEYL, BrYU.brEYL, BrYD.brEYL) * GamY;

            return setData(BrCase.BREYLG, NNeyg, MNeyg, QNeyg);
        }

        /// <summary>
        /// Y-right counterpart of setBREYLG, scaling BPEYR and brEYR by GamY.
        /// </summary>
        protected static StressSetData setBREYRG(ISData Data, double GamY)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPLLY, BaseData.BPEYR)) { return null; }
            if (BraceData.IsNull(BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY, BrXR.brEYR, BrXL.brEYR, BrYU.brEYR, BrYD.brEYR)) { return null; }

            double NNeyg = BaseData.BPLLY.Ni + BaseData.BPEYR.Ni * GamY + DeltaN(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaN(Data, BrXR.brEYR, BrXL.brEYR, BrYU.brEYR, BrYD.brEYR) * GamY;
            double MNeyg = BaseData.BPLLY.Myi + BaseData.BPEYR.Myi * GamY + DeltaMy(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaMy(Data, BrXR.brEYR, BrXL.brEYR, BrYU.brEYR, BrYD.brEYR) * GamY;
            double QNeyg = BaseData.BPLLY.Qyi + BaseData.BPEYR.Qyi * GamY + DeltaQy(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaQy(Data, BrXR.brEYR, BrXL.brEYR, BrYU.brEYR, BrYD.brEYR) * GamY;

            return setData(BrCase.BREYRG, NNeyg, MNeyg, QNeyg);
        }

        /// <summary>
        /// Ultimate seismic X-left with snow: GamX scales the seismic terms, Alp2 scales the snow
        /// terms, and the long-term terms stay at factor 1.
        /// </summary>
        protected static StressSetData setBREXLGS(ISData Data, double Alp2, double GamX)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPLLX, BaseData.BPEXL, BaseData.BPLSX)) { return null; }            
            if (BraceData.IsNull(BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX, BrXR.brEXL, BrXL.brEXL, BrYU.brEXL, BrYD.brEXL)) { return null; }

            // Example: BPLLX.Ni = 100, BPEXL.Ni = 50, BPLSX.Ni = 40, GamX = 2, Alp2 = 0.35, brace
            // totals LL 5, LS 10, EXL 8, giving 100 + 100 + 14 + 5 + 3.5 + 16 = 238.5.
            double NNexgs = BaseData.BPLLX.Ni + BaseData.BPEXL.Ni * GamX + BaseData.BPLSX.Ni * Alp2 + DeltaN(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaN(Data, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX) * Alp2 + DeltaN(Data, BrXR.brEXL, BrXL.brEXL, BrYU.brEXL, BrYD.brEXL) * GamX;
            double MNexgs = BaseData.BPLLX.Mxi + BaseData.BPEXL.Mxi * GamX + BaseData.BPLSX.Mxi * Alp2 + DeltaMx(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaMx(Data, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX) * Alp2 + DeltaMx(Data, BrXR.brEXL, BrXL.brEXL, BrYU.brEXL, BrYD.brEXL) * GamX;
            double QNexgs = BaseData.BPLLX.Qxi + BaseData.BPEXL.Qxi * GamX + BaseData.BPLSX.Qxi * Alp2 + DeltaQx(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaQx(Data, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX) * Alp2 + DeltaQx(Data, BrXR.brEXL, BrXL.brEXL, BrYU.brEXL, BrYD.brEXL) * GamX;

            return setData(BrCase.BREXLGS, NNexgs, MNexgs, QNexgs);
        }

        /// <summary>
        /// Right-direction counterpart of setBREXLGS, built from BPEXR and brEXR.
        /// </summary>
        protected static StressSetData setBREXRGS(ISData Data, double Alp2, double GamX)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPLLX, BaseData.BPEXR, BaseData.BPLSX)) { return null; }
            if (BraceData.IsNull(BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX, BrXR.brEXR, BrXL.brEXR, BrYU.brEXR, BrYD.brEXR)) { return null; }

            double NNexgs = BaseData.BPLLX.Ni + BaseData.BPEXR.Ni * GamX + BaseData.BPLSX.Ni * Alp2 + DeltaN(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaN(Data, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX) * Alp2 + DeltaN(Data, BrXR.brEXR, BrXL.brEXR, BrYU.brEXR, BrYD.brEXR) * GamX;
            double MNexgs = BaseData.BPLLX.Mxi + BaseData.BPEXR.Mxi * GamX + BaseData.BPLSX.Mxi * Alp2 + DeltaMx(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaMx(Data, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX) * Alp2 + DeltaMx(Data, BrXR.brEXR, BrXL.brEXR, BrYU.brEXR, BrYD.brEXR) * GamX;
            double QNexgs = BaseData.BPLLX.Qxi + BaseData.BPEXR.Qxi * GamX + BaseData.BPLSX.Qxi * Alp2 + DeltaQx(Data, BrXR.brLLX, BrXL.brLLX, BrYU.brLLX, BrYD.brLLX) + DeltaQx(Data, BrXR.brLSX, BrXL.brLSX, BrYU.brLSX, BrYD.brLSX) * Alp2 + DeltaQx(Data, BrXR.brEXR, BrXL.brEXR, BrYU.brEXR, BrYD.brEXR) * GamX;

            return setData(BrCase.BREXRGS, NNexgs, MNexgs, QNexgs);
        }

        /// <summary>
        /// Y-left counterpart of setBREXLGS: GamY on the EYL terms, Alp2 on the LSY terms, Myi/Qyi
        /// for moment and shear.
        /// </summary>
        protected static StressSetData setBREYLGS(ISData Data, double Alp2, double GamY)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPLLY, BaseData.BPEYL, BaseData.BPLSY)) { return null; }
            if (BraceData.IsNull(BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY, BrXR.brEYL, BrXL.brEYL, BrYU.brEYL, BrYD.brEYL)) { return null; }

            double NNeygs = BaseData.BPLLY.Ni + BaseData.BPEYL.Ni * GamY + BaseData.BPLSY.Ni * Alp2 + DeltaN(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaN(Data, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY) * Alp2 + DeltaN(Data, BrXR.brEYL, BrXL.brEYL, BrYU.brEYL, BrYD.brEYL) * GamY;
            double MNeygs = BaseData.BPLLY.Myi + BaseData.BPEYL.Myi * GamY + BaseData.BPLSY.Myi * Alp2 + DeltaMy(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaMy(Data, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY) * Alp2 + DeltaMy(Data, BrXR.brEYL, BrXL.brEYL, BrYU.brEYL, BrYD.brEYL) * GamY;
            double QNeygs = BaseData.BPLLY.Qyi + BaseData.BPEYL.Qyi * GamY + BaseData.BPLSY.Qyi * Alp2 + DeltaQy(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaQy(Data, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY) * Alp2 + DeltaQy(Data, BrXR.brEYL, BrXL.brEYL, BrYU.brEYL, BrYD.brEYL) * GamY;

            return setData(BrCase.BREYLGS, NNeygs, MNeygs, QNeygs);
        }

        /// <summary>
        /// Y-right counterpart of setBREYLGS, built from BPEYR and brEYR.
        /// </summary>
        protected static StressSetData setBREYRGS(ISData Data, double Alp2, double GamY)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPLLY, BaseData.BPEYR, BaseData.BPLSY)) { return null; }
            if (BraceData.IsNull(BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY, BrXR.brEYR, BrXL.brEYR, BrYU.brEYR, BrYD.brEYR)) { return null; }

            double NNeygs = BaseData.BPLLY.Ni + BaseData.BPEYR.Ni * GamY + BaseData.BPLSY.Ni * Alp2 + DeltaN(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaN(Data, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY) * Alp2 + DeltaN(Data, BrXR.brEYR, BrXL.brEYR, BrYU.brEYR, BrYD.brEYR) * GamY;
            double MNeygs = BaseData.BPLLY.Myi + BaseData.BPEYR.Myi * GamY + BaseData.BPLSY.Myi * Alp2 + DeltaMy(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaMy(Data, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY) * Alp2 + DeltaMy(Data, BrXR.brEYR, BrXL.brEYR, BrYU.brEYR, BrYD.brEYR) * GamY;
            double QNeygs = BaseData.BPLLY.Qyi + BaseData.BPEYR.Qyi * GamY + BaseData.BPLSY.Qyi * Alp2 + DeltaQy(Data, BrXR.brLLY, BrXL.brLLY, BrYU.brLLY, BrYD.brLLY) + DeltaQy(Data, BrXR.brLSY, BrXL.brLSY, BrYU.brLSY, BrYD.brLSY) * Alp2 + DeltaQy(Data, BrXR.brEYR, BrXL.brEYR, BrYU.brEYR, BrYD.brEYR) * GamY;

            return setData(BrCase.BREYRGS, NNeygs, MNeygs, QNeygs);
        }

        /// <summary>
        /// Ultimate X-left combination taken directly from the BPUXL base stress and the UXL brace
        /// increments. Unlike every other case here, it adds no long-term term, so BPUXL is
        /// expected to carry the whole ultimate stress by itself.
        /// </summary>
        protected static StressSetData setBRUXL(ISData Data)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPUXL)) { return null; }
            if (BraceData.IsNull(BrXR.brUXL, BrXL.brUXL, BrYU.brUXL, BrYD.brUXL)) { return null; }

            // Example: BPUXL.Ni = 300 with brace terms 10, -2, 0 and 4 gives NDPuXL = 312.
            double NDPuXL = BaseData.BPUXL.Ni + DeltaN(Data, BrXR.brUXL, BrXL.brUXL, BrYU.brUXL, BrYD.brUXL);
            double MDPuXL = BaseData.BPUXL.Mxi + DeltaMx(Data, BrXR.brUXL, BrXL.brUXL, BrYU.brUXL, BrYD.brUXL);
            double QDPuXL = BaseData.BPUXL.Qxi + DeltaQx(Data, BrXR.brUXL, BrXL.brUXL, BrYU.brUXL, BrYD.brUXL);

            return setData(BrCase.BRUXL, NDPuXL, MDPuXL, QDPuXL);
        }

        /// <summary>
        /// Right-direction counterpart of setBRUXL, using BPUXR and brUXR with no long-term part.
        /// </summary>
        protected static StressSetData setBRUXR(ISData Data)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPUXR)) { return null; }
            if (BraceData.IsNull(BrXR.brUXR, BrXL.brUXR, BrYU.brUXR, BrYD.brUXR)) { return null; }

            double NDPuXR = BaseData.BPUXR.Ni + DeltaN(Data, BrXR.brUXR, BrXL.brUXR, BrYU.brUXR, BrYD.brUXR);
            double MDPuXR = BaseData.BPUXR.Mxi + DeltaMx(Data, BrXR.brUXR, BrXL.brUXR, BrYU.brUXR, BrYD.brUXR);
            double QDPuXR = BaseData.BPUXR.Qxi + DeltaQx(Data, BrXR.brUXR, BrXL.brUXR, BrYU.brUXR, BrYD.brUXR);

            return setData(BrCase.BRUXR, NDPuXR, MDPuXR, QDPuXR);
        }

        /// <summary>
        /// Y-left ultimate case: BPUYL plus the UYL brace totals, with the moment from Myi/DeltaMy
        /// and the shear from Qyi/DeltaQy.
        /// </summary>
        protected static StressSetData setBRUYL(ISData Data)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPUYL)) { return null; }
            if (BraceData.IsNull(BrXR.brUYL, BrXL.brUYL, BrYU.brUYL, BrYD.brUYL)) { return null; }

            double NDPuYL = BaseData.BPUYL.Ni + DeltaN(Data, BrXR.brUYL, BrXL.brUYL, BrYU.brUYL, BrYD.brUYL);
            double MDPuYL = BaseData.BPUYL.Myi + DeltaMy(Data, BrXR.brUYL, BrXL.brUYL, BrYU.brUYL, BrYD.brUYL);
            double QDPuYL = BaseData.BPUYL.Qyi + DeltaQy(Data, BrXR.brUYL, BrXL.brUYL, BrYU.brUYL, BrYD.brUYL);

            return setData(BrCase.BRUYL, NDPuYL, MDPuYL, QDPuYL);
        }

        /// <summary>
        /// Y-right counterpart of setBRUYL, using BPUYR and brUYR.
        /// </summary>
        protected static StressSetData setBRUYR(ISData Data)
        {
            BaseStressData BaseData = Data.BsData;
            BraceSet BrXR = Data.BrDataXR;
            BraceSet BrXL = Data.BrDataXL;
            BraceSet BrYU = Data.BrDataYU;
            BraceSet BrYD = Data.BrDataYD;

            if (StressSetData.IsNull(BaseData.BPUYR)) { return null; }
            if (BraceData.IsNull(BrXR.brUYR, BrXL.brUYR, BrYU.brUYR, BrYD.brUYR)) { return null; }

            double NDPuYR = BaseData.BPUYR.Ni + DeltaN(Data, BrXR.brUYR, BrXL.brUYR, BrYU.brUYR, BrYD.brUYR);
            double MDPuYR = BaseData.BPUYR.Myi + DeltaMy(Data, BrXR.brUYR, BrXL.brUYR, BrYU.brUYR, BrYD.brUYR);
            double QDPuYR = BaseData.BPUYR.Qyi + DeltaQy(Data, BrXR.brUYR, BrXL.brUYR, BrYU.brUYR, BrYD.brUYR);

            return setData(BrCase.BRUYR, NDPuYR, MDPuYR, QDPuYR);
        }
        #endregion 

        #region 共通
        // 共通メンバ
        private static StressSetData setData(BrCase CaseName, double Ni, double Mi, double Qi)
        {
            // A new record is made on every call, so each combination method hands back its own
            // instance and no result is shared between cases.
            StressSetData SD = new StressSetData();

            // setTypeName writes only Type, Name and Name2, so it does not disturb the numeric
            // fields set below. Its place before them has no effect on the values.
            setTypeName(CaseName, ref SD);

            // Every combination made here gets this same flag value, whatever its case.
            SD.flag = 32768u;
            // Ni receives the combined axial force for both X and Y cases.
            SD.Ni = Ni;
            // Mi goes into Mxi even for Y cases, so a consumer of a Y result must read its
            // combined moment from Mxi. Myi is not assigned here.
            SD.Mxi = Mi;
            // Likewise, a Y case's combined shear is stored in Qxi, and Qyi is not assigned here.
            SD.Qxi = Qi;

            return SD;
        }

        private static void setTypeName(BrCase CaseName, ref StressSetData Sd)
        {
            // Type groups each case by level and direction, Name holds the level alone (長期
            // long-term, 短期 short-term, 終局時 ultimate), and Name2 gives the load and loading
            // direction. The switch has no default branch, so a case not listed leaves the three
            // labels as the new record had them.
            switch (CaseName)
            {
                case BrCase.BRLLX:
                    // Long-term label; Name2 gives only the loading direction, X or Y.
                    Sd.Type = "長期X"; Sd.Name = "長期"; Sd.Name2 = "X加力"; break;
                case BrCase.BRLLY:
                    Sd.Type = "長期Y"; Sd.Name = "長期"; Sd.Name2 = "Y加力"; break;
                case BrCase.BRLLXS:
                    // The heavy-snow (多雪区域) long-term cases share Type and Name with the plain
                    // long-term ones and differ only in Name2.
                    Sd.Type = "長期X"; Sd.Name = "長期"; Sd.Name2 = "多雪区域 X加力"; break;
                case BrCase.BRLLYS:
                    Sd.Type = "長期Y"; Sd.Name = "長期"; Sd.Name2 = "多雪区域 Y加力"; break;
                case BrCase.BREXL:
                    // Seismic (地震時) short-term labels; 左 and 右 mark the left and right loading
                    // directions that match the L and R records.
                    Sd.Type = "短期X"; Sd.Name = "短期"; Sd.Name2 = "地震時 X左加力"; break;
                case BrCase.BREXR:
                    Sd.Type = "短期X"; Sd.Name = "短期"; Sd.Name2 = "地震時 X右加力"; break;
                case BrCase.BREYL:
                    Sd.Type = "短期Y"; Sd.Name = "短期"; Sd.Name2 = "地震時 Y左加力"; break;
                case BrCase.BREYR:
                    Sd.Type = "短期Y"; Sd.Name = "短期"; Sd.Name2 = "地震時 Y右加力"; break;
                case BrCase.BREXLS:
                    // Seismic cases with snow add 多雪 to Name2; Type and Name match the plain
                    // seismic cases.
                    Sd.Type = "短期X"; Sd.Name = "短期"; Sd.Name2 = "地震時 多雪X左加力"; break;
                case BrCase.BREXRS:
                    Sd.Type = "短期X"; Sd.Name = "短期"; Sd.Name2 = "地震時 多雪X右加力"; break;
                case BrCase.BREYLS:
                    Sd.Type = "短期Y"; Sd.Name = "短期"; Sd.Name2 = "地震時 多雪Y左加力"; break;
                case BrCase.BREYRS:
                    Sd.Type = "短期Y"; Sd.Name = "短期"; Sd.Name2 = "地震時 多雪Y右加力"; break;
                case BrCase.BREXLETA:
                    // The EtaX/EtaY cases reuse the plain seismic labels word for word, so BREXL
                    // and BREXLETA produce identical text.
                    Sd.Type = "短期X"; Sd.Name = "短期"; Sd.Name2 = "地震時 X左加力"; break;
                case BrCase.BREXRETA:
                    Sd.Type = "短期X"; Sd.Name = "短期"; Sd.Name2 = "地震時 X右加力"; break;
                case BrCase.BREYLETA:
                    Sd.Type = "短期Y"; Sd.Name = "短期"; Sd.Name2 = "地震時 Y左加力"; break;
                case BrCase.BREYRETA:
                    Sd.Type = "短期Y"; Sd.Name = "短期"; Sd.Name2 = "地震時 Y右加力"; break;
                case BrCase.BREXLETAS:
                    // The ETAS cases likewise repeat the seismic-with-snow labels of the S cases.
                    Sd.Type = "短期X"; Sd.Name = "短期"; Sd.Name2 = "地震時 多雪X左加力"; break;
                case BrCase.BREXRETAS:
                    Sd.Type = "短期X"; Sd.Name = "短期"; Sd.Name2 = "地震時 多雪X右加力"; break;
                case BrCase.BREYLETAS:
                    Sd.Type = "短期Y"; Sd.Name = "短期"; Sd.Name2 = "地震時 多雪Y左加力"; break;
                case BrCase.BREYRETAS:
                    Sd.Type = "短期Y"; Sd.Name = "短期"; Sd.Name2 = "地震時 多雪Y右加力"; break;
                case BrCase.BRWXL:
                    // Wind (暴風時) short-term labels, with the same left/right naming as the seismic
                    // ones.
                    Sd.Type = "短期X"; Sd.Name = "短期"; Sd.Name2 = "暴風時 X左加力"; break;
                case BrCase.BRWXR:
                    Sd.Type = "短期X"; Sd.Name = "短期"; Sd.Name2 = "暴風時 X右加力"; break;
                case BrCase.BRWYL:
                    Sd.Type = "短期Y"; Sd.Name = "短期"; Sd.Name2 = "暴風時 Y左加力"; break;
                case BrCase.BRWYR:
                    Sd.Type = "短期Y"; Sd.Name = "短期"; Sd.Name2 = "暴風時 Y右加力"; break;
                case BrCase.BRWXLS:
                    // Wind cases with snow; only Name2 differs from the plain wind labels.
                    Sd.Type = "短期X"; Sd.Name = "短期"; Sd.Name2 = "暴風時 多雪X左加力"; break;
                case BrCase.BRWXRS:
                    Sd.Type = "短期X"; Sd.Name = "短期"; Sd.Name2 = "暴風時 多雪X右加力"; break;
                case BrCase.BRWYLS:
                    Sd.Type = "短期Y"; Sd.Name = "短期"; Sd.Name2 = "暴風時 多雪Y左加力"; break;
                case BrCase.BRWYRS:
                    Sd.Type = "短期Y"; Sd.Name = "短期"; Sd.Name2 = "暴風時 多雪Y右加力"; break;
                case BrCase.BRLSX:
                    // Snow (積雪時) cases are labelled short-term even though they are built on the
                    // long-term stresses plus the unfactored snow stresses.
                    Sd.Type = "短期X"; Sd.Name = "短期"; Sd.Name2 = "積雪時 X加力"; break;
                case BrCase.BRLSY:
                    Sd.Type = "短期Y"; Sd.Name = "短期"; Sd.Name2 = "積雪時 Y加力"; break;
                case BrCase.BREXLG:
                    // The GamX/GamY cases are ultimate (終局) and carry γ倍 in Name2, which sets them
                    // apart from the ETA cases that use the same formula shape.
                    Sd.Type = "終局X"; Sd.Name = "終局時"; Sd.Name2 = "地震時γ倍 X左加力"; break;
                case BrCase.BREXRG:
                    Sd.Type = "終局X"; Sd.Name = "終局時"; Sd.Name2 = "地震時γ倍 X右加力"; break;
                case BrCase.BREYLG:
                    Sd.Type = "終局Y"; Sd.Name = "終局時"; Sd.Name2 = "地震時γ倍 Y左加力"; break;
                case BrCase.BREYRG:
                    Sd.Type = "終局Y"; Sd.Name = "終局時"; Sd.Name2 = "地震時γ倍 Y右加力"; break;
                case BrCase.BREXLGS:
                    // Ultimate seismic cases with snow; Name2 adds 多雪 to the γ wording.
                    Sd.Type = "終局X"; Sd.Name = "終局時"; Sd.Name2 = "地震時γ倍 多雪X左加力"; break;
                case BrCase.BREXRGS:
                    Sd.Type = "終局X"; Sd.Name = "終局時"; Sd.Name2 = "地震時γ倍 多雪X右加力"; break;
                case BrCase.BREYLGS:
                    Sd.Type = "終局Y"; Sd.Name = "終局時"; Sd.Name2 = "地震時γ倍 多雪Y左加力"; break;
                case BrCase.BREYRGS:
                    Sd.Type = "終局Y"; Sd.Name = "終局時"; Sd.Name2 = "地震時γ倍 多雪Y右加力"; break;
                case BrCase.BRUXL:
                    // The direct ultimate cases name only the loading direction, with no load type
                    // in Name2.
                    Sd.Type = "終局X"; Sd.Name = "終局時"; Sd.Name2 = "X左加力"; break;
                case BrCase.BRUXR:
                    Sd.Type = "終局X"; Sd.Name = "終局時"; Sd.Name2 = "X右加力"; break;
                case BrCase.BRUYL:
                    Sd.Type = "終局Y"; Sd.Name = "終局時"; Sd.Name2 = "Y左加力"; break;
                case BrCase.BRUYR:
                    Sd.Type = "終局Y"; Sd.Name = "終局時"; Sd.Name2 = "Y右加力"; break;
            }
        }
        #endregion
    }
}
