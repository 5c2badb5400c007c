/*
 * Read-only dialog that gathers the kept columns that have a base chosen and expands each one,
 * with its design stresses, into BindStress rows through BindStress.ISDataToBsList. It binds those
 * rows to a grid and colours the cells once the form is shown. The print button sends the same
 * filtered column list, together with the common design settings, to GraphPrint, so the grid and
 * the printout cover the same columns.
 */
namespace VALVONEX
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// 柱脚BPデータ結合：ベースを選んだ全柱の設計用応力と判定を一覧にし、まとめて印刷する
    /// </summary>
    public class TelriLixBind : Form
    {
        /// <summary>
        /// 一覧の行（柱・軸・荷重ケースごと）
        /// </summary>
        private List<BindStress> bsList;
        /// <summary>
        /// 結合する柱（削除されていない、ベースを選んだ柱）
        /// </summary>
        private List<ISData> bindDataList;
        private CommonDesign cmdBind;
        private IContainer components = null;
        private DataGridView dataGridViewBind;
        private BindingSource bindingSource_Bind;
        private Button button_BindPrint;
        private Button button_BindClose;

        public TelriLixBind(List<ISData> IsDataList, CommonDesign Common)
        {
            this.InitializeComponent();
            this.bsList = new List<BindStress>();
            this.cmdBind = Common;
            // Columns that are deleted or have no base selected are left out of both the grid and
            // the printout.
            this.bindDataList = IsDataList.Where(d => d.IsSaveflag && !d.Clm.IsNotSelectTelriLix()).ToList();
            this.bindDataToDgv(this.bindingSource_Bind, this.dataGridViewBind);
        }

        private void bindDataToDgv(BindingSource Binding, DataGridView Dgv)
        {
            foreach (ISData Data in this.bindDataList)
            {
                BindStress.ISDataToBsList(Data.Clm, Data.DStress, this.bsList);
            }
            // When Log.IsBindStress is set, each row is written as a tab-separated line to the
            // debug output before binding.
            if (Log.IsBindStress)
            {
                this.bsList.ForEach(b => Debug.WriteLine(b.cname + "\t" + b.axis + "\t" + b.type + "\t" + b.Lcase + "\t" + b.N + "\t" + b.M + "\t" + b.Q + "\t" + b.Flag));
            }
            // ResetBindings makes the grid re-read the plain list; toStressGridView then applies
            // the column layout.
            Binding.DataSource = this.bsList;
            Binding.ResetBindings(false);
            BindStress.toStressGridView(Binding, Dgv);
        }

        private void button_BindPrint_Click(object sender, EventArgs e)
        {
            try
            {
                GraphPrint GP = new GraphPrint();
                // Any exception from printing is shown by showMessage.Exception, and the dialog
                // stays open.
                GP.Printing(this.cmdBind, this.bindDataList, true);
            }
            catch (Exception ex)
            {
                showMessage.Exception(ex);
            }
        }

        private void button_BindClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 画面と同じくNGを赤で表示する
        /// </summary>
        private void TelriLixBind_Shown(object sender, EventArgs e)
        {
            // Colouring runs on Shown, after the constructor has bound the rows. Clearing
            // CurrentCell leaves no cell selected.
            ISDPDgv.setForeColor(this.dataGridViewBind);
            this.dataGridViewBind.CurrentCell = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid fills the client area, is anchored on all sides and is read-only. The buttons
        /// stay at the bottom right, and Esc closes the dialog through CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.dataGridViewBind = new DataGridView();
            this.bindingSource_Bind = new BindingSource(this.components);
            this.button_BindPrint = new Button();
            this.button_BindClose = new Button();
            ((ISupportInitialize) this.dataGridViewBind).BeginInit();
            ((ISupportInitialize) this.bindingSource_Bind).BeginInit();
            base.SuspendLayout();
            this.dataGridViewBind.AllowUserToAddRows = false;
            this.dataGridViewBind.AllowUserToDeleteRows = false;
            this.dataGridViewBind.AllowUserToResizeRows = false;
            this.dataGridViewBind.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewBind.BackgroundColor = SystemColors.Control;
            this.dataGridViewBind.BorderStyle = BorderStyle.None;
            this.dataGridViewBind.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBind.Location = new Point(0, 0);
            this.dataGridViewBind.Name = "dataGridViewBind";
            this.dataGridViewBind.ReadOnly = true;
            this.dataGridViewBind.RowHeadersVisible = false;
            this.dataGridViewBind.RowTemplate.Height = 0x15;
            this.dataGridViewBind.Size = new Size(0x280, 0x1a4);
            this.dataGridViewBind.TabIndex = 2;
            this.button_BindPrint.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button_BindPrint.BackColor = SystemColors.Control;
            this.button_BindPrint.FlatAppearance.BorderColor = SystemColors.ButtonShadow;
            this.button_BindPrint.FlatStyle = FlatStyle.Flat;
            this.button_BindPrint.Location = new Point(0x1dc, 0x1ac);
            this.button_BindPrint.Name = "button_BindPrint";
            this.button_BindPrint.Size = new Size(0x4b, 0x17);
            this.button_BindPrint.TabIndex = 0;
            this.button_BindPrint.Text = "印刷";
            this.button_BindPrint.UseVisualStyleBackColor = false;
            this.button_BindPrint.Click += new EventHandler(this.button_BindPrint_Click);
            this.button_BindClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button_BindClose.BackColor = SystemColors.Control;
            this.button_BindClose.DialogResult = DialogResult.Cancel;
            this.button_BindClose.FlatAppearance.BorderColor = SystemColors.ButtonShadow;
            this.button_BindClose.FlatStyle = FlatStyle.Flat;
            this.button_BindClose.Location = new Point(0x22e, 0x1ac);
            this.button_BindClose.Name = "button_BindClose";
            this.button_BindClose.Size = new Size(0x4b, 0x17);
            this.button_BindClose.TabIndex = 1;
            this.button_BindClose.Text = "閉じる";
            this.button_BindClose.UseVisualStyleBackColor = false;
            this.button_BindClose.Click += new EventHandler(this.button_BindClose_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.button_BindClose;
            base.ClientSize = new Size(0x280, 0x1c8);
            base.Controls.Add(this.button_BindClose);
            base.Controls.Add(this.button_BindPrint);
            base.Controls.Add(this.dataGridViewBind);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "TelriLixBind";
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "柱脚BPデータ結合";
            base.Shown += new EventHandler(this.TelriLixBind_Shown);
            ((ISupportInitialize) this.dataGridViewBind).EndInit();
            ((ISupportInitialize) this.bindingSource_Bind).EndInit();
            base.ResumeLayout(false);
        }
    }
}
