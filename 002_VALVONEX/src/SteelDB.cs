/*
 * Groups the square tube, round tube and H-section tables so they can be created, copied from
 * another SteelDB and cleared together, with each call passed on to the matching table.
 */
namespace VALVONEX
{
    /// <summary>
    /// 鋼材データベース
    /// </summary>
    public class SteelDB
    {
        public DB2_SqSteelTubes Sq; //  BCP角
        public DB2_SteelTubes Cr;   //  BCP丸
        public DB2_Hsections Hsec;  //  objecs.xml_H形鋼

        public SteelDB()
        {
            Sq = new DB2_SqSteelTubes();
            Cr = new DB2_SteelTubes();
            Hsec = new DB2_Hsections();
        }
        
        /// <summary>
        /// Keeps this instance's own table objects and calls Copy on each with the matching table
        /// of Sd; a null Sd throws NullReferenceException.
        /// </summary>
        public void Copy(SteelDB Sd)
        {
            Sq.Copy(Sd.Sq);
            Cr.Copy(Sd.Cr);
            Hsec.Copy(Sd.Hsec);
        }

        public void Clear()
        {
            Sq.Clear();
            Cr.Clear();
            Hsec.Clear();
        }

    }

}
