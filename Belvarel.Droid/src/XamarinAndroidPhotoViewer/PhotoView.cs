/*
 * An ImageView that stores minimum and maximum scale values set through its setters and loads a
 * file path through Picasso. Picasso reads the file and puts the result into this view.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using Square.Picasso;

namespace XamarinAndroidPhotoViewer
{
    /// <summary>
    /// An image view that can be zoomed between MinScale and MaximumScale.
    /// </summary>
    public class PhotoView : ImageView
    {
        public PhotoView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public float MinScale { get; private set; }
        public float MaximumScale { get; private set; }

        public void SetMinScale(float minScale)
        {
            MinScale = minScale;
        }

        public void SetMaximumScale(float maximumScale)
        {
            MaximumScale = maximumScale;
        }

        public void SetImageUsingPiccasso(string path)
        {
            // Any path string becomes a Java file reference, and Picasso fills this view when
            // loading completes.
            Picasso.Get().Load(new Java.IO.File(path)).Into(this);
        }
    }
}
