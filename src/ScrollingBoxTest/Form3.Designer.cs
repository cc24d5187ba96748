namespace ScrollingBoxTest
{
    partial class Form3
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Form3
            // 
            this.Name = "Form3";
            this.ResumeLayout(false);

        }
    }
}
