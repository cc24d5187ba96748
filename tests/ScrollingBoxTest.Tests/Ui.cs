using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The windows share one display and the static flags of Form1 and Form2: one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ScrollingBoxTest.Tests
{
    static class Ui
    {
        public static readonly string Contents = Path.Combine(Application.StartupPath, "Contents");

        /// <summary>Runs the message loop until done() holds, or the time is up; returns done().</summary>
        public static bool Pump(Func<bool> done, int milliseconds = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }

        public static Bitmap Picture(Color color, int width, int height)
        {
            Bitmap picture = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(picture))
            {
                g.Clear(color);
            }
            return picture;
        }

        public static void Save(string name, Color color)
        {
            using (Bitmap picture = Picture(color, 4, 4))
            {
                picture.Save(Path.Combine(Contents, name), System.Drawing.Imaging.ImageFormat.Bmp);
            }
        }

        /// <summary>Empties Contents, as a new install would have it.</summary>
        public static void ClearContents()
        {
            foreach (string file in Directory.GetFiles(Contents))
            {
                File.Delete(file);
            }
        }
    }
}
