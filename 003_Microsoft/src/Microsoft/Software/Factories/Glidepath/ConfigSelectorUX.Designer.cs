namespace Microsoft.Software.Factories.Glidepath
{
    partial class ConfigSelectorUX
    {
        private void InitializeComponent()
        {
            this.packageList = new System.Windows.Forms.ListBox();
            this.OK_btn = new System.Windows.Forms.Button();
            this.Cancel_btn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.packageList.DisplayMember = "Description";
            this.packageList.Location = new System.Drawing.Point(12, 12);
            this.packageList.Name = "packageList";
            this.packageList.Size = new System.Drawing.Size(400, 160);
            this.OK_btn.Location = new System.Drawing.Point(256, 185);
            this.OK_btn.Name = "OK_btn";
            this.OK_btn.Size = new System.Drawing.Size(75, 23);
            this.OK_btn.Text = "OK";
            this.OK_btn.Click += new System.EventHandler(this.OK_btn_Click);
            this.Cancel_btn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_btn.Location = new System.Drawing.Point(337, 185);
            this.Cancel_btn.Name = "Cancel_btn";
            this.Cancel_btn.Size = new System.Drawing.Size(75, 23);
            this.Cancel_btn.Text = "Cancel";
            this.AcceptButton = this.OK_btn;
            this.CancelButton = this.Cancel_btn;
            this.ClientSize = new System.Drawing.Size(424, 220);
            this.Controls.Add(this.Cancel_btn);
            this.Controls.Add(this.OK_btn);
            this.Controls.Add(this.packageList);
            this.Name = "ConfigSelectorUX";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox packageList;
        private System.Windows.Forms.Button OK_btn;
        private System.Windows.Forms.Button Cancel_btn;
    }
}
