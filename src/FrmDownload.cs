/*
 * Downloads a file from Uri to FullFileName while the dialog shows progress, then offers Cancel,
 * or OK once a non-empty file arrived. The constructor hides both buttons and the control box.
 * Shown starts the timer, whose first tick runs StartDownload. StartDownload deletes any old file,
 * starts an asynchronous WebClient download and pumps messages until DownloadComplete hides the
 * progress label. It then checks the file size and downloadError to set the text and buttons. OK
 * and Cancel close the form with the matching DialogResult.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Cache;
using System.Windows.Forms;

namespace Dorledex.Handel.InstallCenter
{
    public partial class FrmDownload : Form
    {

        public Uri Uri { get; set; }
        public string DownloadUrl { get; set; } = string.Empty;
        public string FullFileName { get; set; } = string.Empty;
        public string FileName { get; set; } = string.Empty;
        public string FolderName { get; set; } = string.Empty;

        /// <summary>
        /// Set by DownloadComplete from the event's Error, or by the catch in StartDownload; read
        /// after the wait loop to pick the failure text.
        /// </summary>
        private Exception downloadError;

        public FrmDownload()
        {
            InitializeComponent();
            this.MainTimer.Tick += OnTick_Timer;
            this.CmdClose.Click += OnClick_Close;
            this.CmdOK.Click += OnClick_OK;
            CmdClose.Visible = false;
            CmdOK.Visible = false;
            // With no control box and both buttons hidden, the user cannot close the dialog until
            // StartDownload shows the buttons.
            ControlBox = false;
        }

        private void FrmDownload_Shown(object sender, EventArgs e)
        {
            // The download starts on the first timer tick, 500 ms after the form is shown, not
            // inside Shown itself.
            MainTimer.Enabled = true;
        }

        private void OnClick_Close(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void OnClick_OK(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void OnTick_Timer(object sender, EventArgs e)
        {
            // Disabled first so the tick runs once; the DoEvents loop in StartDownload would
            // otherwise let later ticks re-enter it.
            MainTimer.Enabled = false;
            StartDownload();
        }
        
        private void DownloadProgress(object sender, DownloadProgressChangedEventArgs e)
        {
            MainProgressBar.Value = e.ProgressPercentage;
        }

        private void DownloadComplete(object sender, AsyncCompletedEventArgs e)
        {
            downloadError = e.Error;
            MainProgressBar.Visible = false;
            // Hiding the label is the signal that ends the wait loop in StartDownload.
            MainProgressBarLabel.Visible = false;
        }

        private void StartDownload()
        {

            try
            {
                // A failed delete is ignored; the download then tries to write to the same path.
                if (File.Exists(FullFileName)) { File.Delete(FullFileName); }
            }
            catch { }

            Application.DoEvents();
            
            try
            {
                WebClient client = new WebClient();
                
                client.Headers.Clear();
                client.Headers.Add("Expires: Mon, 12 Jul 1995 05:00:00 GMT");
                client.Headers.Add("Last-Modified: gmdate(\"D, d M Y H:i:s\") GMT");
                client.Headers.Add("Cache-Control", "no-store, no-cache, must-revalidate");
                client.Headers.Add("Cache-Control: post-check=0, pre-check=0");
                client.Headers.Add("pragma", "no-cache");
                client.CachePolicy = new RequestCachePolicy(RequestCacheLevel.BypassCache);
                client.DownloadProgressChanged += DownloadProgress;
                client.DownloadFileCompleted += DownloadComplete;
                MainProgressBarLabel.Visible = true;
                MainProgressBar.Visible = true;
                client.DownloadFileAsync(Uri, FullFileName);
                // If DownloadFileAsync throws, the catch skips this loop, so it never waits on a
                // download that did not start.
                while (MainProgressBarLabel.Visible) { Application.DoEvents();  }
            }
            catch (Exception ex)
            {
                downloadError = ex;
            }

            FileInfo fileInfo = new FileInfo(FullFileName);
            // A missing file counts as size 0. So a download that reports no error but leaves 0
            // bytes still gets the failure text, with no error message added.
            var FileSize = fileInfo.Exists ? fileInfo.Length : 0;
            
            if(FileSize == 0 || downloadError != null)
            {
                CmdClose.Visible = true;
                CmdOK.Visible = false;

                LblInfoText.Text
                = "Beim Download des Installationsprogramm ist ein Problem aufgetreten."
                + (downloadError == null ? "" : Environment.NewLine + Environment.NewLine + downloadError.Message)
                ;

            }
            else
            {
                CmdClose.Visible = true;
                CmdOK.Visible = true;

                LblInfoText.Text
                    = "Der Download ist abgeschlossen." + Environment.NewLine + Environment.NewLine
                    + "Klicken Sie auf 'Installation starten' um Ihre Software auf den neusten Stand zu bringen.";
            }

        }

    }

}
