namespace Dorledex.Handel.InstallCenter
{
    partial class FrmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.DialogPanel = new System.Windows.Forms.Panel();
            this.DialogPanelTitle = new System.Windows.Forms.Label();
            this.DialogPanelImage = new System.Windows.Forms.PictureBox();
            this.LblPartnerCaption = new System.Windows.Forms.Label();
            this.LblPartner = new System.Windows.Forms.Label();
            this.LblInstalledVersionCaption = new System.Windows.Forms.Label();
            this.LblInstalledVersion = new System.Windows.Forms.Label();
            this.LblNewVersionCaption = new System.Windows.Forms.Label();
            this.LblNewVersion = new System.Windows.Forms.Label();
            this.LblDataStoreCaption = new System.Windows.Forms.Label();
            this.LblDataStore = new System.Windows.Forms.Label();
            this.CmdAppInstall = new System.Windows.Forms.Button();
            this.CmdAppRemove = new System.Windows.Forms.Button();
            this.CmdDownload = new System.Windows.Forms.Button();
            this.CmdDBServerInstall = new System.Windows.Forms.Button();
            this.CmdDBServerRemove = new System.Windows.Forms.Button();
            this.CmdClose = new System.Windows.Forms.Button();
            this.DialogPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DialogPanelImage)).BeginInit();
            this.SuspendLayout();
            // 
            // DialogPanel
            // 
            this.DialogPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(91)))), ((int)(((byte)(135)))));
            this.DialogPanel.Controls.Add(this.DialogPanelTitle);
            this.DialogPanel.Controls.Add(this.DialogPanelImage);
            this.DialogPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.DialogPanel.Location = new System.Drawing.Point(0, 0);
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
            this.DialogPanelTitle.Location = new System.Drawing.Point(88, 0);
            this.DialogPanelTitle.Name = "DialogPanelTitle";
            this.DialogPanelTitle.Padding = new System.Windows.Forms.Padding(13, 0, 0, 0);
            this.DialogPanelTitle.Size = new System.Drawing.Size(477, 62);
            this.DialogPanelTitle.Text = "Vallanex 365 Handel - Installation und Wartung";
            this.DialogPanelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DialogPanelImage
            // 
            this.DialogPanelImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DialogPanelImage.BackgroundImage")));
            this.DialogPanelImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.DialogPanelImage.Dock = System.Windows.Forms.DockStyle.Left;
            this.DialogPanelImage.Location = new System.Drawing.Point(13, 0);
            this.DialogPanelImage.Name = "DialogPanelImage";
            this.DialogPanelImage.Size = new System.Drawing.Size(75, 62);
            this.DialogPanelImage.TabStop = false;
            // 
            // LblPartnerCaption
            // 
            this.LblPartnerCaption.AutoEllipsis = true;
            this.LblPartnerCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblPartnerCaption.ForeColor = System.Drawing.Color.DimGray;
            this.LblPartnerCaption.Location = new System.Drawing.Point(16, 78);
            this.LblPartnerCaption.Name = "LblPartnerCaption";
            this.LblPartnerCaption.Size = new System.Drawing.Size(200, 22);
            this.LblPartnerCaption.Text = "Partner:";
            // 
            // LblPartner
            // 
            this.LblPartner.AutoEllipsis = true;
            this.LblPartner.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblPartner.ForeColor = System.Drawing.Color.DimGray;
            this.LblPartner.Location = new System.Drawing.Point(216, 78);
            this.LblPartner.Name = "LblPartner";
            this.LblPartner.Size = new System.Drawing.Size(333, 22);
            this.LblPartner.Text = "";
            // 
            // LblInstalledVersionCaption
            // 
            this.LblInstalledVersionCaption.AutoEllipsis = true;
            this.LblInstalledVersionCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblInstalledVersionCaption.ForeColor = System.Drawing.Color.DimGray;
            this.LblInstalledVersionCaption.Location = new System.Drawing.Point(16, 102);
            this.LblInstalledVersionCaption.Name = "LblInstalledVersionCaption";
            this.LblInstalledVersionCaption.Size = new System.Drawing.Size(200, 22);
            this.LblInstalledVersionCaption.Text = "Installierte Version:";
            // 
            // LblInstalledVersion
            // 
            this.LblInstalledVersion.AutoEllipsis = true;
            this.LblInstalledVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblInstalledVersion.ForeColor = System.Drawing.Color.DimGray;
            this.LblInstalledVersion.Location = new System.Drawing.Point(216, 102);
            this.LblInstalledVersion.Name = "LblInstalledVersion";
            this.LblInstalledVersion.Size = new System.Drawing.Size(333, 22);
            this.LblInstalledVersion.Text = "";
            // 
            // LblNewVersionCaption
            // 
            this.LblNewVersionCaption.AutoEllipsis = true;
            this.LblNewVersionCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblNewVersionCaption.ForeColor = System.Drawing.Color.DimGray;
            this.LblNewVersionCaption.Location = new System.Drawing.Point(16, 126);
            this.LblNewVersionCaption.Name = "LblNewVersionCaption";
            this.LblNewVersionCaption.Size = new System.Drawing.Size(200, 22);
            this.LblNewVersionCaption.Text = "Neueste Version:";
            // 
            // LblNewVersion
            // 
            this.LblNewVersion.AutoEllipsis = true;
            this.LblNewVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblNewVersion.ForeColor = System.Drawing.Color.DimGray;
            this.LblNewVersion.Location = new System.Drawing.Point(216, 126);
            this.LblNewVersion.Name = "LblNewVersion";
            this.LblNewVersion.Size = new System.Drawing.Size(333, 22);
            this.LblNewVersion.Text = "";
            // 
            // LblDataStoreCaption
            // 
            this.LblDataStoreCaption.AutoEllipsis = true;
            this.LblDataStoreCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblDataStoreCaption.ForeColor = System.Drawing.Color.DimGray;
            this.LblDataStoreCaption.Location = new System.Drawing.Point(16, 150);
            this.LblDataStoreCaption.Name = "LblDataStoreCaption";
            this.LblDataStoreCaption.Size = new System.Drawing.Size(200, 22);
            this.LblDataStoreCaption.Text = "Datenbank Datastore:";
            // 
            // LblDataStore
            // 
            this.LblDataStore.AutoEllipsis = true;
            this.LblDataStore.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblDataStore.ForeColor = System.Drawing.Color.DimGray;
            this.LblDataStore.Location = new System.Drawing.Point(216, 150);
            this.LblDataStore.Name = "LblDataStore";
            this.LblDataStore.Size = new System.Drawing.Size(333, 22);
            this.LblDataStore.Text = "";
            // 
            // CmdAppInstall
            // 
            this.CmdAppInstall.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CmdAppInstall.Location = new System.Drawing.Point(16, 190);
            this.CmdAppInstall.Name = "CmdAppInstall";
            this.CmdAppInstall.Size = new System.Drawing.Size(172, 39);
            this.CmdAppInstall.TabIndex = 10;
            this.CmdAppInstall.Text = "Installieren / Aktualisieren";
            this.CmdAppInstall.UseVisualStyleBackColor = true;
            // 
            // CmdAppRemove
            // 
            this.CmdAppRemove.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CmdAppRemove.Location = new System.Drawing.Point(196, 190);
            this.CmdAppRemove.Name = "CmdAppRemove";
            this.CmdAppRemove.Size = new System.Drawing.Size(172, 39);
            this.CmdAppRemove.TabIndex = 11;
            this.CmdAppRemove.Text = "Anwendung entfernen";
            this.CmdAppRemove.UseVisualStyleBackColor = true;
            // 
            // CmdDownload
            // 
            this.CmdDownload.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CmdDownload.Location = new System.Drawing.Point(376, 190);
            this.CmdDownload.Name = "CmdDownload";
            this.CmdDownload.Size = new System.Drawing.Size(172, 39);
            this.CmdDownload.TabIndex = 12;
            this.CmdDownload.Text = "Installationsprogramm laden";
            this.CmdDownload.UseVisualStyleBackColor = true;
            // 
            // CmdDBServerInstall
            // 
            this.CmdDBServerInstall.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CmdDBServerInstall.Location = new System.Drawing.Point(16, 237);
            this.CmdDBServerInstall.Name = "CmdDBServerInstall";
            this.CmdDBServerInstall.Size = new System.Drawing.Size(172, 39);
            this.CmdDBServerInstall.TabIndex = 13;
            this.CmdDBServerInstall.Text = "Datenbank Server installieren";
            this.CmdDBServerInstall.UseVisualStyleBackColor = true;
            // 
            // CmdDBServerRemove
            // 
            this.CmdDBServerRemove.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CmdDBServerRemove.Location = new System.Drawing.Point(196, 237);
            this.CmdDBServerRemove.Name = "CmdDBServerRemove";
            this.CmdDBServerRemove.Size = new System.Drawing.Size(172, 39);
            this.CmdDBServerRemove.TabIndex = 14;
            this.CmdDBServerRemove.Text = "Datenbank Server entfernen";
            this.CmdDBServerRemove.UseVisualStyleBackColor = true;
            // 
            // CmdClose
            // 
            this.CmdClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.CmdClose.Location = new System.Drawing.Point(376, 237);
            this.CmdClose.Name = "CmdClose";
            this.CmdClose.Size = new System.Drawing.Size(172, 39);
            this.CmdClose.TabIndex = 15;
            this.CmdClose.Text = "Schließen";
            this.CmdClose.UseVisualStyleBackColor = true;
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(565, 290);
            this.Controls.Add(this.LblPartnerCaption);
            this.Controls.Add(this.LblPartner);
            this.Controls.Add(this.LblInstalledVersionCaption);
            this.Controls.Add(this.LblInstalledVersion);
            this.Controls.Add(this.LblNewVersionCaption);
            this.Controls.Add(this.LblNewVersion);
            this.Controls.Add(this.LblDataStoreCaption);
            this.Controls.Add(this.LblDataStore);
            this.Controls.Add(this.CmdAppInstall);
            this.Controls.Add(this.CmdAppRemove);
            this.Controls.Add(this.CmdDownload);
            this.Controls.Add(this.CmdDBServerInstall);
            this.Controls.Add(this.CmdDBServerRemove);
            this.Controls.Add(this.CmdClose);
            this.Controls.Add(this.DialogPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Vallanex InstallCenter";
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.DialogPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DialogPanelImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel DialogPanel;
        private System.Windows.Forms.PictureBox DialogPanelImage;
        private System.Windows.Forms.Label DialogPanelTitle;
        private System.Windows.Forms.Label LblPartnerCaption;
        private System.Windows.Forms.Label LblPartner;
        private System.Windows.Forms.Label LblInstalledVersionCaption;
        private System.Windows.Forms.Label LblInstalledVersion;
        private System.Windows.Forms.Label LblNewVersionCaption;
        private System.Windows.Forms.Label LblNewVersion;
        private System.Windows.Forms.Label LblDataStoreCaption;
        private System.Windows.Forms.Label LblDataStore;
        private System.Windows.Forms.Button CmdAppInstall;
        private System.Windows.Forms.Button CmdAppRemove;
        private System.Windows.Forms.Button CmdDownload;
        private System.Windows.Forms.Button CmdDBServerInstall;
        private System.Windows.Forms.Button CmdDBServerRemove;
        private System.Windows.Forms.Button CmdClose;
    }
}
