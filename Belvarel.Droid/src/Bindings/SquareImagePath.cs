/*
 * Loads the image file named by a bound path into an ImageView in one of two ways. A path equal to
 * ViewState's PromotionImage, BackgroundImage or LogoImage skips the memory-cache lookup and
 * applies CropSquareTransformation(4). Any other path is resized to 300 by 300, center-cropped and
 * cached normally. Null, non-string and empty values change nothing. Exceptions raised while
 * building the request go to StaticExceptionHandler.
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
    public class SquareImagePath : MvxConvertingTargetBinding
    {
        public SquareImagePath(ImageView imageView) : base(imageView)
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

                if (!string.IsNullOrEmpty(path))
                {
                    try
                    {
                        // For these three paths the memory-cache lookup is skipped, so the file is
                        // decoded from disk on every bind rather than served from memory.
                        if ((path == state.PromotionImage) || (path == state.BackgroundImage) || (path == state.LogoImage))
                        {
                            Java.IO.File file = new Java.IO.File(path);
                            Picasso.Get().Load(file).MemoryPolicy(MemoryPolicy.NoCache).Transform(new CropSquareTransformation(4)).Into(targetImageView);
                        }
                        else
                        {
                            Java.IO.File file = new Java.IO.File(path);
                            // CenterCrop scales the image to fill 300 by 300 and trims the
                            // overflow. A 600 by 400 image becomes 450 by 300, with 75 px cut from
                            // each side.
                            Picasso.Get().Load(file).Resize(300, 300).CenterCrop().Into(targetImageView);
                        }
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
