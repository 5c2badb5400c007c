/*
 * Form whose constructor only sets the window title to "Form2" and adds no controls.
 */
using System;
using System.Windows.Forms;

namespace VALVONEX
{
    /// <summary>
    /// テスト用フォーム
    /// </summary>
    public partial class Form2 : Form
    {
        public Form2()
        {
            this.Text = "Form2";
        }
    }
}
