using System;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using Dorledex.Handel.InstallCenter.Classes;
using Dorledex.Handel.InstallCenter.DBServer;
using Microsoft.Win32;
using Xunit;
using static Dorledex.Handel.InstallCenter.Tests.TestSupport;

namespace Dorledex.Handel.InstallCenter.Tests
{
    public class RuleTests
    {
        /// <summary>
        /// Builds a one-entry archive in memory and returns it opened for reading.
        /// </summary>
        static ZipArchive Zip(string EntryName, string Text)
        {
            MemoryStream stream = new MemoryStream();
            // leaveOpen is true so that disposing the writing archive writes its central directory
            // but keeps the stream for the reader.
            using (ZipArchive archive = new ZipArchive(stream, ZipArchiveMode.Create, true))
            using (StreamWriter writer = new StreamWriter(archive.CreateEntry(EntryName).Open()))
                writer.Write(Text);
            // The reader starts at the stream's current position, so the stream is rewound after
            // writing.
            stream.Position = 0;
            return new ZipArchive(stream);
        }

        [Fact]
        public void Extracting_overwrites_files_and_refuses_entries_outside_the_target()
        {
            string folder = NewFolder();
            File.WriteAllText(Path.Combine(folder, "app.exe"), "alt");

            GlobalVars.ExtractZipFileToDirectory(Zip("app.exe", "neu"), folder, true);
            Assert.Equal("neu", File.ReadAllText(Path.Combine(folder, "app.exe")));

            // An entry named "../boese.txt" resolves outside the folder. Extraction must throw
            // IOException and leave no file there.
            Assert.Throws<IOException>(() => GlobalVars.ExtractZipFileToDirectory(Zip("../boese.txt", "x"), folder, true));
            Assert.False(File.Exists(Path.Combine(folder, "../boese.txt")));
        }

        [Fact]
        public void Product_key_is_decoded_from_the_DigitalProductId_in_the_registry()
        {
            byte[] id = new byte[164];
            id[52] = 1;
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "DigitalProductId", id);
            try
            {
                Version os = Environment.OSVersion.Version;
                bool win8OrUp = (os.Major == 6 && os.Minor >= 2) || os.Major > 6;
                // The expected key differs from Windows 8 (version 6.2) onwards.
                Assert.Equal(win8OrUp ? "NBBBB-BBBBB-BBBBB-BBBBB-BBBBC" : "BBBBB-BBBBB-BBBBB-BBBBB-BBBBC", WindowsUtils.GetWindowsProductKeyFromRegistry());
            }
            finally
            {
                // Deleted in finally so the test value leaves the machine's registry even when the
                // assert fails.
                Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion", true).DeleteValue("DigitalProductId");
            }
        }

        [Fact]
        public void MD5_is_given_in_four_groups_of_eight()
        {
            // This is the MD5 of the empty string, in uppercase and split into four hyphen-joined
            // groups of eight hex digits.
            Assert.Equal("D41D8CD9-8F00B204-E9800998-ECF8427E", WindowsUtils.CreateMD5(""));
        }

        [Fact]
        public void Continue_is_enabled_only_while_all_five_boxes_are_ticked()
        {
            using (FrmDBServerRemoveAGB form = new FrmDBServerRemoveAGB())
            {
                Button cmdRemove = Find<Button>(form, "CmdRemove");
                for (int i = 1; i <= 4; i++)
                    Find<CheckBox>(form, "Opt" + i).Checked = true;
                // Four of the five boxes ticked is not enough.
                Assert.False(cmdRemove.Enabled);

                Find<CheckBox>(form, "Opt5").Checked = true;
                Assert.True(cmdRemove.Enabled);

                // Unticking any one box disables the button again.
                Find<CheckBox>(form, "Opt2").Checked = false;
                Assert.False(cmdRemove.Enabled);
            }
        }

        [Fact]
        public void Ini_values_are_replaced_added_and_read_back()
        {
            string ini = Path.Combine(NewFolder(), "my.ini");
            File.WriteAllText(ini, "[mysqld]\nport=3306\n[client]\nport=3306\n");
            IniAccess iniAccess = new IniAccess(ini);

            // Section names match regardless of case, so MYSQLD replaces the port under [mysqld].
            iniAccess.WriteIniValue("MYSQLD", "port", "3307");
            // A new key goes at the end of its existing section, before [client].
            iniAccess.WriteIniValue("mysqld", "event_scheduler", "ON");
            // A missing section is appended at the end of the file.
            iniAccess.WriteIniValue("neu", "a", "b");

            Assert.Equal("3307", iniAccess.ReadIniValue("mysqld", "port"));
            // Key names also match regardless of case. The [client] port is untouched by the
            // [mysqld] write.
            Assert.Equal("3306", iniAccess.ReadIniValue("client", "PORT"));
            Assert.Equal("ON", iniAccess.ReadIniValue("mysqld", "event_scheduler"));
            Assert.Equal("b", iniAccess.ReadIniValue("neu", "a"));
            // A missing key reads as an empty string.
            Assert.Equal("", iniAccess.ReadIniValue("mysqld", "fehlt"));
            Assert.Equal("[mysqld]\nport=3307\nevent_scheduler=ON\n[client]\nport=3306\n[neu]\na=b\n", File.ReadAllText(ini));
        }
    }
}
