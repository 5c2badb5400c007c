/*
 * Holds one row of base-plate and anchor-bolt data as mutable fields: plate and bearing sizes,
 * concrete strengths, rotational stiffness, yield values, and staged N/M and a/b values. A row
 * arrives as an already split string array, and the string[] constructor maps Items[1] through
 * Items[140] onto the fields in declaration order. Any field whose index lies past the end of the
 * array keeps the default set by the parameterless constructor. defaultValue, which Clear calls,
 * restores those same defaults, and Copy overwrites every field from another instance while
 * keeping this object's own ABoltDB. IsEmpty judges a row by code alone, and the remaining public
 * methods only turn the values into text.
 */
using System;
using System.Text;

namespace VALVONEX
{
    /// <summary>
    /// Most fields are public and are read and written directly by callers, without properties.
    /// Within this class, the private fields are written only by the two constructors, defaultValue
    /// and Copy, so they can only be filled from a parsed row or copied from another instance.
    /// </summary>
    public class TelriLixDB
    {
        #region フィールド(Fields)

        /// <summary>コード</summary>
        public string code;
        /// <summary>アンカーボルト名</summary>
        public string AB_name;
        /// <summary>アンカーボルト長の前提値(NAなら未定義)</summary>
        private double AB_length;
        /// <summary>アンカーボルト径</summary>
        private double AB_dim;
        /// <summary>アンカーボルトのかぶり厚足りない場合における補強定着長さの場合のかぶり厚の前提値</summary>
        public double AB_c1;
        /// <summary>アンカーボルトのかぶり厚足りない場合における余長さの場合のかぶり厚の前提値</summary>
        public double AB_c2;
        /// <summary>ベースプレート幅</summary>
        public double Bp_Width;
        /// <summary>ベースプレート奥行</summary>
        public double Bp_Length;
        /// <summary>ベースプレート板厚</summary>
        public double Bp_Thickness;
        /// <summary>材料</summary>
        private string material;
        /// <summary>理論重量</summary>
        private double Bp_Weight;
        /// <summary>長期の基礎のコンクリートの設計基準強度</summary>
        public double Fc;
        /// <summary>短期の基礎のコンクリートの設計基準強度</summary>
        public double FcMax;
        /// <summary>長期の支圧板幅の前提値(1)(NAなら未定義)</summary>
        private double Clm_Width1;
        /// <summary>長期の支圧板幅の前提値(2)(NAなら未定義)</summary>
        private double Clm_Width2;
        /// <summary>短期の支圧板幅の前提値(1)</summary>
        private double ClmMax_Width1;
        /// <summary>短期の支圧板幅の前提値(2)</summary>
        private double ClmMax_Width2;
        /// <summary>支圧板の縦方向辺長</summary>
        private double Clm_Digit;
        /// <summary>支圧板の短期応力時における縦方向辺長</summary>
        private double ClmMax_Digit;
        /// <summary>支圧面片側あたりの幅の差</summary>
        private double Clm_WidthDiff;
        /// <summary>支圧板の高さ</summary>
        private double Clm_Height;
        /// <summary>支圧板の通しの丸鋼</summary>
        private string Clm_Bar;
        /// <summary>部長さのかぶり厚d1</summary>
        private string Clm_D1;
        /// <summary>部長さのかぶり厚d2</summary>
        private string Clm_D2;
        /// <summary>部長さのかぶり厚d3</summary>
        private string Clm_D3;
        /// <summary>丸鋼の呼び名</summary>
        private string Clm_DD;
        /// <summary>回転剛性</summary>
        public double Kbs_s;    //N-M時の
        /// <summary>
        /// Kbs_s comes from Items[23] and Kbs_w from Items[24]. logOutputBPspec prints them as Kx
        /// and Ky, and its bool overload can pass them through Utl.Swap first.
        /// </summary>
        public double Kbs_w;    //M-Q時の
        /// <summary>長期の荷重変形関係用の係数</summary>
        public double LAF_SaxisS;
        /// <summary>
        /// LAF_SaxisS, LAF_SaxisW, LAF_UaxisS and LAF_UaxisW are read from Items[25] to Items[28],
        /// in the order they are declared.
        /// </summary>
        public double LAF_SaxisW;
        public double LAF_UaxisS;
        public double LAF_UaxisW;
        /// <summary>短期の荷重変形関係用の係数</summary>
        public double BOP_SaxisS;
        /// <summary>
        /// BOP_SaxisS to BOP_UaxisW come from Items[29] to Items[32]. They are separate from the
        /// private BOP_a1 to BOP_h1 values declared further down, which come from later columns.
        /// </summary>
        public double BOP_SaxisW;
        public double BOP_UaxisS;
        public double BOP_UaxisW;
        /// <summary>長期の降伏曲げモーメント</summary>
        public double Ny_axisS;
        /// <summary>
        /// Ny_axisS and Ny_axisW are read from Items[33] and Items[34].
        /// </summary>
        public double Ny_axisW;
        /// <summary>短期の降伏曲げモーメント</summary>
        public double Nu_axisS;
        /// <summary>
        /// Nu_axisS and Nu_axisW are read from Items[35] and Items[36], just before Toy at
        /// Items[37] and Tiy at Items[38].
        /// </summary>
        public double Nu_axisW;
        /// <summary>長期の降伏せん断力</summary>
        public double Toy;
        /// <summary>長期の降伏アンカーボルトの張力</summary>
        public double Tiy;
        /// <summary>短期の降伏せん断力</summary>
        public double Ty_axisS;
        /// <summary>
        /// Ty_axisS and Ty_axisW come from Items[39] and Items[40].
        /// </summary>
        public double Ty_axisW;
        /// <summary>短期の降伏アンカーボルトの張力</summary>
        public double Tou;
        /// <summary>
        /// Tiu is read from Items[42], directly after Tou at Items[41].
        /// </summary>
        public double Tiu;
        /// <summary>
        /// Tu_axisS and Tu_axisW come from Items[43] and Items[44]. They are followed by
        /// shortReduction, k and w at Items[45] to Items[47].
        /// </summary>
        public double Tu_axisS;
        public double Tu_axisW;
        /// <summary>短辺方向の剛比の低減</summary>
        public double shortReduction;
        /// <summary>M-N時の剛比K</summary>
        public double k;
        /// <summary>M-Q時の剛比w</summary>
        public double w;
        /// <summary>アンカーボルト部品表記</summary>
        private string item_Abolt;
        /// <summary>座金</summary>
        private string item_washer;
        /// <summary>定着板名称</summary>
        private string item_board;
        /// <summary>ベースプレートD1</summary>
        public double Bp_D1;
        /// <summary>ベースプレートD2</summary>
        public double Bp_D2;
        /// <summary>定着板板厚</summary>
        public double Bp_t;
        /// <summary>ベースブレートC1</summary>
        private double Bp_C1;
        /// <summary>ベースブレートC2</summary>
        private double Bp_C2;
        /// <summary>ベースブレートC3</summary>
        private double Bp_C3;
        /// <summary>ベースブレートC32</summary>
        private double Bp_C32;
        /// <summary>補強定着板穴径</summary>
        private double Bp_dh;
        /// <summary>
        /// These eleven private values are read from Items[59] to Items[69] in the order declared
        /// here, BOP_a1 first and BOP_h1 last. Nothing outside the class can read them.
        /// </summary>
        private double BOP_a1, BOP_a2, BOP_b1, BOP_b2, BOP_e, BOP_f1, BOP_f2, BOP_g, BOP_w1, BOP_w2, BOP_h1;

        /// <summary>
        /// Bp_Code comes from Items[70] and oldCode from Items[71]. Both are stored as raw text
        /// with no conversion.
        /// </summary>
        private string Bp_Code;
        private string oldCode;
        /// <summary>
        /// nboltStyle is the raw text of Items[72]. nboltType, just below, is a separate integer
        /// column.
        /// </summary>
        public string nboltStyle;

        /// <summary>
        /// nboltType and the four counts on the next line are the only integer fields. They are
        /// parsed with Utl.TryConvertToInt32 from Items[73] to Items[77].
        /// </summary>
        public int nboltType;
        /// <summary>
        /// The declaration order noS, noW, niS, niW matches the column order Items[74] to
        /// Items[77].
        /// </summary>
        public int nbolt_noS, nbolt_noW, nbolt_niS, nbolt_niW;
        /// <summary>
        /// Read from Items[78].
        /// </summary>
        public double AB_Fvalue; // アンカーボルトの降伏応力度
        /// <summary>
        /// AB_Ae comes from Items[79] and AB_Ab from Items[80]. Together with AB_Fvalue, these
        /// three are not written by DebugWriteLine.
        /// </summary>
        public double AB_Ae, AB_Ab;

        /// <summary>
        /// abolt is assigned only in the parameterless constructor. defaultValue and Copy reach it
        /// through its own methods instead of replacing the reference, and the string[] constructor
        /// does not fill it from the row.
        /// </summary>
        private ABoltDB abolt;

        /// <summary>長期応力時の５→６</summary>
        public double L_5_6_N;
        /// <summary>
        /// L_5_6_N and L_5_6_M come from Items[81] and Items[82]. In every staged group, each N
        /// column is directly followed by its M column.
        /// </summary>
        public double L_5_6_M;
        /// <summary>長期応力時の１→２</summary>
        public double L_12_N;
        /// <summary>
        /// L_12_N and L_12_M come from Items[83] and Items[84]. The row lists the 5→6 step before
        /// the 1→2 step.
        /// </summary>
        public double L_12_M;
        /// <summary>長期応力時の２→３</summary>
        public double L_23_N;
        /// <summary>
        /// Read from Items[85] and Items[86].
        /// </summary>
        public double L_23_M;
        /// <summary>長期応力時の３→４</summary>
        public double L_34_N;
        /// <summary>
        /// Read from Items[87] and Items[88].
        /// </summary>
        public double L_34_M;
        /// <summary>長期応力時の４→５</summary>
        public double L_45_N;
        /// <summary>
        /// Read from Items[89] and Items[90], which ends the L_ staged group.
        /// </summary>
        public double L_45_M;
        /// <summary>短期応力時の５→６</summary>
        public double S_5_6_N;
        /// <summary>
        /// The S_ staged group starts here at Items[91] and Items[92], with the same step order as
        /// the L_ group.
        /// </summary>
        public double S_5_6_M;
        /// <summary>短期応力時の１→２</summary>
        public double S_12_N;
        /// <summary>
        /// Read from Items[93] and Items[94].
        /// </summary>
        public double S_12_M;
        /// <summary>短期応力時の２→３</summary>
        public double S_23_N;
        /// <summary>
        /// Read from Items[95] and Items[96].
        /// </summary>
        public double S_23_M;
        /// <summary>短期応力時の３→４</summary>
        public double S_34_N;
        /// <summary>
        /// Read from Items[97] and Items[98].
        /// </summary>
        public double S_34_M;
        /// <summary>短期応力時の４→５</summary>
        public double S_45_N;
        /// <summary>
        /// Read from Items[99] and Items[100].
        /// </summary>
        public double S_45_M;
        /// <summary>
        /// The U_ staged fields have no summary of their own. They repeat the L_ and S_ layout, 5→6
        /// first and then 1→2 to 4→5, and are read from Items[101] to Items[110] with N before M at
        /// each step.
        /// </summary>
        public double U_5_6_N;
        public double U_5_6_M;
        /// <summary>
        /// U_12_N and U_12_M come from Items[103] and Items[104].
        /// </summary>
        public double U_12_N;
        public double U_12_M;
        public double U_23_N;
        public double U_23_M;
        /// <summary>
        /// U_34_N and U_34_M come from Items[107] and Items[108].
        /// </summary>
        public double U_34_N;
        public double U_34_M;
        /// <summary>
        /// U_45_N and U_45_M come from Items[109] and Items[110], the last staged N/M pair.
        /// </summary>
        public double U_45_N;
        public double U_45_M;
        /// <summary>配筋1</summary>
        public double L_1_a;
        /// <summary>
        /// L_1_a and L_1_b come from Items[111] and Items[112]. Each numbered a/b pair takes the
        /// next two columns, so L_5_b lands at Items[120].
        /// </summary>
        public double L_1_b;
        /// <summary>配筋2</summary>
        public double L_2_a;
        public double L_2_b;
        /// <summary>配筋3</summary>
        public double L_3_a;
        public double L_3_b;
        /// <summary>配筋4</summary>
        public double L_4_a;
        public double L_4_b;
        /// <summary>配筋5</summary>
        public double L_5_a;
        public double L_5_b;
        /// <summary>配筋1</summary>
        public double S_1_a;
        /// <summary>
        /// The S_ a/b pairs follow at Items[121] to Items[130], S_1_a first.
        /// </summary>
        public double S_1_b;
        /// <summary>配筋2</summary>
        public double S_2_a;
        public double S_2_b;
        /// <summary>配筋3</summary>
        public double S_3_a;
        public double S_3_b;
        /// <summary>配筋4</summary>
        public double S_4_a;
        public double S_4_b;
        /// <summary>配筋5</summary>
        public double S_5_a;
        public double S_5_b;
        /// <summary>配筋1</summary>
        public double U_1_a;
        /// <summary>
        /// The U_ a/b pairs take Items[131] to Items[140], U_1_a first.
        /// </summary>
        public double U_1_b;
        /// <summary>配筋2</summary>
        public double U_2_a;
        public double U_2_b;
        /// <summary>配筋3</summary>
        public double U_3_a;
        public double U_3_b;
        /// <summary>配筋4</summary>
        public double U_4_a;
        public double U_4_b;
        /// <summary>配筋5</summary>
        public double U_5_a;
        /// <summary>
        /// U_5_b is the final column, Items[140]. A complete row therefore has 141 entries,
        /// counting the unread Items[0].
        /// </summary>
        public double U_5_b;

        #endregion

        /// <summary>
        /// Gives every string field an empty string rather than null and every number zero. The
        /// string[] constructor runs this first, so every column missing from a short row ends up
        /// with exactly these values.
        /// </summary>
        public TelriLixDB()
        {
            // An empty code is what IsEmpty reports as a blank row, so a fresh object counts as
            // empty.
            code = "";
            AB_name = "";
            // A zero here cannot be told apart from a zero parsed from a row, and nothing records
            // whether a column was present.
            AB_length = 0.0;
            AB_dim = 0.0;
            AB_c1 = 0.0;
            AB_c2 = 0.0;
            Bp_Width = 0.0;
            Bp_Length = 0.0;
            Bp_Thickness = 0.0;
            material = "";
            Bp_Weight = 0.0;
            // Fc starts at zero, so logOutputBPspec on an unfilled object prints Fc=0.
            Fc = 0.0;
            FcMax = 0.0;
            Clm_Width1 = 0.0;
            Clm_Width2 = 0.0;
            ClmMax_Width1 = 0.0;
            ClmMax_Width2 = 0.0;
            Clm_Digit = 0.0;
            ClmMax_Digit = 0.0;
            Clm_WidthDiff = 0.0;
            Clm_Height = 0.0;
            Clm_Bar = "";
            Clm_D1 = "";
            Clm_D2 = "";
            Clm_D3 = "";
            Clm_DD = "";
            // Both stiffness values start at zero and stay zero unless Items[23] and Items[24] are
            // present.
            Kbs_s = 0.0;
            Kbs_w = 0.0;
            LAF_SaxisS = 0.0;
            LAF_SaxisW = 0.0;
            LAF_UaxisS = 0.0;
            LAF_UaxisW = 0.0;
            BOP_SaxisS = 0.0;
            BOP_SaxisW = 0.0;
            BOP_UaxisS = 0.0;
            BOP_UaxisW = 0.0;
            Ny_axisS = 0.0;
            Ny_axisW = 0.0;
            Nu_axisS = 0.0;
            Nu_axisW = 0.0;
            Toy = 0.0;
            Tiy = 0.0;
            Ty_axisS = 0.0;
            Ty_axisW = 0.0;
            Tou = 0.0;
            Tiu = 0.0;
            Tu_axisS = 0.0;
            Tu_axisW = 0.0;
            shortReduction = 0.0;
            k = 0.0;
            w = 0.0;
            item_Abolt = "";
            item_washer = "";
            item_board = "";
            Bp_D1 = 0.0;
            Bp_D2 = 0.0;
            Bp_t = 0.0;
            Bp_C1 = 0.0;
            Bp_C2 = 0.0;
            Bp_C3 = 0.0;
            Bp_C32 = 0.0;
            Bp_dh = 0.0;
            BOP_a1 = 0.0;
            BOP_a2 = 0.0;
            BOP_b1 = 0.0;
            BOP_b2 = 0.0;
            BOP_e = 0.0;
            BOP_f1 = 0.0;
            BOP_f2 = 0.0;
            BOP_g = 0.0;
            BOP_w1 = 0.0;
            BOP_w2 = 0.0;
            BOP_h1 = 0.0;
            // String codes start empty, not null, so concatenation and DebugWriteLine see "" for
            // unfilled rows.
            Bp_Code = "";
            oldCode = "";
            nboltStyle = "";
            // The integer fields start at 0, matching what the string[] constructor leaves when
            // Items[73] to Items[77] are absent.
            nboltType = 0;
            nbolt_noS = 0;
            nbolt_noW = 0;
            nbolt_niS = 0;
            nbolt_niW = 0;
            AB_Fvalue = 0.0;
            AB_Ae = 0.0;
            AB_Ab = 0.0;
            // The single place abolt is created. Every other method reuses this instance.
            abolt = new ABoltDB();
            // The staged N/M and a/b values all start at zero, and every one of them is written by
            // defaultValue, Copy and the string[] constructor.
            L_5_6_N = 0.0;
            L_5_6_M = 0.0;
            L_12_N = 0.0;
            L_12_M = 0.0;
            L_23_N = 0.0;
            L_23_M = 0.0;
            L_34_N = 0.0;
            L_34_M = 0.0;
            L_45_N = 0.0;
            L_45_M = 0.0;
            S_5_6_N = 0.0;
            S_5_6_M = 0.0;
            S_12_N = 0.0;
            S_12_M = 0.0;
            S_23_N = 0.0;
            S_23_M = 0.0;
            S_34_N = 0.0;
            S_34_M = 0.0;
            S_45_N = 0.0;
            S_45_M = 0.0;
            U_5_6_N = 0.0;
            U_5_6_M = 0.0;
            U_12_N = 0.0;
            U_12_M = 0.0;
            U_23_N = 0.0;
            U_23_M = 0.0;
            U_34_N = 0.0;
            U_34_M = 0.0;
            U_45_N = 0.0;
            U_45_M = 0.0;
            L_1_a = 0.0;
            L_1_b = 0.0;
            L_2_a = 0.0;
            L_2_b = 0.0;
            L_3_a = 0.0;
            L_3_b = 0.0;
            L_4_a = 0.0;
            L_4_b = 0.0;
            L_5_a = 0.0;
            L_5_b = 0.0;
            S_1_a = 0.0;
            S_1_b = 0.0;
            S_2_a = 0.0;
            S_2_b = 0.0;
            S_3_a = 0.0;
            S_3_b = 0.0;
            S_4_a = 0.0;
            S_4_b = 0.0;
            S_5_a = 0.0;
            S_5_b = 0.0;
            U_1_a = 0.0;
            U_1_b = 0.0;
            U_2_a = 0.0;
            U_2_b = 0.0;
            U_3_a = 0.0;
            U_3_b = 0.0;
            U_4_a = 0.0;
            U_4_b = 0.0;
            U_5_a = 0.0;
            U_5_b = 0.0;
        }
        
        #region Method

        /// <summary>
        /// デフォルト値の設定
        /// </summary>
        public void defaultValue()
        {
            // Resets every field to the same values as the parameterless constructor. None of
            // these methods loop over fields, so a new field needs a line here, in the
            // constructor, in Copy, in the string[] constructor and, if wanted, in DebugWriteLine.
            code = "";
            AB_name = "";
            AB_length = 0.0;
            AB_dim = 0.0;
            AB_c1 = 0.0;
            AB_c2 = 0.0;
            Bp_Width = 0.0;
            Bp_Length = 0.0;
            Bp_Thickness = 0.0;
            material = "";
            Bp_Weight = 0.0;
            Fc = 0.0;
            FcMax = 0.0;
            Clm_Width1 = 0.0;
            Clm_Width2 = 0.0;
            ClmMax_Width1 = 0.0;
            ClmMax_Width2 = 0.0;
            Clm_Digit = 0.0;
            ClmMax_Digit = 0.0;
            Clm_WidthDiff = 0.0;
            Clm_Height = 0.0;
            Clm_Bar = "";
            Clm_D1 = "";
            Clm_D2 = "";
            Clm_D3 = "";
            Clm_DD = "";
            // After a reset, Kbs_s and Kbs_w are zero again, so both log methods print Kx=0 and
            // Ky=0.
            Kbs_s = 0.0;
            Kbs_w = 0.0;
            LAF_SaxisS = 0.0;
            LAF_SaxisW = 0.0;
            LAF_UaxisS = 0.0;
            LAF_UaxisW = 0.0;
            BOP_SaxisS = 0.0;
            BOP_SaxisW = 0.0;
            BOP_UaxisS = 0.0;
            BOP_UaxisW = 0.0;
            Ny_axisS = 0.0;
            Ny_axisW = 0.0;
            Nu_axisS = 0.0;
            Nu_axisW = 0.0;
            Toy = 0.0;
            Tiy = 0.0;
            Ty_axisS = 0.0;
            Ty_axisW = 0.0;
            Tou = 0.0;
            Tiu = 0.0;
            Tu_axisS = 0.0;
            Tu_axisW = 0.0;
            shortReduction = 0.0;
            k = 0.0;
            w = 0.0;
            item_Abolt = "";
            item_washer = "";
            item_board = "";
            Bp_D1 = 0.0;
            Bp_D2 = 0.0;
            Bp_t = 0.0;
            Bp_C1 = 0.0;
            Bp_C2 = 0.0;
            Bp_C3 = 0.0;
            Bp_C32 = 0.0;
            Bp_dh = 0.0;
            BOP_a1 = 0.0;
            BOP_a2 = 0.0;
            BOP_b1 = 0.0;
            BOP_b2 = 0.0;
            BOP_e = 0.0;
            BOP_f1 = 0.0;
            BOP_f2 = 0.0;
            BOP_g = 0.0;
            BOP_w1 = 0.0;
            BOP_w2 = 0.0;
            BOP_h1 = 0.0;
            Bp_Code = "";
            oldCode = "";
            nboltStyle = "";
            // The integer fields go back to 0, the same value the constructor gives them.
            nboltType = 0;
            nbolt_noS = 0;
            nbolt_noW = 0;
            nbolt_niS = 0;
            nbolt_niW = 0;
            AB_Fvalue = 0.0;
            AB_Ae = 0.0;
            AB_Ab = 0.0;
            // Resets the existing ABoltDB in place, through its own defaultValue, instead of
            // creating a new one as the constructor does.
            abolt.defaultValue();
            L_5_6_N = 0.0;
            L_5_6_M = 0.0;
            L_12_N = 0.0;
            L_12_M = 0.0;
            L_23_N = 0.0;
            L_23_M = 0.0;
            L_34_N = 0.0;
            L_34_M = 0.0;
            L_45_N = 0.0;
            L_45_M = 0.0;
            S_5_6_N = 0.0;
            S_5_6_M = 0.0;
            S_12_N = 0.0;
            S_12_M = 0.0;
            S_23_N = 0.0;
            S_23_M = 0.0;
            S_34_N = 0.0;
            S_34_M = 0.0;
            S_45_N = 0.0;
            S_45_M = 0.0;
            U_5_6_N = 0.0;
            U_5_6_M = 0.0;
            U_12_N = 0.0;
            U_12_M = 0.0;
            U_23_N = 0.0;
            U_23_M = 0.0;
            U_34_N = 0.0;
            U_34_M = 0.0;
            U_45_N = 0.0;
            U_45_M = 0.0;
            // The a/b fields reset last, in the same order as their declarations.
            L_1_a = 0.0;
            L_1_b = 0.0;
            L_2_a = 0.0;
            L_2_b = 0.0;
            L_3_a = 0.0;
            L_3_b = 0.0;
            L_4_a = 0.0;
            L_4_b = 0.0;
            L_5_a = 0.0;
            L_5_b = 0.0;
            S_1_a = 0.0;
            S_1_b = 0.0;
            S_2_a = 0.0;
            S_2_b = 0.0;
            S_3_a = 0.0;
            S_3_b = 0.0;
            S_4_a = 0.0;
            S_4_b = 0.0;
            S_5_a = 0.0;
            S_5_b = 0.0;
            U_1_a = 0.0;
            U_1_b = 0.0;
            U_2_a = 0.0;
            U_2_b = 0.0;
            U_3_a = 0.0;
            U_3_b = 0.0;
            U_4_a = 0.0;
            U_4_b = 0.0;
            U_5_a = 0.0;
            U_5_b = 0.0;
        }

        
        /// <summary>
        /// 初期化
        /// </summary>
        public void Clear()
        {
            // Clear adds nothing to defaultValue, so the two calls have the same effect.
            defaultValue();
        }

        /// <summary>
        /// フィールド要素をすべて複製する
        /// </summary>
        public void Copy(TelriLixDB BpDB)
        {
            // A null source leaves this object unchanged; it is neither cleared nor does it throw.
            if (BpDB == null)
            {
                return;
            }

            // The source's private fields are readable here because both objects are of the same
            // class. Each field is assigned one by one in declaration order. Strings are copied as
            // references, so both objects point at the same immutable string instances.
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
            // Numeric fields are copied by value, so later changes to the source do not affect
            // this object.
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
            // The integer bolt type and counts are copied as they stand, with no conversion.
            nboltType = BpDB.nboltType;
            nbolt_noS = BpDB.nbolt_noS;
            nbolt_noW = BpDB.nbolt_noW;
            nbolt_niS = BpDB.nbolt_niS;
            nbolt_niW = BpDB.nbolt_niW;
            AB_Fvalue = BpDB.AB_Fvalue;
            AB_Ae = BpDB.AB_Ae;
            AB_Ab = BpDB.AB_Ab;
            // The abolt reference itself is not taken over. This object's own ABoltDB is asked to
            // copy from the source's one.
            abolt.Copy(BpDB.abolt);
            // The staged and a/b values follow in the same order the string[] constructor reads
            // them.
            L_5_6_N = BpDB.L_5_6_N;
            L_5_6_M = BpDB.L_5_6_M;
            L_12_N = BpDB.L_12_N;
            L_12_M = BpDB.L_12_M;
            L_23_N = BpDB.L_23_N;
            L_23_M = BpDB.L_23_M;
            L_34_N = BpDB.L_34_N;
            L_34_M = BpDB.L_34_M;
            L_45_N = BpDB.L_45_N;
            L_45_M = BpDB.L_45_M;
            S_5_6_N = BpDB.S_5_6_N;
            S_5_6_M = BpDB.S_5_6_M;
            S_12_N = BpDB.S_12_N;
            S_12_M = BpDB.S_12_M;
            S_23_N = BpDB.S_23_N;
            S_23_M = BpDB.S_23_M;
            S_34_N = BpDB.S_34_N;
            S_34_M = BpDB.S_34_M;
            S_45_N = BpDB.S_45_N;
            S_45_M = BpDB.S_45_M;
            U_5_6_N = BpDB.U_5_6_N;
            U_5_6_M = BpDB.U_5_6_M;
            U_12_N = BpDB.U_12_N;
            U_12_M = BpDB.U_12_M;
            U_23_N = BpDB.U_23_N;
            U_23_M = BpDB.U_23_M;
            U_34_N = BpDB.U_34_N;
            U_34_M = BpDB.U_34_M;
            U_45_N = BpDB.U_45_N;
            U_45_M = BpDB.U_45_M;
            L_1_a = BpDB.L_1_a;
            L_1_b = BpDB.L_1_b;
            L_2_a = BpDB.L_2_a;
            L_2_b = BpDB.L_2_b;
            L_3_a = BpDB.L_3_a;
            L_3_b = BpDB.L_3_b;
            L_4_a = BpDB.L_4_a;
            L_4_b = BpDB.L_4_b;
            L_5_a = BpDB.L_5_a;
            L_5_b = BpDB.L_5_b;
            S_1_a = BpDB.S_1_a;
            S_1_b = BpDB.S_1_b;
            S_2_a = BpDB.S_2_a;
            S_2_b = BpDB.S_2_b;
            S_3_a = BpDB.S_3_a;
            S_3_b = BpDB.S_3_b;
            S_4_a = BpDB.S_4_a;
            S_4_b = BpDB.S_4_b;
            S_5_a = BpDB.S_5_a;
            S_5_b = BpDB.S_5_b;
            U_1_a = BpDB.U_1_a;
            U_1_b = BpDB.U_1_b;
            U_2_a = BpDB.U_2_a;
            U_2_b = BpDB.U_2_b;
            U_3_a = BpDB.U_3_a;
            U_3_b = BpDB.U_3_b;
            U_4_a = BpDB.U_4_a;
            U_4_b = BpDB.U_4_b;
            U_5_a = BpDB.U_5_a;
            U_5_b = BpDB.U_5_b;
        }



        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="Items">パース済みのデータ</param>
        public TelriLixDB(string[] Items) : this()
        {
            // Items[0] is never read; columns start at Items[1]. Each column is read only when the
            // array is long enough, so a short row fills the leading fields and the rest keep the
            // defaults set by this(). For example, a 4-element row sets code, AB_name and
            // AB_length and leaves AB_dim and everything after at zero or empty. Items must not be
            // null, because Items.Length is read without a check. Entries past Items[140] are
            // ignored.
            if (Items.Length > 1)
            {
                // code is stored as raw text, and it alone decides IsEmpty.
                code = Items[1];
            }
            if (Items.Length > 2)
            {
                AB_name = Items[2];
            }
            if (Items.Length > 3)
            {
                // Numeric columns go through Utl.TryConvertToDouble. Whatever that helper returns
                // for text that is not a number is what lands in the field.
                AB_length = Utl.TryConvertToDouble(Items[3]);
            }
            if (Items.Length > 4)
            {
                AB_dim = Utl.TryConvertToDouble(Items[4]);
            }
            if (Items.Length > 5)
            {
                AB_c1 = Utl.TryConvertToDouble(Items[5]);
            }
            if (Items.Length > 6)
            {
                AB_c2 = Utl.TryConvertToDouble(Items[6]);
            }
            if (Items.Length > 7)
            {
                // Column 7 holds three sizes joined by ×. For example, 300×400×25 passes the
                // pieces 300, 400 and 25 to Bp_Width, Bp_Length and Bp_Thickness. Fewer pieces
                // leave the later sizes at zero, and an empty or null cell leaves all three at
                // zero.
                splitToDouble(Items[7], ref Bp_Width, ref Bp_Length, ref Bp_Thickness);
            }
            if (Items.Length > 8)
            {
                // material is kept as raw text, not parsed.
                material = Items[8];
            }
            if (Items.Length > 9)
            {
                Bp_Weight = Utl.TryConvertToDouble(Items[9]);
            }
            if (Items.Length > 10)
            {
                Fc = Utl.TryConvertToDouble(Items[10]);
            }
            if (Items.Length > 11)
            {
                FcMax = Utl.TryConvertToDouble(Items[11]);
            }
            if (Items.Length > 12)
            {
                // Column 12 holds two widths joined by ×, such as 250×300, and the two-value
                // splitToDouble fills Clm_Width1 and Clm_Width2. Any third piece is dropped.
                splitToDouble(Items[12], ref Clm_Width1, ref Clm_Width2);
            }
            if (Items.Length > 13)
            {
                // Column 13 follows the same two-width rule for ClmMax_Width1 and ClmMax_Width2.
                splitToDouble(Items[13], ref ClmMax_Width1, ref ClmMax_Width2);
            }
            if (Items.Length > 14)
            {
                // Columns 14 to 17 are single numbers, with no × splitting.
                Clm_Digit = Utl.TryConvertToDouble(Items[14]);
            }
            if (Items.Length > 15)
            {
                ClmMax_Digit = Utl.TryConvertToDouble(Items[15]);
            }
            if (Items.Length > 16)
            {
                Clm_WidthDiff = Utl.TryConvertToDouble(Items[16]);
            }
            if (Items.Length > 17)
            {
                Clm_Height = Utl.TryConvertToDouble(Items[17]);
            }
            if (Items.Length > 18)
            {
                // Columns 18 to 22 are stored as raw strings with no parsing.
                Clm_Bar = Items[18];
            }
            if (Items.Length > 19)
            {
                Clm_D1 = Items[19];
            }
            if (Items.Length > 20)
            {
                Clm_D2 = Items[20];
            }
            if (Items.Length > 21)
            {
                Clm_D3 = Items[21];
            }
            if (Items.Length > 22)
            {
                Clm_DD = Items[22];
            }
            if (Items.Length > 23)
            {
                // The two stiffness columns, 23 and 24, feed logOutputBPspec.
                Kbs_s = Utl.TryConvertToDouble(Items[23]);
            }
            if (Items.Length > 24)
            {
                Kbs_w = Utl.TryConvertToDouble(Items[24]);
            }
            if (Items.Length > 25)
            {
                LAF_SaxisS = Utl.TryConvertToDouble(Items[25]);
            }
            if (Items.Length > 26)
            {
                LAF_SaxisW = Utl.TryConvertToDouble(Items[26]);
            }
            if (Items.Length > 27)
            {
                LAF_UaxisS = Utl.TryConvertToDouble(Items[27]);
            }
            if (Items.Length > 28)
            {
                LAF_UaxisW = Utl.TryConvertToDouble(Items[28]);
            }
            if (Items.Length > 29)
            {
                BOP_SaxisS = Utl.TryConvertToDouble(Items[29]);
            }
            if (Items.Length > 30)
            {
                BOP_SaxisW = Utl.TryConvertToDouble(Items[30]);
            }
            if (Items.Length > 31)
            {
                BOP_UaxisS = Utl.TryConvertToDouble(Items[31]);
            }
            if (Items.Length > 32)
            {
                BOP_UaxisW = Utl.TryConvertToDouble(Items[32]);
            }
            if (Items.Length > 33)
            {
                // Columns 33 to 44 hold the yield and related values, one number per column, in
                // declaration order.
                Ny_axisS = Utl.TryConvertToDouble(Items[33]);
            }
            if (Items.Length > 34)
            {
                Ny_axisW = Utl.TryConvertToDouble(Items[34]);
            }
            if (Items.Length > 35)
            {
                Nu_axisS = Utl.TryConvertToDouble(Items[35]);
            }
            if (Items.Length > 36)
            {
                Nu_axisW = Utl.TryConvertToDouble(Items[36]);
            }
            if (Items.Length > 37)
            {
                Toy = Utl.TryConvertToDouble(Items[37]);
            }
            if (Items.Length > 38)
            {
                Tiy = Utl.TryConvertToDouble(Items[38]);
            }
            if (Items.Length > 39)
            {
                Ty_axisS = Utl.TryConvertToDouble(Items[39]);
            }
            if (Items.Length > 40)
            {
                Ty_axisW = Utl.TryConvertToDouble(Items[40]);
            }
            if (Items.Length > 41)
            {
                Tou = Utl.TryConvertToDouble(Items[41]);
            }
            if (Items.Length > 42)
            {
                Tiu = Utl.TryConvertToDouble(Items[42]);
            }
            if (Items.Length > 43)
            {
                Tu_axisS = Utl.TryConvertToDouble(Items[43]);
            }
            if (Items.Length > 44)
            {
                Tu_axisW = Utl.TryConvertToDouble(Items[44]);
            }
            if (Items.Length > 45)
            {
                // shortReduction, k and w take columns 45 to 47.
                shortReduction = Utl.TryConvertToDouble(Items[45]);
            }
            if (Items.Length > 46)
            {
                k = Utl.TryConvertToDouble(Items[46]);
            }
            if (Items.Length > 47)
            {
                w = Utl.TryConvertToDouble(Items[47]);
            }
            if (Items.Length > 48)
            {
                // Columns 48 to 50 are item names kept as raw text.
                item_Abolt = Items[48];
            }
            if (Items.Length > 49)
            {
                item_washer = Items[49];
            }
            if (Items.Length > 50)
            {
                item_board = Items[50];
            }
            if (Items.Length > 51)
            {
                // Columns 51 to 58 are single plate numbers, Bp_D1 through Bp_dh.
                Bp_D1 = Utl.TryConvertToDouble(Items[51]);
            }
            if (Items.Length > 52)
            {
                Bp_D2 = Utl.TryConvertToDouble(Items[52]);
            }
            if (Items.Length > 53)
            {
                Bp_t = Utl.TryConvertToDouble(Items[53]);
            }
            if (Items.Length > 54)
            {
                Bp_C1 = Utl.TryConvertToDouble(Items[54]);
            }
            if (Items.Length > 55)
            {
                Bp_C2 = Utl.TryConvertToDouble(Items[55]);
            }
            if (Items.Length > 56)
            {
                Bp_C3 = Utl.TryConvertToDouble(Items[56]);
            }
            if (Items.Length > 57)
            {
                Bp_C32 = Utl.TryConvertToDouble(Items[57]);
            }
            if (Items.Length > 58)
            {
                Bp_dh = Utl.TryConvertToDouble(Items[58]);
            }
            if (Items.Length > 59)
            {
                // The eleven private BOP_ values start here at column 59.
                BOP_a1 = Utl.TryConvertToDouble(Items[59]);
            }
            if (Items.Length > 60)
            {
                BOP_a2 = Utl.TryConvertToDouble(Items[60]);
            }
            if (Items.Length > 61)
            {
                BOP_b1 = Utl.TryConvertToDouble(Items[61]);
            }
            if (Items.Length > 62)
            {
                BOP_b2 = Utl.TryConvertToDouble(Items[62]);
            }
            if (Items.Length > 63)
            {
                BOP_e = Utl.TryConvertToDouble(Items[63]);
            }
            if (Items.Length > 64)
            {
                BOP_f1 = Utl.TryConvertToDouble(Items[64]);
            }
            if (Items.Length > 65)
            {
                BOP_f2 = Utl.TryConvertToDouble(Items[65]);
            }
            if (Items.Length > 66)
            {
                BOP_g = Utl.TryConvertToDouble(Items[66]);
            }
            if (Items.Length > 67)
            {
                BOP_w1 = Utl.TryConvertToDouble(Items[67]);
            }
            if (Items.Length > 68)
            {
                BOP_w2 = Utl.TryConvertToDouble(Items[68]);
            }
            if (Items.Length > 69)
            {
                BOP_h1 = Utl.TryConvertToDouble(Items[69]);
            }
            if (Items.Length > 70)
            {
                // Columns 70 to 72 are text fields copied as they are.
                Bp_Code = Items[70];
            }
            if (Items.Length > 71)
            {
                oldCode = Items[71];
            }
            if (Items.Length > 72)
            {
                nboltStyle = Items[72];
            }
            if (Items.Length > 73)
            {
                // Columns 73 to 77 use Utl.TryConvertToInt32 instead of the double converter, so
                // they fill int fields.
                nboltType = Utl.TryConvertToInt32(Items[73]);
            }
            if (Items.Length > 74)
            {
                nbolt_noS = Utl.TryConvertToInt32(Items[74]);
            }
            if (Items.Length > 75)
            {
                nbolt_noW = Utl.TryConvertToInt32(Items[75]);
            }
            if (Items.Length > 76)
            {
                nbolt_niS = Utl.TryConvertToInt32(Items[76]);
            }
            if (Items.Length > 77)
            {
                nbolt_niW = Utl.TryConvertToInt32(Items[77]);
            }
            if (Items.Length > 78)
            {
                // Columns 78 to 80 fill AB_Fvalue, AB_Ae and AB_Ab.
                AB_Fvalue = Utl.TryConvertToDouble(Items[78]);
            }
            if (Items.Length > 79)
            {
                AB_Ae = Utl.TryConvertToDouble(Items[79]);
            }
            if (Items.Length > 80)
            {
                AB_Ab = Utl.TryConvertToDouble(Items[80]);
            }
            if (Items.Length > 81)
            {
                // Columns 81 to 110 are the staged N/M values, L_ then S_ then U_, ten columns
                // each.
                L_5_6_N = Utl.TryConvertToDouble(Items[81]);
            }
            if (Items.Length > 82)
            {
                L_5_6_M = Utl.TryConvertToDouble(Items[82]);
            }
            if (Items.Length > 83)
            {
                L_12_N = Utl.TryConvertToDouble(Items[83]);
            }
            if (Items.Length > 84)
            {
                L_12_M = Utl.TryConvertToDouble(Items[84]);
            }
            if (Items.Length > 85)
            {
                L_23_N = Utl.TryConvertToDouble(Items[85]);
            }
            if (Items.Length > 86)
            {
                L_23_M = Utl.TryConvertToDouble(Items[86]);
            }
            if (Items.Length > 87)
            {
                L_34_N = Utl.TryConvertToDouble(Items[87]);
            }
            if (Items.Length > 88)
            {
                L_34_M = Utl.TryConvertToDouble(Items[88]);
            }
            if (Items.Length > 89)
            {
                L_45_N = Utl.TryConvertToDouble(Items[89]);
            }
            if (Items.Length > 90)
            {
                L_45_M = Utl.TryConvertToDouble(Items[90]);
            }
            if (Items.Length > 91)
            {
                // The S_ staged block starts at column 91.
                S_5_6_N = Utl.TryConvertToDouble(Items[91]);
            }
            if (Items.Length > 92)
            {
                S_5_6_M = Utl.TryConvertToDouble(Items[92]);
            }
            if (Items.Length > 93)
            {
                S_12_N = Utl.TryConvertToDouble(Items[93]);
            }
            if (Items.Length > 94)
            {
                S_12_M = Utl.TryConvertToDouble(Items[94]);
            }
            if (Items.Length > 95)
            {
                S_23_N = Utl.TryConvertToDouble(Items[95]);
            }
            if (Items.Length > 96)
            {
                S_23_M = Utl.TryConvertToDouble(Items[96]);
            }
            if (Items.Length > 97)
            {
                S_34_N = Utl.TryConvertToDouble(Items[97]);
            }
            if (Items.Length > 98)
            {
                S_34_M = Utl.TryConvertToDouble(Items[98]);
            }
            if (Items.Length > 99)
            {
                S_45_N = Utl.TryConvertToDouble(Items[99]);
            }
            if (Items.Length > 100)
            {
                S_45_M = Utl.TryConvertToDouble(Items[100]);
            }
            if (Items.Length > 101)
            {
                // The U_ staged block starts at column 101.
                U_5_6_N = Utl.TryConvertToDouble(Items[101]);
            }
            if (Items.Length > 102)
            {
                U_5_6_M = Utl.TryConvertToDouble(Items[102]);
            }
            if (Items.Length > 103)
            {
                U_12_N = Utl.TryConvertToDouble(Items[103]);
            }
            if (Items.Length > 104)
            {
                U_12_M = Utl.TryConvertToDouble(Items[104]);
            }
            if (Items.Length > 105)
            {
                U_23_N = Utl.TryConvertToDouble(Items[105]);
            }
            if (Items.Length > 106)
            {
                U_23_M = Utl.TryConvertToDouble(Items[106]);
            }
            if (Items.Length > 107)
            {
                U_34_N = Utl.TryConvertToDouble(Items[107]);
            }
            if (Items.Length > 108)
            {
                U_34_M = Utl.TryConvertToDouble(Items[108]);
            }
            if (Items.Length > 109)
            {
                U_45_N = Utl.TryConvertToDouble(Items[109]);
            }
            if (Items.Length > 110)
            {
                U_45_M = Utl.TryConvertToDouble(Items[110]);
            }
            if (Items.Length > 111)
            {
                // Columns 111 to 140 are the a/b pairs, L_ then S_ then U_, ten columns each.
                L_1_a = Utl.TryConvertToDouble(Items[111]);
            }
            if (Items.Length > 112)
            {
                L_1_b = Utl.TryConvertToDouble(Items[112]);
            }
            if (Items.Length > 113)
            {
                L_2_a = Utl.TryConvertToDouble(Items[113]);
            }
            if (Items.Length > 114)
            {
                L_2_b = Utl.TryConvertToDouble(Items[114]);
            }
            if (Items.Length > 115)
            {
                L_3_a = Utl.TryConvertToDouble(Items[115]);
            }
            if (Items.Length > 116)
            {
                L_3_b = Utl.TryConvertToDouble(Items[116]);
            }
            if (Items.Length > 117)
            {
                L_4_a = Utl.TryConvertToDouble(Items[117]);
            }
            if (Items.Length > 118)
            {
                L_4_b = Utl.TryConvertToDouble(Items[118]);
            }
            if (Items.Length > 119)
            {
                L_5_a = Utl.TryConvertToDouble(Items[119]);
            }
            if (Items.Length > 120)
            {
                L_5_b = Utl.TryConvertToDouble(Items[120]);
            }
            if (Items.Length > 121)
            {
                // The S_ a/b block starts at column 121.
                S_1_a = Utl.TryConvertToDouble(Items[121]);
            }
            if (Items.Length > 122)
            {
                S_1_b = Utl.TryConvertToDouble(Items[122]);
            }
            if (Items.Length > 123)
            {
                S_2_a = Utl.TryConvertToDouble(Items[123]);
            }
            if (Items.Length > 124)
            {
                S_2_b = Utl.TryConvertToDouble(Items[124]);
            }
            if (Items.Length > 125)
            {
                S_3_a = Utl.TryConvertToDouble(Items[125]);
            }
            if (Items.Length > 126)
            {
                S_3_b = Utl.TryConvertToDouble(Items[126]);
            }
            if (Items.Length > 127)
            {
                S_4_a = Utl.TryConvertToDouble(Items[127]);
            }
            if (Items.Length > 128)
            {
                S_4_b = Utl.TryConvertToDouble(Items[128]);
            }
            if (Items.Length > 129)
            {
                S_5_a = Utl.TryConvertToDouble(Items[129]);
            }
            if (Items.Length > 130)
            {
                S_5_b = Utl.TryConvertToDouble(Items[130]);
            }
            if (Items.Length > 131)
            {
                // The U_ a/b block starts at column 131.
                U_1_a = Utl.TryConvertToDouble(Items[131]);
            }
            if (Items.Length > 132)
            {
                U_1_b = Utl.TryConvertToDouble(Items[132]);
            }
            if (Items.Length > 133)
            {
                U_2_a = Utl.TryConvertToDouble(Items[133]);
            }
            if (Items.Length > 134)
            {
                U_2_b = Utl.TryConvertToDouble(Items[134]);
            }
            if (Items.Length > 135)
            {
                U_3_a = Utl.TryConvertToDouble(Items[135]);
            }
            if (Items.Length > 136)
            {
                U_3_b = Utl.TryConvertToDouble(Items[136]);
            }
            if (Items.Length > 137)
            {
                U_4_a = Utl.TryConvertToDouble(Items[137]);
            }
            if (Items.Length > 138)
            {
                U_4_b = Utl.TryConvertToDouble(Items[138]);
            }
            if (Items.Length > 139)
            {
                U_5_a = Utl.TryConvertToDouble(Items[139]);
            }
            if (Items.Length > 140)
            {
                // The last column read. A row of exactly 141 entries fills every parsed field.
                U_5_b = Utl.TryConvertToDouble(Items[140]);
            }
        }

        /// <summary>
        /// デバッグ出力
        /// </summary>
        public void DebugWriteLine()
        {
            // Builds one tab-separated line and passes it to System.Diagnostics.Debug.WriteLine.
            // That call is conditional on the DEBUG symbol, so in builds without it the line is
            // still built but not written.
            StringBuilder sb = new StringBuilder();
            // Columns follow field declaration order with no header. Text fields are appended as
            // they are, so a tab inside one would shift every later column.
            sb.Append(code).Append("\t");
            sb.Append(AB_name).Append("\t");
            // Numbers use ToString() with the current culture, so the decimal separator can differ
            // between machines.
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
            // Bp_Code, oldCode and nboltStyle are appended as raw text, just like the other string
            // fields.
            sb.Append(Bp_Code).Append("\t");
            sb.Append(oldCode).Append("\t");
            sb.Append(nboltStyle).Append("\t");
            // The integer fields print without decimals, unlike the doubles around them.
            sb.Append(nboltType.ToString()).Append("\t");
            sb.Append(nbolt_noS.ToString()).Append("\t");
            sb.Append(nbolt_noW.ToString()).Append("\t");
            sb.Append(nbolt_niS.ToString()).Append("\t");
            sb.Append(nbolt_niW.ToString()).Append("\t");
            sb.Append(L_5_6_N.ToString()).Append("\t");
            sb.Append(L_5_6_M.ToString()).Append("\t");
            sb.Append(L_12_N.ToString()).Append("\t");
            sb.Append(L_12_M.ToString()).Append("\t");
            sb.Append(L_23_N.ToString()).Append("\t");
            sb.Append(L_23_M.ToString()).Append("\t");
            sb.Append(L_34_N.ToString()).Append("\t");
            sb.Append(L_34_M.ToString()).Append("\t");
            sb.Append(L_45_N.ToString()).Append("\t");
            sb.Append(L_45_M.ToString()).Append("\t");
            sb.Append(S_5_6_N.ToString()).Append("\t");
            sb.Append(S_5_6_M.ToString()).Append("\t");
            sb.Append(S_12_N.ToString()).Append("\t");
            sb.Append(S_12_M.ToString()).Append("\t");
            sb.Append(S_23_N.ToString()).Append("\t");
            sb.Append(S_23_M.ToString()).Append("\t");
            sb.Append(S_34_N.ToString()).Append("\t");
            sb.Append(S_34_M.ToString()).Append("\t");
            sb.Append(S_45_N.ToString()).Append("\t");
            sb.Append(S_45_M.ToString()).Append("\t");
            sb.Append(U_5_6_N.ToString()).Append("\t");
            sb.Append(U_5_6_M.ToString()).Append("\t");
            sb.Append(U_12_N.ToString()).Append("\t");
            sb.Append(U_12_M.ToString()).Append("\t");
            sb.Append(U_23_N.ToString()).Append("\t");
            sb.Append(U_23_M.ToString()).Append("\t");
            sb.Append(U_34_N.ToString()).Append("\t");
            sb.Append(U_34_M.ToString()).Append("\t");
            sb.Append(U_45_N.ToString()).Append("\t");
            sb.Append(U_45_M.ToString()).Append("\t");
            sb.Append(L_1_a.ToString()).Append("\t");
            sb.Append(L_1_b.ToString()).Append("\t");
            sb.Append(L_2_a.ToString()).Append("\t");
            sb.Append(L_2_b.ToString()).Append("\t");
            sb.Append(L_3_a.ToString()).Append("\t");
            sb.Append(L_3_b.ToString()).Append("\t");
            sb.Append(L_4_a.ToString()).Append("\t");
            sb.Append(L_4_b.ToString()).Append("\t");
            sb.Append(L_5_a.ToString()).Append("\t");
            sb.Append(L_5_b.ToString()).Append("\t");
            sb.Append(S_1_a.ToString()).Append("\t");
            sb.Append(S_1_b.ToString()).Append("\t");
            sb.Append(S_2_a.ToString()).Append("\t");
            sb.Append(S_2_b.ToString()).Append("\t");
            sb.Append(S_3_a.ToString()).Append("\t");
            sb.Append(S_3_b.ToString()).Append("\t");
            sb.Append(S_4_a.ToString()).Append("\t");
            sb.Append(S_4_b.ToString()).Append("\t");
            sb.Append(S_5_a.ToString()).Append("\t");
            sb.Append(S_5_b.ToString()).Append("\t");
            sb.Append(U_1_a.ToString()).Append("\t");
            sb.Append(U_1_b.ToString()).Append("\t");
            sb.Append(U_2_a.ToString()).Append("\t");
            sb.Append(U_2_b.ToString()).Append("\t");
            sb.Append(U_3_a.ToString()).Append("\t");
            sb.Append(U_3_b.ToString()).Append("\t");
            sb.Append(U_4_a.ToString()).Append("\t");
            sb.Append(U_4_b.ToString()).Append("\t");
            sb.Append(U_5_a.ToString()).Append("\t");
            // The last value has no trailing tab, so the line holds one fewer tab than values.
            sb.Append(U_5_b.ToString());
            System.Diagnostics.Debug.WriteLine(sb.ToString());
        }

        #endregion

        #region private Method

        /// <summary>
        /// 文字を分割してプロパティに代入する
        /// </summary>
        private void splitToDouble(string Text, ref double d1, ref double d2, ref double d3)
        {
            // An empty or null cell returns at once, leaving all three targets as they were (zero
            // right after construction).
            if (string.IsNullOrEmpty(Text))
            {
                return;
            }

            // Splits on the × character only. A letter x or an asterisk would not split, and the
            // whole text, such as 300x400, would go to d1.
            string[] separateString = { "×" };
            // StringSplitOptions.None keeps empty pieces, so 300××25 gives 300 to d1, an empty
            // piece to d2 and 25 to d3, keeping each piece in its position.
            string[] words = Text.Split(separateString, StringSplitOptions.None);
            // A target whose piece is missing keeps its current value, and pieces beyond the third
            // are ignored.
            if (words.Length > 0)
            {
                d1 = Utl.TryConvertToDouble(words[0]);
            }
            if (words.Length > 1)
            {
                d2 = Utl.TryConvertToDouble(words[1]);
            }
            if (words.Length > 2)
            {
                d3 = Utl.TryConvertToDouble(words[2]);
            }
        }
        /// <summary>
        /// The two-target version, used for the width pairs in columns 12 and 13. It follows the
        /// same rules as the three-target one, and any third piece is dropped.
        /// </summary>
        private void splitToDouble(string Text, ref double d1, ref double d2)
        {
            // An empty or null cell leaves both widths unchanged.
            if (string.IsNullOrEmpty(Text))
            {
                return;
            }

            // Same × separator and same handling of empty pieces as the three-target version.
            string[] separateString = { "×" };
            string[] words = Text.Split(separateString, StringSplitOptions.None);
            if (words.Length > 0)
            {
                d1 = Utl.TryConvertToDouble(words[0]);
            }
            if (words.Length > 1)
            {
                d2 = Utl.TryConvertToDouble(words[1]);
            }
        }



        #endregion

        #region 公開メソッド

        /// <summary>
        /// 空白（初期値）か判定
        /// </summary>
        public bool IsEmpty()
        {
            // A row counts as empty by its code alone. An object with an empty code but other
            // values filled still reports empty; for example, a one-element Items array leaves
            // code empty, so this returns true.
            return string.IsNullOrEmpty(code);
        }

        /// <summary>
        /// 基礎のデータを文章形式で取得
        /// </summary>
        public string logOutputBPspec()
        {
            // Builds five lines joined by \r\n: Fc with the unit N/mm2, the anchor bolt name, a
            // heading for rotational stiffness in kN·m/rad, then Kx from Kbs_s and Ky from Kbs_w.
            // With Fc 24, Kbs_s 1500 and Kbs_w 1200, the text starts with Fc=24N/mm2 and ends with
            // Kx=1500 and Ky=1200.
            return "Fc=" + Fc.ToString() + "N/mm2\r\nアンカーボルト : " + AB_name +
"\r\n回転剛性(kN･m/rad)：\r\nKx=" + Kbs_s.ToString() + "\r\nKy=" + Kbs_w.ToString();
        }

        /// <summary>
        /// 基礎のデータを文章形式で取得
        /// </summary>
        public string logOutputBPspec(bool IsDirX)
        {
            // kx starts as Kbs_s and ky as Kbs_w, the same pairing as the parameterless overload.
            string kx = Kbs_s.ToString();
            string ky = Kbs_w.ToString();
            // When IsDirX is false, both strings go by reference through Utl.Swap before
            // formatting. The labels Kx and Ky are then printed with whatever values Swap leaves
            // in them.
            if (!IsDirX)
            {
                Utl.Swap(ref kx, ref ky);
            }
            // Same text layout as the other overload; only the two stiffness values can differ.
            return "Fc=" + Fc.ToString() + "N/mm2\r\nアンカーボルト : " + AB_name + 
"\r\n回転剛性(kN･m/rad)：\r\nKx=" + kx + "\r\nKy=" + ky;
        }

        #endregion
    }
}
