namespace VALVONEX
{
    partial class ISDPForm
    {
        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("柱脚データ");
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem_File = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_New = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Open = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_SaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_Print = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_PrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_Close = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Edit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ColumnAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ColumnDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Manual = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_WebSite = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Version = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_New = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Open = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Save = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Print = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_PrintPreview = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.button_Common = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox_Snow = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_CommonCancell = new System.Windows.Forms.Button();
            this.button_CommonOK = new System.Windows.Forms.Button();
            this.textBox_Person = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_Company = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_Project = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.panel_Route = new System.Windows.Forms.Panel();
            this.radioButton_Route3 = new System.Windows.Forms.RadioButton();
            this.radioButton_Route2 = new System.Windows.Forms.RadioButton();
            this.radioButton_Route12 = new System.Windows.Forms.RadioButton();
            this.radioButton_Route1 = new System.Windows.Forms.RadioButton();
            this.textBox_Ygamma = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_Xgamma = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_Ybeta = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_Xbeta = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.radioButton_SnowL = new System.Windows.Forms.RadioButton();
            this.radioButton_SnowN = new System.Windows.Forms.RadioButton();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.checkBox_Brace = new System.Windows.Forms.CheckBox();
            this.comboBox_Ctype = new System.Windows.Forms.ComboBox();
            this.textBox_Yaxis = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox_Xaxis = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.comboBox_TelriLix = new System.Windows.Forms.ComboBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBox_CSize = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBox_SteelF = new System.Windows.Forms.ComboBox();
            this.button_BraceCancell = new System.Windows.Forms.Button();
            this.button_BraceOK = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.textBox_h = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.textBox_Thv = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.textBox_L1 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.pictureBox_Brace = new System.Windows.Forms.PictureBox();
            this.dataGridView_Stress = new System.Windows.Forms.DataGridView();
            this.label26 = new System.Windows.Forms.Label();
            this.dataGridView_Design = new System.Windows.Forms.DataGridView();
            this.label25 = new System.Windows.Forms.Label();
            this.dataGridView_Ustress = new System.Windows.Forms.DataGridView();
            this.pictureBox_Curve = new System.Windows.Forms.PictureBox();
            this.button_Ycurve = new System.Windows.Forms.Button();
            this.button_Xcurve = new System.Windows.Forms.Button();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.checkBox_C = new System.Windows.Forms.CheckBox();
            this.checkBox_U = new System.Windows.Forms.CheckBox();
            this.checkBox_S = new System.Windows.Forms.CheckBox();
            this.checkBox_L = new System.Windows.Forms.CheckBox();
            this.bindingSource_Design = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource_Stress = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource_SetBrace = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource_BraceStress = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource_Ustress = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource_Qstress = new System.Windows.Forms.BindingSource(this.components);
            this.button_ColumnDelete = new System.Windows.Forms.Button();
            this.button_ColumnAdd = new System.Windows.Forms.Button();
            this.button_PrintSelect = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.bindingSource_Common = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource_Column = new System.Windows.Forms.BindingSource(this.components);
            this.button_ClmAxis = new System.Windows.Forms.Button();
            this.textBoxSteelName = new System.Windows.Forms.TextBox();
            this.toolStripMenuItem_Tool = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Calc = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_DBpath = new System.Windows.Forms.ToolStripMenuItem();
            this.button_TelriLixBind = new System.Windows.Forms.Button();
            this.toolStripMenuItem_View = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Bind = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_ViewSet = new System.Windows.Forms.ToolStripMenuItem();
            this.comboBox_hinge = new System.Windows.Forms.ComboBox();
            this.checkBox_CFT = new System.Windows.Forms.CheckBox();
            this.textBox_FcCFT = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.toolStripMenuItem_Import = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_Stress = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_Test = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_test1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_test2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_test3 = new System.Windows.Forms.ToolStripMenuItem();
            this.label_BraceDir = new System.Windows.Forms.Label();
            this.toolStripMenuItem_test4 = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.dataGridView_Qstress = new System.Windows.Forms.DataGridView();
            this.dataGridView_SetBrace = new System.Windows.Forms.DataGridView();
            this.dataGridView_BraceStress = new System.Windows.Forms.DataGridView();
            this.label17 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label_SlabY = new System.Windows.Forms.Label();
            this.label_SlabX = new System.Windows.Forms.Label();
            this.textBox_mortar = new System.Windows.Forms.TextBox();
            this.button_SlbXY = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.textBox_SlabFc = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox_hs = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.button_SlabXYOK = new System.Windows.Forms.Button();
            this.button_SlabXYCancell = new System.Windows.Forms.Button();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.radioButton_xy9 = new System.Windows.Forms.RadioButton();
            this.radioButton_xy8 = new System.Windows.Forms.RadioButton();
            this.radioButton_xy7 = new System.Windows.Forms.RadioButton();
            this.radioButton_xy6 = new System.Windows.Forms.RadioButton();
            this.radioButton_xy5 = new System.Windows.Forms.RadioButton();
            this.radioButton_xy4 = new System.Windows.Forms.RadioButton();
            this.radioButton_xy3 = new System.Windows.Forms.RadioButton();
            this.radioButton_xy2 = new System.Windows.Forms.RadioButton();
            this.radioButton_xy0 = new System.Windows.Forms.RadioButton();
            this.radioButton_xy1 = new System.Windows.Forms.RadioButton();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.panel_SlabXY = new System.Windows.Forms.Panel();
            this.toolStripMenuItem_test5 = new System.Windows.Forms.ToolStripMenuItem();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lineShape_X3 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.lineShape_X1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.lineShape_X2 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.lineShape_Y = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.lineShape_X = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.rectangleShape2 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.lineShape_Y3 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.lineShape_Y2 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.lineShape_Y1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.toolStripMenuItem_test6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_test7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label38 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBox_Mcon = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.toolStripMenuItem_test8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_test9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_test10 = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.textBox_YEta = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.textBox_XEta = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.comboBox_McstName = new System.Windows.Forms.ComboBox();
            this.label42 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.checkBox_ShortWind = new System.Windows.Forms.CheckBox();
            this.checkBox_ShortEearth = new System.Windows.Forms.CheckBox();
            this.checkBox_ShortSnow = new System.Windows.Forms.CheckBox();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_PluralSlabs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_test11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_test12 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox_Snow.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.panel_Route.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Brace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Stress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Design)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Ustress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Curve)).BeginInit();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Design)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Stress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_SetBrace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_BraceStress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Ustress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Qstress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Common)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Column)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).BeginInit();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Qstress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_SetBrace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_BraceStress)).BeginInit();
            this.groupBox9.SuspendLayout();
            this.panel_SlabXY.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_File,
            this.toolStripMenuItem_Edit,
            this.toolStripMenuItem_View,
            this.toolStripMenuItem_Tool,
            this.toolStripMenuItem_Help,
            this.toolStripMenuItem_Test});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1264, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItem_File
            // 
            this.toolStripMenuItem_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_New,
            this.toolStripMenuItem_Open,
            this.toolStripSeparator1,
            this.toolStripMenuItem_Save,
            this.toolStripMenuItem_SaveAs,
            this.toolStripSeparator2,
            this.toolStripMenuItem_Print,
            this.toolStripMenuItem_PrintPreview,
            this.toolStripSeparator3,
            this.toolStripMenuItem_Import,
            this.toolStripMenuItem_Stress,
            this.toolStripSeparator4,
            this.toolStripMenuItem_Close});
            this.toolStripMenuItem_File.Name = "toolStripMenuItem_File";
            this.toolStripMenuItem_File.Size = new System.Drawing.Size(85, 22);
            this.toolStripMenuItem_File.Text = "ファイル(&F)";
            // 
            // toolStripMenuItem_New
            // 
            this.toolStripMenuItem_New.Name = "toolStripMenuItem_New";
            this.toolStripMenuItem_New.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.toolStripMenuItem_New.Size = new System.Drawing.Size(196, 22);
            this.toolStripMenuItem_New.Text = "新規作成(&N)";
            this.toolStripMenuItem_New.Click += new System.EventHandler(this.toolStripMenuItem_New_Click);
            // 
            // toolStripMenuItem_Open
            // 
            this.toolStripMenuItem_Open.Name = "toolStripMenuItem_Open";
            this.toolStripMenuItem_Open.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.toolStripMenuItem_Open.Size = new System.Drawing.Size(196, 22);
            this.toolStripMenuItem_Open.Text = "開く(&O)...";
            this.toolStripMenuItem_Open.Click += new System.EventHandler(this.toolStripMenuItem_Open_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(193, 6);
            // 
            // toolStripMenuItem_Save
            // 
            this.toolStripMenuItem_Save.Name = "toolStripMenuItem_Save";
            this.toolStripMenuItem_Save.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.toolStripMenuItem_Save.Size = new System.Drawing.Size(196, 22);
            this.toolStripMenuItem_Save.Text = "上書き保存(&S)";
            this.toolStripMenuItem_Save.Click += new System.EventHandler(this.toolStripMenuItem_Save_Click);
            // 
            // toolStripMenuItem_SaveAs
            // 
            this.toolStripMenuItem_SaveAs.Name = "toolStripMenuItem_SaveAs";
            this.toolStripMenuItem_SaveAs.Size = new System.Drawing.Size(196, 22);
            this.toolStripMenuItem_SaveAs.Text = "名前を付けて保存(&A)...";
            this.toolStripMenuItem_SaveAs.Click += new System.EventHandler(this.toolStripMenuItem_SaveAs_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(193, 6);
            // 
            // toolStripMenuItem_Print
            // 
            this.toolStripMenuItem_Print.Name = "toolStripMenuItem_Print";
            this.toolStripMenuItem_Print.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.toolStripMenuItem_Print.Size = new System.Drawing.Size(196, 22);
            this.toolStripMenuItem_Print.Text = "印刷(&P)...";
            this.toolStripMenuItem_Print.Click += new System.EventHandler(this.toolStripMenuItem_Print_Click);
            // 
            // toolStripMenuItem_PrintPreview
            // 
            this.toolStripMenuItem_PrintPreview.Name = "toolStripMenuItem_PrintPreview";
            this.toolStripMenuItem_PrintPreview.Size = new System.Drawing.Size(196, 22);
            this.toolStripMenuItem_PrintPreview.Text = "印刷プレビュー(&V)";
            this.toolStripMenuItem_PrintPreview.Click += new System.EventHandler(this.toolStripMenuItem_PrintPreview_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(193, 6);
            // 
            // toolStripMenuItem_Import
            // 
            this.toolStripMenuItem_Import.Name = "toolStripMenuItem_Import";
            this.toolStripMenuItem_Import.Size = new System.Drawing.Size(196, 22);
            this.toolStripMenuItem_Import.Text = "設計条件を読込み(&I)...";
            this.toolStripMenuItem_Import.Click += new System.EventHandler(this.toolStripMenuItem_Import_Click);
            // 
            // toolStripMenuItem_Stress
            // 
            this.toolStripMenuItem_Stress.Name = "toolStripMenuItem_Stress";
            this.toolStripMenuItem_Stress.Size = new System.Drawing.Size(196, 22);
            this.toolStripMenuItem_Stress.Text = "出力結果を読込み(&R)...";
            this.toolStripMenuItem_Stress.Click += new System.EventHandler(this.toolStripMenuItem_Stress_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(193, 6);
            // 
            // toolStripMenuItem_Close
            // 
            this.toolStripMenuItem_Close.Name = "toolStripMenuItem_Close";
            this.toolStripMenuItem_Close.Size = new System.Drawing.Size(196, 22);
            this.toolStripMenuItem_Close.Text = "終了(&X)";
            this.toolStripMenuItem_Close.Click += new System.EventHandler(this.toolStripMenuItem_Close_Click);
            // 
            // toolStripMenuItem_Edit
            // 
            this.toolStripMenuItem_Edit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_ColumnAdd,
            this.toolStripMenuItem_ColumnDelete,
            this.toolStripSeparator5,
            this.toolStripMenuItem_PluralSlabs});
            this.toolStripMenuItem_Edit.Name = "toolStripMenuItem_Edit";
            this.toolStripMenuItem_Edit.Size = new System.Drawing.Size(60, 22);
            this.toolStripMenuItem_Edit.Text = "編集(&E)";
            // 
            // toolStripMenuItem_ColumnAdd
            // 
            this.toolStripMenuItem_ColumnAdd.Name = "toolStripMenuItem_ColumnAdd";
            this.toolStripMenuItem_ColumnAdd.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItem_ColumnAdd.Text = "行追加(&A)";
            this.toolStripMenuItem_ColumnAdd.Click += new System.EventHandler(this.toolStripMenuItem_ColumnAdd_Click);
            // 
            // toolStripMenuItem_ColumnDelete
            // 
            this.toolStripMenuItem_ColumnDelete.Name = "toolStripMenuItem_ColumnDelete";
            this.toolStripMenuItem_ColumnDelete.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItem_ColumnDelete.Text = "行削除(&D)";
            this.toolStripMenuItem_ColumnDelete.Click += new System.EventHandler(this.toolStripMenuItem_ColumnDelete_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(157, 6);
            // 
            // toolStripMenuItem_PluralSlabs
            // 
            this.toolStripMenuItem_PluralSlabs.Name = "toolStripMenuItem_PluralSlabs";
            this.toolStripMenuItem_PluralSlabs.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItem_PluralSlabs.Text = "複数床版計算(&M)...";
            this.toolStripMenuItem_PluralSlabs.Click += new System.EventHandler(this.toolStripMenuItem_PluralSlabs_Click);
            // 
            // toolStripMenuItem_View
            // 
            this.toolStripMenuItem_View.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_Bind,
            this.toolStripMenuItem_ViewSet});
            this.toolStripMenuItem_View.Name = "toolStripMenuItem_View";
            this.toolStripMenuItem_View.Size = new System.Drawing.Size(60, 22);
            this.toolStripMenuItem_View.Text = "表示(&V)";
            // 
            // toolStripMenuItem_Bind
            // 
            this.toolStripMenuItem_Bind.Name = "toolStripMenuItem_Bind";
            this.toolStripMenuItem_Bind.Size = new System.Drawing.Size(190, 22);
            this.toolStripMenuItem_Bind.Text = "柱脚BPデータ結合(&B)...";
            this.toolStripMenuItem_Bind.Click += new System.EventHandler(this.toolStripMenuItem_Bind_Click);
            // 
            // toolStripMenuItem_ViewSet
            // 
            this.toolStripMenuItem_ViewSet.Name = "toolStripMenuItem_ViewSet";
            this.toolStripMenuItem_ViewSet.Size = new System.Drawing.Size(190, 22);
            this.toolStripMenuItem_ViewSet.Text = "表示設定(&S)...";
            this.toolStripMenuItem_ViewSet.Click += new System.EventHandler(this.toolStripMenuItem_Setting_Click);
            // 
            // toolStripMenuItem_Tool
            // 
            this.toolStripMenuItem_Tool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_Calc,
            this.toolStripMenuItem_DBpath});
            this.toolStripMenuItem_Tool.Name = "toolStripMenuItem_Tool";
            this.toolStripMenuItem_Tool.Size = new System.Drawing.Size(74, 22);
            this.toolStripMenuItem_Tool.Text = "規定等(&T)";
            // 
            // toolStripMenuItem_Calc
            // 
            this.toolStripMenuItem_Calc.Name = "toolStripMenuItem_Calc";
            this.toolStripMenuItem_Calc.Size = new System.Drawing.Size(200, 22);
            this.toolStripMenuItem_Calc.Text = "許容応力度計算条件(&C)...";
            this.toolStripMenuItem_Calc.Click += new System.EventHandler(this.toolStripMenuItem_Calc_Click);
            // 
            // toolStripMenuItem_DBpath
            // 
            this.toolStripMenuItem_DBpath.Name = "toolStripMenuItem_DBpath";
            this.toolStripMenuItem_DBpath.Size = new System.Drawing.Size(200, 22);
            this.toolStripMenuItem_DBpath.Text = "DBパス設定(&D)...";
            this.toolStripMenuItem_DBpath.Click += new System.EventHandler(this.toolStripMenuItem_DBpath_Click);
            // 
            // toolStripMenuItem_Help
            // 
            this.toolStripMenuItem_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_Manual,
            this.toolStripMenuItem_WebSite,
            this.toolStripMenuItem_Version});
            this.toolStripMenuItem_Help.Name = "toolStripMenuItem_Help";
            this.toolStripMenuItem_Help.Size = new System.Drawing.Size(75, 22);
            this.toolStripMenuItem_Help.Text = "ヘルプ(&H)";
            // 
            // toolStripMenuItem_Manual
            // 
            this.toolStripMenuItem_Manual.Name = "toolStripMenuItem_Manual";
            this.toolStripMenuItem_Manual.Size = new System.Drawing.Size(170, 22);
            this.toolStripMenuItem_Manual.Text = "マニュアル(&M)";
            this.toolStripMenuItem_Manual.Click += new System.EventHandler(this.toolStripMenuItem_Manual_Click);
            // 
            // toolStripMenuItem_WebSite
            // 
            this.toolStripMenuItem_WebSite.Name = "toolStripMenuItem_WebSite";
            this.toolStripMenuItem_WebSite.Size = new System.Drawing.Size(170, 22);
            this.toolStripMenuItem_WebSite.Text = "ウェブサイト(&W)";
            this.toolStripMenuItem_WebSite.Click += new System.EventHandler(this.toolStripMenuItem_WebSite_Click);
            // 
            // toolStripMenuItem_Version
            // 
            this.toolStripMenuItem_Version.Name = "toolStripMenuItem_Version";
            this.toolStripMenuItem_Version.Size = new System.Drawing.Size(170, 22);
            this.toolStripMenuItem_Version.Text = "バージョン情報(&A)...";
            this.toolStripMenuItem_Version.Click += new System.EventHandler(this.toolStripMenuItem_Version_Click);
            // 
            // toolStripMenuItem_Test
            // 
            this.toolStripMenuItem_Test.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_test1,
            this.toolStripMenuItem_test2,
            this.toolStripMenuItem_test3,
            this.toolStripMenuItem_test4,
            this.toolStripMenuItem_test5,
            this.toolStripMenuItem_test6,
            this.toolStripMenuItem_test7,
            this.toolStripMenuItem_test8,
            this.toolStripMenuItem_test9,
            this.toolStripMenuItem_test10,
            this.toolStripMenuItem_test11,
            this.toolStripMenuItem_test12});
            this.toolStripMenuItem_Test.Name = "toolStripMenuItem_Test";
            this.toolStripMenuItem_Test.Size = new System.Drawing.Size(48, 22);
            this.toolStripMenuItem_Test.Text = "テスト";
            // 
            // toolStripMenuItem_test1
            // 
            this.toolStripMenuItem_test1.Name = "toolStripMenuItem_test1";
            this.toolStripMenuItem_test1.Size = new System.Drawing.Size(110, 22);
            this.toolStripMenuItem_test1.Text = "test1";
            this.toolStripMenuItem_test1.Click += new System.EventHandler(this.toolStripMenuItem_test1_Click);
            // 
            // toolStripMenuItem_test2
            // 
            this.toolStripMenuItem_test2.Name = "toolStripMenuItem_test2";
            this.toolStripMenuItem_test2.Size = new System.Drawing.Size(110, 22);
            this.toolStripMenuItem_test2.Text = "test2";
            this.toolStripMenuItem_test2.Click += new System.EventHandler(this.toolStripMenuItem_test2_Click);
            // 
            // toolStripMenuItem_test3
            // 
            this.toolStripMenuItem_test3.Name = "toolStripMenuItem_test3";
            this.toolStripMenuItem_test3.Size = new System.Drawing.Size(110, 22);
            this.toolStripMenuItem_test3.Text = "test3";
            this.toolStripMenuItem_test3.Click += new System.EventHandler(this.toolStripMenuItem_test3_Click);
            // 
            // toolStripMenuItem_test4
            // 
            this.toolStripMenuItem_test4.Name = "toolStripMenuItem_test4";
            this.toolStripMenuItem_test4.Size = new System.Drawing.Size(110, 22);
            this.toolStripMenuItem_test4.Text = "test4";
            this.toolStripMenuItem_test4.Click += new System.EventHandler(this.toolStripMenuItem_test4_Click);
            // 
            // toolStripMenuItem_test5
            // 
            this.toolStripMenuItem_test5.Name = "toolStripMenuItem_test5";
            this.toolStripMenuItem_test5.Size = new System.Drawing.Size(110, 22);
            this.toolStripMenuItem_test5.Text = "test5";
            this.toolStripMenuItem_test5.Click += new System.EventHandler(this.toolStripMenuItem_test5_Click);
            // 
            // toolStripMenuItem_test6
            // 
            this.toolStripMenuItem_test6.Name = "toolStripMenuItem_test6";
            this.toolStripMenuItem_test6.Size = new System.Drawing.Size(110, 22);
            this.toolStripMenuItem_test6.Text = "test6";
            this.toolStripMenuItem_test6.Click += new System.EventHandler(this.toolStripMenuItem_test6_Click);
            // 
            // toolStripMenuItem_test7
            // 
            this.toolStripMenuItem_test7.Name = "toolStripMenuItem_test7";
            this.toolStripMenuItem_test7.Size = new System.Drawing.Size(110, 22);
            this.toolStripMenuItem_test7.Text = "test7";
            this.toolStripMenuItem_test7.Click += new System.EventHandler(this.toolStripMenuItem_test7_Click);
            // 
            // toolStripMenuItem_test8
            // 
            this.toolStripMenuItem_test8.Name = "toolStripMenuItem_test8";
            this.toolStripMenuItem_test8.Size = new System.Drawing.Size(110, 22);
            this.toolStripMenuItem_test8.Text = "test8";
            this.toolStripMenuItem_test8.Click += new System.EventHandler(this.toolStripMenuItem_test8_Click);
            // 
            // toolStripMenuItem_test9
            // 
            this.toolStripMenuItem_test9.Name = "toolStripMenuItem_test9";
            this.toolStripMenuItem_test9.Size = new System.Drawing.Size(110, 22);
            this.toolStripMenuItem_test9.Text = "test9";
            this.toolStripMenuItem_test9.Click += new System.EventHandler(this.toolStripMenuItem_test9_Click);
            // 
            // toolStripMenuItem_test10
            // 
            this.toolStripMenuItem_test10.Name = "toolStripMenuItem_test10";
            this.toolStripMenuItem_test10.Size = new System.Drawing.Size(110, 22);
            this.toolStripMenuItem_test10.Text = "test10";
            this.toolStripMenuItem_test10.Click += new System.EventHandler(this.toolStripMenuItem_test10_Click);
            // 
            // toolStripMenuItem_test11
            // 
            this.toolStripMenuItem_test11.Name = "toolStripMenuItem_test11";
            this.toolStripMenuItem_test11.Size = new System.Drawing.Size(110, 22);
            this.toolStripMenuItem_test11.Text = "test11";
            this.toolStripMenuItem_test11.Click += new System.EventHandler(this.toolStripMenuItem_test11_Click);
            // 
            // toolStripMenuItem_test12
            // 
            this.toolStripMenuItem_test12.Name = "toolStripMenuItem_test12";
            this.toolStripMenuItem_test12.Size = new System.Drawing.Size(110, 22);
            this.toolStripMenuItem_test12.Text = "test12";
            this.toolStripMenuItem_test12.Click += new System.EventHandler(this.toolStripMenuItem_test12_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_New,
            this.toolStripButton_Open,
            this.toolStripButton_Save,
            this.toolStripButton_Print,
            this.toolStripButton_PrintPreview});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1264, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton_New
            // 
            this.toolStripButton_New.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_New.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_New.Name = "toolStripButton_New";
            this.toolStripButton_New.Size = new System.Drawing.Size(56, 22);
            this.toolStripButton_New.Text = "新規作成";
            this.toolStripButton_New.ToolTipText = "新規作成";
            this.toolStripButton_New.Click += new System.EventHandler(this.toolStripButton_New_Click);
            // 
            // toolStripButton_Open
            // 
            this.toolStripButton_Open.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Open.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Open.Name = "toolStripButton_Open";
            this.toolStripButton_Open.Size = new System.Drawing.Size(32, 22);
            this.toolStripButton_Open.Text = "開く";
            this.toolStripButton_Open.ToolTipText = "開く";
            this.toolStripButton_Open.Click += new System.EventHandler(this.toolStripButton_Open_Click);
            // 
            // toolStripButton_Save
            // 
            this.toolStripButton_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Save.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Save.Name = "toolStripButton_Save";
            this.toolStripButton_Save.Size = new System.Drawing.Size(68, 22);
            this.toolStripButton_Save.Text = "上書き保存";
            this.toolStripButton_Save.ToolTipText = "上書き保存";
            this.toolStripButton_Save.Click += new System.EventHandler(this.toolStripButton_Save_Click);
            // 
            // toolStripButton_Print
            // 
            this.toolStripButton_Print.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Print.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Print.Name = "toolStripButton_Print";
            this.toolStripButton_Print.Size = new System.Drawing.Size(32, 22);
            this.toolStripButton_Print.Text = "印刷";
            this.toolStripButton_Print.ToolTipText = "印刷";
            this.toolStripButton_Print.Click += new System.EventHandler(this.toolStripButton_Print_Click);
            // 
            // toolStripButton_PrintPreview
            // 
            this.toolStripButton_PrintPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_PrintPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_PrintPreview.Name = "toolStripButton_PrintPreview";
            this.toolStripButton_PrintPreview.Size = new System.Drawing.Size(92, 22);
            this.toolStripButton_PrintPreview.Text = "印刷プレビュー";
            this.toolStripButton_PrintPreview.ToolTipText = "印刷プレビュー";
            this.toolStripButton_PrintPreview.Click += new System.EventHandler(this.toolStripButton_PrintPreview_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Location = new System.Drawing.Point(0, 101);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.button_ColumnDelete);
            this.splitContainer2.Panel1.Controls.Add(this.button_ColumnAdd);
            this.splitContainer2.Panel1.Controls.Add(this.button_PrintSelect);
            this.splitContainer2.Panel1.Controls.Add(this.treeView1);
            this.splitContainer2.Panel1.Controls.Add(this.label27);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer2.Size = new System.Drawing.Size(1264, 720);
            this.splitContainer2.SplitterDistance = 120;
            this.splitContainer2.SplitterWidth = 4;
            this.splitContainer2.TabIndex = 3;
            // 
            // button_ColumnDelete
            // 
            this.button_ColumnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.button_ColumnDelete.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.button_ColumnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_ColumnDelete.Location = new System.Drawing.Point(3, 690);
            this.button_ColumnDelete.Name = "button_ColumnDelete";
            this.button_ColumnDelete.Size = new System.Drawing.Size(114, 28);
            this.button_ColumnDelete.TabIndex = 4;
            this.button_ColumnDelete.Text = "削除";
            this.button_ColumnDelete.UseVisualStyleBackColor = true;
            this.button_ColumnDelete.Click += new System.EventHandler(this.button_ColumnDelete_Click);
            // 
            // button_ColumnAdd
            // 
            this.button_ColumnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.button_ColumnAdd.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.button_ColumnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_ColumnAdd.Location = new System.Drawing.Point(3, 658);
            this.button_ColumnAdd.Name = "button_ColumnAdd";
            this.button_ColumnAdd.Size = new System.Drawing.Size(114, 28);
            this.button_ColumnAdd.TabIndex = 3;
            this.button_ColumnAdd.Text = "追加";
            this.button_ColumnAdd.UseVisualStyleBackColor = true;
            this.button_ColumnAdd.Click += new System.EventHandler(this.button_ColumnAdd_Click);
            // 
            // button_PrintSelect
            // 
            this.button_PrintSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.button_PrintSelect.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.button_PrintSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_PrintSelect.Location = new System.Drawing.Point(3, 626);
            this.button_PrintSelect.Name = "button_PrintSelect";
            this.button_PrintSelect.Size = new System.Drawing.Size(114, 28);
            this.button_PrintSelect.TabIndex = 2;
            this.button_PrintSelect.Text = "印刷選択";
            this.button_PrintSelect.UseVisualStyleBackColor = true;
            this.button_PrintSelect.Click += new System.EventHandler(this.button_PrintSelect_Click);
            // 
            // treeView1
            // 
            this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new System.Drawing.Point(3, 20);
            this.treeView1.Name = "treeView1";
            treeNode1.Name = "Node0";
            treeNode1.Text = "柱脚データ";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.treeView1.Size = new System.Drawing.Size(114, 600);
            this.treeView1.TabIndex = 1;
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            this.treeView1.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeSelect);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(3, 4);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(60, 12);
            this.label27.TabIndex = 0;
            this.label27.Text = "柱脚の選択";
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.splitContainer1);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer4.Panel2.Controls.Add(this.dataGridView_Ustress);
            this.splitContainer4.Panel2.Controls.Add(this.label33);
            this.splitContainer4.Panel2.Controls.Add(this.dataGridView_Qstress);
            this.splitContainer4.Panel2.Controls.Add(this.label34);
            this.splitContainer4.Panel2.Controls.Add(this.dataGridView_Stress);
            this.splitContainer4.Panel2.Controls.Add(this.label26);
            this.splitContainer4.Panel2.Controls.Add(this.groupBox12);
            this.splitContainer4.Panel2.Controls.Add(this.button_Ycurve);
            this.splitContainer4.Panel2.Controls.Add(this.button_Xcurve);
            this.splitContainer4.Panel2.Controls.Add(this.pictureBox_Curve);
            this.splitContainer4.Size = new System.Drawing.Size(1140, 720);
            this.splitContainer4.SplitterDistance = 392;
            this.splitContainer4.SplitterWidth = 4;
            this.splitContainer4.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.button_CommonCancell);
            this.splitContainer1.Panel1.Controls.Add(this.button_CommonOK);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox_Snow);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox10);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox3);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox4);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel1Collapsed = true;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer6);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox9);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox8);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox7);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox6);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox5);
            this.splitContainer1.Size = new System.Drawing.Size(392, 720);
            this.splitContainer1.SplitterDistance = 340;
            this.splitContainer1.SplitterWidth = 4;
            this.splitContainer1.TabIndex = 0;
            // 
            // button_CommonCancell
            // 
            this.button_CommonCancell.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.button_CommonCancell.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_CommonCancell.Location = new System.Drawing.Point(289, 307);
            this.button_CommonCancell.Name = "button_CommonCancell";
            this.button_CommonCancell.Size = new System.Drawing.Size(100, 28);
            this.button_CommonCancell.TabIndex = 6;
            this.button_CommonCancell.Text = "キャンセル";
            this.button_CommonCancell.UseVisualStyleBackColor = true;
            this.button_CommonCancell.Click += new System.EventHandler(this.button_CommonCancell_Click);
            // 
            // button_CommonOK
            // 
            this.button_CommonOK.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.button_CommonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_CommonOK.Location = new System.Drawing.Point(183, 307);
            this.button_CommonOK.Name = "button_CommonOK";
            this.button_CommonOK.Size = new System.Drawing.Size(100, 28);
            this.button_CommonOK.TabIndex = 5;
            this.button_CommonOK.Text = "OK";
            this.button_CommonOK.UseVisualStyleBackColor = true;
            this.button_CommonOK.Click += new System.EventHandler(this.button_CommonOK_Click);
            // 
            // groupBox_Snow
            // 
            this.groupBox_Snow.Controls.Add(this.radioButton_SnowL);
            this.groupBox_Snow.Controls.Add(this.radioButton_SnowN);
            this.groupBox_Snow.Location = new System.Drawing.Point(265, 217);
            this.groupBox_Snow.Name = "groupBox_Snow";
            this.groupBox_Snow.Size = new System.Drawing.Size(124, 84);
            this.groupBox_Snow.TabIndex = 4;
            this.groupBox_Snow.TabStop = false;
            this.groupBox_Snow.Text = "積雪区域";
            // 
            // radioButton_SnowL
            // 
            this.radioButton_SnowL.AutoSize = true;
            this.radioButton_SnowL.Location = new System.Drawing.Point(12, 48);
            this.radioButton_SnowL.Name = "radioButton_SnowL";
            this.radioButton_SnowL.Size = new System.Drawing.Size(66, 16);
            this.radioButton_SnowL.TabIndex = 1;
            this.radioButton_SnowL.TabStop = true;
            this.radioButton_SnowL.Text = "多雪区域";
            this.radioButton_SnowL.UseVisualStyleBackColor = true;
            // 
            // radioButton_SnowN
            // 
            this.radioButton_SnowN.AutoSize = true;
            this.radioButton_SnowN.Location = new System.Drawing.Point(12, 22);
            this.radioButton_SnowN.Name = "radioButton_SnowN";
            this.radioButton_SnowN.Size = new System.Drawing.Size(42, 16);
            this.radioButton_SnowN.TabIndex = 0;
            this.radioButton_SnowN.TabStop = true;
            this.radioButton_SnowN.Text = "一般";
            this.radioButton_SnowN.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.checkBox_ShortSnow);
            this.groupBox10.Controls.Add(this.checkBox_ShortWind);
            this.groupBox10.Controls.Add(this.checkBox_ShortEearth);
            this.groupBox10.Location = new System.Drawing.Point(137, 217);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(124, 84);
            this.groupBox10.TabIndex = 3;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "短期荷重";
            // 
            // checkBox_ShortSnow
            // 
            this.checkBox_ShortSnow.AutoSize = true;
            this.checkBox_ShortSnow.Location = new System.Drawing.Point(12, 60);
            this.checkBox_ShortSnow.Name = "checkBox_ShortSnow";
            this.checkBox_ShortSnow.Size = new System.Drawing.Size(54, 16);
            this.checkBox_ShortSnow.TabIndex = 2;
            this.checkBox_ShortSnow.Text = "積雪時";
            this.checkBox_ShortSnow.UseVisualStyleBackColor = true;
            // 
            // checkBox_ShortWind
            // 
            this.checkBox_ShortWind.AutoSize = true;
            this.checkBox_ShortWind.Location = new System.Drawing.Point(12, 40);
            this.checkBox_ShortWind.Name = "checkBox_ShortWind";
            this.checkBox_ShortWind.Size = new System.Drawing.Size(54, 16);
            this.checkBox_ShortWind.TabIndex = 1;
            this.checkBox_ShortWind.Text = "暴風時";
            this.checkBox_ShortWind.UseVisualStyleBackColor = true;
            // 
            // checkBox_ShortEearth
            // 
            this.checkBox_ShortEearth.AutoSize = true;
            this.checkBox_ShortEearth.Location = new System.Drawing.Point(12, 20);
            this.checkBox_ShortEearth.Name = "checkBox_ShortEearth";
            this.checkBox_ShortEearth.Size = new System.Drawing.Size(54, 16);
            this.checkBox_ShortEearth.TabIndex = 0;
            this.checkBox_ShortEearth.Text = "地震時";
            this.checkBox_ShortEearth.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.textBox_YEta);
            this.groupBox3.Controls.Add(this.label40);
            this.groupBox3.Controls.Add(this.textBox_XEta);
            this.groupBox3.Controls.Add(this.label41);
            this.groupBox3.Location = new System.Drawing.Point(3, 217);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(130, 84);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "割増係数 η";
            // 
            // textBox_YEta
            // 
            this.textBox_YEta.DataBindings.Add("Text", this.bindingSource_Common, "BrEtaY", true);
            this.textBox_YEta.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBox_YEta.Location = new System.Drawing.Point(60, 51);
            this.textBox_YEta.Name = "textBox_YEta";
            this.textBox_YEta.Size = new System.Drawing.Size(60, 19);
            this.textBox_YEta.TabIndex = 3;
            this.textBox_YEta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_YEta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ISDPForm.keypressChar);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(10, 54);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(30, 12);
            this.label40.TabIndex = 2;
            this.label40.Text = "Y方向";
            // 
            // textBox_XEta
            // 
            this.textBox_XEta.DataBindings.Add("Text", this.bindingSource_Common, "BrEtaX", true);
            this.textBox_XEta.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBox_XEta.Location = new System.Drawing.Point(60, 21);
            this.textBox_XEta.Name = "textBox_XEta";
            this.textBox_XEta.Size = new System.Drawing.Size(60, 19);
            this.textBox_XEta.TabIndex = 1;
            this.textBox_XEta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_XEta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ISDPForm.keypressChar);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(10, 24);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(30, 12);
            this.label41.TabIndex = 0;
            this.label41.Text = "X方向";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.textBox_Ybeta);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.textBox_Xbeta);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.textBox_Ygamma);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.textBox_Xgamma);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.panel_Route);
            this.groupBox4.Location = new System.Drawing.Point(3, 106);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(386, 108);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "設計ルート";
            // 
            // textBox_Ybeta
            // 
            this.textBox_Ybeta.DataBindings.Add("Text", this.bindingSource_Common, "BrBetY", true);
            this.textBox_Ybeta.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBox_Ybeta.Location = new System.Drawing.Point(306, 51);
            this.textBox_Ybeta.Name = "textBox_Ybeta";
            this.textBox_Ybeta.Size = new System.Drawing.Size(50, 19);
            this.textBox_Ybeta.TabIndex = 8;
            this.textBox_Ybeta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_Ybeta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ISDPForm.keypressChar);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(250, 54);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(42, 12);
            this.label7.TabIndex = 7;
            this.label7.Text = "β Y方向";
            // 
            // textBox_Xbeta
            // 
            this.textBox_Xbeta.DataBindings.Add("Text", this.bindingSource_Common, "BrBetX", true);
            this.textBox_Xbeta.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBox_Xbeta.Location = new System.Drawing.Point(306, 21);
            this.textBox_Xbeta.Name = "textBox_Xbeta";
            this.textBox_Xbeta.Size = new System.Drawing.Size(50, 19);
            this.textBox_Xbeta.TabIndex = 6;
            this.textBox_Xbeta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_Xbeta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ISDPForm.keypressChar);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(250, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 12);
            this.label6.TabIndex = 5;
            this.label6.Text = "β X方向";
            // 
            // textBox_Ygamma
            // 
            this.textBox_Ygamma.DataBindings.Add("Text", this.bindingSource_Common, "BpGamY", true);
            this.textBox_Ygamma.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBox_Ygamma.Location = new System.Drawing.Point(184, 51);
            this.textBox_Ygamma.Name = "textBox_Ygamma";
            this.textBox_Ygamma.Size = new System.Drawing.Size(50, 19);
            this.textBox_Ygamma.TabIndex = 4;
            this.textBox_Ygamma.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_Ygamma.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ISDPForm.keypressChar);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(128, 54);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 12);
            this.label5.TabIndex = 3;
            this.label5.Text = "γ Y方向";
            // 
            // textBox_Xgamma
            // 
            this.textBox_Xgamma.DataBindings.Add("Text", this.bindingSource_Common, "BpGamX", true);
            this.textBox_Xgamma.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBox_Xgamma.Location = new System.Drawing.Point(184, 21);
            this.textBox_Xgamma.Name = "textBox_Xgamma";
            this.textBox_Xgamma.Size = new System.Drawing.Size(50, 19);
            this.textBox_Xgamma.TabIndex = 2;
            this.textBox_Xgamma.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_Xgamma.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ISDPForm.keypressChar);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(128, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "γ X方向";
            // 
            // panel_Route
            // 
            this.panel_Route.Controls.Add(this.radioButton_Route3);
            this.panel_Route.Controls.Add(this.radioButton_Route2);
            this.panel_Route.Controls.Add(this.radioButton_Route12);
            this.panel_Route.Controls.Add(this.radioButton_Route1);
            this.panel_Route.Location = new System.Drawing.Point(8, 18);
            this.panel_Route.Name = "panel_Route";
            this.panel_Route.Size = new System.Drawing.Size(110, 84);
            this.panel_Route.TabIndex = 0;
            // 
            // radioButton_Route3
            // 
            this.radioButton_Route3.AutoSize = true;
            this.radioButton_Route3.Location = new System.Drawing.Point(3, 63);
            this.radioButton_Route3.Name = "radioButton_Route3";
            this.radioButton_Route3.Size = new System.Drawing.Size(60, 16);
            this.radioButton_Route3.TabIndex = 3;
            this.radioButton_Route3.TabStop = true;
            this.radioButton_Route3.Text = "ルート3";
            this.radioButton_Route3.UseVisualStyleBackColor = true;
            this.radioButton_Route3.CheckedChanged += new System.EventHandler(this.radioButton_Route3_CheckedChanged);
            // 
            // radioButton_Route2
            // 
            this.radioButton_Route2.AutoSize = true;
            this.radioButton_Route2.Location = new System.Drawing.Point(3, 43);
            this.radioButton_Route2.Name = "radioButton_Route2";
            this.radioButton_Route2.Size = new System.Drawing.Size(60, 16);
            this.radioButton_Route2.TabIndex = 2;
            this.radioButton_Route2.TabStop = true;
            this.radioButton_Route2.Text = "ルート2";
            this.radioButton_Route2.UseVisualStyleBackColor = true;
            this.radioButton_Route2.CheckedChanged += new System.EventHandler(this.radioButton_Route2_CheckedChanged);
            // 
            // radioButton_Route12
            // 
            this.radioButton_Route12.AutoSize = true;
            this.radioButton_Route12.Location = new System.Drawing.Point(3, 23);
            this.radioButton_Route12.Name = "radioButton_Route12";
            this.radioButton_Route12.Size = new System.Drawing.Size(72, 16);
            this.radioButton_Route12.TabIndex = 1;
            this.radioButton_Route12.TabStop = true;
            this.radioButton_Route12.Text = "ルート1-2";
            this.radioButton_Route12.UseVisualStyleBackColor = true;
            this.radioButton_Route12.CheckedChanged += new System.EventHandler(this.radioButton_Route12_CheckedChanged);
            // 
            // radioButton_Route1
            // 
            this.radioButton_Route1.AutoSize = true;
            this.radioButton_Route1.Location = new System.Drawing.Point(3, 3);
            this.radioButton_Route1.Name = "radioButton_Route1";
            this.radioButton_Route1.Size = new System.Drawing.Size(72, 16);
            this.radioButton_Route1.TabIndex = 0;
            this.radioButton_Route1.TabStop = true;
            this.radioButton_Route1.Text = "ルート1-1";
            this.radioButton_Route1.UseVisualStyleBackColor = true;
            this.radioButton_Route1.CheckedChanged += new System.EventHandler(this.radioButton_Route1_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBox_Person);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.textBox_Company);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textBox_Project);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(386, 100);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "物件情報";
            // 
            // textBox_Person
            // 
            this.textBox_Person.DataBindings.Add("Text", this.bindingSource_Common, "Name", true);
            this.textBox_Person.Location = new System.Drawing.Point(76, 73);
            this.textBox_Person.Name = "textBox_Person";
            this.textBox_Person.Size = new System.Drawing.Size(300, 19);
            this.textBox_Person.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "担当者名";
            // 
            // textBox_Company
            // 
            this.textBox_Company.DataBindings.Add("Text", this.bindingSource_Common, "Company", true);
            this.textBox_Company.Location = new System.Drawing.Point(76, 47);
            this.textBox_Company.Name = "textBox_Company";
            this.textBox_Company.Size = new System.Drawing.Size(300, 19);
            this.textBox_Company.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "会社名";
            // 
            // textBox_Project
            // 
            this.textBox_Project.DataBindings.Add("Text", this.bindingSource_Common, "Title", true);
            this.textBox_Project.Location = new System.Drawing.Point(76, 21);
            this.textBox_Project.Name = "textBox_Project";
            this.textBox_Project.Size = new System.Drawing.Size(300, 19);
            this.textBox_Project.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "物件名称";
            // 
            // splitContainer6
            // 
            this.splitContainer6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer6.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer6.Location = new System.Drawing.Point(3, 322);
            this.splitContainer6.Name = "splitContainer6";
            this.splitContainer6.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer6.Panel1
            // 
            this.splitContainer6.Panel1.Controls.Add(this.label32);
            this.splitContainer6.Panel1.Controls.Add(this.label31);
            this.splitContainer6.Panel1.Controls.Add(this.label36);
            this.splitContainer6.Panel1.Controls.Add(this.button_SlabXYCancell);
            this.splitContainer6.Panel1.Controls.Add(this.button_SlabXYOK);
            this.splitContainer6.Panel1.Controls.Add(this.label30);
            this.splitContainer6.Panel1.Controls.Add(this.label29);
            this.splitContainer6.Panel1.Controls.Add(this.shapeContainer1);
            this.splitContainer6.Panel1.Controls.Add(this.panel_SlabXY);
            this.splitContainer6.Panel1.Controls.Add(this.label28);
            // 
            // splitContainer6.Panel2
            // 
            this.splitContainer6.Panel2.Controls.Add(this.dataGridView_Design);
            this.splitContainer6.Panel2.Controls.Add(this.label25);
            this.splitContainer6.Size = new System.Drawing.Size(386, 397);
            this.splitContainer6.SplitterDistance = 180;
            this.splitContainer6.SplitterWidth = 4;
            this.splitContainer6.TabIndex = 6;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(206, 160);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(108, 12);
            this.label32.TabIndex = 9;
            this.label32.Text = "線：スラブのある側";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(160, 160);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(36, 12);
            this.label31.TabIndex = 8;
            this.label31.Text = "□：柱";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(6, 160);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(144, 12);
            this.label36.TabIndex = 7;
            this.label36.Text = "なし：スラブを考慮しない";
            // 
            // button_SlabXYCancell
            // 
            this.button_SlabXYCancell.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.button_SlabXYCancell.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_SlabXYCancell.Location = new System.Drawing.Point(272, 128);
            this.button_SlabXYCancell.Name = "button_SlabXYCancell";
            this.button_SlabXYCancell.Size = new System.Drawing.Size(100, 26);
            this.button_SlabXYCancell.TabIndex = 6;
            this.button_SlabXYCancell.Text = "キャンセル";
            this.button_SlabXYCancell.UseVisualStyleBackColor = true;
            this.button_SlabXYCancell.Click += new System.EventHandler(this.button_SlabXYCancell_Click);
            // 
            // button_SlabXYOK
            // 
            this.button_SlabXYOK.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.button_SlabXYOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_SlabXYOK.Location = new System.Drawing.Point(272, 98);
            this.button_SlabXYOK.Name = "button_SlabXYOK";
            this.button_SlabXYOK.Size = new System.Drawing.Size(100, 26);
            this.button_SlabXYOK.TabIndex = 5;
            this.button_SlabXYOK.Text = "OK";
            this.button_SlabXYOK.UseVisualStyleBackColor = true;
            this.button_SlabXYOK.Click += new System.EventHandler(this.button_SlabXYOK_Click);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(184, 14);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(6, 12);
            this.label30.TabIndex = 4;
            this.label30.Text = "Y";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(242, 74);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(6, 12);
            this.label29.TabIndex = 3;
            this.label29.Text = "X";
            // 
            // shapeContainer1
            // 
            this.shapeContainer1.Location = new System.Drawing.Point(140, 30);
            this.shapeContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.lineShape_X3,
            this.lineShape_X1,
            this.lineShape_X2,
            this.lineShape_Y,
            this.lineShape_X,
            this.rectangleShape2,
            this.lineShape_Y3,
            this.lineShape_Y2,
            this.lineShape_Y1});
            this.shapeContainer1.Size = new System.Drawing.Size(100, 100);
            this.shapeContainer1.TabIndex = 2;
            this.shapeContainer1.TabStop = false;
            // 
            // lineShape_X3
            // 
            this.lineShape_X3.BorderWidth = 2;
            this.lineShape_X3.Name = "lineShape_X3";
            this.lineShape_X3.X1 = 4;
            this.lineShape_X3.X2 = 40;
            this.lineShape_X3.Y1 = 50;
            this.lineShape_X3.Y2 = 50;
            // 
            // lineShape_X1
            // 
            this.lineShape_X1.BorderWidth = 2;
            this.lineShape_X1.Name = "lineShape_X1";
            this.lineShape_X1.X1 = 96;
            this.lineShape_X1.X2 = 89;
            this.lineShape_X1.Y1 = 50;
            this.lineShape_X1.Y2 = 46;
            // 
            // lineShape_X2
            // 
            this.lineShape_X2.BorderWidth = 2;
            this.lineShape_X2.Name = "lineShape_X2";
            this.lineShape_X2.X1 = 96;
            this.lineShape_X2.X2 = 89;
            this.lineShape_X2.Y1 = 50;
            this.lineShape_X2.Y2 = 54;
            // 
            // lineShape_Y
            // 
            this.lineShape_Y.BorderWidth = 2;
            this.lineShape_Y.Name = "lineShape_Y";
            this.lineShape_Y.X1 = 50;
            this.lineShape_Y.X2 = 50;
            this.lineShape_Y.Y1 = 40;
            this.lineShape_Y.Y2 = 4;
            // 
            // lineShape_X
            // 
            this.lineShape_X.BorderWidth = 2;
            this.lineShape_X.Name = "lineShape_X";
            this.lineShape_X.X1 = 60;
            this.lineShape_X.X2 = 96;
            this.lineShape_X.Y1 = 50;
            this.lineShape_X.Y2 = 50;
            // 
            // rectangleShape2
            // 
            this.rectangleShape2.BorderColor = System.Drawing.Color.Maroon;
            this.rectangleShape2.BorderWidth = 2;
            this.rectangleShape2.Location = new System.Drawing.Point(40, 40);
            this.rectangleShape2.Name = "rectangleShape2";
            this.rectangleShape2.Size = new System.Drawing.Size(20, 20);
            // 
            // lineShape_Y3
            // 
            this.lineShape_Y3.BorderWidth = 2;
            this.lineShape_Y3.Name = "lineShape_Y3";
            this.lineShape_Y3.X1 = 50;
            this.lineShape_Y3.X2 = 50;
            this.lineShape_Y3.Y1 = 60;
            this.lineShape_Y3.Y2 = 96;
            // 
            // lineShape_Y2
            // 
            this.lineShape_Y2.BorderWidth = 2;
            this.lineShape_Y2.Name = "lineShape_Y2";
            this.lineShape_Y2.X1 = 50;
            this.lineShape_Y2.X2 = 54;
            this.lineShape_Y2.Y1 = 4;
            this.lineShape_Y2.Y2 = 11;
            // 
            // lineShape_Y1
            // 
            this.lineShape_Y1.BorderWidth = 2;
            this.lineShape_Y1.Name = "lineShape_Y1";
            this.lineShape_Y1.X1 = 50;
            this.lineShape_Y1.X2 = 46;
            this.lineShape_Y1.Y1 = 4;
            this.lineShape_Y1.Y2 = 11;
            // 
            // panel_SlabXY
            // 
            this.panel_SlabXY.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_SlabXY.Controls.Add(this.radioButton_xy0);
            this.panel_SlabXY.Controls.Add(this.radioButton_xy9);
            this.panel_SlabXY.Controls.Add(this.radioButton_xy6);
            this.panel_SlabXY.Controls.Add(this.radioButton_xy3);
            this.panel_SlabXY.Controls.Add(this.radioButton_xy8);
            this.panel_SlabXY.Controls.Add(this.radioButton_xy5);
            this.panel_SlabXY.Controls.Add(this.radioButton_xy2);
            this.panel_SlabXY.Controls.Add(this.radioButton_xy7);
            this.panel_SlabXY.Controls.Add(this.radioButton_xy4);
            this.panel_SlabXY.Controls.Add(this.radioButton_xy1);
            this.panel_SlabXY.Location = new System.Drawing.Point(6, 26);
            this.panel_SlabXY.Name = "panel_SlabXY";
            this.panel_SlabXY.Size = new System.Drawing.Size(126, 128);
            this.panel_SlabXY.TabIndex = 1;
            // 
            // radioButton_xy0
            // 
            this.radioButton_xy0.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton_xy0.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.radioButton_xy0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton_xy0.Location = new System.Drawing.Point(3, 95);
            this.radioButton_xy0.Name = "radioButton_xy0";
            this.radioButton_xy0.Size = new System.Drawing.Size(118, 26);
            this.radioButton_xy0.TabIndex = 9;
            this.radioButton_xy0.TabStop = true;
            this.radioButton_xy0.Text = "なし";
            this.radioButton_xy0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton_xy0.UseVisualStyleBackColor = false;
            this.radioButton_xy0.CheckedChanged += new System.EventHandler(this.radioButton_xy0_CheckedChanged);
            // 
            // radioButton_xy9
            // 
            this.radioButton_xy9.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton_xy9.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.radioButton_xy9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton_xy9.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButton_xy9.Location = new System.Drawing.Point(83, 63);
            this.radioButton_xy9.Name = "radioButton_xy9";
            this.radioButton_xy9.Size = new System.Drawing.Size(38, 28);
            this.radioButton_xy9.TabIndex = 8;
            this.radioButton_xy9.TabStop = true;
            this.radioButton_xy9.Text = "┘";
            this.radioButton_xy9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton_xy9.UseVisualStyleBackColor = false;
            this.radioButton_xy9.CheckedChanged += new System.EventHandler(this.radioButton_xy9_CheckedChanged);
            // 
            // radioButton_xy6
            // 
            this.radioButton_xy6.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton_xy6.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.radioButton_xy6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton_xy6.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButton_xy6.Location = new System.Drawing.Point(43, 63);
            this.radioButton_xy6.Name = "radioButton_xy6";
            this.radioButton_xy6.Size = new System.Drawing.Size(38, 28);
            this.radioButton_xy6.TabIndex = 7;
            this.radioButton_xy6.TabStop = true;
            this.radioButton_xy6.Text = "┴";
            this.radioButton_xy6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton_xy6.UseVisualStyleBackColor = false;
            this.radioButton_xy6.CheckedChanged += new System.EventHandler(this.radioButton_xy6_CheckedChanged);
            // 
            // radioButton_xy3
            // 
            this.radioButton_xy3.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton_xy3.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.radioButton_xy3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton_xy3.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButton_xy3.Location = new System.Drawing.Point(3, 63);
            this.radioButton_xy3.Name = "radioButton_xy3";
            this.radioButton_xy3.Size = new System.Drawing.Size(38, 28);
            this.radioButton_xy3.TabIndex = 6;
            this.radioButton_xy3.TabStop = true;
            this.radioButton_xy3.Text = "└";
            this.radioButton_xy3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton_xy3.UseVisualStyleBackColor = false;
            this.radioButton_xy3.CheckedChanged += new System.EventHandler(this.radioButton_xy3_CheckedChanged);
            // 
            // radioButton_xy8
            // 
            this.radioButton_xy8.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton_xy8.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.radioButton_xy8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton_xy8.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButton_xy8.Location = new System.Drawing.Point(83, 33);
            this.radioButton_xy8.Name = "radioButton_xy8";
            this.radioButton_xy8.Size = new System.Drawing.Size(38, 28);
            this.radioButton_xy8.TabIndex = 5;
            this.radioButton_xy8.TabStop = true;
            this.radioButton_xy8.Text = "┤";
            this.radioButton_xy8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton_xy8.UseVisualStyleBackColor = false;
            this.radioButton_xy8.CheckedChanged += new System.EventHandler(this.radioButton_xy8_CheckedChanged);
            // 
            // radioButton_xy5
            // 
            this.radioButton_xy5.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton_xy5.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.radioButton_xy5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton_xy5.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButton_xy5.Location = new System.Drawing.Point(43, 33);
            this.radioButton_xy5.Name = "radioButton_xy5";
            this.radioButton_xy5.Size = new System.Drawing.Size(38, 28);
            this.radioButton_xy5.TabIndex = 4;
            this.radioButton_xy5.TabStop = true;
            this.radioButton_xy5.Text = "┼";
            this.radioButton_xy5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton_xy5.UseVisualStyleBackColor = false;
            this.radioButton_xy5.CheckedChanged += new System.EventHandler(this.radioButton_xy5_CheckedChanged);
            // 
            // radioButton_xy2
            // 
            this.radioButton_xy2.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton_xy2.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.radioButton_xy2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton_xy2.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButton_xy2.Location = new System.Drawing.Point(3, 33);
            this.radioButton_xy2.Name = "radioButton_xy2";
            this.radioButton_xy2.Size = new System.Drawing.Size(38, 28);
            this.radioButton_xy2.TabIndex = 3;
            this.radioButton_xy2.TabStop = true;
            this.radioButton_xy2.Text = "├";
            this.radioButton_xy2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton_xy2.UseVisualStyleBackColor = false;
            this.radioButton_xy2.CheckedChanged += new System.EventHandler(this.radioButton_xy2_CheckedChanged);
            // 
            // radioButton_xy7
            // 
            this.radioButton_xy7.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton_xy7.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.radioButton_xy7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton_xy7.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButton_xy7.Location = new System.Drawing.Point(83, 3);
            this.radioButton_xy7.Name = "radioButton_xy7";
            this.radioButton_xy7.Size = new System.Drawing.Size(38, 28);
            this.radioButton_xy7.TabIndex = 2;
            this.radioButton_xy7.TabStop = true;
            this.radioButton_xy7.Text = "┐";
            this.radioButton_xy7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton_xy7.UseVisualStyleBackColor = false;
            this.radioButton_xy7.CheckedChanged += new System.EventHandler(this.radioButton_xy7_CheckedChanged);
            // 
            // radioButton_xy4
            // 
            this.radioButton_xy4.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton_xy4.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.radioButton_xy4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton_xy4.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButton_xy4.Location = new System.Drawing.Point(43, 3);
            this.radioButton_xy4.Name = "radioButton_xy4";
            this.radioButton_xy4.Size = new System.Drawing.Size(38, 28);
            this.radioButton_xy4.TabIndex = 1;
            this.radioButton_xy4.TabStop = true;
            this.radioButton_xy4.Text = "┬";
            this.radioButton_xy4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton_xy4.UseVisualStyleBackColor = false;
            this.radioButton_xy4.CheckedChanged += new System.EventHandler(this.radioButton_xy4_CheckedChanged);
            // 
            // radioButton_xy1
            // 
            this.radioButton_xy1.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton_xy1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.radioButton_xy1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radioButton_xy1.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.radioButton_xy1.Location = new System.Drawing.Point(3, 3);
            this.radioButton_xy1.Name = "radioButton_xy1";
            this.radioButton_xy1.Size = new System.Drawing.Size(38, 28);
            this.radioButton_xy1.TabIndex = 0;
            this.radioButton_xy1.TabStop = true;
            this.radioButton_xy1.Text = "┌";
            this.radioButton_xy1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radioButton_xy1.UseVisualStyleBackColor = false;
            this.radioButton_xy1.CheckedChanged += new System.EventHandler(this.radioButton_xy1_CheckedChanged);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(6, 6);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(120, 12);
            this.label28.TabIndex = 0;
            this.label28.Text = "スラブの取り付く方向";
            // 
            // dataGridView_Design
            // 
            this.dataGridView_Design.AllowUserToAddRows = false;
            this.dataGridView_Design.AllowUserToDeleteRows = false;
            this.dataGridView_Design.AllowUserToResizeRows = false;
            this.dataGridView_Design.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_Design.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView_Design.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Design.Location = new System.Drawing.Point(0, 19);
            this.dataGridView_Design.MultiSelect = false;
            this.dataGridView_Design.Name = "dataGridView_Design";
            this.dataGridView_Design.RowHeadersVisible = false;
            this.dataGridView_Design.RowTemplate.Height = 21;
            this.dataGridView_Design.Size = new System.Drawing.Size(386, 194);
            this.dataGridView_Design.TabIndex = 1;
            this.dataGridView_Design.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_Design_CellEndEdit);
            this.dataGridView_Design.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView_Design_EditingControlShowing);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(0, 3);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(108, 12);
            this.label25.TabIndex = 0;
            this.label25.Text = "設計用応力（入力）";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label_SlabY);
            this.groupBox9.Controls.Add(this.label37);
            this.groupBox9.Controls.Add(this.label_SlabX);
            this.groupBox9.Controls.Add(this.label15);
            this.groupBox9.Controls.Add(this.button_SlbXY);
            this.groupBox9.Controls.Add(this.textBox_mortar);
            this.groupBox9.Controls.Add(this.label16);
            this.groupBox9.Controls.Add(this.textBox_SlabFc);
            this.groupBox9.Controls.Add(this.label11);
            this.groupBox9.Controls.Add(this.textBox_hs);
            this.groupBox9.Controls.Add(this.label14);
            this.groupBox9.Location = new System.Drawing.Point(3, 243);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(386, 76);
            this.groupBox9.TabIndex = 5;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "スラブ";
            // 
            // label_SlabY
            // 
            this.label_SlabY.AutoSize = true;
            this.label_SlabY.Location = new System.Drawing.Point(236, 51);
            this.label_SlabY.Name = "label_SlabY";
            this.label_SlabY.Size = new System.Drawing.Size(60, 12);
            this.label_SlabY.TabIndex = 10;
            this.label_SlabY.Text = "考慮しない";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(184, 51);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(42, 12);
            this.label37.TabIndex = 9;
            this.label37.Text = "Y方向：";
            // 
            // label_SlabX
            // 
            this.label_SlabX.AutoSize = true;
            this.label_SlabX.Location = new System.Drawing.Point(60, 51);
            this.label_SlabX.Name = "label_SlabX";
            this.label_SlabX.Size = new System.Drawing.Size(60, 12);
            this.label_SlabX.TabIndex = 8;
            this.label_SlabX.Text = "考慮しない";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 51);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(42, 12);
            this.label15.TabIndex = 7;
            this.label15.Text = "X方向：";
            // 
            // button_SlbXY
            // 
            this.button_SlbXY.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.button_SlbXY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_SlbXY.Location = new System.Drawing.Point(280, 17);
            this.button_SlbXY.Name = "button_SlbXY";
            this.button_SlbXY.Size = new System.Drawing.Size(98, 25);
            this.button_SlbXY.TabIndex = 6;
            this.button_SlbXY.Text = "スラブ方向";
            this.button_SlbXY.UseVisualStyleBackColor = true;
            this.button_SlbXY.Click += new System.EventHandler(this.button_SlbXY_Click);
            // 
            // textBox_mortar
            // 
            this.textBox_mortar.DataBindings.Add("Text", this.bindingSource_Column, "Mortar", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.textBox_mortar.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBox_mortar.Location = new System.Drawing.Point(222, 19);
            this.textBox_mortar.Name = "textBox_mortar";
            this.textBox_mortar.Size = new System.Drawing.Size(50, 19);
            this.textBox_mortar.TabIndex = 5;
            this.textBox_mortar.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_mortar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_mortar_KeyDown);
            this.textBox_mortar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_mortar_KeyPress);
            this.textBox_mortar.Leave += new System.EventHandler(this.textBox_mortar_Leave);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(168, 23);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(48, 12);
            this.label16.TabIndex = 4;
            this.label16.Text = "モルタル";
            // 
            // textBox_SlabFc
            // 
            this.textBox_SlabFc.DataBindings.Add("Text", this.bindingSource_Column, "SlabFc", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.textBox_SlabFc.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBox_SlabFc.Location = new System.Drawing.Point(110, 19);
            this.textBox_SlabFc.Name = "textBox_SlabFc";
            this.textBox_SlabFc.Size = new System.Drawing.Size(50, 19);
            this.textBox_SlabFc.TabIndex = 3;
            this.textBox_SlabFc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_SlabFc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_SlabFc_KeyDown);
            this.textBox_SlabFc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_SlabFc_KeyPress);
            this.textBox_SlabFc.Leave += new System.EventHandler(this.textBox_SlabFc_Leave);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(88, 23);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(12, 12);
            this.label11.TabIndex = 2;
            this.label11.Text = "Fc";
            // 
            // textBox_hs
            // 
            this.textBox_hs.DataBindings.Add("Text", this.bindingSource_Column, "SlabHs", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.textBox_hs.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBox_hs.Location = new System.Drawing.Point(30, 19);
            this.textBox_hs.Name = "textBox_hs";
            this.textBox_hs.Size = new System.Drawing.Size(50, 19);
            this.textBox_hs.TabIndex = 1;
            this.textBox_hs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_hs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_hs_KeyDown);
            this.textBox_hs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_hs_KeyPress);
            this.textBox_hs.Leave += new System.EventHandler(this.textBox_hs_Leave);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 23);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(12, 12);
            this.label14.TabIndex = 0;
            this.label14.Text = "hs";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.button_TelriLixBind);
            this.groupBox8.Controls.Add(this.comboBox_TelriLix);
            this.groupBox8.Location = new System.Drawing.Point(157, 190);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(232, 50);
            this.groupBox8.TabIndex = 4;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "柱脚";
            // 
            // button_TelriLixBind
            // 
            this.button_TelriLixBind.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.button_TelriLixBind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_TelriLixBind.Location = new System.Drawing.Point(164, 17);
            this.button_TelriLixBind.Name = "button_TelriLixBind";
            this.button_TelriLixBind.Size = new System.Drawing.Size(60, 25);
            this.button_TelriLixBind.TabIndex = 1;
            this.button_TelriLixBind.Text = "結合";
            this.button_TelriLixBind.UseVisualStyleBackColor = true;
            this.button_TelriLixBind.Click += new System.EventHandler(this.button_TelriLixBind_Click);
            // 
            // comboBox_TelriLix
            // 
            this.comboBox_TelriLix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TelriLix.FormattingEnabled = true;
            this.comboBox_TelriLix.Location = new System.Drawing.Point(8, 19);
            this.comboBox_TelriLix.Name = "comboBox_TelriLix";
            this.comboBox_TelriLix.Size = new System.Drawing.Size(150, 20);
            this.comboBox_TelriLix.TabIndex = 0;
            this.comboBox_TelriLix.SelectedIndexChanged += new System.EventHandler(this.comboBox_TelriLix_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label38);
            this.groupBox2.Controls.Add(this.textBox_Mcon);
            this.groupBox2.Controls.Add(this.label39);
            this.groupBox2.Location = new System.Drawing.Point(3, 190);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(150, 50);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "基礎コンクリート";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(96, 23);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(30, 12);
            this.label38.TabIndex = 2;
            this.label38.Text = "N/mm²";
            // 
            // textBox_Mcon
            // 
            this.textBox_Mcon.DataBindings.Add("Text", this.bindingSource_Column, "Mcon", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.textBox_Mcon.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBox_Mcon.Location = new System.Drawing.Point(32, 19);
            this.textBox_Mcon.Name = "textBox_Mcon";
            this.textBox_Mcon.Size = new System.Drawing.Size(60, 19);
            this.textBox_Mcon.TabIndex = 1;
            this.textBox_Mcon.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_Mcon.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Mcon_KeyDown);
            this.textBox_Mcon.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_Mcon_KeyPress);
            this.textBox_Mcon.Leave += new System.EventHandler(this.textBox_Mcon_Leave);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(8, 23);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(12, 12);
            this.label39.TabIndex = 0;
            this.label39.Text = "Fc";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.textBox_FcCFT);
            this.groupBox7.Controls.Add(this.label13);
            this.groupBox7.Controls.Add(this.comboBox_CSize);
            this.groupBox7.Controls.Add(this.label12);
            this.groupBox7.Controls.Add(this.checkBox_CFT);
            this.groupBox7.Controls.Add(this.comboBox_McstName);
            this.groupBox7.Controls.Add(this.label42);
            this.groupBox7.Controls.Add(this.comboBox_SteelF);
            this.groupBox7.Controls.Add(this.label10);
            this.groupBox7.Location = new System.Drawing.Point(3, 109);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(386, 78);
            this.groupBox7.TabIndex = 2;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "鋼材";
            // 
            // textBox_FcCFT
            // 
            this.textBox_FcCFT.DataBindings.Add("Text", this.bindingSource_Column, "MconCFT", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.textBox_FcCFT.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBox_FcCFT.Location = new System.Drawing.Point(306, 47);
            this.textBox_FcCFT.Name = "textBox_FcCFT";
            this.textBox_FcCFT.Size = new System.Drawing.Size(60, 19);
            this.textBox_FcCFT.TabIndex = 8;
            this.textBox_FcCFT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_FcCFT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_FcCFT_KeyDown);
            this.textBox_FcCFT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_FcCFT_KeyPress);
            this.textBox_FcCFT.Leave += new System.EventHandler(this.textBox_FcCFT_Leave);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(284, 51);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(12, 12);
            this.label13.TabIndex = 7;
            this.label13.Text = "Fc";
            // 
            // comboBox_CSize
            // 
            this.comboBox_CSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_CSize.FormattingEnabled = true;
            this.comboBox_CSize.Location = new System.Drawing.Point(50, 47);
            this.comboBox_CSize.Name = "comboBox_CSize";
            this.comboBox_CSize.Size = new System.Drawing.Size(224, 20);
            this.comboBox_CSize.TabIndex = 6;
            this.comboBox_CSize.SelectedIndexChanged += new System.EventHandler(this.comboBox_CSize_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 51);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(36, 12);
            this.label12.TabIndex = 5;
            this.label12.Text = "サイズ";
            // 
            // checkBox_CFT
            // 
            this.checkBox_CFT.AutoSize = true;
            this.checkBox_CFT.Location = new System.Drawing.Point(284, 21);
            this.checkBox_CFT.Name = "checkBox_CFT";
            this.checkBox_CFT.Size = new System.Drawing.Size(36, 16);
            this.checkBox_CFT.TabIndex = 4;
            this.checkBox_CFT.Text = "CFT";
            this.checkBox_CFT.UseVisualStyleBackColor = true;
            this.checkBox_CFT.CheckedChanged += new System.EventHandler(this.checkBox_CFT_CheckedChanged);
            // 
            // comboBox_McstName
            // 
            this.comboBox_McstName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_McstName.FormattingEnabled = true;
            this.comboBox_McstName.Location = new System.Drawing.Point(158, 19);
            this.comboBox_McstName.Name = "comboBox_McstName";
            this.comboBox_McstName.Size = new System.Drawing.Size(116, 20);
            this.comboBox_McstName.TabIndex = 3;
            this.comboBox_McstName.SelectedIndexChanged += new System.EventHandler(this.comboBox_McstName_SelectedIndexChanged);
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(122, 23);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(24, 12);
            this.label42.TabIndex = 2;
            this.label42.Text = "鋼種";
            // 
            // comboBox_SteelF
            // 
            this.comboBox_SteelF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SteelF.FormattingEnabled = true;
            this.comboBox_SteelF.Location = new System.Drawing.Point(44, 19);
            this.comboBox_SteelF.Name = "comboBox_SteelF";
            this.comboBox_SteelF.Size = new System.Drawing.Size(70, 20);
            this.comboBox_SteelF.TabIndex = 1;
            this.comboBox_SteelF.SelectedIndexChanged += new System.EventHandler(this.comboBox_SteelF_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 23);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(18, 12);
            this.label10.TabIndex = 0;
            this.label10.Text = "F値";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.checkBox_Brace);
            this.groupBox6.Controls.Add(this.comboBox_Ctype);
            this.groupBox6.Controls.Add(this.comboBox_hinge);
            this.groupBox6.Location = new System.Drawing.Point(3, 56);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(386, 50);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "柱脚形式・柱形状";
            // 
            // checkBox_Brace
            // 
            this.checkBox_Brace.AutoSize = true;
            this.checkBox_Brace.Location = new System.Drawing.Point(284, 21);
            this.checkBox_Brace.Name = "checkBox_Brace";
            this.checkBox_Brace.Size = new System.Drawing.Size(90, 16);
            this.checkBox_Brace.TabIndex = 2;
            this.checkBox_Brace.Text = "ブレースあり";
            this.checkBox_Brace.UseVisualStyleBackColor = true;
            this.checkBox_Brace.CheckedChanged += new System.EventHandler(this.checkBox_Brace_CheckedChanged);
            // 
            // comboBox_Ctype
            // 
            this.comboBox_Ctype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Ctype.FormattingEnabled = true;
            this.comboBox_Ctype.Items.AddRange(new object[] {
            "角形鋼管",
            "円形鋼管",
            "H形鋼 Y方向強軸",
            "H形鋼 X方向強軸"});
            this.comboBox_Ctype.Location = new System.Drawing.Point(114, 19);
            this.comboBox_Ctype.Name = "comboBox_Ctype";
            this.comboBox_Ctype.Size = new System.Drawing.Size(160, 20);
            this.comboBox_Ctype.TabIndex = 1;
            this.comboBox_Ctype.SelectedIndexChanged += new System.EventHandler(this.comboBox_Ctype_SelectedIndexChanged);
            // 
            // comboBox_hinge
            // 
            this.comboBox_hinge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_hinge.FormattingEnabled = true;
            this.comboBox_hinge.Items.AddRange(new object[] {
            "全塑性型",
            "ヒンジ型"});
            this.comboBox_hinge.Location = new System.Drawing.Point(8, 19);
            this.comboBox_hinge.Name = "comboBox_hinge";
            this.comboBox_hinge.Size = new System.Drawing.Size(100, 20);
            this.comboBox_hinge.TabIndex = 0;
            this.comboBox_hinge.SelectedIndexChanged += new System.EventHandler(this.comboBox_hinge_SelectedIndexChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.button_ClmAxis);
            this.groupBox5.Controls.Add(this.textBox_Yaxis);
            this.groupBox5.Controls.Add(this.label9);
            this.groupBox5.Controls.Add(this.textBox_Xaxis);
            this.groupBox5.Controls.Add(this.label8);
            this.groupBox5.Controls.Add(this.textBoxSteelName);
            this.groupBox5.Location = new System.Drawing.Point(3, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(386, 50);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "柱名・通り芯";
            // 
            // button_ClmAxis
            // 
            this.button_ClmAxis.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.button_ClmAxis.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_ClmAxis.Location = new System.Drawing.Point(318, 17);
            this.button_ClmAxis.Name = "button_ClmAxis";
            this.button_ClmAxis.Size = new System.Drawing.Size(60, 25);
            this.button_ClmAxis.TabIndex = 5;
            this.button_ClmAxis.Text = "設定";
            this.button_ClmAxis.UseVisualStyleBackColor = true;
            this.button_ClmAxis.Click += new System.EventHandler(this.buttonClmAxis_Click);
            // 
            // textBox_Yaxis
            // 
            this.textBox_Yaxis.DataBindings.Add("Text", this.bindingSource_Column, "CommentY", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.textBox_Yaxis.Location = new System.Drawing.Point(244, 20);
            this.textBox_Yaxis.Name = "textBox_Yaxis";
            this.textBox_Yaxis.Size = new System.Drawing.Size(66, 19);
            this.textBox_Yaxis.TabIndex = 4;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(206, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(30, 12);
            this.label9.TabIndex = 3;
            this.label9.Text = "Y通り";
            // 
            // textBox_Xaxis
            // 
            this.textBox_Xaxis.DataBindings.Add("Text", this.bindingSource_Column, "CommentX", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.textBox_Xaxis.Location = new System.Drawing.Point(134, 20);
            this.textBox_Xaxis.Name = "textBox_Xaxis";
            this.textBox_Xaxis.Size = new System.Drawing.Size(66, 19);
            this.textBox_Xaxis.TabIndex = 2;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(96, 23);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(30, 12);
            this.label8.TabIndex = 1;
            this.label8.Text = "X通り";
            // 
            // textBoxSteelName
            // 
            this.textBoxSteelName.DataBindings.Add("Text", this.bindingSource_Column, "Cname", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.textBoxSteelName.Location = new System.Drawing.Point(8, 20);
            this.textBoxSteelName.Name = "textBoxSteelName";
            this.textBoxSteelName.Size = new System.Drawing.Size(80, 19);
            this.textBoxSteelName.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.Location = new System.Drawing.Point(3, 518);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.button_BraceCancell);
            this.splitContainer3.Panel1.Controls.Add(this.button_BraceOK);
            this.splitContainer3.Panel1.Controls.Add(this.label24);
            this.splitContainer3.Panel1.Controls.Add(this.textBox_h);
            this.splitContainer3.Panel1.Controls.Add(this.label23);
            this.splitContainer3.Panel1.Controls.Add(this.label22);
            this.splitContainer3.Panel1.Controls.Add(this.textBox_Thv);
            this.splitContainer3.Panel1.Controls.Add(this.label21);
            this.splitContainer3.Panel1.Controls.Add(this.label20);
            this.splitContainer3.Panel1.Controls.Add(this.textBox_L1);
            this.splitContainer3.Panel1.Controls.Add(this.label19);
            this.splitContainer3.Panel1.Controls.Add(this.label_BraceDir);
            this.splitContainer3.Panel1.Controls.Add(this.label18);
            this.splitContainer3.Panel1.Controls.Add(this.pictureBox_Brace);
            this.splitContainer3.Panel1Collapsed = true;
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.dataGridView_BraceStress);
            this.splitContainer3.Panel2.Controls.Add(this.label17);
            this.splitContainer3.Panel2.Controls.Add(this.dataGridView_SetBrace);
            this.splitContainer3.Panel2.Controls.Add(this.label35);
            this.splitContainer3.Size = new System.Drawing.Size(738, 201);
            this.splitContainer3.SplitterDistance = 60;
            this.splitContainer3.SplitterWidth = 4;
            this.splitContainer3.TabIndex = 10;
            // 
            // button_BraceCancell
            // 
            this.button_BraceCancell.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.button_BraceCancell.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_BraceCancell.Location = new System.Drawing.Point(516, 31);
            this.button_BraceCancell.Name = "button_BraceCancell";
            this.button_BraceCancell.Size = new System.Drawing.Size(80, 26);
            this.button_BraceCancell.TabIndex = 13;
            this.button_BraceCancell.Text = "キャンセル";
            this.button_BraceCancell.UseVisualStyleBackColor = true;
            this.button_BraceCancell.Click += new System.EventHandler(this.button_BraceCancell_Click);
            // 
            // button_BraceOK
            // 
            this.button_BraceOK.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.button_BraceOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_BraceOK.Location = new System.Drawing.Point(430, 31);
            this.button_BraceOK.Name = "button_BraceOK";
            this.button_BraceOK.Size = new System.Drawing.Size(80, 26);
            this.button_BraceOK.TabIndex = 12;
            this.button_BraceOK.Text = "OK";
            this.button_BraceOK.UseVisualStyleBackColor = true;
            this.button_BraceOK.Click += new System.EventHandler(this.button_BraceOK_Click);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(388, 37);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(12, 12);
            this.label24.TabIndex = 11;
            this.label24.Text = "mm";
            // 
            // textBox_h
            // 
            this.textBox_h.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBox_h.Location = new System.Drawing.Point(324, 34);
            this.textBox_h.Name = "textBox_h";
            this.textBox_h.Size = new System.Drawing.Size(60, 19);
            this.textBox_h.TabIndex = 10;
            this.textBox_h.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(310, 37);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(6, 12);
            this.label23.TabIndex = 9;
            this.label23.Text = "h";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(278, 37);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(12, 12);
            this.label22.TabIndex = 8;
            this.label22.Text = "度";
            // 
            // textBox_Thv
            // 
            this.textBox_Thv.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBox_Thv.Location = new System.Drawing.Point(224, 34);
            this.textBox_Thv.Name = "textBox_Thv";
            this.textBox_Thv.Size = new System.Drawing.Size(50, 19);
            this.textBox_Thv.TabIndex = 7;
            this.textBox_Thv.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(200, 37);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(12, 12);
            this.label21.TabIndex = 6;
            this.label21.Text = "θv";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(164, 37);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(12, 12);
            this.label20.TabIndex = 5;
            this.label20.Text = "mm";
            // 
            // textBox_L1
            // 
            this.textBox_L1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBox_L1.Location = new System.Drawing.Point(100, 34);
            this.textBox_L1.Name = "textBox_L1";
            this.textBox_L1.Size = new System.Drawing.Size(60, 19);
            this.textBox_L1.TabIndex = 4;
            this.textBox_L1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(80, 37);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(12, 12);
            this.label19.TabIndex = 3;
            this.label19.Text = "L1";
            // 
            // label_BraceDir
            // 
            this.label_BraceDir.AutoSize = true;
            this.label_BraceDir.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_BraceDir.Location = new System.Drawing.Point(200, 8);
            this.label_BraceDir.Name = "label_BraceDir";
            this.label_BraceDir.Size = new System.Drawing.Size(42, 12);
            this.label_BraceDir.TabIndex = 2;
            this.label_BraceDir.Text = "X右方向";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(80, 8);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(108, 12);
            this.label18.TabIndex = 1;
            this.label18.Text = "ブレース取付け位置";
            // 
            // pictureBox_Brace
            // 
            this.pictureBox_Brace.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_Brace.Location = new System.Drawing.Point(3, 3);
            this.pictureBox_Brace.Name = "pictureBox_Brace";
            this.pictureBox_Brace.Size = new System.Drawing.Size(70, 54);
            this.pictureBox_Brace.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Brace.TabIndex = 0;
            this.pictureBox_Brace.TabStop = false;
            // 
            // dataGridView_BraceStress
            // 
            this.dataGridView_BraceStress.AllowUserToAddRows = false;
            this.dataGridView_BraceStress.AllowUserToDeleteRows = false;
            this.dataGridView_BraceStress.AllowUserToResizeRows = false;
            this.dataGridView_BraceStress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_BraceStress.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView_BraceStress.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_BraceStress.Location = new System.Drawing.Point(302, 19);
            this.dataGridView_BraceStress.MultiSelect = false;
            this.dataGridView_BraceStress.Name = "dataGridView_BraceStress";
            this.dataGridView_BraceStress.RowHeadersVisible = false;
            this.dataGridView_BraceStress.RowTemplate.Height = 21;
            this.dataGridView_BraceStress.Size = new System.Drawing.Size(436, 182);
            this.dataGridView_BraceStress.TabIndex = 3;
            this.dataGridView_BraceStress.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_BraceStress_CellEndEdit);
            this.dataGridView_BraceStress.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView_BraceStress_EditingControlShowing);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(302, 3);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(120, 12);
            this.label17.TabIndex = 2;
            this.label17.Text = "ブレース応力（入力）";
            // 
            // dataGridView_SetBrace
            // 
            this.dataGridView_SetBrace.AllowUserToAddRows = false;
            this.dataGridView_SetBrace.AllowUserToDeleteRows = false;
            this.dataGridView_SetBrace.AllowUserToResizeRows = false;
            this.dataGridView_SetBrace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridView_SetBrace.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView_SetBrace.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_SetBrace.Location = new System.Drawing.Point(0, 19);
            this.dataGridView_SetBrace.MultiSelect = false;
            this.dataGridView_SetBrace.Name = "dataGridView_SetBrace";
            this.dataGridView_SetBrace.RowHeadersVisible = false;
            this.dataGridView_SetBrace.RowTemplate.Height = 21;
            this.dataGridView_SetBrace.Size = new System.Drawing.Size(296, 182);
            this.dataGridView_SetBrace.TabIndex = 1;
            this.dataGridView_SetBrace.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_SetBrace_CellContentClick);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(0, 3);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(72, 12);
            this.label35.TabIndex = 0;
            this.label35.Text = "ブレース配置";
            // 
            // dataGridView_Ustress
            // 
            this.dataGridView_Ustress.AllowUserToAddRows = false;
            this.dataGridView_Ustress.AllowUserToDeleteRows = false;
            this.dataGridView_Ustress.AllowUserToResizeRows = false;
            this.dataGridView_Ustress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_Ustress.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView_Ustress.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Ustress.Location = new System.Drawing.Point(3, 388);
            this.dataGridView_Ustress.MultiSelect = false;
            this.dataGridView_Ustress.Name = "dataGridView_Ustress";
            this.dataGridView_Ustress.ReadOnly = true;
            this.dataGridView_Ustress.RowHeadersVisible = false;
            this.dataGridView_Ustress.RowTemplate.Height = 21;
            this.dataGridView_Ustress.Size = new System.Drawing.Size(738, 126);
            this.dataGridView_Ustress.TabIndex = 9;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(3, 372);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(72, 12);
            this.label33.TabIndex = 8;
            this.label33.Text = "終局時の検定";
            // 
            // dataGridView_Qstress
            // 
            this.dataGridView_Qstress.AllowUserToAddRows = false;
            this.dataGridView_Qstress.AllowUserToDeleteRows = false;
            this.dataGridView_Qstress.AllowUserToResizeRows = false;
            this.dataGridView_Qstress.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView_Qstress.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Qstress.Location = new System.Drawing.Point(339, 256);
            this.dataGridView_Qstress.MultiSelect = false;
            this.dataGridView_Qstress.Name = "dataGridView_Qstress";
            this.dataGridView_Qstress.ReadOnly = true;
            this.dataGridView_Qstress.RowHeadersVisible = false;
            this.dataGridView_Qstress.RowTemplate.Height = 21;
            this.dataGridView_Qstress.Size = new System.Drawing.Size(270, 110);
            this.dataGridView_Qstress.TabIndex = 7;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(339, 240);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(84, 12);
            this.label34.TabIndex = 6;
            this.label34.Text = "せん断力の検定";
            // 
            // dataGridView_Stress
            // 
            this.dataGridView_Stress.AllowUserToAddRows = false;
            this.dataGridView_Stress.AllowUserToDeleteRows = false;
            this.dataGridView_Stress.AllowUserToResizeRows = false;
            this.dataGridView_Stress.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView_Stress.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Stress.Location = new System.Drawing.Point(339, 20);
            this.dataGridView_Stress.MultiSelect = false;
            this.dataGridView_Stress.Name = "dataGridView_Stress";
            this.dataGridView_Stress.ReadOnly = true;
            this.dataGridView_Stress.RowHeadersVisible = false;
            this.dataGridView_Stress.RowTemplate.Height = 21;
            this.dataGridView_Stress.Size = new System.Drawing.Size(402, 214);
            this.dataGridView_Stress.TabIndex = 5;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(339, 4);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(96, 12);
            this.label26.TabIndex = 4;
            this.label26.Text = "設計用応力の検定";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.checkBox_C);
            this.groupBox12.Controls.Add(this.checkBox_U);
            this.groupBox12.Controls.Add(this.checkBox_S);
            this.groupBox12.Controls.Add(this.checkBox_L);
            this.groupBox12.Location = new System.Drawing.Point(140, 326);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(193, 40);
            this.groupBox12.TabIndex = 3;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "表示";
            // 
            // checkBox_C
            // 
            this.checkBox_C.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBox_C.BackColor = System.Drawing.Color.Gray;
            this.checkBox_C.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox_C.ForeColor = System.Drawing.Color.White;
            this.checkBox_C.Location = new System.Drawing.Point(144, 14);
            this.checkBox_C.Name = "checkBox_C";
            this.checkBox_C.Size = new System.Drawing.Size(44, 22);
            this.checkBox_C.TabIndex = 3;
            this.checkBox_C.Text = "柱";
            this.checkBox_C.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_C.UseVisualStyleBackColor = false;
            this.checkBox_C.CheckedChanged += new System.EventHandler(this.checkBox_C_CheckedChanged);
            // 
            // checkBox_U
            // 
            this.checkBox_U.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBox_U.BackColor = System.Drawing.Color.Gray;
            this.checkBox_U.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox_U.ForeColor = System.Drawing.Color.White;
            this.checkBox_U.Location = new System.Drawing.Point(98, 14);
            this.checkBox_U.Name = "checkBox_U";
            this.checkBox_U.Size = new System.Drawing.Size(44, 22);
            this.checkBox_U.TabIndex = 2;
            this.checkBox_U.Text = "終局";
            this.checkBox_U.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_U.UseVisualStyleBackColor = false;
            this.checkBox_U.CheckedChanged += new System.EventHandler(this.checkBox_U_CheckedChanged);
            // 
            // checkBox_S
            // 
            this.checkBox_S.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBox_S.BackColor = System.Drawing.Color.Gray;
            this.checkBox_S.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox_S.ForeColor = System.Drawing.Color.White;
            this.checkBox_S.Location = new System.Drawing.Point(52, 14);
            this.checkBox_S.Name = "checkBox_S";
            this.checkBox_S.Size = new System.Drawing.Size(44, 22);
            this.checkBox_S.TabIndex = 1;
            this.checkBox_S.Text = "短期";
            this.checkBox_S.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_S.UseVisualStyleBackColor = false;
            this.checkBox_S.CheckedChanged += new System.EventHandler(this.checkBox_S_CheckedChanged);
            // 
            // checkBox_L
            // 
            this.checkBox_L.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBox_L.BackColor = System.Drawing.Color.Gray;
            this.checkBox_L.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox_L.ForeColor = System.Drawing.Color.White;
            this.checkBox_L.Location = new System.Drawing.Point(6, 14);
            this.checkBox_L.Name = "checkBox_L";
            this.checkBox_L.Size = new System.Drawing.Size(44, 22);
            this.checkBox_L.TabIndex = 0;
            this.checkBox_L.Text = "長期";
            this.checkBox_L.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_L.UseVisualStyleBackColor = false;
            this.checkBox_L.CheckedChanged += new System.EventHandler(this.checkBox_L_CheckedChanged);
            // 
            // button_Ycurve
            // 
            this.button_Ycurve.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.button_Ycurve.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Ycurve.Location = new System.Drawing.Point(70, 331);
            this.button_Ycurve.Name = "button_Ycurve";
            this.button_Ycurve.Size = new System.Drawing.Size(64, 30);
            this.button_Ycurve.TabIndex = 2;
            this.button_Ycurve.Text = "Y方向";
            this.button_Ycurve.UseVisualStyleBackColor = true;
            this.button_Ycurve.Click += new System.EventHandler(this.button_Ycurve_Click);
            // 
            // button_Xcurve
            // 
            this.button_Xcurve.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.button_Xcurve.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Xcurve.Location = new System.Drawing.Point(3, 331);
            this.button_Xcurve.Name = "button_Xcurve";
            this.button_Xcurve.Size = new System.Drawing.Size(64, 30);
            this.button_Xcurve.TabIndex = 1;
            this.button_Xcurve.Text = "X方向";
            this.button_Xcurve.UseVisualStyleBackColor = true;
            this.button_Xcurve.Click += new System.EventHandler(this.button_Xcurve_Click);
            // 
            // pictureBox_Curve
            // 
            this.pictureBox_Curve.BackColor = System.Drawing.Color.White;
            this.pictureBox_Curve.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_Curve.Location = new System.Drawing.Point(3, 3);
            this.pictureBox_Curve.Name = "pictureBox_Curve";
            this.pictureBox_Curve.Size = new System.Drawing.Size(330, 322);
            this.pictureBox_Curve.TabIndex = 0;
            this.pictureBox_Curve.TabStop = false;
            this.pictureBox_Curve.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Curve_Paint);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.richTextBox1);
            this.panel1.Controls.Add(this.button_Common);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 49);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1264, 52);
            this.panel1.TabIndex = 2;
            // 
            // richTextBox1
            // 
            this.richTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richTextBox1.Location = new System.Drawing.Point(108, 4);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(1152, 44);
            this.richTextBox1.TabIndex = 1;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = "";
            // 
            // button_Common
            // 
            this.button_Common.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.button_Common.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Common.Location = new System.Drawing.Point(4, 4);
            this.button_Common.Name = "button_Common";
            this.button_Common.Size = new System.Drawing.Size(100, 44);
            this.button_Common.TabIndex = 0;
            this.button_Common.Text = "共通条件";
            this.button_Common.UseVisualStyleBackColor = true;
            this.button_Common.Click += new System.EventHandler(this.button_Common_Click);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // bindingSource_Common
            // 
            this.bindingSource_Common.DataSource = typeof(VALVONEX.CommonDesign);
            // 
            // bindingSource_Column
            // 
            this.bindingSource_Column.DataSource = typeof(VALVONEX.ColumnDesign);
            // 
            // ISDPForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1264, 821);
            this.Controls.Add(this.splitContainer2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "ISDPForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ISベース検討プログラム";
            this.Load += new System.EventHandler(this.ISDPForm_Load);
            this.Shown += new System.EventHandler(this.ISDPForm_Shown);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.ISDPForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.ISDPForm_DragEnter);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox_Snow.ResumeLayout(false);
            this.groupBox_Snow.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.panel_Route.ResumeLayout(false);
            this.panel_Route.PerformLayout();
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Brace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Stress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Design)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Ustress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Curve)).EndInit();
            this.groupBox12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Design)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Stress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_SetBrace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_BraceStress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Ustress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Qstress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Common)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource_Column)).EndInit();
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel1.PerformLayout();
            this.splitContainer6.Panel2.ResumeLayout(false);
            this.splitContainer6.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).EndInit();
            this.splitContainer6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Qstress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_SetBrace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_BraceStress)).EndInit();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.panel_SlabXY.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
