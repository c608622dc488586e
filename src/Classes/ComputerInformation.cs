using System;
using System.Management;
using Microsoft.Win32;

namespace Dorledex.Handel.InstallCenter.Classes
{
    /// <summary>
    /// Collects hardware identity from WMI, hashes it into an ID and persists it with app settings
    /// in the registry; SetComputerInfo must run before any of that data is written.
    /// </summary>
    public class ComputerInformation
    {
        const string REG_Path = @"HKEY_USERS\.DEFAULT\Software\ComputerSystem";

        const string REG_PathApp = @"HKEY_USERS\.DEFAULT\Software\Vallanex GmbH\Vallanex 365 Handel";

        const string DEF_Guid = "7AF65A47-79FE-4818-AFD8-42543DE37412";

        string CSUUID { get; set; } = "";
        string CSProduct { get; set; } = "";
        string CSVendor { get; set; } = "";

        string WindowsDigitalKey { get; set; } = "";

        public string VallanexDataStore
        {
            get
            {
                // A missing value yields null from Registry.GetValue, and whitespace-only counts
                // as unset, so both read as empty.
                if (Registry.GetValue(REG_PathApp, "VallanexDataStore", "") == null || Registry.GetValue(REG_PathApp, "VallanexDataStore", "").ToString().Trim() == "")
                    return "";
                else
                    return Registry.GetValue(REG_PathApp, "VallanexDataStore", "").ToString();
            }
            set
            {
                Registry.SetValue(REG_PathApp, "VallanexDataStore", value);
            }
        }

        public string InstalledVersion
        {
            get
            {
                // "0" stands for no installed version, both when read and when seeded into the
                // registry.
                if (Registry.GetValue(REG_PathApp, "InstalledVersion", "") == null || Registry.GetValue(REG_PathApp, "InstalledVersion", "").ToString().Trim() == "")
                    return "0";
                else
                    return Registry.GetValue(REG_PathApp, "InstalledVersion", "").ToString();
            }
            set
            {
                Registry.SetValue(REG_PathApp, "InstalledVersion", value);
            }
        }

        public string VallanexPartnerID { get; set; } = "";
        public string VallanexPartnerName { get; set; } = "";

        void LoadWmicInfo()
        {
            // The timestamp makes every computed CSUUID differ between runs, so the value stored
            // first is the one that persists.
            string Timestamp = DateTime.Now.ToString("yyyyMMddHHmmssfff");

            WindowsDigitalKey = WindowsUtils.GetWindowsProductKeyFromRegistry() + "-" + Timestamp;

            ManagementObjectSearcher oMOS = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_ComputerSystemProduct");
            // If several rows come back, the last one wins; with none, the fields stay empty and
            // the fallbacks below apply.
            foreach (ManagementObject oManagementObject in oMOS.Get())
            {
                // A null WMI property reads as empty, so the fallbacks below apply.
                CSUUID = Convert.ToString(oManagementObject["UUID"]).ToUpper();
                CSProduct = Convert.ToString(oManagementObject["Name"]);
                CSVendor = Convert.ToString(oManagementObject["Vendor"]);
            }

            // Blank, all-F or zero-tailed UUIDs are treated as unusable, so the fixed GUID is
            // hashed in their place; the result is still unique per run because WindowsDigitalKey
            // carries a millisecond timestamp.
            if (CSUUID.Trim() == "" || CSUUID == "FFFFFFFF-FFFF-FFFF-FFFF-FFFFFFFFFFFF" || CSUUID.EndsWith("000000000000"))
                CSUUID = WindowsUtils.CreateMD5(WindowsDigitalKey + "-" + DEF_Guid);
            else
                CSUUID = WindowsUtils.CreateMD5(WindowsDigitalKey + "-" + CSUUID);

            if (CSProduct.Trim() == "")
                CSProduct = "Personal Computer";

            if (CSVendor.Trim() == "")
                CSVendor = "Unknow";
        }

        /// <summary>
        /// Errors are swallowed, unlike the property setter which lets them propagate.
        /// </summary>
        public void WriteRegistryDataStore(string Value)
        {
            try
            {
                Registry.SetValue(REG_PathApp, "VallanexDataStore", Value);
            }
            catch
            {
            }
        }

        public void WriteRegistryInstalledVersion(string Value)
        {
            try
            {
                Registry.SetValue(REG_PathApp, "InstalledVersion", Value);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Computer fields and data store and version are only written when absent or blank, so an
        /// existing ID is never overwritten; partner values are always overwritten, even with empty
        /// strings.
        /// </summary>
        bool CheckForRegistryItems()
        {
            try
            {
                if (Registry.GetValue(REG_Path, "CSUUID", "") == null || Registry.GetValue(REG_Path, "CSUUID", "").ToString().Trim() == "")
                    Registry.SetValue(REG_Path, "CSUUID", CSUUID);

                if (Registry.GetValue(REG_Path, "CSProduct", "") == null || Registry.GetValue(REG_Path, "CSProduct", "").ToString().Trim() == "")
                    Registry.SetValue(REG_Path, "CSProduct", CSProduct);

                if (Registry.GetValue(REG_Path, "CSVendor", "") == null || Registry.GetValue(REG_Path, "CSVendor", "").ToString().Trim() == "")
                    Registry.SetValue(REG_Path, "CSVendor", CSVendor);

                if (Registry.GetValue(REG_PathApp, "VallanexDataStore", "") == null || Registry.GetValue(REG_PathApp, "VallanexDataStore", "").ToString().Trim() == "")
                {
                    // The getter never returns null, so this branch cannot run; the store is
                    // seeded with the empty string.
                    if (VallanexDataStore == null)
                        VallanexDataStore = "";
                    Registry.SetValue(REG_PathApp, "VallanexDataStore", VallanexDataStore);
                }

                if (Registry.GetValue(REG_PathApp, "InstalledVersion", "") == null || Registry.GetValue(REG_PathApp, "InstalledVersion", "").ToString().Trim() == "")
                    Registry.SetValue(REG_PathApp, "InstalledVersion", InstalledVersion);

                Registry.SetValue(REG_PathApp, "VallanexPartnerID", VallanexPartnerID);
                Registry.SetValue(REG_PathApp, "VallanexPartnerName", VallanexPartnerName);

                return true;
            }
            catch
            {
                // Any registry failure, such as missing write rights under HKEY_USERS, is reported
                // as false, possibly after some values were already written.
                return false;
            }
        }

        /// <summary>
        /// Loading must precede the registry check, otherwise empty or default fields would be
        /// stored.
        /// </summary>
        public bool SetComputerInfo()
        {
            LoadWmicInfo();
            return CheckForRegistryItems();
        }
    }
}
