using System;
using System.Collections.Generic;

namespace VALVONEX
{
    public class GraphPrint
    {
        public static bool IsPrintJob = false;
        public static bool IsBindPrint = false;
        public void PrintPreview(CommonDesign Common, List<ISData> PrintList, bool IsBind) { }
        public void Printing(CommonDesign Common, List<ISData> PrintList, bool IsBind) { }
    }
}
