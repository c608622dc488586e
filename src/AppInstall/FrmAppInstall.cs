/*
 * Once the form is shown, the timer fires once and runs the install on the UI thread: the product
 * archive is downloaded to a temp file, extracted into the app install directory, shortcuts are
 * created on a first install, and the new version is recorded. StartInstall pumps messages until
 * DownloadComplete hides the progress label, which acts as the done flag, and downloadError
 * carries the result between them. The close button and control box stay hidden until success or
 * failure is shown.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Windows.Forms;
using Dorledex.Handel.InstallCenter.Classes;

namespace Dorledex.Handel.InstallCenter.AppInstall
{
    public partial class FrmAppInstall : Form
    {
        /// <summary>
        /// Set by DownloadComplete and read by StartInstall after its wait loop; null means the
        /// download succeeded.
        /// </summary>
        private Exception downloadError;

        public FrmAppInstall()
        {
            InitializeComponent();

            MainTimer.Tick += OnTick_Timer;
            CmdClose.Click += OnClick_Close;

            // Both ways to close the dialog stay hidden until StartInstall reports an outcome.
            CmdClose.Visible = false;
            ControlBox = false;       
        }

        private void FrmAppInstall_Shown(object sender, EventArgs e)
        {
            MainTimer.Enabled = true;
        }

        private void OnClick_Close(object sender, EventArgs e)
        {
            Close();
        }

        private void OnTick_Timer(object sender, EventArgs e)
        {
            // Disabled first so the timer fires only once; the DoEvents loop in StartInstall would
            // otherwise process further ticks and start a second install.
            MainTimer.Enabled = false;
            StartInstall();
        }

        private void DownloadProgress(object sender, DownloadProgressChangedEventArgs e)
        {
            // ProgressPercentage runs 0 to 100, matching the bar's default range.
            MainProgressBar.Value = e.ProgressPercentage;
        }

        private void DownloadComplete(object sender, AsyncCompletedEventArgs e)
        {
            downloadError = e.Error;
            // Hiding the label is what ends the wait loop in StartInstall.
            MainProgressBar.Visible = false;
            MainProgressBarLabel.Visible = false;
        }

        private void StartInstall()
        {
            WebClient client = new WebClient();          
            Uri uri = new Uri(GlobalVars.NewProductUrl);         
            string path = Path.GetTempFileName();

            client.DownloadProgressChanged += DownloadProgress;
            client.DownloadFileCompleted += DownloadComplete;

            MainProgressBarLabel.Visible = true;
            MainProgressBar.Visible = true;

            client.DownloadFileAsync(uri, path);
           
            // Pumps messages so the progress and completion events can run on this thread; it
            // spins until DownloadComplete hides the label.
            while (MainProgressBarLabel.Visible)
            {
                Application.DoEvents();
            }

            if (downloadError != null)
            {
                // The temp file is removed on failure too, before the error message is shown.
                File.Delete(path);
                LblInfoText.Text = "Beim Download des Installationsprogramm ist ein Problem aufgetreten."
                                    + Environment.NewLine
                                    + Environment.NewLine
                                    + downloadError.Message;
                CmdClose.Visible = true;
                ControlBox = true;
                return;
            }

            using (ZipArchive archive = ZipFile.OpenRead(path))
                GlobalVars.ExtractZipFileToDirectory(archive, GlobalVars.InstallDirectoryApp, true);
            File.Delete(path);

            // Desktop Symbol nur beim ersten Mal anlegen
            if (GlobalVars.InstalledProductVersion == 0)
            {
                // A recorded version of 0 counts as a first install, so desktop and start menu
                // shortcuts are created only then.
                string target = Path.Combine(GlobalVars.InstallDirectoryApp, GlobalVars.ApplicationExeName);
                GlobalVars.CreateShortcutWithText(Environment.SpecialFolder.CommonDesktopDirectory, target, GlobalVars.ApplicationShortCutName);
                GlobalVars.CreateShortcutWithText(Environment.SpecialFolder.CommonStartMenu, target, GlobalVars.ApplicationShortCutName);
            }

            // Installationsversion speichern
            ComputerInformation ci = new ComputerInformation();
            // Reached only after a successful download and extraction, so a failed download leaves
            // the recorded version unchanged.
            ci.WriteRegistryInstalledVersion(GlobalVars.NewProductVersion.ToString());         
            Application.DoEvents();

            LblInfoText.Text = "Ihre neue Software wurde erfolgreich für Sie bereitgetstellt." 
                                + Environment.NewLine
                                + Environment.NewLine
                                + "Das Entwickungsteam der Vallanex wünscht Ihnen viel Spaß mit der neuen Version...";
            CmdClose.Visible = true;
            ControlBox = true;
           
        }
    }
}
