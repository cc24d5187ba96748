/*
 * Checks Form2's slide show. Slides are bitmaps of one colour saved into the contents folder.
 * Shown identifies the picture in the form's single PictureBox by its top-left pixel's colour
 * name, or returns null when no picture is set.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ScrollingBoxTest.Tests
{
    public class Form2Tests
    {
        private static string Shown(Form2 form)
        {
            Bitmap slide = (Bitmap)form.Controls.OfType<PictureBox>().Single().Image;
            return slide == null ? null : slide.GetPixel(0, 0).Name;
        }

        [Fact]
        public void ShowsTheSlidesInTurnAndReadsThemAgainWhenUpd1IsSet()
        {
            Ui.ClearContents();
            Ui.Save("Slide1.bmp", Color.Red);
            Ui.Save("Slide2.bmp", Color.Blue);
            Ui.Save("Slide4.bmp", Color.Lime);
            using (Form2 form = new Form2())
            {
                form.Show();
                Assert.Equal("ffff0000", Shown(form));
                Assert.True(Ui.Pump(() => Shown(form) == "ff0000ff", 5000));
                // Slide3 is missing, so after Slide2 the show returns to Slide1.
                Assert.True(Ui.Pump(() => Shown(form) == "ffff0000", 5000), "Slide4 is past the missing Slide3");

                Ui.Save("Slide1.bmp", Color.Yellow);
                // The static upd1 flag asks the open form to read the slides again, so the yellow
                // Slide1 must appear within a second and the flag must be cleared.
                Form2.upd1 = true;
                Assert.True(Ui.Pump(() => Shown(form) == "ffffff00", 1000));
                Assert.False(Form2.upd1);
            }
        }

        [Fact]
        public void WithNoSlidesItOpensBlank()
        {
            Ui.ClearContents();
            using (Form2 form = new Form2())
            {
                form.Show();
                // A condition that is never true just runs the UI for 200 ms before checking.
                Ui.Pump(() => false, 200);
                Assert.Null(Shown(form));
            }
        }
    }
}
