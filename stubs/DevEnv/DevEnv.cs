// Stand-in for Visual Studio loading the plug-in:
// DevEnv.exe <plug-in class> <command> <solution file> [<target file>]
// A *proj target is a Project, another file a ProjectItem; dialogs are shown modally.
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using EnvDTE;
using Microsoft.Software.Factories.Glidepath;

class DevEnv
{
    [STAThread]
    static void Main(string[] args)
    {
        DTE dte = new DTE(new Solution(Path.GetFullPath(args[2])));
        object target = null;
        if (args.Length > 3)
            target = args[3].EndsWith("proj") ? (object)new Project(Path.GetFullPath(args[3])) : new ProjectItem(Path.GetFileName(args[3]));
        GPServices.StaticInit();
        Type plugin = typeof(GPPluginBase).Assembly.GetType("Microsoft.Software.Factories.Glidepath." + args[0], true);
        ((GPPluginBase)Activator.CreateInstance(plugin)).execute(args[1], new GPContextBase(dte, new UIService(), target));
    }
}

class UIService : IUIService
{
    public DialogResult ShowDialog(Form form) { return form.ShowDialog(); }
    /// <summary>
    /// Styles is an empty table in this stub, so a key such as DialogFont, which Visual Studio's
    /// own service fills, gives null here.
    /// </summary>
    public IDictionary Styles { get { return new Hashtable(); } }
    public bool CanShowComponentEditor(object component) { return false; }
    public IWin32Window GetDialogOwnerWindow() { return null; }
    public void SetUIDirty() { }
    public bool ShowComponentEditor(object component, IWin32Window parent) { return false; }
    public void ShowError(string message) { MessageBox.Show(message); }
    public void ShowError(Exception ex) { MessageBox.Show(ex.Message); }
    public void ShowError(Exception ex, string message) { MessageBox.Show(message); }
    public void ShowMessage(string message) { MessageBox.Show(message); }
    public void ShowMessage(string message, string caption) { MessageBox.Show(message, caption); }
    public DialogResult ShowMessage(string message, string caption, MessageBoxButtons buttons) { return MessageBox.Show(message, caption, buttons); }
    public bool ShowToolWindow(Guid toolWindow) { return false; }
}
