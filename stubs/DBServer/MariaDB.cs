// Stand-in for the database server archive's Windows programs bin/mysql_install_db.exe and
// bin/mysqld.exe; hands on to this machine's MariaDB (Debian's mariadb-server).
//   mysql_install_db.exe --service=N --port=P --password=W [--allow-remote-root-access]
//     creates <folder>/data with mariadb-install-db (root password W, with the last option also a
//     root login from other hosts), writes data/my.ini and registers the service N
//     (HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Services\N) running mariadbd with that my.ini.
//   mysqld.exe --remove N
//     unregisters the service N.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;

namespace DBServer
{
    static class MariaDB
    {
        const string ServicesKey = @"SYSTEM\CurrentControlSet\Services\";

        static int Main(string[] args)
        {
            if (args.Length == 2 && args[0] == "--remove")
            {
                Registry.LocalMachine.DeleteSubKeyTree(ServicesKey + args[1], false);
                return 0;
            }

            Dictionary<string, string> options = new Dictionary<string, string>();
            foreach (string arg in args)
            {
                string[] parts = arg.Split(new[] { '=' }, 2);
                options[parts[0]] = parts.Length == 2 ? parts[1] : "";
            }

            string service = options["--service"];
            if (Registry.LocalMachine.OpenSubKey(ServicesKey + service) != null)
            {
                Console.Error.WriteLine("Der Dienst " + service + " ist bereits vorhanden.");
                return 1;
            }

            string folder = Path.GetDirectoryName(Path.GetDirectoryName(Path.GetFullPath(typeof(MariaDB).Assembly.Location)));
            string data = Path.Combine(folder, "data");
            string ini = Path.Combine(data, "my.ini");
            string password = options["--password"].Replace("\\", "\\\\").Replace("'", "\\'");
            string setup = Path.GetTempFileName();

            // The bootstrap file takes no parameters, so the password is written as an escaped literal.
            string sql = "FLUSH PRIVILEGES;\nALTER USER 'root'@'localhost' IDENTIFIED BY '" + password + "';\n";
            if (options.ContainsKey("--allow-remote-root-access"))
                sql += "CREATE USER 'root'@'%' IDENTIFIED BY '" + password + "';\nGRANT ALL PRIVILEGES ON *.* TO 'root'@'%' WITH GRANT OPTION;\n";
            File.WriteAllText(setup, sql);

            // mariadb-install-db can't take a folder name with spaces, so it gets a link without them.
            string link = Path.Combine(Path.GetTempPath(), "mariadb-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(data);
            Process.Start(new ProcessStartInfo("ln", "-s \"" + data + "\" " + link) { UseShellExecute = false }).WaitForExit();
            Process install = Process.Start(new ProcessStartInfo("mariadb-install-db", "--user=root --datadir=" + link + " --auth-root-authentication-method=normal --skip-test-db --extra-file=" + setup) { UseShellExecute = false });
            install.WaitForExit();
            File.Delete(link);
            File.Delete(setup);
            if (install.ExitCode != 0)
                return install.ExitCode;

            File.WriteAllText(ini, "[mysqld]\ndatadir=" + data + "\nport=" + options["--port"] + "\nsocket=" + Path.Combine(data, "mysql.sock") + "\nuser=root\nlog_error=" + Path.Combine(data, "mysqld.err") + "\n");

            Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + ServicesKey + service, "DisplayName", service);
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + ServicesKey + service, "ImagePath", "/usr/sbin/mariadbd --defaults-file=\"" + ini + "\"");
            return 0;
        }
    }
}
