/*
 * Maps brace stress results into a joint's data and builds the joint's ordered list of load cases
 * for the check. checkBraceData walks each stress list in the analysis input and routes every
 * entry by its horizontal angle into one of four directional brace sets (XR, XL, YU, YD). When at
 * least one routed entry carries a nonzero force, it then derives each set's geometry from the
 * first stressed brace that set holds. ProcessStressBrace separately empties Data.DStress and
 * refills it with long-term, short-term and ultimate cases, choosing which inherited builders to
 * call by snow type, short-load flags and design route. All methods are static and share state
 * only through the ISData passed in.
 */
namespace VALVONEX
{
    /// <summary>
    /// ブレース検定時の構造解析結果の取り扱い
    /// </summary>
    public class ISBRaseStress : ISBRaceStressSet
    {
        #region Method

        /// <summary>
        /// 接合部作成時に構造解析結果格納構造体に解析データをセットする
        /// </summary>
        /// <param name="Data">接合部データ格納構造体</param>
        /// <returns>解析結果の有無
        /// true:解析結果あり
        /// false:解析結果なし</returns>
        public static bool checkBraceData(BaseStressData BsData, ref ISData Data)
        {
            // Returns true only when checkBraceSetData found a nonzero force; only then does
            // setBraceData(Data) run, so geometry is derived from the stress data just
            // distributed. The return code of setBraceData is not checked.
            if (BsData == null)
            {
                return false;
            }

            // res ends equal to the result of checkBraceSetData; a false result still leaves every
            // entry it distributed in place, just without computing geometry.
            bool res = false;
            //解析結果格納構造体にデータをセット
            if (checkBraceSetData(BsData, ref Data))
            {
                res = true;
                setBraceData(Data);
            }
            else
            {
                res = false;
            }
            return res;
        }

        /// <summary>
        /// 接合部作成時に構造解析結果格納構造体に解析データをセットする
        /// </summary>
        /// <param name="Data">接合部データ格納構造体</param>
        /// <returns>解析結果の有無
        /// true:解析結果あり
        /// false:解析結果なし</returns>
        private static bool checkBraceSetData(BaseStressData BsData, ref ISData Data)
        {
            if(BsData==null)
            {
                return false;
            }
            // hasbrace starts false and is passed by ref through all sixteen distribution calls;
            // setBraceSet only ever raises it, so it ends true if any single routed entry in any
            // list has a nonzero force.
            bool hasbrace = false;
            // The column steel type is read once and handed to every call, so Data.Clm must be
            // non-null before this runs.
            Column SteelType = Data.Clm.SteelType;
            //検討方向-X
            setBraceDataDirX(BsData.BrLLX, SteelType, ref hasbrace,
                             ref Data.BrDataXR.brLLX, ref Data.BrDataXL.brLLX,
                             ref Data.BrDataYU.brLLX, ref Data.BrDataYD.brLLX);
            // Each stress list writes into the same-named slot of all four directional sets, e.g.
            // BsData.BrLLY entries land in brLLY of XR, XL, YU or YD depending on each entry's
            // angle; X-named lists go through the DirX helper and Y-named lists through the DirY
            // helper.
            setBraceDataDirY(BsData.BrLLY, SteelType, ref hasbrace,
                             ref Data.BrDataXR.brLLY, ref Data.BrDataXL.brLLY,
                             ref Data.BrDataYU.brLLY, ref Data.BrDataYD.brLLY);
            setBraceDataDirX(BsData.BrEXL, SteelType, ref hasbrace,
                             ref Data.BrDataXR.brEXL, ref Data.BrDataXL.brEXL,
                             ref Data.BrDataYU.brEXL, ref Data.BrDataYD.brEXL);
            setBraceDataDirX(BsData.BrEXR, SteelType, ref hasbrace,
                             ref Data.BrDataXR.brEXR, ref Data.BrDataXL.brEXR,
                             ref Data.BrDataYU.brEXR, ref Data.BrDataYD.brEXR);
            setBraceDataDirY(BsData.BrEYL, SteelType, ref hasbrace,
                             ref Data.BrDataXR.brEYL, ref Data.BrDataXL.brEYL,
                             ref Data.BrDataYU.brEYL, ref Data.BrDataYD.brEYL);
            setBraceDataDirY(BsData.BrEYR, SteelType, ref hasbrace,
                             ref Data.BrDataXR.brEYR, ref Data.BrDataXL.brEYR,
                             ref Data.BrDataYU.brEYR, ref Data.BrDataYD.brEYR);
            setBraceDataDirX(BsData.BrWXL, SteelType, ref hasbrace,
                             ref Data.BrDataXR.brWXL, ref Data.BrDataXL.brWXL,
                             ref Data.BrDataYU.brWXL, ref Data.BrDataYD.brWXL);
            setBraceDataDirX(BsData.BrWXR, SteelType, ref hasbrace,
                             ref Data.BrDataXR.brWXR, ref Data.BrDataXL.brWXR,
                             ref Data.BrDataYU.brWXR, ref Data.BrDataYD.brWXR);
            setBraceDataDirY(BsData.BrWYL, SteelType, ref hasbrace,
                             ref Data.BrDataXR.brWYL, ref Data.BrDataXL.brWYL,
                             ref Data.BrDataYU.brWYL, ref Data.BrDataYD.brWYL);
            setBraceDataDirY(BsData.BrWYR, SteelType, ref hasbrace,
                             ref Data.BrDataXR.brWYR, ref Data.BrDataXL.brWYR,
                             ref Data.BrDataYU.brWYR, ref Data.BrDataYD.brWYR);
            setBraceDataDirX(BsData.BrLSX, SteelType, ref hasbrace,
                             ref Data.BrDataXR.brLSX, ref Data.BrDataXL.brLSX,
                             ref Data.BrDataYU.brLSX, ref Data.BrDataYD.brLSX);
            setBraceDataDirY(BsData.BrLSY, SteelType, ref hasbrace,
                             ref Data.BrDataXR.brLSY, ref Data.BrDataXL.brLSY,
                             ref Data.BrDataYU.brLSY, ref Data.BrDataYD.brLSY);
            setBraceDataDirX(BsData.BrUXL, SteelType, ref hasbrace,
                             ref Data.BrDataXR.brUXL, ref Data.BrDataXL.brUXL,
                             ref Data.BrDataYU.brUXL, ref Data.BrDataYD.brUXL);
            setBraceDataDirX(BsData.BrUXR, SteelType, ref hasbrace,
                             ref Data.BrDataXR.brUXR, ref Data.BrDataXL.brUXR,
                             ref Data.BrDataYU.brUXR, ref Data.BrDataYD.brUXR);
            setBraceDataDirY(BsData.BrUYL, SteelType, ref hasbrace,
                             ref Data.BrDataXR.brUYL, ref Data.BrDataXL.brUYL,
                             ref Data.BrDataYU.brUYL, ref Data.BrDataYD.brUYL);
            setBraceDataDirY(BsData.BrUYR, SteelType, ref hasbrace,
                             ref Data.BrDataXR.brUYR, ref Data.BrDataXL.brUYR,
                             ref Data.BrDataYU.brUYR, ref Data.BrDataYD.brUYR);
            // False both when every list was empty and when all routed entries had zero Ni, Mxi,
            // Qxi, Myi and Qyi; entries whose angle matched no direction never count.
            return hasbrace;
        }

        /// <summary>
        /// 接合部作成時に構造解析結果格納構造体に解析データをセットする
        /// </summary>
        private static void setBraceDataDirX(System.Collections.Generic.List<StressSetData> BraceList,Column SteeHType,ref bool HasBrace,
                                             ref BraceData BsDataXR, ref BraceData BsDataXL,
                                             ref BraceData BsDataYU, ref BraceData BsDataYD)
        {
            // Walks the list in order; foreach throws on a null list, so every BsData list must
            // exist, even if empty.
            foreach (StressSetData SsData in BraceList)
            {
                setBraceSet(SsData, brace.DirX, SteeHType,ref HasBrace,
                            ref BsDataXR, ref BsDataXL, ref BsDataYU, ref BsDataYD);
            }
        }

        /// <summary>
        /// 接合部作成時に構造解析結果格納構造体に解析データをセットする
        /// </summary>
        private static void setBraceDataDirY(System.Collections.Generic.List<StressSetData> BraceList, Column SteeHType, ref bool HasBrace,
                                             ref BraceData BsDataXR, ref BraceData BsDataXL,
                                             ref BraceData BsDataYU, ref BraceData BsDataYD)
        {
            // Same walk as the X helper with brace.DirY passed on; which set an entry lands in is
            // still decided by that entry's angle inside setBraceSet.
            foreach (StressSetData SsData in BraceList)
            {
                setBraceSet(SsData, brace.DirY, SteeHType, ref HasBrace,
                            ref BsDataXR, ref BsDataXL, ref BsDataYU, ref BsDataYD);
            }
        }

        /// <summary>
        /// 接合部作成時に構造解析結果格納構造体に解析データをセットする
        /// </summary>
        private static int setBraceSet(StressSetData SsData, brace Direction, Column SteeHType, ref bool HasBrace,
                                       ref BraceData BsDataXR, ref BraceData BsDataXL,
                                       ref BraceData BsDataYU, ref BraceData BsDataYD)
        {
            // A null entry is skipped with -1 and does not affect HasBrace; the callers ignore the
            // return value.
            if (SsData == null)
            {
                return -1;
            }
            // Routing uses exact floating-point equality on thetaH: 0 goes to XR, 180 to XL, 90 to
            // YU and -90 to YD. A value such as 179.9 or 270 matches none of these and falls to
            // the final else.
            if (0.0 == SsData.thetaH)
            {
                setBraceData(SsData, ref BsDataXR);
            }
            else if (180.0 == SsData.thetaH)
            {
                setBraceData(SsData, ref BsDataXL);
            }
            else if (90.0 == SsData.thetaH)
            {
                setBraceData(SsData, ref BsDataYU);
            }
            else if (-90.0 == SsData.thetaH)
            {
                setBraceData(SsData, ref BsDataYD);
            }
            else
            {
                // Unrouted angles return before the force check, so such an entry is neither
                // stored nor able to set HasBrace.
                return -1;
            }
            // Once HasBrace is true the check is skipped and it is never reset here. Example: an
            // entry with Ni = 0, Mxi = 0, Qxi = 0, Myi = 0 and Qyi = 12.5 sets it to true; an
            // entry with all five at 0 is stored but leaves it false.
            if (!HasBrace)
            {
                if (SsData.Ni != 0 || SsData.Mxi != 0 || SsData.Qxi != 0 || SsData.Myi != 0 || SsData.Qyi != 0)
                {
                    HasBrace = true;
                }
            }
            return 0;
        }

        /// <summary>
        /// 接合部作成時に構造解析結果格納構造体に解析データをセットする
        /// </summary>
        private static int setBraceData(StressSetData SsData, ref BraceData BrData)
        {
            // Returns -1 for a null entry, though setBraceSet has already excluded null before
            // calling.
            if (SsData == null)
            {
                return -1;
            }
            // The entry is first appended to the slot's stress collection and then converted into
            // the slot's brace fields with the flag true; both calls act on the slot the caller
            // passed by ref.
            BrData.AddStressSetData(SsData);
            BrData.StressSetDataToBraceData(SsData, true);
            return 0;
        }

        /// <summary>
        /// 接合部作成時に構造解析結果格納構造体に解析データをセットする
        /// </summary>
        /// <param name="Data">接合部データ格納構造体</param>
        public static int setBraceData(ISData Data)
        {
            // Returns -1 for null Data; otherwise always 0, whatever csvToBrace reports for each
            // set.
            if (Data == null)
            {
                return -1;
            }
            double L2x, L2y;
            L2x = L2y = 0.0;
            // L2x and L2y start at zero and are filled from the column steel type and the
            // base-plate values AB_c1 and AB_c2, so Data.BpDB must be set before this runs.
            ISBRace.getL2XY(Data.Clm.SteelType, Data.BpDB.AB_c1, Data.BpDB.AB_c2, ref L2x, ref L2y);

            //ブレース長さ
            csvToBrace(L2x, brace.DirX, ref Data.BrDataXR);
            // Like XR above, XL uses L2x with the X span; YU and YD below use L2y with the Y span.
            // A set with no stressed slot is left unchanged because csvToBrace returns early.
            csvToBrace(L2x, brace.DirX, ref Data.BrDataXL);
            csvToBrace(L2y, brace.DirY, ref Data.BrDataYU);
            csvToBrace(L2y, brace.DirY, ref Data.BrDataYD);
            return 0;
        }

        /// <summary>
        /// ブレースの取得データを設定する
        /// </summary>
        /// <param name="L2">スパン長さ</param>
        /// <param name="b">方向</param>
        /// <param name="Bs">設定先のブレースセット構造体</param>
        /// <returns>設定結果 0:正常 -1:異常</returns>
        public static int csvToBrace(double L2, brace b, ref BraceSet Bs)
        {
            // Returns -1 without touching Bs when Bs is null or when none of its sixteen slots has
            // stress.
            if (Bs == null)
            {
                return -1;
            }
            // Geometry comes from one representative slot only, the first stressed one in
            // getBraceData's fixed order; the other slots of the same set don't contribute.
            BraceData Br = getBraceData(Bs);
            if (!Br.hasStress)
            {
                //ブレース情報がない場合は処理しない
                return -1;
            }
            //ブレース取り込み
            Bs.thetaV = Br.thetaV;  //ブレース鉛直角[rad]
            // zh and the L1 values are scaled by 1000, e.g. zh = 0.15 gives h = 150 and L1XtoUD =
            // 0.4 gives L1 = 400; thetaV is copied unscaled.
            Bs.h = Br.zh * 1000.0; //ブレースとＨ形鋼中心の距離
            // DirX sets take the brace's L1XtoUD and DirY sets its L1YtoLR; any other brace value
            // leaves Bs.L1 as it was before the call.
            switch (b)      //ブレースと柱中心軸間の距離
            {
                case brace.DirX:
                    Bs.L1 = Br.L1XtoUD * 1000.0;     //X方向のスパン長さ
                    break;
                case brace.DirY:
                    Bs.L1 = Br.L1YtoLR * 1000.0;     //Y方向のスパン長さ
                    break;
            }
            // delta must be computed after the switch because it reads the L1 just set; L2 is the
            // span value that setBraceData obtained from getL2XY.
            Bs.delta = ISBRace.Delta(Bs.L1, L2);		//床へのめり込み深さ[m]
            return 0;
        }

        /// <summary>
        /// 応力のあるブレースデータを取得する
        /// </summary>
        /// <param name="Bs">ブレースセット構造体</param>
        /// <returns>最初に見つかった応力のあるブレースデータ</returns>
        public static BraceData getBraceData(BraceSet Bs)
        {
            // This default instance is returned only when no slot has stress; csvToBrace handles
            // that case by checking hasStress on the result.
            BraceData B = new BraceData();
            // Slots are tried in a fixed priority: LLX and LLY, then EXL to EYR, WXL to WYR, LSX
            // and LSY, and finally UXL to UYR. The first slot whose hasStress is true wins, e.g.
            // if only brWYL and brUXR have stress, brWYL is returned.
            if (Bs.brLLX.hasStress)
            {
                B = Bs.brLLX;
            }
            else if (Bs.brLLY.hasStress)
            {
                B = Bs.brLLY;
            }
            else if (Bs.brEXL.hasStress)
            {
                B = Bs.brEXL;
            }
            else if (Bs.brEXR.hasStress)
            {
                B = Bs.brEXR;
            }
            else if (Bs.brEYL.hasStress)
            {
                B = Bs.brEYL;
            }
            else if (Bs.brEYR.hasStress)
            {
                B = Bs.brEYR;
            }
            else if (Bs.brWXL.hasStress)
            {
                B = Bs.brWXL;
            }
            else if (Bs.brWXR.hasStress)
            {
                B = Bs.brWXR;
            }
            else if (Bs.brWYL.hasStress)
            {
                B = Bs.brWYL;
            }
            else if (Bs.brWYR.hasStress)
            {
                B = Bs.brWYR;
            }
            else if (Bs.brLSX.hasStress)
            {
                B = Bs.brLSX;
            }
            else if (Bs.brLSY.hasStress)
            {
                B = Bs.brLSY;
            }
            else if (Bs.brUXL.hasStress)
            {
                B = Bs.brUXL;
            }
            else if (Bs.brUXR.hasStress)
            {
                B = Bs.brUXR;
            }
            else if (Bs.brUYL.hasStress)
            {
                B = Bs.brUYL;
            }
            else if (Bs.brUYR.hasStress)
            {
                B = Bs.brUYR;
            }
            return B;
        }

        /// <summary>
        /// 構造解析結果をセットする
        /// </summary>
        /// <param name="Cmd">共通入力条件</param>
        /// <param name="Data">接合部格納構造体</param>
        /// <returns>0:正常、-1:異常</returns>
        public static int ProcessStressBrace(CommonDesign Cmd, ref ISData Data)
        {
            // Returns -1 only for null Data; after that it always returns 0.
            if (Data == null)
            {
                return -1;
            }
            // DStress is emptied first, so each call rebuilds the case list from scratch rather
            // than appending to an earlier run.
            Data.DStress.Clear();

            // The three steps append in order: long-term, short-term, then ultimate cases. ret is
            // overwritten by each step and not inspected, so a -1 from one step, such as missing
            // BsData or no earthquake flag, does not stop the steps after it.
            int ret;
            //長期
            ret = setLongStress(Cmd, ref Data);
            //短期
            ret = setShortStress(Cmd, ref Data);
            //終局
            ret = setUStress(Cmd, ref Data);
            return 0;
        }

        /// <summary>
        ///  鉛直荷重時解析結果を読み込む
        /// </summary>
        /// <param name="Cmd">共通入力条件</param>
        /// <param name="Data">ISデータ</param>
        /// <returns>設定結果 0:正常 -1:異常</returns>
        private static int setLongStress(CommonDesign Cmd, ref ISData Data)
        {
            // With no BsData nothing is added and -1 is returned; setShortStress and setUStress
            // repeat this same check.
            if (Data.BsData == null)
            {
                return -1;
            }
            //鉛直荷重時
            //設定
            StressSetData SsData = setBRLLX(Data);
            // Each builder from the base class may return null, in which case that case is simply
            // left out of DStress; the same pattern follows every builder call in this class.
            if (SsData != null)
            {
                Data.DStress.Add(SsData);
            }
            //設定
            SsData = setBRLLY(Data);
            if (SsData != null)
            {
                Data.DStress.Add(SsData);
            }
            //鉛直地震時荷重欄が大地震時
            if (Cmd.LsType == Snow.Large)
            {
                //積雪重量0.7Ｓ
                double Ls = Cmd.LsAlp1;
                //X方向立面フレーム
                SsData = setBRLLXS(Data, Ls);
                // The two snow-combined cases are added only when LsType is Snow.Large and use
                // LsAlp1; any other LsType adds nothing beyond the two cases above.
                if (SsData != null)
                {
                    Data.DStress.Add(SsData);
                }
                //Y方向立面フレーム
                SsData = setBRLLYS(Data, Ls);
                if (SsData != null)
                {
                    Data.DStress.Add(SsData);
                }
            }
            else
            {
                //中地震、小地震の場合は処理なし。
            }
            return 0;
        }

        /// <summary>
        ///  水平荷重時解析結果を読み込み
        /// </summary>
        /// <param name="Cmd">条件</param>
        /// <param name="Data">取得データ</param>
        /// <returns>0:正常、-1:異常</returns>
        private static int setShortStress(CommonDesign Cmd, ref ISData Data)
        {
            if (Data.BsData == null)
            {
                return -1;
            }
            //水平地震荷重
            if (Cmd.LwType.HasFlag(ShortLoad.Eearth))
            {
                // Each ShortLoad flag is tested on its own, so any combination may be set, and
                // cases are appended in the order earthquake, wind, snow. With no flag set nothing
                // is added, but 0 is still returned.
                setShort_E(Cmd, ref Data);
            }
            //暴風荷重
            if (Cmd.LwType.HasFlag(ShortLoad.Wind))
            {
                setShort_W(Cmd, ref Data);
            }
            //積雪時荷重
            if (Cmd.LwType.HasFlag(ShortLoad.Snow))
            {
                setShort_S(Cmd, ref Data);
            }
            return 0;
        }

        /// <summary>
        /// 短期地震時荷重の設定
        /// </summary>
        /// <param name="Cmd">計算条件</param>
        /// <param name="Data">計算結果格納先</param>
        private static void setShort_E(CommonDesign Cmd, ref ISData Data)
        {
            // Only Design.Route2 takes the eta-factored builders; every other route, including
            // Route12 and Route3, goes to setShort_E_Route13.
            if (Cmd.Route == Design.Route2)
            {
                //平成19年国土交通省告示793号
                setShort_E_Route2(Cmd, ref Data);
            }
            else
            {
                //平成13年国土交通省告示　第1024号　（ルート1,2）
                setShort_E_Route13(Cmd, ref Data);
            }
            return;

        }

        /// <summary>
        /// 検討条件データを基に地震時のブレース欄データを作成し
        /// 指定された計算結果格納用に格納する。
        /// </summary>
        /// <param name="Cmd">共通検討条件</param>
        /// <param name="Data">計算結果格納用</param>
        private static void setShort_E_Route13(CommonDesign Cmd, ref ISData Data)
        {
            //大地震がどうかの確認します。
            if (Cmd.LsType == Snow.Large)
            {
                //積雪重量
                double Ls = Cmd.LsAlp2;

                //X方向立面フレーム
                StressSetData SsData = setBREXLS(Data, Ls);
                // Large uses LsAlp2, not the LsAlp1 used for the long-term snow cases, and adds
                // the cases in XL, XR, YL, YR order.
                if (SsData != null)
                {
                    Data.DStress.Add(SsData);
                }
                SsData = setBREXRS(Data, Ls);
                if (SsData != null)
                {
                    Data.DStress.Add(SsData);
                }
                //Y方向立面フレーム
                SsData = setBREYLS(Data, Ls);
                if (SsData != null)
                {
                    Data.DStress.Add(SsData);
                }
                SsData = setBREYRS(Data, Ls);
                if (SsData != null)
                {
                    Data.DStress.Add(SsData);
                }
            }
            else if (Cmd.LsType == Snow.Medium)
            {
                //X方向立面フレーム
                StressSetData SsData = setBREXL(Data);
                // Medium adds the four cases without a snow value; an LsType other than Large or
                // Medium adds no earthquake cases at all.
                if (SsData != null)
                {
                    Data.DStress.Add(SsData);
                }
                SsData = setBREXR(Data);
                if (SsData != null)
                {
                    Data.DStress.Add(SsData);
                }
                //Y方向立面フレーム
                SsData = setBREYL(Data);
                if (SsData != null)
                {
                    Data.DStress.Add(SsData);
                }
                SsData = setBREYR(Data);
                if (SsData != null)
                {
                    Data.DStress.Add(SsData);
                }
            }
            return;
        }

        /// <summary>
        /// 検討条件データを基に地震時のブレース欄データを作成し
        /// 指定された計算結果格納用に格納する。
        /// </summary>
        /// <param name="Cmd">共通検討条件</param>
        /// <param name="Data">計算結果格納用</param>
        private static void setShort_E_Route2(CommonDesign Cmd, ref ISData Data)
        {
            // etaX is passed only to the XL and XR builders and etaY only to the YL and YR
            // builders, in both snow branches below.
            double etaX = Cmd.BrEtaX;
            double etaY = Cmd.BrEtaY;

            if (Cmd.LsType == Snow.Large)
            {
                //積雪重量0.7Ｓ
                double Ls = Cmd.LsAlp2;
                //X方向立面フレーム
                StressSetData SsData = setBREXLETAS(Data, Ls, etaX);
                // Same LsAlp2 and same XL, XR, YL, YR order as in setShort_E_Route13, with each
                // direction's eta passed in addition.
                if (SsData != null)
                {
                    Data.DStress.Add(SsData);
                }
                SsData = setBREXRETAS(Data, Ls, etaX);
                if (SsData != null)
                {
                    Data.DStress.Add(SsData);
                }
                //Y方向立面フレーム
                SsData = setBREYLETAS(Data, Ls, etaY);
                if (SsData != null)
                {
                    Data.DStress.Add(SsData);
                }
                SsData = setBREYRETAS(Data, Ls, etaY);
                if (SsData != null)
                {
                    Data.DStress.Add(SsData);
                }
            }
            else if (Cmd.LsType == Snow.Medium)
            {
                //X方向立面フレーム
                StressSetData SsData = setBREXLETA(Data, etaX);
                // As in setShort_E_Route13, LsType values other than Large and Medium leave this
                // method without adding cases.
                if (SsData != null)
                {
                    Data.DStress.Add(SsData);
                }
                SsData = setBREXRETA(Data, etaX);
                if (SsData != null)
                {
                    Data.DStress.Add(SsData);
                }
                //Y方向立面フレーム
                SsData = setBREYLETA(Data, etaY);
                if (SsData != null)
                {
                    Data.DStress.Add(SsData);
                }
                SsData = setBREYRETA(Data, etaY);
                if (SsData != null)
                {
                    Data.DStress.Add(SsData);
                }
            }
            return;
        }

        /// <summary>
        /// 検討条件データを基に暴風時のブレース欄データを作成し
        /// 指定された計算結果格納用に格納する。
        /// </summary>
        /// <param name="Cmd">共通検討条件</param>
        /// <param name="Data">計算結果格納用</param>
        private static void setShort_W(CommonDesign Cmd, ref ISData Data)
        {
            StressSetData SsData;
            // The four plain wind cases are added for every LsType; only the snow-combined cases
            // below depend on LsType.
            SsData = setBRWXL(Data);
            if (SsData != null)
            {
                Data.DStress.Add(SsData);
            }
            SsData = setBRWXR(Data);
            if (SsData != null)
            {
                Data.DStress.Add(SsData);
            }
            SsData = setBRWYL(Data);
            if (SsData != null)
            {
                Data.DStress.Add(SsData);
            }
            SsData = setBRWYR(Data);
            if (SsData != null)
            {
                Data.DStress.Add(SsData);
            }

            //暴風時荷重欄が大地震時
            if (Cmd.LsType == Snow.Large)
            {
                // Large adds four more wind cases combined with LsAlp2, after the plain ones;
                // Medium and any other LsType add none.
                double Ls = Cmd.LsAlp2;
                //X方向立面フレーム
                SsData = setBRWXLS(Data, Ls);
                if (SsData != null)
                {
                    Data.DStress.Add(SsData);
                }
                SsData = setBRWXRS(Data, Ls);
                if (SsData != null)
                {
                    Data.DStress.Add(SsData);
                }
                //Y方向立面フレーム
                SsData = setBRWYLS(Data, Ls);
                if (SsData != null)
                {
                    Data.DStress.Add(SsData);
                }
                SsData = setBRWYRS(Data, Ls);
                if (SsData != null)
                {
                    Data.DStress.Add(SsData);
                }
            }
            else if (Cmd.LsType == Snow.Medium)
            {
                //中地震時は処理しない。
            }
        }

        /// <summary>
        /// 短期積雪荷重時
        /// </summary>
        private static void setShort_S(CommonDesign Cmd, ref ISData Data)
        {
            // Adds the two snow cases whatever LsType or route is set.
            StressSetData SsData = setBRLSX(Data);
            if (SsData != null)
            {
                Data.DStress.Add(SsData);
            }
            SsData = setBRLSY(Data);
            if (SsData != null)
            {
                Data.DStress.Add(SsData);
            }
            return;
        }

        /// <summary>
        /// 終局時解析結果を読み込み
        /// </summary>
        /// <returns>0:正常、-1:異常</returns>
        private static int setUStress(CommonDesign Cmd, ref ISData Data)
        {
            if (Data.BsData == null)
            {
                return -1;
            }
            // Ultimate cases require the earthquake flag; without it -1 is returned and nothing is
            // added, although ProcessStressBrace ignores that code.
            if (!Cmd.LwType.HasFlag(ShortLoad.Eearth))
            {
                return -1;
            }

            // Route12 and Route2 share the gamma-factored path; Route3 uses the unfactored U
            // builders, and any other route adds nothing while still returning 0.
            if (Cmd.Route == Design.Route12 || Cmd.Route == Design.Route2)
            {
                //平成19年国土交通省告示793号
                //No2導入により計算からcsv取得に仕様変更
                //平成13年国土交通省告示　第1024号　（ルート1,2）と行っていることは一緒
                setUStress_Route2(Cmd, ref Data);
                return 0;
            }
            else if (Cmd.Route == Design.Route3)
            {
                setUStress_Route3(ref Data);
            }
            return 0;
        }

        /// <summary>
        /// 構造解析結果は終局検討ルート2の場合とルート3の場合の異なる。
        /// モデル立面図は弾性計算では短スパンモードを考慮した応力算定モデルと考えられるため
        /// 検討条件がルート２の場合短スパンと同じ応力予測モデルを使用する。
        /// </summary>
        /// <param name="Data">接合部格納構造体</param>
        private static void setUStress_Route2(CommonDesign Cmd, ref ISData Data)
        {
            // gamx goes to the X builders and gamy to the Y builders, both here and in the
            // snow-combined cases below.
            double gamx = Cmd.BpGamX;
            double gamy = Cmd.BpGamY;
            StressSetData SsData = setBREXLG(Data, gamx);
            if (SsData != null)
            {
                Data.DStress.Add(SsData);
            }
            SsData = setBREXRG(Data, gamx);
            if (SsData != null)
            {
                Data.DStress.Add(SsData);
            }
            SsData = setBREYLG(Data, gamy);
            if (SsData != null)
            {
                Data.DStress.Add(SsData);
            }
            SsData = setBREYRG(Data, gamy);
            if (SsData != null)
            {
                Data.DStress.Add(SsData);
            }

            //鉛直地震時荷重欄が大地震時
            if (Cmd.LsType == Snow.Large)
            {
                // Only Large adds the four snow-combined ultimate cases with LsAlp2; Medium and
                // other LsType values add only the four cases above.
                double Ls = Cmd.LsAlp2;
                //X方向立面フレーム
                SsData = setBREXLGS(Data, Ls, gamx);
                if (SsData != null)
                {
                    Data.DStress.Add(SsData);
                }
                SsData = setBREXRGS(Data, Ls, gamx);
                if (SsData != null)
                {
                    Data.DStress.Add(SsData);
                }
                //Y方向立面フレーム
                SsData = setBREYLGS(Data, Ls, gamy);
                if (SsData != null)
                {
                    Data.DStress.Add(SsData);
                }
                SsData = setBREYRGS(Data, Ls, gamy);
                if (SsData != null)
                {
                    Data.DStress.Add(SsData);
                }
            }
        }

        /// <summary>
        /// 構造解析結果は終局検討ルート2の場合とルート3の場合の異なる。
        /// ルート３の場合の終局時解析結果を格納する。
        /// </summary>
        /// <param name="Data">接合部格納構造体</param>
        private static void setUStress_Route3(ref ISData Data)
        {
            // Adds up to four cases with no gamma or snow factor, one each from the XL, XR, YL and
            // YR builders, skipping any that return null.
            StressSetData SsData = setBRUXL(Data);
            if (SsData != null)
            {
                Data.DStress.Add(SsData);
            }
            SsData = setBRUXR(Data);
            if (SsData != null)
            {
                Data.DStress.Add(SsData);
            }
            SsData = setBRUYL(Data);
            if (SsData != null)
            {
                Data.DStress.Add(SsData);
            }
            SsData = setBRUYR(Data);
            if (SsData != null)
            {
                Data.DStress.Add(SsData);
            }
        }
        #endregion
    }
}
