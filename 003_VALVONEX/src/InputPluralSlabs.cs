/*
 * Shows slab height, slab Fc and level-mortar thickness per column in a grid with a selection
 * checkbox, and copies a chosen row's values onto a ColumnDesign. ISDataToSlabsList builds rows
 * one column at a time, toPliralSlabsGridView lays out the grid, and SlabsListToColumnDesign finds
 * the ticked row that fits a given column and writes its values back.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace VALVONEX
{
    public class InputPluralSlabs
    {
        public bool Flag { get; set; }
        public string cname { get; set; }
        public string axis { get; set; }
        public string bpName { get; set; }
        public double hs { get; set; }
        public double Fc { get; set; }
        public double hm { get; set; }

        public InputPluralSlabs()
        {
            // Rows start unticked, so SlabsListToColumnDesign skips them until the checkbox is
            // set.
            Flag = false;
            cname = "";
            axis = "";
            bpName = "";
            hs = 0.0;
            Fc = 0.0;
            hm = 0.0;
        }
        public InputPluralSlabs(
             ColumnDesign Clm)
        {
            Flag = false;

            cname = Clm.Cname;
            axis = Clm.CommentX + "：" + Clm.CommentY;
            bpName = Clm.BpName;
            hs = Clm.SlabHs;
            Fc = Clm.SlabFc;
            hm = Clm.Mortar;
        }
        /// <summary>
        /// Adds one row for the column to the caller's list; the list is never cleared here.
        /// </summary>
        public static void ISDataToSlabsList(
                ColumnDesign Clm,
                List<InputPluralSlabs> SlabsList)
        {
            InputPluralSlabs dbStr = new InputPluralSlabs(Clm);
            SlabsList.Add(dbStr);
        }
        public static int toPliralSlabsGridView(
            BindingSource Bs, DataGridView Dgv)
        {
            // Returns -1 for a null grid; otherwise binds Bs, clears any old columns, adds seven
            // and returns 0.
            if (Dgv == null) return -1;

            Dgv.AutoGenerateColumns = false;
            Dgv.DataSource = Bs;

            if (Dgv.Columns.Count > 0)
                Dgv.Columns.Clear();

            Dgv.Columns.Add(ISDPDgv.makeCheckBoxColumn("Flag", false, 45,
                DataGridViewContentAlignment.MiddleCenter, "選択", ""));

            Dgv.Columns.Add(ISDPDgv.makeTextColumn("cname", true, 60,
               DataGridViewContentAlignment.MiddleCenter, "柱記号", ""));

            Dgv.Columns.Add(ISDPDgv.makeTextColumn("axis", true, 75,
               DataGridViewContentAlignment.MiddleCenter, "柱位置[x,y]", ""));

            Dgv.Columns.Add(ISDPDgv.makeTextColumn("bpName", true, 75,
               DataGridViewContentAlignment.MiddleCenter, "柱脚記号", ""));

            Dgv.Columns.Add(ISDPDgv.makeTextColumn("hs", true, 75,
               DataGridViewContentAlignment.MiddleRight, "スラブ高さhs(mm)", ""));

            Dgv.Columns.Add(ISDPDgv.makeTextColumn("Fc", true, 75,
               DataGridViewContentAlignment.MiddleRight, "Fc(N/mm2)", ""));

            Dgv.Columns.Add(ISDPDgv.makeTextColumn("hm", true, 80,
               DataGridViewContentAlignment.MiddleRight, "レベルモルタルhm(mm)", ""));

            return 0;
        }

        /// <summary>
        /// 選択行のスラブ高さhs・スラブFc・レベルモルタルhmを柱データにセット
        /// レベルモルタルが30～50mmの範囲外の場合は範囲の端に戻してfalseを返す
        /// </summary>
         public static bool SlabsListToColumnDesign(
            ColumnDesign Clm,  List<InputPluralSlabs> SlabsList)
         {
            // Takes the first ticked row that Clm.MatchConsiderSlab accepts; with no such row the
            // column is left as it is and true is returned.
            InputPluralSlabs ps = SlabsList.Find(s => s.Flag && Clm.MatchConsiderSlab(s));
            if (ps == null) return true;

            // The mortar value goes through text because IsMortarRange takes a string by ref and
            // may rewrite it; hs and Fc are stored even when the mortar was out of range.
            string MortarH = ps.hm.ToString();
            bool IsRange = Clm.IsMortarRange(ref MortarH);
            Clm.SlabHs = ps.hs;
            Clm.SlabFc = ps.Fc;
            Clm.Mortar = Utl.TryConvertToDouble(MortarH);
            return IsRange;
        }

    }
}
