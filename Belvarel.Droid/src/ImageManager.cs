/*
 * Gives the data layer a storage path, the Personal special folder, read again on each access.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Belvarel.DataAccess;
using Square.Picasso;

namespace Belvarel.Droid
{
    public class ImageManager : IImageManager
    {
        public string Path
        {
            get { return System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal); }
        }
    }
}
