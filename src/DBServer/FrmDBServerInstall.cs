/*
 * Drives a one-window installer for a MySQL-style database server: the user picks a fixed drive,
 * which fixes the data folder, and the Install button then runs four steps in order, each marked
 * on its status label with a Refresh, Apply or Cancel image. The chosen folder is stored in
 * GlobalVars.DBServerDirectory, and every later step reads it from there. Download and service
 * install are mandatory and abort the run on failure. Service start and firewall rules are
 * attempted regardless, and their failures only produce a final message box.
 */
using Dorledex.Handel.InstallCenter.Classes;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.ServiceProcess;
using System.Windows.Forms;

namespace Dorledex.Handel.InstallCenter.DBServer
{
    public partial class FrmDBServerInstall : Form
    {
        public FrmDBServerInstall()
        {
            InitializeComponent();

            // Handlers are wired before LoadAllDrives so that its SelectedIndex assignment already
            // raises SelectedIndexChanged and fills the data-folder box.
            this.CmdClose.Click += new EventHandler(this.OnClick_Close);
            this.DBDrive.SelectedIndexChanged += new EventHandler(this.OnChange_DBDriveSelectedIndex);
            this.CmdInstall.Click += new EventHandler(this.OnClick_Install);

            this.LoadAllDrives();
        }

        /// <summary>
        /// Lists only fixed drives by root name, such as C:\. At least one fixed drive must exist,
        /// because setting index 0 on an empty list throws ArgumentOutOfRangeException.
        /// </summary>
        private void LoadAllDrives()
        {
            this.DBDrive.Items.Clear();

            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                if (drive.DriveType == DriveType.Fixed)
                {
                    this.DBDrive.Items.Add(drive.Name);
                }
            }

            this.DBDrive.SelectedIndex = 0;
        }
        private void OnChange_DBDriveSelectedIndex(object sender, EventArgs e)
        {
            // With drive C:\ selected, the two fixed folder names are appended, giving a path
            // beneath C:\. This read-only box is the only place the target path comes from.
            this.DBDataDirectory.Text = Path.Combine(this.DBDrive.Text, "Vallanex Datastore", "Vallanex 365 Handel");
        }
        private void OnClick_Close(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        /// <summary>
        /// Runs the steps synchronously on the UI thread. The form stays responsive only through
        /// the DoEvents loop inside the download step.
        /// </summary>
        private void OnClick_Install(object sender, EventArgs e)
        {
            if (! Directory.Exists(this.DBDataDirectory.Text))
            {
                Directory.CreateDirectory(this.DBDataDirectory.Text);
            }

            // Must be set before any step, since extraction, the install tool, the ini path and
            // the firewall program path are all built from this global.
            GlobalVars.DBServerDirectory = this.DBDataDirectory.Text;
            this.EnabledControls(false);

            if (! this.DownloadInstallArchiv())
            {
                this.EnabledControls(true);
                return;  // Error abort !
            }

            if (!this.InstallServerDienst())
            {
                this.EnabledControls(true);
                return;  // Error abort !
            }

            // Both are evaluated before the check below, so a failed service start still lets the
            // firewall rules be attempted.
            bool mysqlStart = this.StartDBServer();
            bool firewallAdded = this.AddFirewallRule();

            ComputerInformation computerInformation = new ComputerInformation();
            // Written even when start or firewall failed, because only the two earlier steps abort
            // the run.
            computerInformation.WriteRegistryDataStore(GlobalVars.DBServerDirectory);

            this.EnabledControls(true);
            // Hidden after a completed run so the sequence cannot be started a second time on the
            // same folder.
            this.CmdInstall.Visible = false;

            if (! mysqlStart || ! firewallAdded)
            {
                MessageBox.Show("Mindestens eine Aktion ist fehlgeschlagen." + Environment.NewLine + Environment.NewLine + 
                                "Starten Sie Ihren Computer neu und prüfen Sie ob der Serverdienst <<" + GlobalVars.DBServiceName +  ">> gestartet wurde und die Firewall Einträge vorhanden sind.", 
                                Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Also hides the title-bar ControlBox, so the window cannot be closed or the buttons
        /// clicked again while DoEvents pumps messages mid-install.
        /// </summary>
        private void EnabledControls(bool Value)
        {
            this.CmdClose.Enabled = Value;
            this.CmdInstall.Enabled = Value;
            this.ControlBox = Value;
        }
        private bool DownloadInstallArchiv()
        {
            this.StatusDownloadArchiv.Image = Properties.Resources.Refresh;

            string dbArchivName;

            WebClient webClient = new WebClient();

            Uri uri = new Uri(GlobalVars.DBServerUrl);
            // GetTempFileName creates an empty file whose name is reused as the download target.
            // The finally block deletes it on both success and failure.
            dbArchivName = Path.GetTempFileName();

            webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(this.DownloadProgress);
            webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(this.DownloadComplete);

            this.MainProgressBarLabel.Visible = true;
            this.MainProgressBar.Visible = true;
            webClient.DownloadFileAsync(uri, dbArchivName);

            // Busy-waits by pumping messages until DownloadComplete hides the label. That also
            // lets the progress and completion events, raised on the UI thread, actually run.
            while (this.MainProgressBarLabel.Visible)
            {
                Application.DoEvents();
            }

            // Any exception while opening or extracting the zip, for example when the downloaded
            // file is not a valid archive, turns into a Cancel image and false.
            try
            {
                using (ZipArchive archive = ZipFile.OpenRead(dbArchivName))
                    GlobalVars.ExtractZipFileToDirectory(archive, GlobalVars.DBServerDirectory, true);
                this.StatusDownloadArchiv.Image = Properties.Resources.Apply;
                return true;
            }
            catch
            {
                this.StatusDownloadArchiv.Image = Properties.Resources.Cancel;
                return false;
            }
            finally
            {
                File.Delete(dbArchivName);
            }
        }
        private void DownloadProgress(object sender, DownloadProgressChangedEventArgs e)
        {
            this.MainProgressBar.Value = e.ProgressPercentage;
        }
        private void DownloadComplete(object sender, AsyncCompletedEventArgs e)
        {
            this.MainProgressBar.Visible = false;
            this.MainProgressBarLabel.Visible = false;
        }
        /// <summary>
        /// Runs bin\mysql_install_db.exe from the extracted tree with service name, port and root
        /// password from GlobalVars, and waits for it to finish. A nonzero exit code counts as
        /// failure.
        /// </summary>
        private bool InstallServerDienst()
        {
            this.StatusInstallServerDienst.Image = Properties.Resources.Refresh;

            string serverInstallFileName = Path.Combine(GlobalVars.DBServerDirectory, "bin", "mysql_install_db.exe");
            Process process = new Process();

            process.StartInfo.FileName = serverInstallFileName;
            process.StartInfo.CreateNoWindow = true;

            process.StartInfo.Arguments = " --service=" + GlobalVars.DBServiceName +  " --port=" + GlobalVars.DBServerPort.ToString() + " --password=" + GlobalVars.DBInstallRootPassword +
                                          " --allow-remote-root-access";
            try
            {
                process.Start();
                process.WaitForExit();

                if (process.ExitCode != 0)
                {
                    this.StatusInstallServerDienst.Image = Properties.Resources.Cancel;
                    return false;
                }

                // Runs only after a zero exit code, because the tool is what creates data\my.ini.
                // An exception here is caught below and also marks the step failed.
                this.ModifyServerIniFile();
                this.StatusInstallServerDienst.Image = Properties.Resources.Apply;

                return true;
            }
            catch 
            {
                this.StatusInstallServerDienst.Image = Properties.Resources.Cancel;
                return false;
            }
        }
        /// <summary>
        /// Writes three keys into the [mysqld] section of the my.ini produced by the install tool,
        /// before the service is first started.
        /// </summary>
        private void ModifyServerIniFile()
        {
            string serverIni = Path.Combine(GlobalVars.DBServerDirectory, "data", "my.ini");
            IniAccess iniAccess = new IniAccess(serverIni);

            iniAccess.WriteIniValue("mysqld", "event_scheduler", "ON");
            iniAccess.WriteIniValue("mysqld", "lower_case_table_names", "2");
            iniAccess.WriteIniValue("mysqld", "collation_server", "latin1_german1_ci");
        }
        private bool StartDBServer()
        {
            this.StatusStartServerDienst.Image = Properties.Resources.Refresh;

            ServiceController[] services = ServiceController.GetServices();
            bool serverRun = false;

            // Matches the service name exactly. If no service matches, serverRun stays false and
            // the step reports failure.
            foreach (var service in services)
            {
                if (service.ServiceName == GlobalVars.DBServiceName)
                {
                    try
                    {
                        service.Start();
                        // Waits at most 30 seconds. Exceptions from Start or the timeout are
                        // swallowed, so the outcome is decided only by the status read afterwards.
                        service.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
                    }
                    catch
                    {
                    }

                    if (service.Status == ServiceControllerStatus.Running)
                    {
                        serverRun = true;
                    }

                    break;
                }
            }

            if (serverRun)
            {
                this.StatusStartServerDienst.Image = Properties.Resources.Apply;
                return true;
            }
            else
            {
                this.StatusStartServerDienst.Image = Properties.Resources.Cancel;
                return false;
            }
        }
        private bool AddFirewallRule()
        {
            this.StatusAddFirewallRule.Image = Properties.Resources.Refresh;

            string dbPath = Path.Combine(GlobalVars.DBServerDirectory, "bin", "mysqld.exe");
            // The first rule opens the configured TCP port inbound. The second allows the
            // mysqld.exe program from the extracted bin folder.
            string firewallArguments1 = "netsh advfirewall firewall add rule name= \"Vallanex Datenbank Server Port - 365 Handel\" dir=in action=allow protocol=TCP localport=" + GlobalVars.DBServerPort.ToString();
            string firewallArguments2 = "netsh advfirewall firewall add rule name= \"Vallanex Datenbank Server - 365 Handel\" dir=in action=allow program=\"" + dbPath + "\" enable=yes";

            Process process = new Process();

            process.StartInfo.FileName = "cmd.exe";
            process.StartInfo.CreateNoWindow = true;
            // Redirecting standard input requires UseShellExecute false. The commands are typed
            // into cmd.exe as if at a prompt.
            process.StartInfo.RedirectStandardInput = true;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.UseShellExecute = false;

            try
            {
                process.Start();
                process.StandardInput.WriteLine(firewallArguments1);
                process.StandardInput.Flush();

                process.StandardInput.WriteLine(firewallArguments2);
                process.StandardInput.Flush();

                // Closing standard input ends cmd.exe after both commands, which is what lets
                // WaitForExit return.
                process.StandardInput.Close();

                process.WaitForExit();
                // Success here means cmd.exe started and exited. The netsh output is redirected
                // but never read.
                this.StatusAddFirewallRule.Image = Properties.Resources.Apply;

                return true;
            }
            catch
            {
                this.StatusAddFirewallRule.Image = Properties.Resources.Cancel;
                return false;
            }
        }
    }
}
