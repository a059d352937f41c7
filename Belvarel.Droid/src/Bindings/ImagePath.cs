/*
 * Binds a file path to an ImageView and loads it with Picasso, choosing how to load by comparing
 * the path with the promotion, background and logo paths held in ViewState. Those three load
 * unscaled. Paths containing "product" are scaled to 300x300, and like those three they skip the
 * memory cache. All other paths are scaled and may use the memory cache. A null, empty or
 * non-string value leaves the view unchanged.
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
    /// <summary>
    /// Loads an image file into an ImageView with a caching policy picked by path.
    /// </summary>
    public class ImagePath : MvxConvertingTargetBinding
    {
        public ImagePath(ImageView imageView) : base(imageView)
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
                // ViewState is resolved outside the try block, so a failure here does not reach
                // the static exception handler.
                var state = Mvx.Resolve<ViewState>();

                var targetImageView = target as ImageView;
                // A value that is not a string becomes null and is skipped by the empty check
                // below.
                var path = value as string;

                if (!string.IsNullOrEmpty(path))
                {
                    try
                    {
                        // Promotion, background and logo images skip the memory cache so a newer
                        // file at the same path shows.
                        if ((path == state.PromotionImage) || (path == state.BackgroundImage) || (path == state.LogoImage))
                        {
                            Java.IO.File file = new Java.IO.File(path);
                            Picasso.Get().Load(file).MemoryPolicy(MemoryPolicy.NoCache).Into(targetImageView);
                        }
                        else if (path?.Contains("product") == true)
                        {
                            // This is a substring match, so "product" anywhere in the path counts,
                            // such as in a folder name. It is tested only after the three
                            // ViewState paths, so those take priority.
                            Java.IO.File file = new Java.IO.File(path);
                            Picasso.Get().Load(file).MemoryPolicy(MemoryPolicy.NoCache).Transform(new ScaleTransformation(300, 300)).Into(targetImageView);
                        }
                        else
                        {
                            // Other images use Picasso's memory cache, since gallery photos are
                            // loaded often.
                            Java.IO.File file = new Java.IO.File(path);
                            Picasso.Get().Load(file).Transform(new ScaleTransformation(300, 300)).Into(targetImageView);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only exceptions thrown while the request is being built are caught here.
                        BelvarelBaseViewModel.StaticExceptionHandler(ex);
                    }
                }
            }
        }
    }
}
