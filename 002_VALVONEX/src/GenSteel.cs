/*
 * Reads steel section catalogues from comma-separated text and answers grade lookups for column
 * design. The three Import methods share one lazy line reader, which keeps only rows whose first
 * field is "1" or "4" and hands each row's split fields whole to a section constructor. The static
 * grade tables serve two kinds of lookup: the name lists decide by substring match whether a grade
 * belongs to square, round or H columns, while the ClmSteel arrays map exact grade names to a
 * strength, from which GetColumnSteelFb and GetColumnSteelAlpha derive their values.
 * getColumnTypeToSteelF and getSteelFToMcstName run the other way, from column type and strength
 * back to selectable grades.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace VALVONEX
{
    public class GenSteel
    {
        /// <summary>
        /// Lazily yields the comma-split fields of each data row; because it is an iterator, the
        /// file is opened and read only when the caller starts enumerating, not when the method is
        /// called. A non-empty BpType keeps only rows whose second field starts with it.
        /// </summary>
        static IEnumerable<string[]> readLinesToSplitText(string FilePath, string BpType = "")
        {
            // エンコード自動判別で読み込む
            Encoding enc = utl.GetEncode(FilePath);
            // The whole file is read at once with the encoding chosen by utl.GetEncode, so a
            // missing or locked file throws here on the first MoveNext.
            string[] lines = System.IO.File.ReadAllLines(FilePath, enc);

            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];
                // A line made of a single apostrophe is skipped the same way as a blank line.
                if (line == "'") continue;
                if (string.IsNullOrWhiteSpace(line)) continue;

                // Splits on every comma with no quoting or trimming, so a field holding a comma
                // breaks the row, and " 1" with a leading space fails the first-field test below.
                string[] elements = line.Split(',');

                // 行数不足・先頭が 1/4 以外はスキップ
                if (elements.Length < 1 || (elements[0] != "1" && elements[0] != "4")) continue;

                // BpTypeが指定されていれば絞り込み
                if (BpType != "" && !elements[1].StartsWith(BpType)) continue;

                yield return elements;
            }
        }

        /// <summary>
        /// 角型鋼管のリストを取得する
        /// </summary>
        /// <param name="FilePath"></param>
        /// <param name="SteelList"></param>
        /// <returns></returns>
        public static int ImportSqSteelTubes(string FilePath, ref List<DB2_SqSteelTubes> SteelList)
        {
            // A null or empty path returns -1 before Clear, so the caller's list keeps whatever it
            // held.
            if (string.IsNullOrEmpty(FilePath))
            {
                return -1;
            }
            // The list is cleared before the file is read; if reading throws, the list is left
            // empty and the exception reaches the caller.
            SteelList.Clear();

            // No BpType is passed, so every row tagged "1" or "4" becomes one square tube, in file
            // order.
            foreach (var elements in readLinesToSplitText(FilePath))
            {
                DB2_SqSteelTubes st = new DB2_SqSteelTubes(elements);
                SteelList.Add(st);
            }
            return 0;
        }
        /// <summary>
        /// 丸鋼管のリストを取得する
        /// </summary>
        /// <param name="FilePath"></param>
        /// <param name="SteelList"></param>
        /// <returns></returns>
        public static int ImportSteelTubes(string FilePath, ref List<DB2_SteelTubes> SteelList)
        {
            if (string.IsNullOrEmpty(FilePath))
            {
                return -1;
            }
            SteelList.Clear();

            // Same flow as ImportSqSteelTubes, building round tubes from every row tagged "1" or
            // "4".
            foreach (var elements in readLinesToSplitText(FilePath))
            {
                DB2_SteelTubes st = new DB2_SteelTubes(elements);
                SteelList.Add(st);
            }
            return 0;
        }
        /// <summary>
        /// H形鋼のリストを取得する
        /// </summary>
        /// <param name="FilePath"></param>
        /// <param name="SteelList"></param>
        /// <returns></returns>
        public static int ImportHsections(string FilePath, ref List<DB2_Hsections> SteelList)
        {
            if (string.IsNullOrEmpty(FilePath))
            {
                return -1;
            }
            SteelList.Clear();

            // Same flow again, building H-sections; a row the constructor cannot parse throws
            // after the list has been cleared.
            foreach (var elements in readLinesToSplitText(FilePath))
            {
                DB2_Hsections st = new DB2_Hsections(elements);
                SteelList.Add(st);
            }
            return 0;
        }


        /// 主柱は大梁レベルまで
        public static readonly string[] SqHingeName = new string[] {
                            "BCP235" ,
                            "SHC400" ,
                            "SM400"  ,  
                            "SN400"  ,  
                            "STKR400",       
                            "SHC275" ,  
                            "BCR295" ,  
                            "JBCR295",  
                            "TSC295" ,

                            "BCHT325",  
                            "BCP325" ,  
                            "BSH325" ,  
                            "SHC490" ,  
                            "SM490"  ,  
                            "SN490"  ,  
                            "STKR490",  
                            "SHC355" ,  
                            "UBCR365",  
                            "BCHT385",  
                            "BCP385" ,  
                            "G385"   ,  
                            "JBCR385",  
                            "TMCP385" };

        //全層($HD26)
        public static readonly string[] SqName = new string[] {
                            "BCP235" ,
                            "SHC400" ,
                            "SM400"  ,
                            "SN400"  ,
                            "STKR400",
                            "SHC275" ,
                            "BCR295" ,
                            "JBCR295",
                            "TSC295" ,

                            "BCHT325",
                            "BCP325" ,
                            "BSH325" ,
                            "SHC490" ,
                            "SM490"  ,
                            "SN490"  ,
                            "STKR490" };

        //全層($HD27)
        public static readonly string[] CrName = new string[] {
                            "STK400",
                            "STKN400",
                            "STK490",
                            "STKN490",};

        //全層($HD28 &HD28)
        public static readonly string[] HLName = new string[] {
                            "SS400",
                            "SM400",
                            "SN400",
                            "SM490",
                            "SN490"};

        //柱用基準強度
        readonly static string[] ClmSteel235 = new string[] {
                            "BCP235" ,
                            "SHC400" ,
                            "SS400"  ,  
                            "SM400"  ,  
                            "SN400"  ,  
                            "STKR400",
                            "STK400" ,  
                            "STKN400"};

        /// <summary>
        /// Each ClmSteel array groups the exact grade names sharing one strength, and every grade
        /// appears in only one array, so GetColumnSteelF and GetColumnSteelAlpha find at most one
        /// match. ClmSteel235 and ClmSteel325 also hold the SS, SM, SN and STK grades used by round
        /// and H columns.
        /// </summary>
        readonly static string[] ClmSteel275 = new string[] {
                            "SHC275"};

        readonly static string[] ClmSteel295 = new string[] {
                            "BCR295" ,
                            "JBCR295",
                            "TSC295" };

        readonly static string[] ClmSteel325 = new string[] {
                            "BCHT325",
                            "BCP325" ,
                            "BSH325" ,
                            "SHC490" ,
                            "SM490"  ,  
                            "SN490"  ,  
                            "STKR490",
                            "STK490" ,  
                            "STKN490"};

        readonly static string[] ClmSteel355 = new string[] {
                            "SHC355"};

        readonly static string[] ClmSteel365 = new string[] {
                            "UBCR365"};

        readonly static string[] ClmSteel385 = new string[] {
                            "BCHT385",
                            "BCP385" ,
                            "G385"   ,
                            "JBCR385",
                            "TMCP385"};

        /// <summary>
        /// Strengths offered for square columns of the hinge type, one per ClmSteel array from 235
        /// to 385.
        /// </summary>
        readonly static string[] SqHingeF = new string[] {
                            "235", 
                            "275", 
                            "295", 
                            "325", 
                            "355", 
                            "365", 
                            "385" };
        /// <summary>
        /// The non-hinge square list stops at 325, matching SqName, which has no 355, 365 or 385
        /// grades.
        /// </summary>
        readonly static string[] SqF = new string[] {
                            "235", 
                            "275", 
                            "295", 
                            "325" };
        /// <summary>
        /// Round and H columns share these two strengths; getSteelFToMcstName resolves each to
        /// different grades per column type.
        /// </summary>
        readonly static string[] CrHxyF = new string[] {
                            "235", 
                            "325" };

        /// <summary>
        /// Returns the shared static arrays themselves, not copies, so a caller that writes into an
        /// element changes the list for every later call.
        /// </summary>
        public static string[] getColumnTypeToSteelF(Column ColumnENum, bool IsHingeType)
        {
            if (ColumnENum == Column.Sq)
            {
                return IsHingeType ? SqHingeF : SqF;
            }
            else if (ColumnENum == Column.Cr || ColumnENum == Column.Hx || ColumnENum == Column.Hy)
            {
                return CrHxyF;
            }
            // Any other column type gets a new empty array rather than null.
            return new string[] { };

        }

        /// <summary>
        /// Returns the grade names for one column type and strength, or null when nothing matches.
        /// The strength is compared with ==, so it must be exactly 235.0, 325.0 and so on; for
        /// example, Sq with 325 and IsHingeType true gives the seven 325 grades, while 324.9 falls
        /// through to null.
        /// </summary>
        public static string[] getSteelFToMcstName(Column ColumnENum, double SteelF, bool IsHingeType)
        {
            string[] steels = null;

            switch (ColumnENum)
            {
                case Column.Sq:
                    if (IsHingeType)
                    {
                        if (SteelF == 235)
                        {
                            steels = new string[] {
                                "BCP235" ,
                                "SHC400" ,
                                "SM400"  ,  
                                "SN400"  ,  
                                "STKR400"};
                        }
                        else if (SteelF == 275)
                        {
                            steels = new string[] {
                                "SHC275"};
                        }
                        else if (SteelF == 295)
                        {
                            steels = new string[] {
                                "BCR295" ,
                                "JBCR295",
                                "TSC295" };
                        }
                        else if (SteelF == 325)
                        {
                            steels = new string[] {
                                "BCHT325",
                                "BCP325" ,
                                "BSH325" ,
                                "SHC490" ,
                                "SM490"  ,
                                "SN490"  ,
                                "STKR490"};
                        }
                        else if (SteelF == 355)
                        {
                            steels = new string[] {
                                "SHC355"};
                        }
                        else if (SteelF == 365)
                        {
                            steels = new string[] {
                                "UBCR365"};
                        }
                        else if (SteelF == 385)
                        {
                            steels = new string[] {
                                "BCHT385",
                                "BCP385" ,
                                "G385"   ,
                                "JBCR385",
                                "TMCP385"};
                        }
                    }
                    else
                    {
                        // The non-hinge lists are narrower than the matching ClmSteel arrays: 235
                        // omits SM400 and SN400, and 325 gives only BCHT325 and BCP325.
                        if (SteelF == 235) steels = new string[] {
                                "BCP235" ,
                                "SHC400" ,    
                                "STKR400"};
                        else if (SteelF == 275) steels = new string[] { "SHC275" };
                        else if (SteelF == 295) steels = new string[] { "BCR295", "JBCR295", "TSC295" };
                        else if (SteelF == 325) steels = new string[] { "BCHT325", "BCP325" };
                    }

                    break;

                case Column.Cr:
                    if (SteelF == 235) steels = new string[] { "STK400", "STKN400" };
                    else if (SteelF == 325) steels = new string[] { "STK490", "STKN490" };
                    break;

                case Column.Hx:
                case Column.Hy:
                    // Hx and Hy return directly with the same lists; an unmatched strength breaks
                    // out and returns the null steels.
                    if (SteelF == 235) return new string[] { "SS400", "SM400", "SN400" };
                    else if (SteelF == 325) return new string[] { "SM490", "SN490" };
                    break;
                default:
                    break;
            }
            return steels;

        }
        /// <summary>
        /// The hinge flag chooses SqHingeName, which adds the 355, 365 and 385 grades to SqName.
        /// </summary>
        public static bool IsSqType(string Steel, bool IsHingeType)
        {
            string[] sqName;
            if (IsHingeType)
                sqName = SqHingeName;
            else
                sqName = SqName;

            // Matching is by substring, so "SN490B" matches "SN490". A grade such as SM400 appears
            // in both the square and H lists, so it passes both IsSqType and IsHLType.
            string message = sqName.FirstOrDefault(s => Steel.Contains(s));
            if (message != null) return true;
            return false;
        }
        public static bool IsCrType(string Steel)
        {
            // Same substring test against the four round-tube grades.
            string message = CrName.FirstOrDefault(s => Steel.Contains(s));
            if (message != null) return true;
            return false;
        }
        public static bool IsHLType(string Steel)
        {
            // Same substring test against the H-section grades.
            string message = HLName.FirstOrDefault(s => Steel.Contains(s));
            if (message != null) return true;
            return false;
        }

        /// <summary>
        /// $PSにある鋼材から、基準強度の定義値を求める
        /// </summary>
        /// <param name="Steel"></param>
        /// <returns></returns>
        public static double GetColumnSteelF(string Steel)
        {

            // Unlike the Is...Type checks, this needs an exact, case-sensitive name match;
            // "SN490B" or any unlisted grade returns 0.
            double F = 0;
            if (ClmSteel235.Contains(Steel)) F = 235;
            else if (ClmSteel275.Contains(Steel)) F = 275;
            else if (ClmSteel295.Contains(Steel)) F = 295;
            else if (ClmSteel325.Contains(Steel)) F = 325;
            else if (ClmSteel355.Contains(Steel)) F = 355;
            else if (ClmSteel365.Contains(Steel)) F = 365;
            else if (ClmSteel385.Contains(Steel)) F = 385;
            return F;
        }

        /// <summary>
        /// 柱の基準強度から短期許容の値を求める
        /// </summary>
        /// <param name="Steel"></param>
        /// <returns></returns>
        public static double GetColumnSteelFb(string Steel, int Lcase)
        {

            // An unknown grade yields 0 for every Lcase.
            double F = GetColumnSteelF(Steel);
            // Lcase 0 divides by 1.5, and any other value returns F unchanged; for example, SN490
            // gives 325 / 1.5 ≈ 216.7 for Lcase 0 and 325 otherwise.
            if (Lcase == 0) F /= 1.5;
            return F;
        }

        /// <summary>
        /// 指定した鋼材名の基準強度からairaの値を求める
        /// </summary>
        /// <param name="McstName">最大490まで</param>
        /// <returns></returns>
        public static double GetColumnSteelAlpha(string McstName)
        {
            // Grades found in no ClmSteel array keep 1.
            double steelAlpha = 1;

            // Grades from 235 to 295 give 1.3, and grades from 325 to 385 give 1.2; SHC275 gives
            // 1.3 and TMCP385 gives 1.2.
            if (ClmSteel235.Contains(McstName)) steelAlpha = 1.3;
            else if (ClmSteel275.Contains(McstName)) steelAlpha = 1.3;
            else if (ClmSteel295.Contains(McstName)) steelAlpha = 1.3;
            else if (ClmSteel325.Contains(McstName)) steelAlpha = 1.2;
            // This starts a new if chain, but since the arrays do not overlap, a grade matched
            // above is never reassigned here.
            if (ClmSteel355.Contains(McstName)) steelAlpha = 1.2;
            else if (ClmSteel365.Contains(McstName)) steelAlpha = 1.2;
            else if (ClmSteel385.Contains(McstName)) steelAlpha = 1.2;

            return steelAlpha;
        }
    }
}
