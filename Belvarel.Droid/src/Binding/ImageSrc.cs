/*
 * Binding target that shows a Bitmap in an ImageView; a target that is not an ImageView, or a null
 * value, is skipped.
 */
using System;
using Android.Graphics;
using Android.Widget;
using MvvmCross.Platforms.Android.Binding.Target;

namespace Belvarel.Droid.Binding
{
    class ImageSrc : MvxAndroidTargetBinding
    {
        public ImageSrc(ImageView view) : base(view)
        {

        }
        public override Type TargetType => typeof(Bitmap);
        protected override void SetValueImpl(object target, object value)
        {
            ImageView imageView = target as ImageView;
            // A value that is neither null nor a Bitmap makes this cast throw instead of being
            // skipped.
            if (imageView == null || (Bitmap)value == null)
                return;

            imageView.SetImageBitmap((Bitmap)value);
        }
    }
}
