namespace VALVONEX
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.TestButton1 = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.TestTextBox1 = new System.Windows.Forms.TextBox();
            this.TestButton3 = new System.Windows.Forms.Button();
            this.TestButton2 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TestButton1
            // 
            this.TestButton1.Location = new System.Drawing.Point(0, 0);
            this.TestButton1.Name = "TestButton1";
            this.TestButton1.Size = new System.Drawing.Size(120, 29);
            this.TestButton1.TabIndex = 0;
            this.TestButton1.Text = "dbListCunt表示";
            this.TestButton1.UseVisualStyleBackColor = true;
            this.TestButton1.Click += new System.EventHandler(this.TestButton1_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.TestTextBox1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.TestButton3);
            this.splitContainer1.Panel2.Controls.Add(this.TestButton2);
            this.splitContainer1.Panel2.Controls.Add(this.TestButton1);
            this.splitContainer1.Size = new System.Drawing.Size(584, 362);
            this.splitContainer1.SplitterDistance = 329;
            this.splitContainer1.TabIndex = 1;
            // 
            // TestTextBox1
            // 
            this.TestTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TestTextBox1.Location = new System.Drawing.Point(0, 0);
            this.TestTextBox1.Multiline = true;
            this.TestTextBox1.Name = "TestTextBox1";
            this.TestTextBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TestTextBox1.Size = new System.Drawing.Size(584, 329);
            this.TestTextBox1.TabIndex = 0;
            this.TestTextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TestTextBox1_KeyDown);
            // 
            // TestButton3
            // 
            this.TestButton3.Location = new System.Drawing.Point(302, 0);
            this.TestButton3.Name = "TestButton3";
            this.TestButton3.Size = new System.Drawing.Size(75, 29);
            this.TestButton3.TabIndex = 2;
            this.TestButton3.Text = "Braceセット";
            this.TestButton3.UseVisualStyleBackColor = true;
            this.TestButton3.Click += new System.EventHandler(this.TestButton3_Click);
            // 
            // TestButton2
            // 
            this.TestButton2.Location = new System.Drawing.Point(221, 0);
            this.TestButton2.Name = "TestButton2";
            this.TestButton2.Size = new System.Drawing.Size(75, 29);
            this.TestButton2.TabIndex = 1;
            this.TestButton2.Text = "csv読込";
            this.TestButton2.UseVisualStyleBackColor = true;
            this.TestButton2.Click += new System.EventHandler(this.TestButton2_Click);
            // 
            // Form1
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 362);
            this.Controls.Add(this.splitContainer1);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Form1";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form1_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form1_DragEnter);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button TestButton1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TextBox TestTextBox1;
        private System.Windows.Forms.Button TestButton2;
        private System.Windows.Forms.Button TestButton3;
    }
}
