namespace ScrollingBoxTest
{
    partial class frmsettings
    {
        private System.Windows.Forms.PropertyGrid propertyGrid1;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.SuspendLayout();
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.SelectedObject = global::ScrollingBoxTest.Properties.Settings.Default;
            // 
            // frmsettings
            // 
            this.ClientSize = new System.Drawing.Size(320, 400);
            this.Controls.Add(this.propertyGrid1);
            this.Name = "frmsettings";
            this.Text = "Settings";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmsettings_FormClosed);
            this.ResumeLayout(false);

        }
    }
}
