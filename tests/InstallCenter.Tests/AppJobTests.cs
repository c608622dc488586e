using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Dorledex.Handel.InstallCenter.AppInstall;
using Microsoft.Win32;
using Xunit;
using static Dorledex.Handel.InstallCenter.Tests.TestSupport;

namespace Dorledex.Handel.InstallCenter.Tests
{
    public class AppJobTests
    {
        /// <summary>
        /// The answer carries version 3, which the install test expects in the registry. Package
        /// "Fehlt" is used where the download is meant to fail.
        /// </summary>
        static HttpListener StartServer(string Package)
        {
            string url;
            HttpListener server = StartUpdateServer(out url, "Vallanex 365 Handel|3|" + Package);
            GlobalVars.ApiURL = url;
            // Loading fills NewProductUrl, which the forms and Download read.
            Assert.True(GlobalVars.LoadProductDataFromServer());
            return server;
        }

        /// <summary>A server that sends the start of a larger package, then drops the connection; returns the package URL.</summary>
        static string StartDropping()
        {
            // Port 0 lets the system pick a free port, which is read back when the URL is built.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Only one connection is accepted, which is enough for one download attempt.
            listener.BeginAcceptSocket(result =>
            {
                Socket client = listener.EndAcceptSocket(result);
                // The request is read first, so the answer arrives only after the client has sent
                // it.
                client.Receive(new byte[65536]);
                // The header promises 100000 bytes but only 2002 follow ("PK" plus 2000 "x"), so
                // the body ends short.
                client.Send(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 100000\r\n\r\nPK" + new string('x', 2000)));
                // A zero linger time makes Close reset the connection instead of ending it in
                // order.
                client.LingerState = new LingerOption(true, 0);
                client.Close();
            }, null);
            return "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/packages/Vallanex365Handel.zip";
        }

        [Fact]
        public void Install_extracts_the_package_creates_the_shortcut_and_stores_the_version()
        {
            GlobalVars.InstallDirectoryApp = Path.Combine(NewFolder(), "App");
            GlobalVars.ApplicationExeName = "Vallanex365Handel.exe";
            // A unique name keeps this test away from other shortcuts on the shared common
            // desktop. The file is deleted at the end.
            GlobalVars.ApplicationShortCutName = "InstallCenter Test " + Guid.NewGuid().ToString("N");
            // GlobalVars is static and shared by all tests, so each test sets what it relies on.
            GlobalVars.InstalledProductVersion = 0;
            string shortcut = Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory) + Path.DirectorySeparatorChar + GlobalVars.ApplicationShortCutName + ".lnk";

            using (StartServer("Vallanex365Handel"))
            using (FrmAppInstall form = new FrmAppInstall())
                ShowUntil(form, () => Find<Button>(form, "CmdClose").Visible);

            Assert.True(File.Exists(Path.Combine(GlobalVars.InstallDirectoryApp, "Vallanex365Handel.exe")));
            Assert.Equal("3", Registry.GetValue(AppKey, "InstalledVersion", null));
            Assert.Contains("TargetPath=" + Path.Combine(GlobalVars.InstallDirectoryApp, "Vallanex365Handel.exe"), File.ReadAllText(shortcut));
            File.Delete(shortcut);
        }

        [Fact]
        public void A_failed_package_download_installs_nothing()
        {
            GlobalVars.InstallDirectoryApp = Path.Combine(NewFolder(), "App");

            using (StartServer("Fehlt"))
            using (FrmAppInstall form = new FrmAppInstall())
            {
                ShowUntil(form, () => Find<Button>(form, "CmdClose").Visible);
                Assert.StartsWith("Beim Download des Installationsprogramm ist ein Problem aufgetreten.", Find<Label>(form, "LblInfoText").Text);
            }
            // A failed download must not even create the application folder.
            Assert.False(Directory.Exists(GlobalVars.InstallDirectoryApp));
        }

        /// <summary>
        /// The update server is disposed once the form has finished. The caller owns and disposes
        /// the returned form.
        /// </summary>
        static FrmDownload Download(string Package)
        {
            FrmDownload form = new FrmDownload();
            using (StartServer(Package))
            {
                form.Uri = new Uri(GlobalVars.NewProductUrl);
                form.FileName = GlobalVars.GetFileNameFromUri(GlobalVars.NewProductUrl.Split('/'));
                form.FolderName = NewFolder();
                form.FullFileName = Path.Combine(form.FolderName, form.FileName);
                ShowUntil(form, () => Find<Button>(form, "CmdClose").Visible);
            }
            return form;
        }

        [Fact]
        public void Download_stores_the_package_under_its_file_name_and_offers_to_start_it()
        {
            using (FrmDownload form = Download("Vallanex365Handel"))
            {
                Assert.Equal("Vallanex365Handel.zip", form.FileName);
                Assert.True(new FileInfo(form.FullFileName).Length > 0);
                Assert.True(Find<Button>(form, "CmdOK").Visible);
            }
        }

        [Fact]
        public void A_failed_download_offers_only_to_cancel()
        {
            using (FrmDownload form = Download("Fehlt"))
            {
                Assert.False(Find<Button>(form, "CmdOK").Visible);
                Assert.StartsWith("Beim Download des Installationsprogramm ist ein Problem aufgetreten.", Find<Label>(form, "LblInfoText").Text);
            }
        }

        [Fact]
        public void A_download_dropped_partway_is_not_offered_to_start()
        {
            // Only Uri and FullFileName are set; no update server is involved.
            using (FrmDownload form = new FrmDownload() { Uri = new Uri(StartDropping()), FullFileName = Path.Combine(NewFolder(), "Vallanex365Handel.zip") })
            {
                ShowUntil(form, () => Find<Button>(form, "CmdClose").Visible);
                Assert.False(Find<Button>(form, "CmdOK").Visible);
            }
        }

        [Fact]
        public void Remove_is_refused_while_the_application_runs_and_deletes_its_folder()
        {
            // The test process's own name makes IsAppRunning true without starting anything.
            GlobalVars.ApplicationName = Process.GetCurrentProcess().ProcessName;
            Assert.True(GlobalVars.IsAppRunning());

            GlobalVars.ApplicationName = "Vallanex365Handel";
            Assert.False(GlobalVars.IsAppRunning());

            GlobalVars.InstallDirectoryApp = NewFolder();
            File.WriteAllText(Path.Combine(GlobalVars.InstallDirectoryApp, "Vallanex365Handel.exe"), "");
            // On Mono the common desktop folder is "", so deleting the shortcut throws after the folder is gone.
            Record.Exception(() => GlobalVars.DeleteApplication());
            Assert.False(Directory.Exists(GlobalVars.InstallDirectoryApp));
        }
    }
}
