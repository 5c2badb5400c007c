/*
 * Defines stress-case labels and result flag bits for member checks, plus UStressSetData, a flat
 * record of one load case's forces. The record can copy itself, take only the labels from a
 * StressSetData, make a copy scaled down by 1000 or 1,000,000, and write itself as one
 * tab-separated log line whose columns match logTextHeader.
 */
using System;

namespace VALVONEX
{
    /// <summary>
    /// The string constants are case-type labels for long-term, short-term and ultimate, each also
    /// with X and Y variants. The uint constants are result flag bits.
    /// </summary>
    public class STRESSTYPE
    {
        public const string L = "長期";
        public const string S = "短期";
        public const string U = "終局時";
        public const string LX = "長期X";
        public const string LY = "長期Y";
        public const string SX = "短期X";
        public const string SY = "短期Y";
        public const string UX = "終局X";
        public const string UY = "終局Y";

        /// <summary>
        /// NG, OK, N_NG and MARK each use a different bit, so they can be ORed into one flag. NONE
        /// is zero, meaning no bit is set.
        /// </summary>
        public const uint NONE = 0;                 //'OKでもNGでもない
        public const uint NG = 0x0001;                 //'NG
        public const uint OK = 0x0010;                 //'OK
        public const uint N_NG = 0x0100;                 //'軸力のみでNG
        public const uint MARK = 0x8000;

        #region "応力ケース判定"

        /// <summary>指定のケースが長期応力の時にTrueを返す</summary>
        public static bool IsCaseTypeL(string CaseType) 
        {
            // Matches exactly, and accepts either the directional label or the plain one, e.g.
            // "長期X" or "長期".
            return CaseType == LX || CaseType == LY || CaseType == L;
        }
        /// <summary>指定のケースが短期応力の時にTrueを返す</summary>
        public static bool IsCaseTypeS(string CaseType) 
        {
            return CaseType == SX || CaseType == SY || CaseType == S;
        }
        /// <summary>指定のケースが終局応力の時にTrueを返す</summary>
        public static bool IsCaseTypeU(string CaseType) 
        {
            return CaseType == UX || CaseType == UY || CaseType == U;
        }

        #endregion
    }

    /// <summary>
    /// M_NG and Q_NG are zero. A failed bending or shear check is therefore the absence of M_OK or
    /// Q_OK, so it must be tested as (flag &amp; M_OK) == 0, not by comparing with M_NG. N_NG has
    /// the same value as STRESSTYPE.N_NG.
    /// </summary>
    public class USTRESSFLAG
    {
        public const uint M_NG = 0x0000;            //'曲げがNG
        public const uint M_OK = 0x0001;            //'曲げがOK
        public const uint Q_NG = 0x0000;            //'せん断がNG
        public const uint Q_OK = 0x0010;            //'せん断がOK
        public const uint N_NG = 0x0100;            //'軸力がNG
    }

    #region "変数管理のためにStressSetDataから抜粋"
    /// <summary>
    /// Holds one load case's results for one member, with labels, a judgement flag and numeric
    /// force values.
    /// </summary>
    public class UStressSetData
    {
        //'開始2010/06/24 終局用SetStressData
        public string Type;             //'短期応力/終局時応力
        public string Name;             //'荷重名
        public string Name2;            //'部材名
        public uint flag;            //''判定フラグ
        public double N;                //'設計用の単位系で用いる
        public double Mu;               //'設計用の単位系で用いる
        public double Mpc;              //'設計用の単位系で用いる
        public double aMpc;             //'設計用の単位系で用いる
        public double Q;                //'設計用の単位系で用いる
        public double Qu;

        //'追加 2018.09.21
        public double Qbop;             // '外周部材 鋼材せん断
        public double Qrub;             // '外周部材 RCせん断長期検定
        public double Qslab;            // '仕上げ部材 床スラブせん断長期検定 

        public UStressSetData()
        {
            Type = "";
            Name = "";
            Name2 = "";
            flag = 0;
            N = 0;
            Mu = 0;
            Mpc = 0;
            aMpc = 0;
            Q = 0;
            Qu = 0;
            //'追加 2018.09.21
            Qbop = 0;
            Qrub = 0;
            Qslab = 0;
        }

        /// <summary>
        /// Copies every field. The strings are shared, which is fine because strings are immutable.
        /// </summary>
        public void Copy(UStressSetData USData)
        {
            Type = USData.Type;
            Name = USData.Name;
            Name2 = USData.Name2;
            flag = USData.flag;
            N = USData.N;
            Mu = USData.Mu;
            Mpc = USData.Mpc;
            aMpc = USData.aMpc;
            Q = USData.Q;
            Qu = USData.Qu;
            //'追加 2018.09.21
            Qbop = USData.Qbop;
            Qrub = USData.Qrub;
            Qslab = USData.Qslab;
        }

        /// <summary>StressSetDataの名前だけをコピーする</summary>
        /// <param name="SSData">コピー元のStressSetData</param>
        public void CopyNameFromSsData(StressSetData SSData)
        {
            // Only the three labels are taken; the flag and every numeric field keep their current
            // values.
            Type = SSData.Type;
            Name = SSData.Name;
            Name2 = SSData.Name2;
        }

        /// <summary>
        /// Copies first, then divides forces and shears by 1000 and the three moments by 1,000,000.
        /// For example, N = 150000 becomes 150 and Mu = 250000000 becomes 250. Calling Copy alone
        /// does no scaling.
        /// </summary>
        public void copyConvNTokN(UStressSetData USData)
        {
            Copy(USData);
            N /= 1000;
            Mu /= 1000000d;
            Mpc /= 1000000d;
            aMpc /= 1000000d;
            Q /= 1000;
            Qu /= 1000;
            Qbop/=1000;
            Qrub/= 1000;
            Qslab/= 1000;
        }

        /// <summary>
        /// The column order here must match logTextUStressSetData, or logged values end up under
        /// the wrong headings.
        /// </summary>
        public static string logTextHeader()
        {
            return "Type\tName\tName2\tflag\tN\tMu\tMpc\taMpc\tQ\tQu\tQbop\tQrub\tQslab";
        }

        public string logTextUStressSetData()
        {
            // double.ToString uses the current culture, so the decimal separator in the log
            // depends on the machine's locale.
            return Type + "\t"
                + Name + "\t"
                + Name2 + "\t"
                + flag.ToString() + "\t"
                + N.ToString() + "\t"
                + Mu.ToString() + "\t"
                + Mpc.ToString() + "\t"
                + aMpc.ToString() + "\t"
                + Q.ToString() + "\t"
                + Qu.ToString() + "\t"
                + Qbop.ToString() + "\t"
                + Qrub.ToString() + "\t"
                + Qslab.ToString();
        }
    }
    #endregion
}
