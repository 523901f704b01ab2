namespace DSDDInstallShell
{
    partial class ErrorForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelNotice = new System.Windows.Forms.Label();
            this.pictureBoxError = new System.Windows.Forms.PictureBox();
            this.labelErrorNoticeOne = new System.Windows.Forms.Label();
            this.labelNoticeTwo = new System.Windows.Forms.Label();
            this.labelErrorNoticeThree = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxError)).BeginInit();
            this.SuspendLayout();
            // 
            // labelNotice
            // 
            this.labelNotice.AutoSize = true;
            this.labelNotice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelNotice.ForeColor = System.Drawing.Color.Black;
            this.labelNotice.Location = new System.Drawing.Point(102, 60);
            this.labelNotice.Name = "labelNotice";
            this.labelNotice.Size = new System.Drawing.Size(90, 22);
            this.labelNotice.TabIndex = 3;
            this.labelNotice.Text = "安装失败！";
            // 
            // pictureBoxError
            // 
            this.pictureBoxError.Image = global::DSDDInstallShell.Properties.Resources.icon_error_48;
            this.pictureBoxError.Location = new System.Drawing.Point(32, 47);
            this.pictureBoxError.Name = "pictureBoxError";
            this.pictureBoxError.Size = new System.Drawing.Size(50, 51);
            this.pictureBoxError.TabIndex = 2;
            this.pictureBoxError.TabStop = false;
            // 
            // labelErrorNoticeOne
            // 
            this.labelErrorNoticeOne.AutoSize = true;
            this.labelErrorNoticeOne.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelErrorNoticeOne.ForeColor = System.Drawing.Color.Black;
            this.labelErrorNoticeOne.Location = new System.Drawing.Point(103, 112);
            this.labelErrorNoticeOne.Name = "labelErrorNoticeOne";
            this.labelErrorNoticeOne.Size = new System.Drawing.Size(233, 20);
            this.labelErrorNoticeOne.TabIndex = 4;
            this.labelErrorNoticeOne.Text = "请检查是否有其他安装程序正在运行";
            // 
            // labelNoticeTwo
            // 
            this.labelNoticeTwo.AutoSize = true;
            this.labelNoticeTwo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelNoticeTwo.ForeColor = System.Drawing.Color.Black;
            this.labelNoticeTwo.Location = new System.Drawing.Point(103, 141);
            this.labelNoticeTwo.Name = "labelNoticeTwo";
            this.labelNoticeTwo.Size = new System.Drawing.Size(177, 20);
            this.labelNoticeTwo.TabIndex = 5;
            this.labelNoticeTwo.Text = "请检查是否已关闭杀毒软件";
            // 
            // labelErrorNoticeThree
            // 
            this.labelErrorNoticeThree.AutoSize = true;
            this.labelErrorNoticeThree.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelErrorNoticeThree.ForeColor = System.Drawing.Color.Black;
            this.labelErrorNoticeThree.Location = new System.Drawing.Point(103, 169);
            this.labelErrorNoticeThree.Name = "labelErrorNoticeThree";
            this.labelErrorNoticeThree.Size = new System.Drawing.Size(135, 20);
            this.labelErrorNoticeThree.TabIndex = 6;
            this.labelErrorNoticeThree.Text = "请重新安装订单处理客户端";
            // 
            // ErrorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(530, 237);
            this.Controls.Add(this.labelErrorNoticeThree);
            this.Controls.Add(this.labelNoticeTwo);
            this.Controls.Add(this.labelErrorNoticeOne);
            this.Controls.Add(this.labelNotice);
            this.Controls.Add(this.pictureBoxError);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ErrorForm";
            this.Text = "ErrorForm";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxError)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelNotice;
        private System.Windows.Forms.PictureBox pictureBoxError;
        private System.Windows.Forms.Label labelErrorNoticeOne;
        private System.Windows.Forms.Label labelNoticeTwo;
        private System.Windows.Forms.Label labelErrorNoticeThree;

       
    }
}
