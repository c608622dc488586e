using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Dorledex.Handel.InstallCenter.DBServer;
using Microsoft.Win32;
using Xunit;
using static Dorledex.Handel.InstallCenter.Tests.TestSupport;

namespace Dorledex.Handel.InstallCenter.Tests
{
    /// <summary>Installs the database server through its form, then removes it through the other.</summary>
    [TestCaseOrderer("Dorledex.Handel.InstallCenter.Tests.ByName", "InstallCenter.Tests")]
    public class DBServerJobTests
    {
        /// <summary>
        /// All tests share this folder. Tests run ordered by name: "A_stopped…", then
        /// "Install_sets…" creates the server, then "Install_stops…" finds the name taken, and
        /// "Remove_stops…" deletes everything last.
        /// </summary>
        static readonly string Folder = Path.Combine(NewFolder(), "Vallanex 365 Handel");
        const string Services = @"SYSTEM\CurrentControlSet\Services\";
        /// <summary>
        /// The firewall rules are checked in the file named by this environment variable.
        /// </summary>
        static readonly string RulesFile = Environment.GetEnvironmentVariable("NETSH_RULES_FILE");

        static DBServerJobTests()
        {
            // The stubs come first on PATH, so they are found before any programs of the same
            // names.
            Environment.SetEnvironmentVariable("PATH", RepoPath("stubs/bin") + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        public DBServerJobTests()
        {
            // xUnit builds a new instance per test, so this resets globals that an earlier test
            // changed.
            GlobalVars.DBServiceName = "InstallCenterTestDB";
            // The port and password must match the ones in Query's client arguments.
            GlobalVars.DBServerPort = 3399;
            GlobalVars.DBInstallRootPassword = "Test365";
            GlobalVars.DBServerDirectory = Folder;
        }

        static string Query(string Sql)
        {
            ProcessStartInfo client = new ProcessStartInfo("mariadb", "-h127.0.0.1 -P3399 -uroot -pTest365 -N -e \"" + Sql + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            // The server may still be starting: up to 60 tries, 500 ms apart (about 30 s). Null
            // means it never answered.
            for (int i = 0; i < 60; i++)
            {
                Process process = Process.Start(client);
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode == 0)
                    return output.Trim();
                Thread.Sleep(500);
            }
            return null;
        }

        /// <summary>Installs through the form into Folder; true when the form still offers to install.</summary>
        static bool Install()
        {
            string url;
            using (StartUpdateServer(out url, "DB Server Vallanex 365 Handel|OK|DBServer"))
            using (FrmDBServerInstall form = new FrmDBServerInstall())
            using (AnswerDialogs(form, DialogResult.OK))
            {
                GlobalVars.ApiURL = url;
                Assert.True(GlobalVars.LoadDBServerUrlFromServer());
                form.Show();
                Find<TextBox>(form, "DBDataDirectory").Text = Folder;
                Find<Button>(form, "CmdInstall").PerformClick();
                // A visible install button means the install stopped before finishing.
                return Find<Button>(form, "CmdInstall").Visible;
            }
        }

        [Fact]
        public void Install_sets_up_starts_and_opens_the_server_and_stores_the_data_store()
        {
            Assert.False(Install());

            Assert.Equal("ON\tlatin1_german1_ci", Query("select @@event_scheduler, @@collation_server"));
            Assert.Matches("^Vallanex Datenbank Server Port - 365 Handel\t.*localport=3399\nVallanex Datenbank Server - 365 Handel\t", File.ReadAllText(RulesFile));
            Assert.Equal(Folder, Registry.GetValue(AppKey, "VallanexDataStore", null));
        }

        /// <summary>Removes through the form, answering Yes; true when the form still offers to remove.</summary>
        static bool Remove()
        {
            using (FrmDBServerRemove form = new FrmDBServerRemove())
            using (AnswerDialogs(form, DialogResult.Yes))
            {
                form.Show();
                Find<Button>(form, "CmdRemove").PerformClick();
                return Find<Button>(form, "CmdRemove").Visible;
            }
        }

        [Fact]
        public void Install_stops_when_the_service_name_is_taken()
        {
            Assert.True(Install());
        }

        [Fact]
        public void A_stopped_server_is_removed_all_the_same()
        {
            // A separate service name and folder keep this test off the shared server that the
            // later tests install and remove.
            GlobalVars.DBServiceName = "InstallCenterStoppedDB";
            GlobalVars.DBServerDirectory = NewFolder();
            Directory.CreateDirectory(Path.Combine(GlobalVars.DBServerDirectory, "bin"));
            File.Copy(RepoPath("stubs/UpdateServer/packages/DBServer/bin/mysqld.exe"), Path.Combine(GlobalVars.DBServerDirectory, "bin", "mysqld.exe"));
            // Only the service key exists; no server process runs, which makes it a stopped
            // server.
            using (RegistryKey service = Registry.LocalMachine.CreateSubKey(Services + "InstallCenterStoppedDB"))
                service.SetValue("DisplayName", "InstallCenterStoppedDB");

            Assert.False(Remove());
            // Mono's registry keeps the key this process made open, so the folder of keys is asked.
            Assert.DoesNotContain("InstallCenterStoppedDB", Registry.LocalMachine.OpenSubKey(Services).GetSubKeyNames(), StringComparer.OrdinalIgnoreCase);
        }

        [Fact]
        public void Remove_stops_and_unregisters_the_server_and_deletes_rules_folder_and_data_store()
        {
            Assert.False(Remove());

            // A refused connection shows that the server no longer listens on 3399.
            Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", 3399));
            Assert.Null(Registry.LocalMachine.OpenSubKey(Services + "InstallCenterTestDB"));
            Assert.Equal("", File.ReadAllText(RulesFile));
            Assert.False(Directory.Exists(Folder));
            // The data store value is emptied, not deleted; FrmMain reads "" as "not installed".
            Assert.Equal("", Registry.GetValue(AppKey, "VallanexDataStore", null));
        }
    }
}
