/*
 * Builds labelled load-combination stress cases from the N, M and Q components held in
 * BaseStressData, then derives shear and plastic-moment data from them and records pass/fail bits
 * on both. Each protected set* method adds selected components, scaled in some cases by Alp1,
 * Alp2, EtaX/EtaY or GamX/GamY, and passes the sums to setData, which fills a StressSetData and
 * labels it through setTypeName. setDStressToUStress, or its _Hinge variant, clears Data.UStress
 * and rebuilds it from the Data.DStress entries that pass the flag test and are not IsCaseTypeL.
 * checkDstress matches each DStress entry to a UStress entry by Name and Name2 to get Qu, so
 * UStress must be built first or Qu falls back to 0. The Type strings written by setTypeName are
 * the keys that getMyMu and the private checkDstress branch on.
 */
using System;
using System.Linq;

namespace VALVONEX
{
    /// <summary>
    /// TelriLix 応力データ作成クラス
    /// </summary>
    public class TelriLixStressSet
    {
        #region protected method

        /// <summary>
        /// Returns null when BPLLX is absent, so callers of every set* method must expect null for
        /// a case whose source components are missing. This case passes the BPLLX components
        /// through unchanged.
        /// </summary>
        protected static StressSetData setBPLLX(BaseStressData BsData)
        {
            if (StressSetData.IsNull(BsData.BPLLX)) return null;
            return setData(BpCase.BPLLX,
                BsData.BPLLX.Ni, BsData.BPLLX.Mxi, BsData.BPLLX.Qxi);
        }
        /// <summary>
        /// The Y components Myi and Qyi go into setData's M and Q parameters, so the resulting
        /// record stores them in Mxi and Qxi. The checks later read only Mxi and Qxi, whatever the
        /// direction.
        /// </summary>
        protected static StressSetData setBPLLY(BaseStressData BsData)
        {
            if (StressSetData.IsNull(BsData.BPLLY)) return null;
            return setData(BpCase.BPLLY,
                BsData.BPLLY.Ni, BsData.BPLLY.Myi, BsData.BPLLY.Qyi);
        }

        /// <summary>
        /// Adds BPLSX scaled by Alp1 to BPLLX, component by component. Example: BPLLX.Ni = 100,
        /// BPLSX.Ni = 40 and Alp1 = 0.7 give Ni = 100 + 0.7 × 40 = 128. Both components must be
        /// present, or null is returned.
        /// </summary>
        protected static StressSetData setBPLLXS(BaseStressData BsData, double Alp1)
        {
            if (StressSetData.IsNull(BsData.BPLLX, BsData.BPLSX)) return null;

            return setData(BpCase.BPLLXS,
             BsData.BPLLX.Ni + Alp1 * BsData.BPLSX.Ni,
             BsData.BPLLX.Mxi + Alp1 * BsData.BPLSX.Mxi,
             BsData.BPLLX.Qxi + Alp1 * BsData.BPLSX.Qxi
            );
        }
        /// <summary>
        /// Y counterpart of setBPLLXS: BPLLY plus Alp1 times BPLSY, with the Y moment and shear
        /// stored in the X slots by setData.
        /// </summary>
        protected static StressSetData setBPLLYS(BaseStressData BsData, double Alp1)
        {
            if (StressSetData.IsNull(BsData.BPLLY, BsData.BPLSY)) return null;

            return setData(BpCase.BPLLYS,
                BsData.BPLLY.Ni + Alp1 * BsData.BPLSY.Ni,
                BsData.BPLLY.Myi + Alp1 * BsData.BPLSY.Myi,
                BsData.BPLLY.Qyi + Alp1 * BsData.BPLSY.Qyi
            );
        }

        /// <summary>
        /// Unscaled sum of BPLLX and BPEXL. setBPEXR, setBPEYL and setBPEYR follow the same
        /// two-term pattern, and the Y ones use BPLLY with Myi and Qyi.
        /// </summary>
        protected static StressSetData setBPEXL(BaseStressData BsData)
        {
            if (StressSetData.IsNull(BsData.BPLLX, BsData.BPEXL)) return null;
            return setData(BpCase.BPEXL,
                BsData.BPLLX.Ni + BsData.BPEXL.Ni, 
                BsData.BPLLX.Mxi + BsData.BPEXL.Mxi, 
                BsData.BPLLX.Qxi + BsData.BPEXL.Qxi);
        }
        protected static StressSetData setBPEXR(BaseStressData BsData)
        {
            if (StressSetData.IsNull(BsData.BPLLX, BsData.BPEXR)) return null;
            return setData(BpCase.BPEXR,
                BsData.BPLLX.Ni + BsData.BPEXR.Ni, 
                BsData.BPLLX.Mxi + BsData.BPEXR.Mxi, 
                BsData.BPLLX.Qxi + BsData.BPEXR.Qxi);
        }
        protected static StressSetData setBPEYL(BaseStressData BsData)
        {
            if (StressSetData.IsNull(BsData.BPLLY, BsData.BPEYL)) return null;
            return setData(BpCase.BPEYL,
                BsData.BPLLY.Ni + BsData.BPEYL.Ni, 
                BsData.BPLLY.Myi + BsData.BPEYL.Myi, 
                BsData.BPLLY.Qyi + BsData.BPEYL.Qyi);
        }
        protected static StressSetData setBPEYR(BaseStressData BsData)
        {
            if (StressSetData.IsNull(BsData.BPLLY, BsData.BPEYR)) return null;
            return setData(BpCase.BPEYR,
                BsData.BPLLY.Ni + BsData.BPEYR.Ni,
                BsData.BPLLY.Myi + BsData.BPEYR.Myi, 
                BsData.BPLLY.Qyi + BsData.BPEYR.Qyi);
        }

        /// <summary>
        /// Three-term sum: BPLLX + Alp2 × BPLSX + BPEXL. Example: Ni values 100, 40 and 50 with
        /// Alp2 = 0.35 give 100 + 14 + 50 = 164. All three components must be present. The R and Y
        /// variants below differ only in which components they add.
        /// </summary>
        protected static StressSetData setBPEXLS(BaseStressData BsData
                                                , double Alp2)
        {
            if (StressSetData.IsNull(BsData.BPLLX, BsData.BPLSX , BsData.BPEXL)) return null;

            return setData(BpCase.BPEXLS,
                    BsData.BPLLX.Ni + Alp2 * BsData.BPLSX.Ni + BsData.BPEXL.Ni,
                    BsData.BPLLX.Mxi + Alp2 * BsData.BPLSX.Mxi + BsData.BPEXL.Mxi,
                    BsData.BPLLX.Qxi + Alp2 * BsData.BPLSX.Qxi + BsData.BPEXL.Qxi
                );
        }
        protected static StressSetData setBPEXRS(BaseStressData BsData
                                                , double Alp2)
        {
            if (StressSetData.IsNull(BsData.BPLLX , BsData.BPLSX , BsData.BPEXR)) return null;

            return setData(BpCase.BPEXRS,
                BsData.BPLLX.Ni + Alp2 * BsData.BPLSX.Ni + BsData.BPEXR.Ni,
                BsData.BPLLX.Mxi + Alp2 * BsData.BPLSX.Mxi + BsData.BPEXR.Mxi,
                BsData.BPLLX.Qxi + Alp2 * BsData.BPLSX.Qxi + BsData.BPEXR.Qxi
            );
        }
        protected static StressSetData setBPEYLS(BaseStressData BsData
                                                , double Alp2)
        {
            if (StressSetData.IsNull(BsData.BPLLY, BsData.BPLSY, BsData.BPEYL)) return null;

            return setData(BpCase.BPEYLS,
                BsData.BPLLY.Ni + Alp2 * BsData.BPLSY.Ni + BsData.BPEYL.Ni,
                BsData.BPLLY.Myi + Alp2 * BsData.BPLSY.Myi + BsData.BPEYL.Myi,
                BsData.BPLLY.Qyi + Alp2 * BsData.BPLSY.Qyi + BsData.BPEYL.Qyi
            );
        }
        protected static StressSetData setBPEYRS(BaseStressData BsData
                                                , double Alp2)
        {
            if (StressSetData.IsNull(BsData.BPLLY,  BsData.BPLSY , BsData.BPEYR)) return null;

            return setData(BpCase.BPEYRS,
                BsData.BPLLY.Ni + Alp2 * BsData.BPLSY.Ni + BsData.BPEYR.Ni,
                BsData.BPLLY.Myi + Alp2 * BsData.BPLSY.Myi + BsData.BPEYR.Myi,
                BsData.BPLLY.Qyi + Alp2 * BsData.BPLSY.Qyi + BsData.BPEYR.Qyi
            );
        }

        /// <summary>
        /// Scales only the BPEXL term by EtaX, but labels the result with BpCase.BPEXL, the same
        /// case as setBPEXL. The two results therefore carry identical Type, Name and Name2 and
        /// can't be told apart by the Name/Name2 lookup in checkDstress. With EtaX = 1 the numbers
        /// also match setBPEXL exactly.
        /// </summary>
        protected static StressSetData setBPEXLETA(BaseStressData BsData
                                                , double EtaX)
        {
            if (StressSetData.IsNull(BsData.BPLLX, BsData.BPEXL)) return null;

            // Example: BPLLX.Mxi = 80, BPEXL.Mxi = 30 and EtaX = 1.5 give Mxi = 80 + 45 = 125.
            return setData(BpCase.BPEXL,
                BsData.BPLLX.Ni + BsData.BPEXL.Ni * EtaX,
                BsData.BPLLX.Mxi + BsData.BPEXL.Mxi * EtaX,
                BsData.BPLLX.Qxi + BsData.BPEXL.Qxi * EtaX
            );
        }
        protected static StressSetData setBPEXRETA(BaseStressData BsData
                                                , double EtaX)
        {
            if (StressSetData.IsNull(BsData.BPLLX, BsData.BPEXR)) return null;

            return setData(BpCase.BPEXR,
                BsData.BPLLX.Ni + BsData.BPEXR.Ni * EtaX,
                BsData.BPLLX.Mxi + BsData.BPEXR.Mxi * EtaX,
                BsData.BPLLX.Qxi + BsData.BPEXR.Qxi * EtaX
            );
        }
        protected static StressSetData setBPEYLETA(BaseStressData BsData
                                                , double EtaY)
        {
            if (StressSetData.IsNull(BsData.BPLLY, BsData.BPEYL)) return null;

            return setData(BpCase.BPEYL,
                BsData.BPLLY.Ni + BsData.BPEYL.Ni * EtaY,
                BsData.BPLLY.Myi + BsData.BPEYL.Myi * EtaY,
                BsData.BPLLY.Qyi + BsData.BPEYL.Qyi * EtaY
            );
        }
        protected static StressSetData setBPEYRETA(BaseStressData BsData
                                                , double EtaY)
        {
            if (StressSetData.IsNull(BsData.BPLLY, BsData.BPEYR)) return null;

            return setData(BpCase.BPEYR,
                BsData.BPLLY.Ni + BsData.BPEYR.Ni * EtaY,
                BsData.BPLLY.Myi + BsData.BPEYR.Myi * EtaY,
                BsData.BPLLY.Qyi + BsData.BPEYR.Qyi * EtaY
            );
        }
        /// <summary>
        /// BPLLX + Alp2 × BPLSX + EtaX × BPEXL, labelled BPEXLS like setBPEXLS. Example: Ni values
        /// 100, 40 and 50 with Alp2 = 0.35 and EtaX = 1.5 give 100 + 14 + 75 = 189.
        /// </summary>
        protected static StressSetData setBPEXLETAS(BaseStressData BsData
                                                , double Alp2, double EtaX)
        {
            if (StressSetData.IsNull(BsData.BPLLX, BsData.BPLSX, BsData.BPEXL)) return null;

            return setData(BpCase.BPEXLS,
                BsData.BPLLX.Ni + Alp2 * BsData.BPLSX.Ni + BsData.BPEXL.Ni * EtaX,
                BsData.BPLLX.Mxi + Alp2 * BsData.BPLSX.Mxi + BsData.BPEXL.Mxi * EtaX,
                BsData.BPLLX.Qxi + Alp2 * BsData.BPLSX.Qxi + BsData.BPEXL.Qxi * EtaX
            );
        }
        protected static StressSetData setBPEXRETAS(BaseStressData BsData
                                                , double Alp2, double EtaX)
        {
            if (StressSetData.IsNull(BsData.BPLLX, BsData.BPLSX, BsData.BPEXR)) return null;

            return setData(BpCase.BPEXRS,
                BsData.BPLLX.Ni + Alp2 * BsData.BPLSX.Ni + BsData.BPEXR.Ni * EtaX,
                BsData.BPLLX.Mxi + Alp2 * BsData.BPLSX.Mxi + BsData.BPEXR.Mxi * EtaX,
                BsData.BPLLX.Qxi + Alp2 * BsData.BPLSX.Qxi + BsData.BPEXR.Qxi * EtaX
            );
        }
        protected static StressSetData setBPEYLETAS(BaseStressData BsData
                                                , double Alp2, double EtaY)
        {
            if (StressSetData.IsNull(BsData.BPLLY, BsData.BPLSY, BsData.BPEYL)) return null;

            return setData(BpCase.BPEYLS,
                BsData.BPLLY.Ni + Alp2 * BsData.BPLSY.Ni + BsData.BPEYL.Ni * EtaY,
                BsData.BPLLY.Myi + Alp2 * BsData.BPLSY.Myi + BsData.BPEYL.Myi * EtaY,
                BsData.BPLLY.Qyi + Alp2 * BsData.BPLSY.Qyi + BsData.BPEYL.Qyi * EtaY
            );
        }
        protected static StressSetData setBPEYRETAS(BaseStressData BsData
                                                , double Alp2, double EtaY)
        {
            if (StressSetData.IsNull(BsData.BPLLY, BsData.BPLSY, BsData.BPEYR)) return null;

            return setData(BpCase.BPEYRS,
                BsData.BPLLY.Ni + Alp2 * BsData.BPLSY.Ni + BsData.BPEYR.Ni * EtaY,
                BsData.BPLLY.Myi + Alp2 * BsData.BPLSY.Myi + BsData.BPEYR.Myi * EtaY,
                BsData.BPLLY.Qyi + Alp2 * BsData.BPLSY.Qyi + BsData.BPEYR.Qyi * EtaY
            );
        }


        /// <summary>
        /// Same two-term pattern as setBPEXL, with BPWXL in place of BPEXL. It is labelled with its
        /// own BpCase, so it gets Name2 "暴風時 X左加力".
        /// </summary>
        protected static StressSetData setBPWXL(BaseStressData BsData)
        {
            if (StressSetData.IsNull(BsData.BPLLX, BsData.BPWXL)) return null;
            return setData(BpCase.BPWXL,
                BsData.BPLLX.Ni + BsData.BPWXL.Ni, 
                BsData.BPLLX.Mxi + BsData.BPWXL.Mxi, 
                BsData.BPLLX.Qxi + BsData.BPWXL.Qxi);
        }
        protected static StressSetData setBPWXR(BaseStressData BsData)
        {
            if (StressSetData.IsNull(BsData.BPLLX, BsData.BPWXR)) return null;
            return setData(BpCase.BPWXR,
                BsData.BPLLX.Ni + BsData.BPWXR.Ni, 
                BsData.BPLLX.Mxi + BsData.BPWXR.Mxi, 
                BsData.BPLLX.Qxi + BsData.BPWXR.Qxi);
        }
        protected static StressSetData setBPWYL(BaseStressData BsData)
        {
            if (StressSetData.IsNull(BsData.BPLLY, BsData.BPWYL)) return null;
            return setData(BpCase.BPWYL,
                BsData.BPLLY.Ni + BsData.BPWYL.Ni, 
                BsData.BPLLY.Myi + BsData.BPWYL.Myi, 
                BsData.BPLLY.Qyi + BsData.BPWYL.Qyi);
        }
        protected static StressSetData setBPWYR(BaseStressData BsData)
        {
            if (StressSetData.IsNull(BsData.BPLLY, BsData.BPWYR)) return null;
            return setData(BpCase.BPWYR,
                BsData.BPLLY.Ni + BsData.BPWYR.Ni,
                BsData.BPLLY.Myi + BsData.BPWYR.Myi, 
                BsData.BPLLY.Qyi + BsData.BPWYR.Qyi);
        }

        /// <summary>
        /// Three-term sum BPLLX + Alp2 × BPLSX + BPWXL. It returns null unless all three components
        /// are present.
        /// </summary>
        protected static StressSetData setBPWXLS(BaseStressData BsData
                                                , double Alp2)
        {
            if (StressSetData.IsNull(BsData.BPLLX, BsData.BPLSX, BsData.BPWXL)) return null;

            return setData(BpCase.BPWXLS,
                BsData.BPLLX.Ni + Alp2 * BsData.BPLSX.Ni + BsData.BPWXL.Ni,
                BsData.BPLLX.Mxi + Alp2 * BsData.BPLSX.Mxi + BsData.BPWXL.Mxi,
                BsData.BPLLX.Qxi + Alp2 * BsData.BPLSX.Qxi + BsData.BPWXL.Qxi
            );
        }
        protected static StressSetData setBPWXRS(BaseStressData BsData
                                                , double Alp2)
        {
            if (StressSetData.IsNull(BsData.BPLLX, BsData.BPLSX, BsData.BPWXR)) return null;

            return setData(BpCase.BPWXRS,
                BsData.BPLLX.Ni + Alp2 * BsData.BPLSX.Ni + BsData.BPWXR.Ni,
                BsData.BPLLX.Mxi + Alp2 * BsData.BPLSX.Mxi + BsData.BPWXR.Mxi,
                BsData.BPLLX.Qxi + Alp2 * BsData.BPLSX.Qxi + BsData.BPWXR.Qxi
            );
        }
        protected static StressSetData setBPWYLS(BaseStressData BsData
                                                , double Alp2)
        {
            if (StressSetData.IsNull(BsData.BPLLY, BsData.BPLSY, BsData.BPWYL)) return null;

            return setData(BpCase.BPWYLS,
                BsData.BPLLY.Ni + Alp2 * BsData.BPLSY.Ni + BsData.BPWYL.Ni,
                BsData.BPLLY.Myi + Alp2 * BsData.BPLSY.Myi + BsData.BPWYL.Myi,
                BsData.BPLLY.Qyi + Alp2 * BsData.BPLSY.Qyi + BsData.BPWYL.Qyi
            );
        }
        protected static StressSetData setBPWYRS(BaseStressData BsData
                                                , double Alp2)
        {
            if (StressSetData.IsNull(BsData.BPLLY, BsData.BPLSY, BsData.BPWYR)) return null;

            return setData(BpCase.BPWYRS,
                BsData.BPLLY.Ni + Alp2 * BsData.BPLSY.Ni + BsData.BPWYR.Ni,
                BsData.BPLLY.Myi + Alp2 * BsData.BPLSY.Myi + BsData.BPWYR.Myi,
                BsData.BPLLY.Qyi + Alp2 * BsData.BPLSY.Qyi + BsData.BPWYR.Qyi
            );
        }


        /// <summary>
        /// Adds BPLSX to BPLLX with a factor of 1. setBPLLXS scales the same term by Alp1 instead.
        /// The label here is a "短期X" type, while setBPLLXS gives "長期X".
        /// </summary>
        protected static StressSetData setBPLSX(BaseStressData BsData)
        {
            if (StressSetData.IsNull(BsData.BPLLX, BsData.BPLSX)) return null;
            return setData(BpCase.BPLSX,
                BsData.BPLLX.Ni + BsData.BPLSX.Ni, 
                BsData.BPLLX.Mxi + BsData.BPLSX.Mxi, 
                BsData.BPLLX.Qxi + BsData.BPLSX.Qxi);
        }
        protected static StressSetData setBPLSY(BaseStressData BsData)
        {
            if (StressSetData.IsNull(BsData.BPLLY, BsData.BPLSY)) return null;
            return setData(BpCase.BPLSY,
                BsData.BPLLY.Ni + BsData.BPLSY.Ni, 
                BsData.BPLLY.Myi + BsData.BPLSY.Myi, 
                BsData.BPLLY.Qyi + BsData.BPLSY.Qyi);
        }


        /// <summary>
        /// Scales the BPEXL term by GamX and labels the result BPEXLG, whose Type "終局X" sends it
        /// down the ultimate branches of getMyMu and checkDstress. Example: BPLLX.Ni = 100,
        /// BPEXL.Ni = 50 and GamX = 2 give Ni = 200.
        /// </summary>
        protected static StressSetData setBPEXLG(BaseStressData BsData, double GamX)
        {
            if (StressSetData.IsNull(BsData.BPLLX, BsData.BPEXL)) return null;
            return setData(BpCase.BPEXLG,
                BsData.BPLLX.Ni + BsData.BPEXL.Ni * GamX, 
                BsData.BPLLX.Mxi + BsData.BPEXL.Mxi * GamX, 
                BsData.BPLLX.Qxi + BsData.BPEXL.Qxi * GamX);
        }
        protected static StressSetData setBPEXRG(BaseStressData BsData, double GamX)
        {
            if (StressSetData.IsNull(BsData.BPLLX, BsData.BPEXR)) return null;
            return setData(BpCase.BPEXRG,
                BsData.BPLLX.Ni + BsData.BPEXR.Ni * GamX,
                BsData.BPLLX.Mxi + BsData.BPEXR.Mxi * GamX, 
                BsData.BPLLX.Qxi + BsData.BPEXR.Qxi * GamX);
        }
        protected static StressSetData setBPEYLG(BaseStressData BsData, double GamY)
        {
            if (StressSetData.IsNull(BsData.BPLLY, BsData.BPEYL)) return null;
            return setData(BpCase.BPEYLG,
                BsData.BPLLY.Ni + BsData.BPEYL.Ni * GamY, 
                BsData.BPLLY.Myi + BsData.BPEYL.Myi * GamY, 
                BsData.BPLLY.Qyi + BsData.BPEYL.Qyi * GamY);
        }
        protected static StressSetData setBPEYRG(BaseStressData BsData, double GamY)
        {
            if (StressSetData.IsNull(BsData.BPLLY, BsData.BPEYR)) return null;
            return setData(BpCase.BPEYRG,
                BsData.BPLLY.Ni + BsData.BPEYR.Ni * GamY, 
                BsData.BPLLY.Myi + BsData.BPEYR.Myi * GamY, 
                BsData.BPLLY.Qyi + BsData.BPEYR.Qyi * GamY);
        }
        /// <summary>
        /// BPLLX + Alp2 × BPLSX + GamX × BPEXL. Example: Qxi values 10, 4 and 6 with Alp2 = 0.5 and
        /// GamX = 2 give 10 + 2 + 12 = 24.
        /// </summary>
        protected static StressSetData setBPEXLGS(BaseStressData BsData
                                                , double Alp2, double GamX)
        {
            if (StressSetData.IsNull(BsData.BPLLX, BsData.BPLSX, BsData.BPEXL)) return null;

            return setData(BpCase.BPEXLGS,
                BsData.BPLLX.Ni + Alp2 * BsData.BPLSX.Ni + BsData.BPEXL.Ni * GamX,
                BsData.BPLLX.Mxi + Alp2 * BsData.BPLSX.Mxi + BsData.BPEXL.Mxi * GamX,
                BsData.BPLLX.Qxi + Alp2 * BsData.BPLSX.Qxi + BsData.BPEXL.Qxi * GamX
            );
        }
        protected static StressSetData setBPEXRGS(BaseStressData BsData
                                                , double Alp2, double GamX)
        {
            if (StressSetData.IsNull(BsData.BPLLX, BsData.BPLSX, BsData.BPEXR)) return null;

            return setData(BpCase.BPEXRGS,
                BsData.BPLLX.Ni + Alp2 * BsData.BPLSX.Ni + BsData.BPEXR.Ni * GamX,
                BsData.BPLLX.Mxi + Alp2 * BsData.BPLSX.Mxi + BsData.BPEXR.Mxi * GamX,
                BsData.BPLLX.Qxi + Alp2 * BsData.BPLSX.Qxi + BsData.BPEXR.Qxi * GamX
            );
        }
        protected static StressSetData setBPEYLGS(BaseStressData BsData
                                                , double Alp2, double GamY)
        {
            if (StressSetData.IsNull(BsData.BPLLY, BsData.BPLSY, BsData.BPEYL)) return null;

            return setData(BpCase.BPEYLGS,
                BsData.BPLLY.Ni + Alp2 * BsData.BPLSY.Ni + BsData.BPEYL.Ni * GamY,
                BsData.BPLLY.Myi + Alp2 * BsData.BPLSY.Myi + BsData.BPEYL.Myi * GamY,
                BsData.BPLLY.Qyi + Alp2 * BsData.BPLSY.Qyi + BsData.BPEYL.Qyi * GamY
            );
        }
        protected static StressSetData setBPEYRGS(BaseStressData BsData
                                                , double Alp2, double GamY)
        {
            if (StressSetData.IsNull(BsData.BPLLY, BsData.BPLSY, BsData.BPEYR)) return null;

            return setData(BpCase.BPEYRGS,
                BsData.BPLLY.Ni + Alp2 * BsData.BPLSY.Ni + BsData.BPEYR.Ni * GamY,
                BsData.BPLLY.Myi + Alp2 * BsData.BPLSY.Myi + BsData.BPEYR.Myi * GamY,
                BsData.BPLLY.Qyi + Alp2 * BsData.BPLSY.Qyi + BsData.BPEYR.Qyi * GamY
            );
        }

        /// <summary>
        /// Takes the single BPUXL component as it is, with no BPLLX base added. It is null only
        /// when BPUXL itself is absent.
        /// </summary>
        protected static StressSetData setBPUXL(BaseStressData BsData)
        {
            if (StressSetData.IsNull(BsData.BPUXL)) return null;
            return setData(BpCase.BPUXL,
                BsData.BPUXL.Ni, BsData.BPUXL.Mxi, BsData.BPUXL.Qxi
            );
        }
        protected static StressSetData setBPUXR(BaseStressData BsData)
        {
            if (StressSetData.IsNull(BsData.BPUXR)) return null;
            return setData(BpCase.BPUXR,
                BsData.BPUXR.Ni, BsData.BPUXR.Mxi, BsData.BPUXR.Qxi
            );
        }
        protected static StressSetData setBPUYL(BaseStressData BsData)
        {
            if (StressSetData.IsNull(BsData.BPUYL)) return null;
            return setData(BpCase.BPUYL,
                BsData.BPUYL.Ni, BsData.BPUYL.Myi, BsData.BPUYL.Qyi
            );
        }
        protected static StressSetData setBPUYR(BaseStressData BsData)
        {
            if (StressSetData.IsNull(BsData.BPUYR)) return null;
            return setData(BpCase.BPUYR,
                BsData.BPUYR.Ni, BsData.BPUYR.Myi, BsData.BPUYR.Qyi
            );
        }


        /// <summary>
        /// Builds the record that every set* method returns. M and Q always go into Mxi and Qxi,
        /// and Myi and Qyi are forced to 0.0, including for Y-direction cases.
        /// </summary>
        private static StressSetData setData(BpCase CaseName
                    , double Ni, double Mi, double Qi)
        {
            StressSetData Sd = new StressSetData();
            // Labelling happens before the numbers are set. A CaseName with no match in
            // setTypeName leaves Type, Name and Name2 at their initial values.
            setTypeName(CaseName, ref Sd);

            // Every record built here starts with flag 0x8000. The check methods later OR their
            // result bits into this same field.
            Sd.flag = 0x8000;
            Sd.Ni = Ni ;
            Sd.Mxi = Mi ; Sd.Qxi = Qi ; 
            Sd.Myi = 0.0 ; Sd.Qyi = 0.0 ;

            return Sd;
        }
        /// <summary>
        /// Maps a BpCase to three strings: Type, which the checks and getMyMu compare literally;
        /// Name, which the UStress lookup, checkHingeQstress and the display checks compare; and
        /// Name2, which sets apart cases that share a Name.
        /// </summary>
        private static void setTypeName(BpCase CaseName, ref StressSetData Data)
        {
            #region 名称設定

            // Name is the same for all cases in a group ("長期", "短期" or "終局時"), so the Name/Name2
            // pair is what identifies a case. Changing any of these literals also changes how the
            // checks branch.
            switch (CaseName)
            {
                case BpCase.BPLLX:
                    Data.Type = "長期X";
                    Data.Name = "長期";
                    Data.Name2 = "X加力";
                    break;
                case BpCase.BPLLY:
                    Data.Type = "長期Y";
                    Data.Name = "長期";
                    Data.Name2 = "Y加力";
                    break;
                case BpCase.BPLLXS:
                    Data.Type = "長期X";
                    Data.Name = "長期";
                    Data.Name2 = "多雪区域 X加力";
                    break;
                case BpCase.BPLLYS:
                    Data.Type = "長期Y";
                    Data.Name = "長期";
                    Data.Name2 = "多雪区域 Y加力";
                    break;

                case BpCase.BPEXL:
                    Data.Type = "短期X";
                    Data.Name = "短期";
                    Data.Name2 = "地震時 X左加力";
                    break;
                case BpCase.BPEXR:
                    Data.Type = "短期X";
                    Data.Name = "短期";
                    Data.Name2 = "地震時 X右加力";
                    break;
                case BpCase.BPEYL:
                    Data.Type = "短期Y";
                    Data.Name = "短期";
                    Data.Name2 = "地震時 Y左加力";
                    break;
                case BpCase.BPEYR:
                    Data.Type = "短期Y";
                    Data.Name = "短期";
                    Data.Name2 = "地震時 Y右加力";
                    break;

                case BpCase.BPEXLS:
                    Data.Type = "短期X";
                    Data.Name = "短期";
                    Data.Name2 = "地震時 多雪X左加力";
                    break;
                case BpCase.BPEXRS:
                    Data.Type = "短期X";
                    Data.Name = "短期";
                    Data.Name2 = "地震時 多雪X右加力";
                    break;
                case BpCase.BPEYLS:
                    Data.Type = "短期Y";
                    Data.Name = "短期";
                    Data.Name2 = "地震時 多雪Y左加力";
                    break;
                case BpCase.BPEYRS:
                    Data.Type = "短期Y";
                    Data.Name = "短期";
                    Data.Name2 = "地震時 多雪Y右加力";
                    break;

                case BpCase.BPWXL:
                    Data.Type = "短期X";
                    Data.Name = "短期";
                    Data.Name2 = "暴風時 X左加力";
                    break;
                case BpCase.BPWXR:
                    Data.Type = "短期X";
                    Data.Name = "短期";
                    Data.Name2 = "暴風時 X右加力";
                    break;
                case BpCase.BPWYL:
                    Data.Type = "短期Y";
                    Data.Name = "短期";
                    Data.Name2 = "暴風時 Y左加力";
                    break;
                case BpCase.BPWYR:
                    Data.Type = "短期Y";
                    Data.Name = "短期";
                    Data.Name2 = "暴風時 Y右加力";
                    break;

                case BpCase.BPWXLS:
                    Data.Type = "短期X";
                    Data.Name = "短期";
                    Data.Name2 = "暴風時 多雪X左加力";
                    break;
                case BpCase.BPWXRS:
                    Data.Type = "短期X";
                    Data.Name = "短期";
                    Data.Name2 = "暴風時 多雪X右加力";
                    break;
                case BpCase.BPWYLS:
                    Data.Type = "短期Y";
                    Data.Name = "短期";
                    Data.Name2 = "暴風時 多雪Y左加力";
                    break;
                case BpCase.BPWYRS:
                    Data.Type = "短期Y";
                    Data.Name = "短期";
                    Data.Name2 = "暴風時 多雪Y右加力";
                    break;

                case BpCase.BPLSX:
                    Data.Type = "短期X";
                    Data.Name = "短期";
                    Data.Name2 = "積雪時 X加力";
                    break;
                case BpCase.BPLSY:
                    Data.Type = "短期Y";
                    Data.Name = "短期";
                    Data.Name2 = "積雪時 Y加力";
                    break;



                // The γ cases and the BPU* cases all get a "終局X" or "終局Y" Type. checkPrintLAF
                // counts those two Types into fNu and every other Type into fNs.
                case BpCase.BPEXLG:
                    Data.Type = "終局X";
                    Data.Name = "終局時";
                    Data.Name2 = "地震時γ倍 X左加力";
                    break;
                case BpCase.BPEXRG:
                    Data.Type = "終局X";
                    Data.Name = "終局時";
                    Data.Name2 = "地震時γ倍 X右加力";
                    break;
                case BpCase.BPEYLG:
                    Data.Type = "終局Y";
                    Data.Name = "終局時";
                    Data.Name2 = "地震時γ倍 Y左加力";
                    break;
                case BpCase.BPEYRG:
                    Data.Type = "終局Y";
                    Data.Name = "終局時";
                    Data.Name2 = "地震時γ倍 Y右加力";
                    break;

                case BpCase.BPEXLGS:
                    Data.Type = "終局X";
                    Data.Name = "終局時";
                    Data.Name2 = "地震時γ倍 多雪X左加力";
                    break;
                case BpCase.BPEXRGS:
                    Data.Type = "終局X";
                    Data.Name = "終局時";
                    Data.Name2 = "地震時γ倍 多雪X右加力";
                    break;
                case BpCase.BPEYLGS:
                    Data.Type = "終局Y";
                    Data.Name = "終局時";
                    Data.Name2 = "地震時γ倍 多雪Y左加力";
                    break;
                case BpCase.BPEYRGS:
                    Data.Type = "終局Y";
                    Data.Name = "終局時";
                    Data.Name2 = "地震時γ倍 多雪Y右加力";
                    break;

                case BpCase.BPUXL:
                    Data.Type = "終局X";
                    Data.Name = "終局時";
                    Data.Name2 = "X左加力";
                    break;
                case BpCase.BPUXR:
                    Data.Type = "終局X";
                    Data.Name = "終局時";
                    Data.Name2 = "X右加力";
                    break;
                case BpCase.BPUYL:
                    Data.Type = "終局Y";
                    Data.Name = "終局時";
                    Data.Name2 = "Y左加力";
                    break;
                case BpCase.BPUYR:
                    Data.Type = "終局Y";
                    Data.Name = "終局時";
                    Data.Name2 = "Y右加力";
                    break;

            }

            #endregion
        }

        #endregion

        #region public method

        /// <summary>
        /// 地震時部材応力データ作成
        /// </summary>
        public static int setDStressToUStress(CommonDesign Cmd, ref ISData Data)
        {
            // A null Data and an empty result both return 0, so the return value can't tell them
            // apart.
            if (Data == null) return 0;

            // UStress is rebuilt from scratch on each call. Entries from an earlier run, including
            // their flag bits, are discarded.
            Data.UStress.Clear();

            foreach (StressSetData p in Data.DStress)  
            {
                // Entries that fail ISBapp.isSTRESSFLAG_MARK produce no UStress entry.
                // checkDstress then finds no match for them and uses Qu = 0.
                if (!ISBapp.isSTRESSFLAG_MARK(p.flag)) continue;

                // Entries for which IsCaseTypeL holds are skipped entirely. checkStressL ignores
                // Qu, so their missing UStress match has no effect on their check.
                if (STRESSTYPE.IsCaseTypeL(p.Type)) continue;

                UStressSetData u = new UStressSetData();
                u.CopyNameFromSsData(p);

                // Scales the stored axial value by 1000. Example: Ni = 12.5 gives N = 12500, which
                // is passed to selectBOPorFriction and, in the ultimate branch, to setUstress.
                double N = p.Ni * 1000.0;

                if (STRESSTYPE.IsCaseTypeS(p.Type))
                {
                    // Q is stored as a non-negative magnitude, while the signed Qxi goes to
                    // selectBOPorFriction. checkUstress later compares this magnitude directly
                    // against Qu.
                    u.Q = Math.Abs(p.Qxi) * 1000.0;
                    // selectBOPorFriction receives u by ref as well as returning Qu, so it may
                    // fill other fields of u. The S and U branches differ only in the LoadCase
                    // passed and in the setUstress call.
                    u.Qu = Querkraft .selectBOPorFriction(Data , LoadCase.S , p.Type, p.Name2, N, p.Qxi, ref u);
                }
                else
                {
                    u.Q = Math.Abs(p.Qxi) * 1000.0;
                    u.Qu = Querkraft.selectBOPorFriction(Data, LoadCase.U, p.Type, p.Name2, N, p.Qxi, ref u);
                        // Only entries that are not IsCaseTypeS get N, Mpc, aMpc and Mu filled in.
                        // For the others these fields keep the values UStressSetData starts with.
                        setUstress(Cmd, Data, p, ref u);
                }

                Data.UStress.Add(u);
            }

            return Data.UStress.Count ;
        }
        /// <summary>
        /// Same as setDStressToUStress, except that setUstress is skipped when Data.HasBrace or
        /// Data.IsHingeType is set. In those cases the ultimate entries keep their initial Mpc,
        /// aMpc and Mu.
        /// </summary>
        public static int setDStressToUStress_Hinge(CommonDesign Cmd, ref ISData Data)
        {
            if (Data == null) return 0;

            Data.UStress.Clear();

            foreach (StressSetData p in Data.DStress)
            {
                if (!ISBapp.isSTRESSFLAG_MARK(p.flag)) continue;

                if (STRESSTYPE.IsCaseTypeL(p.Type)) continue;

                UStressSetData u = new UStressSetData();
                u.CopyNameFromSsData(p);

                double N = p.Ni * 1000.0;

                if (STRESSTYPE.IsCaseTypeS(p.Type))
                {
                    u.Q = Math.Abs(p.Qxi) * 1000.0;
                    u.Qu = Querkraft.selectBOPorFriction(Data, LoadCase.S, p.Type, p.Name2, N, p.Qxi, ref u);
                }
                else
                {
                    u.Q = Math.Abs(p.Qxi) * 1000.0;
                    u.Qu = Querkraft.selectBOPorFriction(Data, LoadCase.U, p.Type, p.Name2, N, p.Qxi, ref u);
                    // Both conditions must be false for the moment data to be filled in.
                    if (!Data.HasBrace && !Data.IsHingeType)
                        setUstress(Cmd, Data, p, ref u);
                }

                Data.UStress.Add(u);
            }

            return Data.UStress.Count;
        }

        /// <summary>
        /// Fills u with the axial force, the plastic moment Mpc, its alpha-scaled form aMpc and the
        /// base capacity Mu. checkUstress compares the last two.
        /// </summary>
        private static void setUstress(CommonDesign Cmd, ISData Data, StressSetData p, ref UStressSetData u)
        {
            // For Route.建告1461 nothing is written, so u keeps the N, Mpc, aMpc and Mu it started
            // with.
            if (Cmd.Route == Route.建告1461) return;

            double N = p.Ni * 1000.0;

            double Ac = 0;
            double Zp = 0;
            // Ac and Zp are filled by section type. An H section sets only Zp, and Ac stays at 0.
            getAcZp(Cmd ,Data, p.Type, ref Ac, ref Zp);

            // The material strength for the column's steel name is scaled by Cmd.RateF before the
            // plastic moment is computed.
            double Fu = GenSteel.GetColumnSteelF(Data.Clm.McstName)
                            * Cmd.RateF;
            // GetMpc returns its moment divided by 10^6 and made positive, and this line
            // multiplies it back up. The net effect is Mpc = |Mp1|. Example: Mp1 = −2.5e8 gives
            // 250 from GetMpc and 2.5e8 here.
            double Mpc = GetMpc(Data, p.Type
                                , Fu, N) * 1000.0 * 1000.0;
            // aMpc is Mpc times the alpha factor for the same steel name. checkUstress sets bit 1
            // when Mu exceeds it.
            double aMpc = Mpc * GenSteel.GetColumnSteelAlpha(Data.Clm.McstName);

            u.N = N;
            u.Mpc = Mpc;
            u.aMpc = aMpc;
            u.Mu = getMyMu(Data, p.Type, N);

        }

        /// <summary>
        /// Writes only the outputs its branch knows about. An H section sets zp from Zpx on the
        /// strong axis or Zpy on the weak axis. Square and circular sections set ac from An × 100
        /// and zp from the plastic modulus × 1000. Any other steel type leaves both ref values
        /// unchanged.
        /// </summary>
        private static void getAcZp(CommonDesign Cmd, ISData Data, string CaseType, ref double ac, ref double zp)
        {
            // Whether the strong axis applies is decided from the case Type string, so X and Y
            // cases can use different moduli.
            if (ISbAppEx.IsHsection(Data.Clm.SteelType))
            {
                if (ISbAppEx.IsHsecStrong(Data.Clm.SteelType, CaseType))
                {
                    zp = Data.StDB.Hsec.Zpx * 1000;
                }
                else
                {
                    zp = Data.StDB.Hsec.Zpy * 1000;
                }
            }
            else if (Data.Clm.SteelType == Column.Sq)
            {
                ac = Data.StDB.Sq.An * 100;
                zp = Data.StDB.Sq.Zpx * 1000;
            }
            else if (Data.Clm.SteelType == Column.Cr)
            {
                ac = Data.StDB.Cr.An * 100;
                zp = Data.StDB.Cr.Zp * 1000;
            }


        }


        /// <summary>
        /// Uses the same section dispatch as getAcZp. H sections pick GetM for the strong axis and
        /// GetM2 for the weak axis, and square and circular sections use GetM. For any other
        /// section Mp1 stays 0.0, and the result is 0.
        /// </summary>
        private static double GetMpc(ISData Data, string CaseType, double Fu, double Ny)
        {
            double Mp1 = 0.0;
            if (ISbAppEx.IsHsection(Data.Clm.SteelType))
            {
                if (ISbAppEx.IsHsecStrong(Data.Clm.SteelType, CaseType))
                {
                    SteelProfile.GetM(Data.StDB.Hsec
                                    , Fu, Ny, ref Mp1);
                }
                else
                {
                    SteelProfile.GetM2(Data.StDB.Hsec
                                    , Fu, Ny, ref Mp1);
                }
            }
            else if (Data.Clm.SteelType == Column.Sq)
            {
                SteelProfile.GetM(Data.StDB.Sq
                                    , Fu, Ny, ref Mp1);
            }
            else if (Data.Clm.SteelType == Column.Cr)
            {
                SteelProfile.GetM(Data.StDB.Cr
                                    , Fu, Ny, ref Mp1);
            }

            // The division by 10^6 is undone by the caller. Math.Abs makes the result non-negative
            // whatever sign the profile routine returns.
            return Math.Abs(Mp1 / 1000.0 / 1000.0);
        }

        /// <summary>
        /// 長期・短疑・終局応力と耐力のチェック
        /// </summary>
        public static int checkDstress(ref ISData Data)
        {
            // Null Data returns −1. Otherwise the method always returns 0, and the results live
            // only in each entry's flag.
            if (Data == null) return -1;
            
            log.checkDstressLog();

            foreach (StressSetData st in Data.DStress)
            {    
                // Clears the 0x10 pass bit first, so a pass from an earlier run can't survive a
                // failing recheck.
                st.flag &= ~0x10u;

                // Takes the first UStress entry with the same Name and Name2. If two DStress cases
                // share those strings, both read the same Qu.
                UStressSetData u = Data.UStress.FirstOrDefault(p => p.Name == st.Name && p.Name2 == st.Name2);

                // With no matching entry, Qu is 0, so any shear check that uses it passes only
                // when Q is exactly 0.
                double Qu = (u != null) ? u.Qu : 0;

                log.checkDstressLog(st, u);

                // Scales M by 10^6 and N and Q by 1000 to match the units that getMyMu and the
                // capacity routines receive. Example: Mxi = 0.8 becomes M = 800000.
                st.flag |= checkDstress(Data, st.Type, st.Mxi * 1000.0 * 1000.0, st.Ni * 1000.0, st.Qxi * 1000.0, Qu);
            }
            return 0;
        }

        /// <summary>
        /// Returns the bits to OR into flag: 16 for a pass, 1 for a failure, 0x100 from the
        /// non-slab short-term and ultimate checks when N is below their threshold argument, and 0
        /// for any Type not listed below.
        /// </summary>
        private static uint checkDstress(ISData Data, string CaseType, double M, double N, double Q, double Qu)
        {
            uint uFlag = 0;

            double My = 0.0;
            double Mu = 0.0;

            // My and Mu come from GraphCalc.LimitedForce. They are passed as the threshold
            // argument of checkStressS and checkStressU, not as the moment capacity.
            GraphCalc.LimitedForce(Data, false, ref My, ref Mu);

            // The moment capacity compared against M is Mz from getMyMu, which depends on the case
            // Type and on N.
            double Mz = getMyMu(Data, CaseType, N);

            // Both long-term Types use only the moment test, so Qu and N do not affect their
            // result.
            if (CaseType == "長期X")
            {
                uFlag |= checkStressL(Mz, M);
            }
            else if (CaseType == "長期Y")
            {
                uFlag |= checkStressL(Mz, M);
            }
            else if (CaseType == "短期" || CaseType == "短期X")
            {
                // Selects the variant that also tests N against the LimitedForce value. The
                // _SlabRC variants test only moment and shear.
                if (Data.Clm.slabXY.HasFlag(SlabRC.None))
                {
                    uFlag |= checkStressS(Mz, My, Qu, M, N, Q);
                }
                else
                {
                    uFlag |= checkStressS_SlabRC(Mz, Qu, M, N, Q);
                }

            }
            else if (CaseType == "短期Y")
            {
                if (Data.Clm.slabXY.HasFlag(SlabRC.None))
                {
                    uFlag |= checkStressS(Mz, My, Qu, M, N, Q);
                }
                else
                {
                    uFlag |= checkStressS_SlabRC(Mz, Qu, M, N, Q);
                }

            }
            else if (CaseType == "終局X")
            {
                if (Data.Clm.slabXY.HasFlag(SlabRC.None))
                {
                    uFlag |= checkStressU(Mz, Mu, Qu, M, N, Q);
                }
                else
                {
                    uFlag |= checkStressU_SlabRC(Mz, Qu, M, N, Q);
                }
                
            }
            else if (CaseType == "終局Y")
            {
                if (Data.Clm.slabXY.HasFlag(SlabRC.None))
                {
                    uFlag |= checkStressU(Mz, Mu, Qu, M, N, Q);
                }
                else
                {
                    uFlag |= checkStressU_SlabRC(Mz, Qu, M, N, Q);
                }

            }

            return uFlag;
        }

        /// <summary>
        /// Returns a non-negative capacity for the case Type. Long-term Types pass mode 0 with a
        /// concrete strength capped at BpDB.FcMax. Short-term Types pass mode 1 with gc.Fc.
        /// Ultimate Types call IS_Base_SC_fMu_SI with the AbU, k and w parameters. Any other Type
        /// returns 0.
        /// </summary>
        private static double getMyMu(ISData Data, string CaseType, double N)
        {
            double my = 0;
            GraphCalc gc = getBpParam(Data, CaseType);

            if (CaseType == "長期X" || CaseType == "長期Y")
            {
                // Uses the smaller of the column concrete value and FcMax. Example: Mcon = 24 and
                // FcMax = 21 give ConcMax = 21.
                double ConcMax = Math.Min(Data.Clm.Mcon, Data.BpDB.FcMax);
                my = TelriLix.IS_Base_SC_fMy_SI(0, gc.nboltno, gc.nboltni, ConcMax,
                    gc.F, gc.B, gc.D, gc.Dt1, gc.Dt2, gc.AbL, gc.ks, gc.wl, N, Data.BpDB.code);
            }
            else if (CaseType == "短期"
                || CaseType == "短期X" || CaseType == "短期Y")
            {
                // The plain "短期" Type is handled here as well, matching the branch in the private
                // checkDstress.
                my = TelriLix.IS_Base_SC_fMy_SI(1, gc.nboltno, gc.nboltni, gc.Fc,
                    gc.F, gc.B, gc.D, gc.Dt1, gc.Dt2, gc.AbL, gc.ks, gc.wl, N, Data.BpDB.code);
            }
            else if (CaseType == "終局X" || CaseType == "終局Y")
            {
                log.TelriLixCalc = false;
                my = TelriLix.IS_Base_SC_fMu_SI(gc.nboltno, gc.nboltni, gc.Fc,
                    gc.F, gc.B, gc.D, gc.Dt1, gc.Dt2, gc.AbU, gc.k, gc.w, N);
                log.TelriLixCalc = false;
            }

            // Taking the absolute value lets callers compare it with Math.Abs(M) without caring
            // about sign.
            return Math.Abs(my);
        }

        /// <summary>
        /// Returns a fresh GraphCalc filled from BpDB. H sections call getBpH with the strong-axis
        /// result for this case Type, and every other section calls getBpCS.
        /// </summary>
        private static GraphCalc getBpParam(ISData Data, string CaseType)
        {
            GraphCalc gc = new GraphCalc();
            if (ISbAppEx.IsHsection(Data.Clm.SteelType))
            {
                if (ISbAppEx.IsHsecStrong(Data.Clm.SteelType, CaseType))
                {
                    gc.getBpH(Data.BpDB, true);
                }
                else
                {
                    gc.getBpH(Data.BpDB, false);
                }
            }
            else
            {
                gc.getBpCS(Data.BpDB);
            }
            return gc;
        }

        /// <summary>
        /// Returns 16 only when |M| is strictly below My.
        /// </summary>
        private static uint checkStressL(double My, double M)
        {
            // Example: My = 100 and M = −100 give |M| = 100, which is not below 100, so the result
            // is 1.
            if (Math.Abs(M) < My) return 16;
            return 1;
        }
        /// <summary>
        /// Three possible results: 0x100 when N is not at least Na, 16 when moment and shear both
        /// pass, and 1 otherwise.
        /// </summary>
        private static uint checkStressS(double My, double Na, double Ql, double M, double N, double Q)
        {
            // Written as !(N >= Na), so a NaN in either value also returns 0x100 before the moment
            // and shear tests run.
            if (!(N >= Na)) return 0x100;

            // The moment limit is strict but the shear limit is inclusive. Example: Q = Ql = 50
            // passes the shear test, while M = My fails the moment test.
            if (Math.Abs(M) < My
                && N >= Na
                && Math.Abs(Q) <= Ql
            ) return 16;
            return 1;
        }
        /// <summary>
        /// Same as checkStressS without the axial test, so it can only return 16 or 1.
        /// </summary>
        private static uint checkStressS_SlabRC(double My, double Ql, double M, double N, double Q)
        {

            if (Math.Abs(M) < My
                && Math.Abs(Q) <= Ql
            ) return 16;
            return 1;
        }
        /// <summary>
        /// Same logic as checkStressS, with the ultimate capacity Mu as the moment limit.
        /// </summary>
        private static uint checkStressU(double Mu, double Na, double Ql, double M, double N, double Q)
        {
            if (!(N >= Na)) return 0x100;

            if (Math.Abs(M) < Mu
               && N >= Na
               && Math.Abs(Q) <= Ql
            ) return 16;
            return 1;
        }
        /// <summary>
        /// Same logic as checkStressS_SlabRC, with the ultimate capacity Mu as the moment limit.
        /// </summary>
        private static uint checkStressU_SlabRC(double Mu, double Ql, double M, double N, double Q)
        {
            if (Math.Abs(M) < Mu
                && Math.Abs(Q) <= Ql
            ) return 16;
            return 1;
        }



        /// <summary>
        /// 部材耐力のチェック
        /// </summary>
        /// <param name="Data">建物データ</param>
        public static void checkUstress(ref ISData Data)
        {

            // Works only on the UStress list built by setDStressToUStress. An empty list changes
            // nothing.
            if (Data == null) return;

            foreach (UStressSetData p in Data.UStress)
            {
                p.flag &= ~0x10u;
                // Shear passes when Q is at most Qu. For example, Q = Qu = 300 sets bit 16.
                p.flag |= (p.Q <= p.Qu) ? 16u : 0u;
                // Sets bit 1 when Mu strictly exceeds aMpc. Equal values leave the bit untouched.
                p.flag |= (p.Mu > p.aMpc) ? 1u : 0u;
            }

        }

        /// <summary>
        /// A shear-only version of checkUstress. It never sets bit 1 and leaves entries with Name
        /// "長期" untouched.
        /// </summary>
        public static void checkHingeQstress(ref ISData Data)
        {

            if (Data == null) return;

            foreach (UStressSetData p in Data.UStress)
            {
                // Names come from setTypeName through CopyNameFromSsData, so this literal has to
                // match the one there.
                if (p.Name == "長期" )
                {
                    continue;
                }
                p.flag &= ~0x10u;
                // The "短期" and "終局時" branches run the same test. An entry with any other Name has
                // its 0x10 bit cleared and nothing set.
                if (p.Name == "短期")
                {
                    p.flag |= (p.Q <= p.Qu) ? 16u : 0u;
                }
                else if (p.Name == "終局時")
                {
                    p.flag |= (p.Q <= p.Qu) ? 16u : 0u;
                }
            }

        }

        /// <summary>
        /// 画面表示用 M,N のチェック結果
        /// </summary>
        /// <returns>結果×の数</returns>
        public static int checkPrintMNDstress(ISData Data, string CaseType, double M, double N)
        {
            // Null Data reports no failures. M and N are expected in the same scaled units that
            // checkDstress passes to getMyMu.
            if (Data == null) return 0;
            double my = getMyMu(Data, CaseType, N);

            int fNG = 0;
            // Counts a failure when |M| is not strictly below the capacity, so M equal to the
            // capacity counts as one, and so does NaN.
            if (!(Math.Abs(M) < my)) fNG++;

            return fNG;
        }

        /// <summary>
        /// 画面表示用 Q のチェック結果
        /// </summary>
        /// <returns>結果×の数</returns>
        public static int checkPrintQDstress(ISData Data, double Q, double Qu)
        {
            // Null Data reports no failures, even though Data is not otherwise used in this
            // method.
            if (Data == null) return 0;

            int fNG = 0;

            // Inclusive limit: Q equal to Qu passes, and |Q| greater than Qu or NaN counts as one
            // failure.
            if (!(Math.Abs(Q) <= Qu)) fNG++;

            return fNG;
        }


        /// <summary>
        /// Returns 1 when the axial flag test fails and 0 otherwise. fNs and fNu are only ever
        /// incremented, so the caller must reset them before counting over a set of cases.
        /// </summary>
        public static int checkPrintLAF(StressSetData SsData, ref int fNs, ref int fNu)
        {
            if (SsData == null) return 0;
            int NG = 0;
            // The axial result is read through ISBapp.isSTRESSFLAG_N_NG from bits already stored
            // in flag by the check methods.
            if (ISBapp.isSTRESSFLAG_N_NG(SsData.flag))
            {
                // Only the two ultimate Type strings count toward fNu. Every other Type, including
                // long-term ones, counts toward fNs.
                if (SsData.Type == "終局X" || SsData.Type == "終局Y")
                {
                    fNu++;
                    NG++;
                }
                else
                {
                    fNs++;
                    NG++;
                }
            }


            return NG;
        }

        #endregion

    }
}
