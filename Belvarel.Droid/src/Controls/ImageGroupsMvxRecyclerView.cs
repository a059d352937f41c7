/*
 * A RecyclerView bound through MvvmCross that adds nothing beyond the base class and its
 * layout-inflation constructor.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using MvvmCross.Droid.Support.V7.RecyclerView;

namespace Belvarel.Droid.Controls
{
	public class ImageGroupsMvxRecyclerView : MvxRecyclerView
	{
		public ImageGroupsMvxRecyclerView(Context context, IAttributeSet attrs)
			: base(context, attrs)
		{
		}
	}
}
