/*
 * Holds one row of the size table. ISName is the row name, ScName is a shape symbol, and each
 * material has an array of thickness strings. setTelriLixSizeTag maps fields by fixed position to
 * material arrays. For each field, setSizeTable uses DecodeColumnSteel and DecodeSize to split
 * text like "300x300x12,16" at its last 'x' into a shape and a comma list of thicknesses. ScName
 * is rewritten by every field that decodes. DebugWriteLine dumps the filled arrays to the debug
 * output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace VALVONEX
{
    public class issizeTag
    {
        public string ISName;
        public string ScName;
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
        public string[] SQ_SM490;
        public string[] SQ_SN490;
        public string[] SHC355;
        public string[] UBCR365;
        public string[] G385;
        public string[] BCP385;
        public string[] BCHT385;
        public string[] JBCR385;
        public string[] TMCP385;
        public string[] STK400;
        public string[] STKN400;
        public string[] STK490;
        public string[] STKN490;
        public string[] H_400;
        public string[] H_490;

        /// <summary>
        /// Every material array starts with this many slots, all null. Unfilled slots stay null,
        /// and readers such as DebugWriteLine stop at the first null.
        /// </summary>
        private const int ThickCount = 20;//'板厚の設定（20mm）
        /// <summary>
        /// Both names start empty, which ImportTelriLixSizeTable uses to detect a row where no
        /// field decoded.
        /// </summary>
        public issizeTag()
        {
            ISName = "";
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
        /// Writes the names and every non-empty material array on one tab-separated debug line.
        /// </summary>
        public void DebugWriteLine()
        {
            var sb = new StringBuilder();
            sb.Append(ISName).Append("\t");
            sb.Append(ScName).Append("\t");
            DebugWriteLine(STKR400, "STKR400", ref sb);
            DebugWriteLine(BCP235, "BCP235", ref sb);
            DebugWriteLine(SHC400, "SHC400", ref sb);
            DebugWriteLine(SQ_SM400, "SQ_SM400", ref sb);
            DebugWriteLine(SQ_SN400, "SQ_SN400", ref sb);
            DebugWriteLine(SHC275, "SHC275", ref sb);
            DebugWriteLine(BCR295, "BCR295", ref sb);
            DebugWriteLine(JBCR295, "JBCR295", ref sb);
            DebugWriteLine(TSC295, "TSC295", ref sb);
            DebugWriteLine(STKR490, "STKR490", ref sb);
            DebugWriteLine(BCP325, "BCP325", ref sb);
            DebugWriteLine(SHC490, "SHC490", ref sb);
            DebugWriteLine(BSH325, "BSH325", ref sb);
            DebugWriteLine(BCHT325, "BCHT325", ref sb);
            DebugWriteLine(SQ_SM490, "SQ_SM490", ref sb);
            DebugWriteLine(SQ_SN490, "SQ_SN490", ref sb);
            DebugWriteLine(SHC355, "SHC355", ref sb);
            DebugWriteLine(UBCR365, "UBCR365", ref sb);
            DebugWriteLine(G385, "G385", ref sb);
            DebugWriteLine(BCP385, "BCP385", ref sb);
            DebugWriteLine(BCHT385, "BCHT385", ref sb);
            DebugWriteLine(JBCR385, "JBCR385", ref sb);
            DebugWriteLine(TMCP385, "TMCP385", ref sb);
            DebugWriteLine(STK400, "STK400", ref sb);
            DebugWriteLine(STKN400, "STKN400", ref sb);
            DebugWriteLine(STK490, "STK490", ref sb);
            DebugWriteLine(STKN490, "STKN490", ref sb);
            DebugWriteLine(H_400, "H_400", ref sb);
            DebugWriteLine(H_490, "H_490", ref sb);
            System.Diagnostics.Debug.WriteLine(sb.ToString());
        }
        private void DebugWriteLine(string[] SizeArray, string Name, ref StringBuilder sb)
        {
            // Arrays whose slots are all null are left out entirely, label included.
            if (IsNullArray(SizeArray)) return;
            sb.Append(Name).Append(":");
            foreach (string vs in SizeArray)
            {
                // Stops at the first null or empty slot, so only the filled front part of the
                // array is printed.
                if (string.IsNullOrEmpty(vs)) break;
                sb.Append(vs).Append(",");
            }
            sb.Append("\t");
        }

        /// <summary>
        /// Field 0 is the name. Fields 1 to 29 go to the material arrays in the fixed order below,
        /// so the table's column order must match it exactly.
        /// </summary>
        public int setTelriLixSizeTag(string[] SizeLine)
        {
            // Only an empty array returns -1. Missing trailing fields simply leave those arrays
            // untouched.
            if (SizeLine.Length < 1) return -1;

            if (SizeLine.Length > 0) ISName = SizeLine[0];
            if (SizeLine.Length > 1) setSizeTable(SizeLine[1], ref STKR400);
            if (SizeLine.Length > 2) setSizeTable(SizeLine[2], ref BCP235);
            if (SizeLine.Length > 3) setSizeTable(SizeLine[3], ref SHC400);
            if (SizeLine.Length > 4) setSizeTable(SizeLine[4], ref SQ_SM400);
            if (SizeLine.Length > 5) setSizeTable(SizeLine[5], ref SQ_SN400);
            if (SizeLine.Length > 6) setSizeTable(SizeLine[6], ref SHC275);
            if (SizeLine.Length > 7) setSizeTable(SizeLine[7], ref BCR295);
            if (SizeLine.Length > 8) setSizeTable(SizeLine[8], ref JBCR295);
            if (SizeLine.Length > 9) setSizeTable(SizeLine[9], ref TSC295);
            if (SizeLine.Length > 10) setSizeTable(SizeLine[10], ref STKR490);
            if (SizeLine.Length > 11) setSizeTable(SizeLine[11], ref BCP325);
            if (SizeLine.Length > 12) setSizeTable(SizeLine[12], ref SHC490);
            if (SizeLine.Length > 13) setSizeTable(SizeLine[13], ref BSH325);
            if (SizeLine.Length > 14) setSizeTable(SizeLine[14], ref BCHT325);
            if (SizeLine.Length > 15) setSizeTable(SizeLine[15], ref SQ_SM490);
            if (SizeLine.Length > 16) setSizeTable(SizeLine[16], ref SQ_SN490);
            if (SizeLine.Length > 17) setSizeTable(SizeLine[17], ref SHC355);
            if (SizeLine.Length > 18) setSizeTable(SizeLine[18], ref UBCR365);
            if (SizeLine.Length > 19) setSizeTable(SizeLine[19], ref G385);
            // ThickCount is 20, so this is simply field 20.
            if (SizeLine.Length > ThickCount) setSizeTable(SizeLine[ThickCount], ref BCP385);
            if (SizeLine.Length > 21) setSizeTable(SizeLine[21], ref BCHT385);
            if (SizeLine.Length > 22) setSizeTable(SizeLine[22], ref JBCR385);
            if (SizeLine.Length > 23) setSizeTable(SizeLine[23], ref TMCP385);
            if (SizeLine.Length > 24) setSizeTable(SizeLine[24], ref STK400);
            if (SizeLine.Length > 25) setSizeTable(SizeLine[25], ref STKN400);
            if (SizeLine.Length > 26) setSizeTable(SizeLine[26], ref STK490);
            if (SizeLine.Length > 27) setSizeTable(SizeLine[27], ref STKN490);
            if (SizeLine.Length > 28) setSizeTable(SizeLine[28], ref H_400);
            if (SizeLine.Length > 29) setSizeTable(SizeLine[29], ref H_490);

            return 0;
        }

        /// <summary>
        /// Returns the number of thicknesses stored, or -1 if the field did not decode.
        /// </summary>
        private int setSizeTable(string SizeLine, ref string[] StThickness)
        {
            var column = DecodeColumnSteel(SizeLine).ToList();
            if (column == null) return -1;
            // For "*" or a field with no 'x', the sequence is empty, and the array and ScName are
            // left as they were.
            if (column.Count() < 1) return -1;

            //'形状記号を保存
            ScName = column.ElementAt(0);

            //肉厚を保存
            var i = 0;
            foreach (var vn in column.Skip(1))
            {
                // Writes start at slot 0 and grow the array one slot at a time beyond its length.
                // A shorter list overwrites only the front slots, and older or null slots after it
                // remain. For "300x300x12,16", slot 0 gets "12", slot 1 gets "16", and the method
                // returns 2.
                if (i >= StThickness.Length) Array.Resize(ref StThickness, i + 1);
                StThickness[i] = vn;
                i += 1;
            }
            return i;
        }

        /// <summary>
        /// Yields the shape symbol first and then each comma-separated thickness. If the thickness
        /// part is empty, as with "300x", the symbol is not yielded, but Split still yields one
        /// empty string, which becomes ScName.
        /// </summary>
        private static IEnumerable<string> DecodeColumnSteel(string Column)
        {
            string Al_Size = "";
            string Thickness = "";
            if (DecodeSize(Column, ref Al_Size, ref Thickness) == 0)
            {
                yield break;
            }

            //'形状記号を返す
            if (Thickness.Length > 0) yield return Al_Size;

            // No trimming is done, so spaces around commas stay in the stored values.
            foreach (string vt in Thickness.Split(','))
            {
                yield return vt;
            }
        }
        /// <summary>
        /// Returns 1 when the field splits into a size and a thickness part, and 0 for "*" or when
        /// the field has no 'x'.
        /// </summary>
        private static int DecodeSize(string Column, ref string Size, ref string Thickness)
        {
            if (Column == "*")
            {
                Size = "";
                Thickness = "";
                return 0;
            }

            // The last 'x' is used, so multi-part sizes keep their inner 'x'. For example,
            // "300x300x12" gives size "300x300" and thickness "12".
            int i = Column.LastIndexOf('x');
            if (i < 0) return 0;

            Size = Column.Substring(0, i);
            Thickness = Column.Substring(i + 1);
            return 1;
        }

        /// <summary>
        /// Returns true only when every slot is null, and also for an empty array. Empty strings
        /// count as filled here.
        /// </summary>
        public bool IsNullArray(string[] SizeArray)
        {
            foreach (var item in SizeArray)
            {
                if (item != null) return false;
            }
            return true;
        }

    }
}
