namespace J2M
{
    partial class frmMain
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.picTitle = new System.Windows.Forms.PictureBox();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.grpJUGEM = new System.Windows.Forms.GroupBox();
            this.cmdJUGEMdown = new System.Windows.Forms.Button();
            this.cmdJUGEMfileDel = new System.Windows.Forms.Button();
            this.cmdJUGEMup = new System.Windows.Forms.Button();
            this.cmdJUGEMfileAdd = new System.Windows.Forms.Button();
            this.lstJUGEMxmlFiles = new System.Windows.Forms.ListBox();
            this.grpMT = new System.Windows.Forms.GroupBox();
            this.cmdMToutputBrowse = new System.Windows.Forms.Button();
            this.txtMToutputFilename = new System.Windows.Forms.TextBox();
            this.lblMToutput = new System.Windows.Forms.Label();
            this.lblJUGEMinfo = new System.Windows.Forms.Label();
            this.cmdStartConvert = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lblConvertStatus = new System.Windows.Forms.Label();
            this.lnkHP = new System.Windows.Forms.LinkLabel();
            this.openFileDialogJUGEM = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialogMT = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.picTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.grpJUGEM.SuspendLayout();
            this.grpMT.SuspendLayout();
            this.SuspendLayout();
            // 
            // picTitle
            // 
            this.picTitle.Image = ((System.Drawing.Image)(resources.GetObject("picTitle.Image")));
            this.picTitle.Location = new System.Drawing.Point(12, 50);
            this.picTitle.Name = "picTitle";
            this.picTitle.Size = new System.Drawing.Size(150, 100);
            this.picTitle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picTitle.TabIndex = 0;
            this.picTitle.TabStop = false;
            // 
            // picIcon
            // 
            this.picIcon.Image = ((System.Drawing.Image)(resources.GetObject("picIcon.Image")));
            this.picIcon.Location = new System.Drawing.Point(12, 12);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(32, 32);
            this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picIcon.TabIndex = 10;
            this.picIcon.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(50, 17);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(175, 23);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // grpJUGEM
            // 
            this.grpJUGEM.Controls.Add(this.cmdJUGEMdown);
            this.grpJUGEM.Controls.Add(this.cmdJUGEMfileDel);
            this.grpJUGEM.Controls.Add(this.cmdJUGEMup);
            this.grpJUGEM.Controls.Add(this.cmdJUGEMfileAdd);
            this.grpJUGEM.Controls.Add(this.lstJUGEMxmlFiles);
            this.grpJUGEM.Location = new System.Drawing.Point(168, 50);
            this.grpJUGEM.Name = "grpJUGEM";
            this.grpJUGEM.Size = new System.Drawing.Size(429, 161);
            this.grpJUGEM.TabIndex = 11;
            this.grpJUGEM.TabStop = false;
            this.grpJUGEM.Text = "JUGEM XML ファイル";
            // 
            // cmdJUGEMdown
            // 
            this.cmdJUGEMdown.Enabled = false;
            this.cmdJUGEMdown.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdJUGEMdown.Location = new System.Drawing.Point(400, 131);
            this.cmdJUGEMdown.Name = "cmdJUGEMdown";
            this.cmdJUGEMdown.Size = new System.Drawing.Size(23, 23);
            this.cmdJUGEMdown.TabIndex = 2;
            this.cmdJUGEMdown.Text = "↓";
            this.cmdJUGEMdown.UseVisualStyleBackColor = true;
            this.cmdJUGEMdown.Click += new System.EventHandler(this.cmdJUGEMdown_Click);
            // 
            // cmdJUGEMfileDel
            // 
            this.cmdJUGEMfileDel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdJUGEMfileDel.Location = new System.Drawing.Point(400, 47);
            this.cmdJUGEMfileDel.Name = "cmdJUGEMfileDel";
            this.cmdJUGEMfileDel.Size = new System.Drawing.Size(23, 23);
            this.cmdJUGEMfileDel.TabIndex = 2;
            this.cmdJUGEMfileDel.Text = "-";
            this.cmdJUGEMfileDel.UseVisualStyleBackColor = true;
            this.cmdJUGEMfileDel.Click += new System.EventHandler(this.cmdJUGEMfileDel_Click);
            // 
            // cmdJUGEMup
            // 
            this.cmdJUGEMup.Enabled = false;
            this.cmdJUGEMup.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdJUGEMup.Location = new System.Drawing.Point(400, 102);
            this.cmdJUGEMup.Name = "cmdJUGEMup";
            this.cmdJUGEMup.Size = new System.Drawing.Size(23, 23);
            this.cmdJUGEMup.TabIndex = 1;
            this.cmdJUGEMup.Text = "↑";
            this.cmdJUGEMup.UseVisualStyleBackColor = true;
            this.cmdJUGEMup.Click += new System.EventHandler(this.cmdJUGEMup_Click);
            // 
            // cmdJUGEMfileAdd
            // 
            this.cmdJUGEMfileAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdJUGEMfileAdd.Location = new System.Drawing.Point(400, 18);
            this.cmdJUGEMfileAdd.Name = "cmdJUGEMfileAdd";
            this.cmdJUGEMfileAdd.Size = new System.Drawing.Size(23, 23);
            this.cmdJUGEMfileAdd.TabIndex = 1;
            this.cmdJUGEMfileAdd.Text = "+";
            this.cmdJUGEMfileAdd.UseVisualStyleBackColor = true;
            this.cmdJUGEMfileAdd.Click += new System.EventHandler(this.cmdJUGEMfileAdd_Click);
            // 
            // lstJUGEMxmlFiles
            // 
            this.lstJUGEMxmlFiles.AllowDrop = true;
            this.lstJUGEMxmlFiles.BackColor = System.Drawing.SystemColors.Window;
            this.lstJUGEMxmlFiles.FormattingEnabled = true;
            this.lstJUGEMxmlFiles.ItemHeight = 12;
            this.lstJUGEMxmlFiles.Location = new System.Drawing.Point(6, 18);
            this.lstJUGEMxmlFiles.Name = "lstJUGEMxmlFiles";
            this.lstJUGEMxmlFiles.ScrollAlwaysVisible = true;
            this.lstJUGEMxmlFiles.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstJUGEMxmlFiles.Size = new System.Drawing.Size(388, 136);
            this.lstJUGEMxmlFiles.TabIndex = 0;
            this.lstJUGEMxmlFiles.DragEnter += new System.Windows.Forms.DragEventHandler(this.lstJUGEMxmlFiles_DragEnter);
            this.lstJUGEMxmlFiles.DragDrop += new System.Windows.Forms.DragEventHandler(this.lstJUGEMxmlFiles_DragDrop);
            this.lstJUGEMxmlFiles.DoubleClick += new System.EventHandler(this.lstJUGEMxmlFiles_DoubleClick);
            this.lstJUGEMxmlFiles.SelectedIndexChanged += new System.EventHandler(this.lstJUGEMxmlFiles_SelectedIndexChanged);
            // 
            // grpMT
            // 
            this.grpMT.Controls.Add(this.cmdMToutputBrowse);
            this.grpMT.Controls.Add(this.txtMToutputFilename);
            this.grpMT.Controls.Add(this.lblMToutput);
            this.grpMT.Location = new System.Drawing.Point(168, 217);
            this.grpMT.Name = "grpMT";
            this.grpMT.Size = new System.Drawing.Size(429, 47);
            this.grpMT.TabIndex = 12;
            this.grpMT.TabStop = false;
            this.grpMT.Text = "Movable Type ファイル";
            // 
            // cmdMToutputBrowse
            // 
            this.cmdMToutputBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdMToutputBrowse.Location = new System.Drawing.Point(348, 16);
            this.cmdMToutputBrowse.Name = "cmdMToutputBrowse";
            this.cmdMToutputBrowse.Size = new System.Drawing.Size(75, 23);
            this.cmdMToutputBrowse.TabIndex = 2;
            this.cmdMToutputBrowse.Text = "参照(&B)...";
            this.cmdMToutputBrowse.UseVisualStyleBackColor = true;
            this.cmdMToutputBrowse.Click += new System.EventHandler(this.cmdMToutputBrowse_Click);
            // 
            // txtMToutputFilename
            // 
            this.txtMToutputFilename.BackColor = System.Drawing.SystemColors.Window;
            this.txtMToutputFilename.Location = new System.Drawing.Point(81, 18);
            this.txtMToutputFilename.Name = "txtMToutputFilename";
            this.txtMToutputFilename.ReadOnly = true;
            this.txtMToutputFilename.Size = new System.Drawing.Size(261, 19);
            this.txtMToutputFilename.TabIndex = 1;
            // 
            // lblMToutput
            // 
            this.lblMToutput.AutoSize = true;
            this.lblMToutput.Location = new System.Drawing.Point(6, 21);
            this.lblMToutput.Name = "lblMToutput";
            this.lblMToutput.Size = new System.Drawing.Size(69, 12);
            this.lblMToutput.TabIndex = 0;
            this.lblMToutput.Text = "出力ファイル: ";
            // 
            // lblJUGEMinfo
            // 
            this.lblJUGEMinfo.AutoSize = true;
            this.lblJUGEMinfo.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.lblJUGEMinfo.ForeColor = System.Drawing.Color.Blue;
            this.lblJUGEMinfo.Location = new System.Drawing.Point(11, 153);
            this.lblJUGEMinfo.Name = "lblJUGEMinfo";
            this.lblJUGEMinfo.Size = new System.Drawing.Size(151, 48);
            this.lblJUGEMinfo.TabIndex = 13;
            this.lblJUGEMinfo.Text = "最新のエントリが →\r\n含まれているXML ファイルが\u3000\u3000\r\nリストで一番下になるように\u3000\u3000\r\n並び替えてください。\u3000\u3000";
            this.lblJUGEMinfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmdStartConvert
            // 
            this.cmdStartConvert.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmdStartConvert.Location = new System.Drawing.Point(168, 270);
            this.cmdStartConvert.Name = "cmdStartConvert";
            this.cmdStartConvert.Size = new System.Drawing.Size(429, 23);
            this.cmdStartConvert.TabIndex = 15;
            this.cmdStartConvert.Text = "変換開始(&S)";
            this.cmdStartConvert.UseVisualStyleBackColor = true;
            this.cmdStartConvert.Click += new System.EventHandler(this.cmdStartConvert_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(168, 299);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(429, 12);
            this.progressBar.TabIndex = 16;
            // 
            // lblConvertStatus
            // 
            this.lblConvertStatus.Location = new System.Drawing.Point(166, 314);
            this.lblConvertStatus.Name = "lblConvertStatus";
            this.lblConvertStatus.Size = new System.Drawing.Size(431, 24);
            this.lblConvertStatus.TabIndex = 17;
            // 
            // lnkHP
            // 
            this.lnkHP.AutoSize = true;
            this.lnkHP.LinkArea = new System.Windows.Forms.LinkArea(0, 36);
            this.lnkHP.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lnkHP.LinkColor = System.Drawing.Color.FromArgb(0, 51, 102);
            this.lnkHP.Location = new System.Drawing.Point(391, 15);
            this.lnkHP.Name = "lnkHP";
            this.lnkHP.Size = new System.Drawing.Size(206, 29);
            this.lnkHP.TabIndex = 18;
            this.lnkHP.TabStop = true;
            this.lnkHP.Text = "http://product.xyz.example/blogmove/\r\nヘルプもこちら";
            this.lnkHP.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lnkHP.UseCompatibleTextRendering = true;
            this.lnkHP.VisitedLinkColor = System.Drawing.Color.FromArgb(0, 51, 102);
            this.lnkHP.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHP_LinkClicked);
            // 
            // openFileDialogJUGEM
            // 
            this.openFileDialogJUGEM.DefaultExt = "xml";
            this.openFileDialogJUGEM.Filter = "XML ファイル(*.xml)|*.xml|すべてのファイル|*.*";
            this.openFileDialogJUGEM.Multiselect = true;
            // 
            // saveFileDialogMT
            // 
            this.saveFileDialogMT.DefaultExt = "txt";
            this.saveFileDialogMT.Filter = "UTF-8 テキストファイル(*.txt)|*.txt";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(609, 343);
            this.Controls.Add(this.lnkHP);
            this.Controls.Add(this.lblConvertStatus);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.cmdStartConvert);
            this.Controls.Add(this.lblJUGEMinfo);
            this.Controls.Add(this.grpMT);
            this.Controls.Add(this.grpJUGEM);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.picTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ブログのお引越。 / JUGEM to Movable Type";
            ((System.ComponentModel.ISupportInitialize)(this.picTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.grpJUGEM.ResumeLayout(false);
            this.grpMT.ResumeLayout(false);
            this.grpMT.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox picTitle;
        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox grpJUGEM;
        private System.Windows.Forms.Button cmdJUGEMfileDel;
        private System.Windows.Forms.Button cmdJUGEMfileAdd;
        private System.Windows.Forms.ListBox lstJUGEMxmlFiles;
        private System.Windows.Forms.GroupBox grpMT;
        private System.Windows.Forms.Button cmdMToutputBrowse;
        private System.Windows.Forms.TextBox txtMToutputFilename;
        private System.Windows.Forms.Label lblMToutput;
        private System.Windows.Forms.Button cmdJUGEMdown;
        private System.Windows.Forms.Button cmdJUGEMup;
        private System.Windows.Forms.Label lblJUGEMinfo;
        private System.Windows.Forms.Button cmdStartConvert;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label lblConvertStatus;
        private System.Windows.Forms.LinkLabel lnkHP;
        private System.Windows.Forms.OpenFileDialog openFileDialogJUGEM;
        private System.Windows.Forms.SaveFileDialog saveFileDialogMT;
    }
}
