using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VALVONEX
{
    public class DBSetting : Form
    {
        public bool modify = false;
        public DBSetting() { }
    }
}
