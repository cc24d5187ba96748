/*
 * Wraps a picture as a ticker item; the image is kept as given and only exposed for reading.
 */
using System.Drawing;


namespace ContentScroller
{
    public class ScrollingBoxImage : ScrollingBoxItem
    {
        private Image image;

        public ScrollingBoxImage(Image Image)
        {
            image = Image;
        }

        public Image Image
        {
            get
            {
                return image;
            }
        }
    }
}
