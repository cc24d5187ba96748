/*
 * Empty abstract base that lets pictures and text share one item list.
 */
namespace ContentScroller
{
    public abstract class ScrollingBoxItem
    {
    }
}
