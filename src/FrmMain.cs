using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Dorledex.Handel.InstallCenter.AppInstall;
using Dorledex.Handel.InstallCenter.Classes;
using Dorledex.Handel.InstallCenter.DBServer;
using Dorledex.Handel.InstallCenter.Properties;

namespace Dorledex.Handel.InstallCenter
{
    public partial class FrmMain : Form
    {
        public FrmMain()
        {
            InitializeComponent();

            CmdAppInstall.Click += OnClick_AppInstall;
            CmdAppRemove.Click += OnClick_AppRemove;
            CmdDownload.Click += OnClick_Download;
            CmdDBServerInstall.Click += OnClick_DBServerInstall;
            CmdDBServerRemove.Click += OnClick_DBServerRemove;
            CmdClose.Click += OnClick_Close;

            LoadSettings();
            RegisterComputer();
        }

        /// <summary>
        /// The server is asked only once the form is visible, so its message boxes have a shown
        /// owner. RefreshInfo runs even when the request fails, and the new-version label then
        /// reads "nicht verfügbar".
        /// </summary>
        private void FrmMain_Shown(object sender, EventArgs e)
        {
            AskServer(GlobalVars.LoadProductDataFromServer);
            RefreshInfo();
        }

        private void LoadSettings()
        {
            GlobalVars.ApiURL = Settings.Default.ApiURL;
            GlobalVars.InstallDirectoryApp = Settings.Default.InstallDirectoryApp;
            GlobalVars.DownloadDirectory = Settings.Default.DownloadDirectory;
            GlobalVars.DBServiceName = Settings.Default.DBServiceName;
            GlobalVars.DBServerPort = Settings.Default.DBServerPort;
            GlobalVars.DBInstallRootPassword = Settings.Default.DBInstallRootPassword;
            GlobalVars.ApplicationName = Settings.Default.ApplicationName;
            GlobalVars.ApplicationExeName = Settings.Default.ApplicationExeName;
            GlobalVars.ApplicationShortCutName = Settings.Default.ApplicationShortCutName;
        }

        private void RegisterComputer()
        {
            GlobalVars.PartnerID = GlobalVars.GetPartnerIDFromRegistry();
            GlobalVars.PartnerName = GlobalVars.GetPartnerNameFromRegistry();

            ComputerInformation ci = new ComputerInformation();
            ci.VallanexPartnerID = GlobalVars.PartnerID;
            ci.VallanexPartnerName = GlobalVars.PartnerName;
            ci.SetComputerInfo();
        }

        private void RefreshInfo()
        {
            ComputerInformation ci = new ComputerInformation();
            // InstalledVersion is read as a whole number, and the label shows it back as parsed.
            GlobalVars.InstalledProductVersion = int.Parse(ci.InstalledVersion);
            GlobalVars.DBServerDirectory = ci.VallanexDataStore;
            // An empty data store path is what marks the database server as not installed.
            GlobalVars.DBServerInstalled = GlobalVars.DBServerDirectory != "";

            // Trim drops the separating space when the ID or the name is empty: ID "" and name
            // "Shop" give "Shop".
            LblPartner.Text = (GlobalVars.PartnerID + " " + GlobalVars.PartnerName).Trim();
            LblInstalledVersion.Text = GlobalVars.InstalledProductVersion.ToString();
            // A null NewProductUrl stands for "no product answer loaded", so the version is shown
            // only after a server answer.
            LblNewVersion.Text = GlobalVars.NewProductUrl == null ? "nicht verfügbar" : GlobalVars.NewProductVersion.ToString();
            LblDataStore.Text = GlobalVars.DBServerInstalled ? GlobalVars.DBServerDirectory : "nicht installiert";
        }

        /// <summary>
        /// HttpAPI.SendData lets connection failures through; they are reported here like a
        /// rejected answer, and the program goes on.
        /// </summary>
        private bool AskServer(Func<bool> Request)
        {
            // Only WebException is turned into a message; any other exception from the request
            // reaches the caller.
            try
            {
                if (Request())
                    return true;

                MessageBox.Show("Der Update-Server hat keine gültige Antwort geliefert." + Environment.NewLine + Environment.NewLine + "Bitte versuchen Sie es später noch einmal.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (WebException ex)
            {
                MessageBox.Show("Der Update-Server ist zur Zeit nicht erreichbar." + Environment.NewLine + Environment.NewLine + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return false;
        }

        /// <summary>
        /// Returns true when it refused and has already told the user, so callers simply return.
        /// </summary>
        private bool RefuseWhileAppRuns()
        {
            if (!GlobalVars.IsAppRunning())
                return false;

            MessageBox.Show("Die Anwendung " + GlobalVars.ApplicationName + " wird zur Zeit ausgeführt." + Environment.NewLine + Environment.NewLine + "Bitte beenden Sie die Anwendung und versuchen Sie es noch einmal.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }

        private void OnClick_AppInstall(object sender, EventArgs e)
        {
            // The short-circuit asks the server only when the application is not running. Product
            // data is reloaded right before the dialog, so it works with the current URL and
            // version.
            if (RefuseWhileAppRuns() || !AskServer(GlobalVars.LoadProductDataFromServer))
                return;

            using (FrmAppInstall frm = new FrmAppInstall())
                frm.ShowDialog(this);
            RefreshInfo();
        }

        private void OnClick_AppRemove(object sender, EventArgs e)
        {
            if (RefuseWhileAppRuns())
                return;

            // Button2 ("No") is the default, so pressing Enter does not remove the application.
            if (MessageBox.Show("Möchten Sie die Anwendung wirklich von diesem Computer entfernen?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;

            GlobalVars.DeleteApplication();
            RefreshInfo();
        }

        private void OnClick_Download(object sender, EventArgs e)
        {
            // NewProductUrl is used below only after the server has answered.
            if (!AskServer(GlobalVars.LoadProductDataFromServer))
                return;

            using (FrmDownload frm = new FrmDownload())
            {
                frm.DownloadUrl = GlobalVars.NewProductUrl;
                frm.Uri = new Uri(GlobalVars.NewProductUrl);
                // For example, ".../packages/Vallanex365Handel.zip" gives "Vallanex365Handel.zip".
                frm.FileName = GlobalVars.GetFileNameFromUri(GlobalVars.NewProductUrl.Split('/'));
                frm.FolderName = GlobalVars.DownloadDirectory;
                frm.FullFileName = Path.Combine(frm.FolderName, frm.FileName);

                // The package is started only when the dialog ends with OK. A cancelled or failed
                // download leaves the file alone.
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        // Any failure to start is shown to the user, not thrown, so the labels
                        // still refresh below.
                        Process.Start(frm.FullFileName);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Beim Starten des Installationsprogramm hat Windows ein Fehler gemeldet." + Environment.NewLine + Environment.NewLine + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            RefreshInfo();
        }

        private void OnClick_DBServerInstall(object sender, EventArgs e)
        {
            if (!AskServer(GlobalVars.LoadDBServerUrlFromServer))
                return;

            using (FrmDBServerInstall frm = new FrmDBServerInstall())
                frm.ShowDialog(this);
            RefreshInfo();
        }

        private void OnClick_DBServerRemove(object sender, EventArgs e)
        {
            // The agreement must be confirmed with OK. Any other result ends here, before the
            // removal form opens.
            using (FrmDBServerRemoveAGB agb = new FrmDBServerRemoveAGB())
            {
                if (agb.ShowDialog(this) != DialogResult.OK)
                    return;
            }

            using (FrmDBServerRemove frm = new FrmDBServerRemove())
                frm.ShowDialog(this);
            // The removal form may have changed the stored data store, so the labels are read
            // again.
            RefreshInfo();
        }

        private void OnClick_Close(object sender, EventArgs e)
        {
            Close();
        }
    }
}
