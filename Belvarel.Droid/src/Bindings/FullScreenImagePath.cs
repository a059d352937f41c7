/*
 * Loads the image file named by a bound path into an ImageView, resized to 90% of the current top
 * activity's display. The request skips Picasso's memory-cache lookup. The display is reached
 * through IMvxAndroidCurrentTopActivity, so a top activity must exist whenever a non-null value is
 * set.
 */
using System;
using System.IO;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Square.Picasso;
using MvvmCross;
using MvvmCross.Platforms.Android;
using MvvmCross.Binding.Bindings.Target;
using Console = System.Console;

namespace Belvarel.Droid.Bindings
{
    public class FullScreenImagePath : MvxConvertingTargetBinding
    {
        public FullScreenImagePath(ImageView imageView) : base(imageView)
        {
        }

        public override Type TargetType
        {
            get { return typeof(ImageView); }
        }

        protected ImageView ImageViewTarget => (ImageView)Target;

        protected override void SetValueImpl(object target, object value)
        {
            if (value != null)
            {
                var state = Mvx.Resolve<ViewState>();

                var targetImageView = target as ImageView;
                var path = value as string;

                // This lookup runs before the path check and outside the try, so it happens even
                // for an empty path, and a failure here is not passed to the exception handler.
                Display display = Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity.WindowManager.DefaultDisplay;
                Point point = new Point();
                display.GetSize(point);

                // Convert.ToInt32 rounds to the nearest integer. For example, a 1080 by 1920
                // display gives a target of 972 by 1728.
                var targetWidth = Convert.ToInt32(point.X * 0.9);
                var targetHeight = Convert.ToInt32(point.Y * 0.9);

                if (!string.IsNullOrEmpty(path))
                {
                    try
                    {
                        Java.IO.File file = new Java.IO.File(path);
                        // MemoryPolicy.NoCache skips the memory-cache lookup, so the file on disk
                        // is decoded again on each bind.
                        Picasso.Get().Load(file).Resize(targetWidth, targetHeight).MemoryPolicy(MemoryPolicy.NoCache).Into(targetImageView);
                    }
                    catch (Exception ex)
                    {
                        BelvarelBaseViewModel.StaticExceptionHandler(ex);
                    }
                }
            }
        }
    }
}
