/*
 * A data-bound grid, created from layout XML with its own MvxAdapter, that ignores drag gestures
 * and measures tall enough to show every row at once instead of scrolling.
 */
using System;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Belvarel.ViewModels;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.Views;

namespace Belvarel.Droid.Controls
{
    public class ImageMvxGridView: MvxGridView
    {
        public ImageMvxGridView(Context context, IAttributeSet attrs)
            :base(context, attrs, new MvxAdapter(context))
        {
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            // Consuming Move events keeps the grid from scrolling itself, while taps and other
            // actions still reach the base handler.
            if (e.Action == MotionEventActions.Move)
                return true;

            return base.OnTouchEvent(e);
        }


        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // The AtMost height is shifted right by two so the size fits below the mode bits that
            // a MeasureSpec keeps in its top bits.
            int newHeightMeasureSpec = View.MeasureSpec.MakeMeasureSpec(int.MaxValue >> 2, MeasureSpecMode.AtMost);

            base.OnMeasure(widthMeasureSpec, newHeightMeasureSpec);
        }

    }
}
