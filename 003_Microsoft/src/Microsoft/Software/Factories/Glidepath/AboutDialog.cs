/*
 * Shows the plug-in assembly's product name and version in a fixed-size dialog that the OK button
 * closes.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Microsoft.Software.Factories.Glidepath
{
    public partial class AboutDialog : Form
    {
        public AboutDialog()
        {
            InitializeComponent();
            Assembly plugin = typeof(AboutDialog).Assembly;
            // Needs the assembly to carry an AssemblyProductAttribute; the label reads the product
            // name, a space, then the version.
            productLabel.Text = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(plugin, typeof(AssemblyProductAttribute))).Product
                + " " + plugin.GetName().Version;
        }
    }
}
