using System;
using System.Windows.Forms;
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
            // opens.
            if (dontShowCheckBox.Checked)
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Glidepath", @"SHOWRSSREMINDER", @"FALSE");
            Close();
        }
   
    }
}
