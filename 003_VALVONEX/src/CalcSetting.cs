using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VALVONEX
{
    public class CalcSetting : Form
    {
        public bool modify = false;
        public CalcSetting(CommonDesign Common) { }
    }
}
