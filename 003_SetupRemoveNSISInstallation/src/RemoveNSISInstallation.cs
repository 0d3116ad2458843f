using System;
using System.ComponentModel;
using System.Configuration.Install;

namespace SetupRemoveNSISInstallation
{
    [RunInstaller(true)]
    public partial class RemoveNSISInstallation : Installer
    {
        public RemoveNSISInstallation()
        {
            InitializeComponent();
        }

        private void RemoveNSISInstallation_BeforeInstall(object sender, InstallEventArgs e)
        {
            //try and remove unistaller
            string[] regs = new string[] { "Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\MaxTo", 
                "Software\\Wow6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\MaxTo" };
            foreach (string reg in regs)
            {
                try
                {
                    Microsoft.Win32.RegistryKey rkey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(reg, true);
                    string path = (string)rkey.GetValue("UninstallString", "");
                    rkey.Close();
                    if (path == "") continue;
                    path = path.Trim("\"".ToCharArray());
                    string folder = System.IO.Path.GetDirectoryName(path);
                    // The entry goes before the file, so a failed file delete still leaves it
                    // removed.
                    Microsoft.Win32.Registry.LocalMachine.DeleteSubKey(reg);
                    System.IO.File.Delete(path);
                }
                catch (Exception)
                {
                    //ignore all errors, as this is not strictly necesary
                    //either there is no registry entry, or no uninstall exe
                    //or uninstall exe framework doesn't exist, 
                    //in all cases we move on, nothing really to do here... keep going
                    continue;
                }
                // Stops after the first entry is fully removed, so the second registry view is
                // tried only when the first fails or has no uninstall string.
                break;
            }
        }
    }
}
