/*
 * Holds three table objects created in the constructor and forwards Copy and Clear to each, so a
 * SteelDB is duplicated or emptied in one call.
 */
namespace VALVONEX
{
	/// <summary>
	/// 鋼材データベーステーブル
	/// </summary>
	public class SteelDB
	{
		public DB2_SqSteelTubes Sq;
		public DB2_SteelTubes Cr;
        public DB2_Hsections Hsec;

        public SteelDB()
		{
			Sq = new DB2_SqSteelTubes();
            Cr = new DB2_SteelTubes();
            Hsec = new DB2_Hsections();
		}

		public void Copy( SteelDB Sd)
		{
			this.Sq.Copy(Sd.Sq);
			this.Cr.Copy(Sd.Cr);
            this.Hsec.Copy(Sd.Hsec);
		}

		public void Clear()
		{
			this.Sq.Clear();
			this.Cr.Clear();
            this.Hsec.Clear();
		}
	}

    
}
