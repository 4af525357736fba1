// Stand-in for the setup program that runs the installer: Setup.exe install|uninstall <assembly>
// runs each Installer class of the assembly, Install then Commit, or Uninstall.
using System;
using System.Collections;
using System.Configuration.Install;
using System.Reflection;

class Setup
{
    static void Main(string[] args)
    {
        foreach (Type type in Assembly.LoadFrom(args[1]).GetTypes())
        {
            if (!typeof(Installer).IsAssignableFrom(type) || type.IsAbstract)
                continue;
            Installer installer = (Installer)Activator.CreateInstance(type);
            installer.Context = new InstallContext();
            IDictionary state = new Hashtable();
            if (args[0] == "install")
            {
                installer.Install(state);
                installer.Commit(state);
            }
            else
                installer.Uninstall(state);
            Console.WriteLine(args[0] + ": " + type.FullName);
        }
    }
}
