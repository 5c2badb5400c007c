/*
 * Application-wide constants and static settings, plus small conversions between stored codes and
 * enums for routes, short-term load cases, snow regions and column types. Each conversion maps an
 * unknown code to a default instead of failing. Stress result bit flags become OK/NG labels, and
 * version strings are compared against Version5. ISbAppEx adds extension methods on Column and
 * LoadCase. The static path fields are shared mutable strings, empty until assigned.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace VALVONEX
{
    /// <summary>
    /// ISBAPP
    /// </summary>
    public class ISBapp
    {
        public const string Name = "ISベース検討プログラム";
        public const string VALVONEX = "VALVONEX";
        public const string Manual = "ISBCPmanual"; // "ISBCPmanual(Ver.5.0.1)"であったがけど、マニュアルのバージョンアップ時に古いアプリをアンインストールしないとマニュアルが開けなくなるので、対策としてバージョンを書き換えられるようにした
        public const string ConfigFile = "userfile5.xml";

        /// <summary>
        /// ApplicableVersion and MatchVersion compare only against Version5.
        /// </summary>
        public const float Version1 = 1.0f;
        public const float Version2 = 2.0f;
        public const float Version3 = 3.0f;
        public const float Version4 = 4.0f;
        public const float Version5 = 5.0f;

        /// <summary>
        /// Standard .NET numeric format specifier for two fixed decimal places.
        /// </summary>
        public const string Keta2 = "f2";

        /// <summary>
        /// Shared static state readable and writable from anywhere in the program.
        /// </summary>
        public static string FilePath = "";//フルパス
        public static string FileName = "";
        public static string CurrentDir = "";
        public static string ExecutablePath = "";//実行パス

        /// <summary>
        /// C フォルダ
        /// </summary>
        public static string UserConfigDir = "";
        public static string UserConfigXml = "";
        public static string ISKurl = "http://www.product-site.example/";
        public static bool LogCsv = false; // スクリプト生成情報をCsvに記録するか

        /// <summary>
        /// Each helper tests one bit of a stress result word and ignores all other bits.
        /// </summary>
        public static bool isSTRESSFLAG_MARK(uint s) { return ((s & 0x8000) != 0); }
        public static bool isSTRESSFLAG_OK(uint s) { return ((s & 0x10) != 0); }
        public static bool isSTRESSFLAG_NG(uint s) { return ((s & 0x01) != 0); }
        public static bool isSTRESSFLAG_N_NG(uint s) { return ((s & 0x0100) != 0); }

        public static string StressFlagToString(uint s)
        {
            // The OK bit wins. Otherwise either NG bit gives "NG", the mark bit alone gives "OK",
            // and no relevant bit gives an empty string. Examples: 0x8001 gives "NG", 0x8000 gives
            // "OK" and 0x0011 gives "OK".
            string ret = "";
            if (isSTRESSFLAG_MARK(s))
            {
                ret = "OK";
            }

            if (isSTRESSFLAG_OK(s))
            {
                ret = "OK";
            }
            else
            {
                if (isSTRESSFLAG_NG(s))
                {
                    ret = "NG";
                }
                else if (isSTRESSFLAG_N_NG(s))
                {
                    ret = "NG";
                }
            }

            return ret;
        }

        /// <summary>
        /// Reads bit 0x01 as OK, the opposite of how isSTRESSFLAG_NG reads the same bit.
        /// </summary>
        public static bool isUSTRESSFLAG_M_OK(uint s) { return ((s & 0x01) != 0); }

        public static string UStressFlagM_ToString(uint s)
        {
            return (isUSTRESSFLAG_M_OK(s)) ? "OK" : "ヒンジ";
        }
        public static bool isUSTRESSFLAG_Q_OK(uint s) { return ((s & 0x10) != 0); }
        public static bool isUSTRESSFLAG_N_NG(uint s) { return ((s & 0x0100) != 0); }

        public static string UStressFlagQ_ToString(uint s)
        {
            return (isUSTRESSFLAG_Q_OK(s) ? "OK" : "NG");
        }

        public static bool showUstressDGV(CommonDesign Cmd)
        {
            // True only for routes other than Route1 with the Eearth flag set; Route12 qualifies.
            return (Cmd.Route != Design.Route1 && Cmd.LwType.HasFlag(ShortLoad.Eearth)) ? true : false;
        }


        /// <summary>
        /// Unknown numbers, including 0, fall back to Route1. setRouteNumText gives back the same
        /// numbers for the listed routes.
        /// </summary>
        public static Design getRoute(int RoutNum)
        {
            return RoutNum switch
            {
                1 => Design.Route1,
                12 => Design.Route12,
                2 => Design.Route2,
                3 => Design.Route3,
                _ => Design.Route1,
            };
        }

        public static string setRouteText(Design Route)
        {
            return Route switch
            {
                Design.Route1 => "ルート1-1",
                Design.Route12 => "ルート1-2",
                Design.Route2 => "ルート2",
                Design.Route3 => "ルート3",
                _ => "ルート1-1",
            };
        }

        public static string setRouteNumText(Design Route)
        {
            return Route switch
            {
                Design.Route1 => "1",
                Design.Route12 => "12",
                Design.Route2 => "2",
                Design.Route3 => "3",
                _ => "1",
            };
        }

        public static ShortLoad getShortLoadCsv(int ShortNum)
        {
            return ShortNum switch
            {
                0 => ShortLoad.Eearth,
                1 => ShortLoad.Wind,
                2 => ShortLoad.Snow,
                _ => ShortLoad.Eearth,
            };
        }

        /// <summary>
        /// Uses substring tests, so "0,2" gives Eearth|Snow and "12" gives Wind|Snow. Text with
        /// none of the digits gives Eearth, so the result is never zero.
        /// </summary>
        public static ShortLoad getShortLoadXml(string ShortText)
        {
            ShortLoad Loadcase = 0; // 初期化
            if (ShortText.Contains("0"))
            {
                Loadcase = ShortLoad.Eearth;
            }
            if (ShortText.Contains("1"))
            {
                Loadcase |= ShortLoad.Wind;
            }
            if (ShortText.Contains("2"))
            {
                Loadcase |= ShortLoad.Snow;
            }

            if (Loadcase == 0) { Loadcase = ShortLoad.Eearth;  }

            return Loadcase;
        }

        /// <summary>
        /// Yields one code per set flag in the fixed order 0, 1, 2. For example, Wind|Snow yields
        /// "1" then "2", which getShortLoadXml reads back to the same flags.
        /// </summary>
        public static IEnumerable<string> setShortLoadNumText(ShortLoad Short)
        {
            if (Short.HasFlag(ShortLoad.Eearth))
            {
                yield return "0";
            }
            if (Short.HasFlag(ShortLoad.Wind))
            {
                yield return "1";
            }
            if (Short.HasFlag(ShortLoad.Snow))
            {
                yield return "2";
            }
        }

        public static string setShortLoadText(ShortLoad Short)
        {
            // Returns one label, for the first set flag in the order earthquake, wind, snow. With
            // no flag set it returns the earthquake label.
            if (Short.HasFlag(ShortLoad.Eearth))
            {
                return "地震時";
            }
            if (Short.HasFlag(ShortLoad.Wind))
            {
                return "暴風時";
            }
            if (Short.HasFlag(ShortLoad.Snow))
            {
                return "積雪時";
            }
            return "地震時";
        }

        public static IEnumerable<string> setShortLoadTextIEnum(ShortLoad Short)
        {
            if (Short.HasFlag(ShortLoad.Eearth))
            {
                yield return "地震時";
            }
            if (Short.HasFlag(ShortLoad.Wind))
            {
                yield return "暴風時";
            }
            if (Short.HasFlag(ShortLoad.Snow))
            {
                yield return "積雪時";
            }
        }

        public static Snow getSnow(int SnowNum)
        {
            // Codes 0 and 1 both mean Normal. setSnowNumText writes Normal back as "0", so a
            // stored 1 returns as 0.
            return SnowNum switch
            {
                0 => Snow.Normal,
                1 => Snow.Normal,
                2 => Snow.Large,
                _ => Snow.Normal,
            };
        }

        public static string setSnowText(Snow SnowENum)
        {
            return SnowENum switch
            {
                Snow.Normal => "一般",
                Snow.Large => "多雪区域",
                _ => "一般",
            };
        }

        public static string setSnowNumText(Snow SnowENum)
        {
            return SnowENum switch
            {
                Snow.Normal => "0",
                Snow.Large => "2",
                _ => "0",
            };
        }

        public static Column getColumn(int ColumnNum)
        {
            return ColumnNum switch
            {
                0 => Column.Sq,
                1 => Column.Cr,
                2 => Column.Hx,
                3 => Column.Hy,
                _ => Column.Sq,
            };
        }

        public static Column getColumn(string CSize)
        {
            // Exact, case-sensitive match; any other text gives Sq.
            return CSize switch
            {
                "RB" => Column.Sq,
                "P" => Column.Cr,
                "HX" => Column.Hx,
                "HY" => Column.Hy,
                _ => Column.Sq,
            };
        }

        public static int getColumnToIndex(Column ColumnENum)
        {
            return ColumnENum switch
            {
                Column.Sq => 0,
                Column.Cr => 1,
                Column.Hx => 2,
                Column.Hy => 3,
                _ => 0,
            };
        }

        /// <summary>
        /// 添付プログラムのバージョン対応
        /// </summary>
        public static bool ApplicableVersion(string ver)
        {
            // Truncates before comparing, so "5.7" is accepted and "4.9" rejected.
            // Convert.ToSingle parses with the current culture and throws on non-numeric text.
            return ((int)Convert.ToSingle(ver) == (int)ISBapp.Version5) ? true : false;
        }

        public static bool MatchVersion(string ver)
        {
            Single temp = Convert.ToSingle(ver);
            // Exact float equality, so only text that parses to exactly 5 matches.
            return (ISBapp.Version5 == temp) ? true : false;
        }

        /// <summary>
        /// マニュアルのバージョン対応
        /// </summary>
        public static string getManualPath()
        {
            // Joins the Manual constant, MyAssembly.VersionInfoMajorMinor and ".pdf", placed under
            // CurrentDir.
            var temp = $@"{ISBapp.Manual}(Ver.{MyAssembly.VersionInfoMajorMinor}).pdf";
            return Path.Combine(ISBapp.CurrentDir, temp);
        }

        public static string getManualPath3008()
        {
            // Uses the bare Manual name, with no version and no extension.
            return Path.Combine(ISBapp.CurrentDir, @ISBapp.Manual);
        }
    }

    public static class ISbAppEx
    {
        /// <summary>
        /// 配列添字にすると、Sq=0, Cr=1, Hx=2, Hy=3
        /// </summary>
        public static int getIndex(this Column ColumnENum)
        {
            // Same mapping as getColumnToIndex, in extension form.
            return ColumnENum switch
            {
                Column.Sq => 0,
                Column.Cr => 1,
                Column.Hx => 2,
                Column.Hy => 3,
                _ => 0,
            };
        }

        /// <summary>
        /// ColumnENumの値が、HxかHyだったらTrue
        /// </summary>
        /// <param name="ColumnENum"></param>
        /// <returns></returns>
        public static bool IsHsection(this Column ColumnENum)
        {
            if (ColumnENum == Column.Hx) { return true; }
            if (ColumnENum == Column.Hy) { return true; }
            return false;
        }

        /// <summary>
        /// 物置地震時の鉄骨Hの強軸確認用
        /// </summary>
        public static bool IsHsecStrong(this Column ColumnENum, string CaseType)
        {
            // Case-sensitive: Hx needs "X" in CaseType and Hy needs "Y", and Sq and Cr always give
            // false.
            if (ColumnENum == Column.Hx) { return CaseType.Contains("X") ? true : false; }
            if (ColumnENum == Column.Hy) { return CaseType.Contains("Y") ? true : false; }

            return false;
        }

        public static string ToStringEx(this LoadCase Lc)
        {
            // Unknown load cases are labelled long-term.
            return Lc switch
            {
                LoadCase.L => "長期",
                LoadCase.S => "短期",
                LoadCase.U => "終局",
                _ => "長期",
            };
        }
    }
}
