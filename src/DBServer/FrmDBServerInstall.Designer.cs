namespace Dorledex.Handel.InstallCenter.DBServer
{
    partial class FrmDBServerInstall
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDBServerInstall));
            this.DialogPanel = new System.Windows.Forms.Panel();
            this.DialogPanelTitle = new System.Windows.Forms.Label();
            this.DialogPanelInfoText = new System.Windows.Forms.Label();
            this.DialogPanelImage = new System.Windows.Forms.PictureBox();
            this.DBDrive = new System.Windows.Forms.ComboBox();
            this.DBDataDirectory = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.CmdClose = new System.Windows.Forms.Button();
            this.CmdInstall = new System.Windows.Forms.Button();
            this.MainProgressBar = new System.Windows.Forms.ProgressBar();
            this.MainProgressBarLabel = new System.Windows.Forms.Label();
            this.StatusDownloadArchiv = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.StatusInstallServerDienst = new System.Windows.Forms.Label();
            this.StatusStartServerDienst = new System.Windows.Forms.Label();
            this.StatusAddFirewallRule = new System.Windows.Forms.Label();
            this.DialogPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DialogPanelImage)).BeginInit();
            this.SuspendLayout();
            // 
            // DialogPanel
            // 
            this.DialogPanel.BackColor = System.Drawing.Color.FromArgb(62, 91, 135);
            this.DialogPanel.Controls.Add(this.DialogPanelTitle);
            this.DialogPanel.Controls.Add(this.DialogPanelInfoText);
            this.DialogPanel.Controls.Add(this.DialogPanelImage);
            this.DialogPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.DialogPanel.Location = new System.Drawing.Point(0, 0);
            this.DialogPanel.Name = "DialogPanel";
            this.DialogPanel.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.DialogPanel.Size = new System.Drawing.Size(463, 50);
            this.DialogPanel.TabIndex = 1;
            // 
            // DialogPanelTitle
            // 
            this.DialogPanelTitle.AutoEllipsis = true;
            this.DialogPanelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DialogPanelTitle.Font = new System.Drawing.Font("Arial", 12F);
            this.DialogPanelTitle.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.DialogPanelTitle.Location = new System.Drawing.Point(66, 20);
            this.DialogPanelTitle.Name = "DialogPanelTitle";
            this.DialogPanelTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.DialogPanelTitle.Size = new System.Drawing.Size(397, 30);
            this.DialogPanelTitle.TabIndex = 11;
            this.DialogPanelTitle.Text = "Datenbank Server Installation";
            this.DialogPanelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DialogPanelInfoText
            // 
            this.DialogPanelInfoText.Dock = System.Windows.Forms.DockStyle.Top;
            this.DialogPanelInfoText.Font = new System.Drawing.Font("Arial", 9F);
            this.DialogPanelInfoText.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.DialogPanelInfoText.Location = new System.Drawing.Point(66, 0);
            this.DialogPanelInfoText.Name = "DialogPanelInfoText";
            this.DialogPanelInfoText.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.DialogPanelInfoText.Size = new System.Drawing.Size(397, 20);
            this.DialogPanelInfoText.TabIndex = 10;
            this.DialogPanelInfoText.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // DialogPanelImage
            // 
            this.DialogPanelImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DialogPanelImage.BackgroundImage")));
            this.DialogPanelImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.DialogPanelImage.Dock = System.Windows.Forms.DockStyle.Left;
            this.DialogPanelImage.Location = new System.Drawing.Point(10, 0);
            this.DialogPanelImage.Name = "DialogPanelImage";
            this.DialogPanelImage.Size = new System.Drawing.Size(56, 50);
            this.DialogPanelImage.TabIndex = 9;
            this.DialogPanelImage.TabStop = false;
            // 
            // DBDrive
            // 
            this.DBDrive.BackColor = System.Drawing.Color.White;
            this.DBDrive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DBDrive.ForeColor = System.Drawing.Color.DimGray;
            this.DBDrive.FormattingEnabled = true;
            this.DBDrive.Location = new System.Drawing.Point(116, 66);
            this.DBDrive.Name = "DBDrive";
            this.DBDrive.Size = new System.Drawing.Size(65, 21);
            this.DBDrive.TabIndex = 2;
            // 
            // DBDataDirectory
            // 
            this.DBDataDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DBDataDirectory.BackColor = System.Drawing.Color.White;
            this.DBDataDirectory.ForeColor = System.Drawing.Color.DimGray;
            this.DBDataDirectory.Location = new System.Drawing.Point(116, 93);
            this.DBDataDirectory.Name = "DBDataDirectory";
            this.DBDataDirectory.ReadOnly = true;
            this.DBDataDirectory.Size = new System.Drawing.Size(335, 20);
            this.DBDataDirectory.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Location = new System.Drawing.Point(12, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Laufwerk";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.DimGray;
            this.label2.Location = new System.Drawing.Point(12, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Datenverzeichnis";
            // 
            // CmdClose
            // 
            this.CmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CmdClose.Location = new System.Drawing.Point(358, 243);
            this.CmdClose.Name = "CmdClose";
            this.CmdClose.Size = new System.Drawing.Size(93, 32);
            this.CmdClose.TabIndex = 9;
            this.CmdClose.TabStop = false;
            this.CmdClose.Text = "Schließen";
            this.CmdClose.UseVisualStyleBackColor = true;
            // 
            // CmdInstall
            // 
            this.CmdInstall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdInstall.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CmdInstall.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CmdInstall.Location = new System.Drawing.Point(259, 243);
            this.CmdInstall.Name = "CmdInstall";
            this.CmdInstall.Size = new System.Drawing.Size(93, 32);
            this.CmdInstall.TabIndex = 10;
            this.CmdInstall.TabStop = false;
            this.CmdInstall.Text = "Installieren";
            this.CmdInstall.UseVisualStyleBackColor = false;
            // 
            // MainProgressBar
            // 
            this.MainProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MainProgressBar.Location = new System.Drawing.Point(15, 256);
            this.MainProgressBar.Name = "MainProgressBar";
            this.MainProgressBar.Size = new System.Drawing.Size(236, 19);
            this.MainProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.MainProgressBar.TabIndex = 11;
            this.MainProgressBar.Visible = false;
            // 
            // MainProgressBarLabel
            // 
            this.MainProgressBarLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.MainProgressBarLabel.AutoSize = true;
            this.MainProgressBarLabel.ForeColor = System.Drawing.Color.DimGray;
            this.MainProgressBarLabel.Location = new System.Drawing.Point(13, 240);
            this.MainProgressBarLabel.Name = "MainProgressBarLabel";
            this.MainProgressBarLabel.Size = new System.Drawing.Size(87, 13);
            this.MainProgressBarLabel.TabIndex = 12;
            this.MainProgressBarLabel.Text = "Download läuft...";
            this.MainProgressBarLabel.Visible = false;
            // 
            // StatusDownloadArchiv
            // 
            this.StatusDownloadArchiv.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.StatusDownloadArchiv.ForeColor = System.Drawing.Color.DimGray;
            this.StatusDownloadArchiv.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.StatusDownloadArchiv.Location = new System.Drawing.Point(35, 146);
            this.StatusDownloadArchiv.Name = "StatusDownloadArchiv";
            this.StatusDownloadArchiv.Size = new System.Drawing.Size(416, 21);
            this.StatusDownloadArchiv.TabIndex = 13;
            this.StatusDownloadArchiv.Text = "        Installationsarchiv herunterladen und entpacken";
            this.StatusDownloadArchiv.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.DimGray;
            this.label4.Location = new System.Drawing.Point(13, 125);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(331, 15);
            this.label4.TabIndex = 14;
            this.label4.Text = "Folgende Aufgaben werden bei der Installation ausgeführt...";
            // 
            // StatusInstallServerDienst
            // 
            this.StatusInstallServerDienst.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.StatusInstallServerDienst.ForeColor = System.Drawing.Color.DimGray;
            this.StatusInstallServerDienst.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.StatusInstallServerDienst.Location = new System.Drawing.Point(35, 167);
            this.StatusInstallServerDienst.Name = "StatusInstallServerDienst";
            this.StatusInstallServerDienst.Size = new System.Drawing.Size(416, 21);
            this.StatusInstallServerDienst.TabIndex = 15;
            this.StatusInstallServerDienst.Text = "        Serverdienste installieren und im System registrieren";
            this.StatusInstallServerDienst.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StatusStartServerDienst
            // 
            this.StatusStartServerDienst.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.StatusStartServerDienst.ForeColor = System.Drawing.Color.DimGray;
            this.StatusStartServerDienst.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.StatusStartServerDienst.Location = new System.Drawing.Point(35, 188);
            this.StatusStartServerDienst.Name = "StatusStartServerDienst";
            this.StatusStartServerDienst.Size = new System.Drawing.Size(416, 21);
            this.StatusStartServerDienst.TabIndex = 16;
            this.StatusStartServerDienst.Text = "        Serverdienste starten";
            this.StatusStartServerDienst.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StatusAddFirewallRule
            // 
            this.StatusAddFirewallRule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.StatusAddFirewallRule.ForeColor = System.Drawing.Color.DimGray;
            this.StatusAddFirewallRule.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.StatusAddFirewallRule.Location = new System.Drawing.Point(35, 209);
            this.StatusAddFirewallRule.Name = "StatusAddFirewallRule";
            this.StatusAddFirewallRule.Size = new System.Drawing.Size(416, 21);
            this.StatusAddFirewallRule.TabIndex = 17;
            this.StatusAddFirewallRule.Text = "        Firewall Regeln für den Netzwerk Zugriff erstellen";
            this.StatusAddFirewallRule.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmDBServerInstall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(463, 287);
            this.Controls.Add(this.StatusAddFirewallRule);
            this.Controls.Add(this.StatusStartServerDienst);
            this.Controls.Add(this.StatusInstallServerDienst);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.StatusDownloadArchiv);
            this.Controls.Add(this.MainProgressBarLabel);
            this.Controls.Add(this.MainProgressBar);
            this.Controls.Add(this.CmdInstall);
            this.Controls.Add(this.CmdClose);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.DBDataDirectory);
            this.Controls.Add(this.DBDrive);
            this.Controls.Add(this.DialogPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDBServerInstall";
            this.Text = "FrmDBServerInstall";
            this.DialogPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DialogPanelImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel DialogPanel;
        private System.Windows.Forms.Label DialogPanelTitle;
        private System.Windows.Forms.Label DialogPanelInfoText;
        private System.Windows.Forms.PictureBox DialogPanelImage;
        private System.Windows.Forms.ComboBox DBDrive;
        private System.Windows.Forms.TextBox DBDataDirectory;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button CmdClose;
        private System.Windows.Forms.Button CmdInstall;
        private System.Windows.Forms.ProgressBar MainProgressBar;
        private System.Windows.Forms.Label MainProgressBarLabel;
        private System.Windows.Forms.Label StatusDownloadArchiv;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label StatusInstallServerDienst;
        private System.Windows.Forms.Label StatusStartServerDienst;
        private System.Windows.Forms.Label StatusAddFirewallRule;
    }
}
