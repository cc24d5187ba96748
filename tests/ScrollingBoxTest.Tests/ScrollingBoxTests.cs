/*
 * Tests ScrollingBox drawing without timers. Move calls PositionItems a given number of times, and
 * Drawn renders the control into a bitmap and returns the bounds of matching pixels. AssertAbout
 * accepts a result up to 3 pixels inside the expected one on each side. Boxes have a black
 * background and white text, so any pixel that isn't black is content.
 */
using System.Drawing;
using System.Windows.Forms;
using ContentScroller;
using Xunit;

namespace ScrollingBoxTest.Tests
{
    public class ScrollingBoxTests
    {
        private static ScrollingBox Box(int width, int height)
        {
            ScrollingBox box = new ScrollingBox();
            box.Size = new Size(width, height);
            box.BackColor = Color.Black;
            box.ForeColor = Color.White;
            return box;
        }

        // The bounds of what is drawn in the given colour, or of all that isn't the black background
        private static Rectangle Drawn(ScrollingBox box, Color? color = null)
        {
            using (Bitmap shot = new Bitmap(box.Width, box.Height))
            {
                box.DrawToBitmap(shot, new Rectangle(Point.Empty, box.Size));
                // The bounds start inverted; right stays -1 when no pixel matches, which returns
                // Rectangle.Empty.
                int left = int.MaxValue, top = int.MaxValue, right = -1, bottom = -1;
                for (int x = 0; x < shot.Width; x++)
                    for (int y = 0; y < shot.Height; y++)
                    {
                        int argb = shot.GetPixel(x, y).ToArgb();
                        if (color.HasValue ? argb == color.Value.ToArgb() : argb != Color.Black.ToArgb())
                        {
                            left = System.Math.Min(left, x); top = System.Math.Min(top, y);
                            right = System.Math.Max(right, x); bottom = System.Math.Max(bottom, y);
                        }
                    }
                // FromLTRB takes exclusive right and bottom edges: a single match at (5, 7) gives
                // a 1 x 1 rectangle at (5, 7).
                return right < 0 ? Rectangle.Empty : Rectangle.FromLTRB(left, top, right + 1, bottom + 1);
            }
        }

        // A scaled picture's edges blend into the background
        private static void AssertAbout(Rectangle expected, Rectangle actual)
        {
            // Only shrinking is allowed, never growing: each actual edge may lie 0 to 3 pixels
            // inside the expected edge.
            Assert.InRange(actual.Left - expected.Left, 0, 3);
            Assert.InRange(actual.Top - expected.Top, 0, 3);
            Assert.InRange(expected.Right - actual.Right, 0, 3);
            Assert.InRange(expected.Bottom - actual.Bottom, 0, 3);
        }

        private static void Move(ScrollingBox box, int times)
        {
            for (int i = 0; i < times; i++)
                box.PositionItems();
        }

        [Fact]
        public void RowComesInAtTheRightMovesLeftAndStartsAgain()
        {
            using (ScrollingBox box = Box(100, 20))
            {
                box.Items.Add(new ScrollingBoxText("Hi"));
                // Before any move the row lies beyond the right edge, so nothing is drawn.
                Assert.Equal(Rectangle.Empty, Drawn(box));

                Move(box, 30);
                int left = Drawn(box).Left;
                Assert.InRange(left, 70, 99);
                Move(box, 25);
                // Each PositionItems call moves the row exactly one pixel to the left.
                Assert.Equal(left - 25, Drawn(box).Left);

                // Out at the left edge, then in again at the right, where it was after the first 30 moves
                bool gone = false;
                int moves = 0;
                // Steps until the row has left the box and come back to the same left edge; the
                // cap of 500 ends the loop if it never does.
                while (moves < 500 && !(gone && Drawn(box).Left == left))
                {
                    Move(box, 1);
                    moves++;
                    gone |= Drawn(box) == Rectangle.Empty;
                }
                Assert.True(gone && moves < 500);

                // A new set of items starts again at the right
                box.Items.Clear();
                box.Items.Add(new ScrollingBoxText("Hi"));
                Assert.Equal(Rectangle.Empty, Drawn(box));
                Move(box, 30);
                // After the list is cleared and refilled, the row starts from the right edge
                // again.
                Assert.Equal(left, Drawn(box).Left);
            }
        }

        [Fact]
        public void DrawsPicturesScaledToTheHeightAndTextInTheForeColor()
        {
            using (ScrollingBox box = Box(300, 30))
            using (Bitmap picture = Ui.Picture(Color.Red, 20, 10))
            {
                box.Items.Add(new ScrollingBoxImage(picture));
                box.Items.Add(new ScrollingBoxText("Hi"));
                // A 20 x 10 picture scaled to the 30-pixel height becomes 60 x 30, and 300 moves
                // bring it from x 300 to x 0.
                Move(box, 300);

                Rectangle red = Drawn(box, Color.Red);
                AssertAbout(new Rectangle(0, 0, 60, 30), red);
                Assert.True(Drawn(box).Right > red.Right + 20, "the text follows the picture");
            }
        }

        [Fact]
        public void AlignmentAndPaddingPlaceAnItem()
        {
            using (ScrollingBox box = Box(300, 80))
            using (Bitmap picture = Ui.Picture(Color.Red, 10, 10))
            {
                // Padding of 10 at the top and 5 at the bottom leaves 65 of the 80 pixels, so the
                // 10 x 10 picture scales to 65 x 65 starting at y 10.
                box.Padding = new Padding(0, 10, 0, 5);
                box.Items.Add(new ScrollingBoxImage(picture));
                Move(box, 300);
                AssertAbout(new Rectangle(0, 10, 65, 65), Drawn(box, Color.Red));

                box.Items.Clear();
                box.Items.Add(new ScrollingBoxText("Hg"));
                Move(box, 300);
                // Drawn renders again after each change, so every alignment applies to the row
                // already moved into place.
                box.Alignment = StringAlignment.Near;
                Rectangle near = Drawn(box);
                box.Alignment = StringAlignment.Center;
                Rectangle center = Drawn(box);
                box.Alignment = StringAlignment.Far;
                Rectangle far = Drawn(box);

                Assert.InRange(near.Top, 10, 20);
                Assert.InRange(far.Bottom, 65, 75);
                // The centred text's top must lie midway between the near and far tops, within one
                // pixel.
                Assert.Equal(near.Top + far.Top, 2 * center.Top, 1.0);
            }
        }
    }
}
