namespace VALVONEX
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class Version : Form
    {
        private IContainer components = null;
        private Button button1;
        private PictureBox pictureBox1;
        private Label labelCompany;
        private Label labelCopyright;
        private Label labelProduct;
        private Label labelTitle;

        public Version()
        {
            this.InitializeComponent();
            this.setAssemblyInfo();
        }

        private void button1_Click(object sender, EventArgs e)
        {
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VALVONEX.Version));
            this.button1 = new Button();
            this.pictureBox1 = new PictureBox();
            this.labelCompany = new Label();
            this.labelCopyright = new Label();
            this.labelProduct = new Label();
            this.labelTitle = new Label();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this.button1.FlatAppearance.BorderColor = SystemColors.ButtonShadow;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Location = new Point(0xf7, 0x51);
            this.button1.Name = "button1";
            this.button1.Size = new Size(0x4b, 0x17);
            this.button1.TabIndex = 0;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.pictureBox1.Image = (Image) resources.GetObject("pictureBox1.Image");
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new Point(0x18, 0x1b);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(50, 50);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.labelCompany.AutoSize = true;
            this.labelCompany.Location = new Point(0x77, 0x4f);
            this.labelCompany.Name = "labelCompany";
            this.labelCompany.Size = new Size(0x66, 12);
            this.labelCompany.TabIndex = 5;
            this.labelCompany.Text = "AssemblyCompany";
            this.labelCopyright.AutoSize = true;
            this.labelCopyright.Location = new Point(0x6b, 0x3b);
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.Size = new Size(0x68, 12);
            this.labelCopyright.TabIndex = 4;
            this.labelCopyright.Text = "AssemblyCopyright";
            this.labelProduct.AutoSize = true;
            this.labelProduct.Location = new Point(0x55, 0x29);
            this.labelProduct.Name = "labelProduct";
            this.labelProduct.Size = new Size(0x5e, 12);
            this.labelProduct.TabIndex = 2;
            this.labelProduct.Text = "AssemblyProduct";
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new Point(0x75, 0x16);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new Size(0x4e, 12);
            this.labelTitle.TabIndex = 1;
            this.labelTitle.Text = "AssemblyTitle";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x14e, 0x70);
            base.Controls.Add(this.labelCompany);
            base.Controls.Add(this.labelCopyright);
            base.Controls.Add(this.labelProduct);
            base.Controls.Add(this.labelTitle);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.button1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Version";
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "バージョン情報";
            ((ISupportInitialize) this.pictureBox1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void setAssemblyInfo()
        {
            this.labelTitle.Text = VALVONEX.MyAssembly.Title;
            this.labelProduct.Text = VALVONEX.MyAssembly.Product;
            string copyright = VALVONEX.MyAssembly.Copyright;
            this.labelCopyright.Text = copyright.Replace(" FENBETEC Corporation", "");
            this.labelCompany.Text = VALVONEX.MyAssembly.Company;
        }
    }
}
