/*
 * Dialog that lists the database file paths held in UserConfig's static fields, one grid row per
 * path, and lets the user pick a new file for any row with its reference button. Choices live only
 * in dbList until OK. OK copies every row back into UserConfig by name and then calls
 * UserConfig.writeConfigXml with a CommonDesign loaded from the same XML. Cancel just closes, so
 * UserConfig is not touched. The name strings in userConfigToDgv and dbListToUserConfig must stay
 * identical for each path to round-trip.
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
    /// データベースのファイルパスを設定する
    /// 設定したパスはユーザー定義xmlに保存し、次回起動時に読み込む
    /// </summary>
    public class DBSetting : Form
    {
        /// <summary>
        /// 表に表示するデータベースとパス、OKの時のみUserConfigに戻す
        /// </summary>
        private List<DBtable> dbList;
        private IContainer components = null;
        private DataGridView dataGridViewDBSet;
        private BindingSource bindingSource_DB;
        private Label label_Restart;
        private Button button_DBCancell;
        private Button button_DBOK;

        public DBSetting()
        {
            this.InitializeComponent();
            // Must be created before userConfigToDgv, which appends every row to it and binds the
            // grid to it.
            this.dbList = new List<DBtable>();
            this.userConfigToDgv(this.bindingSource_DB, this.dataGridViewDBSet);
        }

        private void button_DBCancell_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button_DBOK_Click(object sender, EventArgs e)
        {
            //線種と計算条件はユーザー定義xmlの値を引き継ぐ
            CommonDesign Cmd = new CommonDesign();
            Cmd.defaultValue();
            UserConfig.readConfigXml(Cmd);
            // The grid's paths reach UserConfig only after the read and before the write. This is
            // the single point where this dialog changes UserConfig.
            this.dbListToUserConfig();
            UserConfig.writeConfigXml(Cmd);
            this.Close();
        }

        private void dataGridViewDBSet_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            //ボタン以外ならここまで
            if (e.RowIndex < 0 || this.dataGridViewDBSet.Columns[e.ColumnIndex].DataPropertyName != "Btn") return;

            string Path = Utl.openFileDialogToPath("データベース (*.ibdat)|*.ibdat");
            if (string.IsNullOrEmpty(Path)) return;
            // The row index is used directly as the dbList index because the grid is bound to
            // dbList in its order, and users cannot add or delete rows.
            this.dbList[e.RowIndex].path = Path;
            // List<T> raises no change notifications, so the binding source is reset to make the
            // grid show the new path.
            this.bindingSource_DB.ResetBindings(false);
        }

        /// <summary>
        /// 使用中のパスを表に表示する（名前はユーザー定義xmlのName）
        /// </summary>
        private void userConfigToDgv(BindingSource Binding, DataGridView Dgv)
        {
            // Each name here is the key getDBpath later looks up. The order of these calls is the
            // row order shown in the grid.
            this.addDBtable("IbSizeTbl", UserConfig.IBsizeDB);
            this.addDBtable("IbSizeTblHinge", UserConfig.IBsizeHingeDB);
            this.addDBtable("CnBCP", UserConfig.CnTbBCP);
            this.addDBtable("CnSHC", UserConfig.CnTbSHC);
            this.addDBtable("CnSQ_SMSN", UserConfig.CnTbSQ_SMSN);
            this.addDBtable("CnSTKR", UserConfig.CnTbSTKR);
            this.addDBtable("CnBCR", UserConfig.CnTbBCR);
            this.addDBtable("CnTSC", UserConfig.CnTbTSC);
            this.addDBtable("CnBCHT", UserConfig.CnTbBCHT);
            this.addDBtable("CnBSH", UserConfig.CnTbBSH);
            this.addDBtable("CnUBCR", UserConfig.CnTbUBCR);
            this.addDBtable("CnSQ_G", UserConfig.CnTbSQ_G);
            this.addDBtable("CnJBCR", UserConfig.CnTbJBCR);
            this.addDBtable("CnTMCP", UserConfig.CnTbTMCP);
            this.addDBtable("CnSTK", UserConfig.CnTbSTK);
            this.addDBtable("CnHJIS", UserConfig.CnTbHJIS);
            this.addDBtable("ISDB_SP", UserConfig.BpName_SP);
            this.addDBtable("ISDB_SPT", UserConfig.BpName_SPT);
            this.addDBtable("ISDB_SH", UserConfig.BpName_SH);
            this.addDBtable("ISDB_SHU", UserConfig.BpName_SHU);
            this.addDBtable("ISDB_CP", UserConfig.BpName_CP);
            this.addDBtable("ISDB_CH", UserConfig.BpName_CH);
            this.addDBtable("ISDB_HP", UserConfig.BpName_HP);
            this.addDBtable("ISDB_HPS", UserConfig.BpName_HPS);
            this.addDBtable("ISDB_HH", UserConfig.BpName_HH);
            this.addDBtable("ISDB_ABolt", UserConfig.BpName_ABolt);
            // Column setup is done by DBtable.toSetBraceGridView only after the list is bound.
            Binding.DataSource = this.dbList;
            Binding.ResetBindings(false);
            DBtable.toSetBraceGridView(Binding, Dgv);
        }

        private void addDBtable(string Name, string Path)
        {
            DBtable db = new DBtable();
            db.name = Name;
            db.path = Path;
            // Text shown in the button column, whose clicks open the file dialog.
            db.Btn = "参照";
            this.dbList.Add(db);
        }

        /// <summary>
        /// 表のパスをUserConfigに戻す
        /// </summary>
        private void dbListToUserConfig()
        {
            // Copies all 26 paths back under the names used in userConfigToDgv. Every UserConfig
            // field is assigned, even when its row was not edited.
            UserConfig.IBsizeDB = this.getDBpath("IbSizeTbl");
            UserConfig.IBsizeHingeDB = this.getDBpath("IbSizeTblHinge");
            UserConfig.CnTbBCP = this.getDBpath("CnBCP");
            UserConfig.CnTbSHC = this.getDBpath("CnSHC");
            UserConfig.CnTbSQ_SMSN = this.getDBpath("CnSQ_SMSN");
            UserConfig.CnTbSTKR = this.getDBpath("CnSTKR");
            UserConfig.CnTbBCR = this.getDBpath("CnBCR");
            UserConfig.CnTbTSC = this.getDBpath("CnTSC");
            UserConfig.CnTbBCHT = this.getDBpath("CnBCHT");
            UserConfig.CnTbBSH = this.getDBpath("CnBSH");
            UserConfig.CnTbUBCR = this.getDBpath("CnUBCR");
            UserConfig.CnTbSQ_G = this.getDBpath("CnSQ_G");
            UserConfig.CnTbJBCR = this.getDBpath("CnJBCR");
            UserConfig.CnTbTMCP = this.getDBpath("CnTMCP");
            UserConfig.CnTbSTK = this.getDBpath("CnSTK");
            UserConfig.CnTbHJIS = this.getDBpath("CnHJIS");
            UserConfig.BpName_SP = this.getDBpath("ISDB_SP");
            UserConfig.BpName_SPT = this.getDBpath("ISDB_SPT");
            UserConfig.BpName_SH = this.getDBpath("ISDB_SH");
            UserConfig.BpName_SHU = this.getDBpath("ISDB_SHU");
            UserConfig.BpName_CP = this.getDBpath("ISDB_CP");
            UserConfig.BpName_CH = this.getDBpath("ISDB_CH");
            UserConfig.BpName_HP = this.getDBpath("ISDB_HP");
            UserConfig.BpName_HPS = this.getDBpath("ISDB_HPS");
            UserConfig.BpName_HH = this.getDBpath("ISDB_HH");
            UserConfig.BpName_ABolt = this.getDBpath("ISDB_ABolt");
        }

        private string getDBpath(string Name)
        {
            // Enumerable.First throws InvalidOperationException if no row has this name; if two
            // rows shared a name, the first would be used.
            return this.dbList.First(d => d.name == Name).path;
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
            this.components = new Container();
            this.dataGridViewDBSet = new DataGridView();
            this.label_Restart = new Label();
            this.button_DBCancell = new Button();
            this.button_DBOK = new Button();
            this.bindingSource_DB = new BindingSource(this.components);
            ((ISupportInitialize) this.dataGridViewDBSet).BeginInit();
            ((ISupportInitialize) this.bindingSource_DB).BeginInit();
            base.SuspendLayout();
            this.dataGridViewDBSet.AllowUserToAddRows = false;
            this.dataGridViewDBSet.AllowUserToDeleteRows = false;
            this.dataGridViewDBSet.AllowUserToResizeRows = false;
            this.dataGridViewDBSet.BackgroundColor = SystemColors.Control;
            this.dataGridViewDBSet.BorderStyle = BorderStyle.None;
            this.dataGridViewDBSet.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDBSet.Location = new Point(0, 0);
            this.dataGridViewDBSet.Name = "dataGridViewDBSet";
            this.dataGridViewDBSet.RowHeadersVisible = false;
            this.dataGridViewDBSet.RowTemplate.Height = 0x15;
            this.dataGridViewDBSet.Size = new Size(0x29e, 0x23a);
            this.dataGridViewDBSet.TabIndex = 2;
            this.dataGridViewDBSet.CellContentClick += new DataGridViewCellEventHandler(this.dataGridViewDBSet_CellContentClick);
            this.label_Restart.AutoSize = true;
            this.label_Restart.Location = new Point(12, 0x245);
            this.label_Restart.Name = "label_Restart";
            this.label_Restart.Text = "※変更したデータベースのパスは、次回起動時から有効になります。";
            this.button_DBCancell.BackColor = SystemColors.Control;
            this.button_DBCancell.DialogResult = DialogResult.Cancel;
            this.button_DBCancell.FlatAppearance.BorderColor = SystemColors.ButtonShadow;
            this.button_DBCancell.FlatStyle = FlatStyle.Flat;
            this.button_DBCancell.Location = new Point(0x24a, 0x240);
            this.button_DBCancell.Name = "button_DBCancell";
            this.button_DBCancell.Size = new Size(0x4b, 0x17);
            this.button_DBCancell.TabIndex = 1;
            this.button_DBCancell.Text = "キャンセル";
            this.button_DBCancell.UseVisualStyleBackColor = false;
            this.button_DBCancell.Click += new EventHandler(this.button_DBCancell_Click);
            this.button_DBOK.BackColor = SystemColors.Control;
            this.button_DBOK.FlatAppearance.BorderColor = SystemColors.ButtonShadow;
            this.button_DBOK.FlatStyle = FlatStyle.Flat;
            this.button_DBOK.Location = new Point(0x1f9, 0x240);
            this.button_DBOK.Name = "button_DBOK";
            this.button_DBOK.Size = new Size(0x4b, 0x17);
            this.button_DBOK.TabIndex = 0;
            this.button_DBOK.Text = "OK";
            this.button_DBOK.UseVisualStyleBackColor = false;
            this.button_DBOK.Click += new EventHandler(this.button_DBOK_Click);
            base.AcceptButton = this.button_DBOK;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.button_DBCancell;
            base.ClientSize = new Size(0x29e, 0x25e);
            base.Controls.Add(this.label_Restart);
            base.Controls.Add(this.button_DBCancell);
            base.Controls.Add(this.button_DBOK);
            base.Controls.Add(this.dataGridViewDBSet);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "DBSetting";
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "DBパス設定";
            ((ISupportInitialize) this.dataGridViewDBSet).EndInit();
            ((ISupportInitialize) this.bindingSource_DB).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
