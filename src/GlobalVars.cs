/*
 * Holds installer-wide settings as static properties and provides the helpers the install steps
 * use. Two methods post a product name to the API, split the reply on '|' and, only on success,
 * store the resulting version and download URLs. ApiURL must be set before those calls, and
 * ApplicationName, InstallDirectoryApp and ApplicationShortCutName before the process check and
 * removal. The remaining helpers extract archives, manage .lnk shortcuts and read partner values
 * from the registry, falling back to fixed defaults.
 */
using Dorledex.Handel.InstallCenter.Classes;
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using WshShell = IWshRuntimeLibrary.WshShell;

namespace Dorledex.Handel.InstallCenter
{
    public static class GlobalVars
    {

        private const string REG_Path = "HKEY_USERS\\.DEFAULT\\Software\\ComputerSystem";
        private const string REG_PathApp = @"HKEY_USERS\.DEFAULT\Software\Vallanex GmbH\Vallanex 365 Handel";


        public static string DBServiceName { get; set; }
        public static int DBServerPort { get; set; }
        public static string DBInstallRootPassword { get; set; }
        public static bool DBServerInstalled { get; set; }

        public static string InstallDirectoryApp { get; set; }
        public static string DownloadDirectory { get; set; }
        public static string DBServerDirectory { get; set; }
        public static string PartnerName { get; set; }
        public static string PartnerID { get; set; }
        public static int InstalledProductVersion { get; set; }
        /// <summary>
        /// Set only by LoadProductDataFromServer, and only after the reply parses; NewProductUrl is
        /// set in the same step.
        /// </summary>
        public static int NewProductVersion { get; private set; }
        public static string NewProductUrl { get; private set; }
        public static string ApiURL { get; set; }
        public static string DBServerUrl { get; private set; }
        public static string ApplicationName { get; set; }
        public static string ApplicationExeName { get; set; }
        public static string ApplicationShortCutName { get; set; }

        public static bool LoadProductDataFromServer()
        {
            string URL = GlobalVars.ApiURL + "api_getproductversion.php";
            var httpApi = new HttpAPI() { Url = URL };
            httpApi.AppendPostData("ProductName", "Vallanex 365 Handel", true);
            var responseString = httpApi.SendData();
            // The reply must have exactly two parts, e.g. "1203|file" gives version 1203 and URL
            // "file"; a reply with no '|' or with a second '|' returns false and leaves both
            // properties unchanged.
            string[] responseParts = responseString.Split('|');
            if (responseParts.Length != 2)
            {
                return false;
            }
            if (!int.TryParse(responseParts[0], out int ServerVersion))
            {
                return false;
            }
            NewProductVersion = ServerVersion;
            NewProductUrl = responseParts[1];
            return true;
        }

        public static bool LoadDBServerUrlFromServer()
        {
            string URL = GlobalVars.ApiURL + "api_getproductversion.php";
            var httpApi = new HttpAPI() { Url = URL };
            httpApi.AppendPostData("ProductName", "DB Server Vallanex 365 Handel", true);
            var responseString = httpApi.SendData();
            string[] responseParts = responseString.Split('|');
            if (responseParts.Length != 2)
            {
                return false;
            }
            // Here the first part is a status rather than a version, so anything but "OK" rejects
            // the reply and leaves DBServerUrl unchanged.
            if (responseParts[0] != "OK")
            {
                return false;
            }
            DBServerUrl = responseParts[1];
            return true;
        }

        public static void ExtractZipFileToDirectory(ZipArchive archive, string destinationDirectoryName, bool overwrite)
        {
            // Without overwrite the framework's ExtractToDirectory is used, which throws if a
            // target file already exists.
            if (!overwrite)
            {
                archive.ExtractToDirectory(destinationDirectoryName);
                return;
            }

            string destinationFullPath = Path.GetFullPath(string.IsNullOrEmpty(destinationDirectoryName) ? "." : destinationDirectoryName);
            // The trailing separator keeps the prefix check exact: without it, a destination of
            // "C:\app" would also accept "C:\app2\x".
            if (!destinationFullPath.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
                destinationFullPath += Path.DirectorySeparatorChar;

            foreach (ZipArchiveEntry file in archive.Entries)
            {
                string completeFileName = Path.GetFullPath(Path.Combine(destinationFullPath, file.FullName));
                // Each entry is resolved to an absolute path, so a name like "..\x.dll" lands
                // outside the destination and aborts the extraction with an IOException.
                if (!completeFileName.StartsWith(destinationFullPath, StringComparison.OrdinalIgnoreCase))
                    throw new IOException("Der Archiveintrag '" + file.FullName + "' liegt außerhalb des Zielverzeichnisses.");

                string directory = Path.GetDirectoryName(completeFileName);

                if (!Directory.Exists(directory))
                    Directory.CreateDirectory(directory);

                // Entries with an empty Name are folder entries, so only their directory is
                // created and nothing is extracted.
                if (file.Name != "")
                    file.ExtractToFile(completeFileName, true);
            }
        }

        public static void CreateShortcutWithText(Environment.SpecialFolder Folder, string AppName, string DisplayText)
        {
            var DestPath = Environment.GetFolderPath(Folder);
            var directoryName = Path.GetDirectoryName(AppName);
            // The link is named after DisplayText, and its working directory is the folder
            // containing the target executable.
            var shortCutLinkFilePath = DestPath + Path.DirectorySeparatorChar + DisplayText + ".lnk";
            var windowsShell = new WshShell();
            // The as-cast yields null for a non-shortcut object, in which case nothing is saved.
            var shortcut = windowsShell.CreateShortcut(shortCutLinkFilePath) as IWshRuntimeLibrary.IWshShortcut;
            if (shortcut != null)
            {
                shortcut.TargetPath = AppName;
                shortcut.WorkingDirectory = directoryName;
                shortcut.Save();
            }
        }

        public static void DeleteShortcut(Environment.SpecialFolder Folder, string DisplayText)
        {
            var DestPath = Environment.GetFolderPath(Folder);
            // The pattern matches any link whose name ends with DisplayText, so a file is deleted
            // only when exactly one matches; zero or several matches leave the folder untouched.
            var FilesOnDesktop = Directory.GetFiles(DestPath, "*" + DisplayText + ".lnk");
            if (FilesOnDesktop.Length == 1)
            {
                // GetFiles returns rooted paths, so Path.Combine returns FilesOnDesktop[0]
                // unchanged.
                string FileName = Path.Combine(DestPath, FilesOnDesktop[0]);
                if (FileName != null)
                {
                    File.Delete(FileName);
                    Application.DoEvents();
                }
            }
        }

        public static string GetPartnerIDFromRegistry()
        {
            string PartnerID = "";

            // Registry.GetValue returns null when the key or the value is missing, which selects
            // the "0" default; otherwise the value is read a second time and converted to text.
            if (Microsoft.Win32.Registry.GetValue(REG_PathApp, "VallanexPartnerID", null) == null)
            {
                PartnerID = "0";
            }
            else
            {
                PartnerID = Microsoft.Win32.Registry.GetValue(REG_PathApp, "VallanexPartnerID", "").ToString();
            }

            return PartnerID;
        }

        public static string GetPartnerNameFromRegistry()
        {
            string PartnerName = "";

            // Uses the same missing-value rule as GetPartnerIDFromRegistry, with "Unbekannt" as
            // the fallback.
            if (Microsoft.Win32.Registry.GetValue(REG_PathApp, "VallanexPartnerName", null) == null)
            {
                PartnerName = "Unbekannt";
            }
            else
            {
                PartnerName = Microsoft.Win32.Registry.GetValue(REG_PathApp, "VallanexPartnerName", "").ToString();
            }

            return PartnerName;
        }


        public static bool IsAppRunning()
        {
            bool result = false;
            var p = Process.GetProcesses();
            foreach (var item in p)
            {
                // ProcessName has no ".exe" suffix and the comparison is case-sensitive, so
                // ApplicationName must match that exact form.
                if (item.ProcessName == GlobalVars.ApplicationName)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        public static bool DeleteApplication()
        {
            try
            {
                // The folder is deleted recursively first, and on failure the method returns
                // before touching the shortcuts or the registry, so a failed removal leaves those
                // intact.
                Directory.Delete(GlobalVars.InstallDirectoryApp, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Beim entfernen der Anwendung hat Windows ein Fehler gemeldet." + Environment.NewLine + Environment.NewLine + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            GlobalVars.DeleteShortcut(Environment.SpecialFolder.CommonDesktopDirectory, GlobalVars.ApplicationShortCutName);
            GlobalVars.DeleteShortcut(Environment.SpecialFolder.CommonStartMenu, GlobalVars.ApplicationShortCutName);
            var pci = new ComputerInformation();
            // Writing "0" as the installed version happens only after the files and both shortcuts
            // have been handled.
            pci.WriteRegistryInstalledVersion("0");
            return true;
        }

        public static string GetFileNameFromUri(string[] Value)
        {
            try
            {
                // Returns the last segment, e.g. {"dl","setup.zip"} gives "setup.zip"; an empty
                // array indexes -1 and a null array throws, and both cases are caught and return
                // "".
                return Value[Value.Length - 1];
            }
            catch
            {
                return "";
            }
        }


    }
}
