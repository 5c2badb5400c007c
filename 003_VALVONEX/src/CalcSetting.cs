/*
 * Dialog that shows the LsAlp1, LsAlp2 and RateF values of a CommonDesign in three text boxes and,
 * on OK, converts the texts back into that same object with Utl.TryConvertToDouble. Callers read
 * modify after the dialog closes. Cancel, or closing the window another way, leaves modify false
 * and the object unchanged.
 */
namespace VALVONEX
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 許容応力度計算条件（積雪時の応力割増α1,α2、材料強度の割増）を設定する
    /// </summary>
    public class CalcSetting : Form
    {
        /// <summary>
        /// The object given to the constructor; only the OK handler writes to it.
        /// </summary>
        private CommonDesign cmdCalc;
        private IContainer components = null;
        private Label label_Alpha1;
        private Label label_Alpha2;
        private Label label_RateF;
        private TextBox textBox_Alpha1;
        private TextBox textBox_Alpha2;
        private TextBox textBox_RateF;
        private Button button_CalcCancell;
        private Button button_CalcOK;
        /// <summary>
        /// OKの時のみtrue、呼び出し側は画面を閉じた後に参照する
        /// </summary>
        public bool modify;

        public CalcSetting(CommonDesign Cmd)
        {
            this.InitializeComponent();
            this.cmdCalc = Cmd;
            this.modify = false;
            this.textBox_Alpha1.Text = Cmd.LsAlp1.ToString();
            this.textBox_Alpha2.Text = Cmd.LsAlp2.ToString();
            this.textBox_RateF.Text = Cmd.RateF.ToString();
        }

        /// <summary>
        /// Also reached by the Esc key, since this button is the form's CancelButton.
        /// </summary>
        private void button_CalcCancell_Click(object sender, EventArgs e)
        {
            this.modify = false;
            this.Close();
        }

        /// <summary>
        /// All three values are written before modify is set and the form closes. The Enter key
        /// reaches here too, because this is the AcceptButton.
        /// </summary>
        private void button_CalcOK_Click(object sender, EventArgs e)
        {
            this.cmdCalc.LsAlp1 = Utl.TryConvertToDouble(this.textBox_Alpha1.Text);
            this.cmdCalc.LsAlp2 = Utl.TryConvertToDouble(this.textBox_Alpha2.Text);
            this.cmdCalc.RateF = Utl.TryConvertToDouble(this.textBox_RateF.Text);
            this.modify = true;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label_Alpha1 = new Label();
            this.label_Alpha2 = new Label();
            this.label_RateF = new Label();
            this.textBox_Alpha1 = new TextBox();
            this.textBox_Alpha2 = new TextBox();
            this.textBox_RateF = new TextBox();
            this.button_CalcCancell = new Button();
            this.button_CalcOK = new Button();
            base.SuspendLayout();
            this.label_Alpha1.AutoSize = true;
            this.label_Alpha1.Location = new Point(12, 15);
            this.label_Alpha1.Name = "label_Alpha1";
            this.label_Alpha1.Text = "積雪時長期応力割増 α1";
            this.label_Alpha2.AutoSize = true;
            this.label_Alpha2.Location = new Point(12, 40);
            this.label_Alpha2.Name = "label_Alpha2";
            this.label_Alpha2.Text = "積雪時短期応力割増 α2";
            this.label_RateF.AutoSize = true;
            this.label_RateF.Location = new Point(12, 0x41);
            this.label_RateF.Name = "label_RateF";
            this.label_RateF.Text = "材料強度の割増";
            this.textBox_Alpha1.Location = new Point(0xaa, 12);
            this.textBox_Alpha1.Name = "textBox_Alpha1";
            this.textBox_Alpha1.Size = new Size(0x5a, 0x13);
            this.textBox_Alpha1.TabIndex = 0;
            this.textBox_Alpha1.TextAlign = HorizontalAlignment.Right;
            this.textBox_Alpha1.KeyPress += new KeyPressEventHandler(ISDPForm.keypressChar);
            this.textBox_Alpha2.Location = new Point(0xaa, 0x25);
            this.textBox_Alpha2.Name = "textBox_Alpha2";
            this.textBox_Alpha2.Size = new Size(0x5a, 0x13);
            this.textBox_Alpha2.TabIndex = 1;
            this.textBox_Alpha2.TextAlign = HorizontalAlignment.Right;
            this.textBox_Alpha2.KeyPress += new KeyPressEventHandler(ISDPForm.keypressChar);
            this.textBox_RateF.Location = new Point(0xaa, 0x3e);
            this.textBox_RateF.Name = "textBox_RateF";
            this.textBox_RateF.Size = new Size(0x5a, 0x13);
            this.textBox_RateF.TabIndex = 2;
            this.textBox_RateF.TextAlign = HorizontalAlignment.Right;
            this.textBox_RateF.KeyPress += new KeyPressEventHandler(ISDPForm.keypressChar);
            this.button_CalcCancell.BackColor = SystemColors.Control;
            this.button_CalcCancell.DialogResult = DialogResult.Cancel;
            this.button_CalcCancell.FlatAppearance.BorderColor = SystemColors.ButtonShadow;
            this.button_CalcCancell.FlatStyle = FlatStyle.Flat;
            this.button_CalcCancell.Location = new Point(0xb9, 0x60);
            this.button_CalcCancell.Name = "button_CalcCancell";
            this.button_CalcCancell.Size = new Size(0x4b, 0x17);
            this.button_CalcCancell.TabIndex = 4;
            this.button_CalcCancell.Text = "キャンセル";
            this.button_CalcCancell.UseVisualStyleBackColor = false;
            this.button_CalcCancell.Click += new EventHandler(this.button_CalcCancell_Click);
            this.button_CalcOK.BackColor = SystemColors.Control;
            this.button_CalcOK.FlatAppearance.BorderColor = SystemColors.ButtonShadow;
            this.button_CalcOK.FlatStyle = FlatStyle.Flat;
            this.button_CalcOK.Location = new Point(0x68, 0x60);
            this.button_CalcOK.Name = "button_CalcOK";
            this.button_CalcOK.Size = new Size(0x4b, 0x17);
            this.button_CalcOK.TabIndex = 3;
            this.button_CalcOK.Text = "OK";
            this.button_CalcOK.UseVisualStyleBackColor = false;
            this.button_CalcOK.Click += new EventHandler(this.button_CalcOK_Click);
            base.AcceptButton = this.button_CalcOK;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.button_CalcCancell;
            base.ClientSize = new Size(0x110, 0x83);
            base.Controls.Add(this.label_Alpha1);
            base.Controls.Add(this.label_Alpha2);
            base.Controls.Add(this.label_RateF);
            base.Controls.Add(this.textBox_Alpha1);
            base.Controls.Add(this.textBox_Alpha2);
            base.Controls.Add(this.textBox_RateF);
            base.Controls.Add(this.button_CalcCancell);
            base.Controls.Add(this.button_CalcOK);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "CalcSetting";
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "許容応力度計算条件";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
