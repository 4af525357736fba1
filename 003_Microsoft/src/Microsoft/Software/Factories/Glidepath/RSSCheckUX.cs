using System;
using System.Windows.Forms;
using System.Security;
using Microsoft.Win32;
 

namespace Microsoft.Software.Factories.Glidepath
{
    public partial class RSSCheckUX : Form
    {
        public RSSCheckUX()
        {
            InitializeComponent();
            
           
        }

        private void OK_btn_Click(object sender, EventArgs e)
        {
            // Storing FALSE here stops the reminder that SOLUTIONOPENED shows each time a solution
            // opens; a user who may not write the machine-wide key stores it for himself.
            if (dontShowCheckBox.Checked)
                try
                {
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Glidepath", @"SHOWRSSREMINDER", @"FALSE");
                }
                catch (Exception ex) when (ex is UnauthorizedAccessException || ex is SecurityException)
                {
                    Registry.SetValue(@"HKEY_CURRENT_USER\SOFTWARE\Microsoft\Glidepath", @"SHOWRSSREMINDER", @"FALSE");
                }
            Close();
        }
   
    }
}
