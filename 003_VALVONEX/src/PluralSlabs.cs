using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VALVONEX
{
    public class PluralSlabs : Form
    {
        public bool modify = false;
        public PluralSlabs(List<ISData> IsDataList) { }
    }
}
