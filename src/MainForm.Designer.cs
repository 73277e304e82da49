namespace GalreDor
{
    partial class MainForm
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureLogo = new System.Windows.Forms.PictureBox();
            this.labelWindows = new System.Windows.Forms.Label();
            this.labelMemory = new System.Windows.Forms.Label();
            this.labelLocalVersion = new System.Windows.Forms.Label();
            this.labelOfficialVersion = new System.Windows.Forms.Label();
            this.buttonRefresh = new GalreDor.NoFocusCueButton();
            this.labelCommands = new System.Windows.Forms.Label();
            this.textCommands = new System.Windows.Forms.TextBox();
            this.buttonCopy = new GalreDor.NoFocusCueButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureLogo
            // 
            this.pictureLogo.Location = new System.Drawing.Point(12, 12);
            this.pictureLogo.Name = "pictureLogo";
            this.pictureLogo.Size = new System.Drawing.Size(128, 128);
            this.pictureLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureLogo.TabStop = false;
            // 
            // labelWindows
            // 
            this.labelWindows.AutoSize = true;
            this.labelWindows.Location = new System.Drawing.Point(156, 20);
            this.labelWindows.Name = "labelWindows";
            // 
            // labelMemory
            // 
            this.labelMemory.AutoSize = true;
            this.labelMemory.Location = new System.Drawing.Point(156, 50);
            this.labelMemory.Name = "labelMemory";
            // 
            // labelLocalVersion
            // 
            this.labelLocalVersion.AutoSize = true;
            this.labelLocalVersion.Location = new System.Drawing.Point(156, 80);
            this.labelLocalVersion.Name = "labelLocalVersion";
            // 
            // labelOfficialVersion
            // 
            this.labelOfficialVersion.AutoSize = true;
            this.labelOfficialVersion.Location = new System.Drawing.Point(156, 110);
            this.labelOfficialVersion.Name = "labelOfficialVersion";
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRefresh.FlatAppearance.BorderSize = 0;
            this.buttonRefresh.Location = new System.Drawing.Point(440, 106);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(24, 24);
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // labelCommands
            // 
            this.labelCommands.AutoSize = true;
            this.labelCommands.Location = new System.Drawing.Point(12, 160);
            this.labelCommands.Name = "labelCommands";
            this.labelCommands.Text = "启动命令：";
            // 
            // textCommands
            // 
            this.textCommands.Location = new System.Drawing.Point(12, 185);
            this.textCommands.Name = "textCommands";
            this.textCommands.Size = new System.Drawing.Size(422, 21);
            // 
            // buttonCopy
            // 
            this.buttonCopy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCopy.FlatAppearance.BorderSize = 0;
            this.buttonCopy.Location = new System.Drawing.Point(440, 183);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(24, 24);
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(480, 225);
            this.Controls.Add(this.pictureLogo);
            this.Controls.Add(this.labelWindows);
            this.Controls.Add(this.labelMemory);
            this.Controls.Add(this.labelLocalVersion);
            this.Controls.Add(this.labelOfficialVersion);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.labelCommands);
            this.Controls.Add(this.textCommands);
            this.Controls.Add(this.buttonCopy);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GalreDor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureLogo;
        private System.Windows.Forms.Label labelWindows;
        private System.Windows.Forms.Label labelMemory;
        private System.Windows.Forms.Label labelLocalVersion;
        private System.Windows.Forms.Label labelOfficialVersion;
        private NoFocusCueButton buttonRefresh;
        private System.Windows.Forms.Label labelCommands;
        private System.Windows.Forms.TextBox textCommands;
        private NoFocusCueButton buttonCopy;
    }
}
