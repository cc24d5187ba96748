namespace ScrollingBoxTest
{
    /// <summary>
    /// The second presentation window: it does what Form2 does.
    /// </summary>
    public partial class Form3 : Form2
    {
        public Form3()
        {
            InitializeComponent();
        }
    }
}
