/*
 * Holds the shared settings and enumerations for the base check: calculation routes, load kinds,
 * snow zones, column base forms and section shapes, plus the application's file names, paths and
 * versions. Most of ISBapp converts between these enums, the numbers stored in CSV and XML inputs,
 * and the Japanese text shown on screen. When input is not recognized, these conversions fall back
 * to a first value such as Route1, Eearth, Normal or Sq. Stress results arrive as bit flags, and
 * fixed masks turn them into OK, NG or ヒンジ labels. ISbAppEx adds extension methods on Column and
 * LoadCase for indexes and display text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALVONEX
{
    enum Cond
    {
        Short,
        Long,
    }

    /// <summary>
    /// 初期位置
    /// </summary>
    public enum AlignmentBp
    {
        Long, Mark, None,
    }

    public enum ButtonArrow
    {
        Up, Dn, Le, Ri, Lu, Ru, Ld, Rd
    }

    /// <summary>
    /// 柱脚の形態
    /// 角形鋼管柱/円形鋼管柱/ヒンジタイプH形鋼柱 なら、ヒンジ/剛イage/すそ広げ
    /// 剛接タイプのH形鋼柱 なら、ヒンジ/剛イage
    /// </summary>
    public enum DesignCase
    {
        /// <summary>剛脚固定柱</summary>
        Hard,
        /// <summary>ヒンジ固定柱</summary>
        Hinge,
        /// <summary>すそ広げ固定柱</summary> 
        Skirt,
    }

    /// <summary>
    /// 応力算定式タイプ
    /// </summary>
    public enum FormType
    {
        /// <summary>
        /// 指針表4.3.2
        /// </summary>
        Basic,

        /// <summary>
        /// 鋼構造限界状態設計指針 式20.12.1
        /// </summary>
        Ishii,

        /// <summary>
        /// 数式 1
        /// </summary>
        Tried,
    }

    /// <summary>
    /// ISベース検討プログラム
    /// </summary>
    public class ISBapp
    {
        /// <summary>プログラム名称</summary>
        public const string Name = "ISベース検討プログラム";
        /// <summary>実行モジュール名称</summary>
        public const string VALVONEX = "VALVONEX";
        /// <summary>マニュアル名称</summary>
        public const string Manual = "ISBCPmanual";
        /// <summary>設定ファイル名称</summary>
        public const string ConfigFile = "userfile4.1.xml";

        /// <summary>
        /// 詳細表示出力　バージョン1.0
        /// </summary>
        public const float Version1 = 1.0f;

        /// <summary>
        /// 新しいH形鋼モデル　バージョン2.0
        /// </summary>
        public const float Version2 = 2.0f;

        /// <summary>
        /// ひずみ軸力の照査　バージョン3.0
        /// </summary>
        public const float Version3 = 3.0f;

        /// <summary>
        /// バージョン4.1
        /// </summary>
        public const float Version4_1 = 4.1f; // 入力値設定ファイルのみ

        /// <summary>小数表示書式</summary>
        public const string Keta2 = "f2";

        /// <summary>
        /// Process-wide static paths that start empty; getManualPath reads CurrentDir, so it must
        /// be set before that call.
        /// </summary>
        static public string FilePath = "";
        static public string FileName = "";
        static public string CurrentDir = "";
        static public string ExecutablePath = "";

        static public string UserConfigDir = "";

        static public string UserConfigXml = "";

        static public string ISKurl = "http://www.vendor.example/";

        static public bool LogCsv = false;

        /// <summary>
        /// Masks used by these tests: 32768 (bit 15) for MARK, 16 (bit 4) for OK, 1 (bit 0) for NG
        /// and 256 (bit 8) for N_NG.
        /// </summary>
        static public bool isSTRESSFLAG_MARK(uint s)
        {
            return (s & 32768u) != 0;
        }

        static public bool isSTRESSFLAG_OK(uint s)
        {
            return (s & 16u) != 0;
        }

        static public bool isSTRESSFLAG_NG(uint s)
        {
            return (s & 1u) != 0;
        }

        static public bool isSTRESSFLAG_N_NG(uint s)
        {
            return (s & 256u) != 0;
        }

        static public string StressFlagToString(uint s)
        {
            var r = "";
            // Order matters: a set OK bit wins over both NG bits, and MARK gives "OK" only when no
            // NG bit follows, e.g. 32768 gives "OK" but 32768|1 gives "NG"; with none of the four
            // bits the result is "".
            if (ISBapp.isSTRESSFLAG_MARK(s)) r = "OK";
            if (ISBapp.isSTRESSFLAG_OK(s))
            {
                // Example: 17 has bits 0 and 4, and the OK branch is taken first, so it gives
                // "OK"; 257 lacks bit 4 and gives "NG".
                r = "OK";
            }
            else if (ISBapp.isSTRESSFLAG_NG(s))
            {
                r = "NG";
            }
            else if (ISBapp.isSTRESSFLAG_N_NG(s))
            {
                r = "NG";
            }
            return r;
        }

        /// <summary>
        /// isUSTRESSFLAG_M_OK tests bit 0 and isUSTRESSFLAG_Q_OK bit 4, the same masks as the NG
        /// and OK tests above.
        /// </summary>
        static public bool isUSTRESSFLAG_M_OK(uint s)
        {
            return (s & 1u) != 0;
        }

        static public string UStressFlagM_ToString(uint s)
        {
            // A clear bit 0 is reported as ヒンジ rather than NG.
            if (!ISBapp.isUSTRESSFLAG_M_OK(s)) return "ヒンジ";
            return "OK";
        }

        static public bool isUSTRESSFLAG_Q_OK(uint s)
        {
            return (s & 16u) != 0;
        }

        static public bool isUSTRESSFLAG_N_NG(uint s)
        {
            return (s & 256u) != 0;
        }

        static public string UStressFlagQ_ToString(uint s)
        {
            if (!ISBapp.isUSTRESSFLAG_Q_OK(s)) return "NG";
            return "OK";
        }

        /// <summary>
        /// Both conditions must pass: a Route1 design or a load set lacking the Eearth flag hides
        /// the table, e.g. Route2 with Wind only gives false.
        /// </summary>
        static public bool showUstressDGV(CommonDesign Cmd)
        {
            // ルート１：短期のみ表示
            if (Cmd.Route == Design.Route1) return false;

            // 地震を含まない場合は表示しない
            if ((Cmd.LwType & ShortLoad.Eearth) == 0) return false;

            return true;
        }


        static public Design getRoute(int RoutNum)
        {
            // Numbers follow the route text, so 12 means route 1-2; setRouteNumText writes the
            // same numbers, making the two inverses for the four routes.
            switch (RoutNum)
            {
                case 1: return Design.Route1;
                case 12: return Design.Route12;
                case 2: return Design.Route2;
                case 3: return Design.Route3;
                default:
                    // Unrecognized numbers, including 0, fall back to Route1.
                    return Design.Route1;
            }
        }

        static public string setRouteText(Design Route)
        {
            switch (Route)
            {
                case Design.Route1: return "ルート1-1";
                case Design.Route12: return "ルート1-2";
                case Design.Route2: return "ルート2";
                case Design.Route3: return "ルート3";
                default:
                    return "ルート1-1";
            }
        }

        static public string setRouteNumText(Design Route)
        {
            switch (Route)
            {
                case Design.Route1: return "1";
                case Design.Route12: return "12";
                case Design.Route2: return "2";
                case Design.Route3: return "3";
                default:
                    return "1";
            }
        }

        static public ShortLoad getShortLoadCsv(int ShortNum)
        {
            // Yields exactly one load kind from an index, unlike getShortLoadXml, which can
            // combine several.
            switch (ShortNum)
            {
                case 0: return ShortLoad.Eearth;
                case 1: return ShortLoad.Wind;
                case 2: return ShortLoad.Snow;
                default:
                    return ShortLoad.Eearth;
            }
        }

        static public ShortLoad getShortLoadXml(string ShortText)
        {
            var r = (ShortLoad)0;
            // Tests characters anywhere in the text, so "0,2" gives Eearth|Snow and "12" gives
            // Wind|Snow; a null ShortText throws.
            if (ShortText.Contains("0")) r = ShortLoad.Eearth;
            if (ShortText.Contains("1")) r |= ShortLoad.Wind;
            if (ShortText.Contains("2")) r |= ShortLoad.Snow;
            // Text containing none of the three digits falls back to Eearth alone.
            if (r == 0) r = ShortLoad.Eearth;

            return r;
        }

        static public IEnumerable<string> setShortLoadNumText(ShortLoad Short)
        {
            // Yields the digits getShortLoadXml reads, in the order 0, 1, 2, e.g. Wind|Snow gives
            // "1" then "2".
            if ((Short & ShortLoad.Eearth) != 0) yield return "0";
            if ((Short & ShortLoad.Wind) != 0) yield return "1";
            if ((Short & ShortLoad.Snow) != 0) yield return "2";
        }

        static public string setShortLoadText(ShortLoad Short)
        {
            // Returns only the first set flag in the order earthquake, wind, snow, so Wind|Snow
            // shows 暴風時; setShortLoadTextIEnum yields all of them.
            if ((Short & ShortLoad.Eearth) != 0) return "地震時";
            if ((Short & ShortLoad.Wind) != 0) return "暴風時";
            if ((Short & ShortLoad.Snow) != 0) return "積雪時";
            return "地震時";
        }

        static public IEnumerable<string> setShortLoadTextIEnum(ShortLoad Short)
        {
            if ((Short & ShortLoad.Eearth) != 0) yield return "地震時";
            if ((Short & ShortLoad.Wind) != 0) yield return "暴風時";
            if ((Short & ShortLoad.Snow) != 0) yield return "積雪時";
        }

        static public Snow getSnow(int SnowNum)
        {
            switch (SnowNum)
            {
                // Both 0 and 1 map to Normal; only 2 gives Large.
                case 0: return Snow.Normal;
                case 1: return Snow.Normal;
                case 2: return Snow.Large;
                default:
                    return Snow.Normal;
            }
        }

        static public string setSnowText(Snow SnowENum)
        {
            switch (SnowENum)
            {
                case Snow.Normal: return "一般";
                case Snow.Large: return "多雪区域";
                default:
                    return "一般";
            }
        }

        static public string setSnowNumText(Snow SnowENum)
        {
            switch (SnowENum)
            {
                // Writes 0 for Normal and 2 for Large, the numbers getSnow reads back.
                case Snow.Normal: return "0";
                case Snow.Large: return "2";
                default:
                    return "0";
            }
        }

        static public Column getColumn(int ColumnNum)
        {
            // Index order 0 Sq, 1 Cr, 2 Hx, 3 Hy matches getColumnToIndex and ISbAppEx.getIndex,
            // so the mappings round-trip.
            switch (ColumnNum)
            {
                case 0: return Column.Sq;
                case 1: return Column.Cr;
                case 2: return Column.Hx;
                case 3: return Column.Hy;
                default:
                    return Column.Sq;
            }
        }


        static public Column getColumn(string CSize)
        {
            // Codes are matched exactly and case-sensitively; "hx" or any other code falls back to
            // Sq.
            switch (CSize)
            {
                case "RB": return Column.Sq;
                case "P": return Column.Cr;
                case "HX": return Column.Hx;
                case "HY": return Column.Hy;
                default:
                    return Column.Sq;
            }
        }

        static public int getColumnToIndex(Column ColumnENum)
        {
            switch (ColumnENum)
            {
                case Column.Sq: return 0;
                case Column.Cr: return 1;
                case Column.Hx: return 2;
                case Column.Hy: return 3;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// 対応していれば true
        /// </summary>
        static public bool ApplicableVersion(string ver)
        {
            // Convert.ToSingle parses with the current culture and throws on non-numeric text; the
            // int cast truncates, so "4.1" and "4.9" give 4 and pass while "3.0" fails.
            var vn = (int)Convert.ToSingle(ver); // float整数
            if (vn == 4) return true; // v4
            return false;
        }

        /// <summary>
        /// Version 一致してれば true
        /// </summary>
        static public bool MatchVersion(string ver)
        {// string とfloatの比較するため
            // Exact float equality: "4.1" and "4.10" parse to the same float as Version4_1 and
            // match, while "4.2" does not.
            var v = Convert.ToSingle(ver);
            const float Version41 = Version4_1;
            if (Version41 == v) return true;
            return false;
        }

        static public string getManualPath()
        {
            // Builds a name of the form ISBCPmanual(Ver.X).pdf, with X from
            // MyAssembly.VersionInfoMajorMinor; with an empty CurrentDir, Path.Combine returns
            // just that relative name.
            var path = "ISBCPmanual" + "(Ver." + MyAssembly.VersionInfoMajorMinor + ")" + ".pdf";
            return System.IO.Path.Combine(CurrentDir, path);
        }

        static public string getManualPath3008()
        {
            // Unlike getManualPath, uses the bare Manual constant with no version added.
            var path = ISBapp.Manual;
            return System.IO.Path.Combine(CurrentDir, path);
        }

    }

    /// <summary>
    /// 拡張メソッド
    /// </summary>
    static public class ISbAppEx
    {
        /// <summary>
        /// enum Column を index変換 0:Sq, 1:Cr, 2:Hx, 3:Hy
        /// </summary>
        static public int getIndex(this Column ColumnENum)
        {
            switch (ColumnENum)
            {
                case Column.Sq: return 0;
                case Column.Cr: return 1;
                case Column.Hx: return 2;
                case Column.Hy: return 3;
                default:
                    return 0;
            }
        }

        // H形断面ならtrue
        static public bool IsHsection(this Column ColumnENum)
        {
            // Both H-section axes count; Sq and Cr return false.
            if (ColumnENum == Column.Hx || ColumnENum == Column.Hy) return true; // H形断面 X-X Y-Y軸
            return false;
        }
        // H形断面の強軸方向か
        // 2軸曲げで考慮していない場合
        static public bool IsHsecStrong(this Column ColumnENum, string CaseType)
        {
            // Looks for the character anywhere in CaseType, case-sensitively, e.g. Hx with "LX" is
            // true but with "lx" is false; Sq and Cr always return false, and a null CaseType
            // throws for Hx or Hy.
            if (ColumnENum == Column.Hx)
            {
                if (!CaseType.Contains('X')) return false;
                return true;
            }
            if (ColumnENum == Column.Hy)
            {
                if (!CaseType.Contains('Y')) return false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 長期、短期、終局
        /// 画面表示用文字列
        /// </summary>
        static public string ToStringEx(this LoadCase Lc)
        {
            // Gives 長期, 短期 or 終局 for L, S or U; any other value falls back to 長期.
            switch (Lc)
            {
                case LoadCase.L: return "長期";
                case LoadCase.S: return "短期";
                case LoadCase.U: return "終局";
                default:
                    return "長期"; // 存在し得ない
            }
        }
    }
}
