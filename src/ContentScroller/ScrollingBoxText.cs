/*
 * Wraps one line of text as an item for the scroll box; the constructor and the Text property
 * share a single field.
 */
using System.Windows.Forms;


namespace ContentScroller
{
    public class ScrollingBoxText : ScrollingBoxItem
    {
        private string text;

        public ScrollingBoxText(string Text)
        {
            text = Text;
        }

        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
            }
        }
    }
}
