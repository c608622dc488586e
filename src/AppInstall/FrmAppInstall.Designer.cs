namespace Dorledex.Handel.InstallCenter.AppInstall
{
    partial class FrmAppInstall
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAppInstall));
            this.DialogPanel = new System.Windows.Forms.Panel();
            this.DialogPanelTitle = new System.Windows.Forms.Label();
            this.DialogPanelInfoText = new System.Windows.Forms.Label();
            this.DialogPanelImage = new System.Windows.Forms.PictureBox();
            this.MainProgressBarLabel = new System.Windows.Forms.Label();
            this.MainProgressBar = new System.Windows.Forms.ProgressBar();
            this.CmdClose = new System.Windows.Forms.Button();
            this.LblInfoText = new System.Windows.Forms.Label();
            this.MainTimer = new System.Windows.Forms.Timer(this.components);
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
            this.DialogPanel.Size = new System.Drawing.Size(424, 50);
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
            this.DialogPanelTitle.Size = new System.Drawing.Size(358, 30);
            this.DialogPanelTitle.TabIndex = 11;
            this.DialogPanelTitle.Text = "Anwendung installieren";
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
            this.DialogPanelInfoText.Size = new System.Drawing.Size(358, 20);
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
            // MainProgressBarLabel
            // 
            this.MainProgressBarLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.MainProgressBarLabel.AutoSize = true;
            this.MainProgressBarLabel.ForeColor = System.Drawing.Color.DimGray;
            this.MainProgressBarLabel.Location = new System.Drawing.Point(12, 153);
            this.MainProgressBarLabel.Name = "MainProgressBarLabel";
            this.MainProgressBarLabel.Size = new System.Drawing.Size(87, 13);
            this.MainProgressBarLabel.TabIndex = 16;
            this.MainProgressBarLabel.Text = "Download läuft...";
            this.MainProgressBarLabel.Visible = false;
            // 
            // MainProgressBar
            // 
            this.MainProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MainProgressBar.Location = new System.Drawing.Point(15, 170);
            this.MainProgressBar.Name = "MainProgressBar";
            this.MainProgressBar.Size = new System.Drawing.Size(397, 19);
            this.MainProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.MainProgressBar.TabIndex = 15;
            this.MainProgressBar.Visible = false;
            // 
            // CmdClose
            // 
            this.CmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CmdClose.Location = new System.Drawing.Point(319, 158);
            this.CmdClose.Name = "CmdClose";
            this.CmdClose.Size = new System.Drawing.Size(93, 32);
            this.CmdClose.TabIndex = 13;
            this.CmdClose.TabStop = false;
            this.CmdClose.Text = "Schließen";
            this.CmdClose.UseVisualStyleBackColor = true;
            // 
            // LblInfoText
            // 
            this.LblInfoText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LblInfoText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblInfoText.ForeColor = System.Drawing.Color.DimGray;
            this.LblInfoText.Location = new System.Drawing.Point(12, 60);
            this.LblInfoText.Name = "LblInfoText";
            this.LblInfoText.Size = new System.Drawing.Size(400, 90);
            this.LblInfoText.TabIndex = 25;
            this.LblInfoText.Text = resources.GetString("LblInfoText.Text");
            // 
            // MainTimer
            // 
            this.MainTimer.Interval = 500;
            // 
            // FrmAppInstall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(424, 202);
            this.Controls.Add(this.LblInfoText);
            this.Controls.Add(this.MainProgressBarLabel);
            this.Controls.Add(this.MainProgressBar);
            this.Controls.Add(this.CmdClose);
            this.Controls.Add(this.DialogPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAppInstall";
            this.Text = "FrmDBServerInstall";
            this.Shown += new System.EventHandler(this.FrmAppInstall_Shown);
            this.DialogPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DialogPanelImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel DialogPanel;
        private System.Windows.Forms.Label DialogPanelTitle;
        private System.Windows.Forms.Label DialogPanelInfoText;
        private System.Windows.Forms.PictureBox DialogPanelImage;
        private System.Windows.Forms.Label MainProgressBarLabel;
        private System.Windows.Forms.ProgressBar MainProgressBar;
        private System.Windows.Forms.Button CmdClose;
        private System.Windows.Forms.Label LblInfoText;
        private System.Windows.Forms.Timer MainTimer;
    }
}
