using System.ComponentModel;
using Microsoft.Practices.RecipeFramework;

namespace GlidepathGuidancePackageInstaller
{
	/// <summary>
	/// Summary description for InstallerClass.
	/// </summary>
	[ToolboxItem(false)]
	public class InstallerClass : ManifestInstaller
	{
		/// <summary>
		/// Registration comes entirely from ManifestInstaller; this constructor adds no steps.
		/// </summary>
		public InstallerClass()
		{
			// EMPTY
		}
	}
}
