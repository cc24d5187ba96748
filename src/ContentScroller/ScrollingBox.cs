using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;


namespace ContentScroller
{
    /// <summary>
    /// A one-line ticker: its items follow one another from the right edge to the left, round and round.
    /// </summary>
    public class ScrollingBox : Control
    {
        private const int Gap = 20;

        private ObservableCollection<ScrollingBoxItem> items = new ObservableCollection<ScrollingBoxItem>();
        private StringAlignment alignment = StringAlignment.Near;
        private int offset;

        public ScrollingBox()
        {
            DoubleBuffered = true;
            // A new set of items comes in at the right edge again
            items.CollectionChanged += delegate { offset = ClientSize.Width; Invalidate(); };
        }

        public ObservableCollection<ScrollingBoxItem> Items
        {
            get
            {
                return items;
            }
        }

        /// <summary>
        /// Places each item across the height inside Padding: Near at the top, Center in the middle, Far at the bottom.
        /// </summary>
        public StringAlignment Alignment
        {
            get
            {
                return alignment;
            }
            set
            {
                alignment = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Moves the row one pixel to the left; once its last item has gone out, the row starts again at the right.
        /// </summary>
        public void PositionItems()
        {
            offset--;
            int rowWidth = -Gap;
            foreach (ScrollingBoxItem item in items)
            {
                rowWidth += ItemSize(item).Width + Gap;
            }
            if (offset + rowWidth <= 0)
            {
                offset = ClientSize.Width;
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = offset;
            foreach (ScrollingBoxItem item in items)
            {
                Size size = ItemSize(item);
                int y = Padding.Top + (ClientSize.Height - Padding.Vertical - size.Height) * (int)alignment / 2;
                ScrollingBoxImage image = item as ScrollingBoxImage;
                if (image != null)
                {
                    e.Graphics.DrawImage(image.Image, x, y, size.Width, size.Height);
                }
                else
                {
                    TextRenderer.DrawText(e.Graphics, ((ScrollingBoxText)item).Text, Font, new Point(x, y), ForeColor);
                }
                x += size.Width + Gap;
            }
        }

        // A picture is scaled to the height inside Padding, keeping its proportions
        private Size ItemSize(ScrollingBoxItem item)
        {
            ScrollingBoxImage image = item as ScrollingBoxImage;
            if (image == null)
            {
                return TextRenderer.MeasureText(((ScrollingBoxText)item).Text, Font);
            }
            int height = ClientSize.Height - Padding.Vertical;
            return new Size(image.Image.Width * height / image.Image.Height, height);
        }
    }
}
