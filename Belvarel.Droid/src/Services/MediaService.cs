/*
 * Captures a photo with the camera, or picks one from the gallery, through the Media plugin and
 * wraps it in a LocalImage with a new GUID and the current time. Gallery picks get a JPEG
 * thumbnail of at most 300 by 300 pixels written into the Pictures folder, while camera shots use
 * their own file as the thumbnail. It can also check whether a file exists in that folder and shut
 * the app down.
 */
using Android.Content;
using Android.Graphics;
using Java.Lang;
using Belvarel.DataAccess;
using Belvarel.Interfaces;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using MvvmCross;
using MvvmCross.Platforms.Android;
using MvvmCross.Plugin.File;
using Plugin.Media;
using Plugin.Media.Abstractions;
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Belvarel.Droid.Services
{
    public class MediaService : IMediaService
    {
        /// <summary>
        /// Resolved once per instance and used as the directory for generated thumbnails.
        /// </summary>
        readonly string picturesPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyPictures);

        /// <summary>
        /// Take a Picture
        /// </summary>
        /// <returns></returns>
        public async Task<DataAccess.LocalImage> TakePicture()
        {
            // The name is "PhotoOrder" followed by the local time as yyyyMMdd_HHmmss, and it is
            // passed to the plugin with JPEG quality 80.
            string fileName = string.Format("PhotoOrder{0:yyyyMMdd_HHmmss}", DateTime.Now);
         
            var media = Plugin.Media.CrossMedia.Current;
            var pic = await media.TakePhotoAsync(new StoreCameraMediaOptions { Name = fileName, CompressionQuality = 80 });

            // A null photo from the plugin gives null to the caller.
            if (pic == null)
                return null;
            
            LocalImage newImage = new LocalImage() { FileName = fileName, ImagePath = pic.Path, Id = Guid.NewGuid().ToString(), ThumbPath = pic.Path, CreateDate = DateTime.Now };
            return newImage;
        }

        /// <summary>
        /// Get picture from a gallery
        /// </summary>
        /// <returns></returns>
        public async Task<DataAccess.LocalImage> GalleryPicture()
        {
            try
            {
                var media = Plugin.Media.CrossMedia.Current;
                var pic = await media.PickPhotoAsync();

                if (pic == null)
                    return null;

                var fileName = Path.GetFileName(pic.Path);
                string thumbPath = GenerateThumbnail(fileName, pic.Path);
                
                LocalImage newImage = new LocalImage() { FileName = fileName, ImagePath = pic.Path, Id = Guid.NewGuid().ToString(), ThumbPath = thumbPath, CreateDate = DateTime.Now };
                return newImage;
            }
            catch (TaskCanceledException)
            {
                // Triggered when user canceled the image picker
                return null;
            }
        }

        public bool IsFileExists(string name)
        {
            // Looks only in the Pictures folder, with name taken as a path relative to it.
            return File.Exists(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyPictures), name));
        }

        private string GenerateThumbnail(string fileName, string fullPath)
        {
            // For "photo.jpg" this gives "photo_thumbnail.jpg"; FileMode.Create below overwrites
            // any earlier thumbnail of that name.
            string thumbnailName = Path.GetFileNameWithoutExtension(fileName) + "_thumbnail" + Path.GetExtension(fileName);
            string thumbnailPath = Path.Combine(picturesPath, thumbnailName);

            using (Bitmap bm = BitmapFactory.DecodeFile(fullPath))
            {
                // A file the decoder cannot read keeps its own path as thumbnail, as camera photos do.
                if (bm == null)
                    return fullPath;
                Bitmap resized = ResizeImageWithAspect(bm, 300, 300);

                if (!System.IO.Directory.Exists(picturesPath))
                {
                    System.IO.Directory.CreateDirectory(picturesPath);
                }

                using (var fileStream = new FileStream(thumbnailPath, FileMode.Create))
                {
                    // Save The small bmp to a file
                    bool compressed = resized.Compress(Bitmap.CompressFormat.Jpeg, 100, fileStream);
                    fileStream.Close();
                    // A failed compress is only reported to App Center, and the thumbnail path is
                    // still returned.
                    if (!compressed)
                    {
                        Crashes.TrackError(new System.Exception("[MediaService.GenerateThumbnail] Can not create a bitmap"));
                    }
                }
                // Recycling frees the scaled bitmap's pixels; the decoded original is released by
                // the using block.
                resized.Recycle();
            
            }
            return thumbnailPath;
        }

        private static Bitmap ResizeImageWithAspect(Bitmap image, int maxWidth, int maxHeight)
        {
            // Fits the image inside the box and keeps its ratio: 1200x800 has ratio 1.5 against
            // 1.0, so the height becomes 300 / 1.5 = 200, giving 300x200, while 800x1200 gives
            // 200x300. A non-positive bound returns the image unchanged.
            if (maxHeight > 0 && maxWidth > 0)
            {
                int width = image.Width;
                int height = image.Height;
                float ratioBitmap = (float)width / (float)height;
                float ratioMax = (float)maxWidth / (float)maxHeight;

                int finalWidth = maxWidth;
                int finalHeight = maxHeight;
                if (ratioMax > ratioBitmap)
                {
                    finalWidth = (int)((float)maxHeight * ratioBitmap);
                }
                else
                {
                    finalHeight = (int)((float)maxWidth / ratioBitmap);
                }
                image = Bitmap.CreateScaledBitmap(image, finalWidth, finalHeight, true);
                return image;
            }
            else
            {
                return image;
            }
        }

        public void ResetApp()
        {
        }

        public void TerminateApp()
        {
            // Only when a top activity resolves are all activities of its task finished and the
            // process exited with status 0.
            var topActivity = Mvx.Resolve<IMvxAndroidCurrentTopActivity>();
            if (topActivity != null)
            {
                topActivity.Activity.FinishAffinity();
                Java.Lang.JavaSystem.Exit(0);
            }
        }

        public void GetStreamFromLocalResource(string resourceName)
        {
        }
    }
}
