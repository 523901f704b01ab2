namespace DSDDInstallShell
{
    partial class DSDDMainForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DSDDMainForm));
            this.checkBoxAgree = new System.Windows.Forms.CheckBox();
            this.panelMiddle = new System.Windows.Forms.Panel();
            this.timerInvalidate = new System.Windows.Forms.Timer(this.components);
            this.panelTopImage = new System.Windows.Forms.Panel();
            this.pictureBoxMin = new System.Windows.Forms.PictureBox();
            this.pictureBoxClose = new System.Windows.Forms.PictureBox();
            this.panelTopImage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClose)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxAgree
            // 
            this.checkBoxAgree.AutoSize = true;
            this.checkBoxAgree.Checked = false;
            this.checkBoxAgree.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.checkBoxAgree.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxAgree.ForeColor = System.Drawing.Color.Gray;
            this.checkBoxAgree.Location = new System.Drawing.Point(23, 367);
            this.checkBoxAgree.Name = "checkBoxAgree";
            this.checkBoxAgree.Size = new System.Drawing.Size(126, 24);
            this.checkBoxAgree.TabIndex = 5;
            this.checkBoxAgree.Text = "我已阅读并同意";
            this.checkBoxAgree.UseVisualStyleBackColor = true;
            this.checkBoxAgree.CheckedChanged += new System.EventHandler(this.checkBoxAgree_CheckedChanged);
            // 
            // panelMiddle
            // 
            this.panelMiddle.BackColor = System.Drawing.Color.White;
            this.panelMiddle.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.panelMiddle.Location = new System.Drawing.Point(6, 98);
            this.panelMiddle.Name = "panelMiddle";
            this.panelMiddle.Size = new System.Drawing.Size(530, 237);
            this.panelMiddle.TabIndex = 6;
            // 
            // timerInvalidate
            // 
            this.timerInvalidate.Tick += new System.EventHandler(this.timerInvalidate_Tick);
            // 
            // panelTopImage
            // 
            this.panelTopImage.BackgroundImage = global::DSDDInstallShell.Properties.Resources.setup_banner1;
            this.panelTopImage.Controls.Add(this.pictureBoxMin);
            this.panelTopImage.Controls.Add(this.pictureBoxClose);
            this.panelTopImage.Location = new System.Drawing.Point(-2, -1);
            this.panelTopImage.Name = "panelTopImage";
            this.panelTopImage.Size = new System.Drawing.Size(544, 89);
            this.panelTopImage.TabIndex = 0;
            this.panelTopImage.Paint += new System.Windows.Forms.PaintEventHandler(this.panelTopImage_Paint);
            this.panelTopImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelTop_MouseDown);
            this.panelTopImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelTop_MouseMove);
            this.panelTopImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelTop_MouseUp);
            // 
            // pictureBoxMin
            // 
            this.pictureBoxMin.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxMin.BackgroundImage = global::DSDDInstallShell.Properties.Resources.min_green;
            this.pictureBoxMin.Location = new System.Drawing.Point(478, 1);
            this.pictureBoxMin.Name = "pictureBoxMin";
            this.pictureBoxMin.Size = new System.Drawing.Size(27, 22);
            this.pictureBoxMin.TabIndex = 2;
            this.pictureBoxMin.TabStop = false;
            this.pictureBoxMin.Click += new System.EventHandler(this.pictureBoxClose_Click);
            this.pictureBoxMin.MouseEnter += new System.EventHandler(this.pictureBoxClose_MouseEnter);
            this.pictureBoxMin.MouseLeave += new System.EventHandler(this.pictureBoxClose_MouseLeave);
            // 
            // pictureBoxClose
            // 
            this.pictureBoxClose.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxClose.BackgroundImage = global::DSDDInstallShell.Properties.Resources.close_green;
            this.pictureBoxClose.Location = new System.Drawing.Point(511, 1);
            this.pictureBoxClose.Name = "pictureBoxClose";
            this.pictureBoxClose.Size = new System.Drawing.Size(27, 22);
            this.pictureBoxClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxClose.TabIndex = 1;
            this.pictureBoxClose.TabStop = false;
            this.pictureBoxClose.Click += new System.EventHandler(this.pictureBoxClose_Click);
            this.pictureBoxClose.MouseEnter += new System.EventHandler(this.pictureBoxClose_MouseEnter);
            this.pictureBoxClose.MouseLeave += new System.EventHandler(this.pictureBoxClose_MouseLeave);
            // 
            // DSDDMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(542, 400);
            this.Controls.Add(this.panelMiddle);
            this.Controls.Add(this.checkBoxAgree);
            this.Controls.Add(this.panelTopImage);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DSDDMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "B2C订单中心";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DSDDMainForm_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DSDDMainForm_MouseClick);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DSDDMainForm_MouseMove);
            this.panelTopImage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panelTopImage;
        private System.Windows.Forms.CheckBox checkBoxAgree;
        private System.Windows.Forms.Panel panelMiddle;
        private System.Windows.Forms.Timer timerInvalidate;
        private System.Windows.Forms.PictureBox pictureBoxMin;
        private System.Windows.Forms.PictureBox pictureBoxClose;
    }
}
