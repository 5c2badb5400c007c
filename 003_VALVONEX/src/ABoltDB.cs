/*
 * Holds one row of values in thirty-one private fields: text, whole-number and floating-point
 * values. A row can come from a string array by column position, can be reset to zeros and empty
 * strings, can be overwritten from another instance, or can be printed as a tab-separated line for
 * debugging. Column position ties these paths together: the array constructor reads columns 1 to
 * 31, and Copy and DebugWriteLine visit the fields in the same order. No value is checked or
 * derived here; the fields only store what each path puts in them.
 */
using System.Linq;
using System.Text;

namespace VALVONEX {
    public class ABoltDB {
        /// <summary>
        /// Field order matches the constructor's columns 1 to 31 and the order used by Copy and
        /// DebugWriteLine, so a new field must be added to all five members or it is silently
        /// skipped by one of them.
        /// </summary>
        private int ds;
        private string abolt;
        private string washer;               // 座金サイズ
        private string board;
        private double p;
        private double db;
        private double Ae;
        private double Ab;
        private int La1;
        private int La2;
        private int La3;
        private int La4;
        private int La5;
        private int dh;
        private int s;
        private int cb;
        private int Ba;
        private int board_t;
        private int washer_t;                // 座金厚さ
        private int washer_Ring;
        private int a;
        private int b;
        private int twoWidth;
        private double Fvalue;
        private int Lu;
        private int Ll;
        private double Lu_Need;
        private double Ll_Need;
        private int screw_Upper;
        private int screw_Lower;
        private int maxBPL;

        /// <summary>
        /// Sets every field explicitly, so the three string fields start as "" rather than null;
        /// defaultValue repeats these same assignments and should be kept in step with this
        /// constructor.
        /// </summary>
        public ABoltDB() {
            // Default値
            this.ds = 0;
            this.abolt = "";
            this.washer = "";
            this.board = "";
            this.p = 0;
            this.db = 0;
            this.Ae = 0;
            this.Ab = 0;
            this.La1 = 0;
            this.La2 = 0;
            this.La3 = 0;
            this.La4 = 0;
            this.La5 = 0;
            this.dh = 0;
            this.s = 0;
            this.cb = 0;
            this.Ba = 0;
            this.board_t = 0;
            this.washer_t = 0;
            this.washer_Ring = 0;
            this.a = 0;
            this.b = 0;
            this.twoWidth = 0;
            this.Fvalue = 0;
            this.Lu = 0;
            this.Ll = 0;
            this.Lu_Need = 0;
            this.Ll_Need = 0;
            this.screw_Upper = 0;
            this.screw_Lower = 0;
            this.maxBPL = 0;
        }

        /// <summary>
        /// Reads fields by fixed position, with Items[0] never read, so callers must pass rows
        /// whose column 1 holds ds and whose column 31 holds maxBPL; a null array throws at the
        /// first Length check.
        /// </summary>
        public ABoltDB(string[] Items) {

            // Each column is read only when the array reaches it, so a short row leaves the later
            // fields at their C# defaults. For example, a 6-element row fills ds through p, while
            // db onward stay 0 and no index error is raised.
            if (1 < Items.Length) {
                this.ds = Utl.TryConvertToInt32(Items[1]);
            }
            if (2 < Items.Length) {
                // Text columns are stored without conversion, but when the row is too short to
                // reach them they keep the C# default null, unlike the "" set by the parameterless
                // constructor.
                this.abolt = Items[2];
            }
            if (3 < Items.Length) {
                this.washer = Items[3];
            }
            if (4 < Items.Length) {
                this.board = Items[4];
            }
            if (5 < Items.Length) {
                // Numeric columns pass through the Utl conversion helpers, so any handling of
                // blank or malformed text is decided there rather than in this constructor.
                this.p = Utl.TryConvertToDouble(Items[5]);
            }

            if (6 < Items.Length) {
                this.db = Utl.TryConvertToDouble(Items[6]);
            }
            if (7 < Items.Length) {
                this.Ae = Utl.TryConvertToDouble(Items[7]);
            }
            if (8 < Items.Length) {
                this.Ab = Utl.TryConvertToDouble(Items[8]);
            }
            if (9 < Items.Length) {
                this.La1 = Utl.TryConvertToInt32(Items[9]);
            }
            if (10 < Items.Length) {
                this.La2 = Utl.TryConvertToInt32(Items[10]);
            }

            if (11 < Items.Length) {
                this.La3 = Utl.TryConvertToInt32(Items[11]);
            }
            if (12 < Items.Length) {
                this.La4 = Utl.TryConvertToInt32(Items[12]);
            }
            if (13 < Items.Length) {
                this.La5 = Utl.TryConvertToInt32(Items[13]);
            }
            if (14 < Items.Length) {
                this.dh = Utl.TryConvertToInt32(Items[14]);
            }
            if (15 < Items.Length) {
                this.s = Utl.TryConvertToInt32(Items[15]);
            }

            if (16 < Items.Length) {
                this.cb = Utl.TryConvertToInt32(Items[16]);
            }
            if (17 < Items.Length) {
                this.Ba = Utl.TryConvertToInt32(Items[17]);
            }
            if (18 < Items.Length) {
                this.board_t = Utl.TryConvertToInt32(Items[18]);
            }
            if (19 < Items.Length) {
                this.washer_t = Utl.TryConvertToInt32(Items[19]);
            }
            if (20 < Items.Length) {
                this.washer_Ring = Utl.TryConvertToInt32(Items[20]);
            }

            if (21 < Items.Length) {
                this.a = Utl.TryConvertToInt32(Items[21]);
            }
            if (22 < Items.Length) {
                this.b = Utl.TryConvertToInt32(Items[22]);
            }
            if (23 < Items.Length) {
                this.twoWidth = Utl.TryConvertToInt32(Items[23]);
            }
            if (24 < Items.Length) {
                this.Fvalue = Utl.TryConvertToDouble(Items[24]);
            }
            if (25 < Items.Length) {
                this.Lu = Utl.TryConvertToInt32(Items[25]);
            }

            if (26 < Items.Length) {
                this.Ll = Utl.TryConvertToInt32(Items[26]);
            }
            if (27 < Items.Length) {
                this.Lu_Need = Utl.TryConvertToDouble(Items[27]);
            }
            if (28 < Items.Length) {
                this.Ll_Need = Utl.TryConvertToDouble(Items[28]);
            }
            if (29 < Items.Length) {
                this.screw_Upper = Utl.TryConvertToInt32(Items[29]);
            }
            if (30 < Items.Length) {
                this.screw_Lower = Utl.TryConvertToInt32(Items[30]);
            }

            if (31 < Items.Length) {
                // Column 31 is the last one read; any elements beyond it are ignored.
                this.maxBPL = Utl.TryConvertToInt32(Items[31]);
            }
        }

        #region　 C# のみ
        /// <summary>
        /// Returns an existing instance to the same state the parameterless constructor produces,
        /// so an object can be reused without allocating a new one.
        /// </summary>
        public void defaultValue() {
            // Default値
            this.ds = 0;
            this.abolt = "";
            this.washer = "";
            this.board = "";
            this.p = 0;
            this.db = 0;
            this.Ae = 0;
            this.Ab = 0;
            this.La1 = 0;
            this.La2 = 0;
            this.La3 = 0;
            this.La4 = 0;
            this.La5 = 0;
            this.dh = 0;
            this.s = 0;
            this.cb = 0;
            this.Ba = 0;
            this.board_t = 0;
            this.washer_t = 0;
            this.washer_Ring = 0;
            this.a = 0;
            this.b = 0;
            this.twoWidth = 0;
            this.Fvalue = 0;
            this.Lu = 0;
            this.Ll = 0;
            this.Lu_Need = 0;
            this.Ll_Need = 0;
            this.screw_Upper = 0;
            this.screw_Lower = 0;
            this.maxBPL = 0;
        }
        /// <summary>
        /// Overwrites every field of this instance with the matching field of AbDB, which C# allows
        /// because both are the same class; the string fields then refer to the same string objects
        /// as the source.
        /// </summary>
        public void Copy(ABoltDB AbDB) {
            // A null source leaves this instance unchanged instead of throwing.
            if (null == AbDB) {
                return;
            }
            this.ds = AbDB.ds;
            this.abolt = AbDB.abolt;
            this.washer = AbDB.washer;
            this.board = AbDB.board;
            this.p = AbDB.p;

            this.db = AbDB.db;
            this.Ae = AbDB.Ae;
            this.Ab = AbDB.Ab;
            this.La1 = AbDB.La1;
            this.La2 = AbDB.La2;

            this.La3 = AbDB.La3;
            this.La4 = AbDB.La4;
            this.La5 = AbDB.La5;
            this.dh = AbDB.dh;
            this.s = AbDB.s;

            this.cb = AbDB.cb;
            this.Ba = AbDB.Ba;
            this.board_t = AbDB.board_t;
            this.washer_t = AbDB.washer_t;
            this.washer_Ring = AbDB.washer_Ring;

            this.a = AbDB.a;
            this.b = AbDB.b;
            this.twoWidth = AbDB.twoWidth;
            this.Fvalue = AbDB.Fvalue;
            this.Lu = AbDB.Lu;

            this.Ll = AbDB.Ll;
            this.Lu_Need = AbDB.Lu_Need;
            this.Ll_Need = AbDB.Ll_Need;
            this.screw_Upper = AbDB.screw_Upper;
            this.screw_Lower = AbDB.screw_Lower;

            this.maxBPL = AbDB.maxBPL;
        }
        /// <summary>
        /// DEBUG ONLY
        /// </summary>
        public void DebugWriteLine() {
            // Builds one line in the same column order as the array constructor, starting at ds
            // because column 0 is never stored.
            StringBuilder sb = new StringBuilder();
            sb.Append(this.ds.ToString()).Append("\t");
            sb.Append(this.abolt).Append("\t");
            sb.Append(this.washer).Append("\t");
            sb.Append(this.board).Append("\t");
            // Double values are formatted with the current culture, so the decimal separator in
            // the output can vary by machine.
            sb.Append(this.p.ToString()).Append("\t");

            sb.Append(this.db.ToString()).Append("\t");
            sb.Append(this.Ae.ToString()).Append("\t");
            sb.Append(this.Ab.ToString()).Append("\t");
            sb.Append(this.La1.ToString()).Append("\t");
            sb.Append(this.La2.ToString()).Append("\t");

            sb.Append(this.La3.ToString()).Append("\t");
            sb.Append(this.La4.ToString()).Append("\t");
            sb.Append(this.La5.ToString()).Append("\t");
            sb.Append(this.dh.ToString()).Append("\t");
            sb.Append(this.s.ToString()).Append("\t");

            sb.Append(this.cb.ToString()).Append("\t");
            sb.Append(this.Ba.ToString()).Append("\t");
            sb.Append(this.board_t.ToString()).Append("\t");
            sb.Append(this.washer_t.ToString()).Append("\t");
            sb.Append(this.washer_Ring.ToString()).Append("\t");

            sb.Append(this.a.ToString()).Append("\t");
            sb.Append(this.b.ToString()).Append("\t");
            sb.Append(this.twoWidth.ToString()).Append("\t");
            sb.Append(this.Fvalue.ToString()).Append("\t");
            sb.Append(this.Lu.ToString()).Append("\t");

            sb.Append(this.Ll.ToString()).Append("\t");
            sb.Append(this.Lu_Need.ToString()).Append("\t");
            sb.Append(this.Ll_Need.ToString()).Append("\t");
            sb.Append(this.screw_Upper.ToString()).Append("\t");
            sb.Append(this.screw_Lower.ToString()).Append("\t");

            // The last field is appended without a tab, so the line has exactly thirty tab
            // separators between thirty-one values.
            sb.Append(this.maxBPL.ToString());
            // Debug.WriteLine is compiled only when DEBUG is defined, so in release builds nothing
            // is written even though the string is still built.
            System.Diagnostics.Debug.WriteLine(sb.ToString());
        }
        #endregion
    }
}
