/*
 * Supplies steel data for column bases by loading section tables from comma-separated files into
 * typed row lists, and by mapping steel grade names to F values (N/mm2) and reduction factors. The
 * three Import methods share one lazy reader, which filters rows before each row's field array
 * goes to a DB2_ row constructor. Grade lookups run two ways: from a column shape, F value and
 * hinge flag to the grade names allowed, and from a grade name back to its F value and α. The
 * Is…Type tests match by substring, while the F and α lookups need an exact name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALVONEX
{
    /// <summary>
    /// ベース計算プログラム 鉄骨断面
    /// </summary>
    public class GenSteel
    {
        /// <summary>
        /// 異形管を除く
        /// </summary>
        static public readonly string[] SqHingeName = new [] { "BCP235", "SHC400", "SM400", "SN400", "STKR400", 
                                                                "SHC275", 
                                                                "BCR295", "JBCR295", "TSC295", 
                                                                "BCHT325", "BCP325", "BSH325", "SHC490", "SM490", "SN490", "STKR490", 
                                                                "SHC355", 
                                                                "UBCR365", 
                                                                "BCHT385", "BCP385", "G385", "JBCR385", "TMCP385" };

        /// <summary>
        /// 異形管を除く
        /// </summary>
        static public readonly string[] SqName = new [] { "BCP235", "SHC400", "SM400", "SN400", "STKR400", 
                                                            "SHC275", 
                                                            "BCR295", "JBCR295", "TSC295", 
                                                            "BCHT325", "BCP325", "BSH325", "SHC490", "SM490", "SN490", "STKR490" };

        /// <summary>
        /// Round tube grade names tested by IsCrType; each also sits in ClmSteel235 or ClmSteel325,
        /// so GetColumnSteelF gives them 235 or 325.
        /// </summary>
        static public readonly string[] CrName = new [] { "STK400", "STKN400", "STK490", "STKN490" };

        /// <summary>
        /// H-section grade names tested by IsHLType; SM400, SN400, SM490 and SN490 are also square
        /// names, so one name can pass more than one shape test.
        /// </summary>
        static public readonly string[] HLName = new [] { "SS400", "SM400", "SN400", "SM490", "SN490" };

        /// <summary>
        /// 異形管を除く
        /// </summary>
        static readonly string[] SqHingeF = new [] { "235", "275", "295", "325", "355", "365", "385" };

        /// <summary>
        /// 異形管を除く
        /// </summary>
        static readonly string[] SqF = new [] { "235", "275", "295", "325" };

        /// <summary>
        /// F values offered for round columns and both H-section axes; getColumnTypeToSteelF
        /// returns this same array for Cr, Hx and Hy.
        /// </summary>
        static readonly string[] CrHxyF = new [] { "235", "325" };

        // 235N/mm2
        static readonly string[] ClmSteel235 = new [] { "BCP235", "SHC400", "SS400", "SM400", "SN400", "STKR400", "STK400", "STKN400" };
        // 275N/mm2
        static readonly string[] ClmSteel275 = new [] { "SHC275" };
        // 295N/mm2
        static readonly string[] ClmSteel295 = new [] { "BCR295", "JBCR295", "TSC295" };
        // 325N/mm2	
        static readonly string[] ClmSteel325 = new [] { "BCHT325", "BCP325", "BSH325", "SHC490", "SM490", "SN490", "STKR490", "STK490", "STKN490" };
        // 355N/mm2
        static readonly string[] ClmSteel355 = new [] { "SHC355" };
        // 365
        static readonly string[] ClmSteel365 = new [] { "UBCR365" };
        // 385
        static readonly string[] ClmSteel385 = new [] { "BCHT385", "BCP385", "G385", "JBCR385", "TMCP385" };

        /// <summary>
        /// csvファイル読み込み
        /// </summary>
        static IEnumerable<string[]> readLinesToSplitText(string FilePath, string BpType = "")
        {
            // The encoding comes from Utl.GetEncode for this path, and the whole file is read at
            // once when enumeration first starts, not when the method is called.
            var enc = Utl.GetEncode(FilePath);
            foreach (var line in System.IO.File.ReadAllLines(FilePath, enc))
            {
                // '区切りの行
                if (line == "'") continue;
                // 空行の場合
                if (String.IsNullOrWhiteSpace(line)) continue;

                // Fields are split on every comma with no quoting, so a field holding a comma
                // would shift all later columns.
                var ss = line.Split(',');
                if (ss.Length < 1) continue;

                // ベース板　標準のBCP235(1)、BCP325(4) 以外の行処理
                if (ss[0] != "1" && ss[0] != "4") continue;

                // 選択した行を解析する
                // ベース板のとき断面名でふるい分ける
                // BCP325□で切り替える
                if (BpType != "" && ss[1].StartsWith(BpType) != true) continue;
                // With the default empty BpType every row whose first field is 1 or 4 is kept; a
                // non-empty BpType also requires the second field to start with it, e.g. "BCP325"
                // keeps only rows naming BCP325 sections.
                yield return ss;
            }
        }

        /// <summary>
        /// CSVファイル読み込み
        /// </summary>
        static public int ImportSqSteelTubes(string FilePath, ref List<DB2_SqSteelTubes> SteelList)
        {
            // A null or empty path returns -1 and leaves the caller's list untouched.
            if ( String.IsNullOrEmpty(FilePath))
                return -1;
            // The list is cleared before the file is opened, so if reading throws, the caller is
            // left with an empty list rather than the old rows.
            SteelList.Clear();

            foreach (var line in readLinesToSplitText(FilePath))
            {
                // Each kept row goes whole to the DB2_SqSteelTubes constructor; a file with no
                // kept rows still returns 0 with an empty list.
                var pv = new DB2_SqSteelTubes(line);
                SteelList.Add(pv);
            }
            return 0;
        }


        /// <summary>
        /// 鋼管
        /// </summary>
        static public int ImportSteelTubes(string FilePath, ref List<DB2_SteelTubes> SteelList)
        {
            if ( String.IsNullOrEmpty(FilePath))
                return -1;
            // Same order as ImportSqSteelTubes: clear first, then read, so a read failure leaves
            // the list empty.
            SteelList.Clear();

            foreach (var line in readLinesToSplitText(FilePath))
            {
                var pv = new DB2_SteelTubes(line);
                SteelList.Add(pv);
            }
            return 0;
        }


        /// <summary>
        /// H形鋼
        /// </summary>
        static public int ImportHsections(string FilePath, ref List<DB2_Hsections> SteelList)
        {
            if ( String.IsNullOrEmpty(FilePath))
                return -1;
            // As with the tube imports, -1 means no path and 0 means the file was read, even if no
            // row passed the filter.
            SteelList.Clear();

            foreach (var line in readLinesToSplitText(FilePath))
            {
                var pv = new DB2_Hsections(line);
                SteelList.Add(pv);
            }
            return 0;
        }

        /// <summary>
        /// 柱形状・ヒンジtypeにより鋼種のリストを返す
        /// </summary>
        static public string[] getColumnTypeToSteelF(Column ColumnENum, bool IsHingeType)
        {
            // The arrays returned are the shared static ones, so a caller that writes into an
            // element changes the list for every later call.
            switch (ColumnENum)
            {
                case Column.Sq:
                    if (IsHingeType)
                    {
                        // Hinge-type square columns offer seven F values from 235 to 385; other
                        // square columns stop at 325.
                        return SqHingeF;
                    }
                    else
                    {
                        return SqF;
                    }
                case Column.Cr:
                case Column.Hx:
                case Column.Hy:
                    return CrHxyF;
            }
            // Any other enum value gets a new empty array rather than null.
            return new string[0];
        }

        /// <summary>
        /// 鋼材F値による用いる鋼材名称を取得
        /// </summary>
        static public string[] getSteelFToMcstName(Column ColumnENum, double SteelF, bool IsHingeType)
        {
            // Stays null for an F value with no entry, e.g. Cr with 295 or non-hinge Sq with 355,
            // and the caller then receives null.
            string[] nameList = null;
            switch (ColumnENum)
            {
                case Column.Sq:
                    if (IsHingeType)
                    {
                        // SteelF is compared with == on a double, so it must equal a listed value
                        // exactly; 235.0 matches but 234.9999 falls through to null.
                        if (SteelF == 235) nameList = new [] { "BCP235", "SHC400", "SM400", "SN400", "STKR400" };
                        else if (SteelF == 275) nameList = new [] { "SHC275" };
                        else if (SteelF == 295) nameList = new [] { "BCR295", "JBCR295", "TSC295" };
                        else if (SteelF == 325) nameList = new [] { "BCHT325", "BCP325", "BSH325", "SHC490", "SM490", "SN490", "STKR490" };
                        else if (SteelF == 355) nameList = new [] { "SHC355" };
                        else if (SteelF == 365) nameList = new [] { "UBCR365" };
                        else if (SteelF == 385) nameList = new [] { "BCHT385", "BCP385", "G385", "JBCR385", "TMCP385" };
                    }
                    else
                    {
                        // The non-hinge square lists are narrower than the hinge ones, e.g. F 235
                        // gives three names here against five for a hinge type.
                        if (SteelF == 235) nameList = new [] { "BCP235", "SHC400", "STKR400" };
                        else if (SteelF == 275) nameList = new [] { "SHC275" };
                        else if (SteelF == 295) nameList = new [] { "BCR295", "JBCR295", "TSC295" };
                        else if (SteelF == 325) nameList = new [] { "BCHT325", "BCP325" };
                    }
                    break;

                case Column.Cr:
                    if (SteelF == 235) nameList = new [] { "STK400", "STKN400" };
                    else if (SteelF == 325) nameList = new [] { "STK490", "STKN490" };
                    break;

                case Column.Hx:
                case Column.Hy:
                    // H sections return their arrays directly; an unmatched F value breaks out and
                    // returns the still-null nameList.
                    if (SteelF == 235) return new [] { "SS400", "SM400", "SN400" };
                    else if (SteelF == 325) return new [] { "SM490", "SN490" };
                    break;
            }
            return nameList;
        }

        /// <summary>
        /// 鋼種名が角形かどうか
        /// 異形管を除く
        /// </summary>
        static public bool IsSqType(string Steel, bool IsHingeType)
        {
            // The lambda calls Steel.Contains, a substring test, so a longer label such as
            // "BCP325-xx" counts as square; a null Steel throws there.
            var s = (IsHingeType ? SqHingeName : SqName).FirstOrDefault(t => Steel.Contains(t));
            // FirstOrDefault returns null only when no listed name occurs in Steel, so any
            // non-null match means true.
            if (s != null) return true;
            return false;
        }

        /// <summary>
        /// 鋼種名が円形かどうか
        /// 異形管を除く
        /// </summary>
        static public bool IsCrType(string Steel)
        {
            // Same substring rule as IsSqType: any text containing one of the four round names
            // returns true.
            var s = CrName.FirstOrDefault(t => Steel.Contains(t));
            if (s != null) return true;
            return false;
        }

        /// <summary>
        /// 鋼種名がH形かどうか
        /// 異形管を除く
        /// </summary>
        static public bool IsHLType(string Steel)
        {
            // Same substring rule against HLName; since SM400 and the others are also square
            // names, IsHLType and IsSqType can both be true for one string.
            var s = HLName.FirstOrDefault(t => Steel.Contains(t));
            if (s != null) return true;
            return false;
        }

        /// <summary>
        /// 柱断面のF値を返す
        /// </summary>
        static public double GetColumnSteelF(string Steel)
        {
            // Unlike the Is…Type tests, these lookups need the exact grade name; an unknown or
            // decorated name returns 0.
            double f = 0;
            if (ClmSteel235.Contains(Steel))
            {
                f = 235.0;
            }
            else if (ClmSteel275.Contains(Steel))
            {
                f = 275.0;
            }
            else if (ClmSteel295.Contains(Steel))
            {
                f = 295.0;
            }
            else if (ClmSteel325.Contains(Steel))
            {
                // Example: "SN490" is in none of the 235, 275 or 295 lists and is in ClmSteel325,
                // so the result is 325.0.
                f = 325.0;
            }
            else if (ClmSteel355.Contains(Steel))
            {
                f = 355.0;
            }
            else if (ClmSteel365.Contains(Steel))
            {
                f = 365.0;
            }
            else if (ClmSteel385.Contains(Steel))
            {
                f = 385.0;
            }

            return f;
        }

        /// <summary>
        /// 短期、終局ベース板 F値を返す
        /// </summary>
        static public double GetColumnSteelFb(string Steel, int Lcase)
        {
            // An unknown name gives 0 from GetColumnSteelF, so the result is 0 whatever Lcase is.
            double f = GetColumnSteelF(Steel);
            if (Lcase == 0)
            {
                // Only Lcase 0 is reduced, e.g. "SN490" gives 325 / 1.5 ≈ 216.67; every other
                // Lcase value returns F unchanged.
                f = f / 1.5;
            }
            return f;
        }

        /// <summary>
        /// 柱断面の低減係数α
        /// </summary>
        static public double GetColumnSteelAlpha(string McstName)
        {
            // Names in no list keep the default 1.0.
            double alpha = 1.0;
            // Grades with F 235, 275 and 295 get 1.3; grades with 325 and above get 1.2.
            if (ClmSteel235.Contains(McstName)) // 235
                alpha = 1.3;
            else if (ClmSteel275.Contains(McstName)) // 275
                alpha = 1.3;
            else if (ClmSteel295.Contains(McstName)) // 295
                alpha = 1.3;
            else if (ClmSteel325.Contains(McstName)) // 325
                alpha = 1.2;

            // The grade lists share no names, so at most one of the two chains changes alpha, e.g.
            // "BCP385" skips the first chain and gets 1.2 here.
            if (ClmSteel355.Contains(McstName)) // 355
                alpha = 1.2;
            else if (ClmSteel365.Contains(McstName)) // 365
                alpha = 1.2;
            else if (ClmSteel385.Contains(McstName)) // 385
                alpha = 1.2;

            return alpha;
        }


    }
}
