/*
 * Lets the MvvmCross base adapter inflate and bind each grid cell, then loads the item's local
 * image file into the cell's imageView with Picasso. Items are expected to be
 * ActionFacade<LocalImage>. reqSize caches a cell size of one ninth of the screen width, computed
 * the first time it is read.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Java.Util;
using MvvmCross.Platforms.Android;
using MvvmCross.Platforms.Android.Binding.Views;
using Square.Picasso;
using Exception = System.Exception;
using Belvarel.DataAccess;

namespace Belvarel.Droid.Adapters
{
    public class ImageGridViewAdapter : MvxAdapterWithChangedEvent
    {
        Context context;

        /// <summary>
        /// A value of 0 means the size has not been computed yet. For example, a screen 1080 px
        /// wide gives 120.
        /// </summary>
        int size;
        private int reqSize
        {
            get
            {
                if (size == 0)
                {
                    size = CalculateReqSize();
                }
                return size;
            }
         }

        public ImageGridViewAdapter(Context context)
            : base(context)
        {
            this.context = context;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = base.GetView(position, convertView, parent);

            // The cast is outside the try block, so an item of any other type throws here.
            var item = (ActionFacade<LocalImage>)GetRawItem(position);

            var imageView = view.FindViewById<ImageView>(Resource.Id.imageView);
            if (imageView != null)
            {
                // Failures in building the file or starting the Picasso load go to the shared
                // exception handler, and the cell is still returned.
                try
                {
                    Java.IO.File file = new Java.IO.File(item.Item.ImagePath);

                    Picasso.Get().Load(file).Into(imageView);
                }
                catch (Exception ex)
                {
                    BelvarelBaseViewModel.StaticExceptionHandler(ex);
                }
            }

            return view;
        }

        public int CalculateReqSize()
        {
            return context.Resources.DisplayMetrics.WidthPixels/9;
        }
    }
}
