/*
 * Shows the image at a bound path string in a PhotoView. Before each load it limits zoom to
 * between 1 and 3 times, then loads through SetImageUsingPiccasso. Null or non-string values leave
 * the view unchanged.
 */
using System;
using XamarinAndroidPhotoViewer;
using MvvmCross.Binding.Bindings.Target;

namespace Belvarel.Droid.Bindings
{
    public class PhotoViewUriBinding : MvxConvertingTargetBinding
    {
        public PhotoViewUriBinding(PhotoView imageView) : base(imageView)
        {
        }

        public override Type TargetType
        {
            get { return typeof(PhotoView); }
        }

        protected override void SetValueImpl(object target, object value)
        {
            var targetImageView = target as PhotoView;
            var path = value as string;
            if (path != null)
            {
                targetImageView.SetMaximumScale(3);
                targetImageView.SetMinScale(1);
                targetImageView.SetImageUsingPiccasso(path);
            }
        }
    }
}
