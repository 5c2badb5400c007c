/*
 * Extension methods on the Column and LoadCase enums: a list index for each Column, tests for the
 * two H-section shapes and for the strong axis, and the Japanese label for a load case.
 */
namespace VALVONEX
{
    /// <summary>
    /// 拡張メソッド
    /// </summary>
    public static class ISbAppEx
    {
        /// <summary>
        /// 柱脚・梁両端形状Indexへ
        /// </summary>
        /// <param name="ColumnENum"></param>
        /// <returns></returns>
        public static int getIndex(this Column ColumnENum)
        {
            // Same mapping as ISBapp.getColumnToIndex, so either can choose a list position; an
            // unknown value gives 0.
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
        /// 柱脚・梁両端形状Indexへ
        /// </summary>
        /// <param name="ColumnENum"></param>
        /// <returns></returns>
        public static bool IsHsection(this Column ColumnENum)
        {
            if (ColumnENum == Column.Hx || ColumnENum == Column.Hy) return true;
            return false;
        }

        /// <summary>
        /// 強軸弱軸を含んでいればtrue
        /// </summary>
        /// <param name="ColumnENum"></param>
        /// <param name="CaseType"></param>
        /// <returns></returns>
        public static bool IsHsecStrong(this Column ColumnENum, string CaseType)
        {
            // The strong axis holds when an Hx section's case text contains "X" or an Hy section's
            // contains "Y". Matching is case-sensitive, e.g. Hy with "X1" gives false, and Sq or
            // Cr give false without reading CaseType.
            if (ColumnENum == Column.Hx)
            {
                if (CaseType.Contains("X")) return true;
                else return false;
            }
            else if (ColumnENum == Column.Hy)
            {
                if (CaseType.Contains("Y")) return true;
                else return false;
            }
            else return false;
        }

        /// <summary>
        /// Row.Cell[1].Value を返す
        /// </summary>
        /// <param name="Lc"></param>
        /// <returns></returns>
        public static string ToStringEx(this LoadCase Lc)
        {
            // These labels are the 長期, 短期 and 終局 keys that plotStyleTag.setDefaultValue accepts;
            // an unknown value reads as 長期.
            switch (Lc)
            {
                case LoadCase.L: return "長期";
                case LoadCase.S: return "短期";
                case LoadCase.U: return "終局";
                default: return "長期";
            }
        }

    }
}
