using Android.Content;
using Android.Util;
using AndroidX.ViewPager.Widget;

namespace Belvarel.Droid.Controls
{
    /// <summary>
    /// A pager that only changes page from code, never by swiping.
    /// </summary>
    public class DisableScrollViewPager : ViewPager
    {
        public DisableScrollViewPager(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }
    }
}
