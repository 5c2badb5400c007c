/*
 * Adapts structural data to WinForms grids through three row classes. BindStress turns a column's
 * stress sets into display rows, one per StressSetData, and lays out matching columns over a
 * BindingSource. BindViewSetting carries the plot styles of three load cases. CmdToBsList builds
 * its rows from a CommonDesign, toViewSettingGridView lays out the grid for editing, and
 * BsListToCommonDesign writes the rows back, matching them by their Lcase label. DBtable holds a
 * database name and path, with a button column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace VALVONEX
{
    /// <summary>
    /// One grid row for a single stress set of one column; every value is read once at
    /// construction, so later changes to the ColumnDesign or StressSetData do not reach the row.
    /// </summary>
    public class BindStress
    {
        public string cname { get; set; }
        public string axis { get; set; }
        public string type { get; set; }
        public string Lcase { get; set; }
        public double N { get; set; }
        public double M { get; set; }
        public double Q { get; set; }
        public string Flag { get; set; }

        /// <summary>
        /// Empty strings and zeros make a blank row show empty text rather than null.
        /// </summary>
        public BindStress()
        {
            cname = "";
            axis = "";
            type = "";
            Lcase = "";
            N = 0.0;
            M = 0.0;
            Q = 0.0;
            Flag = "";
        }

        public BindStress(
            ColumnDesign Clm, StressSetData SsData)
        {
            cname = Clm.Cname;
            // Joins the X and Y comments with a full-width colon, so CommentX "A" and CommentY "3"
            // give "A：3".
            axis = Clm.CommentX + "：" + Clm.CommentY;
            type = SsData.Type;
            Lcase = SsData.Name2;
            // Only the X-direction moment and shear (Mxi, Qxi) are taken; the row carries no
            // Y-direction values.
            N = SsData.Ni;
            M = SsData.Mxi;
            Q = SsData.Qxi;
            // The raw flag is reduced to the text OK or NG, so the grid shows only these two
            // values.
            Flag = ISBapp.isSTRESSFLAG_OK(SsData.flag) ? "OK" : "NG";
        }

        /// <summary>
        /// Appends one row per stress set to the caller's list without clearing it; an empty
        /// DStress adds nothing, and a second call with the same data duplicates rows.
        /// </summary>
        public static void ISDataToBsList(ColumnDesign Clm,
                IEnumerable<StressSetData> DStress, List<BindStress> BsStressList)
        {
            foreach (StressSetData item in DStress)
            {
                BindStress dbStr = new BindStress(Clm, item);
                BsStressList.Add(dbStr);
            }
        }

        /// <summary>
        /// Returns -1 and changes nothing when Dgv is null, otherwise binds it to Bs, rebuilds
        /// eight columns in a fixed order and returns 0.
        /// </summary>
        public static int toStressGridView(
            BindingSource Bs, DataGridView Dgv)
        {
            if (Dgv == null) return -1;

            // With auto-generation off only the columns added below appear; their first argument
            // matches a BindStress property name, so renaming a property means changing that
            // string too.
            Dgv.AutoGenerateColumns = false;
            Dgv.DataSource = Bs;

            // Clearing old columns lets the method run again on the same grid without duplicating
            // them.
            if (Dgv.Columns.Count > 0)
                Dgv.Columns.Clear();

            Dgv.Columns.Add(ISDPDgv.makeTextColumn("cname", true, 60,
               DataGridViewContentAlignment.NotSet, "柱記号", ""));

            Dgv.Columns.Add(ISDPDgv.makeTextColumn("axis", true, 80,
               DataGridViewContentAlignment.NotSet, "軸名(X：Y)", ""));

            Dgv.Columns.Add(ISDPDgv.makeTextColumn("type", true, 60,
               DataGridViewContentAlignment.NotSet, "", ""));

            Dgv.Columns.Add(ISDPDgv.makeTextColumn("Lcase",
                true, 150, DataGridViewContentAlignment.NotSet, "ケース", ""));

            Dgv.Columns.Add(ISDPDgv.makeTextColumn("N", true, 65,
               DataGridViewContentAlignment.MiddleRight, "N", ""));

            Dgv.Columns.Add(ISDPDgv.makeTextColumn("M", true, 65,
               DataGridViewContentAlignment.MiddleRight, "M", ""));


            Dgv.Columns.Add(ISDPDgv.makeTextColumn("Q", true, 65,
               DataGridViewContentAlignment.MiddleRight, "Q", ""));

            Dgv.Columns.Add(ISDPDgv.makeTextColumn("Flag", true, 50,
               DataGridViewContentAlignment.MiddleCenter, "判定", ""));


            return 0;
        }
    }

    /// <summary>
    /// Grid row for one load case: a border colour and width for the Bp style, plus border, fill
    /// and marker id for the X and Y styles; width and marker ids are strings so combo-box columns
    /// can edit them.
    /// </summary>
    public class BindViewSetting
    {
        public string Lcase { get; set; }
        public Color border { get; set; }
        public string width { get; set; }
        public Color stxBorder { get; set; }
        public Color stxFill { get; set; }
        public string stxMarkid { get; set; }
        public Color styBorder { get; set; }
        public Color styFill { get; set; }
        public string styMarkid { get; set; }

        public BindViewSetting()
        {
            Lcase = "";
            border = Color.AliceBlue;
            width = "";
            stxBorder = Color.AliceBlue;
            stxFill = Color.AntiqueWhite;
            stxMarkid = "";
            styBorder = Color.AliceBlue;
            styFill = Color.AntiqueWhite;
            styMarkid = "";
        }

        /// <summary>
        /// Width and marker ids become display strings through pls_mark, and BindViewToCmd uses the
        /// matching setters, so both directions must stay in step for a round trip.
        /// </summary>
        public BindViewSetting(string LoadCase, plotStyleTag BpPls,
            plotStyleTag StxPls, plotStyleTag StyPls)
        {
            Lcase = LoadCase;
            border = BpPls.border;
            width = pls_mark.getLwidthString(BpPls.width);
            stxBorder = StxPls.border;
            stxFill = StxPls.fill;
            stxMarkid = pls_mark.getMarkIdString(StxPls.markid);
            styBorder = StyPls.border;
            styFill = StyPls.fill;
            styMarkid = pls_mark.getMarkIdString(StyPls.markid);
        }

        /// <summary>
        /// Writes this row's values into the three style tags passed in, in the same order the
        /// constructor reads them.
        /// </summary>
        public void BindViewToCmd(plotStyleTag BpPls, plotStyleTag StxPls, plotStyleTag StyPls)
        {
            BpPls.border = border;
            BpPls.width = pls_mark.setLwidth(width);
            StxPls.border = stxBorder;
            StxPls.fill = stxFill;
            StxPls.markid = pls_mark.setMarkId(stxMarkid);
            StyPls.border = styBorder;
            StyPls.fill = styFill;
            StyPls.markid = pls_mark.setMarkId(styMarkid);
        }


        /// <summary>
        /// Adds exactly three rows; these literal labels are the ones BsListToCommonDesign searches
        /// for, so both places must use the same text.
        /// </summary>
        public static void CmdToBsList(CommonDesign Cmd, List<BindViewSetting> BsViewList)
        {
            BsViewList.Add(new BindViewSetting("長期", Cmd.BpL, Cmd.StLx, Cmd.StLy));
            BsViewList.Add(new BindViewSetting("短期", Cmd.BpS, Cmd.StSx, Cmd.StSy));
            BsViewList.Add(new BindViewSetting("終局", Cmd.BpU, Cmd.StUx, Cmd.StUy));
        }

        /// <summary>
        /// For each label only the first matching row is applied; a missing label leaves that load
        /// case unchanged in Cmd, and further rows with the same label are ignored.
        /// </summary>
        public static void BsListToCommonDesign(CommonDesign Cmd, List<BindViewSetting> BsViewList)
        {
            BindViewSetting tarLcase;
            tarLcase = BsViewList.FirstOrDefault(b => b.Lcase == "長期");
            if (tarLcase != null)
                tarLcase.BindViewToCmd(Cmd.BpL, Cmd.StLx, Cmd.StLy);

            tarLcase = BsViewList.FirstOrDefault(b => b.Lcase == "短期");
            if (tarLcase != null)
                tarLcase.BindViewToCmd(Cmd.BpS, Cmd.StSx, Cmd.StSy);

            tarLcase = BsViewList.FirstOrDefault(b => b.Lcase == "終局");
            if (tarLcase != null)
                tarLcase.BindViewToCmd(Cmd.BpU, Cmd.StUx, Cmd.StUy);
        }

        /// <summary>
        /// Same rebuild pattern with nine columns, returning -1 for a null grid and 0 otherwise;
        /// width and both marker ids use combo-box columns whose choices come from pls_mark.
        /// </summary>
        public static int toViewSettingGridView(
           BindingSource Bs, DataGridView Dgv)
        {
            if (Dgv == null) return -1;

            Dgv.AutoGenerateColumns = false;
            Dgv.DataSource = Bs;

            if (Dgv.Columns.Count > 0) Dgv.Columns.Clear();

            Dgv.Columns.Add(ISDPDgv.makeTextColumn("Lcase", true, 65,
               DataGridViewContentAlignment.NotSet, "", ""));

            Dgv.Columns.Add(ISDPDgv.makeTextColumn("border", false, 75,
               DataGridViewContentAlignment.NotSet, "柱脚耐力", ""));

            Dgv.Columns.Add(ISDPDgv.makeComboBoxColumn("width", false, 75,
               DataGridViewContentAlignment.NotSet, "柱脚耐力", "",
               pls_mark.LwidthString()));

            Dgv.Columns.Add(ISDPDgv.makeTextColumn("stxBorder", false, 75,
               DataGridViewContentAlignment.NotSet, "応力値(X)", ""));

            Dgv.Columns.Add(ISDPDgv.makeTextColumn("stxFill", false, 75,
               DataGridViewContentAlignment.NotSet, "応力値(X)", ""));

            Dgv.Columns.Add(ISDPDgv.makeComboBoxColumn("stxMarkid",
            false, 75, DataGridViewContentAlignment.NotSet, "応力値(X)",
            "", pls_mark.markIdString()));

            Dgv.Columns.Add(ISDPDgv.makeTextColumn("styBorder", false, 75,
               DataGridViewContentAlignment.NotSet, "応力値(Y)", ""));

            Dgv.Columns.Add(ISDPDgv.makeTextColumn("styFill", false, 75,
               DataGridViewContentAlignment.NotSet, "応力値(Y)", ""));

            Dgv.Columns.Add(ISDPDgv.makeComboBoxColumn("styMarkid",
             false, 75, DataGridViewContentAlignment.NotSet, "応力値(Y)",
             "", pls_mark.markIdString()));

            return 0;
        }
    }

    public class DBtable
    {
        public string name { get; set; }
        public string path { get; set; }
        public string Btn { get; set; }

        public DBtable()
        {
            name = "";
            path = "";
            Btn = "";

        }
        /// <summary>
        /// Lays out name, path and a button column whose button reads "DBパス設定"; returns -1 for a
        /// null grid, else 0.
        /// </summary>
        public static int toSetBraceGridView(
           BindingSource Bs, DataGridView Dgv)
        {
            if (Dgv == null) return -1;

            Dgv.AutoGenerateColumns = false;
            Dgv.DataSource = Bs;

            if (Dgv.Columns.Count > 0)
                Dgv.Columns.Clear();

            Dgv.Columns.Add(ISDPDgv.makeTextColumn("name", true, 100,
               DataGridViewContentAlignment.MiddleCenter, "データベース", ""));

            Dgv.Columns.Add(ISDPDgv.makeTextColumn("path", true, 500,
               DataGridViewContentAlignment.MiddleRight, "ファイルパス", ""));

            Dgv.Columns.Add(ISDPDgv.makeButtunColumn("Btn", true, 50,
               DataGridViewContentAlignment.MiddleCenter, "設定", "DBパス設定"));

            return 0;
        }

    }
}
