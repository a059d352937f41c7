/*
 * Loads the image file named by a bound path string into an ImageView through Picasso, using a
 * ScaleTransformation of 250 by 250. Null values, non-string values and empty strings leave the
 * view as it is. Any exception thrown while the request is built goes to
 * BelvarelBaseViewModel.StaticExceptionHandler and does not leave the binding.
 */
using System;
using System.IO;
using Android.Widget;
using Android.Content.Res;
using Android.Graphics;
using Square.Picasso;
using MvvmCross;
using MvvmCross.Binding.Bindings.Target;

namespace Belvarel.Droid.Bindings
{
    public class AlbumImagePath : MvxConvertingTargetBinding
    {
        public AlbumImagePath(ImageView imageView) : base(imageView)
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

                // `value as string` gives null for a value that is not a string, so this check
                // skips those values as well.
                if (!string.IsNullOrEmpty(path))
                {
                    try
                    {
                        Java.IO.File file = new Java.IO.File(path);
                        // Picasso reads the file in the background, so the catch below only sees
                        // exceptions thrown while the request is being built.
                        Picasso.Get().Load(file).Transform(new ScaleTransformation(250, 250)).Into(targetImageView);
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
