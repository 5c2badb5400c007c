/*
 * Keeps one record of about eighty numeric and text values, most of them read by position from a
 * string array whose first element is skipped. Numbers are converted with Utl.TryConvertToDouble
 * or Utl.TryConvertToInt32. A few columns hold several dimensions in one text joined by "×", and
 * splitToDouble splits these into separate fields. The record can be reset with defaultValue or
 * Clear, filled from another record with Copy, dumped tab-separated with DebugWriteLine, tested
 * with IsEmpty, and rendered as a short multi-line text by the logOutputBPspec overloads. Each
 * record owns one ABoltDB object that is created, reset and copied along with it, but it is never
 * filled from the array.
 */
#region usingans

using System;
using System.Linq;
using System.Text;

#endregion

namespace VALVONEX
{
    /// <summary>
    /// Private fields change only through the constructors, defaultValue, Copy and splitToDouble,
    /// because no other member here writes them. Public fields may also be set directly from
    /// outside.
    /// </summary>
    public class TelriLixDB
    {
        #region private_variables

        /// <summary>
        /// Read from column 1. It is the only field IsEmpty checks, so a record whose other fields
        /// are filled still counts as empty while this is null or "".
        /// </summary>
        public string code;
        /// <summary>
        /// Read from column 2. It is printed on the second line of both logOutputBPspec texts.
        /// </summary>
        public string AB_name;
        private double AB_length;
        private double AB_dim;

        public double AB_c1;
        public double AB_c2;

        /// <summary>
        /// Bp_Width, Bp_Length and Bp_Thickness are filled together from the single column 7, split
        /// on "×" in that order.
        /// </summary>
        public double Bp_Width;
        public double Bp_Length;
        public double Bp_Thickness;

        private string material;
        private double Bp_Weight;

        public double Fc;
        public double FcMax;

        /// <summary>
        /// Both widths come from column 12, split on "×". Only the first two pieces are used.
        /// </summary>
        private double Clm_Width1;
        private double Clm_Width2;

        /// <summary>
        /// Both widths come from column 13, split the same way as column 12.
        /// </summary>
        private double ClmMax_Width1;
        private double ClmMax_Width2;

        private double Clm_Digit;
        private double ClmMax_Digit;

        private double Clm_WidthDiff;

        private double Clm_Height;

        private string Clm_Bar;
        private string Clm_D1;
        private string Clm_D2;
        private string Clm_D3;
        private string Clm_DD;

        /// <summary>
        /// Read from columns 23 and 24. The logOutputBPspec texts print them as Kx and Ky, or the
        /// other way round for the overload given false.
        /// </summary>
        public double Kbs_s;
        public double Kbs_w;

        public double LAF_SaxisS;
        public double LAF_SaxisW;
        public double LAF_UaxisS;
        public double LAF_UaxisW;

        public double BOP_SaxisS;
        public double BOP_SaxisW;
        public double BOP_UaxisS;
        public double BOP_UaxisW;

        public double Ny_axisS;
        public double Ny_axisW;
        public double Nu_axisS;
        public double Nu_axisW;
        public double Toy;
        public double Tiy;

        public double Ty_axisS;
        public double Ty_axisW;
        public double Tou;
        public double Tiu;
        public double Tu_axisS;
        public double Tu_axisW;

        public double shortReduction;

        public double k;
        public double w;

        private string item_Abolt;
        private string item_washer;
        private string item_board;

        /// <summary>
        /// Bp_D1, Bp_D2 and Bp_t come from columns 51 to 53. These are public, unlike the Bp_C and
        /// BOP_ geometry values that follow them.
        /// </summary>
        public double Bp_D1;
        public double Bp_D2;

        public double Bp_t;
        private double Bp_C1;
        private double Bp_C2;
        private double Bp_C3;
        private double Bp_C32;

        private double Bp_dh;

        private double BOP_a1;
        private double BOP_a2;
        private double BOP_b1;
        private double BOP_b2;
        private double BOP_e;
        private double BOP_f1;
        private double BOP_f2;
        private double BOP_g;
        private double BOP_w1;
        private double BOP_w2;
        private double BOP_h1;

        private string Bp_Code;
        private string oldCode;

        /// <summary>
        /// Column 72 is kept as raw text. The count fields that follow come from columns 73 to 77
        /// and are parsed as integers, not doubles.
        /// </summary>
        public string nboltStyle;
        private int nboltType;
        public int nbolt_noS;
        public int nbolt_noW;
        public int nbolt_niS;
        public int nbolt_niW;
        /// <summary>
        /// These come from columns 78 to 80, the last ones the array constructor reads.
        /// DebugWriteLine does not print them.
        /// </summary>
        public double AB_Fvalue;
        public double AB_Ae;
        public double AB_Ab;

        /// <summary>
        /// Both constructors assign this, so defaultValue and Copy can call through it without a
        /// null check. The array constructor creates an empty one and does not read any columns
        /// into it.
        /// </summary>
        ABoltDB abolt;
        #endregion

        #region constructor

        /// <summary>
        /// Sets every string to "" and every number to zero, then creates the owned ABoltDB. When a
        /// field is added, this list must stay in step with defaultValue, Copy, the array
        /// constructor and DebugWriteLine, or that field will be missed by whichever one is not
        /// updated.
        /// </summary>
        public TelriLixDB()
        {
            code = "";
            AB_name = "";
            AB_length = 0.0d;
            AB_dim = 0.0d;
            AB_c1 = 0.0d;
            AB_c2 = 0.0d;
            Bp_Width = 0.0d;
            Bp_Length = 0.0d;
            Bp_Thickness = 0.0d;
            material = "";
            Bp_Weight = 0.0d;
            Fc = 0.0d;
            FcMax = 0.0d;
            Clm_Width1 = 0.0d;
            Clm_Width2 = 0.0d;
            ClmMax_Width1 = 0.0d;
            ClmMax_Width2 = 0.0d;
            Clm_Digit = 0.0d;
            ClmMax_Digit = 0.0d;
            Clm_WidthDiff = 0.0d;
            Clm_Height = 0.0d;
            Clm_Bar = "";
            Clm_D1 = "";
            Clm_D2 = "";
            Clm_D3 = "";
            Clm_DD = "";
            Kbs_s = 0.0d;
            Kbs_w = 0.0d;
            LAF_SaxisS = 0.0d;
            LAF_SaxisW = 0.0d;
            LAF_UaxisS = 0.0d;
            LAF_UaxisW = 0.0d;
            BOP_SaxisS = 0.0d;
            BOP_SaxisW = 0.0d;
            BOP_UaxisS = 0.0d;
            BOP_UaxisW = 0.0d;
            Ny_axisS = 0.0d;
            Ny_axisW = 0.0d;
            Nu_axisS = 0.0d;
            Nu_axisW = 0.0d;
            Toy = 0.0d;
            Tiy = 0.0d;
            Ty_axisS = 0.0d;
            Ty_axisW = 0.0d;
            Tou = 0.0d;
            Tiu = 0.0d;
            Tu_axisS = 0.0d;
            Tu_axisW = 0.0d;
            shortReduction = 0.0d;
            k = 0.0d;
            w = 0.0d;
            item_Abolt = "";
            item_washer = "";
            item_board = "";
            Bp_D1 = 0.0d;
            Bp_D2 = 0.0d;
            Bp_t = 0.0d;
            Bp_C1 = 0.0d;
            Bp_C2 = 0.0d;
            Bp_C3 = 0.0d;
            Bp_C32 = 0.0d;
            Bp_dh = 0.0d;
            BOP_a1 = 0.0d;
            BOP_a2 = 0.0d;
            BOP_b1 = 0.0d;
            BOP_b2 = 0.0d;
            BOP_e = 0.0d;
            BOP_f1 = 0.0d;
            BOP_f2 = 0.0d;
            BOP_g = 0.0d;
            BOP_w1 = 0.0d;
            BOP_w2 = 0.0d;
            BOP_h1 = 0.0d;
            Bp_Code = "";
            oldCode = "";
            nboltStyle = "";
            nboltType = 0;
            nbolt_noS = 0;
            nbolt_noW = 0;
            nbolt_niS = 0;
            nbolt_niW = 0;
            AB_Fvalue = 0.0d;
            AB_Ae = 0.0d;
            AB_Ab = 0.0d;
            abolt = new ABoltDB();
        }

        /// <summary>
        /// Resets the record in place with the same values as the parameterless constructor. It
        /// keeps the existing ABoltDB instance and resets it through that object's own defaultValue
        /// instead of replacing it.
        /// </summary>
        public void defaultValue()
        {
            code = "";
            AB_name = "";
            AB_length = 0.0d;
            AB_dim = 0.0d;
            AB_c1 = 0.0d;
            AB_c2 = 0.0d;
            Bp_Width = 0.0d;
            Bp_Length = 0.0d;
            Bp_Thickness = 0.0d;
            material = "";
            Bp_Weight = 0.0d;
            Fc = 0.0d;
            FcMax = 0.0d;
            Clm_Width1 = 0.0d;
            Clm_Width2 = 0.0d;
            ClmMax_Width1 = 0.0d;
            ClmMax_Width2 = 0.0d;
            Clm_Digit = 0.0d;
            ClmMax_Digit = 0.0d;
            Clm_WidthDiff = 0.0d;
            Clm_Height = 0.0d;
            Clm_Bar = "";
            Clm_D1 = "";
            Clm_D2 = "";
            Clm_D3 = "";
            Clm_DD = "";
            Kbs_s = 0.0d;
            Kbs_w = 0.0d;
            LAF_SaxisS = 0.0d;
            LAF_SaxisW = 0.0d;
            LAF_UaxisS = 0.0d;
            LAF_UaxisW = 0.0d;
            BOP_SaxisS = 0.0d;
            BOP_SaxisW = 0.0d;
            BOP_UaxisS = 0.0d;
            BOP_UaxisW = 0.0d;
            Ny_axisS = 0.0d;
            Ny_axisW = 0.0d;
            Nu_axisS = 0.0d;
            Nu_axisW = 0.0d;
            Toy = 0.0d;
            Tiy = 0.0d;
            Ty_axisS = 0.0d;
            Ty_axisW = 0.0d;
            Tou = 0.0d;
            Tiu = 0.0d;
            Tu_axisS = 0.0d;
            Tu_axisW = 0.0d;
            shortReduction = 0.0d;
            k = 0.0d;
            w = 0.0d;
            item_Abolt = "";
            item_washer = "";
            item_board = "";
            Bp_D1 = 0.0d;
            Bp_D2 = 0.0d;
            Bp_t = 0.0d;
            Bp_C1 = 0.0d;
            Bp_C2 = 0.0d;
            Bp_C3 = 0.0d;
            Bp_C32 = 0.0d;
            Bp_dh = 0.0d;
            BOP_a1 = 0.0d;
            BOP_a2 = 0.0d;
            BOP_b1 = 0.0d;
            BOP_b2 = 0.0d;
            BOP_e = 0.0d;
            BOP_f1 = 0.0d;
            BOP_f2 = 0.0d;
            BOP_g = 0.0d;
            BOP_w1 = 0.0d;
            BOP_w2 = 0.0d;
            BOP_h1 = 0.0d;
            Bp_Code = "";
            oldCode = "";
            nboltStyle = "";
            nboltType = 0;
            nbolt_noS = 0;
            nbolt_noW = 0;
            nbolt_niS = 0;
            nbolt_niW = 0;
            AB_Fvalue = 0.0d;
            AB_Ae = 0.0d;
            AB_Ab = 0.0d;
            abolt.defaultValue();

        }


        /// <summary>
        /// Same effect as defaultValue. It exists as a second name for the reset.
        /// </summary>
        public void Clear()
        {
            defaultValue();
        }

        /// <summary>
        /// Copies field by field from BpDB. A null source returns at once and leaves this record
        /// unchanged. The owned ABoltDB is not shared: its contents are copied into this record's
        /// own instance through ABoltDB.Copy, so the two records keep separate ABoltDB objects
        /// afterwards.
        /// </summary>
        public void Copy(TelriLixDB BpDB)
        {
            if (BpDB == null) return;
            code = BpDB.code;
            AB_name = BpDB.AB_name;
            AB_length = BpDB.AB_length;
            AB_dim = BpDB.AB_dim;
            AB_c1 = BpDB.AB_c1;
            AB_c2 = BpDB.AB_c2;
            Bp_Width = BpDB.Bp_Width;
            Bp_Length = BpDB.Bp_Length;
            Bp_Thickness = BpDB.Bp_Thickness;
            material = BpDB.material;
            Bp_Weight = BpDB.Bp_Weight;
            Fc = BpDB.Fc;
            FcMax = BpDB.FcMax;
            Clm_Width1 = BpDB.Clm_Width1;
            Clm_Width2 = BpDB.Clm_Width2;
            ClmMax_Width1 = BpDB.ClmMax_Width1;
            ClmMax_Width2 = BpDB.ClmMax_Width2;
            Clm_Digit = BpDB.Clm_Digit;
            ClmMax_Digit = BpDB.ClmMax_Digit;
            Clm_WidthDiff = BpDB.Clm_WidthDiff;
            Clm_Height = BpDB.Clm_Height;
            Clm_Bar = BpDB.Clm_Bar;
            Clm_D1 = BpDB.Clm_D1;
            Clm_D2 = BpDB.Clm_D2;
            Clm_D3 = BpDB.Clm_D3;
            Clm_DD = BpDB.Clm_DD;
            Kbs_s = BpDB.Kbs_s;
            Kbs_w = BpDB.Kbs_w;
            LAF_SaxisS = BpDB.LAF_SaxisS;
            LAF_SaxisW = BpDB.LAF_SaxisW;
            LAF_UaxisS = BpDB.LAF_UaxisS;
            LAF_UaxisW = BpDB.LAF_UaxisW;
            BOP_SaxisS = BpDB.BOP_SaxisS;
            BOP_SaxisW = BpDB.BOP_SaxisW;
            BOP_UaxisS = BpDB.BOP_UaxisS;
            BOP_UaxisW = BpDB.BOP_UaxisW;
            Ny_axisS = BpDB.Ny_axisS;
            Ny_axisW = BpDB.Ny_axisW;
            Nu_axisS = BpDB.Nu_axisS;
            Nu_axisW = BpDB.Nu_axisW;
            Toy = BpDB.Toy;
            Tiy = BpDB.Tiy;
            Ty_axisS = BpDB.Ty_axisS;
            Ty_axisW = BpDB.Ty_axisW;
            Tou = BpDB.Tou;
            Tiu = BpDB.Tiu;
            Tu_axisS = BpDB.Tu_axisS;
            Tu_axisW = BpDB.Tu_axisW;
            shortReduction = BpDB.shortReduction;
            k = BpDB.k;
            w = BpDB.w;
            item_Abolt = BpDB.item_Abolt;
            item_washer = BpDB.item_washer;
            item_board = BpDB.item_board;
            Bp_D1 = BpDB.Bp_D1;
            Bp_D2 = BpDB.Bp_D2;
            Bp_t = BpDB.Bp_t;
            Bp_C1 = BpDB.Bp_C1;
            Bp_C2 = BpDB.Bp_C2;
            Bp_C3 = BpDB.Bp_C3;
            Bp_C32 = BpDB.Bp_C32;
            Bp_dh = BpDB.Bp_dh;
            BOP_a1 = BpDB.BOP_a1;
            BOP_a2 = BpDB.BOP_a2;
            BOP_b1 = BpDB.BOP_b1;
            BOP_b2 = BpDB.BOP_b2;
            BOP_e = BpDB.BOP_e;
            BOP_f1 = BpDB.BOP_f1;
            BOP_f2 = BpDB.BOP_f2;
            BOP_g = BpDB.BOP_g;
            BOP_w1 = BpDB.BOP_w1;
            BOP_w2 = BpDB.BOP_w2;
            BOP_h1 = BpDB.BOP_h1;
            Bp_Code = BpDB.Bp_Code;
            oldCode = BpDB.oldCode;
            nboltStyle = BpDB.nboltStyle;
            nboltType = BpDB.nboltType;
            nbolt_noS = BpDB.nbolt_noS;
            nbolt_noW = BpDB.nbolt_noW;
            nbolt_niS = BpDB.nbolt_niS;
            nbolt_niW = BpDB.nbolt_niW;
            AB_Fvalue = BpDB.AB_Fvalue;
            AB_Ae = BpDB.AB_Ae;
            AB_Ab = BpDB.AB_Ab;
            abolt.Copy(BpDB.abolt);

        }

        /// <summary>
        /// Each column is read only when the array is long enough to contain it, so a short row
        /// fills a prefix of the fields. For example, an array of length 10 sets columns 1 to 9
        /// (code through Bp_Weight) and leaves Fc at 0. Fields whose column is absent keep the
        /// language defaults, so strings stay null rather than "" as in the other constructor.
        /// Items itself must not be null, because Items.Length is read first.
        /// </summary>
        public TelriLixDB(string[] Items)
        {
            if (Items.Length > 1) code = Items[1];
            if (Items.Length > 2) AB_name = Items[2];
            if (Items.Length > 3) AB_length = Utl.TryConvertToDouble(Items[3]);
            if (Items.Length > 4) AB_dim = Utl.TryConvertToDouble(Items[4]);
            if (Items.Length > 5) AB_c1 = Utl.TryConvertToDouble(Items[5]);
            if (Items.Length > 6) AB_c2 = Utl.TryConvertToDouble(Items[6]);
            // For example, the text "400×500×25" gives the pieces "400", "500" and "25", which go
            // to Bp_Width, Bp_Length and Bp_Thickness in that order. If the text has fewer pieces,
            // the later fields keep their current values.
            if (Items.Length > 7) splitToDouble(Items[7], ref Bp_Width, ref Bp_Length, ref Bp_Thickness);
            if (Items.Length > 8) material = (Items[8]);
            if (Items.Length > 9) Bp_Weight = Utl.TryConvertToDouble(Items[9]);
            if (Items.Length > 10) Fc = Utl.TryConvertToDouble(Items[10]);
            if (Items.Length > 11) FcMax = Utl.TryConvertToDouble(Items[11]);
            // Uses the two-reference overload, so in a text with three pieces the third is
            // ignored.
            if (Items.Length > 12) splitToDouble(Items[12], ref Clm_Width1, ref Clm_Width2);
            if (Items.Length > 13) splitToDouble(Items[13], ref ClmMax_Width1, ref ClmMax_Width2);
            if (Items.Length > 14) Clm_Digit = Utl.TryConvertToDouble(Items[14]);
            if (Items.Length > 15) ClmMax_Digit = Utl.TryConvertToDouble(Items[15]);
            if (Items.Length > 16) Clm_WidthDiff = Utl.TryConvertToDouble(Items[16]);
            if (Items.Length > 17) Clm_Height = Utl.TryConvertToDouble(Items[17]);
            if (Items.Length > 18) Clm_Bar = (Items[18]);
            if (Items.Length > 19) Clm_D1 = (Items[19]);
            if (Items.Length > 20) Clm_D2 = (Items[20]);
            if (Items.Length > 21) Clm_D3 = (Items[21]);
            if (Items.Length > 22) Clm_DD = (Items[22]);
            if (Items.Length > 23) Kbs_s = Utl.TryConvertToDouble(Items[23]);
            if (Items.Length > 24) Kbs_w = Utl.TryConvertToDouble(Items[24]);
            if (Items.Length > 25) LAF_SaxisS = Utl.TryConvertToDouble(Items[25]);
            if (Items.Length > 26) LAF_SaxisW = Utl.TryConvertToDouble(Items[26]);
            if (Items.Length > 27) LAF_UaxisS = Utl.TryConvertToDouble(Items[27]);
            if (Items.Length > 28) LAF_UaxisW = Utl.TryConvertToDouble(Items[28]);
            if (Items.Length > 29) BOP_SaxisS = Utl.TryConvertToDouble(Items[29]);
            if (Items.Length > 30) BOP_SaxisW = Utl.TryConvertToDouble(Items[30]);
            if (Items.Length > 31) BOP_UaxisS = Utl.TryConvertToDouble(Items[31]);
            if (Items.Length > 32) BOP_UaxisW = Utl.TryConvertToDouble(Items[32]);
            if (Items.Length > 33) Ny_axisS = Utl.TryConvertToDouble(Items[33]);
            if (Items.Length > 34) Ny_axisW = Utl.TryConvertToDouble(Items[34]);
            if (Items.Length > 35) Nu_axisS = Utl.TryConvertToDouble(Items[35]);
            if (Items.Length > 36) Nu_axisW = Utl.TryConvertToDouble(Items[36]);
            if (Items.Length > 37) Toy = Utl.TryConvertToDouble(Items[37]);
            if (Items.Length > 38) Tiy = Utl.TryConvertToDouble(Items[38]);
            if (Items.Length > 39) Ty_axisS = Utl.TryConvertToDouble(Items[39]);
            if (Items.Length > 40) Ty_axisW = Utl.TryConvertToDouble(Items[40]);
            if (Items.Length > 41) Tou = Utl.TryConvertToDouble(Items[41]);
            if (Items.Length > 42) Tiu = Utl.TryConvertToDouble(Items[42]);
            if (Items.Length > 43) Tu_axisS = Utl.TryConvertToDouble(Items[43]);
            if (Items.Length > 44) Tu_axisW = Utl.TryConvertToDouble(Items[44]);
            if (Items.Length > 45) shortReduction = Utl.TryConvertToDouble(Items[45]);
            if (Items.Length > 46) k = Utl.TryConvertToDouble(Items[46]);
            if (Items.Length > 47) w = Utl.TryConvertToDouble(Items[47]);
            if (Items.Length > 48) item_Abolt = (Items[48]);
            if (Items.Length > 49) item_washer = (Items[49]);
            if (Items.Length > 50) item_board = (Items[50]);
            if (Items.Length > 51) Bp_D1 = Utl.TryConvertToDouble(Items[51]);
            if (Items.Length > 52) Bp_D2 = Utl.TryConvertToDouble(Items[52]);
            if (Items.Length > 53) Bp_t = Utl.TryConvertToDouble(Items[53]);
            if (Items.Length > 54) Bp_C1 = Utl.TryConvertToDouble(Items[54]);
            if (Items.Length > 55) Bp_C2 = Utl.TryConvertToDouble(Items[55]);
            if (Items.Length > 56) Bp_C3 = Utl.TryConvertToDouble(Items[56]);
            if (Items.Length > 57) Bp_C32 = Utl.TryConvertToDouble(Items[57]);
            if (Items.Length > 58) Bp_dh = Utl.TryConvertToDouble(Items[58]);
            if (Items.Length > 59) BOP_a1 = Utl.TryConvertToDouble(Items[59]);
            if (Items.Length > 60) BOP_a2 = Utl.TryConvertToDouble(Items[60]);
            if (Items.Length > 61) BOP_b1 = Utl.TryConvertToDouble(Items[61]);
            if (Items.Length > 62) BOP_b2 = Utl.TryConvertToDouble(Items[62]);
            if (Items.Length > 63) BOP_e = Utl.TryConvertToDouble(Items[63]);
            if (Items.Length > 64) BOP_f1 = Utl.TryConvertToDouble(Items[64]);
            if (Items.Length > 65) BOP_f2 = Utl.TryConvertToDouble(Items[65]);
            if (Items.Length > 66) BOP_g = Utl.TryConvertToDouble(Items[66]);
            if (Items.Length > 67) BOP_w1 = Utl.TryConvertToDouble(Items[67]);
            if (Items.Length > 68) BOP_w2 = Utl.TryConvertToDouble(Items[68]);
            if (Items.Length > 69) BOP_h1 = Utl.TryConvertToDouble(Items[69]);
            if (Items.Length > 70) Bp_Code = (Items[70]);
            if (Items.Length > 71) oldCode = (Items[71]);
            if (Items.Length > 72) nboltStyle = (Items[72]);
            // Columns 73 to 77 go through the Int32 converter, matching the int type of these
            // fields.
            if (Items.Length > 73) nboltType = Utl.TryConvertToInt32(Items[73]);
            if (Items.Length > 74) nbolt_noS = Utl.TryConvertToInt32(Items[74]);
            if (Items.Length > 75) nbolt_noW = Utl.TryConvertToInt32(Items[75]);
            if (Items.Length > 76) nbolt_niS = Utl.TryConvertToInt32(Items[76]);
            if (Items.Length > 77) nbolt_niW = Utl.TryConvertToInt32(Items[77]);
            if (Items.Length > 78) AB_Fvalue = Utl.TryConvertToDouble(Items[78]);
            if (Items.Length > 79) AB_Ae = Utl.TryConvertToDouble(Items[79]);
            if (Items.Length > 80) AB_Ab = Utl.TryConvertToDouble(Items[80]);
            // Created last and left empty. No column of the array is mapped into it.
            abolt = new ABoltDB();
        }

        /// <summary>
        /// Builds one tab-separated line and sends it to System.Diagnostics.Debug.WriteLine. That
        /// call is compiled only when DEBUG is defined, but the string is still built in every
        /// build. Column order follows the array layout from column 1 on, except that the
        /// "×"-joined dimensions are written as separate columns. Output stops at nbolt_niW, so
        /// AB_Fvalue, AB_Ae, AB_Ab and the owned ABoltDB are not shown.
        /// </summary>
        public void DebugWriteLine()
        {
            var sb = new System.Text.StringBuilder();

            // Strings are appended as they are; appending a null adds nothing, so an absent text
            // field shows up as an empty column between two tabs.
            sb.Append(code).Append("\t");
            sb.Append(AB_name).Append("\t");
            sb.Append(AB_length.ToString()).Append("\t");
            sb.Append(AB_dim.ToString()).Append("\t");
            sb.Append(AB_c1.ToString()).Append("\t");
            sb.Append(AB_c2.ToString()).Append("\t");
            sb.Append(Bp_Width.ToString()).Append("\t");
            sb.Append(Bp_Length.ToString()).Append("\t");
            sb.Append(Bp_Thickness.ToString()).Append("\t");
            sb.Append(material).Append("\t");
            sb.Append(Bp_Weight.ToString()).Append("\t");
            sb.Append(Fc.ToString()).Append("\t");
            sb.Append(FcMax.ToString()).Append("\t");
            sb.Append(Clm_Width1.ToString()).Append("\t");
            sb.Append(Clm_Width2.ToString()).Append("\t");
            sb.Append(ClmMax_Width1.ToString()).Append("\t");
            sb.Append(ClmMax_Width2.ToString()).Append("\t");
            sb.Append(Clm_Digit.ToString()).Append("\t");
            sb.Append(ClmMax_Digit.ToString()).Append("\t");
            sb.Append(Clm_WidthDiff.ToString()).Append("\t");
            sb.Append(Clm_Height.ToString()).Append("\t");
            sb.Append(Clm_Bar).Append("\t");
            sb.Append(Clm_D1).Append("\t");
            sb.Append(Clm_D2).Append("\t");
            sb.Append(Clm_D3).Append("\t");
            sb.Append(Clm_DD).Append("\t");
            sb.Append(Kbs_s.ToString()).Append("\t");
            sb.Append(Kbs_w.ToString()).Append("\t");
            sb.Append(LAF_SaxisS.ToString()).Append("\t");
            sb.Append(LAF_SaxisW.ToString()).Append("\t");
            sb.Append(LAF_UaxisS.ToString()).Append("\t");
            sb.Append(LAF_UaxisW.ToString()).Append("\t");
            sb.Append(BOP_SaxisS.ToString()).Append("\t");
            sb.Append(BOP_SaxisW.ToString()).Append("\t");
            sb.Append(BOP_UaxisS.ToString()).Append("\t");
            sb.Append(BOP_UaxisW.ToString()).Append("\t");
            sb.Append(Ny_axisS.ToString()).Append("\t");
            sb.Append(Ny_axisW.ToString()).Append("\t");
            sb.Append(Nu_axisS.ToString()).Append("\t");
            sb.Append(Nu_axisW.ToString()).Append("\t");
            sb.Append(Toy.ToString()).Append("\t");
            sb.Append(Tiy.ToString()).Append("\t");
            sb.Append(Ty_axisS.ToString()).Append("\t");
            sb.Append(Ty_axisW.ToString()).Append("\t");
            sb.Append(Tou.ToString()).Append("\t");
            sb.Append(Tiu.ToString()).Append("\t");
            sb.Append(Tu_axisS.ToString()).Append("\t");
            sb.Append(Tu_axisW.ToString()).Append("\t");
            sb.Append(shortReduction.ToString()).Append("\t");
            sb.Append(k.ToString()).Append("\t");
            sb.Append(w.ToString()).Append("\t");
            sb.Append(item_Abolt).Append("\t");
            sb.Append(item_washer).Append("\t");
            sb.Append(item_board).Append("\t");
            sb.Append(Bp_D1.ToString()).Append("\t");
            sb.Append(Bp_D2.ToString()).Append("\t");
            sb.Append(Bp_t.ToString()).Append("\t");
            sb.Append(Bp_C1.ToString()).Append("\t");
            sb.Append(Bp_C2.ToString()).Append("\t");
            sb.Append(Bp_C3.ToString()).Append("\t");
            sb.Append(Bp_C32.ToString()).Append("\t");
            sb.Append(Bp_dh.ToString()).Append("\t");
            sb.Append(BOP_a1.ToString()).Append("\t");
            sb.Append(BOP_a2.ToString()).Append("\t");
            sb.Append(BOP_b1.ToString()).Append("\t");
            sb.Append(BOP_b2.ToString()).Append("\t");
            sb.Append(BOP_e.ToString()).Append("\t");
            sb.Append(BOP_f1.ToString()).Append("\t");
            sb.Append(BOP_f2.ToString()).Append("\t");
            sb.Append(BOP_g.ToString()).Append("\t");
            sb.Append(BOP_w1.ToString()).Append("\t");
            sb.Append(BOP_w2.ToString()).Append("\t");
            sb.Append(BOP_h1.ToString()).Append("\t");
            sb.Append(Bp_Code).Append("\t");
            sb.Append(oldCode).Append("\t");
            sb.Append(nboltStyle).Append("\t");
            sb.Append(nboltType.ToString()).Append("\t");
            sb.Append(nbolt_noS.ToString()).Append("\t");
            sb.Append(nbolt_noW.ToString()).Append("\t");
            sb.Append(nbolt_niS.ToString()).Append("\t");
            // The last value gets no trailing tab, so the line has one fewer separator than it has
            // values.
            sb.Append(nbolt_niW.ToString());
            System.Diagnostics.Debug.WriteLine(sb.ToString());


        }

        #endregion

        #region IO functions

        /// <summary>
        /// Splits a "×"-joined text and writes the pieces, in order, into up to three fields passed
        /// by reference. A null or empty text returns before any write, so the fields keep whatever
        /// they held. StringSplitOptions.None keeps empty pieces, so positions do not shift: in
        /// "×500×25" the first piece is "", and "500" still goes to d2.
        /// </summary>
        private void splitToDouble(string Text, ref double d1, ref double d2, ref double d3)
        {
            if (string.IsNullOrEmpty(Text)) return;
            string[] div = { "×" };
            string[] sp = Text.Split(div, StringSplitOptions.None);
            // A text without "×" splits into one piece, so only d1 is written. Pieces beyond the
            // third are ignored.
            if (sp.Length >= 1) d1 = Utl.TryConvertToDouble(sp[0]);
            if (sp.Length >= 2) d2 = Utl.TryConvertToDouble(sp[1]);
            if (sp.Length >= 3) d3 = Utl.TryConvertToDouble(sp[2]);
        }

        /// <summary>
        /// Two-field form of the split above, with the same rules: null or empty text writes
        /// nothing, one piece writes only d1, and extra pieces are ignored.
        /// </summary>
        private void splitToDouble(string Text, ref double d1, ref double d2)
        {
            if (string.IsNullOrEmpty(Text)) return;
            string[] div = { "×" };
            string[] sp = Text.Split(div, StringSplitOptions.None);
            if (sp.Length >= 1) d1 = Utl.TryConvertToDouble(sp[0]);
            if (sp.Length >= 2) d2 = Utl.TryConvertToDouble(sp[1]);
        }


        #endregion

        #region public functions

        /// <summary>
        /// Depends only on code, so a record built from an array of length 1 is empty, and so is
        /// one right after defaultValue.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrEmpty(code);
        }


        /// <summary>
        /// 部材の回転剛性 kN･m/radテキストを作成する。
        /// </summary>
        public string logOutputBPspec()
        {
            // Produces five lines joined by CRLF: Fc with its unit, the anchor bolt label with
            // AB_name, a rotational stiffness heading, then Kx from Kbs_s and Ky from Kbs_w.
            // Numbers use ToString() with the current culture, so the decimal separator follows
            // the machine's settings. For example, with Fc = 24 the first line reads "Fc=24N/mm2".
            return
                "Fc=" + Fc.ToString() + "N/mm2" + "\r\n" +
                "アンカーボルト : " + AB_name + "\r\n" +
                "回転剛性(kN･m/rad)：" + "\r\n" +
                "Kx=" + Kbs_s.ToString() + "\r\n" +
                "Ky=" + Kbs_w.ToString();

        }

        /// <summary>
        /// Same five-line layout as the overload with no arguments. IsDirX only decides which
        /// stiffness value is printed under which label; Fc and AB_name are printed the same way in
        /// both cases.
        /// </summary>
        public string logOutputBPspec(bool IsDirX)
        {
            // Both values are turned into text before the optional Utl.Swap call, so only these
            // local strings are passed by reference. Kbs_s and Kbs_w themselves are not written by
            // this method.
            string sKx = this.Kbs_s.ToString();
            string sKy = this.Kbs_w.ToString();
            if (!IsDirX)
                Utl.Swap<string>(ref sKx, ref sKy);

            // When IsDirX is true, the text equals the other overload's output: for example, Kbs_s
            // = 1200 and Kbs_w = 800 give "Kx=1200" and "Ky=800" as the last two lines.
            return
                "Fc=" + Fc.ToString() + "N/mm2" + "\r\n" +
                "アンカーボルト : " + AB_name + "\r\n" +
                "回転剛性(kN･m/rad)：" + "\r\n" +
                "Kx=" + sKx + "\r\n" +
                "Ky=" + sKy;
        }



        #endregion
    }
}
