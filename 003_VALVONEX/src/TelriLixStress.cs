/*
 * Builds the ordered list of stress-check cases (StressSetData) for a design item from its base
 * stress data, using the design settings in CommonDesign to pick which load combinations apply.
 * ProcessStress clears Data.DStress, then appends long-term, short-term and U cases in that fixed
 * order. Each case comes from a setBP... builder that takes Data.BsData and sometimes a factor
 * from Cmd; a null result skips that case rather than adding it. OnProcessStress is the entry
 * point and sends items with braces to ISBRaseStress.ProcessStressBrace instead. defaultValue
 * reads no settings and yields at most the six fixed cases.
 */
using System.Collections.Generic;

namespace VALVONEX
{
    /// <summary>
    /// The setBP... builders are called without qualification and are resolved from
    /// TelriLixStressSet, so their signatures and null behaviour are defined there.
    /// </summary>
    public class TelriLixStress : TelriLixStressSet
    {

        //デフォルトのStress定義
        public static List<StressSetData> defaultValue(BaseStressData BsData)
        {
            // A new list is built on every call, so callers may change it freely; it is empty if
            // every builder returns null.
            List<StressSetData> SSD = new List<StressSetData>();


            //1.LL-X
            StressSetData bd = setBPLLX(BsData);
            if (bd != null) { SSD.Add(bd); }

            //2.LL-Y
            bd = setBPLLY(BsData);
            if (bd != null) { SSD.Add(bd); }

            //3.LEQ-X(L)
            bd = setBPEXL(BsData);
            if (bd != null) { SSD.Add(bd); }

            //4.LEQ-X(R)
            bd = setBPEXR(BsData);
            if (bd != null) { SSD.Add(bd); }

            //5.LEQ-Y(L)
            bd = setBPEYL(BsData);
            if (bd != null) { SSD.Add(bd); }

            //6.LEQ-Y(R)
            bd = setBPEYR(BsData);
            if (bd != null) { SSD.Add(bd); }

            return SSD;

        }





        /// <summary>
        /// The -1 that ProcessStress returns for null Data is dropped here, so callers cannot tell
        /// whether any cases were built.
        /// </summary>
        public static void OnProcessStress(CommonDesign Cmd, ref ISData Data)
        {
            if (Data.HasBrace == true)
            {
                ISBRaseStress.ProcessStressBrace(Cmd, ref Data);
            }
            else
            {
                ProcessStress(Cmd, ref Data);
            }
        }

        //応力照査作成
        public static int ProcessStress(CommonDesign Cmd, ref ISData Data)
        {
            // The null check covers Data only; Data.DStress is assumed to exist, because it is
            // cleared straight away.
            if (Data == null) return -1;

            // Clearing first means a repeated run replaces the previous cases instead of appending
            // duplicates.
            Data.DStress.Clear();

            // Order fixes list positions: long, then short, then U. Each step returns -1 when
            // BsData is null, but the results are ignored, so this method still returns 0 with
            // DStress empty. Example: Large snow, Eearth|Wind, Route2, all builders non-null gives
            // 4 long + 4 seismic + 8 wind + 8 U = 24 cases.
            setLongStress(Cmd, ref Data);
            setShortStress(Cmd, ref Data);
            setUStress(Cmd, ref Data);

            return 0;

        }


        /// <summary>
        /// 長期照査設定
        /// </summary>
        /// <returns></returns>
        static int setLongStress(CommonDesign Cmd, ref ISData Data)
        {
            if (Data.BsData == null) return -1;

            //1.LL-X
            StressSetData bd1 = setBPLLX(Data.BsData);
            if (bd1 != null) { Data.DStress.Add(bd1); }

            //2.LL-Y
            bd1 = setBPLLY(Data.BsData);
            if (bd1 != null) { Data.DStress.Add(bd1); }


            // Only Snow.Large adds snow-combined cases, and it scales them by LsAlp1. Snow.Small,
            // or any value not listed, leaves just the two basic cases.
            switch (Cmd.LsType)
            {
                case Snow.Large:

                    var alp1 = Cmd.LsAlp1;

                    //3.LL-XS
                    bd1 = setBPLLXS(Data.BsData, alp1);
                    if (bd1 != null) { Data.DStress.Add(bd1); }

                    //4.LL-YS
                    bd1 = setBPLLYS(Data.BsData, alp1);
                    if (bd1 != null) { Data.DStress.Add(bd1); }


                    break;

                case Snow.Small:

                    break;

            }


            return 0;


        }


        /// <summary>
        /// 短期照査設定
        /// </summary>
        /// <param name="Cmd"></param>
        /// <param name="Data"></param>
        /// <returns></returns>
        static int setShortStress(CommonDesign Cmd, ref ISData Data)
        {
            // Each ShortLoad flag is tested on its own, so several can be set together; cases are
            // then added in the order seismic, wind, snow.
            if (Data.BsData == null) return -1;


            //①地震時
            if (Cmd.LwType.HasFlag(ShortLoad.Eearth))
            {
                setShort_E(Cmd, ref Data);
            }


            //②風時
            if (Cmd.LwType.HasFlag(ShortLoad.Wind))
            {
                setShort_W(Cmd, ref Data);
            }


            //③雪時
            if (Cmd.LwType.HasFlag(ShortLoad.Snow))
            {
                setShort_S(ref Data);
            }

            return 0;
        }



        private static void setShort_E(CommonDesign Cmd, ref ISData Data)
        {
            // Only Route2 uses the eta-scaled builders. Every other route, Route12 and Route3
            // included, takes the Route13 path.
            if (Cmd.Route == Design.Route2)
            {
                setShort_E_Route2(Cmd, ref Data);
            }
            else
            {
                setShort_E_Route13(Cmd, ref Data);
            }

        }

        private static void setShort_E_Route13(CommonDesign Cmd, ref ISData Data)
        {
            switch (Cmd.LsType)
            {
                case Snow.Large:

                    // Short-term snow combinations use LsAlp2, while the long-term ones use
                    // LsAlp1.
                    var alp = Cmd.LsAlp2;

                    //3.LEXX(L)S
                    StressSetData bd = setBPEXLS(Data.BsData, alp);
                    if (bd != null) { Data.DStress.Add(bd); }

                    //4.LEXX(R)S
                    bd = setBPEXRS(Data.BsData, alp);
                    if (bd != null) { Data.DStress.Add(bd); }

                    //5.LEXY(L)S
                    bd = setBPEYLS(Data.BsData, alp);
                    if (bd != null) { Data.DStress.Add(bd); }

                    //6.LEXY(R)S
                    bd = setBPEYRS(Data.BsData, alp);
                    if (bd != null) { Data.DStress.Add(bd); }

                    break;
                // These four builders are the same ones that defaultValue uses for its entries 3
                // to 6.
                case Snow.Small:

                    //3.LEXX(L)
                    StressSetData bd1 = setBPEXL(Data.BsData);
                    if (bd1 != null) { Data.DStress.Add(bd1); }

                    //4.LEXX(R)
                    bd1 = setBPEXR(Data.BsData);
                    if (bd1 != null) { Data.DStress.Add(bd1); }

                    //5.LEXY(L)
                    bd1 = setBPEYL(Data.BsData);
                    if (bd1 != null) { Data.DStress.Add(bd1); }

                    //6.LEXY(R)
                    bd1 = setBPEYR(Data.BsData);
                    if (bd1 != null) { Data.DStress.Add(bd1); }
                    break;

            }
        }




        private static void setShort_E_Route2(CommonDesign Cmd, ref ISData Data)
        {
            // etaX goes only to the X-direction builders and etaY only to the Y-direction ones, in
            // both snow branches.
            var etaX=Cmd.BrEtaX;
            var etaY=Cmd.BrEtaY;

            switch (Cmd.LsType)
            {
                case Snow.Large:

                    var alp = Cmd.LsAlp2;

                    //3.LEXX(L)S
                    StressSetData bd = setBPEXLETAS(Data.BsData, alp,etaX);
                    if (bd != null) { Data.DStress.Add(bd); }

                    //4.LEXX(R)S
                    bd = setBPEXRETAS(Data.BsData, alp, etaX);
                    if (bd != null) { Data.DStress.Add(bd); }

                    //5.LEXY(L)S
                    bd = setBPEYLETAS(Data.BsData, alp, etaY);
                    if (bd != null) { Data.DStress.Add(bd); }

                    //6.LEXY(R)S
                    bd = setBPEYRETAS(Data.BsData, alp, etaY);
                    if (bd != null) { Data.DStress.Add(bd); }

                    break;
                    
                case Snow.Small:

                    //3.LEXX(L)
                    StressSetData bd1 = setBPEXLETA(Data.BsData,etaX);
                    if (bd1 != null) { Data.DStress.Add(bd1); }

                    //4.LEXX(R)
                    bd1 = setBPEXRETA(Data.BsData, etaX);
                    if (bd1 != null) { Data.DStress.Add(bd1); }

                    //5.LEXY(L)
                    bd1 = setBPEYLETA(Data.BsData, etaY);
                    if (bd1 != null) { Data.DStress.Add(bd1); }

                    //6.LEXY(R)
                    bd1 = setBPEYRETA(Data.BsData, etaY);
                    if (bd1 != null) { Data.DStress.Add(bd1); }
                    break;

            }
        }




        /// <summary>
        /// The four plain wind cases are added whatever the snow type. Snow.Large then adds four
        /// more that are scaled by LsAlp2.
        /// </summary>
        private static void setShort_W(CommonDesign Cmd, ref ISData Data)
        {
            //1.LWX(L)
            StressSetData bd1 = setBPWXL(Data.BsData);
            if (bd1 != null) { Data.DStress.Add(bd1); }

            //2.LWX(R)
            bd1 = setBPWXR(Data.BsData);
            if (bd1 != null) { Data.DStress.Add(bd1); }

            //3.LWY(L)
            bd1 = setBPWYL(Data.BsData);
            if (bd1 != null) { Data.DStress.Add(bd1); }

            //4.LWY(R)
            bd1 = setBPWYR(Data.BsData);
            if (bd1 != null) { Data.DStress.Add(bd1); }

            switch (Cmd.LsType)
            {
                case Snow.Large:

                    var alp = Cmd.LsAlp2;

                    //5.LWX(L)S
                    bd1 = setBPWXLS(Data.BsData, alp);
                    if (bd1 != null) { Data.DStress.Add(bd1); }
                    //6.LWX(R)S
                    bd1 = setBPWXRS(Data.BsData, alp);
                    if (bd1 != null) { Data.DStress.Add(bd1); }
                    //7.LWY(L)S
                    bd1 = setBPWYLS(Data.BsData, alp);
                    if (bd1 != null) { Data.DStress.Add(bd1); }
                    //8.LWY(R)S
                    bd1 = setBPWYRS(Data.BsData, alp);
                    if (bd1 != null) { Data.DStress.Add(bd1); }

                    break;
                case Snow.Small:

                    break;

            }
        }

        /// <summary>
        /// Snow cases need nothing from Cmd and depend only on BsData.
        /// </summary>
        private static void setShort_S(ref ISData Data)
        {
            //1.LSX
            StressSetData bd1 = setBPLSX(Data.BsData);
            if (bd1 != null) { Data.DStress.Add(bd1); }

            //2.LSY
            bd1 = setBPLSY(Data.BsData);
            if (bd1 != null) { Data.DStress.Add(bd1); }
        }

        /// <summary>
        /// U量照査
        /// </summary>
        /// <returns></returns>
        private static int setUStress(CommonDesign Cmd, ref ISData Data)
        {
            // Returns -1 when BsData is null or when the Eearth flag is not set, so U cases exist
            // only for designs that include seismic load.
            if (Data.BsData == null) return -1;

            //地震時
            if (!Cmd.LwType.HasFlag(ShortLoad.Eearth)) return -1;


            // Here Route12 is grouped with Route2, which differs from setShort_E, where Route12
            // falls to the Route13 builders. Any other route adds no U cases but still returns 0.
            if (Cmd.Route == Design.Route12 || Cmd.Route == Design.Route2)
            {
                setUStress_Route2(Cmd, ref Data);

            }
            else if (Cmd.Route == Design.Route3)
            {
                setUStress_Route3(ref Data);
            }
            

            return 0;

        }


        //1.2
        private static void setUStress_Route2(CommonDesign Cmd, ref ISData Data)
        {
            // GamX scales the X-direction U cases and GamY the Y-direction ones, including the
            // snow variants added below.
            var GamX= Cmd.BpGamX;
            var GamY=Cmd.BpGamY;


            //1.LEUXL
            StressSetData bd1 = setBPEXLG(Data.BsData, GamX);
            if (bd1 != null) { Data.DStress.Add(bd1); }

            //2.LEUXR
            bd1 = setBPEXRG(Data.BsData, GamX);
            if (bd1 != null) { Data.DStress.Add(bd1); }

            //3.LEUYL
            bd1 = setBPEYLG(Data.BsData, GamY);
            if (bd1 != null) { Data.DStress.Add(bd1); }

            //4.LEUYR
            bd1 = setBPEYRG(Data.BsData, GamY);
            if (bd1 != null) { Data.DStress.Add(bd1); }


            // As in the other short-term methods, only Snow.Large appends the four snow-scaled
            // variants, using LsAlp2 together with the same gamma factors.
            switch (Cmd.LsType)
            {
                case Snow.Large:

                    var alp = Cmd.LsAlp2;

                    //5.LEUXL
                    bd1 = setBPEXLGS(Data.BsData, alp, GamX);
                    if (bd1 != null) { Data.DStress.Add(bd1); }

                    //6.LEUXR
                    bd1 = setBPEXRGS(Data.BsData, alp, GamX);
                    if (bd1 != null) { Data.DStress.Add(bd1); }

                    //7.LEUYL
                    bd1 = setBPEYLGS(Data.BsData, alp, GamY);
                    if (bd1 != null) { Data.DStress.Add(bd1); }

                    //8.LEUYR
                    bd1 = setBPEYRGS(Data.BsData, alp, GamY);
                    if (bd1 != null) { Data.DStress.Add(bd1); }

                    break;                    
                case Snow.Small:
                    break;

            }
        }


        //3.4
        private static void setUStress_Route3(ref ISData Data)
        {
            //1.LEUXL
            StressSetData bd1 = setBPUXL(Data.BsData);
            // The Route3 U cases take no factor from Cmd, which is why this method has no Cmd
            // parameter.
            if (bd1 != null) { Data.DStress.Add(bd1); }

            //2.LEUXR
            bd1 = setBPUXR(Data.BsData);
            if (bd1 != null) { Data.DStress.Add(bd1); }

            //3.LEUYL
            bd1 = setBPUYL(Data.BsData);
            if (bd1 != null) { Data.DStress.Add(bd1); }

            //4.LEUYR
            bd1 = setBPUYR(Data.BsData);
            if (bd1 != null) { Data.DStress.Add(bd1); }

        }


    }

}
