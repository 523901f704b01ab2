namespace DSDDInstallShell
{
    partial class PathBrowser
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
            this.labelInstallPath = new System.Windows.Forms.Label();
            this.textBoxInputPath = new System.Windows.Forms.TextBox();
            this.labelSpace = new System.Windows.Forms.Label();
            this.labelDefaultPath = new System.Windows.Forms.Label();
            this.groupBoxSetupType = new System.Windows.Forms.GroupBox();
            this.radioButtonClient = new System.Windows.Forms.RadioButton();
            this.radioButtonAllProduct = new System.Windows.Forms.RadioButton();
            this.checkBoxSetupDataBase = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxDataDemo = new System.Windows.Forms.TextBox();
            this.textBoxSaPassword = new System.Windows.Forms.TextBox();
            this.labelsacode = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxDataServerPath = new System.Windows.Forms.TextBox();
            this.buttonGetDataPath = new System.Windows.Forms.Button();
            this.folderBrowserGetFolder = new System.Windows.Forms.FolderBrowserDialog();
            this.paneldataserverinfo = new System.Windows.Forms.Panel();
            this.labelSqlNoInstall = new System.Windows.Forms.Label();
            this.panelSAcheck = new System.Windows.Forms.Panel();
            this.buttonTest = new System.Windows.Forms.Button();
            this.checkBoxWindwosCheck = new System.Windows.Forms.CheckBox();
            this.groupBoxSetupType.SuspendLayout();
            this.paneldataserverinfo.SuspendLayout();
            this.panelSAcheck.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelInstallPath
            // 
            this.labelInstallPath.AutoSize = true;
            this.labelInstallPath.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelInstallPath.ForeColor = System.Drawing.Color.Black;
            this.labelInstallPath.Location = new System.Drawing.Point(45, 28);
            this.labelInstallPath.Name = "labelInstallPath";
            this.labelInstallPath.Size = new System.Drawing.Size(68, 20);
            this.labelInstallPath.TabIndex = 0;
            this.labelInstallPath.Text = "安装路径:";
            // 
            // textBoxInputPath
            // 
            this.textBoxInputPath.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxInputPath.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxInputPath.ForeColor = System.Drawing.Color.Black;
            this.textBoxInputPath.Location = new System.Drawing.Point(117, 31);
            this.textBoxInputPath.Multiline = true;
            this.textBoxInputPath.Name = "textBoxInputPath";
            this.textBoxInputPath.Size = new System.Drawing.Size(280, 16);
            this.textBoxInputPath.TabIndex = 1;
            this.textBoxInputPath.TextChanged += new System.EventHandler(this.textBoxInputPath_TextChanged);
            // 
            // labelSpace
            // 
            this.labelSpace.AutoSize = true;
            this.labelSpace.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelSpace.Location = new System.Drawing.Point(114, 64);
            this.labelSpace.Name = "labelSpace";
            this.labelSpace.Size = new System.Drawing.Size(184, 17);
            this.labelSpace.TabIndex = 2;
            this.labelSpace.Text = "所需空间:100M(可用空间:1.92G)";
            // 
            // labelDefaultPath
            // 
            this.labelDefaultPath.AutoSize = true;
            this.labelDefaultPath.ForeColor = System.Drawing.Color.ForestGreen;
            this.labelDefaultPath.Location = new System.Drawing.Point(319, 68);
            this.labelDefaultPath.Name = "labelDefaultPath";
            this.labelDefaultPath.Size = new System.Drawing.Size(77, 12);
            this.labelDefaultPath.TabIndex = 3;
            this.labelDefaultPath.Text = "恢复默认路径";
            this.labelDefaultPath.Click += new System.EventHandler(this.labelDefaultPath_Click);
            this.labelDefaultPath.MouseEnter += new System.EventHandler(this.labelDefaultPath_MouseEnter);
            this.labelDefaultPath.MouseLeave += new System.EventHandler(this.labelDefaultPath_MouseLeave);
            // 
            // groupBoxSetupType
            // 
            this.groupBoxSetupType.Controls.Add(this.radioButtonClient);
            this.groupBoxSetupType.Controls.Add(this.radioButtonAllProduct);
            this.groupBoxSetupType.ForeColor = System.Drawing.Color.Black;
            this.groupBoxSetupType.Location = new System.Drawing.Point(50, 115);
            this.groupBoxSetupType.Name = "groupBoxSetupType";
            this.groupBoxSetupType.Size = new System.Drawing.Size(467, 82);
            this.groupBoxSetupType.TabIndex = 4;
            this.groupBoxSetupType.TabStop = false;
            this.groupBoxSetupType.Text = "安装类型";
            // 
            // radioButtonClient
            // 
            this.radioButtonClient.AutoSize = true;
            this.radioButtonClient.Checked = true;
            this.radioButtonClient.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButtonClient.Location = new System.Drawing.Point(42, 34);
            this.radioButtonClient.Name = "radioButtonClient";
            this.radioButtonClient.Size = new System.Drawing.Size(62, 21);
            this.radioButtonClient.TabIndex = 2;
            this.radioButtonClient.TabStop = true;
            this.radioButtonClient.Text = "客户端";
            this.radioButtonClient.UseVisualStyleBackColor = true;
            this.radioButtonClient.CheckedChanged += new System.EventHandler(this.radioButtonClient_CheckedChanged);
            // 
            // radioButtonAllProduct
            // 
            this.radioButtonAllProduct.AutoSize = true;
            this.radioButtonAllProduct.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButtonAllProduct.Location = new System.Drawing.Point(254, 55);
            this.radioButtonAllProduct.Name = "radioButtonAllProduct";
            this.radioButtonAllProduct.Size = new System.Drawing.Size(194, 21);
            this.radioButtonAllProduct.TabIndex = 0;
            this.radioButtonAllProduct.Text = "全产品（包含服务端和客户段）";
            this.radioButtonAllProduct.UseVisualStyleBackColor = true;
            this.radioButtonAllProduct.Visible = false;
            this.radioButtonAllProduct.CheckedChanged += new System.EventHandler(this.radioButtonAllProduct_CheckedChanged);
            // 
            // checkBoxSetupDataBase
            // 
            this.checkBoxSetupDataBase.AutoSize = true;
            this.checkBoxSetupDataBase.Checked = true;
            this.checkBoxSetupDataBase.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSetupDataBase.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxSetupDataBase.ForeColor = System.Drawing.Color.Black;
            this.checkBoxSetupDataBase.Location = new System.Drawing.Point(0, 6);
            this.checkBoxSetupDataBase.Name = "checkBoxSetupDataBase";
            this.checkBoxSetupDataBase.Size = new System.Drawing.Size(87, 21);
            this.checkBoxSetupDataBase.TabIndex = 5;
            this.checkBoxSetupDataBase.Text = "安装数据库";
            this.checkBoxSetupDataBase.UseVisualStyleBackColor = true;
            this.checkBoxSetupDataBase.CheckedChanged += new System.EventHandler(this.checkBoxSetupDataBase_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(4, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 17);
            this.label1.TabIndex = 6;
            this.label1.Text = "数据库实例：";
            // 
            // textBoxDataDemo
            // 
            this.textBoxDataDemo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBoxDataDemo.Location = new System.Drawing.Point(87, 34);
            this.textBoxDataDemo.Name = "textBoxDataDemo";
            this.textBoxDataDemo.Size = new System.Drawing.Size(122, 21);
            this.textBoxDataDemo.TabIndex = 7;
            // 
            // textBoxSaPassword
            // 
            this.textBoxSaPassword.Location = new System.Drawing.Point(330, 35);
            this.textBoxSaPassword.Name = "textBoxSaPassword";
            this.textBoxSaPassword.PasswordChar = '*';
            this.textBoxSaPassword.Size = new System.Drawing.Size(117, 21);
            this.textBoxSaPassword.TabIndex = 9;
            // 
            // labelsacode
            // 
            this.labelsacode.AutoSize = true;
            this.labelsacode.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelsacode.ForeColor = System.Drawing.Color.Black;
            this.labelsacode.Location = new System.Drawing.Point(230, 37);
            this.labelsacode.Name = "labelsacode";
            this.labelsacode.Size = new System.Drawing.Size(95, 17);
            this.labelsacode.TabIndex = 8;
            this.labelsacode.Text = "数据库SA口令：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(1, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 17);
            this.label3.TabIndex = 10;
            this.label3.Text = "数据库存放目录：";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // textBoxDataServerPath
            // 
            this.textBoxDataServerPath.Location = new System.Drawing.Point(108, 64);
            this.textBoxDataServerPath.Name = "textBoxDataServerPath";
            this.textBoxDataServerPath.Size = new System.Drawing.Size(305, 21);
            this.textBoxDataServerPath.TabIndex = 11;
            // 
            // buttonGetDataPath
            // 
            this.buttonGetDataPath.Location = new System.Drawing.Point(424, 62);
            this.buttonGetDataPath.Name = "buttonGetDataPath";
            this.buttonGetDataPath.Size = new System.Drawing.Size(25, 22);
            this.buttonGetDataPath.TabIndex = 12;
            this.buttonGetDataPath.Text = "...";
            this.buttonGetDataPath.UseVisualStyleBackColor = true;
            this.buttonGetDataPath.Click += new System.EventHandler(this.buttonGetDataPath_Click);
            // 
            // paneldataserverinfo
            // 
            this.paneldataserverinfo.Controls.Add(this.labelSqlNoInstall);
            this.paneldataserverinfo.Controls.Add(this.panelSAcheck);
            this.paneldataserverinfo.Controls.Add(this.checkBoxSetupDataBase);
            this.paneldataserverinfo.Location = new System.Drawing.Point(49, 226);
            this.paneldataserverinfo.Name = "paneldataserverinfo";
            this.paneldataserverinfo.Size = new System.Drawing.Size(475, 10);
            this.paneldataserverinfo.TabIndex = 13;
            this.paneldataserverinfo.Visible = false;
            // 
            // labelSqlNoInstall
            // 
            this.labelSqlNoInstall.AutoSize = true;
            this.labelSqlNoInstall.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelSqlNoInstall.ForeColor = System.Drawing.Color.Red;
            this.labelSqlNoInstall.Location = new System.Drawing.Point(90, 9);
            this.labelSqlNoInstall.Name = "labelSqlNoInstall";
            this.labelSqlNoInstall.Size = new System.Drawing.Size(272, 17);
            this.labelSqlNoInstall.TabIndex = 16;
            this.labelSqlNoInstall.Text = "已经选择了全产品安装模式，需要选择安装数据库";
            // 
            // panelSAcheck
            // 
            this.panelSAcheck.Controls.Add(this.label1);
            this.panelSAcheck.Controls.Add(this.buttonTest);
            this.panelSAcheck.Controls.Add(this.checkBoxWindwosCheck);
            this.panelSAcheck.Controls.Add(this.textBoxSaPassword);
            this.panelSAcheck.Controls.Add(this.labelsacode);
            this.panelSAcheck.Controls.Add(this.label3);
            this.panelSAcheck.Controls.Add(this.buttonGetDataPath);
            this.panelSAcheck.Controls.Add(this.textBoxDataDemo);
            this.panelSAcheck.Controls.Add(this.textBoxDataServerPath);
            this.panelSAcheck.Location = new System.Drawing.Point(0, 31);
            this.panelSAcheck.Name = "panelSAcheck";
            this.panelSAcheck.Size = new System.Drawing.Size(469, 99);
            this.panelSAcheck.TabIndex = 15;
            // 
            // buttonTest
            // 
            this.buttonTest.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonTest.ForeColor = System.Drawing.Color.Black;
            this.buttonTest.Location = new System.Drawing.Point(368, 2);
            this.buttonTest.Name = "buttonTest";
            this.buttonTest.Size = new System.Drawing.Size(81, 29);
            this.buttonTest.TabIndex = 13;
            this.buttonTest.Text = "测试连接";
            this.buttonTest.UseVisualStyleBackColor = true;
            this.buttonTest.Click += new System.EventHandler(this.buttonTest_Click);
            // 
            // checkBoxWindwosCheck
            // 
            this.checkBoxWindwosCheck.AutoSize = true;
            this.checkBoxWindwosCheck.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxWindwosCheck.ForeColor = System.Drawing.Color.Black;
            this.checkBoxWindwosCheck.Location = new System.Drawing.Point(1, 9);
            this.checkBoxWindwosCheck.Name = "checkBoxWindwosCheck";
            this.checkBoxWindwosCheck.Size = new System.Drawing.Size(128, 21);
            this.checkBoxWindwosCheck.TabIndex = 14;
            this.checkBoxWindwosCheck.Text = "使用Windows验证";
            this.checkBoxWindwosCheck.UseVisualStyleBackColor = true;
            this.checkBoxWindwosCheck.CheckedChanged += new System.EventHandler(this.checkBoxWindwosCheck_CheckedChanged);
            // 
            // PathBrowser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(530, 239);
            this.Controls.Add(this.paneldataserverinfo);
            this.Controls.Add(this.groupBoxSetupType);
            this.Controls.Add(this.labelDefaultPath);
            this.Controls.Add(this.labelSpace);
            this.Controls.Add(this.textBoxInputPath);
            this.Controls.Add(this.labelInstallPath);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PathBrowser";
            this.Text = "PathBrowser";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PathBrowser_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PathBrowser_MouseClick);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PathBrowser_MouseMove);
            this.groupBoxSetupType.ResumeLayout(false);
            this.groupBoxSetupType.PerformLayout();
            this.paneldataserverinfo.ResumeLayout(false);
            this.paneldataserverinfo.PerformLayout();
            this.panelSAcheck.ResumeLayout(false);
            this.panelSAcheck.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labelInstallPath;
        private System.Windows.Forms.TextBox textBoxInputPath;
        private System.Windows.Forms.Label labelSpace;
        private System.Windows.Forms.Label labelDefaultPath;
        private System.Windows.Forms.GroupBox groupBoxSetupType;
        private System.Windows.Forms.RadioButton radioButtonClient;
        private System.Windows.Forms.RadioButton radioButtonAllProduct;
        private System.Windows.Forms.CheckBox checkBoxSetupDataBase;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxDataDemo;
        private System.Windows.Forms.TextBox textBoxSaPassword;
        private System.Windows.Forms.Label labelsacode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxDataServerPath;
        private System.Windows.Forms.Button buttonGetDataPath;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserGetFolder;
        private System.Windows.Forms.Panel paneldataserverinfo;
        private System.Windows.Forms.Button buttonTest;
        private System.Windows.Forms.CheckBox checkBoxWindwosCheck;
        private System.Windows.Forms.Panel panelSAcheck;
        private System.Windows.Forms.Label labelSqlNoInstall;
    }
}
