/*
 * Holds application-wide constants and static path settings. It converts between the numeric or
 * text codes read from CSV and XML input and the Design, ShortLoad, Snow and Column enums, and it
 * also gives the Japanese labels shown for them. Most conversions come in pairs whose outputs feed
 * each other, such as getRoute and setRouteNumText, and input they do not recognise falls back to
 * a default instead of failing. Bit-test helpers turn the stress result flag words into OK/NG
 * text. The static path fields start empty, so CurrentDir must be set before the manual path
 * methods are called.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace VALVONEX
{
    public class ISBapp
    {
        public const string Name = "ISベース検討プログラム";
        public const string VALVONEX = "VALVONEX";
        public const string Manual = "ISBCPmanual";
        public const string ConfigFile = "userfile4.xml";
        /// <summary>
        /// Version markers stored as floats; checkVersion compares a parsed value against the
        /// literal 4.0, which equals Version4.
        /// </summary>
        public const float Version1 = 1.0f;
        public const float Version2 = 2.0f;
        public const float Version3 = 3.0f;
        public const float Version4 = 4.0f;
        /// <summary>
        /// Numeric format string for two decimal places, e.g. 1.234.ToString(Keta2) gives "1.23".
        /// </summary>
        public const string Keta2 = "f2";

        //----------------------------------------------
        //  アセンブリ情報から取得
        //
        //----------------------------------------------
        public static string FilePath = "";
        public static string FileName = "";
        /// <summary>
        /// Base directory for getManualPath and getManualPath3008; while it is still empty,
        /// Path.Combine returns only the file name, which is a relative path.
        /// </summary>
        public static string CurrentDir = "";
        public static string ExecutablePath = "";
        public static string UserConfigDir = "";
        public static string UserConfigXml = "";
        public static string ISKurl = "http://www.product-site.example/";

        public static bool LogCsv = false;

        /// <summary>
        /// 技術基準への適否Flag(鉛直ブレース材)
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static bool isSTRESSFLAG_MARK(uint s) { return (s & 0x8000u) == 0 ? false : true; }
        /// <summary>
        /// Flag      OK
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static bool isSTRESSFLAG_OK(uint s) { return (s & 0x10u) == 0 ? false : true; }
        /// <summary>
        /// Flag      NG
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static bool isSTRESSFLAG_NG(uint s) { return (s & 0x1u) == 0 ? false : true; }
        /// <summary>
        /// Flag      ブレースなし or 算定落ち
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static bool isSTRESSFLAG_N_NG(uint s) { return (s & 0x100u) == 0 ? false : true; }

        /// <summary>
        /// 技術基準への適否Flag(鉛直ブレース材)
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string StressFlagToString(uint s)
        {   //  鉛直ブレース材
            string s2 = "";
            // The 0x8000 bit alone gives "OK", but the chain below can replace it: the OK bit 0x10
            // wins, then 0x1 gives "NG", then 0x100 also gives "NG". E.g. 0x8000 gives "OK",
            // 0x8001 gives "NG", 0x11 gives "OK", and 0 gives an empty string.
            if (isSTRESSFLAG_MARK(s)) s2 = "OK";
            if (isSTRESSFLAG_OK(s)) s2 = "OK";
            else if (isSTRESSFLAG_NG(s)) s2 = "NG";
            else if (isSTRESSFLAG_N_NG(s)) s2 = "NG";
            return s2;
        }

        /// <summary>
        /// 終局/技術基準への適否Flag(鉛直ブレース材)
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static bool isUSTRESSFLAG_M_OK(uint s) { return (s & 0x1u) == 0 ? false : true; }

        /// <summary>
        /// Only bit 0x1 is read: clear gives "ヒンジ" and set gives "OK". In this ultimate flag word
        /// bit 0x1 means OK, whereas StressFlagToString reads the same bit as NG, so the two flag
        /// words must not be mixed.
        /// </summary>
        public static string UStressFlagM_ToString(uint s)
        {   //  鉛直ブレース材
            if (!isUSTRESSFLAG_M_OK(s)) return "ヒンジ";
            return "OK";
        }

        /// <summary>
        /// These test bits 0x10 and 0x100, the same positions that isSTRESSFLAG_OK and
        /// isSTRESSFLAG_N_NG read.
        /// </summary>
        public static bool isUSTRESSFLAG_Q_OK(uint s) { return (s & 0x10u) == 0 ? false : true; }
        public static bool isUSTRESSFLAG_N_NG(uint s) { return (s & 0x100u) == 0 ? false : true; }

        /// <summary>
        /// Any value without bit 0x10 reads "NG", including 0.
        /// </summary>
        public static string UStressFlagQ_ToString(uint s)
        {   //  鉛直ブレース材
            if (!isUSTRESSFLAG_Q_OK(s)) return "NG";
            return "OK";
        }

        /// <summary>
        /// 終局/技術基準への適否Flag(鉛直ブレース材)
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static bool showUstressDGV(CommonDesign Cmd)
        {
            // Returns true only outside Route1 and only when the earthquake case is selected. E.g.
            // Route2 with Wind alone gives false, and Route12 with Eearth|Wind gives true.
            if (Cmd.Route == Design.Route1) return false;
            if (!Cmd.LwType.HasFlag(ShortLoad.Eearth)) return false;
            return true;
        }

        /// <summary>
        /// ルート選択
        /// </summary>
        /// <param name="RoutNum"></param>
        /// <returns></returns>
        public static Design getRoute(int RoutNum)
        {
            // The code 12 stands for Route12; any other number, including 0 or a negative, falls
            // back to Route1.
            switch (RoutNum)
            {
                case 1: return Design.Route1;
                case 12: return Design.Route12;
                case 2: return Design.Route2;
                case 3: return Design.Route3;
                default: return Design.Route1;
            }
        }

        /// <summary>
        /// ルート選択　TEXT
        /// </summary>
        /// <param name="RoutNum"></param>
        /// <returns></returns>
        public static string setRouteText(Design Route)
        {
            switch (Route)
            {
                case Design.Route1: return "ルート1-1";
                case Design.Route12: return "ルート1-2";
                case Design.Route2: return "ルート2";
                case Design.Route3: return "ルート3";
                default: return "ルート1-1";
            }
        }

        /// <summary>
        /// ルート選択　TEXT
        /// </summary>
        /// <param name="RoutNum"></param>
        /// <returns></returns>
        public static string setRouteNumText(Design Route)
        {
            // Inverse of getRoute as text: parsing this result and passing it to getRoute gives
            // back the same route.
            switch (Route)
            {
                case Design.Route1: return "1";
                case Design.Route12: return "12";
                case Design.Route2: return "2";
                case Design.Route3: return "3";
                default: return "1";
            }
        }

        /// <summary>
        /// CSVから短期荷重選択　地震時、暴風時、積雪時
        /// </summary>
        /// <param name="ShortNum"></param>
        /// <returns></returns>
        public static ShortLoad getShortLoadCsv(int ShortNum)
        {
            // CSV holds a single case as 0, 1 or 2, and out-of-range values become Eearth; unlike
            // getShortLoadXml, this returns one named case and never ORs several.
            switch (ShortNum)
            {
                case 0: return ShortLoad.Eearth;
                case 1: return ShortLoad.Wind;
                case 2: return ShortLoad.Snow;
                default: return ShortLoad.Eearth;
            }
        }

        /// <summary>
        /// XMLから短期荷重選択　地震時、暴風時、積雪時
        /// </summary>
        /// <param name="ShortNum"></param>
        /// <returns></returns>
        public static ShortLoad getShortLoadXml(string ShortText)
        {
            ShortLoad ShortNum = (ShortLoad)0;
            // Digits are found by substring search, so separators are ignored: "0,1" gives
            // Eearth|Wind and "2" gives Snow. The first test can assign instead of OR because the
            // value starts at zero. A null text throws NullReferenceException.
            if (ShortText.Contains("0")) ShortNum = ShortLoad.Eearth;
            if (ShortText.Contains("1")) ShortNum |= ShortLoad.Wind;
            if (ShortText.Contains("2")) ShortNum |= ShortLoad.Snow;
            // Text containing none of the digits, such as an empty string, falls back to Eearth,
            // so the result is never an empty set.
            if (ShortNum == 0) ShortNum = ShortLoad.Eearth;
            return ShortNum;
        }

        /// <summary>
        /// 短期荷重選択　地震時、暴風時、積雪時
        /// フラグ　\"0\", \"1\", \"0,1\"
        /// </summary>
        /// <param name="Short"></param>
        /// <returns></returns>
        public static IEnumerable<string> setShortLoadNumText(ShortLoad Short)
        {
            // Yields the digits in fixed order 0, 1, 2 for each flag that is set, the same digits
            // getShortLoadXml searches for; an empty set yields nothing.
            if (Short.HasFlag(ShortLoad.Eearth)) yield return "0";//地震時
            if (Short.HasFlag(ShortLoad.Wind)) yield return "1";//暴風時
            if (Short.HasFlag(ShortLoad.Snow)) yield return "2";//積雪時
        }

        /// <summary>
        /// 短期荷重選択　地震時、暴風時、積雪時
        /// </summary>
        /// <param name="Short"></param>
        /// <returns></returns>
        public static string setShortLoadText(ShortLoad Short)
        {
            // Returns only the first matching label in the order earthquake, wind, snow, e.g.
            // Wind|Snow gives "暴風時"; with no flag set it still returns "地震時".
            if (Short.HasFlag(ShortLoad.Eearth)) return "地震時";//地震時
            if (Short.HasFlag(ShortLoad.Wind)) return "暴風時";//暴風時
            if (Short.HasFlag(ShortLoad.Snow)) return "積雪時";//積雪時
            return "地震時";
        }

        /// <summary>
        /// 短期荷重選択　地震時、暴風時、積雪時
        /// </summary>
        /// <param name="Short"></param>
        /// <returns></returns>
        public static IEnumerable<string> setShortLoadTextIEnum(ShortLoad Short)
        {
            // Unlike setShortLoadText, yields one label for each flag that is set and nothing for
            // an empty set.
            if (Short.HasFlag(ShortLoad.Eearth)) yield return "地震時";//地震時
            if (Short.HasFlag(ShortLoad.Wind)) yield return "暴風時";//暴風時
            if (Short.HasFlag(ShortLoad.Snow)) yield return "積雪時";//積雪時
        }
        /// <summary>
        /// 一般、多雪
        /// </summary>
        /// <param name="SnowNum"></param>
        /// <returns></returns>
        public static Snow getSnow(int SnowNum)
        {
            // Codes 0 and 1 both map to Normal and 2 maps to Large; because setSnowNumText writes
            // Normal back as "0", a stored 1 comes back as 0 after a round trip.
            switch (SnowNum)
            {
                case 0: return Snow.Normal;
                case 1: return Snow.Normal;
                case 2: return Snow.Large;
                default: return Snow.Normal;
            }
        }

        /// <summary>
        /// 一般、多雪
        /// </summary>
        /// <param name="SnowENum"></param>
        /// <returns></returns>
        public static string setSnowText(Snow SnowENum)
        {
            switch (SnowENum)
            {
                case Snow.Normal: return "一般";
                case Snow.Large: return "多雪区域";
                default: return "一般";
            }
        }

        /// <summary>
        /// 一般、多雪
        /// </summary>
        /// <param name="SnowENum"></param>
        /// <returns></returns>
        public static string setSnowNumText(Snow SnowENum)
        {
            switch (SnowENum)
            {
                case Snow.Normal: return "0";
                case Snow.Large: return "2";
                default: return "0";
            }
        }

        /// <summary>
        /// 柱脚・梁両端形状
        /// </summary>
        /// <param name="ComboBox"></param>
        /// <returns></returns>
        public static Column getColumn(int ColumnNum)
        {
            // Index order 0 to 3 is Sq, Cr, Hx, Hy, matching getColumnToIndex and
            // ISbAppEx.getIndex; any other index gives Sq.
            switch (ColumnNum)
            {
                case 0: return Column.Sq;
                case 1: return Column.Cr;
                case 2: return Column.Hx;
                case 3: return Column.Hy;
                default: return Column.Sq;
            }
        }

        /// <summary>
        /// 柱脚・梁両端形状
        /// TATAMI.Global.CSize から返す
        /// </summary>
        /// <param name="CSize"></param>
        /// <returns></returns>
        public static Column getColumn(string CSize)
        {
            // Matching is exact and case-sensitive, so "hx", " HX" or null fall back to Sq like
            // any unknown size code.
            switch (CSize)
            {
                case "RB": return Column.Sq;
                case "P": return Column.Cr;
                case "HX": return Column.Hx;
                case "HY": return Column.Hy;
                default: return Column.Sq;
            }
        }

        /// <summary>
        /// 柱脚・梁両端形状Indexへ
        /// </summary>
        /// <param name="ColumnENum"></param>
        /// <returns></returns>
        public static int getColumnToIndex(Column ColumnENum)
        {
            // Inverse of getColumn(int); an unknown enum value gives 0.
            switch (ColumnENum)
            {
                case Column.Sq: return 0;
                case Column.Cr: return 1;
                case Column.Hx: return 2;
                case Column.Hy: return 3;
                default: return 0;
            }
        }

        /// <summary>
        /// バージョンチェック
        /// </summary>
        /// <param name="ver"></param>
        public static bool checkVersion(string ver)
        {
            // Convert.ToSingle parses with the current culture and throws FormatException on
            // non-numeric text, while null becomes 0 and so returns false. E.g. "3.5" fails and
            // "4.1" passes.
            float versionXml = Convert.ToSingle(ver);
            if (versionXml >= 4.0f) return true;
            else return false;
        }

        /// <summary>
        /// マニュアルリンク
        /// </summary>
        /// <returns></returns>
        public static string getManualPath()
        {
            // The file name includes the major.minor version from MyAssembly, so it has to match
            // the manual file's actual name; the path is built under CurrentDir.
            string str = "ISBCPmanual(Ver." + MyAssembly.VersionInfoMajorMinor + ").pdf";
            string str2 = Path.Combine(CurrentDir, str);
            return str2;
        }

        /// <summary>
        /// マニュアルリンク
        /// </summary>
        /// <returns></returns>
        public static string getManualPath3008()
        {
            // Unlike getManualPath, uses the Manual constant as it stands, with no version or
            // extension added.
            string str = Path.Combine(CurrentDir, ISBapp.Manual);
            return str;
        }


    }
}
