using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VALVONEX
{
    public class TelriLixBind : Form
    {
        public bool modify = false;
        public TelriLixBind(List<ISData> IsDataList, CommonDesign Common) { }
    }
}
