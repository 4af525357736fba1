/*
 * End-to-end tests start the Update, Setup and DevEnv programs by invoking each assembly's entry
 * point, and in a few cases call the plug-in or the web-service client directly. Run and Act
 * capture the console into a string and poll for visible forms every 100 ms, so the test's
 * callback can act on each dialog before it is closed; every form seen is recorded in the per-test
 * shown list. The static constructor points the Mono registry, XDG_CONFIG_HOME and the working
 * directory at a temporary tree once. Each test's constructor then empties the home folder and the
 * Glidepath registry values, which is why the tests must not run in parallel. Update folders, zips
 * and RSS feeds are built under the same tree, and the assertions read back the catalog
 * Glidepath.xml, the log and the registry.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Xml.Linq;
using System.Xml.Serialization;
using EnvDTE;
using GlidepathPlugin.SendCEPDataService;
using Microsoft.Software.Factories.Glidepath;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each job runs as its program's command line would run it, in this process, with the test acting as
// the user on each dialog it shows. The content folder and the registry are kept apart from the
// machine's own.
public class GlidepathTests
{
    /// <summary>
    /// Everything a test writes lives under this folder, which is wiped when the class is first
    /// used.
    /// </summary>
    static readonly string root = Path.Combine(Path.GetTempPath(), "glidepath-tests");
    static readonly string home = Path.Combine(root, "home");
    static readonly string content = Path.Combine(home, "Glidepath");
    static readonly string solution = Path.Combine(home, "a.sln");
    static readonly string project = Path.Combine(home, "a.csproj");
    static readonly string opened = Path.Combine(root, "opened");
    /// <summary>
    /// Holds settings such as SHOWRSSREMINDER and SENDCEPDATA, which the tests set and check; its
    /// values are cleared before each test.
    /// </summary>
    const string glidepathKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Glidepath";
    /// <summary>
    /// xUnit makes a new instance for each test, so this list starts empty per test but collects
    /// dialogs across every program run within that test.
    /// </summary>
    readonly List<string> shown = new List<string>();

    static GlidepathTests()
    {
        if (Directory.Exists(root))
            Directory.Delete(root, true);
        Directory.CreateDirectory(root);
        // Mono keeps its registry in files; this moves them under root, so HKEY_LOCAL_MACHINE
        // writes here stay in the temporary tree.
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(root, "registry"));
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
        // Relative paths resolve under root: cep.txt, missing.xml and the scripts made by
        // ExpectOpen.
        Environment.CurrentDirectory = root;
    }

    public GlidepathTests()
    {
        if (Directory.Exists(home))
            Directory.Delete(home, true);
        Directory.CreateDirectory(home);
        // File.Delete does not throw when the file is absent, so this also works before the first
        // job has run.
        File.Delete(opened);
        // CreateSubKey opens the key or creates it, so the loop has a key to clear even on a fresh
        // registry.
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Glidepath"))
            foreach (string name in key.GetValueNames())
                key.DeleteValue(name);
    }

    // Runs a program's Main; `user` acts on each dialog it shows, which is closed afterwards if still
    // open. Returns what the program wrote to the console.
    string Run(string program, Action<Form> user, params string[] args) =>
        Act(user, () => Assembly.Load(program).EntryPoint.Invoke(null, new object[] { args }));

    string Act(Action<Form> user, Action job)
    {
        StringWriter console = new StringWriter();
        TextWriter stdout = Console.Out;
        Console.SetOut(console);
        // A Windows Forms timer ticks only while a message loop runs on this thread, so in
        // practice the callback runs inside the modal loop of whatever dialog the job is showing.
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            // The list is copied first because closing a form removes it from OpenForms while the
            // loop is still running.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
            {
                shown.Add(form.Name);
                user?.Invoke(form);
                // If the callback left the dialog open with no result, it is closed so that the
                // job's ShowDialog returns; a dialog already ended by a button keeps its own
                // result.
                if (form.Visible && form.DialogResult == DialogResult.None)
                    form.Close();
            }
        };
        timer.Start();
        try
        {
            job();
        }
        finally
        {
            // Restoring the console in finally means that a job which throws does not leave later
            // output captured.
            timer.Stop();
            Console.SetOut(stdout);
        }
        return console.ToString();
    }

    /// <summary>
    /// The arguments match DevEnv.Main's order: plug-in class, command, solution, target. A null
    /// target is dropped, so Main sees three arguments and passes no target object.
    /// </summary>
    string DevEnv(Action<Form> user, string command, string target = null, string plugin = "GlidepathPluginClass") =>
        Run("DevEnv", user, new[] { plugin, command, solution, target }.Where(a => a != null).ToArray());

    string Update(params string[] args) => Run("Update", null, args);

    /// <summary>
    /// Controls.Find searches nested controls too; a missing name gives an empty array, so the
    /// index throws.
    /// </summary>
    static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

    static void Click(Form form, string button) => Find<Button>(form, button).PerformClick();

    static string[] Items(Form form, string list) => Find<ListBox>(form, list).Items.Cast<object>().Select(i => i.ToString()).ToArray();

    /// <summary>
    /// The project file lives in home, so being in the project here means a file copied next to
    /// a.csproj.
    /// </summary>
    static bool InProject(string file) => File.Exists(Path.Combine(home, file));

    static string Log() => File.ReadAllText(Path.Combine(content, "Glidepath.log"));

    /// <summary>
    /// A context with no UI service, used only to read or write settings for the test project.
    /// </summary>
    static GPContextBase Context() => new GPContextBase(new DTE(new Solution(solution)), null, new Project(project));

    static string[] Descriptions() =>
        XElement.Load(Path.Combine(content, "Glidepath.xml")).Elements("Package").Select(p => (string)p.Element("Description")).ToArray();

    // A package's key is its description's first letter (A to F) repeated.
    static string Key(string description) => new Guid(new string(description[0], 32)).ToString();

    // An update folder: Glidepath.xml with a package of this command type for each description, each
    // naming a file of its own that the folder holds.
    static string MakeUpdate(string name, string commandType, params string[] descriptions)
    {
        // Each update lives under root beside its zip, so calling this again with the same name
        // reuses the folder.
        string folder = Directory.CreateDirectory(Path.Combine(root, name)).FullName;
        new XElement("Glidepath", descriptions.Select(d => new XElement("Package", new XElement("Key", Key(d)),
            new XElement("CommandType", commandType), new XElement("Description", d), new XElement("File", d + ".config"))))
            .Save(Path.Combine(folder, "Glidepath.xml"));
        // Each file's text is its description, so a test can tell which package's file was copied.
        foreach (string d in descriptions)
            File.WriteAllText(Path.Combine(folder, d + ".config"), d);
        return folder;
    }

    static string MakeZip(string folder)
    {
        // ZipFile.CreateFromDirectory throws if the target exists, so an earlier zip is removed
        // first.
        File.Delete(folder + ".zip");
        ZipFile.CreateFromDirectory(folder, folder + ".zip");
        return folder + ".zip";
    }

    static string MakeFeed(params string[] zips)
    {
        string feed = Path.Combine(root, "feed.xml");
        // One RSS 2.0 item per zip; new Uri on an absolute path gives a file URI as the enclosure
        // url.
        new XElement("rss", new XAttribute("version", "2.0"), new XElement("channel", zips.Select(z =>
            new XElement("item", new XElement("enclosure", new XAttribute("url", new Uri(z))))))).Save(feed);
        return feed;
    }

    // Process.Start here runs the file that a URL names, from the current directory: the URL a job
    // should open names a script that records it ran.
    static void ExpectOpen(string url)
    {
        // Path.Combine keeps the URL's text as nested folders, for example
        // root/http:/localhost/Glidepath/faq, so the parent folder is created first.
        string file = Path.Combine(root, url);
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        File.WriteAllText(file, "#!/bin/sh\ntouch " + opened + "\n");
        // The script must be executable before the job runs it, so the test waits for chmod to
        // finish.
        Process.Start("chmod", "+x '" + file + "'").WaitForExit();
    }

    static bool Opened()
    {
        // The opened program runs as a separate process, so this waits up to 50 × 100 ms = 5 s for
        // its marker file.
        for (int i = 0; i < 50 && !File.Exists(opened); i++)
            Thread.Sleep(100);
        return File.Exists(opened);
    }

    // Runs `job` while the web service stand-in takes calls, appending them to its data file.
    static void WithService(Action job)
    {
        // cep.txt is relative to the service's working directory, which is root, so tests read it
        // back with the same relative name.
        Process service = Process.Start(new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CEPService.exe") + " cep.txt")
            { UseShellExecute = false, RedirectStandardOutput = true });
        // Reading the service's first line blocks until it has started listening, so the job's
        // calls cannot arrive before the listener exists.
        service.StandardOutput.ReadLine();
        try
        {
            job();
        }
        finally
        {
            // The service loops forever, so it is killed and then reaped.
            service.Kill();
            service.WaitForExit();
        }
    }

    [Fact]
    public void UpdateFromFolderMergesRowsByKey()
    {
        string folder = MakeUpdate("up", "Logging.config", "A", "B");
        // Two Logging.config packages A and B are merged into an empty catalog, and each is
        // reported as added.
        Assert.Contains("Package added: Logging.config: B", Update("-gpDIR", folder));
        Assert.Equal(new[] { "A", "B" }, Descriptions());
        Assert.Equal("B", File.ReadAllText(Path.Combine(content, "B.config")));

        // Only the Description element matches ">B<": keys are lower-case Guid text such as
        // bbbbbbbb-…, and the File element reads B.config. The key stays the same, so B's row is
        // replaced by B2 and no third row appears.
        File.WriteAllText(Path.Combine(folder, "Glidepath.xml"), File.ReadAllText(Path.Combine(folder, "Glidepath.xml")).Replace(">B<", ">B2<"));
        Update("-gpDIR", folder);
        Assert.Equal(new[] { "A", "B2" }, Descriptions());
    }

    [Fact]
    public void UpdateFromZip()
    {
        // The same update as a zip; the report and the copied A.config show it was unpacked into
        // the content folder.
        Assert.Contains("Package added: Logging.config: A", Update("-gpZIP", MakeZip(MakeUpdate("up", "Logging.config", "A", "B"))));
        Assert.Equal(new[] { "A", "B" }, Descriptions());
        Assert.True(File.Exists(Path.Combine(content, "A.config")));
    }

    [Fact]
    public void UpdateFromFeedTakesEveryEnclosure()
    {
        // Both zips in one feed are applied in turn, so the catalog ends with A, B from the first
        // and C from the second.
        Update("-gpRSS", MakeFeed(MakeZip(MakeUpdate("up1", "Logging.config", "A", "B")), MakeZip(MakeUpdate("up2", "Data.config", "C"))));
        Assert.Equal(new[] { "A", "B", "C" }, Descriptions());
        // missing.xml does not exist under root, and the program reports that instead of throwing.
        Assert.Contains("could not be read", Update("-gpRSS", "missing.xml"));
    }

    /// <summary>
    /// Each case must produce the same message: no arguments, a flag with no value, and a
    /// lower-case flag with a value.
    /// </summary>
    [Theory]
    [InlineData()]
    [InlineData("-gpDIR")]
    [InlineData("-gpdir", "up")]
    public void UpdateRejectsABadCommandLine(params string[] args)
    {
        string message = null;
        // The message is read from the dialog's private msgbox_text field by reflection; if
        // several forms appear, the last one wins.
        Run("Update", form => message = (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form), args);
        Assert.Equal("bad command line arg", message);
    }

    [Fact]
    public void SetupRegistersAndRemovesThePackage()
    {
        const string packages = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\RecipeFramework\GuidancePackages";
        string installer = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GlidepathGuidancePackageInstaller.dll");
        // Setup runs the Installer classes in the installer assembly; the stub ManifestInstaller
        // stores the assembly's path under its name.
        Run("Setup", null, "install", installer);
        Assert.Equal(installer, Registry.GetValue(packages, "GlidepathGuidancePackageInstaller", null));
        Run("Setup", null, "uninstall", installer);
        // GetValue returns the given default, null, once the value has been deleted.
        Assert.Null(Registry.GetValue(packages, "GlidepathGuidancePackageInstaller", null));
    }

    [Fact]
    public void SolutionOpenedLogsTheSessionAndShowsTheReminder()
    {
        DevEnv(null, "SOLUTIONOPENED");
        // Exactly one dialog, the RSS reminder, is expected when a solution opens.
        Assert.Equal(new[] { "RSSCheckUX" }, shown);
        // The session entry begins with a separator line of 73 '=' characters.
        Assert.Contains(new string('=', 73), Log());
        Assert.Contains("Solution Opened: " + solution + " by " + GPServices.CEPHandle(), Log());
    }

    [Fact]
    public void RssCheckCanStopTheReminder()
    {
        DevEnv(form =>
        {
            Find<CheckBox>(form, "dontShowCheckBox").Checked = true;
            Click(form, "OK_btn");
        }, "RSSCHECK");
        Assert.Equal("FALSE", Registry.GetValue(glidepathKey, "SHOWRSSREMINDER", null));
        // shown still holds only the dialog from the RSSCHECK run, so opening a solution now shows
        // no reminder.
        DevEnv(null, "SOLUTIONOPENED");
        Assert.Equal(new[] { "RSSCheckUX" }, shown);
    }

    [Fact]
    public void SolutionClosedSendsTheLogOnlyWhenOptedIn()
    {
        Registry.SetValue(glidepathKey, "SENDCEPDATA", "TRUE");
        // Opted in with TRUE while the service is running, closing the solution sends the data and
        // reports success.
        WithService(() => Assert.Contains("Project Glidepath Feedback Sent.", DevEnv(null, "SOLUTIONCLOSED")));
        Assert.Contains("handle: " + GPServices.CEPHandle(), File.ReadAllText("cep.txt"));
        Assert.Contains("Solution Closed: " + solution, File.ReadAllText("cep.txt"));
        // The log is expected to be empty again once its content has been sent.
        Assert.Equal("", Log());

        // With the service stopped, the same close reports a send error.
        Assert.Contains("Error sending Project Glidepath Customer Experience Program Data.", DevEnv(null, "SOLUTIONCLOSED"));

        // Only TRUE opts in; "True" is expected to skip sending altogether.
        Registry.SetValue(glidepathKey, "SENDCEPDATA", "True");
        Assert.DoesNotContain("Sending", DevEnv(null, "SOLUTIONCLOSED"));
        Assert.Equal("", Log());
    }

    [Fact]
    public void SendCEPDataAsyncRaisesCompletedWithTheAnswer()
    {
        string result = null;
        WithService(() =>
        {
            GlidepathCEPService client = new GlidepathCEPService();
            client.SendCEPDataCompleted += (s, e) => result = e.Result;
            client.SendCEPDataAsync("key", "handle", "data");
            // DoEvents lets a completion posted to this thread's message loop run; the wait is
            // capped at 100 × 100 ms = 10 s.
            for (int i = 0; i < 100 && result == null; i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
        });
        Assert.Equal("OK", result);
    }

    [Fact]
    public void AboutShowsProductAndVersion()
    {
        string product = null;
        // The ABOUT command is given the project as target; the product label must carry the
        // plug-in assembly's version.
        DevEnv(form => product = Find<Label>(form, "productLabel").Text, "ABOUT", project);
        Assert.Equal("Project Glidepath " + typeof(GPServices).Assembly.GetName().Version, product);
        Assert.Contains("About Dialog Opened", Log());
    }

    [Fact]
    public void FeaturesListsTheCatalogsPackages()
    {
        string[] listed = null;
        DevEnv(form => listed = Items(form, "featuresList"), "GLIDEPATHFEATURES");
        // With an empty catalog the list shows nothing; after one update it shows "CommandType:
        // Description" for each package in catalog order.
        Assert.Empty(listed);
        Update("-gpDIR", MakeUpdate("up", "Logging.config", "A", "B"));
        DevEnv(form => listed = Items(form, "featuresList"), "GLIDEPATHFEATURES");
        Assert.Equal(new[] { "Logging.config: A", "Logging.config: B" }, listed);
    }

    [Fact]
    public void CentralOpensTheClickedLink()
    {
        ExpectOpen("http://localhost/Glidepath/faq");
        DevEnv(form =>
        {
            LinkLabel faq = Find<LinkLabel>(form, "faqLink");
            // OnLinkClicked is protected, so it is invoked by reflection to act as a click on the
            // label's first link.
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(faq, new object[] { new LinkLabelLinkClickedEventArgs(faq.Links[0]) });
        }, "GLIDEPATHCENTRAL");
        Assert.True(Opened());
        Assert.Contains("Glidepath Console Opened", Log());
    }

    [Fact]
    public void FeedbackMailsTheMessageAboutTheTarget()
    {
        // The address is stored for the project a.csproj only; the b.cs item below falls back to
        // glidepath@localhost.
        Context().Entity["FEEDBACKEMAIL", true].Value = "team@localhost";
        // The subject ends with the target's name, here a, with its spaces encoded as %20.
        ExpectOpen("mailto:team@localhost?subject=Project%20Glidepath%20Feedback%20-%20a&body=Hello");
        string to = null;
        string said = DevEnv(form =>
        {
            to = Find<Label>(form, "toLabel").Text;
            // Send is clicked once before the message is typed and once after; only the mailto
            // with body Hello is prepared as openable.
            Click(form, "Send_btn");
            Find<TextBox>(form, "messageBox").Text = "Hello";
            Click(form, "Send_btn");
        }, "FEEDBACK", project);
        Assert.Equal("To: team@localhost", to);
        Assert.True(Opened());
        Assert.Contains("Feedback sent to team@localhost", said);
        Assert.Contains("Feedback sent for: a", Log());

        DevEnv(form => to = Find<Label>(form, "toLabel").Text, "FEEDBACK", "b.cs");
        Assert.Equal("To: glidepath@localhost", to);
        Assert.Contains("Feedback sent for: b.cs", Log());
        // With no target, the log names the target Unknown.
        DevEnv(null, "FEEDBACK");
        Assert.Contains("Feedback sent for: Unknown", Log());
    }

    [Fact]
    public void ManageShowsEachCommandTypesPackage()
    {
        Update("-gpDIR", MakeUpdate("up1", "Logging.config", "A", "B"));
        Update("-gpDIR", MakeUpdate("up2", "Data.config", "C"));
        // Only Logging.config has a chosen package, B's key, so Data.config is expected to be
        // listed as none.
        Context().Solution["CONFIGLogging.config", true].Value = Key("B");
        string[] listed = null;
        DevEnv(form => listed = Items(form, "configList"), "MANAGE", project, "GlidepathMultiConfig");
        Assert.Equal(new[] { "Logging.config: B", "Data.config: none" }, listed);
    }

    [Fact]
    public void UpdateDialogRunsTheFeedItIsGiven()
    {
        string feed = MakeFeed(MakeZip(MakeUpdate("up", "Logging.config", "A")));
        string url = null, result = null, error = null;
        DevEnv(form =>
        {
            TextBox feedURL = Find<TextBox>(form, "feedURL");
            url = feedURL.Text;
            feedURL.Text = feed;
            Click(form, "Update_btn");
            result = Find<TextBox>(form, "resultBox").Text;
            feedURL.Text = "missing.xml";
            Click(form, "Update_btn");
            error = Find<TextBox>(form, "resultBox").Text;
        }, "UPDATE", project, "GlidepathMultiConfig");
        // The dialog starts from the stored feed address; the test then points it at the local
        // feed file.
        Assert.Equal("http://localhost/Glidepath/rss.xml", url);
        Assert.Contains("Package added: Logging.config: A", result);
        Assert.Contains("could not be read", error);
        // The failing second run leaves the catalog as the first run made it, holding only A.
        Assert.Equal(new[] { "A" }, Descriptions());
    }

    [Fact]
    public void WorkflowShowsTheContentFile()
    {
        string text = null;
        DevEnv(form => text = Find<TextBox>(form, "workflowText").Text, "WORKFLOW", project, "GlidepathMultiConfig");
        Assert.Equal(File.ReadAllText(Path.Combine(content, "_ProjectGlidepath.workflow.txt")), text);
        Assert.Contains("Workflow Dialog Opened for: a", Log());
    }

    /// <summary>
    /// Selects the package at this index in the list and confirms with OK.
    /// </summary>
    static Action<Form> Choose(int index) => form =>
    {
        Find<ListBox>(form, "packageList").SelectedIndex = index;
        Click(form, "OK_btn");
    };

    [Fact]
    public void ChoosingAPackageSwapsItsFileIntoTheProject()
    {
        Update("-gpDIR", MakeUpdate("up", "Logging.config", "A", "B"));
        // Choosing A copies A.config beside the project and stores A's key under CONFIG plus the
        // command type in the solution's settings.
        DevEnv(Choose(0), "Logging.config", project);
        Assert.True(InProject("A.config"));
        Assert.Equal(Key("A"), Context().Solution["CONFIGLogging.config"].Value);
        Assert.Contains("CONFIG package: A", Log());

        DevEnv(Choose(1), "Logging.config", project);
        // Choosing B replaces A's file and key; the following Cancel changes nothing.
        DevEnv(form => Click(form, "Cancel_btn"), "Logging.config", project);
        Assert.False(InProject("A.config"));
        Assert.True(InProject("B.config"));
        Assert.Equal(Key("B"), Context().Solution["CONFIGLogging.config"].Value);

        Update("-gpDIR", MakeUpdate("up2", "Data.config", "C"));
        DevEnv(null, "Data.config", project);
        Assert.True(InProject("C.config"));
        // Data.config has only one package, C, so it is copied without a dialog: shown counts only
        // the three Logging.config dialogs.
        Assert.Equal(3, shown.Count);
    }

    /// <summary>
    /// Reads the settings XML stored for the project under this Guid and tag, and deserializes it
    /// into GPMulti.
    /// </summary>
    static GPMulti Tag(string tag) => (GPMulti)new XmlSerializer(typeof(GPMulti)).Deserialize(new StringReader(
        GPServices.GetXMLString(new Guid("A73EFE51-4B93-45a8-96D3-DF3D88A5A2A9"), tag, new Project(project))));

    [Theory]
    [InlineData("Logging.config", "MultiConfig")]
    [InlineData("Microsoft.Glidepath.Factory.config", "FactoryConfig")]
    public void MultiConfigTicksPackagesOnAndOff(string commandType, string tag)
    {
        Update("-gpDIR", MakeUpdate("up", commandType, "A", "B"));
        DevEnv(form =>
        {
            Find<CheckedListBox>(form, "itemList").SetItemChecked(0, true);
            Find<CheckedListBox>(form, "itemList").SetItemChecked(1, true);
            Click(form, "OK_btn");
        }, commandType, project, "GlidepathMultiConfig");
        Assert.True(InProject("A.config") && InProject("B.config"));
        GPMulti saved = Tag(tag);
        // Both ticked packages are saved in list order, each with its config key.
        Assert.Equal(new[] { Key("A"), Key("B") }, saved.item.Select(i => i.config));

        bool[] ticked = null;
        DevEnv(form =>
        {
            CheckedListBox list = Find<CheckedListBox>(form, "itemList");
            ticked = new[] { list.GetItemChecked(0), list.GetItemChecked(1) };
            list.SetItemChecked(0, false);
            Click(form, "OK_btn");
        }, commandType, project, "GlidepathMultiConfig");
        // The second run opens with both saved packages ticked.
        Assert.Equal(new[] { true, true }, ticked);
        Assert.False(InProject("A.config"));
        Assert.True(InProject("B.config"));
        GPMultiItem kept = Assert.Single(Tag(tag).item);
        Assert.Equal(Key("B"), kept.config);
        // Unticking A removes its file and item, while B's item keeps the undo value from the
        // first save.
        Assert.Equal(saved.item[1].undo, kept.undo);
    }

    [Fact]
    public void MultiConfigKeepsTheFactoryUndoAfterACommandTypeInOneSession()
    {
        Update("-gpDIR", MakeUpdate("up1", "Logging.config", "A"));
        Update("-gpDIR", MakeUpdate("up2", "Microsoft.Glidepath.Factory.config", "B"));
        GlidepathMultiConfig plugin = new GlidepathMultiConfig();
        // UIService is internal to the DevEnv assembly, so it is created by reflection; a single
        // plug-in instance and context serve both commands.
        GPContextBase context = new GPContextBase(Context().DTE, (IUIService)Activator.CreateInstance(Assembly.Load("DevEnv").GetType("UIService")), new Project(project));
        foreach (string command in new[] { "Logging.config", "Microsoft.Glidepath.Factory.config" })
            Act(form =>
            {
                Find<CheckedListBox>(form, "itemList").SetItemChecked(0, true);
                Click(form, "OK_btn");
            }, () => plugin.execute(command, context));
        // After a Logging.config run in the same session, the factory item must still be saved
        // with an undo value.
        Assert.NotNull(Assert.Single(Tag("FactoryConfig").item).undo);
    }
}
