/*
 * Holds fixed lists of column steel grade names, grouped by design strength F and by section
 * family: square tube, hinge-type square tube, round tube and H shape. It answers lookups in both
 * directions: from a column type and F to the grade list for a combo box, and from a grade name to
 * its F, its long-term reduced F or its α. It also reads comma-separated tables into lists of DB2
 * records. Rows are kept only when the first column is an accepted version flag. All fields are
 * static read-only arrays built when the type is initialized. Reverse lookups search from the
 * lowest strength upward, so a name listed under two strengths gets the lower one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Services;
using System.Text;
using System.Windows.Forms;

namespace VALVONEX
{
    public class GenSteel
    {
        #region メンバ変数

        /// <summary>
        /// Strength values offered as display strings per family. The hinge list adds 355, 365 and
        /// 385, and round tubes and both H directions share CrHxyF.
        /// </summary>
        private static readonly string[] SqF = new string[] { "235", "275", "295", "325" };
        private static readonly string[] SqHingeF = new string[] { "235", "275", "295", "325", "355", "365", "385" };
        private static readonly string[] CrHxyF = new string[] { "235", "325" };

        /// <summary>
        /// Grade names per strength for plain square tubes. getSteelFToMcstName picks one of these
        /// arrays and IsSqType searches them.
        /// </summary>
        private static readonly string[] SqF_235 = new string[] { "STKR400", "BCP235", "SHC400" };
        private static readonly string[] SqF_275 = new string[] { "SHC275" };
        private static readonly string[] SqF_295 = new string[] { "BCR295", "JBCR295", "TSC295" };
        private static readonly string[] SqF_325 = new string[] { "BCP325", "BCHT325", "G325" };

        /// <summary>
        /// At each strength they share, the hinge-type lists contain every plain square tube name.
        /// They add names such as SN400 and SM490 that also appear in the H-shape lists.
        /// </summary>
        private static readonly string[] SqHingeF_235 = new string[] { "STKR400", "BCP235", "SHC400", "SN400", "SM400" };
        private static readonly string[] SqHingeF_275 = new string[] { "SHC275" };
        private static readonly string[] SqHingeF_295 = new string[] { "BCR295", "JBCR295", "TSC295" };
        private static readonly string[] SqHingeF_325 = new string[] { "BCP325", "BCHT325", "BSH325", "SHC490", "SM490", "SN490", "STKR490", "G325" };
        private static readonly string[] SqHingeF_355 = new string[] { "SHC355" };
        private static readonly string[] SqHingeF_365 = new string[] { "UBCR365" };
        private static readonly string[] SqHingeF_385 = new string[] { "BCHT385", "BCP385", "G385", "JBCR385", "TMCP385" };

        private static readonly string[] CrF_235 = new string[] { "STK400", "STKN400" };
        private static readonly string[] CrF_325 = new string[] { "STK490", "STKN490" };

        private static readonly string[] HxyF_235 = new string[] { "SS400", "SM400", "SN400" };
        private static readonly string[] HxyF_325 = new string[] { "SM490", "SN490" };

        /// <summary>
        /// Per-strength unions used for reverse lookup by name. A name can appear twice, for
        /// example STKR400 from both square lists, which Contains tolerates. No unions exist for
        /// 355, 365 and 385, so reverse lookups read those hinge arrays directly.
        /// </summary>
        private static readonly string[] SteelF_235 = SqF_235.Concat(SqHingeF_235).Concat(CrF_235).Concat(HxyF_235).ToArray();
        private static readonly string[] SteelF_275 = SqF_275.Concat(SqHingeF_275).ToArray();
        private static readonly string[] SteelF_295 = SqF_295.Concat(SqHingeF_295).ToArray();
        private static readonly string[] SteelF_325 = SqF_325.Concat(SqHingeF_325).Concat(CrF_325).Concat(HxyF_325).ToArray();

        #endregion

        #region インポート, Csvオブジェクトへ変換

        /// <summary>
        /// Lazy iterator: nothing is read until the caller starts enumerating, and then the whole
        /// file is read at once in the encoding chosen by Utl.GetEncode.
        /// </summary>
        private static IEnumerable<string[]> readLinesToSplitText(string FilePath, string BpType = "")
        {
            Encoding ec = Utl.GetEncode(FilePath);

            string[] lines = File.ReadAllLines(FilePath, ec);
            foreach (var item in lines)
            {
                // Blank lines and lines holding only an apostrophe are dropped before splitting.
                if (item == "'" || String.IsNullOrWhiteSpace(item))
                {
                    continue;
                }

                // , で分割する
                string[] val = item.Split(',');
                if (val.Length < 1)
                {
                    continue;
                }

                // 最初の列が　VersionFlgで、Falseなら除外
                if (IsSkipDB(val[0]))
                {
                    continue;
                }

                // 鉄骨H　であれば、２列目のみ残す
                if (BpType != "")
                {
                    // A row survives only if its second column begins with BpType. The Import
                    // methods below never pass BpType, so they keep every row with an accepted
                    // version flag.
                    if (!val[1].StartsWith(BpType))
                    {
                        continue;
                    }
                }
                yield return val;
            }
        }

        // 出力対象のバージョンは1,4,5のみ
        private static bool IsSkipDB(string VerNum)
        {
            // Exact string match, so " 1", "1.0", header text and any other flag value are all
            // skipped.
            if (VerNum == "1")
            {
                return false;
            }
            if (VerNum == "4")
            {
                return false;
            }
            if (VerNum == "5")
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 角形・円形鋼管をcsvから抽出 
        /// </summary>
        /// <param name="FilePath"></param>
        /// <param name="SteelList"></param>
        /// <returns></returns>
        public static int ImportSqSteelTubes(string FilePath, ref List<DB2_SqSteelTubes> SteelList)
        {
            // A null or empty path returns -1 before the list is touched, so the caller's previous
            // contents survive.
            if (string.IsNullOrEmpty(FilePath))
            {
                return -1;
            }

            // The list is cleared before the file is read. A read failure leaves it empty, and a
            // failing record constructor leaves the rows added so far. A return of 0 only means
            // the file was processed, even if no row passed the filters.
            SteelList.Clear();
            foreach (var val in readLinesToSplitText(FilePath))
            {
                DB2_SqSteelTubes MyCstg = new DB2_SqSteelTubes(val);

                SteelList.Add(MyCstg);
            }
            return 0;
        }

        /// <summary>
        /// 角形鋼管をcsvから抽出
        /// </summary>
        /// <param name="FilePath"></param>
        /// <param name="SteelList"></param>
        /// <returns></returns>
        public static int ImportSteelTubes(string FilePath, ref List<DB2_SteelTubes> SteelList)
        {
            // Same flow as ImportSqSteelTubes, building DB2_SteelTubes records.
            if (string.IsNullOrEmpty(FilePath))
            {
                return -1;
            }

            SteelList.Clear();
            foreach (var val in readLinesToSplitText(FilePath))
            {
                DB2_SteelTubes MyCstg = new DB2_SteelTubes(val);

                SteelList.Add(MyCstg);
            }
            return 0;
        }

        /// <summary>
        /// 鉄骨Hをcsvから抽出
        /// </summary>
        /// <param name="FilePath"></param>
        /// <param name="SteelList"></param>
        /// <returns></returns>
        public static int ImportHsections(string FilePath, ref List<DB2_Hsections> SteelList)
        {
            // Same flow as ImportSqSteelTubes, building DB2_Hsections records.
            if (string.IsNullOrEmpty(FilePath))
            {
                return -1;
            }

            SteelList.Clear();
            foreach (var val in readLinesToSplitText(FilePath))
            {
                DB2_Hsections MyCstg = new DB2_Hsections(val);

                SteelList.Add(MyCstg);
            }
            return 0;
        }

        /// <summary>
        /// ComboBox Steel F
        /// </summary>
        /// <param name="ColumnENum"></param>
        /// <param name="IsHingeType"></param>
        /// <returns></returns>
        public static string[] getColumnTypeToSteelF(Column ColumnENum, bool IsHingeType)
        {
            // Returns the shared static arrays themselves, so a caller writing into them would
            // change later lookups. An unlisted column type gets a new empty array.
            return ColumnENum switch
            {
                Column.Sq => IsHingeType ? SqHingeF : SqF,
                Column.Cr => CrHxyF,
                Column.Hx => CrHxyF,
                Column.Hy => CrHxyF,
                _ => new string[] { },
            };
        }

        /// <summary>
        /// SteelF is matched by exact double equality, so 235.0 works but 235.5 gives nothing, and
        /// a miss returns null rather than an empty array. Example: Sq with hinge at 355 returns
        /// {"SHC355"}, while Sq without hinge at 355 returns null.
        /// </summary>
        public static string[] getSteelFToMcstName(Column ColumnENum, double SteelF, bool IsHingeType)
        {
            // This local SqF hides the static field of the same name for the rest of the method.
            string[] SqF = null;
            switch (ColumnENum)
            {
                // 角形鋼管
                case Column.Sq:
                    if (IsHingeType)
                    {
                        if (SteelF == 235.0) { SqF = SqHingeF_235; }
                        else if (SteelF == 275.0) { SqF = SqHingeF_275; }
                        else if (SteelF == 295.0) { SqF = SqHingeF_295; }
                        else if (SteelF == 325.0) { SqF = SqHingeF_325; }
                        else if (SteelF == 355.0) { SqF = SqHingeF_355; }
                        else if (SteelF == 365.0) { SqF = SqHingeF_365; }
                        else if (SteelF == 385.0) { SqF = SqHingeF_385; }
                    }
                    else
                    {
                        if (SteelF == 235.0) { SqF = SqF_235; }
                        else if (SteelF == 275.0) { SqF = SqF_275; }
                        else if (SteelF == 295.0) { SqF = SqF_295; }
                        else if (SteelF == 325.0) { SqF = SqF_325; }
                    }

                    break;

                case Column.Cr:
                    if (SteelF == 235.0) { SqF = CrF_235; }
                    else if (SteelF == 325.0) { SqF = CrF_325; }
                    break;

                case Column.Hx:
                case Column.Hy:
                    // Both H directions share the same grade lists.
                    if (SteelF == 235.0) { SqF = HxyF_235; }
                    else if (SteelF == 325.0) { SqF = HxyF_325; }

                    break;
                default:
                    break;
            }

            return SqF;
        }

        /// <summary>
        /// 角形鋼管の鋼材か判定
        /// </summary>
        public static bool IsSqType(string Steel, bool IsHingeType)
        {
            // The hinge flag chooses which catalogue is searched. For example, SM490 counts as a
            // square tube grade only when IsHingeType is true. Matches are exact and
            // case-sensitive.
            if (IsHingeType)
            {
                if (SqHingeF_235.Contains(Steel)) { return true; }
                if (SqHingeF_275.Contains(Steel)) { return true; }
                if (SqHingeF_295.Contains(Steel)) { return true; }
                if (SqHingeF_325.Contains(Steel)) { return true; }
                if (SqHingeF_355.Contains(Steel)) { return true; }
                if (SqHingeF_365.Contains(Steel)) { return true; }
                if (SqHingeF_385.Contains(Steel)) { return true; }
            }
            else
            {
                if (SqF_235.Contains(Steel)) { return true; }
                if (SqF_275.Contains(Steel)) { return true; }
                if (SqF_295.Contains(Steel)) { return true; }
                if (SqF_325.Contains(Steel)) { return true; }
            }

            return false;
        }

        /// <summary>
        /// 円形鋼管の鋼材か判定
        /// </summary>
        public static bool IsCrType(string Steel)
        {
            // Only the four round tube names match.
            if (CrF_235.Contains(Steel)) { return true; }
            if (CrF_325.Contains(Steel)) { return true; }

            return false;
        }

        /// <summary>
        /// Ｈ形鋼の鋼材か判定
        /// </summary>
        public static bool IsHLType(string Steel)
        {
            // SM400 and SN400 also pass IsSqType with the hinge flag, so one name can satisfy more
            // than one of these predicates.
            if (HxyF_235.Contains(Steel)) { return true; }
            if (HxyF_325.Contains(Steel)) { return true; }

            return false;
        }

        /// <summary>
        /// 柱の主材のF値取得
        /// </summary>
        public static double GetColumnSteelF(string Steel)
        {
            // Checks the unions from 235 upward and stops at the first hit, returning 0 for an
            // unknown name. Example: SN490 is only in the 325 union, so it yields 325.
            double ret = 0;
            if (SteelF_235.Contains(Steel)) { ret = 235; }
            else if (SteelF_275.Contains(Steel)) { ret = 275; }
            else if (SteelF_295.Contains(Steel)) { ret = 295; }
            else if (SteelF_325.Contains(Steel)) { ret = 325; }
            else if (SqHingeF_355.Contains(Steel)) { ret = 355; }
            else if (SqHingeF_365.Contains(Steel)) { ret = 365; }
            else if (SqHingeF_385.Contains(Steel)) { ret = 385; }

            return ret;
        }

        /// <summary>
        /// 柱の主材のF値取得
        /// </summary>
        public static double GetColumnSteelFb(string Steel, int Lcase)
        {
            double ret = GetColumnSteelF(Steel);
            // The long-term case divides by 1.5, so 235 becomes about 156.7 and 325 about 216.7.
            // Other load cases, and the 0 given for unknown names, pass through unchanged.
            if (Lcase == (int)LoadCase.L) { ret = ret / 1.5; }

            return ret;
        }

        /// <summary>
        /// 柱の鋼材から強度指標αの取得
        /// </summary>
        public static double GetColumnSteelAlpha(string McstName)
        {
            // α is 1.3 for grades up to 295, 1.2 for 325 and above, and 1.0 for unlisted names.
            // The search order matches GetColumnSteelF, so each name gets the α of the strength
            // that method reports.
            double ret = 1.0;
            if (SteelF_235.Contains(McstName)) { ret = 1.3; }
            else if (SteelF_275.Contains(McstName)) { ret = 1.3; }
            else if (SteelF_295.Contains(McstName)) { ret = 1.3; }
            else if (SteelF_325.Contains(McstName)) { ret = 1.2; }
            else if (SqHingeF_355.Contains(McstName)) { ret = 1.2; }
            else if (SqHingeF_365.Contains(McstName)) { ret = 1.2; }
            else if (SqHingeF_385.Contains(McstName)) { ret = 1.2; }

            return ret;
        }
        #endregion
    }
}
