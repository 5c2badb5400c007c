/*
 * Parses column-size tables and bolt and base-plate tables from text files, and defines
 * stress-case labels, check flags and a record of ultimate stresses. ImportTelriLixSizeTable reads
 * tab-separated lines and turns each into an issizeTag, whose setTelriLixSizeTag splits every
 * "size x thickness,thickness,..." cell into a per-grade thickness array. GetTelriLixThickness
 * then picks one of those arrays by a column's steel type and material name. UStressSetData holds
 * N, M and Q values for one case, and can copy them, scale them by powers of 1000 and write them
 * as tab-separated log rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.IO;
using System.Windows.Forms;


namespace VALVONEX
{
    /// <summary>
    /// One parsed row of the size table: a tag name, the section size decoded from the cells, and
    /// one thickness array per material grade, filled by setTelriLixSizeTag.
    /// </summary>
    public class issizeTag
    {
        /// <summary>
        /// Text of the row's first column, stored as it stands.
        /// </summary>
        public string ISName;
        /// <summary>
        /// Size part of a decoded cell; every successful setSizeTable call overwrites it, so it
        /// holds the value from the last cell parsed on the row.
        /// </summary>
        public string ScName;
        /// <summary>
        /// Each grade array holds thickness strings in cell order, starting at index 0; unused
        /// slots stay null, and DebugWriteLine stops at the first null or empty entry.
        /// </summary>
        public string[] STKR400;
        public string[] BCP235;
        public string[] SHC400;
        public string[] SQ_SM400;
        public string[] SQ_SN400;
        public string[] SHC275;
        public string[] BCR295;
        public string[] JBCR295;
        public string[] TSC295;
        public string[] STKR490;
        public string[] BCP325;
        public string[] SHC490;
        public string[] BSH325;
        public string[] BCHT325;
        public string[] G325;
        public string[] SQ_SM490;
        public string[] SQ_SN490;
        public string[] SHC355;
        public string[] UBCR365;
        public string[] G385;
        public string[] BCP385;
        public string[] BCHT385;
        public string[] JBCR385;
        public string[] TMCP385;
        public string[] STK400;  // 単独柱表
        public string[] STKN400;  // 単独柱表(認定品)
        public string[] STK490;  // 単独柱表
        public string[] STKN490;  // 単独柱表(認定品)
        public string[] H_400;  // 単独柱表
        public string[] H_490;  // 単独柱表
        /// <summary>
        /// Starting length of every thickness array; setSizeTable grows an array past this when a
        /// cell lists more thicknesses.
        /// </summary>
        private const int ThickCount = 20;
        /// <summary>
        /// Every array is created at full length with null entries, so IsNullArray reports true for
        /// a grade until a cell fills it.
        /// </summary>
        public issizeTag()
        {
            this.ISName = "";
            ScName = "";
            STKR400 = new string[ThickCount];
            BCP235 = new string[ThickCount];
            SHC400 = new string[ThickCount];
            SQ_SM400 = new string[ThickCount];
            SQ_SN400 = new string[ThickCount];
            SHC275 = new string[ThickCount];
            BCR295 = new string[ThickCount];
            JBCR295 = new string[ThickCount];
            TSC295 = new string[ThickCount];
            STKR490 = new string[ThickCount];
            BCP325 = new string[ThickCount];
            SHC490 = new string[ThickCount];
            BSH325 = new string[ThickCount];
            BCHT325 = new string[ThickCount];
            G325 = new string[ThickCount];
            SQ_SM490 = new string[ThickCount];
            SQ_SN490 = new string[ThickCount];
            SHC355 = new string[ThickCount];
            UBCR365 = new string[ThickCount];
            G385 = new string[ThickCount];
            BCP385 = new string[ThickCount];
            BCHT385 = new string[ThickCount];
            JBCR385 = new string[ThickCount];
            TMCP385 = new string[ThickCount];
            STK400 = new string[ThickCount];
            STKN400 = new string[ThickCount];
            STK490 = new string[ThickCount];
            STKN490 = new string[ThickCount];
            H_400 = new string[ThickCount];
            H_490 = new string[ThickCount];
        }
        /// <summary>
        /// Writes the tag as one tab-separated line to the debug output: the two names, then
        /// "Grade:t1,t2,..," for each grade that has at least one non-null entry.
        /// </summary>
        public void DebugWriteLine()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(ISName).Append("\t");
            sb.Append(ScName).Append("\t");
            DebugWriteLine(this.STKR400, "STKR400", ref sb);
            DebugWriteLine(this.BCP235, "BCP235", ref sb);
            DebugWriteLine(this.SHC400, "SHC400", ref sb);
            DebugWriteLine(this.SQ_SM400, "SQ_SM400", ref sb);
            DebugWriteLine(this.SQ_SN400, "SQ_SN400", ref sb);
            DebugWriteLine(this.SHC275, "SHC275", ref sb);
            DebugWriteLine(this.BCR295, "BCR295", ref sb);
            DebugWriteLine(this.JBCR295, "JBCR295", ref sb);
            DebugWriteLine(this.TSC295, "TSC295", ref sb);
            DebugWriteLine(this.STKR490, "STKR490", ref sb);
            DebugWriteLine(this.BCP325, "BCP325", ref sb);
            DebugWriteLine(this.SHC490, "SHC490", ref sb);
            DebugWriteLine(this.BSH325, "BSH325", ref sb);
            DebugWriteLine(this.BCHT325, "BCHT325", ref sb);
            DebugWriteLine(this.G325, "G325", ref sb);
            DebugWriteLine(this.SQ_SM490, "SQ_SM490", ref sb);
            DebugWriteLine(this.SQ_SN490, "SQ_SN490", ref sb);
            DebugWriteLine(this.SHC355, "SHC355", ref sb);
            DebugWriteLine(this.UBCR365, "UBCR365", ref sb);
            DebugWriteLine(this.G385, "G385", ref sb);
            DebugWriteLine(this.BCP385, "BCP385", ref sb);
            DebugWriteLine(this.BCHT385, "BCHT385", ref sb);
            DebugWriteLine(this.JBCR385, "JBCR385", ref sb);
            DebugWriteLine(this.TMCP385, "TMCP385", ref sb);
            DebugWriteLine(this.STK400, "STK400", ref sb);
            DebugWriteLine(this.STKN400, "STKN400", ref sb);
            DebugWriteLine(this.STK490, "STK490", ref sb);
            DebugWriteLine(this.STKN490, "STKN490", ref sb);
            DebugWriteLine(this.H_400, "H_400", ref sb);
            DebugWriteLine(this.H_490, "H_490", ref sb);
            System.Diagnostics.Debug.WriteLine(sb.ToString());
        }
        /// <summary>
        /// Appends one grade's entries; an array with only null entries is skipped entirely, so
        /// grades without data leave no trace in the line.
        /// </summary>
        private void DebugWriteLine(string[] SizeArray, string Name, ref StringBuilder sb)
        {
            if (IsNullArray(SizeArray)) { return; }
            sb.Append(Name).Append(":");
            foreach (string s in SizeArray)
            {
                // Entries are packed from index 0, so the first empty slot marks the end of the
                // list.
                if (string.IsNullOrEmpty(s)) { break; }
                sb.Append(s).Append(",");
            }
            sb.Append("\t");
        }
        /// <summary>
        /// Maps the columns of one split line by position: index 0 is the tag name and indices 1 to
        /// 30 feed the thirty grade arrays in field order. Extra columns beyond 30 are ignored, and
        /// missing trailing columns leave their arrays untouched. Returns -1 for an empty array,
        /// otherwise 0.
        /// </summary>
        public int setTelriLixSizeTag(string[] SizeLine)
        {
            // A zero-length array would make SizeLine[0] throw, so it is rejected before any field
            // is set.
            if (SizeLine.Length < 1) { return -1; }
            if (SizeLine.Length >= 1) { this.ISName = SizeLine[0]; } // tag名を保存.
            if (SizeLine.Length > 1) { setSizeTable(SizeLine[1], ref STKR400); }
            if (SizeLine.Length > 2) { setSizeTable(SizeLine[2], ref BCP235); }
            if (SizeLine.Length > 3) { setSizeTable(SizeLine[3], ref SHC400); }
            if (SizeLine.Length > 4) { setSizeTable(SizeLine[4], ref SQ_SM400); }
            if (SizeLine.Length > 5) { setSizeTable(SizeLine[5], ref SQ_SN400); }

            if (SizeLine.Length > 6) { setSizeTable(SizeLine[6], ref SHC275); }
            if (SizeLine.Length > 7) { setSizeTable(SizeLine[7], ref BCR295); }
            if (SizeLine.Length > 8) { setSizeTable(SizeLine[8], ref JBCR295); }
            if (SizeLine.Length > 9) { setSizeTable(SizeLine[9], ref TSC295); }

            if (SizeLine.Length > 10) { setSizeTable(SizeLine[10], ref STKR490); }
            if (SizeLine.Length > 11) { setSizeTable(SizeLine[11], ref BCP325); }
            if (SizeLine.Length > 12) { setSizeTable(SizeLine[12], ref SHC490); }
            if (SizeLine.Length > 13) { setSizeTable(SizeLine[13], ref BSH325); }
            if (SizeLine.Length > 14) { setSizeTable(SizeLine[14], ref BCHT325); }
            if (SizeLine.Length > 15) { setSizeTable(SizeLine[15], ref G325); }
            if (SizeLine.Length > 16) { setSizeTable(SizeLine[16], ref SQ_SM490); }
            if (SizeLine.Length > 17) { setSizeTable(SizeLine[17], ref SQ_SN490); }

            if (SizeLine.Length > 18) { setSizeTable(SizeLine[18], ref SHC355); }
            if (SizeLine.Length > 19) { setSizeTable(SizeLine[19], ref UBCR365); }
            if (SizeLine.Length > 20) { setSizeTable(SizeLine[20], ref G385); }
            if (SizeLine.Length > 21) { setSizeTable(SizeLine[21], ref BCP385); }
            if (SizeLine.Length > 22) { setSizeTable(SizeLine[22], ref BCHT385); }
            if (SizeLine.Length > 23) { setSizeTable(SizeLine[23], ref JBCR385); }
            if (SizeLine.Length > 24) { setSizeTable(SizeLine[24], ref TMCP385); }

            if (SizeLine.Length > 25) { setSizeTable(SizeLine[25], ref STK400); }
            if (SizeLine.Length > 26) { setSizeTable(SizeLine[26], ref STKN400); }
            if (SizeLine.Length > 27) { setSizeTable(SizeLine[27], ref STK490); }
            if (SizeLine.Length > 28) { setSizeTable(SizeLine[28], ref STKN490); }
            if (SizeLine.Length > 29) { setSizeTable(SizeLine[29], ref H_400); }
            if (SizeLine.Length > 30) { setSizeTable(SizeLine[30], ref H_490); }
            return 0;
        }
        /// <summary>
        /// Decodes one cell and copies its thicknesses into the given array, passed by ref so a
        /// resized array replaces the field. For "150x150x6,9,12" the elements are
        /// "150x150","6","9","12"; ScName becomes "150x150", slots 0 to 2 get the three thicknesses
        /// and 3 is returned. A "*" cell or one without an 'x' yields no elements, returns -1 and
        /// changes nothing.
        /// </summary>
        private int setSizeTable(string SizeLine, ref string[] StThickness)
        {
            List<string> elems = DecodeColumnSteel(SizeLine).ToList();
            if (elems == null) { return -1; }
            if (elems.Count() < 1) { return -1; }
            // The first element is the size, shared through ScName rather than stored per grade.
            this.ScName = elems.ElementAt(0);
            int i = 0;
            foreach (var s in elems.Skip(1))
            {
                // Grows the array one slot at a time once the cell has more than ThickCount
                // thicknesses.
                if (i >= StThickness.Length) { Array.Resize(ref StThickness, i + 1); }
                StThickness[i] = s;
                i++;
            }
            // Count of thicknesses written; slots beyond it keep whatever they held before.
            return i;
        }
        // 断面表記からサイズ要素を分解する.
        private static IEnumerable<string> DecodeColumnSteel(string Column)
        {
            string Size = "";
            string Thickness = "";
            // DecodeSize returns 0 for "*" or a cell with no 'x', and the iterator then ends with
            // no elements.
            if (DecodeSize(Column, ref Size, ref Thickness) == 0) { yield break; }
            // The size is yielded only when some thickness text follows the 'x'.
            if (Thickness.Length > 0) { yield return Size; }
            foreach (string s in Thickness.Split(new char[] { ',' }))
            {
                yield return s;
            }
        }
        // 鋼管柱の断面の解析
        // Column = (口径)x(板厚)
        //       Size: 口径　Thickness: 板厚
        private static int DecodeSize(string Column, ref string Size, ref string Thickness)
        {
            // "*" marks a cell with no section for this grade.
            if (Column == "*")
            {
                Size = "";
                Thickness = "";
                return (0);
            }
            // The last 'x' splits the cell, so a size that itself contains 'x' stays whole:
            // "200x200x9,12" gives Size "200x200" and Thickness "9,12".
            int pos = Column.LastIndexOf('x');
            if (pos < 0) { return 0; }
            Size = Column.Substring(0, pos);
            Thickness = Column.Substring(pos + 1);
            return 1;
        }
        /// <summary>
        /// True when no entry is non-null, which also covers a zero-length array; empty strings
        /// count as set.
        /// </summary>
        public bool IsNullArray(string[] SizeArray)
        {
            foreach (string s in SizeArray)
            {
                if (s != null) { return false; }
            }
            return true;
        }
    }

    /// <summary>
    /// String labels for stress cases (long-term, short-term and ultimate, each plain and per X/Y
    /// direction) and bit values for marking check results.
    /// </summary>
    public class STRESSTYPE
    {
        // 作用応力の種類
        public const string L = "長期";
        public const string S = "短期";
        public const string U = "終局時";
        public const string LX = "長期X";  // 地震時
        public const string LY = "長期Y";  // 地震時
        public const string SX = "短期X";  // 地震時
        public const string SY = "短期Y";  // 地震時
        public const string UX = "終局X";  // 地震時
        public const string UY = "終局Y";  // 地震時
        // チェックの配色
        public const uint NONE = 0;
        /// <summary>
        /// Each flag is a separate bit, so several can be combined with | and tested with &amp;.
        /// </summary>
        public const uint NG = 0x01;
        public const uint OK = 0x10;
        public const uint N_NG = 0x100;  // フォーカス表示
        public const uint MARK = 0x8000; // ☆
        // 長期応力
        public static bool IsCaseTypeL(string CaseType)
        {
            // Exact, case-sensitive string comparison against the three long-term labels; any
            // other text, including null, gives false.
            if (CaseType == LX || CaseType == LY || CaseType == L) { return true; }
            return false;
        }
        // 短期応力
        public static bool IsCaseTypeS(string CaseType)
        {
            if (CaseType == SX || CaseType == SY || CaseType == S) { return true; }
            return false;
        }
        // 終局応力
        public static bool IsCaseTypeU(string CaseType)
        {
            if (CaseType == UX || CaseType == UY || CaseType == U) { return true; }
            return false;
        }
    }
    /// <summary>
    /// Bending and shear results share one flag word: the OK states are separate bits, while both
    /// NG states are 0, so NG means the OK bit is clear and has to be tested with &amp; M_OK or
    /// &amp; Q_OK.
    /// </summary>
    public class USTRESSFLAG
    {
        public const uint M_NG = 0x00;
        public const uint M_OK = 0x01;
        public const uint Q_NG = 0x00;
        public const uint Q_OK = 0x10;
        public const uint N_NG = 0x100;  // フォーカス表示
    }
    /// <summary>
    /// Axial force, moments and shears of one ultimate-stress case, with its type and names for
    /// display and a flag word for check results.
    /// </summary>
    public class UStressSetData
    {
        public string Type;
        public string Name;
        public string Name2;
        public uint flag;
        public double N;
        public double Mu;
        public double Mpc;
        public double aMpc;
        public double Q;
        public double Qu;
        public double Qbop;
        public double Qrub;
        public double Qslab;
        public UStressSetData()
        {
            Type = "";
            Name = "";
            Name2 = "";
            flag = 0x00;
            N = 0.00;
            Mu = 0.00;
            Mpc = 0.00;
            aMpc = 0.00;
            Q = 0.00;
            Qu = 0.00;
            Qbop = 0.00;
            Qrub = 0.00;
            Qslab = 0.00;
        }
        /// <summary>
        /// Copies every field from USData, so the two records are equal afterwards but remain
        /// separate objects.
        /// </summary>
        public void Copy(UStressSetData USData)
        {
            this.Type = USData.Type;
            this.Name = USData.Name;
            this.Name2 = USData.Name2;
            this.flag = USData.flag;
            this.N = USData.N;
            this.Mu = USData.Mu;
            this.Mpc = USData.Mpc;
            this.aMpc = USData.aMpc;
            this.Q = USData.Q;
            this.Qu = USData.Qu;
            this.Qbop = USData.Qbop;
            this.Qrub = USData.Qrub;
            this.Qslab = USData.Qslab;
        }
        /// <summary>
        /// Copies only the case type and the two names from a StressSetData; the flag and all
        /// numeric fields stay as they were.
        /// </summary>
        public void CopyNameFromSsData(StressSetData SSData)
        {
            this.Type = SSData.Type;
            this.Name = SSData.Name;
            this.Name2 = SSData.Name2;
        }
        /// <summary>
        /// Copies USData, keeping its flag and names, then divides the force values N and Q, Qu,
        /// Qbop, Qrub, Qslab by 1000 and the moments Mu, Mpc, aMpc by 1000000. For example N =
        /// 15000 becomes 15 and Mu = 25000000 becomes 25.
        /// </summary>
        public void copyConvNTokN(UStressSetData USData)
        {
            this.Copy(USData);
            this.N = USData.N / 1000.0;
            this.Mu = USData.Mu / 1000.0 / 1000.0;
            this.Mpc = USData.Mpc / 1000.0 / 1000.0;
            this.aMpc = USData.aMpc / 1000.0 / 1000.0;
            this.Q = USData.Q / 1000.0;
            this.Qu = USData.Qu / 1000.0;
            this.Qbop = USData.Qbop / 1000.0;
            this.Qrub = USData.Qrub / 1000.0;
            this.Qslab = USData.Qslab / 1000.0;
        }
        /// <summary>
        /// Column titles in the same order as logTextUStressSetData writes the values, so the two
        /// can be written together as a tab-separated table.
        /// </summary>
        public static string logTextHeader()
        {
            string txt = "Type\tName\tName2\tflag\tN\tMu\tMpc\taMpc\tQ\tQu\tQbop\tQrub\tQslab";
            return txt;
        }
        /// <summary>
        /// Numbers use double.ToString with no format, so decimal separators follow the current
        /// culture.
        /// </summary>
        public string logTextUStressSetData()
        {
            string txt = this.Type + "\t" + this.Name + "\t" + this.Name2 + "\t" + this.flag.ToString() + "\t" +
                this.N.ToString() + "\t" + this.Mu.ToString() + "\t" + this.Mpc.ToString() + "\t" + this.aMpc.ToString() + "\t"
                + this.Q.ToString() + "\t" + this.Qu.ToString() + "\t" + this.Qbop.ToString() + "\t" + this.Qrub.ToString() + "\t" + this.Qslab.ToString();
            return txt;
        }
    }
    /// <summary>
    /// Static loaders for the size, base-plate and anchor-bolt text files, plus the lookup that
    /// picks a thickness array for a column.
    /// </summary>
    public class GenTelriLix
    {
        // ISベース仕様読込
        public static int ImportTelriLixSizeTable(string FilePath, ref List<issizeTag> SizeList)
        {
            // Returns -1 for a null or empty path and 0 otherwise; read errors from
            // File.ReadAllLines are not caught and reach the caller. The list is cleared first, so
            // it holds only this file's rows.
            if (string.IsNullOrEmpty(FilePath)) { return -1; }
            // Clearing happens before the read, so an exception during reading leaves the list
            // empty.
            SizeList.Clear();
            Encoding enc = Utl.GetEncode(FilePath);
            foreach (string st in System.IO.File.ReadAllLines(FilePath, enc))
            {
                // The multiplication sign is turned into 'x' because DecodeSize only searches for
                // the letter 'x'.
                string s2 = st.Replace("×", "x");
                // Blank lines and lines starting with an apostrophe are treated as comments.
                if (s2 == "'" || string.IsNullOrWhiteSpace(s2) || s2.StartsWith("'")) { continue; }
                // Double quotes are stripped so quoted cells parse the same as unquoted ones.
                string[] szs = s2.Replace("\"", "").Split(new char[] { '\t' });
                // At least a tag name and one grade cell are needed.
                if (szs.Length < 2) { continue; }
                issizeTag isz = new issizeTag();
                isz.setTelriLixSizeTag(szs);
                // Rows whose ScName is still empty after parsing are dropped.
                if (!string.IsNullOrEmpty(isz.ScName))
                {
                    SizeList.Add(isz);
                }
            }
            return 0;
        }
        /// <summary>
        /// Selects the thickness array for the column's steel type and material name. The same
        /// material name maps to different arrays per branch, for example "SM400" gives SQ_SM400
        /// for Column.H and H_400 for H-sections. The tag's own array is returned, not a copy, so
        /// writing into it changes the tag.
        /// </summary>
        public static string[] GetTelriLixThickness(ColumnDesign Clm, issizeTag SizeTag)
        {
            Column ccType = Clm.SteelType;
            string McstName = Clm.McstName;
            // Result when no branch matches: a one-slot array holding null.
            string[] aStrThickness = new string[1];
            // Column.H is tested first, so it uses this table even if IsHsection would also accept
            // it.
            if (ccType == Column.H)
            {
                if (McstName == "STKR400") { aStrThickness = SizeTag.STKR400; }
                else if (McstName == "BCP235") { aStrThickness = SizeTag.BCP235; }
                else if (McstName == "SHC400") { aStrThickness = SizeTag.SHC400; }
                else if (McstName == "SM400") { aStrThickness = SizeTag.SQ_SM400; }
                else if (McstName == "SN400") { aStrThickness = SizeTag.SQ_SN400; }

                else if (McstName == "SHC275") { aStrThickness = SizeTag.SHC275; }
                else if (McstName == "BCR295") { aStrThickness = SizeTag.BCR295; }
                else if (McstName == "JBCR295") { aStrThickness = SizeTag.JBCR295; }
                else if (McstName == "TSC295") { aStrThickness = SizeTag.TSC295; }

                else if (McstName == "STKR490") { aStrThickness = SizeTag.STKR490; }
                else if (McstName == "BCP325") { aStrThickness = SizeTag.BCP325; }
                else if (McstName == "SHC490") { aStrThickness = SizeTag.SHC490; }
                else if (McstName == "BSH325") { aStrThickness = SizeTag.BSH325; }
                else if (McstName == "BCHT325") { aStrThickness = SizeTag.BCHT325; }
                else if (McstName == "G325") { aStrThickness = SizeTag.G325; }
                else if (McstName == "SM490") { aStrThickness = SizeTag.SQ_SM490; }
                else if (McstName == "SN490") { aStrThickness = SizeTag.SQ_SN490; }

                else if (McstName == "SHC355") { aStrThickness = SizeTag.SHC355; }
                else if (McstName == "UBCR365") { aStrThickness = SizeTag.UBCR365; }
                else if (McstName == "G385") { aStrThickness = SizeTag.G385; }
                else if (McstName == "BCP385") { aStrThickness = SizeTag.BCP385; }
                else if (McstName == "BCHT385") { aStrThickness = SizeTag.BCHT385; }
                else if (McstName == "JBCR385") { aStrThickness = SizeTag.JBCR385; }
                else if (McstName == "TMCP385") { aStrThickness = SizeTag.TMCP385; }
            }
            else if (ccType == Column.Cr)
            {
                if (McstName == "STK400") { aStrThickness = SizeTag.STK400; }
                else if (McstName == "STKN400") { aStrThickness = SizeTag.STKN400; }
                else if (McstName == "STK490") { aStrThickness = SizeTag.STK490; }
                else if (McstName == "STKN490") { aStrThickness = SizeTag.STKN490; }
            }
            else if (ISbAppEx.IsHsection(ccType))
            {
                // For H-sections several material names share one array: SS400, SN400 and SM400
                // all give H_400.
                if (McstName == "SS400" || McstName == "SN400" || McstName == "SM400") { aStrThickness = SizeTag.H_400; }
                else if (McstName == "SN490" || McstName == "SM490") { aStrThickness = SizeTag.H_490; }
            }
            // Unmatched type or material names fall through to the one-slot default.
            return aStrThickness;
        }
        /// <summary>
        /// Reads comma-separated base-plate rows into BpList, with the same path check, clearing
        /// and comment skipping as the size import; each row is split and handed to TelriLixDB as
        /// is.
        /// </summary>
        public static int ImportBplateDB(string FilePath, ref List<TelriLixDB> BpList)
        {
            if (string.IsNullOrEmpty(FilePath)) { return -1; }
            BpList.Clear();
            Encoding enc = Utl.GetEncode(FilePath);
            foreach (string st in System.IO.File.ReadAllLines(FilePath, enc))
            {
                if (string.IsNullOrWhiteSpace(st) || st.StartsWith("'")) { continue; }
                // No column count is checked here, so every split line goes to the constructor
                // whatever its length.
                string[] szs = st.Split(new char[] { ',' });
                BpList.Add( new TelriLixDB(szs));
            }
            return 0;
        }
        /// <summary>
        /// Same loading pattern as ImportBplateDB, building ABoltDB entries from each comma-split
        /// line.
        /// </summary>
        public static int ImportABoltDB(string FilePath, ref List<ABoltDB> AboltList)
        {
            if (string.IsNullOrEmpty(FilePath)) { return -1; }
            AboltList.Clear();
            Encoding enc = Utl.GetEncode(FilePath);
            foreach (string st in System.IO.File.ReadAllLines(FilePath, enc))
            {
                if (string.IsNullOrWhiteSpace(st) || st.StartsWith("'")) { continue; }
                string[] szs = st.Split(new char[] { ',' });
                AboltList.Add(new ABoltDB(szs));
            }
            return 0;
        }
    }  
}
