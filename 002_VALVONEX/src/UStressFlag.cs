/*
 * Status bit values in which M_NG and Q_NG are zero, so NG simply means the matching OK bit is
 * clear.
 */
using System;

namespace VALVONEX
{
    public class USTRESSFLAG
    {
        public const UInt32 M_NG = 0x00;
        public const UInt32 M_OK = 0x01;

        public const UInt32 Q_NG = 0x00;
        public const UInt32 Q_OK = 0x10;

        public const UInt32 N_NG = 0x100;
    }
}
