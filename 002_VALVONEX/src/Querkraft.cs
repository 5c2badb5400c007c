/*
 * Computes the shear a column base can carry for one load case. selectBOPorFriction creates an
 * instance and calls getParam, which loads base values for short-term (S) or ultimate (U) into
 * fields scaled by 1000. It then sums the BOP term and slab shear, computes friction resistance,
 * and returns the larger of the two. getBOP and getFrictionQrub read those fields, so getParam
 * must run first.
 */
namespace VALVONEX
{
	public class Querkraft
	{
		/// <summary>
		/// Fields are filled by getParam; for S only Ny and Ty are set, for U only Nu and Tu, and
		/// any field not set stays zero.
		/// </summary>
		double laf;
		double bop;
		double width;//鋼管せい:H形幅
		/// <summary>
		/// dir is 1 or 2 for H sections, 1 for square and round tubes, and stays 0 for other types.
		/// </summary>
		int dir;//強軸１、弱軸２
		double Ny;
		double Ty;
		double Nu;
		double Tu;
		int nbolt_no;
		int nbolt_ni;
		public Querkraft()
		{
			laf = 0d;
			bop = 0d;
			width = 0d;
			dir = 0;//0：クリア
			Ny = 0d;
			Ty = 0d;
			Nu = 0d;
			Tu = 0d;
			nbolt_no = 0;
			nbolt_ni = 0;
		}

		public static double selectBOPorFriction(ISData Data, LoadCase Lcase, string CaseType, string CaseName, double N, double Q, ref UStressSetData u)
		{
			if (Data == null) return -1d;
			// The three shear parts in u are reset so that stale values never survive a call.
			u.Qbop = 0d;
			u.Qrub = 0d;
			u.Qslab = 0d;

			//パラメータを読む
			Querkraft Qkraft = new Querkraft();
			Qkraft.getParam(Data, Lcase, CaseType);

			//BOP
			u.Qbop = Qkraft.getBOP(N);

			//スラブせん断力
			u.Qslab = Qkraft.getQslab(Data, Lcase, CaseType, CaseName, Q);

			//BOP+スラブ
			double Q1 = u.Qbop + u.Qslab;

			//摩擦
			u.Qrub = Qkraft.getFrictionQrub(Lcase, N);

			//大きい方を採用
			double Qs = Q1 >= u.Qrub ? Q1 : u.Qrub;

			log.Qselect(Lcase, Data.Clm.BpName, u, Qs);

			return Qs;
		}

		int getParam(ISData Data, LoadCase Lcase, string CaseType)
		{
			if (Data == null) return -1;
			switch (Lcase)
			{
				case LoadCase.S:
					getParamS(Data, CaseType);
					break;
				case LoadCase.U:
					getParamU(Data, CaseType);
					break;
				// Other load cases leave every parameter zero, so BOP, slab shear and friction all
				// come out 0.
				default:
					break;
			}

			//鋼管せいの取得
			if (Data.Clm.SteelType.IsHsection())
			{
				if (Data.Clm.SteelType.IsHsecStrong(CaseType))
				{
					//H形、荷重、強軸
					width = Data.StDB.Hsec.B;
					dir = 1;
				}
				else
				{
					//H形、荷重、弱軸
					width = Data.StDB.Hsec.H - Data.StDB.Hsec.t2 * 2;
					dir = 2;
				}
			}
			else if (Data.Clm.SteelType == Column.Sq)
			{
				//角形
				width = Data.StDB.Sq.Dx;
				dir = 1;
			}
			else if (Data.Clm.SteelType == Column.Cr)
			{
				//丸
				width = Data.StDB.Cr.D;
				dir = 1;
			}
			return 0;
		}

		//パラメータを読む
		int getParamS(ISData Data, string CaseType)
		{
			if (Data == null) return -1;

			if (Data.Clm.SteelType.IsHsection())
			{
				if (Data.Clm.SteelType.IsHsecStrong(CaseType))
				{
					//H形、短期、強軸
					laf = Data.BpDB.LAF_SaxisS;
					bop = Data.BpDB.BOP_SaxisS;
					Ny = Data.BpDB.Ny_axisS;
					Ty = Data.BpDB.Ty_axisS;
					nbolt_no = Data.BpDB.nbolt_noS;
					nbolt_ni = Data.BpDB.nbolt_niS;
				}
				else
				{
					//H形、短期、弱軸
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
				//角形ベース
				laf = Data.BpDB.LAF_SaxisS;
				bop = Data.BpDB.BOP_SaxisS;
				Ny = Data.BpDB.Ny_axisS;
				// For square bases, Ty is the sum of the Toy and Tiy values.
				Ty = Data.BpDB.Toy + Data.BpDB.Tiy;
				nbolt_no = Data.BpDB.nbolt_noS;
				nbolt_ni = Data.BpDB.nbolt_niS;
			}

			//単位換算（1000倍）
			laf *= 1000d;
			bop *= 1000d;
			Ny *= 1000d;
			Ty *= 1000d;
			return 0;
		}

		int getParamU(ISData Data, string CaseType)
		{
			if (Data == null) return -1;

			if (Data.Clm.SteelType.IsHsection())
			{
				//H形
				if (Data.Clm.SteelType.IsHsecStrong(CaseType))
				{
					//H形、終局、強軸
					laf = Data.BpDB.LAF_UaxisS;
					bop = Data.BpDB.BOP_UaxisS;
					Nu = Data.BpDB.Nu_axisS;
					Tu = Data.BpDB.Tu_axisS;
					nbolt_no = Data.BpDB.nbolt_noS;
					nbolt_ni = Data.BpDB.nbolt_niS;
				}
				else
				{
					//H形、終局、弱軸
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
				//角形ベース
				laf = Data.BpDB.LAF_UaxisS;
				bop = Data.BpDB.BOP_UaxisS;
				Nu = Data.BpDB.Nu_axisS;
				Tu = Data.BpDB.Tou + Data.BpDB.Tiu;
				nbolt_no = Data.BpDB.nbolt_noS;
				nbolt_ni = Data.BpDB.nbolt_niS;
			}

			//単位換算（1000倍）
			laf *= 1000d;
			bop *= 1000d;
			Nu *= 1000d;
			Tu *= 1000d;
			return 0;
		}

		double getBOP(double N)
		{
			double B = laf;
			double dBOP = bop;
			// BOP counts only when N reaches laf: with laf = 500,000, N = 600,000 gives bop, N =
			// 400,000 gives 0, and N equal to laf still gives bop.
			double QBOP = B > N ? 0d : dBOP;
			return QBOP;
		}

		double getQslab(ISData Data, LoadCase Lcase, string CaseType, string CaseName, double Q)
		{
			if (Data == null) return 0d;
			// Slab shear is zero unless considerSlabHs allows it and SlabHs is at least 100.
			if (!Data.Clm.considerSlabHs(CaseName, Q)) return 0d;
			if (Data.Clm.SlabHs < 100) return 0d;

			//A1の算出
			double A1 = 0d;
			if (Data.Clm.SteelType.IsHsection())
			{
				//H形の場合
				A1 = ISBRace.SlabA1(Data, dir, width);
			}
			else
			{
				//角形ベースの場合
				A1 = ISBRace.SlabA1(Data);
			}

			//スラブせん断力Qslabを算出
			double Qslab = 0d;
			switch (Lcase)
			{
				case LoadCase.S:
					// Example: SlabFc = 24 and A1 = 10,000 give 160,000 for S and 216,000 for U.
					Qslab = 2.0d / 3.0d * Data.Clm.SlabFc * A1;
					break;
				case LoadCase.U:
					Qslab = 0.9d * Data.Clm.SlabFc * A1;
					break;
			}

			log.Qslab(Lcase, Qslab, Lcase.ToStringEx() + ":" + CaseName + ":" + Data.Clm.SteelType);
			return Qslab;
		}

		double getFrictionQrub(LoadCase Lcase, double N)
		{
			//Qrubの算出（摩擦を考慮して負担できるせん断力Qrub）
			double Ny_temp = Ny;//[N]
			double Ty_temp = Ty;//[N]
			double Nu_temp = Nu;//[N]
			double Tu_temp = Tu;//[N]
			double Qrub = 0d;
			// Any other load case leaves Qrub at 0.
			if (Lcase == LoadCase.S)
			{
				Qrub = calcQfy(N, Ny_temp, Ty_temp);
				log.checkFrictionQrub(Lcase, N, Ny_temp, Ty_temp);
			}
			else if (Lcase == LoadCase.U)
			{
				Qrub = calcQfu(N, Nu_temp, Tu_temp);
				log.checkFrictionQrub(Lcase, N, Nu_temp, Tu_temp);
			}
			return Qrub;
		}

		//摩擦力Qfの算定(短期)：架安指11.8
		double calcQfy(double N, double Ny, double Ty)
		{
			double Qfy = 0d;
			// Three zones: N in (Ny−Ty, Ny] gives 0.4·Ny, N in (−Ty, Ny−Ty] gives 0.4·(N+Ty), and
			// anything else gives 0. With Ny = 1000 and Ty = 400: N = 800 gives 400, N = 200 gives
			// 240, and N = 600 gives 400 in either form.
			if (Ny >= N && N > Ny - Ty)
			{
				Qfy = 0.4d * Ny;
			}
			else if (Ny - Ty >= N && N > -Ty)
			{
				Qfy = 0.4d * (N + Ty);
			}
			return Qfy;
		}

		//摩擦力Qfの算定(終局)：架安指11.9
		double calcQfu(double N, double Nu, double Tu)
		{
			double Nfu = 0d;
			// Same zones as calcQfy with factor 0.5: Nu = 1000 and Tu = 400 with N = 200 gives
			// 300.
			if (Nu >= N && N > Nu - Tu)
			{
				Nfu = 0.5d * Nu;
			}
			else if (Nu - Tu >= N && N > -Tu)
			{
				Nfu = 0.5d * (N + Tu);
			}
			return Nfu;
		}

		//摩擦力Qfの算定(短期)：指針16年8月の説明
		double calcQfy_20160805(double N, double Ny, double Ty)
		{
			double Qfy = 0d;
			// Differs from calcQfy only in the first zone, which scales N instead of Ny.
			if (Ny >= N && N > Ny - Ty)
			{
				Qfy = 0.4d * N;
			}
			else if (Ny - Ty >= N && N > -Ty)
			{
				Qfy = 0.4d * (N + Ty);
			}
			return Qfy;
		}

		//摩擦力Qfの算定(終局)：指針16年8月の説明
		double calcQfu_20160805(double N, double Nu, double Tu)
		{
			double Nfu = 0d;
			// Differs from calcQfu only in the first zone, which scales N instead of Nu.
			if (Nu >= N && N > Nu - Tu)
			{
				Nfu = 0.5d * N;
			}
			else if (Nu - Tu >= N && N > -Tu)
			{
				Nfu = 0.5d * (N + Tu);
			}
			return Nfu;
		}
	}
}
