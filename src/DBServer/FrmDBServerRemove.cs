/*
 * Runs an interactive uninstall of the local database server from a fixed dialog. The Remove
 * handler asks for confirmation and disables the dialog. It then stops the Windows service named
 * by GlobalVars.DBServiceName, unregisters it through mysqld.exe, deletes two firewall rules and
 * recursively deletes GlobalVars.DBServerDirectory. Each step shows a progress, success or failure
 * icon on its status label. If the service cannot be stopped or unregistered, the run stops there
 * and the controls are re-enabled. Firewall and directory failures are only shown, and the run
 * goes on to set the registry data store value to an empty string.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.ServiceProcess;
using Dorledex.Handel.InstallCenter.Classes;

namespace Dorledex.Handel.InstallCenter.DBServer {

    public class FrmDBServerRemove : Form {

        private System.ComponentModel.IContainer components;

        public FrmDBServerRemove() {
            InitializeComponent();

            // The handlers are attached after InitializeComponent because the buttons are created
            // there.
            CmdClose.Click += OnClick_Close;
            CmdRemove.Click += OnClick_Remove;
        }

        private void OnClick_Close(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void OnClick_Remove(object sender, EventArgs e) {
            // Button2 makes No the default answer, so pressing Enter does not start the removal.
            if (MessageBox.Show("Möchten Sie den Vallanex Datenbank Server und alle enthaltenen Daten wirklich löschen?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) {
                return;
            }
            
            // Disabling both buttons and the control box stops the user from closing or restarting
            // the dialog while the service and files are being removed.
            EnabledControls(false);

            StatusServerStopp.Image = Properties.Resources.Refresh;
            if (!StopDBServer()) {
                StatusServerStopp.Image = Properties.Resources.Cancel;
                StatusServerStopp.Text = "        Der Dienst " + GlobalVars.DBServiceName + " konnte nicht gestoppt werden.";
                EnabledControls(true);
                return;
            }

            // The service has to be stopped first. RemoveDBServer runs mysqld.exe from inside
            // DBServerDirectory, so the directory is deleted only after that call.
            if (!RemoveDBServer()) {
                StatusServerStopp.Image = Properties.Resources.Cancel;
                StatusServerStopp.Text = "        Der Dienst " + GlobalVars.DBServiceName + " konnte nicht gelöscht  werden.";
                EnabledControls(true);
                return;
            }

            StatusServerStopp.Image = Properties.Resources.Apply;

            // The return value is ignored, so a failed firewall cleanup only changes its own
            // status icon.
            RemoveFirewallRule();
            
            StatusDatastoreRemove.Image = Properties.Resources.Refresh;
            try {
                // The recursive delete removes the whole server directory with its data. Any
                // exception only marks this step as failed.
                Directory.Delete(GlobalVars.DBServerDirectory, true);
                StatusDatastoreRemove.Image = Properties.Resources.Apply;
            } catch {
                StatusDatastoreRemove.Image = Properties.Resources.Cancel;
            }

            EnabledControls(true);
            
            // Hiding the button after a finished run leaves only Close, so the sequence cannot be
            // started twice.
            CmdRemove.Visible = false;

            ComputerInformation ci = new ComputerInformation();
            ci.WriteRegistryDataStore("");
        }

        private void EnabledControls(bool Value) {
            CmdRemove.Enabled = Value;
            CmdClose.Enabled = Value;
            this.ControlBox = Value;
        }


        /// <summary>
        /// Returns false when no service has that name or it has not stopped within 30 seconds. A
        /// service that is already stopped counts as stopped.
        /// </summary>
        private bool StopDBServer() {
            ServiceController[] AllServices = ServiceController.GetServices();
            bool ServiceStopped = false;
            foreach (ServiceController oneService in AllServices) {
                if (oneService.ServiceName == GlobalVars.DBServiceName) {
                    try {
                        oneService.Stop();
                        // Exceptions from Stop or from the 30-second wait are swallowed, so the
                        // Status check below alone decides the result.
                        oneService.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30));
                    } catch {
                    }
                    if (oneService.Status != ServiceControllerStatus.Stopped) {
                        break;
                    }
                    ServiceStopped = true;
                    break;
                }
            }
            return ServiceStopped;
        }

        /// <summary>
        /// Success is judged only by whether the service name is still registered afterwards, not
        /// by the process exit code. If mysqld.exe cannot be started, the exception is swallowed,
        /// the service stays listed and false is returned. WaitForExit has no timeout and blocks
        /// the calling thread until the process ends.
        /// </summary>
        private bool RemoveDBServer() {
            Process proc = new Process();
            proc.StartInfo.FileName = Path.Combine(GlobalVars.DBServerDirectory, "bin", "mysqld.exe");
            proc.StartInfo.Arguments = " --remove " + GlobalVars.DBServiceName;
            try {
                proc.Start();
                proc.WaitForExit();
            } catch {
            }

            bool ServiceExist = false;
            ServiceController[] AllServices = ServiceController.GetServices();
            foreach (ServiceController oneService in AllServices) {
                if (oneService.ServiceName == GlobalVars.DBServiceName) {
                    ServiceExist = true;
                    break;
                }
            }
            if (ServiceExist) {
                return false;
            }
             
            return true;
        }

        private bool RemoveFirewallRule() {
            StatusFirewallRemove.Image = Properties.Resources.Refresh;

            string MySqlFilename = Path.Combine(GlobalVars.DBServerDirectory, "bin", "mysqld.exe");
            // The rules are deleted by display name plus either the TCP port or the mysqld.exe
            // path. These values must match the ones the rules were created with.
            string FirewallArgumentDBPort = "netsh advfirewall firewall delete " +
                "rule name= \"Vallanex Datenbank Server Port - 365 Handel\" " +
                " protocol=TCP localport=" + GlobalVars.DBServerPort;
            string FirewallArgumentDBName = "netsh advfirewall firewall delete " +
                "rule name= \"Vallanex Datenbank Server - 365 Handel\" " +
                " program=\"" + MySqlFilename + "\"";

            Process proc = new Process();
            proc.StartInfo.FileName = "cmd.exe";
            proc.StartInfo.CreateNoWindow = true;
            proc.StartInfo.RedirectStandardInput = true;
            proc.StartInfo.RedirectStandardOutput = true;
            proc.StartInfo.UseShellExecute = false;
            try {
                proc.Start();
                proc.StandardInput.WriteLine(FirewallArgumentDBPort);
                proc.StandardInput.Flush();
                proc.StandardInput.WriteLine(FirewallArgumentDBName);
                proc.StandardInput.Flush();
                // Closing standard input lets cmd.exe exit after the two commands, so WaitForExit
                // can return.
                proc.StandardInput.Close();
                proc.WaitForExit();
                // Apply only means that cmd.exe ran. The netsh output is not read, so a rule that
                // did not exist still shows success.
                StatusFirewallRemove.Image = Properties.Resources.Apply;
                return true;
            } catch {
                StatusFirewallRemove.Image = Properties.Resources.Cancel;
                return false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDBServerRemove));
            this.DialogPanel = new System.Windows.Forms.Panel();
            this.DialogPanelTitle = new System.Windows.Forms.Label();
            this.DialogPanelInfoText = new System.Windows.Forms.Label();
            this.DialogPanelImage = new System.Windows.Forms.PictureBox();
            this.CmdRemove = new System.Windows.Forms.Button();
            this.CmdClose = new System.Windows.Forms.Button();
            this.StatusDatastoreRemove = new System.Windows.Forms.Label();
            this.StatusFirewallRemove = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.StatusServerStopp = new System.Windows.Forms.Label();
            this.ImgDatabase = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.DialogPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DialogPanelImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgDatabase)).BeginInit();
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
            this.DialogPanel.Name = "DialogPanel";
            this.DialogPanel.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.DialogPanel.Size = new System.Drawing.Size(464, 50);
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
            this.DialogPanelTitle.Size = new System.Drawing.Size(398, 30);
            this.DialogPanelTitle.TabIndex = 11;
            this.DialogPanelTitle.Text = "Datenbank Server entfernen";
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
            this.DialogPanelInfoText.Size = new System.Drawing.Size(398, 20);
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
            // CmdRemove
            // 
            this.CmdRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdRemove.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CmdRemove.FlatStyle = FlatStyle.System;
            this.CmdRemove.Location = new System.Drawing.Point(260, 225);
            this.CmdRemove.Name = "CmdRemove";
            this.CmdRemove.Size = new System.Drawing.Size(93, 32);
            this.CmdRemove.TabIndex = 12;
            this.CmdRemove.TabStop = false;
            this.CmdRemove.Text = "Deinstallieren";
            this.CmdRemove.UseVisualStyleBackColor = false;
            // 
            // CmdClose
            // 
            this.CmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdClose.FlatStyle = FlatStyle.System;
            this.CmdClose.Location = new System.Drawing.Point(359, 225);
            this.CmdClose.Name = "CmdClose";
            this.CmdClose.Size = new System.Drawing.Size(93, 32);
            this.CmdClose.TabIndex = 11;
            this.CmdClose.TabStop = false;
            this.CmdClose.Text = "Schließen";
            this.CmdClose.UseVisualStyleBackColor = true;
            // 
            // StatusDatastoreRemove
            // 
            this.StatusDatastoreRemove.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.StatusDatastoreRemove.ForeColor = System.Drawing.Color.DimGray;
            this.StatusDatastoreRemove.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.StatusDatastoreRemove.Location = new System.Drawing.Point(33, 194);
            this.StatusDatastoreRemove.Name = "StatusDatastoreRemove";
            this.StatusDatastoreRemove.Size = new System.Drawing.Size(419, 21);
            this.StatusDatastoreRemove.TabIndex = 21;
            this.StatusDatastoreRemove.Text = "        Vallanex Datastore wird gelöscht";
            this.StatusDatastoreRemove.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StatusFirewallRemove
            // 
            this.StatusFirewallRemove.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.StatusFirewallRemove.ForeColor = System.Drawing.Color.DimGray;
            this.StatusFirewallRemove.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.StatusFirewallRemove.Location = new System.Drawing.Point(33, 173);
            this.StatusFirewallRemove.Name = "StatusFirewallRemove";
            this.StatusFirewallRemove.Size = new System.Drawing.Size(419, 21);
            this.StatusFirewallRemove.TabIndex = 20;
            this.StatusFirewallRemove.Text = "        Firewall Regeln werden entfernt";
            this.StatusFirewallRemove.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.DimGray;
            this.label4.Location = new System.Drawing.Point(12, 131);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(347, 15);
            this.label4.TabIndex = 19;
            this.label4.Text = "Folgende Aufgaben werden bei der Deinstallation ausgeführt...";
            // 
            // StatusServerStopp
            // 
            this.StatusServerStopp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.StatusServerStopp.ForeColor = System.Drawing.Color.DimGray;
            this.StatusServerStopp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.StatusServerStopp.Location = new System.Drawing.Point(33, 152);
            this.StatusServerStopp.Name = "StatusServerStopp";
            this.StatusServerStopp.Size = new System.Drawing.Size(419, 21);
            this.StatusServerStopp.TabIndex = 18;
            this.StatusServerStopp.Text = "        Serverdienste werden beendet und deinstalliert";
            this.StatusServerStopp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ImgDatabase
            // 
            this.ImgDatabase.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ImgDatabase.BackgroundImage")));
            this.ImgDatabase.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ImgDatabase.Location = new System.Drawing.Point(12, 63);
            this.ImgDatabase.Name = "ImgDatabase";
            this.ImgDatabase.Size = new System.Drawing.Size(50, 50);
            this.ImgDatabase.TabIndex = 22;
            this.ImgDatabase.TabStop = false;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.DimGray;
            this.label3.Location = new System.Drawing.Point(71, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(381, 50);
            this.label3.TabIndex = 23;
            this.label3.Text = "ACHTUNG:\r\nBei der Deinstallation des Vallanex Datenbank Server werden alle darin enth" +
    "altenen Daten gelöscht.";
            // 
            // FrmDBServerRemove
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(464, 269);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ImgDatabase);
            this.Controls.Add(this.StatusDatastoreRemove);
            this.Controls.Add(this.StatusFirewallRemove);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.StatusServerStopp);
            this.Controls.Add(this.CmdRemove);
            this.Controls.Add(this.CmdClose);
            this.Controls.Add(this.DialogPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDBServerRemove";
            this.Text = "FrmDBServerInstall";
            this.DialogPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DialogPanelImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgDatabase)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The three Status labels hold the per-step icons. Their texts start with spaces to leave
        /// room for the left-aligned image.
        /// </summary>
        private Panel DialogPanel;
        private Label DialogPanelTitle;
        private Label DialogPanelInfoText;
        private PictureBox DialogPanelImage;
        private Button CmdRemove;
        private Button CmdClose;
        private Label StatusDatastoreRemove;
        private Label StatusFirewallRemove;
        private Label label4;
        private Label StatusServerStopp;
        internal PictureBox ImgDatabase;
        private Label label3;
    }
}
