// Stand-in for System.ServiceProcess (the Windows service control manager), which Mono does not
// implement. A service is registered where Windows keeps it, HKEY_LOCAL_MACHINE\SYSTEM\
// CurrentControlSet\Services\<name> with its ImagePath, here in Mono's registry; Mono folds key
// names to lower case, so the name as written is read from DisplayName. Start runs the ImagePath
// command and notes its process id beside it, Stop ends that process, Status follows the process.
// As on Windows, starting a running service or stopping a stopped one throws
// InvalidOperationException, and WaitForStatus with a timeout throws TimeoutException on expiry.
using System.Diagnostics;
using System.Threading;
using Microsoft.Win32;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        Running = 4,
    }

    public class ServiceController
    {
        const string ServicesKey = @"SYSTEM\CurrentControlSet\Services\";

        readonly string keyName;

        ServiceController(string KeyName, string Name)
        {
            keyName = ServicesKey + KeyName;
            ServiceName = Name;
        }

        public string ServiceName { get; private set; }

        public static ServiceController[] GetServices()
        {
            using (RegistryKey services = Registry.LocalMachine.OpenSubKey(ServicesKey))
            {
                if (services == null)
                    return new ServiceController[0];

                string[] names = services.GetSubKeyNames();
                ServiceController[] result = new ServiceController[names.Length];
                for (int i = 0; i < names.Length; i++)
                {
                    using (RegistryKey service = services.OpenSubKey(names[i]))
                        result[i] = new ServiceController(names[i], (string)service.GetValue("DisplayName", names[i]));
                }
                return result;
            }
        }

        public ServiceControllerStatus Status
        {
            get
            {
                try
                {
                    using (RegistryKey service = Registry.LocalMachine.OpenSubKey(keyName))
                        return Process.GetProcessById((int)service.GetValue("ProcessId")).HasExited ? ServiceControllerStatus.Stopped : ServiceControllerStatus.Running;
                }
                catch (Exception)
                {
                    return ServiceControllerStatus.Stopped;
                }
            }
        }

        public void Start()
        {
            if (Status == ServiceControllerStatus.Running)
                throw new InvalidOperationException("Der Dienst " + ServiceName + " wird bereits ausgeführt.");

            using (RegistryKey service = Registry.LocalMachine.OpenSubKey(keyName, true))
            {
                string imagePath = ((string)service.GetValue("ImagePath")).Trim();
                int end = imagePath.StartsWith("\"") ? imagePath.IndexOf('"', 1) : imagePath.IndexOf(' ');
                if (end < 0)
                    end = imagePath.Length;

                ProcessStartInfo startInfo = new ProcessStartInfo(imagePath.Substring(0, end).Trim('"'), imagePath.Substring(Math.Min(end + 1, imagePath.Length)));
                startInfo.UseShellExecute = false;
                service.SetValue("ProcessId", Process.Start(startInfo).Id);
            }
        }

        public void Stop()
        {
            if (Status != ServiceControllerStatus.Running)
                throw new InvalidOperationException("Der Dienst " + ServiceName + " wurde nicht gestartet.");

            using (RegistryKey service = Registry.LocalMachine.OpenSubKey(keyName))
                Process.Start("kill", service.GetValue("ProcessId").ToString()).WaitForExit();
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            DateTime end = DateTime.Now + timeout;
            while (Status != desiredStatus)
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("Der Dienst " + ServiceName + " hat den Status " + desiredStatus + " nicht erreicht.");
                Thread.Sleep(250);
            }
        }
    }
}
