/*
 * Presents a modal colour-settings grid built from a CommonDesign. The constructor fills bsList
 * from it, binds that list through bindingSource_View and lets BindViewSetting lay out the grid. A
 * click on a combo column opens its drop-down at once, and a click elsewhere opens a colour picker
 * whose choice is stored in the cell. CellFormatting paints each colour column with its value and
 * shows a fixed caption instead of the value. OK passes bsList back with the same CommonDesign
 * object and sets modify to true, while Cancel leaves it false, so callers read modify after the
 * form closes.
 */
namespace VALVONEX
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ViewSetting : Form
    {
        /// <summary>
        /// Rows shown in the grid: filled from the CommonDesign in the constructor and handed back
        /// on OK, so edits live only here until then.
        /// </summary>
        private List<BindViewSetting> bsList;
        private CommonDesign cmdColor;
        private IContainer components = null;
        private DataGridView dataGridViewViewSet;
        private Button button_ViewCancell;
        private Button button_ViewOK;
        private BindingSource bindingSource_View;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewComboBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewComboBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewComboBoxColumn Column9;
        private ColorDialog colorDialog_View;
        /// <summary>
        /// Set true only by OK and false by Cancel or construction; the caller reads it after
        /// closing to learn whether the settings were accepted.
        /// </summary>
        public bool modify;

        public ViewSetting(CommonDesign Cmd)
        {
            this.InitializeComponent();
            this.bsList = new List<BindViewSetting>();
            this.cmdColor = new CommonDesign();
            this.cmdColor = Cmd;
            this.modify = false;
            this.commonViewToDgv(Cmd, this.bindingSource_View, this.dataGridViewViewSet);
        }

        private void button_ViewCancell_Click(object sender, EventArgs e)
        {
            this.modify = false;
            this.Close();
        }

        private void button_ViewOK_Click(object sender, EventArgs e)
        {
            BindViewSetting.BsListToCommonDesign(this.cmdColor, this.bsList);
            this.modify = true;
            this.Close();
        }

        private void commonViewToDgv(CommonDesign Cmd, BindingSource Binding, DataGridView Dgv)
        {
            BindViewSetting.CmdToBsList(Cmd, this.bsList);
            Binding.DataSource = this.bsList;
            Binding.ResetBindings(false);
            BindViewSetting.toViewSettingGridView(Binding, Dgv);
        }

        private void dataGridViewViewSet_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewComboBoxEditingControl editingControl;
            if (e.RowIndex >= 0)
            {
                if (this.dataGridViewViewSet.Columns[e.ColumnIndex].GetType().Equals(typeof(DataGridViewComboBoxColumn)))
                {
                    // BeginEdit creates the combo editing control, and opening its list here lets
                    // one click show the choices instead of the grid's usual select-then-edit
                    // clicks.
                    this.dataGridViewViewSet.BeginEdit(true);
                    editingControl = this.dataGridViewViewSet.EditingControl as DataGridViewComboBoxEditingControl;
                    editingControl.DroppedDown = true;
                }
                else if (e.ColumnIndex > 0)
                {
                    this.getSelectColor(e.ColumnIndex, e.RowIndex);
                    // Clearing the current cell drops the selection highlight, which would
                    // otherwise cover the back colour just painted.
                    this.dataGridViewViewSet.CurrentCell = null;
                }
            }
        }

        private void dataGridViewViewSet_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Columns 1, 3, 4, 6 and 7 hold Color values: each is painted as the cell's back
            // colour and its text is replaced by a caption, so the raw colour name never shows.
            if (e.ColumnIndex == 1)
            {
                this.setColor(e);
                e.Value = "線色";
            }
            if (e.ColumnIndex == 3)
            {
                this.setColor(e);
                e.Value = "線色";
            }
            if (e.ColumnIndex == 4)
            {
                this.setColor(e);
                e.Value = "塗色";
            }
            if (e.ColumnIndex == 6)
            {
                this.setColor(e);
                e.Value = "線色";
            }
            if (e.ColumnIndex == 7)
            {
                this.setColor(e);
                e.Value = "塗色";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void getSelectColor(int Clm, int Row)
        {
            if (this.colorDialog_View.ShowDialog() == DialogResult.OK)
            {
                // Writing the Color into the bound cell updates the matching row in bsList, and
                // CellFormatting then repaints it in the new colour.
                this.dataGridViewViewSet[Clm, Row].Value = this.colorDialog_View.Color;
            }
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            this.dataGridViewViewSet = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewComboBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewComboBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            this.Column8 = new DataGridViewTextBoxColumn();
            this.Column9 = new DataGridViewComboBoxColumn();
            this.button_ViewCancell = new Button();
            this.button_ViewOK = new Button();
            this.bindingSource_View = new BindingSource(this.components);
            this.colorDialog_View = new ColorDialog();
            ((ISupportInitialize) this.dataGridViewViewSet).BeginInit();
            ((ISupportInitialize) this.bindingSource_View).BeginInit();
            base.SuspendLayout();
            this.dataGridViewViewSet.AllowUserToAddRows = false;
            this.dataGridViewViewSet.AllowUserToDeleteRows = false;
            this.dataGridViewViewSet.AllowUserToResizeColumns = false;
            this.dataGridViewViewSet.AllowUserToResizeRows = false;
            this.dataGridViewViewSet.BackgroundColor = SystemColors.Control;
            this.dataGridViewViewSet.BorderStyle = BorderStyle.None;
            this.dataGridViewViewSet.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewViewSet.Columns.AddRange(new DataGridViewColumn[] { this.Column1, this.Column2, this.Column3, this.Column4, this.Column5, this.Column6, this.Column7, this.Column8, this.Column9 });
            this.dataGridViewViewSet.Dock = DockStyle.Fill;
            this.dataGridViewViewSet.Location = new Point(0, 0);
            this.dataGridViewViewSet.Name = "dataGridViewViewSet";
            this.dataGridViewViewSet.RowHeadersVisible = false;
            this.dataGridViewViewSet.RowTemplate.Height = 0x15;
            this.dataGridViewViewSet.Size = new Size(0x2a2, 0x75);
            this.dataGridViewViewSet.TabIndex = 2;
            this.dataGridViewViewSet.CellClick += new DataGridViewCellEventHandler(this.dataGridViewViewSet_CellClick);
            this.dataGridViewViewSet.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dataGridViewViewSet_CellFormatting);
            style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.Column1.DefaultCellStyle = style;
            this.Column1.HeaderText = "";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 0x41;
            this.Column2.HeaderText = "柱脚耐力";
            this.Column2.Name = "Column2";
            this.Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column2.Width = 0x4b;
            this.Column3.HeaderText = "柱脚耐力";
            this.Column3.Name = "Column3";
            this.Column3.Resizable = DataGridViewTriState.True;
            this.Column3.Width = 0x4b;
            this.Column4.HeaderText = "応力値(X)";
            this.Column4.Name = "Column4";
            this.Column4.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column4.Width = 0x4b;
            this.Column5.HeaderText = "応力値(X)";
            this.Column5.Name = "Column5";
            this.Column5.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column5.Width = 0x4b;
            this.Column6.HeaderText = "応力値(X)";
            this.Column6.Name = "Column6";
            this.Column6.Width = 0x4b;
            this.Column7.HeaderText = "応力値(Y)";
            this.Column7.Name = "Column7";
            this.Column7.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column7.Width = 0x4b;
            this.Column8.HeaderText = "応力値(Y)";
            this.Column8.Name = "Column8";
            this.Column8.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Column8.Width = 0x4b;
            this.Column9.HeaderText = "応力値(Y)";
            this.Column9.Name = "Column9";
            this.Column9.Width = 0x4b;
            this.button_ViewCancell.BackColor = SystemColors.Control;
            this.button_ViewCancell.DialogResult = DialogResult.Cancel;
            this.button_ViewCancell.FlatAppearance.BorderColor = SystemColors.ButtonShadow;
            this.button_ViewCancell.FlatStyle = FlatStyle.Flat;
            this.button_ViewCancell.Location = new Point(590, 0x58);
            this.button_ViewCancell.Name = "button_ViewCancell";
            this.button_ViewCancell.Size = new Size(0x4b, 0x17);
            this.button_ViewCancell.TabIndex = 1;
            this.button_ViewCancell.Text = "キャンセル";
            this.button_ViewCancell.UseVisualStyleBackColor = false;
            this.button_ViewCancell.Click += new EventHandler(this.button_ViewCancell_Click);
            this.button_ViewOK.BackColor = SystemColors.Control;
            this.button_ViewOK.FlatAppearance.BorderColor = SystemColors.ButtonShadow;
            this.button_ViewOK.FlatStyle = FlatStyle.Flat;
            this.button_ViewOK.Location = new Point(0x1fd, 0x58);
            this.button_ViewOK.Name = "button_ViewOK";
            this.button_ViewOK.Size = new Size(0x4b, 0x17);
            this.button_ViewOK.TabIndex = 0;
            this.button_ViewOK.Text = "OK";
            this.button_ViewOK.UseVisualStyleBackColor = false;
            this.button_ViewOK.Click += new EventHandler(this.button_ViewOK_Click);
            base.AcceptButton = this.button_ViewOK;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.button_ViewCancell;
            base.ClientSize = new Size(0x2a2, 0x75);
            base.Controls.Add(this.button_ViewCancell);
            base.Controls.Add(this.button_ViewOK);
            base.Controls.Add(this.dataGridViewViewSet);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "ViewSetting";
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "表示設定";
            base.Load += new EventHandler(this.ViewSetting_Load);
            base.Shown += new EventHandler(this.ViewSetting_Shown);
            ((ISupportInitialize) this.dataGridViewViewSet).EndInit();
            ((ISupportInitialize) this.bindingSource_View).EndInit();
            base.ResumeLayout(false);
        }

        private void setColor(DataGridViewCellFormattingEventArgs e)
        {
            e.CellStyle.BackColor = (Color) e.Value;
            e.CellStyle.ForeColor = this.setBackColor((Color) e.Value);
        }

        /// <summary>
        /// Picks a readable text colour for a back colour: black only when red, green and blue all
        /// exceed 200, otherwise white; e.g. (255, 255, 201) gives black, but (255, 255, 200) gives
        /// white.
        /// </summary>
        private Color setBackColor(Color Col)
        {
            if (((Col.R > 200) && (Col.G > 200)) && (Col.B > 200))
            {
                return Color.Black;
            }
            return Color.White;
        }

        /// <summary>
        /// The current cell is cleared both on load and once shown, so no cell starts highlighted
        /// over its colour.
        /// </summary>
        private void ViewSetting_Load(object sender, EventArgs e)
        {
            this.dataGridViewViewSet.CurrentCell = null;
        }

        private void ViewSetting_Shown(object sender, EventArgs e)
        {
            this.dataGridViewViewSet.CurrentCell = null;
        }
    }
}
