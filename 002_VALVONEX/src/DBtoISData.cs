/*
 * Looks up catalogue records for a column design: a steel section chosen by the design's steel
 * type, catalogue name and title, and a base plate chosen by its plate name from the hinge table
 * or the regular table. Found records are copied into result objects rather than returned.
 */
using VALVONEX;

namespace VALVONEX
{
    public class DBtoISData
    {
        /// <summary>
        /// 鋼材DBをセット
        /// </summary>
        public static SteelDB GetSteelDB(ColumnDesign Clm)
        {
            var mstName = Clm.McstName;
            var steelName = Clm.Ctitle;

            var DataST = new SteelDB();

            // Steel type is tested in the order square tube, round tube, then H section, and the
            // first match returns. Any other type yields a SteelDB with nothing copied in.
            if (Clm.SteelType == Column.Sq)
            {
                var list = ISDP.GetCnTableSq(mstName);
                // Rows match when their nominal name equals the design title. When no row matches,
                // that part of DataST is left as the new SteelDB made it.
                var data = list.Find(delegate(DB2_SqSteelTubes s) { return s.nominal() == steelName; });
                if (data != null)
                {
                    DataST.Sq.Copy(data);
                }
                return DataST;
            }

            if (Clm.SteelType == Column.Cr)
            {
                var list = ISDP.GetCnTableC(mstName);
                var data = list.Find(delegate(DB2_SteelTubes s) { return s.nominal() == steelName; });
                if (data != null)
                {
                    DataST.Cr.Copy(data);
                }
                return DataST;
            }

            if (ISbAppEx.IsHsection(Clm.SteelType))
            {
                var list = ISDP.GetCnTableH(mstName);
                var data = list.Find(delegate(DB2_Hsections s) { return s.nominal() == steelName; });
                if (data != null)
                {
                    DataST.Hsec.Copy(data);
                }
            }
            return DataST;
        }

        /// <summary>
        /// DBのデータに置き換える(外部)
        /// 20140505
        /// </summary>
        public static bool GetSelectTelriLixDB(bool IsHingeType, ColumnDesign Clm, ref TelriLixDB DataBpDB)
        {

            // ヒンジベースプレート形状
            if (IsHingeType)
            {
                var list = ISDP.getBpTableHinge(Clm);
                if (list == null)
                {
                    return false;
                }
                // DataBpDB must be non-null on entry, because Copy is called on it. The record
                // copied is the first row whose code equals the design's BpName.
                DataBpDB.Copy(list.Find(delegate(TelriLixDB s) { return s.code == Clm.BpName; }));
            }
            else
            {
                var list = ISDP.getBpTable(Clm);
                if (list == null)
                {
                    return false;
                }
                DataBpDB.Copy(list.Find(delegate(TelriLixDB s) { return s.code == Clm.BpName; }));
            }

            // ベースプレートDBから取得できなかった場合は以降の処理はしない
            if (DataBpDB == null)
            {
                return false;
            }
            // An empty code after the copy counts as a failed lookup. So true means the chosen
            // table existed and the copied record has a code.
            if (DataBpDB.code == "")
            {
                return false;
            }

            return true;
        }

    }
}
