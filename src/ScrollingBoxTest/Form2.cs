using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ScrollingBoxTest
{
    /// <summary>
    /// The presentation window: shows Contents\Slide1.bmp, Slide2.bmp, ... one after another, round and round.
    /// </summary>
    public partial class Form2 : Form
    {
        public static bool upd1 = false;
        private List<Image> slides = new List<Image>();
        private int current;

        public Form2()
        {
            InitializeComponent();
            LoadSlides();
        }

        private void LoadSlides()
        {
            String appPath = Application.StartupPath + @"\";
            foreach (Image slide in slides)
            {
                slide.Dispose();
            }
            slides.Clear();
            try
            {
                // Up to the first number that is missing; read into memory, so that the files stay free to be replaced
                while (true)
                {
                    byte[] bytes = File.ReadAllBytes(appPath + "\\Contents\\Slide" + (slides.Count + 1) + ".bmp");
                    slides.Add(new Bitmap(new MemoryStream(bytes)));
                }
            }
            catch
            {
                Console.WriteLine("End of Slides");
            }
            current = 0;
            ShowSlide();
        }

        private void ShowSlide()
        {
            pictureBox1.Image = slides.Count == 0 ? null : slides[current % slides.Count];
        }

        /// <summary>
        // the next slide, every few seconds
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            current++;
            ShowSlide();
        }

        /// <summary>
        // this is to check for new slides
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            if (upd1 == true)
            {
                upd1 = false;
                LoadSlides();
            }
        }
    }
}
