// Stand-in for the guidance-automation host's ManifestInstaller: registers a guidance package by its
// assembly's name and path, and removes that registration again.
using System.Collections;
using System.Configuration.Install;
using System.Reflection;
using Microsoft.Win32;

namespace Microsoft.Practices.RecipeFramework
{
    public class ManifestInstaller : Installer
    {
        private const string packages = @"SOFTWARE\Microsoft\RecipeFramework\GuidancePackages";

        public override void Install(IDictionary stateSaver)
        {
            base.Install(stateSaver);
            Assembly package = GetType().Assembly;
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + packages, package.GetName().Name, package.Location);
        }

        public override void Uninstall(IDictionary savedState)
        {
            base.Uninstall(savedState);
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(packages, true))
                if (key != null)
                    key.DeleteValue(GetType().Assembly.GetName().Name, false);
        }
    }
}
