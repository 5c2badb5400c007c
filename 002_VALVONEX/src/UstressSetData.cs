/*
 * Holds one result record made of three name fields, a status flag and nine force values. Copy
 * duplicates every field, and CopyNameFromSsData takes only the names from a StressSetData.
 * copyConvNTokN copies and then rescales the values. logTextHeader and logTextUStressSetData
 * produce a matching tab-separated header and row.
 */
using System;

namespace VALVONEX
{
    public class UStressSetData
    {
        public string Type;
        public string Name;
        public string Name2;
        public UInt32 flag;
        public double N;
        public double Mu;
        public double Mpc;
        public double aMpc;
        public double Q;
        public double Qu;
        public double Qbop;
        public double Qrub;
        public double Qslab;

        /// <summary>
        /// Every field starts empty or zero, so a fresh record never holds null names.
        /// </summary>
        public UStressSetData()
        {
            Type = "";
            Name = "";
            Name2 = "";
            flag = 0;
            N = 0.0;
            Mu = 0.0;
            Mpc = 0.0;
            aMpc = 0.0;
            Q = 0.0;
            Qu = 0.0;
            Qbop = 0.0;
            Qrub = 0.0;
            Qslab = 0.0;
        }
        public void Copy(UStressSetData USData)
        {
            this.Type = USData.Type;
            this.Name = USData.Name;
            this.Name2 = USData.Name2;
            this.flag = USData.flag;
            this.N = USData.N;
            this.Mu = USData.Mu;
            this.Mpc = USData.Mpc;
            this.aMpc = USData.aMpc;
            this.Q = USData.Q;
            this.Qu = USData.Qu;
            this.Qbop = USData.Qbop;
            this.Qrub = USData.Qrub;
            this.Qslab = USData.Qslab;
        }
        public void CopyNameFromSsData(StressSetData SSData)
        {
            this.Type = SSData.Type;
            this.Name = SSData.Name;
            this.Name2 = SSData.Name2;
        }

        /// <summary>
        /// Values are copied first and then scaled: N and the Q fields are divided by 1000, and Mu,
        /// Mpc and aMpc by 1,000,000. For example, N 25000 becomes 25 and Mu 30000000 becomes 30.
        /// The names and flag are copied unchanged.
        /// </summary>
        public void copyConvNTokN( UStressSetData USData )
        {
            Copy(USData);

            this.N    /= 1000.0;
            this.Mu   /= 1000.0*1000.0;
            this.Mpc  /= 1000.0 * 1000.0;
            this.aMpc /= 1000.0 * 1000.0;
            this.Q    /= 1000.0;
            this.Qu   /= 1000.0;
            this.Qbop /= 1000.0;
            this.Qrub /= 1000.0;
            this.Qslab /= 1000.0;
        }

        /// <summary>
        /// The column order here must stay in step with logTextUStressSetData.
        /// </summary>
        static public string logTextHeader()
        {
            return "Type\tName\tName2\tflag\tN\tMu\tMpc\taMpc\tQ\tQu\tQbop\tQrub\tQslab";
        }

        public string logTextUStressSetData()
        {
            // Numbers use default double-to-string formatting, so the decimal separator follows
            // the current culture.
            return Type + "\t"
                + Name + "\t"
                + Name2 + "\t"
                + flag + "\t"
                + N + "\t"
                + Mu + "\t"
                + Mpc + "\t"
                + aMpc + "\t"
                + Q + "\t"
                + Qu + "\t"
                + Qbop + "\t"
                + Qrub + "\t"
                + Qslab;
        }

    }
}
