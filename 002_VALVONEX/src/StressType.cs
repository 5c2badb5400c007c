/*
 * Defines case-name strings in three groups, L, S and U, each with X and Y variants, together with
 * status bit values. The IsCaseType methods test which group a case name belongs to.
 */
using System;

namespace VALVONEX
{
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
        /// NG, OK, N_NG and MARK are distinct bits, so several can be OR'd into one UInt32 status
        /// and tested with a mask, while NONE means no bit is set.
        /// </summary>
        public const UInt32 NONE = 0;
        public const UInt32 NG = 0x01;
        public const UInt32 OK = 0x10;
        public const UInt32 N_NG = 0x100;
        public const UInt32 MARK = 0x8000;

        /// <summary>
        /// Strings are compared by exact equality, so a name with extra spaces or text is not
        /// recognised, and a null CaseType gives false.
        /// </summary>
        public static bool IsCaseTypeL(string CaseType)
        {
            if (CaseType == STRESSTYPE.LX
                || CaseType == STRESSTYPE.LY
                || CaseType == STRESSTYPE.L)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public static bool IsCaseTypeS(string CaseType)
        {
            if (CaseType == STRESSTYPE.SX
                || CaseType == STRESSTYPE.SY
                || CaseType == STRESSTYPE.S)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public static bool IsCaseTypeU(string CaseType)
        {
            if (CaseType == STRESSTYPE.UX
                || CaseType == STRESSTYPE.UY
                || CaseType == STRESSTYPE.U)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
