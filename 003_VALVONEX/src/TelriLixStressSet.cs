/*
 * Combines stored base-plate stress records (N, M, Q per load case) into labelled load-combination
 * sets, converts marked design stresses into ultimate-check records, and sets pass/fail bits on
 * both. The protected setBP* builders read one to three records from BaseStressData, scale some by
 * snow or seismic factors, and hand the sums to setData, which labels them by case and stores them
 * with a fixed flag. setDStressToUStress, or its hinge variant, rebuilds Data.UStress from
 * Data.DStress. checkDstress, checkUstress and checkHingeQstress then compare forces with
 * capacities from getMyMu and with the shear values Qu. checkDstress reads Qu from UStress by
 * name, so it should run after the conversion; otherwise every Qu falls back to zero.
 */
using System;
using System.Linq;

namespace VALVONEX{
	/// <summary>
	/// The class holds no fields; every member is static and works only on the data passed in.
	/// </summary>
	public class TelriLixStressSet{
		//---------------------------------------------------------------------------
		//橋台応力
		//---------------------------------------------------------------------------
		protected static StressSetData setBPLLX(BaseStressData BsData){
			if (StressSetData.IsNull(BsData.BPLLX)) { return null; }
			return setData(BpCase.BPLLX, BsData.BPLLX.Ni, BsData.BPLLX.Mxi, BsData.BPLLX.Qxi);
		}
		protected static StressSetData setBPLLY(BaseStressData BsData){
			if (StressSetData.IsNull(BsData.BPLLY)) { return null; }
			return setData(BpCase.BPLLY, BsData.BPLLY.Ni, BsData.BPLLY.Myi, BsData.BPLLY.Qyi);
		}
		/// <summary>
		/// Long-term plus snow: each component is BPLLX + Alp1·BPLSX. For example, Ni values of 100
		/// and 20 with Alp1 = 0.5 give 110. The Y version below does the same with Myi and Qyi.
		/// </summary>
		protected static StressSetData setBPLLXS(BaseStressData BsData, double Alp1){
			if (StressSetData.IsNull(BsData.BPLLX, BsData.BPLSX)) { return null; }
			return setData(BpCase.BPLLXS, 
				BsData.BPLLX.Ni + Alp1 * BsData.BPLSX.Ni, 
				BsData.BPLLX.Mxi + Alp1 * BsData.BPLSX.Mxi, 
				BsData.BPLLX.Qxi + Alp1 * BsData.BPLSX.Qxi);
		}
		protected static StressSetData setBPLLYS(BaseStressData BsData, double Alp1){
			if (StressSetData.IsNull(BsData.BPLLY, BsData.BPLSY)) { return null; }
			return setData(BpCase.BPLLYS, 
				 BsData.BPLLY.Ni + Alp1 * BsData.BPLSY.Ni, 
				 BsData.BPLLY.Myi + Alp1 * BsData.BPLSY.Myi, 
				 BsData.BPLLY.Qyi + Alp1 * BsData.BPLSY.Qyi);
		}
		/// <summary>
		/// Adds an unfactored left or right seismic record to the long-term record of the same
		/// axis, component by component.
		/// </summary>
		protected static StressSetData setBPEXL(BaseStressData BsData){
			if (StressSetData.IsNull(BsData.BPLLX, BsData.BPEXL)) { return null; }
			return setData(BpCase.BPEXL, 
				 BsData.BPLLX.Ni + BsData.BPEXL.Ni, 
				 BsData.BPLLX.Mxi + BsData.BPEXL.Mxi, 
				 BsData.BPLLX.Qxi + BsData.BPEXL.Qxi);
		}
		protected static StressSetData setBPEXR(BaseStressData BsData){
			if (StressSetData.IsNull(BsData.BPLLX, BsData.BPEXR)) { return null; }
			return setData(BpCase.BPEXR, 
				 BsData.BPLLX.Ni + BsData.BPEXR.Ni, 
				 BsData.BPLLX.Mxi + BsData.BPEXR.Mxi, 
				 BsData.BPLLX.Qxi + BsData.BPEXR.Qxi);
		}
		protected static StressSetData setBPEYL(BaseStressData BsData){
			if (StressSetData.IsNull(BsData.BPLLY, BsData.BPEYL)) { return null; }
			return setData(BpCase.BPEYL, 
				 BsData.BPLLY.Ni + BsData.BPEYL.Ni, 
				 BsData.BPLLY.Myi + BsData.BPEYL.Myi, 
				 BsData.BPLLY.Qyi + BsData.BPEYL.Qyi);
		}
		protected static StressSetData setBPEYR(BaseStressData BsData){
			if (StressSetData.IsNull(BsData.BPLLY, BsData.BPEYR)) { return null; }
			return setData(BpCase.BPEYR, 
				 BsData.BPLLY.Ni + BsData.BPEYR.Ni, 
				 BsData.BPLLY.Myi + BsData.BPEYR.Myi, 
				 BsData.BPLLY.Qyi + BsData.BPEYR.Qyi);
		}
		/// <summary>
		/// Three-term sum: long-term + Alp2·snow + seismic. With Ni values of 100, 20 and 30 and
		/// Alp2 = 0.35, the result is 137.
		/// </summary>
		protected static StressSetData setBPEXLS(BaseStressData BsData, double Alp2){
			if (StressSetData.IsNull(BsData.BPLLX, BsData.BPLSX, BsData.BPEXL)) { return null; }
			return setData(BpCase.BPEXLS, 
				BsData.BPLLX.Ni + Alp2 * BsData.BPLSX.Ni + BsData.BPEXL.Ni, 
				BsData.BPLLX.Mxi + Alp2 * BsData.BPLSX.Mxi + BsData.BPEXL.Mxi, 
				BsData.BPLLX.Qxi + Alp2 * BsData.BPLSX.Qxi + BsData.BPEXL.Qxi);
		}
		protected static StressSetData setBPEXRS(BaseStressData BsData, double Alp2){
			if (StressSetData.IsNull(BsData.BPLLX, BsData.BPLSX, BsData.BPEXR)) { return null; }
			return setData(BpCase.BPEXRS, 
				 BsData.BPLLX.Ni + Alp2 * BsData.BPLSX.Ni + BsData.BPEXR.Ni, 
				 BsData.BPLLX.Mxi + Alp2 * BsData.BPLSX.Mxi + BsData.BPEXR.Mxi, 
				 BsData.BPLLX.Qxi + Alp2 * BsData.BPLSX.Qxi + BsData.BPEXR.Qxi);
		}
		protected static StressSetData setBPEYLS(BaseStressData BsData, double Alp2){
			if (StressSetData.IsNull(BsData.BPLLY, BsData.BPLSY, BsData.BPEYL)) { return null; }
			return setData(BpCase.BPEYLS, 
				 BsData.BPLLY.Ni + Alp2 * BsData.BPLSY.Ni + BsData.BPEYL.Ni, 
				 BsData.BPLLY.Myi + Alp2 * BsData.BPLSY.Myi + BsData.BPEYL.Myi, 
				 BsData.BPLLY.Qyi + Alp2 * BsData.BPLSY.Qyi + BsData.BPEYL.Qyi);
		}
		protected static StressSetData setBPEYRS(BaseStressData BsData, double Alp2){
			if (StressSetData.IsNull(BsData.BPLLY, BsData.BPLSY, BsData.BPEYR)) { return null; }
			return setData(BpCase.BPEYRS, 
				 BsData.BPLLY.Ni + Alp2 * BsData.BPLSY.Ni + BsData.BPEYR.Ni, 
				 BsData.BPLLY.Myi + Alp2 * BsData.BPLSY.Myi + BsData.BPEYR.Myi, 
				 BsData.BPLLY.Qyi + Alp2 * BsData.BPLSY.Qyi + BsData.BPEYR.Qyi);
		}
		/// <summary>
		/// The ETA builders scale only the seismic term, by EtaX or EtaY, and pass the same BpCase
		/// values as the unscaled builders, so their results carry the same Type, Name and Name2
		/// labels.
		/// </summary>
		protected static StressSetData setBPEXLETA(BaseStressData BsData, double EtaX){
			if (StressSetData.IsNull(BsData.BPLLX, BsData.BPEXL)) { return null; }
			return setData(BpCase.BPEXL, 
				BsData.BPLLX.Ni + BsData.BPEXL.Ni * EtaX, 
				BsData.BPLLX.Mxi + BsData.BPEXL.Mxi * EtaX, 
				BsData.BPLLX.Qxi + BsData.BPEXL.Qxi * EtaX);
		}
		protected static StressSetData setBPEXRETA(BaseStressData BsData, double EtaX){
			if (StressSetData.IsNull(BsData.BPLLX, BsData.BPEXR)) { return null;} 
			return setData(BpCase.BPEXR,
				 BsData.BPLLX.Ni + BsData.BPEXR.Ni * EtaX, 
				 BsData.BPLLX.Mxi + BsData.BPEXR.Mxi * EtaX, 
				 BsData.BPLLX.Qxi + BsData.BPEXR.Qxi * EtaX);
		}
		protected static StressSetData setBPEYLETA(BaseStressData BsData, double EtaY){
			if (StressSetData.IsNull(BsData.BPLLY, BsData.BPEYL)) { return null;} 
			return setData(BpCase.BPEYL,
				 BsData.BPLLY.Ni + BsData.BPEYL.Ni * EtaY, 
				 BsData.BPLLY.Myi + BsData.BPEYL.Myi * EtaY, 
				 BsData.BPLLY.Qyi + BsData.BPEYL.Qyi * EtaY);
		}
		protected static StressSetData setBPEYRETA(BaseStressData BsData, double EtaY){
			if (StressSetData.IsNull(BsData.BPLLY, BsData.BPEYR)) { return null; }
			return setData(BpCase.BPEYR,
				 BsData.BPLLY.Ni + BsData.BPEYR.Ni * EtaY, 
				 BsData.BPLLY.Myi + BsData.BPEYR.Myi * EtaY, 
				 BsData.BPLLY.Qyi + BsData.BPEYR.Qyi * EtaY);
		}
		/// <summary>
		/// Same as the S builders, except that the seismic term is multiplied by EtaX or EtaY while
		/// the snow term keeps Alp2.
		/// </summary>
		protected static StressSetData setBPEXLETAS(BaseStressData BsData, double Alp2, double EtaX){
			if (StressSetData.IsNull(BsData.BPLLX, BsData.BPLSX, BsData.BPEXL)) { return null;}
			return setData(BpCase.BPEXLS, 
				 BsData.BPLLX.Ni + Alp2 * BsData.BPLSX.Ni + BsData.BPEXL.Ni * EtaX, 
				 BsData.BPLLX.Mxi + Alp2 * BsData.BPLSX.Mxi + BsData.BPEXL.Mxi * EtaX, 
				 BsData.BPLLX.Qxi + Alp2 * BsData.BPLSX.Qxi + BsData.BPEXL.Qxi * EtaX);
		}
		protected static StressSetData setBPEXRETAS(BaseStressData BsData, double Alp2, double EtaX){
			if (StressSetData.IsNull(BsData.BPLLX, BsData.BPLSX, BsData.BPEXR)) { return null;}
			return setData(BpCase.BPEXRS, 
				 BsData.BPLLX.Ni + Alp2 * BsData.BPLSX.Ni + BsData.BPEXR.Ni * EtaX, 
				 BsData.BPLLX.Mxi + Alp2 * BsData.BPLSX.Mxi + BsData.BPEXR.Mxi * EtaX, 
				 BsData.BPLLX.Qxi + Alp2 * BsData.BPLSX.Qxi + BsData.BPEXR.Qxi * EtaX);
		}
		protected static StressSetData setBPEYLETAS(BaseStressData BsData, double Alp2, double EtaY){
			if (StressSetData.IsNull(BsData.BPLLY, BsData.BPLSY, BsData.BPEYL)) { return null; }
			return setData(BpCase.BPEYLS, 
				 BsData.BPLLY.Ni + Alp2 * BsData.BPLSY.Ni + BsData.BPEYL.Ni * EtaY, 
				 BsData.BPLLY.Myi + Alp2 * BsData.BPLSY.Myi + BsData.BPEYL.Myi * EtaY, 
				 BsData.BPLLY.Qyi + Alp2 * BsData.BPLSY.Qyi + BsData.BPEYL.Qyi * EtaY);
		}
		protected static StressSetData setBPEYRETAS(BaseStressData BsData, double Alp2, double EtaY){
			if (StressSetData.IsNull(BsData.BPLLY, BsData.BPLSY, BsData.BPEYR)) { return null;}
			return setData(BpCase.BPEYRS, 
				 BsData.BPLLY.Ni + Alp2 * BsData.BPLSY.Ni + BsData.BPEYR.Ni * EtaY, 
				 BsData.BPLLY.Myi + Alp2 * BsData.BPLSY.Myi + BsData.BPEYR.Myi * EtaY, 
				 BsData.BPLLY.Qyi + Alp2 * BsData.BPLSY.Qyi + BsData.BPEYR.Qyi * EtaY);
		}
		/// <summary>
		/// Wind combinations follow the seismic pattern: the long-term record of the axis plus the
		/// left or right wind record.
		/// </summary>
		protected static StressSetData setBPWXL(BaseStressData BsData){
			if (StressSetData.IsNull(BsData.BPLLX, BsData.BPWXL)) { return null; }
			return setData(BpCase.BPWXL, 
				 BsData.BPLLX.Ni + BsData.BPWXL.Ni, 
				 BsData.BPLLX.Mxi + BsData.BPWXL.Mxi, 
				 BsData.BPLLX.Qxi + BsData.BPWXL.Qxi);
		}
		protected static StressSetData setBPWXR(BaseStressData BsData){
			if (StressSetData.IsNull(BsData.BPLLX, BsData.BPWXR)) { return null; }
			return setData(BpCase.BPWXR, 
				 BsData.BPLLX.Ni + BsData.BPWXR.Ni, 
				 BsData.BPLLX.Mxi + BsData.BPWXR.Mxi, 
				 BsData.BPLLX.Qxi + BsData.BPWXR.Qxi);
		}
		protected static StressSetData setBPWYL(BaseStressData BsData){
			if (StressSetData.IsNull(BsData.BPLLY, BsData.BPWYL)) { return null; }
			return setData(BpCase.BPWYL, 
				 BsData.BPLLY.Ni + BsData.BPWYL.Ni, 
				 BsData.BPLLY.Myi + BsData.BPWYL.Myi, 
				 BsData.BPLLY.Qyi + BsData.BPWYL.Qyi);
		}
		protected static StressSetData setBPWYR(BaseStressData BsData){
			if (StressSetData.IsNull(BsData.BPLLY, BsData.BPWYR)) { return null; }
			return setData(BpCase.BPWYR,
				 BsData.BPLLY.Ni + BsData.BPWYR.Ni, 
				 BsData.BPLLY.Myi + BsData.BPWYR.Myi, 
				 BsData.BPLLY.Qyi + BsData.BPWYR.Qyi);
		}
		protected static StressSetData setBPWXLS(BaseStressData BsData, double Alp2){
			if (StressSetData.IsNull(BsData.BPLLX, BsData.BPLSX, BsData.BPWXL)) { return null; }
			return setData(BpCase.BPWXLS, 
				BsData.BPLLX.Ni + Alp2 * BsData.BPLSX.Ni + BsData.BPWXL.Ni, 
				BsData.BPLLX.Mxi + Alp2 * BsData.BPLSX.Mxi + BsData.BPWXL.Mxi, 
				BsData.BPLLX.Qxi + Alp2 * BsData.BPLSX.Qxi + BsData.BPWXL.Qxi);
		}
		protected static StressSetData setBPWXRS(BaseStressData BsData, double Alp2){
			if (StressSetData.IsNull(BsData.BPLLX, BsData.BPLSX, BsData.BPWXR)) { return null; }
			return setData(BpCase.BPWXRS, 
				 BsData.BPLLX.Ni + Alp2 * BsData.BPLSX.Ni + BsData.BPWXR.Ni, 
				 BsData.BPLLX.Mxi + Alp2 * BsData.BPLSX.Mxi + BsData.BPWXR.Mxi, 
				 BsData.BPLLX.Qxi + Alp2 * BsData.BPLSX.Qxi + BsData.BPWXR.Qxi);
		}
		protected static StressSetData setBPWYLS(BaseStressData BsData, double Alp2){
			if (StressSetData.IsNull(BsData.BPLLY, BsData.BPLSY, BsData.BPWYL)) { return null; }
			return setData(BpCase.BPWYLS, 
				 BsData.BPLLY.Ni + Alp2 * BsData.BPLSY.Ni + BsData.BPWYL.Ni, 
				 BsData.BPLLY.Myi + Alp2 * BsData.BPLSY.Myi + BsData.BPWYL.Myi, 
				 BsData.BPLLY.Qyi + Alp2 * BsData.BPLSY.Qyi + BsData.BPWYL.Qyi);
		}
		protected static StressSetData setBPWYRS(BaseStressData BsData, double Alp2){
			if (StressSetData.IsNull(BsData.BPLLY, BsData.BPLSY, BsData.BPWYR)) { return null; }
			return setData(BpCase.BPWYRS, 
				 BsData.BPLLY.Ni + Alp2 * BsData.BPLSY.Ni + BsData.BPWYR.Ni, 
				 BsData.BPLLY.Myi + Alp2 * BsData.BPLSY.Myi + BsData.BPWYR.Myi, 
				 BsData.BPLLY.Qyi + Alp2 * BsData.BPLSY.Qyi + BsData.BPWYR.Qyi);
		}
		/// <summary>
		/// This snow case adds the full snow record with no factor, whereas setBPLLXS scales it by
		/// Alp1.
		/// </summary>
		protected static StressSetData setBPLSX(BaseStressData BsData){
			if (StressSetData.IsNull(BsData.BPLLX, BsData.BPLSX)) { return null; }
			return setData(BpCase.BPLSX, 
				 BsData.BPLLX.Ni + BsData.BPLSX.Ni, 
				 BsData.BPLLX.Mxi + BsData.BPLSX.Mxi, 
				 BsData.BPLLX.Qxi + BsData.BPLSX.Qxi);
		}
		protected static StressSetData setBPLSY(BaseStressData BsData){
			if (StressSetData.IsNull(BsData.BPLLY, BsData.BPLSY)) { return null; }
			return setData(BpCase.BPLSY, 
				 BsData.BPLLY.Ni + BsData.BPLSY.Ni, 
				 BsData.BPLLY.Myi + BsData.BPLSY.Myi, 
				 BsData.BPLLY.Qyi + BsData.BPLSY.Qyi);
		}
		/// <summary>
		/// The G builders multiply the seismic term by GamX or GamY, e.g. Ni 100 + 30·2.0 = 160,
		/// and are labelled as ultimate cases (終局X/終局Y).
		/// </summary>
		protected static StressSetData setBPEXLG(BaseStressData BsData, double GamX){
			if (StressSetData.IsNull(BsData.BPLLX, BsData.BPEXL)) { return null; }
			return setData(BpCase.BPEXLG, 
				 BsData.BPLLX.Ni + BsData.BPEXL.Ni*GamX, 
				 BsData.BPLLX.Mxi + BsData.BPEXL.Mxi*GamX, 
				 BsData.BPLLX.Qxi + BsData.BPEXL.Qxi*GamX);
		}
		protected static StressSetData setBPEXRG(BaseStressData BsData, double GamX){
			if (StressSetData.IsNull(BsData.BPLLX, BsData.BPEXR)) { return null; }
			return setData(BpCase.BPEXRG, 
				 BsData.BPLLX.Ni + BsData.BPEXR.Ni * GamX, 
				 BsData.BPLLX.Mxi + BsData.BPEXR.Mxi * GamX, 
				 BsData.BPLLX.Qxi + BsData.BPEXR.Qxi * GamX);
		}
		protected static StressSetData setBPEYLG(BaseStressData BsData, double GamY){
			if (StressSetData.IsNull(BsData.BPLLY, BsData.BPEYL)) { return null; }
			return setData(BpCase.BPEYLG, 
				 BsData.BPLLY.Ni + BsData.BPEYL.Ni * GamY, 
				 BsData.BPLLY.Myi + BsData.BPEYL.Myi * GamY, 
				 BsData.BPLLY.Qyi + BsData.BPEYL.Qyi * GamY);
		}
		protected static StressSetData setBPEYRG(BaseStressData BsData, double GamY){
			if (StressSetData.IsNull(BsData.BPLLY, BsData.BPEYR)) { return null; }
			return setData(BpCase.BPEYRG, 
				 BsData.BPLLY.Ni + BsData.BPEYR.Ni * GamY, 
				 BsData.BPLLY.Myi + BsData.BPEYR.Myi * GamY, 
				 BsData.BPLLY.Qyi + BsData.BPEYR.Qyi * GamY);
		}
		/// <summary>
		/// Adds Alp2·snow to the G combination: 100 + 0.35·20 + 30·2.0 = 167.
		/// </summary>
		protected static StressSetData setBPEXLGS(BaseStressData BsData, double Alp2, double GamX){
			if (StressSetData.IsNull(BsData.BPLLX, BsData.BPLSX, BsData.BPEXL)) { return null; }
			return setData(BpCase.BPEXLGS, 
				 BsData.BPLLX.Ni + Alp2 * BsData.BPLSX.Ni + BsData.BPEXL.Ni * GamX, 
				 BsData.BPLLX.Mxi + Alp2 * BsData.BPLSX.Mxi + BsData.BPEXL.Mxi * GamX, 
				 BsData.BPLLX.Qxi + Alp2 * BsData.BPLSX.Qxi + BsData.BPEXL.Qxi * GamX);
		}
		protected static StressSetData setBPEXRGS(BaseStressData BsData, double Alp2, double GamX){
			if (StressSetData.IsNull(BsData.BPLLX, BsData.BPLSX, BsData.BPEXR)) { return null; }
			return setData(BpCase.BPEXRGS, 
				 BsData.BPLLX.Ni + Alp2 * BsData.BPLSX.Ni + BsData.BPEXR.Ni * GamX, 
				 BsData.BPLLX.Mxi + Alp2 * BsData.BPLSX.Mxi + BsData.BPEXR.Mxi * GamX, 
				 BsData.BPLLX.Qxi + Alp2 * BsData.BPLSX.Qxi + BsData.BPEXR.Qxi * GamX);
		}
		protected static StressSetData setBPEYLGS(BaseStressData BsData, double Alp2, double GamY){
			if (StressSetData.IsNull(BsData.BPLLY, BsData.BPLSY, BsData.BPEYL)) { return null; }
			return setData(BpCase.BPEYLGS, 
				 BsData.BPLLY.Ni + Alp2 * BsData.BPLSY.Ni + BsData.BPEYL.Ni * GamY, 
				 BsData.BPLLY.Myi + Alp2 * BsData.BPLSY.Myi + BsData.BPEYL.Myi * GamY, 
				 BsData.BPLLY.Qyi + Alp2 * BsData.BPLSY.Qyi + BsData.BPEYL.Qyi * GamY);
		}
		protected static StressSetData setBPEYRGS(BaseStressData BsData, double Alp2, double GamY){
			if (StressSetData.IsNull(BsData.BPLLY, BsData.BPLSY, BsData.BPEYR)) { return null; }
			return setData(BpCase.BPEYRGS, 
				 BsData.BPLLY.Ni + Alp2 * BsData.BPLSY.Ni + BsData.BPEYR.Ni * GamY, 
				 BsData.BPLLY.Myi + Alp2 * BsData.BPLSY.Myi + BsData.BPEYR.Myi * GamY, 
				 BsData.BPLLY.Qyi + Alp2 * BsData.BPLSY.Qyi + BsData.BPEYR.Qyi * GamY);
		}
		/// <summary>
		/// Ultimate U records are passed through unchanged, with no long-term term added.
		/// </summary>
		protected static StressSetData setBPUXL(BaseStressData BsData){
			if (StressSetData.IsNull(BsData.BPUXL)) { return null; }
			return setData(BpCase.BPUXL, BsData.BPUXL.Ni, BsData.BPUXL.Mxi, BsData.BPUXL.Qxi);
		}
		protected static StressSetData setBPUXR(BaseStressData BsData){
			if (StressSetData.IsNull(BsData.BPUXR)) { return null; }
			return setData(BpCase.BPUXR, BsData.BPUXR.Ni, BsData.BPUXR.Mxi, BsData.BPUXR.Qxi);
		}
		protected static StressSetData setBPUYL(BaseStressData BsData){
			if (StressSetData.IsNull(BsData.BPUYL)) { return null; }
			return setData(BpCase.BPUYL, BsData.BPUYL.Ni, BsData.BPUYL.Myi, BsData.BPUYL.Qyi);
		}
		protected static StressSetData setBPUYR(BaseStressData BsData){
			if (StressSetData.IsNull(BsData.BPUYR)) { return null; }
			return setData(BpCase.BPUYR, BsData.BPUYR.Ni, BsData.BPUYR.Myi, BsData.BPUYR.Qyi);
		}
		
		/// <summary>
		/// Every built set gets flag 32768 and uses only the X-named slots. The moment and shear
		/// passed in go into Mxi and Qxi even for Y cases, and Myi and Qyi are zeroed, so the later
		/// checks read Mxi and Qxi for both axes.
		/// </summary>
		private static StressSetData setData(BpCase CaseName, double Ni, double Mi, double Qi){
			StressSetData d = new StressSetData();
			// Labels come from the case; a case not listed in the switch leaves Type, Name and
			// Name2 at their defaults.
			setTypeName(CaseName, ref d);
			d.flag	= 32768u;
			d.Ni	= Ni;
			d.Mxi	= Mi;
			d.Qxi	= Qi;
			d.Myi	= 0.0;
			d.Qyi	= 0.0;
			return d;
		}
		/// <summary>
		/// Fills three strings. Type combines the term (長期, 短期 or 終局) with the axis, and getMyMu
		/// and the checks branch on it. Name is the term alone, and Name2 describes the
		/// combination. Together, Name and Name2 are the key checkDstress uses to find the matching
		/// UStress entry.
		/// </summary>
		private static void setTypeName(BpCase CaseName, ref StressSetData Sd){
			switch(CaseName){
			default: return;
			case BpCase.BPLLX:		Sd.Type = "長期X";	Sd.Name	= "長期";	Sd.Name2 = "X加力";	break;
			case BpCase.BPLLY:		Sd.Type = "長期Y";	Sd.Name	= "長期";	Sd.Name2 = "Y加力";	break;
			case BpCase.BPLLXS:		Sd.Type = "長期X";	Sd.Name	= "長期";	Sd.Name2 = "多雪区域 X加力";	break;
			case BpCase.BPLLYS:		Sd.Type = "長期Y";	Sd.Name	= "長期";	Sd.Name2 = "多雪区域 Y加力";	break;
			case BpCase.BPEXL:		Sd.Type = "短期X";	Sd.Name	= "短期";	Sd.Name2 = "地震時 X左加力";	break;
			case BpCase.BPEXR:		Sd.Type = "短期X";	Sd.Name	= "短期";	Sd.Name2 = "地震時 X右加力";	break;
			case BpCase.BPEYL:		Sd.Type = "短期Y";	Sd.Name	= "短期";	Sd.Name2 = "地震時 Y左加力";	break;
			case BpCase.BPEYR:		Sd.Type = "短期Y";	Sd.Name	= "短期";	Sd.Name2 = "地震時 Y右加力";	break;
			case BpCase.BPEXLS:		Sd.Type = "短期X";	Sd.Name	= "短期";	Sd.Name2 = "地震時 多雪X左加力";	break;
			case BpCase.BPEXRS:		Sd.Type = "短期X";	Sd.Name	= "短期";	Sd.Name2 = "地震時 多雪X右加力";	break;
			case BpCase.BPEYLS:		Sd.Type = "短期Y";	Sd.Name	= "短期";	Sd.Name2 = "地震時 多雪Y左加力";	break;
			case BpCase.BPEYRS:		Sd.Type = "短期Y";	Sd.Name	= "短期";	Sd.Name2 = "地震時 多雪Y右加力";	break;
			case BpCase.BPWXL:		Sd.Type = "短期X";	Sd.Name	= "短期";	Sd.Name2 = "暴風時 X左加力";	break;
			case BpCase.BPWXR:		Sd.Type = "短期X";	Sd.Name	= "短期";	Sd.Name2 = "暴風時 X右加力";	break;
			case BpCase.BPWYL:		Sd.Type = "短期Y";	Sd.Name	= "短期";	Sd.Name2 = "暴風時 Y左加力";	break;
			case BpCase.BPWYR:		Sd.Type = "短期Y";	Sd.Name	= "短期";	Sd.Name2 = "暴風時 Y右加力";	break;
			case BpCase.BPWXLS:		Sd.Type = "短期X";	Sd.Name	= "短期";	Sd.Name2 = "暴風時 多雪X左加力";	break;
			case BpCase.BPWXRS:		Sd.Type = "短期X";	Sd.Name	= "短期";	Sd.Name2 = "暴風時 多雪X右加力";	break;
			case BpCase.BPWYLS:		Sd.Type = "短期Y";	Sd.Name	= "短期";	Sd.Name2 = "暴風時 多雪Y左加力";	break;
			case BpCase.BPWYRS:		Sd.Type = "短期Y";	Sd.Name	= "短期";	Sd.Name2 = "暴風時 多雪Y右加力";	break;
			case BpCase.BPLSX:		Sd.Type = "短期X";	Sd.Name	= "短期";	Sd.Name2 = "積雪時 X加力";	break;
			case BpCase.BPLSY:		Sd.Type = "短期Y";	Sd.Name	= "短期";	Sd.Name2 = "積雪時 Y加力";	break;
			case BpCase.BPEXLG:		Sd.Type = "終局X";	Sd.Name	= "終局時";	Sd.Name2 = "地震時γ倍 X左加力";	break;
			case BpCase.BPEXRG:		Sd.Type = "終局X";	Sd.Name	= "終局時";	Sd.Name2 = "地震時γ倍 X右加力";	break;
			case BpCase.BPEYLG:		Sd.Type = "終局Y";	Sd.Name	= "終局時";	Sd.Name2 = "地震時γ倍 Y左加力";	break;
			case BpCase.BPEYRG:		Sd.Type = "終局Y";	Sd.Name	= "終局時";	Sd.Name2 = "地震時γ倍 Y右加力";	break;
			case BpCase.BPEXLGS:	Sd.Type = "終局X";	Sd.Name	= "終局時";	Sd.Name2 = "地震時γ倍 多雪X左加力";	break;
			case BpCase.BPEXRGS:	Sd.Type = "終局X";	Sd.Name	= "終局時";	Sd.Name2 = "地震時γ倍 多雪X右加力";	break;
			case BpCase.BPEYLGS:	Sd.Type = "終局Y";	Sd.Name	= "終局時";	Sd.Name2 = "地震時γ倍 多雪Y左加力";	break;
			case BpCase.BPEYRGS:	Sd.Type = "終局Y";	Sd.Name	= "終局時";	Sd.Name2 = "地震時γ倍 多雪Y右加力";	break;
			case BpCase.BPUXL:		Sd.Type = "終局X";	Sd.Name	= "終局時";	Sd.Name2 = "X左加力";	break;
			case BpCase.BPUXR:		Sd.Type = "終局X";	Sd.Name	= "終局時";	Sd.Name2 = "X右加力";	break;
			case BpCase.BPUYL:		Sd.Type = "終局Y";	Sd.Name	= "終局時";	Sd.Name2 = "Y左加力";	break;
			case BpCase.BPUYR:		Sd.Type = "終局Y";	Sd.Name	= "終局時";	Sd.Name2 = "Y右加力";	break;
			}
		}
		/// <summary>
		/// Returns the number of UStress entries built, or 0 when Data is null. UStress is cleared
		/// first, so each call replaces the previous results rather than appending to them.
		/// </summary>
		public static int setDStressToUStress(CommonDesign Cmd, ref ISData Data){
			if (Data == null) { return 0; }
			Data.UStress.Clear();
			// An entry is converted only when isSTRESSFLAG_MARK accepts its flag and IsCaseTypeL
			// rejects its Type. Other entries are skipped, so the returned count can be lower than
			// DStress.Count.
			foreach(StressSetData p in Data.DStress){
				//---------------------
				//短期ひび割れ以外
				//---------------------
				if (ISBapp.isSTRESSFLAG_MARK(p.flag) && !STRESSTYPE.IsCaseTypeL(p.Type)) {
					//応力設定
					UStressSetData u = new UStressSetData();
					// Copies the labels so that checkDstress and checkHingeQstress can later match
					// this entry by Name and Name2.
					u.CopyNameFromSsData(p);
					//N
					double N = p.Ni * 1000;
					//許容せん断力の算出
					//地震時短期もBOPU（数値はQu=0に置き換えていた）
					if (STRESSTYPE.IsCaseTypeS(p.Type)) {
						// Q is the absolute shear scaled by 1000, the same scale checkDstress
						// applies. The signed Qxi is still passed to selectBOPorFriction, which
						// also receives u by reference.
						u.Q		= Math.Abs(p.Qxi)  * 1000.0;
						u.Qu	= Querkraft.selectBOPorFriction(Data, LoadCase.S, p.Type, p.Name2, N, p.Qxi, ref u);
					}else {
						u.Q		= Math.Abs(p.Qxi)  * 1000.0;
						// For the non-short-term entries, setUstress also fills N, Mpc, aMpc and
						// Mu, which checkUstress compares.
						u.Qu	= Querkraft.selectBOPorFriction(Data, LoadCase.U, p.Type, p.Name2, N, p.Qxi, ref u);
						setUstress(Cmd, Data, p, ref u);
					}
					Data.UStress.Add(u);
				}
			}
			return Data.UStress.Count;
		}
		/// <summary>
		/// Same conversion as setDStressToUStress, except that for non-short-term entries N, Mpc,
		/// aMpc and Mu are filled only when the column has no brace and is not a hinge type.
		/// Otherwise those fields keep the values a new UStressSetData starts with.
		/// </summary>
		public static int setDStressToUStress_Hinge(CommonDesign Cmd, ref ISData Data){
			if (Data == null) { return 0; }
			Data.UStress.Clear();
			foreach(StressSetData p in Data.DStress){
				//---------------------
				//短期ひび割れ以外
				//---------------------
				if (ISBapp.isSTRESSFLAG_MARK(p.flag) && !STRESSTYPE.IsCaseTypeL(p.Type)) {
					//応力設定
					UStressSetData u = new UStressSetData();
					u.CopyNameFromSsData(p);
					//N
					double N = p.Ni * 1000;
					//許容せん断力の算出
					//地震時短期もBOPU（数値はQu=0に置き換えていた）
					if (STRESSTYPE.IsCaseTypeS(p.Type)) {
						u.Q		= Math.Abs(p.Qxi)  * 1000.0;
						u.Qu	= Querkraft.selectBOPorFriction(Data, LoadCase.S, p.Type, p.Name2, N, p.Qxi, ref u);
					}else {
						u.Q		= Math.Abs(p.Qxi)  * 1000.0;
						u.Qu	= Querkraft.selectBOPorFriction(Data, LoadCase.U, p.Type, p.Name2, N, p.Qxi, ref u);
						// With a brace or a hinge type, only Q and Qu are set, and those are the
						// values checkHingeQstress compares.
						if(!Data.HasBrace && !Data.IsHingeType){
							setUstress(Cmd, Data, p, ref u);
						}
					}
					Data.UStress.Add(u);
				}
			}
			return Data.UStress.Count;
		}
		/// <summary>
		/// Computes the column's plastic moment capacity. Fu is the column steel strength times
		/// Cmd.RateF, and Mpc comes from GetMpc for the axis implied by the case type, scaled back
		/// by 10^6. aMpc multiplies Mpc by the steel's alpha factor, and Mu is the ultimate
		/// base-plate moment from getMyMu for the same axial force N.
		/// </summary>
		private static void setUstress(CommonDesign Cmd, ISData Data, StressSetData p, ref UStressSetData u){
			double N = p.Ni * 1000;
			double ac = 0.0;
			double zp = 0.0;
			//柱のタイプ取得
			getAcZp(Cmd, Data, p.Type, ref ac, ref zp);//芯材の断面積（ｍｍ）、塑性断面係数（立方ｍｍ）取得
			double Fu = GenSteel.GetColumnSteelF(Data.Clm.McstName) * Cmd.RateF;//Nmmの強度(limitForce[1,13] Column.MstengthNmmF)
			// GetMpc has already divided by 10^6 and taken the absolute value, so the net effect
			// is |getM|. For example, a raw −2.5e8 becomes 250 there and 2.5e8 here.
			double Mpc = GetMpc(Data, p.Type, Fu, N) * 1000.0 * 1000.0; // KNm→Nmm
			double aMpc = Mpc * GenSteel.GetColumnSteelAlpha(Data.Clm.McstName);
			u.N = N;
			u.Mpc = Mpc;
			u.aMpc = aMpc;
			u.Mu = getMyMu(Data, p.Type, N);
		}
		/// <summary>
		/// For H sections only zp is set, from Zpx on the strong axis or Zpy on the weak axis, and
		/// ac stays 0. Square and circular sections set both ac (An·100) and zp. Any other steel
		/// type leaves both at 0.
		/// </summary>
		private static void getAcZp(CommonDesign Cmd, ISData Data, string CaseType, ref double ac, ref double zp){  //引数はByRef
			if(ISbAppEx.IsHsection(Data.Clm.SteelType)){
				if(ISbAppEx.IsHsecStrong(Data.Clm.SteelType, CaseType)){		//H強軸方向
					zp = Data.StDB.Hsec.Zpx * 1000.0;
				}else{								//H弱軸方向
					zp = Data.StDB.Hsec.Zpy * 1000.0;
				}
			}else if(Data.Clm.SteelType == Column.Sq){
				ac = Data.StDB.Sq.An * 100.0;
				zp = Data.StDB.Sq.Zpx * 1000.0;
			}else if(Data.Clm.SteelType == Column.Cr){
				ac = Data.StDB.Cr.An * 100.0;
				zp = Data.StDB.Cr.Zp * 1000.0;
			}
		}
		/// <summary>
		/// Picks the SteelProfile routine by section: GetM for strong-axis H, square and circular
		/// sections, and GetM2 for weak-axis H sections. An unmatched steel type leaves getM at 0,
		/// so Mpc and aMpc become 0.
		/// </summary>
		private static double GetMpc(ISData Data, string CaseType, double Fu, double Ny){//戻り値は[N/mm^2]
			double getM = 0.0;
			if(ISbAppEx.IsHsection(Data.Clm.SteelType)){
				if(ISbAppEx.IsHsecStrong(Data.Clm.SteelType, CaseType)){		//H強軸方向
					SteelProfile.GetM(Data.StDB.Hsec, Fu, Ny, ref getM);
				}else{								//H弱軸方向
					SteelProfile.GetM2(Data.StDB.Hsec, Fu, Ny, ref getM);
				}
			}else if(Data.Clm.SteelType == Column.Sq){
				SteelProfile.GetM(Data.StDB.Sq, Fu, Ny, ref getM);
			}else if(Data.Clm.SteelType == Column.Cr){
				SteelProfile.GetM(Data.StDB.Cr, Fu, Ny, ref getM);
			}
			//強制的に正の数にする
			return Math.Abs(getM / 1000.0 / 1000.0);
		}
		//---------------------------------------------------------
		//主鉄筋数、規定応力度を解析結果に透過（DstressをUpdateする場合）
		//---------------------------------------------------------
		public static int checkDstress(ref ISData Data){
			if (Data == null) { return -1; }
			Log.checkDstressLog();
			foreach(StressSetData st in Data.DStress){
				//対象ケース_規定応力度への影響を除去
				st.flag &= 0xFFFFFFEFu;
				
				//DST別Q値をお膳立て
				UStressSetData u1 = System.Linq.Enumerable.FirstOrDefault(Data.UStress, u => u.Name == st.Name && u.Name2 == st.Name2);
				// Takes the first UStress entry with the same Name and Name2. If there is none, Qu
				// is 0, so any non-zero shear fails the short-term and ultimate checks.
				double Qu = (u1 != null) ? u1.Qu : 0.0;
				
				//DSTログ対応
				Log.checkDstressLog(st, u1);
				
				//判定
				st.flag |= checkDstress(Data, st.Type, st.Mxi*1000.0*1000.0, st.Ni*1000.0, st.Qxi*1000.0, Qu);//戻り値は判定ごとのエラーフラグ
			}
			return 0;
		}
		/// <summary>
		/// Returns the bit values for one case: 16 when within capacity, 1 when not, 256 when the
		/// axial check in checkStressS or checkStressU fails, and 0 for a type not listed here. Na
		/// and Ql come from GraphCalc.LimitedForce, and the capacity My comes from getMyMu using
		/// the same N.
		/// </summary>
		private static uint checkDstress(ISData Data, string CaseType, double M, double N, double Q, double Qu){
			uint f = 0u;

			double Na = 0.0;//短期時の断面耐力を出すための軸方向力
			double Ql = 0.0;
			GraphCalc.LimitedForce(Data, false, ref Na, ref Ql);
			
			//降伏値取得
			double My = getMyMu(Data, CaseType, N);
			//曲げ
			if (CaseType == "長期X") {
				f |= checkStressL(My, M);
			}else if (CaseType == "長期Y") {
				f |= checkStressL(My, M);
			}else if (CaseType == "短期" || CaseType == "短期X") {
				if (Data.Clm.slabXY.HasFlag(SlabRC.None)) {
					f |= checkStressS(My, Na, Qu, M, N, Q);
				}else {
					//直橋Y、スラブなしはFalseへ　橋脚Iなしおよび橋脚IIIあり別々に判定
					f |= checkStressS_SlabRC(My, Qu, M, N, Q);
				}
			}else if (CaseType == "短期Y") {
				if (Data.Clm.slabXY.HasFlag(SlabRC.None)) {
					//読み捨て用に各断面耐力は返さない
					f |= checkStressS(My, Na, Qu, M, N, Q);
				}else {
					//直橋Y、スラブなしはFalseへ　橋脚Iなしおよび橋脚IIIあり別々に判定
					f |= checkStressS_SlabRC(My, Qu, M, N, Q);
				}
			}else if (CaseType == "終局X") {
				// Ultimate types follow the same slab split, using checkStressU or
				// checkStressU_SlabRC.
				if (Data.Clm.slabXY.HasFlag(SlabRC.None)) {
					f |= checkStressU(My, Ql, Qu, M, N, Q);
				}else {
					//直橋Y、スラブなしはFalseへ　橋脚Iなしおよび橋脚IIIあり別々に判定
					f |= checkStressU_SlabRC(My, Qu, M, N, Q);
				}
			}else if (CaseType == "終局Y") {
				if (Data.Clm.slabXY.HasFlag(SlabRC.None)) {
					f |= checkStressU(My, Ql, Qu, M, N, Q);
				}else {
					//直橋Y、スラブなしはFalseへ　橋脚Iなしおよび橋脚IIIあり別々に判定
					f |= checkStressU_SlabRC(My, Qu, M, N, Q);
				}
			}
			return f;
		}
		//---------------------------------------------------------
		//断面耐力
		//---------------------------------------------------------
		private static double getMyMu(ISData Data, string CaseType, double N) {
			double My = 0.0;
			GraphCalc g = getBpParam(Data, CaseType);
			if (CaseType == "長期X" || CaseType == "長期Y") {
				// For example, Mcon 24 and FcMax 21 give F0 = 21.
				double F0 = Math.Min(Data.Clm.Mcon, Data.BpDB.FcMax);//G1-89,90 追加
				My = TelriLix.IS_Base_SC_fMy_SI(0, g.nboltno, g.nboltni, F0,
					g.F, g.B, g.D, g.Dt1, g.Dt2, g.AbL, g.ks, g.wl, N, Data.BpDB.code);
			}else if (CaseType == "短期" || CaseType == "短期X" || CaseType == "短期Y") {
				My = TelriLix.IS_Base_SC_fMy_SI(1, g.nboltno, g.nboltni, g.Fc,
					g.F, g.B, g.D, g.Dt1, g.Dt2, g.AbL, g.ks, g.wl, N, Data.BpDB.code);
			}else if (CaseType == "終局X" || CaseType == "終局Y") {
				Log.TelriLixCalc = false;											//IS
				My = TelriLix.IS_Base_SC_fMu_SI(g.nboltno, g.nboltni, g.Fc,
					g.F, g.B, g.D, g.Dt1, g.Dt2, g.AbU, g.k, g.w, N);
				Log.TelriLixCalc = false;											//IS
			}
			return Math.Abs(My);
		}
		/// <summary>
		/// Builds the base-plate parameters. H sections call getBpH with true for the strong axis
		/// and false for the weak axis, as decided by IsHsecStrong; all other sections use getBpCS.
		/// </summary>
		private static GraphCalc getBpParam(ISData Data, string CaseType) {
			GraphCalc GrpCls = new GraphCalc();
			if (ISbAppEx.IsHsection(Data.Clm.SteelType)) {
				if (ISbAppEx.IsHsecStrong(Data.Clm.SteelType, CaseType)) {
					GrpCls.getBpH(Data.BpDB, true);
				}else {
					GrpCls.getBpH(Data.BpDB, false);
				}
			}else {
				GrpCls.getBpCS(Data.BpDB);
			}
			return GrpCls;
		}
		//---------------------------------------------------------
		//ひび割れ判定
		//---------------------------------------------------------
		private static uint checkStressL(double My, double M) {
				// Passes (returns 16) only when |M| is strictly below My. With My = 50, M = −40
				// passes, while M = 50 returns 1.
				return (Math.Abs(M) < My) ? 16u : 1u;
		}
		
		/// <summary>
		/// The axial test runs first and returns 256 on its own, so a failing N hides the moment
		/// and shear result. A NaN N also returns 256, because the comparison is negated. After
		/// that, the repeated N &gt;= Na test is always true.
		/// </summary>
		private static uint checkStressS(double My, double Na, double Ql, double M, double N, double Q) {
			//圧縮応力チェック（橋脚Iの曲げ許容圧縮応力度）
			if (!(N >= Na)) { return 256u; }
			return (Math.Abs(M) < My && N >= Na && Math.Abs(Q) <= Ql) ? 16u : 1u;
		}
		/// <summary>
		/// Without the axial test, the result is only 16 or 1. Shear passes at equality (|Q| &lt;=
		/// Ql), while moment needs a strict inequality.
		/// </summary>
		private static uint checkStressS_SlabRC(double My, double Ql, double M, double N, double Q) {
			//圧縮応力チェックなし（橋脚III）スラブ軌条桁
			return (Math.Abs(M) < My && Math.Abs(Q) <= Ql) ? 16u : 1u;
		}
		/// <summary>
		/// Same structure as checkStressS, with Mu in place of My: 256 for a failing axial test,
		/// otherwise 16 or 1.
		/// </summary>
		private static uint checkStressU(double Mu, double Na, double Ql, double M, double N, double Q) {
			//圧縮応力チェック（橋脚Iのせん断許容圧縮応力度）
			if (!(N >= Na)) { return 256u; }
			return (Math.Abs(M) < Mu && N >= Na && Math.Abs(Q) <= Ql) ? 16u : 1u;
		}
		private static uint checkStressU_SlabRC(double Mu, double Ql, double M, double N, double Q) {
			//圧縮応力チェックなし（橋脚III）スラブ軌条桁
			return (Math.Abs(M) < Mu && Math.Abs(Q) <= Ql) ? 16u : 1u;
		}
		//------------------------------
		//Ustressの判定を行う
		//------------------------------
		public static void checkUstress(ref ISData Data){
			if (Data == null) { return; }
			//UStress
			foreach(UStressSetData u in Data.UStress){
				u.flag &= 0xFFFFFFEFu;
				u.flag |= (u.Q <= u.Qu)  ? 16u	: 0u;
				u.flag |= (u.Mu > u.aMpc)? 1u	: 0u;
			}
		}
		//------------------------------
		//Qストレスの判定を行う
		//------------------------------
		public static void checkHingeQstress(ref ISData Data){
			if (Data == null) { return; }
			foreach(UStressSetData u in Data.UStress){
				if (u.Name != "長期") {
					u.flag &= 0xFFFFFFEFu;
					if (u.Name == "短期") {
						u.flag |= (u.Q <= u.Qu) ? 16u : 0u;
					}else if (u.Name == "終局時") {
						u.flag |= (u.Q <= u.Qu) ? 16u : 0u;
					}
				}
			} 
		}
		//---------------------------------------------
		//Printだけの為に、stressNameLをそのまま利用可能化
		//---------------------------------------------
		public static int checkPrintMNDstress(ISData Data, string CaseType, double M, double N){
			if (Data == null) { return 0; }
			double My = getMyMu(Data, CaseType, N);
			int ret = 0;
			if (!(Math.Abs(M) < My)){
				ret++;
			}
			return ret;
		}
		/// <summary>
		/// Returns 1 when |Q| exceeds Qu or is NaN, and 0 otherwise. Data is only checked for null.
		/// </summary>
		public static int checkPrintQDstress(ISData Data, double Q, double Qu){
			if (Data == null) { return 0; }
			int ret = 0;
			if (!(Math.Abs(Q) <= Qu)){
				ret++;
			}
			return ret;
		}
		/// <summary>
		/// When isSTRESSFLAG_N_NG accepts the flag, it increments fNu for ultimate types and fNs
		/// for all others, and returns 1. Otherwise it returns 0 and leaves both counters alone.
		/// </summary>
		public static int checkPrintLAF(StressSetData SsData, ref int fNs, ref int fNu){
			if (SsData == null) { return 0; }
			int ret = 0;
			if (ISBapp.isSTRESSFLAG_N_NG(SsData.flag)) {
				if (SsData.Type == "終局X" || SsData.Type == "終局Y") {
					fNu++;
					ret++;
				}else {
					fNs++;
					ret++;
				}
			}
			return ret;
		}
	}// TelriLixStressSet
}//end of VALVONEX
