using System.Windows.Forms;

namespace Dorledex.Handel.InstallCenter
{
    partial class FrmDownload : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDownload));
            this.DialogPanel = new System.Windows.Forms.Panel();
            this.DialogPanelTitle = new System.Windows.Forms.Label();
            this.DialogPanelInfoText = new System.Windows.Forms.Label();
            this.DialogPanelImage = new System.Windows.Forms.PictureBox();
            this.MainProgressBarLabel = new System.Windows.Forms.Label();
            this.MainProgressBar = new System.Windows.Forms.ProgressBar();
            this.CmdClose = new System.Windows.Forms.Button();
            this.LblInfoText = new System.Windows.Forms.Label();
            this.MainTimer = new System.Windows.Forms.Timer(this.components);
            this.CmdOK = new System.Windows.Forms.Button();
            this.DialogPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DialogPanelImage)).BeginInit();
            this.SuspendLayout();
            // 
            // DialogPanel
            // 
            this.DialogPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(91)))), ((int)(((byte)(135)))));
            this.DialogPanel.Controls.Add(this.DialogPanelTitle);
            this.DialogPanel.Controls.Add(this.DialogPanelInfoText);
            this.DialogPanel.Controls.Add(this.DialogPanelImage);
            this.DialogPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.DialogPanel.Location = new System.Drawing.Point(0, 0);
            this.DialogPanel.Margin = new System.Windows.Forms.Padding(4);
            this.DialogPanel.Name = "DialogPanel";
            this.DialogPanel.Padding = new System.Windows.Forms.Padding(13, 0, 0, 0);
            this.DialogPanel.Size = new System.Drawing.Size(565, 62);
            this.DialogPanel.TabIndex = 1;
            // 
            // DialogPanelTitle
            // 
            this.DialogPanelTitle.AutoEllipsis = true;
            this.DialogPanelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DialogPanelTitle.Font = new System.Drawing.Font("Arial", 12F);
            this.DialogPanelTitle.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.DialogPanelTitle.Location = new System.Drawing.Point(88, 25);
            this.DialogPanelTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.DialogPanelTitle.Name = "DialogPanelTitle";
            this.DialogPanelTitle.Padding = new System.Windows.Forms.Padding(13, 0, 0, 0);
            this.DialogPanelTitle.Size = new System.Drawing.Size(477, 37);
            this.DialogPanelTitle.TabIndex = 11;
            this.DialogPanelTitle.Text = "Download des Installationsprogramm";
            this.DialogPanelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DialogPanelInfoText
            // 
            this.DialogPanelInfoText.Dock = System.Windows.Forms.DockStyle.Top;
            this.DialogPanelInfoText.Font = new System.Drawing.Font("Arial", 9F);
            this.DialogPanelInfoText.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.DialogPanelInfoText.Location = new System.Drawing.Point(88, 0);
            this.DialogPanelInfoText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.DialogPanelInfoText.Name = "DialogPanelInfoText";
            this.DialogPanelInfoText.Padding = new System.Windows.Forms.Padding(0, 0, 7, 0);
            this.DialogPanelInfoText.Size = new System.Drawing.Size(477, 25);
            this.DialogPanelInfoText.TabIndex = 10;
            this.DialogPanelInfoText.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // DialogPanelImage
            // 
            this.DialogPanelImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DialogPanelImage.BackgroundImage")));
            this.DialogPanelImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.DialogPanelImage.Dock = System.Windows.Forms.DockStyle.Left;
            this.DialogPanelImage.Location = new System.Drawing.Point(13, 0);
            this.DialogPanelImage.Margin = new System.Windows.Forms.Padding(4);
            this.DialogPanelImage.Name = "DialogPanelImage";
            this.DialogPanelImage.Size = new System.Drawing.Size(75, 62);
            this.DialogPanelImage.TabIndex = 9;
            this.DialogPanelImage.TabStop = false;
            // 
            // MainProgressBarLabel
            // 
            this.MainProgressBarLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.MainProgressBarLabel.AutoSize = true;
            this.MainProgressBarLabel.ForeColor = System.Drawing.Color.DimGray;
            this.MainProgressBarLabel.Location = new System.Drawing.Point(15, 174);
            this.MainProgressBarLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.MainProgressBarLabel.Name = "MainProgressBarLabel";
            this.MainProgressBarLabel.Size = new System.Drawing.Size(104, 16);
            this.MainProgressBarLabel.TabIndex = 16;
            this.MainProgressBarLabel.Text = "Download läuft...";
            this.MainProgressBarLabel.Visible = false;
            // 
            // MainProgressBar
            // 
            this.MainProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.MainProgressBar.Location = new System.Drawing.Point(19, 195);
            this.MainProgressBar.Margin = new System.Windows.Forms.Padding(4);
            this.MainProgressBar.Name = "MainProgressBar";
            this.MainProgressBar.Size = new System.Drawing.Size(529, 23);
            this.MainProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.MainProgressBar.TabIndex = 15;
            this.MainProgressBar.Visible = false;
            // 
            // CmdClose
            // 
            this.CmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CmdClose.Location = new System.Drawing.Point(424, 180);
            this.CmdClose.Margin = new System.Windows.Forms.Padding(4);
            this.CmdClose.Name = "CmdClose";
            this.CmdClose.Size = new System.Drawing.Size(124, 39);
            this.CmdClose.TabIndex = 13;
            this.CmdClose.TabStop = false;
            this.CmdClose.Text = "Abbrechen";
            this.CmdClose.UseVisualStyleBackColor = true;
            // 
            // LblInfoText
            // 
            this.LblInfoText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LblInfoText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblInfoText.ForeColor = System.Drawing.Color.DimGray;
            this.LblInfoText.Location = new System.Drawing.Point(16, 74);
            this.LblInfoText.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LblInfoText.Name = "LblInfoText";
            this.LblInfoText.Size = new System.Drawing.Size(533, 89);
            this.LblInfoText.TabIndex = 25;
            this.LblInfoText.Text = "Bitte haben Sie einen Augenblick Geduld, bis wir die aktuellste Version für Sie b" +
    "ereit gestellt haben.";
            // 
            // MainTimer
            // 
            this.MainTimer.Interval = 500;
            // 
            // CmdOK
            // 
            this.CmdOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CmdOK.Location = new System.Drawing.Point(276, 180);
            this.CmdOK.Margin = new System.Windows.Forms.Padding(4);
            this.CmdOK.Name = "CmdOK";
            this.CmdOK.Size = new System.Drawing.Size(140, 39);
            this.CmdOK.TabIndex = 26;
            this.CmdOK.TabStop = false;
            this.CmdOK.Text = "Installation starten";
            this.CmdOK.UseVisualStyleBackColor = true;
            // 
            // FrmDownload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(565, 231);
            this.Controls.Add(this.LblInfoText);
            this.Controls.Add(this.MainProgressBarLabel);
            this.Controls.Add(this.MainProgressBar);
            this.Controls.Add(this.CmdClose);
            this.Controls.Add(this.DialogPanel);
            this.Controls.Add(this.CmdOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDownload";
            this.Text = "Donwload";
            this.Shown += new System.EventHandler(this.FrmDownload_Shown);
            this.DialogPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DialogPanelImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Panel DialogPanel;
        private System.Windows.Forms.PictureBox DialogPanelImage;
        private System.Windows.Forms.Label DialogPanelTitle;
        private System.Windows.Forms.Label DialogPanelInfoText;
        private System.Windows.Forms.Label MainProgressBarLabel;
        private System.Windows.Forms.ProgressBar MainProgressBar;
        private System.Windows.Forms.Button CmdClose;
        private System.Windows.Forms.Label LblInfoText;
        private System.Windows.Forms.Timer MainTimer;
        private System.Windows.Forms.Button CmdOK;
    }
}
