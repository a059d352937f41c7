/*
 * An ImageView whose height follows its width, so a grid of these shows square cells.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;

namespace Belvarel.Droid.Controls
{
    public class SquareImageView : ImageView
    {
        public SquareImageView(Context context)
            : base(context)
        {
        }

        public SquareImageView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public SquareImageView(Context context, IAttributeSet attrs,
            int defStyle)
            :
                base(context, attrs, defStyle)
        {
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // The width spec is passed for both axes, so a width of exactly 200 pixels also yields
            // a height of exactly 200.
            base.OnMeasure(widthMeasureSpec, widthMeasureSpec);
        }
    }
}
