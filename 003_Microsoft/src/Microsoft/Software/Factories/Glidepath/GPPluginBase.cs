namespace Microsoft.Software.Factories.Glidepath {
	/// <summary>
	/// A plug-in class that Visual Studio creates by name and hands each command to.
	/// </summary>
	public abstract class GPPluginBase {
		public abstract void execute(string command, GPContextBase context);
	}
}
