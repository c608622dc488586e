// Stand-in for System.Management (WMI), whose queries Mono does not implement: answers
// Win32_ComputerSystemProduct from this machine's DMI data (/sys/class/dmi/id), with
// /etc/machine-id for the UUID where DMI is missing, and empty strings where nothing is known.
using System.IO;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        public ManagementObjectSearcher(string scope, string queryString)
        {
        }

        public ManagementObject[] Get()
        {
            var product = new ManagementObject();
            product.Properties["UUID"] = ReadFirst("/sys/class/dmi/id/product_uuid", "/etc/machine-id");
            product.Properties["Name"] = ReadFirst("/sys/class/dmi/id/product_name");
            product.Properties["Vendor"] = ReadFirst("/sys/class/dmi/id/sys_vendor");
            return new[] { product };
        }

        static string ReadFirst(params string[] files)
        {
            foreach (var file in files)
            {
                try
                {
                    return File.ReadAllText(file).Trim();
                }
                catch (Exception)
                {
                }
            }
            return "";
        }
    }

    public class ManagementObject
    {
        internal readonly Collections.Generic.Dictionary<string, object> Properties = new Collections.Generic.Dictionary<string, object>();

        public object this[string propertyName]
        {
            get { return Properties[propertyName]; }
        }
    }
}
