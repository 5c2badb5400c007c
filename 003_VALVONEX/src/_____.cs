using global::System;
using global::System.ComponentModel;
using global::System.Diagnostics;
using global::System.Collections;
using global::System.Drawing;
using global::System.Windows.Forms;
using global::Microsoft.VisualBasic;
