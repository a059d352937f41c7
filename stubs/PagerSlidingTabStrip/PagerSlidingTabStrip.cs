// Stands in for PagerSlidingTabStrip (com.refractored): keeps the pager, one tab view per page, a tab's click selects its page.
using Android.Content;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace com.refractored
{
	public interface ICustomTabProvider { View GetCustomTabView(ViewGroup parent, int position); }

	public class PagerSlidingTabStrip : LinearLayout
	{
		public PagerSlidingTabStrip(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public ViewPager Pager { get; private set; }

		public void SetViewPager(ViewPager pager)
		{
			Pager = pager;
			RemoveAllViews();
			for (var i = 0; i < pager.Adapter.Count; i++)
			{
				var page = i;
				var tab = (pager.Adapter as ICustomTabProvider)?.GetCustomTabView(this, i) ?? new TextView(Context);
				tab.Click += (s, e) => pager.CurrentItem = page;
				AddView(tab);
			}
		}
	}
}
