/*
 * Dialog that lists the slab height hs, slab Fc and level mortar hm of every column whose
 * IsSaveflag is set, and fills the three input boxes from the first row. On OK, the typed values
 * go into the rows the user flagged. Then the whole row list is handed back to each kept column
 * through InputPluralSlabs.SlabsListToColumnDesign, with one message if any column reports a
 * mortar value out of range. slabsList is shared by the grid binding and the OK handler, so the
 * grid shows exactly the rows that OK later writes back.
 */
namespace VALVONEX
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// 複数床版計算：選択した柱にスラブ高さhs・スラブFc・レベルモルタルhmを一括でセット
    /// </summary>
    public class PluralSlabs : Form
    {
        /// <summary>
        /// 柱データリスト（OKで選択行の柱に反映）
        /// </summary>
        private List<ISData> isDataList;
        /// <summary>
        /// 表示行：削除されていない柱のスラブ設定
        /// </summary>
        private List<InputPluralSlabs> slabsList;
        private IContainer components = null;
        private DataGridView dataGridView_Slabs;
        private BindingSource bindingSource_Slabs;
        private Label label_hs;
        private Label label_Fc;
        private Label label_hm;
        private TextBox textBox_hs;
        private TextBox textBox_Fc;
        private TextBox textBox_hm;
        private Button button_SlabsOK;
        private Button button_SlabsCancell;

        /// <summary>
        /// InitializeComponent must run first because it creates the binding source, grid and text
        /// boxes. slabsList must exist before isDataListToDgv appends rows to it.
        /// </summary>
        public PluralSlabs(List<ISData> IsDataList)
        {
            this.InitializeComponent();
            this.isDataList = IsDataList;
            this.slabsList = new List<InputPluralSlabs>();
            this.isDataListToDgv(this.bindingSource_Slabs, this.dataGridView_Slabs);
        }

        private void button_SlabsCancell_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button_SlabsOK_Click(object sender, EventArgs e)
        {
            //選択行に入力値をセット
            foreach (InputPluralSlabs ps in this.slabsList.Where(s => s.Flag))
            {
                // Every flagged row gets the same three values; unflagged rows keep the values
                // loaded from their column.
                ps.hs = Utl.TryConvertToDouble(this.textBox_hs.Text);
                ps.Fc = Utl.TryConvertToDouble(this.textBox_Fc.Text);
                ps.hm = Utl.TryConvertToDouble(this.textBox_hm.Text);
            }
            //柱データに反映
            bool IsRange = true;
            // Each kept column receives the whole list, and the matching of rows to columns is
            // left to SlabsListToColumnDesign. A single false result is enough to show the
            // message, but the loop still passes every remaining column.
            foreach (ISData d in this.isDataList.Where(d => d.IsSaveflag))
            {
                if (!InputPluralSlabs.SlabsListToColumnDesign(d.Clm, this.slabsList)) { IsRange = false; }
            }
            if (!IsRange)
            {
                showMessage.Dialog(showMessage.ToStringExt(appText.MortarRange));
            }
            // The dialog closes whether or not the range message was shown.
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

        /// <summary>
        /// 削除されていない柱を表に表示し、入力欄に先頭の柱の値を表示
        /// </summary>
        private void isDataListToDgv(BindingSource Binding, DataGridView Dgv)
        {
            // Uses the same IsSaveflag filter as the OK handler, so rows are built from the same
            // columns they are later written back to.
            foreach (ISData d in this.isDataList.Where(d => d.IsSaveflag))
            {
                InputPluralSlabs.ISDataToSlabsList(d.Clm, this.slabsList);
            }
            // A List<T> raises no change notifications, so ResetBindings makes the grid re-read
            // the list after binding.
            Binding.DataSource = this.slabsList;
            Binding.ResetBindings(false);
            InputPluralSlabs.toPliralSlabsGridView(Binding, Dgv);

            // Needs at least one row; with no kept column, index 0 throws.
            this.textBox_hs.Text = this.slabsList[0].hs.ToString();
            this.textBox_Fc.Text = this.slabsList[0].Fc.ToString();
            this.textBox_hm.Text = this.slabsList[0].hm.ToString();
        }

        /// <summary>
        /// The three input boxes share ISDPForm.keypressChar for key filtering. AcceptButton and
        /// CancelButton map Enter to OK and Esc to cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.dataGridView_Slabs = new DataGridView();
            this.bindingSource_Slabs = new BindingSource(this.components);
            this.label_hs = new Label();
            this.label_Fc = new Label();
            this.label_hm = new Label();
            this.textBox_hs = new TextBox();
            this.textBox_Fc = new TextBox();
            this.textBox_hm = new TextBox();
            this.button_SlabsOK = new Button();
            this.button_SlabsCancell = new Button();
            ((ISupportInitialize) this.dataGridView_Slabs).BeginInit();
            ((ISupportInitialize) this.bindingSource_Slabs).BeginInit();
            base.SuspendLayout();
            this.dataGridView_Slabs.AllowUserToAddRows = false;
            this.dataGridView_Slabs.AllowUserToDeleteRows = false;
            this.dataGridView_Slabs.AllowUserToResizeRows = false;
            this.dataGridView_Slabs.BackgroundColor = SystemColors.Control;
            this.dataGridView_Slabs.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Slabs.Location = new Point(12, 12);
            this.dataGridView_Slabs.Name = "dataGridView_Slabs";
            this.dataGridView_Slabs.RowHeadersVisible = false;
            this.dataGridView_Slabs.RowTemplate.Height = 0x15;
            this.dataGridView_Slabs.Size = new Size(0x1ee, 0xc8);
            this.dataGridView_Slabs.TabIndex = 0;
            this.label_hs.AutoSize = true;
            this.label_hs.Location = new Point(12, 0xe3);
            this.label_hs.Name = "label_hs";
            this.label_hs.Size = new Size(0x5d, 12);
            this.label_hs.TabIndex = 1;
            this.label_hs.Text = "スラブ高さhs(mm)";
            this.textBox_hs.Location = new Point(0x6e, 0xe0);
            this.textBox_hs.Name = "textBox_hs";
            this.textBox_hs.Size = new Size(50, 0x13);
            this.textBox_hs.TabIndex = 2;
            this.textBox_hs.TextAlign = HorizontalAlignment.Right;
            this.textBox_hs.KeyPress += new KeyPressEventHandler(ISDPForm.keypressChar);
            this.label_Fc.AutoSize = true;
            this.label_Fc.Location = new Point(0xac, 0xe3);
            this.label_Fc.Name = "label_Fc";
            this.label_Fc.Size = new Size(0x36, 12);
            this.label_Fc.TabIndex = 3;
            this.label_Fc.Text = "Fc(N/mm2)";
            this.textBox_Fc.Location = new Point(0xe4, 0xe0);
            this.textBox_Fc.Name = "textBox_Fc";
            this.textBox_Fc.Size = new Size(50, 0x13);
            this.textBox_Fc.TabIndex = 4;
            this.textBox_Fc.TextAlign = HorizontalAlignment.Right;
            this.textBox_Fc.KeyPress += new KeyPressEventHandler(ISDPForm.keypressChar);
            this.label_hm.AutoSize = true;
            this.label_hm.Location = new Point(290, 0xe3);
            this.label_hm.Name = "label_hm";
            this.label_hm.Size = new Size(0x77, 12);
            this.label_hm.TabIndex = 5;
            this.label_hm.Text = "レベルモルタルhm(mm)";
            this.textBox_hm.Location = new Point(0x19c, 0xe0);
            this.textBox_hm.Name = "textBox_hm";
            this.textBox_hm.Size = new Size(50, 0x13);
            this.textBox_hm.TabIndex = 6;
            this.textBox_hm.TextAlign = HorizontalAlignment.Right;
            this.textBox_hm.KeyPress += new KeyPressEventHandler(ISDPForm.keypressChar);
            this.button_SlabsOK.Location = new Point(0x156, 0x100);
            this.button_SlabsOK.Name = "button_SlabsOK";
            this.button_SlabsOK.Size = new Size(0x4b, 0x17);
            this.button_SlabsOK.TabIndex = 7;
            this.button_SlabsOK.Text = "OK";
            this.button_SlabsOK.UseVisualStyleBackColor = true;
            this.button_SlabsOK.Click += new EventHandler(this.button_SlabsOK_Click);
            this.button_SlabsCancell.DialogResult = DialogResult.Cancel;
            this.button_SlabsCancell.Location = new Point(0x1a7, 0x100);
            this.button_SlabsCancell.Name = "button_SlabsCancell";
            this.button_SlabsCancell.Size = new Size(0x4b, 0x17);
            this.button_SlabsCancell.TabIndex = 8;
            this.button_SlabsCancell.Text = "キャンセル";
            this.button_SlabsCancell.UseVisualStyleBackColor = true;
            this.button_SlabsCancell.Click += new EventHandler(this.button_SlabsCancell_Click);
            base.AcceptButton = this.button_SlabsOK;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.button_SlabsCancell;
            base.ClientSize = new Size(0x206, 0x123);
            base.Controls.Add(this.button_SlabsCancell);
            base.Controls.Add(this.button_SlabsOK);
            base.Controls.Add(this.textBox_hm);
            base.Controls.Add(this.label_hm);
            base.Controls.Add(this.textBox_Fc);
            base.Controls.Add(this.label_Fc);
            base.Controls.Add(this.textBox_hs);
            base.Controls.Add(this.label_hs);
            base.Controls.Add(this.dataGridView_Slabs);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "PluralSlabs";
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "複数床版計算";
            ((ISupportInitialize) this.dataGridView_Slabs).EndInit();
            ((ISupportInitialize) this.bindingSource_Slabs).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
