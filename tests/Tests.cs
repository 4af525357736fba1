using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using EnvDTE;
using Microsoft.Software.Factories.Glidepath;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each job is run as its program's command line would run it, in this process, with the test acting
// as the user on every dialog it shows. The content folder, the registry and the opened URLs are kept
// apart from the machine's own.
public class GlidepathTests
{
    static readonly string root = Path.Combine(Path.GetTempPath(), "glidepath-tests");
    static readonly string home = Path.Combine(root, "home");
    static readonly string content = Path.Combine(home, "Glidepath");
    static readonly string solution = Path.Combine(home, "a.sln");
    static readonly string project = Path.Combine(home, "a.csproj");
    static readonly string opened = Path.Combine(root, "opened.txt");
    const string glidepathKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Glidepath";
    readonly List<string> shown = new List<string>();

    static GlidepathTests()
    {
        if (Directory.Exists(root))
            Directory.Delete(root, true);
        Directory.CreateDirectory(Path.Combine(root, "bin"));
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(root, "registry"));
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
        // The desktop's URL opener, which Process.Start hands URLs to, records them instead.
        string opener = Path.Combine(root, "bin", "xdg-open");
        File.WriteAllText(opener, "#!/bin/sh\necho \"$1\" >> " + opened + "\n");
        System.Diagnostics.Process.Start("chmod", "+x " + opener).WaitForExit();
        Environment.SetEnvironmentVariable("PATH", Path.Combine(root, "bin") + ":" + Environment.GetEnvironmentVariable("PATH"));
    }

    public GlidepathTests()
    {
        if (Directory.Exists(home))
            Directory.Delete(home, true);
        Directory.CreateDirectory(home);
        File.Delete(opened);
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Glidepath"))
            foreach (string name in key.GetValueNames())
                key.DeleteValue(name);
    }

    // Runs a program's Main with these arguments; `user` acts on each dialog it shows, which is closed
    // afterwards if still open. Returns what the program wrote to the console.
    string Run(string program, Action<Form> user, params string[] args)
    {
        StringWriter console = new StringWriter();
        TextWriter stdout = Console.Out;
        Console.SetOut(console);
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
            {
                shown.Add(form.Name);
                if (user != null)
                    user(form);
                if (form.Visible)
                    form.Close();
            }
        };
        timer.Start();
        try
        {
            Assembly.Load(program).EntryPoint.Invoke(null, new object[] { args });
        }
        finally
        {
            timer.Stop();
            Console.SetOut(stdout);
        }
        return console.ToString();
    }

    static T Find<T>(Form form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true)[0];
    }

    static void Click(Form form, string button)
    {
        Find<Button>(form, button).PerformClick();
    }

    // A package's key is its description's first letter (A to F) repeated.
    static string Key(string description)
    {
        return new Guid(new string(description[0], 32)).ToString();
    }

    // An update folder: Glidepath.xml with one package of this command type per description, each
    // naming a file of its own that the folder holds.
    static string MakeUpdate(string name, string commandType, params string[] descriptions)
    {
        string folder = Path.Combine(root, name);
        Directory.CreateDirectory(folder);
        new XElement("Glidepath", descriptions.Select(d => new XElement("Package",
            new XElement("Key", Key(d)), new XElement("CommandType", commandType),
            new XElement("Description", d), new XElement("File", d + ".config")))).Save(Path.Combine(folder, "Glidepath.xml"));
        foreach (string d in descriptions)
            File.WriteAllText(Path.Combine(folder, d + ".config"), d);
        return folder;
    }

    static string MakeZip(string folder)
    {
        string zip = folder + ".zip";
        File.Delete(zip);
        ZipFile.CreateFromDirectory(folder, zip);
        return zip;
    }

    static string[] Descriptions()
    {
        return XElement.Load(Path.Combine(content, "Glidepath.xml")).Elements("Package").Select(p => (string)p.Element("Description")).ToArray();
    }

    static string Log()
    {
        return File.ReadAllText(Path.Combine(content, "Glidepath.log"));
    }

    static GPContextBase Context()
    {
        return new GPContextBase(new DTE(new Solution(solution)), null, new Project(project));
    }

    [Fact]
    public void UpdateFromFolderMergesRowsByKey()
    {
        string folder = MakeUpdate("up", "Logging.config", "A", "B");
        string said = Run("Update", null, "-gpDIR", folder);
        Assert.Contains("Package added: Logging.config: B", said);
        Assert.Equal(new[] { "A", "B" }, Descriptions());
        Assert.Equal("B", File.ReadAllText(Path.Combine(content, "B.config")));

        File.WriteAllText(Path.Combine(folder, "Glidepath.xml"), File.ReadAllText(Path.Combine(folder, "Glidepath.xml")).Replace(">B<", ">B2<"));
        Run("Update", null, "-gpDIR", folder);
        Assert.Equal(new[] { "A", "B2" }, Descriptions());
    }

    [Fact]
    public void UpdateFromZip()
    {
        string said = Run("Update", null, "-gpZIP", MakeZip(MakeUpdate("up", "Logging.config", "A", "B")));
        Assert.Contains("Package added: Logging.config: A", said);
        Assert.Equal(new[] { "A", "B" }, Descriptions());
        Assert.True(File.Exists(Path.Combine(content, "A.config")));
    }

    static string MakeFeed(params string[] zips)
    {
        string feed = Path.Combine(root, "feed.xml");
        new XElement("rss", new XAttribute("version", "2.0"), new XElement("channel", zips.Select(z =>
            new XElement("item", new XElement("enclosure", new XAttribute("url", new Uri(z)), new XAttribute("type", "application/zip")))))).Save(feed);
        return feed;
    }

    [Fact]
    public void UpdateFromFeedTakesEveryEnclosure()
    {
        string feed = MakeFeed(MakeZip(MakeUpdate("up1", "Logging.config", "A", "B")), MakeZip(MakeUpdate("up2", "Data.config", "C")));
        Run("Update", null, "-gpRSS", feed);
        Assert.Equal(new[] { "A", "B", "C" }, Descriptions());

        Assert.Contains("could not be read", Run("Update", null, "-gpRSS", Path.Combine(root, "missing.xml")));
    }

    [Theory]
    [InlineData()]
    [InlineData("-gpDIR")]
    [InlineData("-gpdir", "folder")]
    public void UpdateRejectsABadCommandLine(params string[] args)
    {
        string message = null;
        Run("Update", form => message = (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form), args);
        Assert.Equal("bad command line arg", message);
    }

    [Fact]
    public void SetupRegistersAndRemovesThePackage()
    {
        const string packages = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\RecipeFramework\GuidancePackages";
        string installer = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GlidepathGuidancePackageInstaller.dll");
        Run("Setup", null, "install", installer);
        Assert.Equal(installer, Registry.GetValue(packages, "GlidepathGuidancePackageInstaller", null));
        Run("Setup", null, "uninstall", installer);
        Assert.Null(Registry.GetValue(packages, "GlidepathGuidancePackageInstaller", null));
    }
}
