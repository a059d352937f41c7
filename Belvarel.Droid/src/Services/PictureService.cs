/*
 * Lists the device's photos from a scan cached in images and serves them in pages, per folder, as
 * folder summaries and as scaled JPEG bytes. The scan runs on Initialize, on GetAllImage with
 * refreshList, or lazily when ImagesOf first needs it. Every other read reuses the cached list, so
 * new files appear only after a rescan. Paging methods take positions in that newest-first order,
 * filtered by folder path when an album id is given.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.Graphics;
using Belvarel.DataAccess;

namespace Belvarel.Droid.Services
{
    /// <summary>
    /// The phone's photos: the jpg, jpeg and png files under the Pictures and DCIM folders, newest
    /// first by file time. An album is a folder that holds photos, and its id is the folder path.
    /// </summary>
    public class PictureService : IPictureService
    {
        /// <summary>
        /// The page size handed out by GetImagesToLoad.
        /// </summary>
        const int PageSize = 30;
        static readonly string[] extensions = { ".jpg", ".jpeg", ".png" };

        List<LocalImage> images;

        /// <summary>
        /// albumId is not used here; the whole set is rescanned, and folder filtering happens on
        /// each read.
        /// </summary>
        public void Initialize(string albumId = null)
        {
            images = Scan();
        }

        public int GetImagesToLoad()
        {
            return PageSize;
        }

        public List<LocalImage> GetAllImage(bool refreshList)
        {
            if (refreshList || images == null)
                images = Scan();
            // Returns a new list, so callers can change it without touching the cache; the
            // LocalImage objects are shared.
            return images.ToList();
        }

        public List<LocalImage> GetAllLoadedImages(int count, string albumId = null)
        {
            return ImagesOf(albumId).Take(count).ToList();
        }

        public List<LocalImage> GetNextImages(int begin, int end, string albumId = null)
        {
            // Positions are half-open, so begin 30 and end 60 give items 30 to 59. A shorter list
            // yields fewer, and an end not above begin yields none.
            return ImagesOf(albumId).Skip(begin).Take(end - begin).ToList();
        }

        /// <summary>
        /// The photo as JPEG bytes, scaled down so its longer side is at most size.
        /// </summary>
        public Task<byte[]> GetImage(string path, int size)
        {
            var bitmap = BitmapFactory.DecodeFile(path);
            // An unreadable or non-image file decodes to null, and the task then carries null.
            if (bitmap == null)
                return Task.FromResult<byte[]>(null);

            // Only shrinks: 4000 by 3000 with size 1000 gives 1000 by 750. A size of 0 or below,
            // or a smaller photo, keeps the original.
            int longer = Math.Max(bitmap.Width, bitmap.Height);
            if (size > 0 && longer > size)
                bitmap = Bitmap.CreateScaledBitmap(bitmap, bitmap.Width * size / longer, bitmap.Height * size / longer, true);

            // The returned task is already finished, since decoding and compressing run on the
            // caller's thread.
            using (var stream = new MemoryStream())
            {
                bitmap.Compress(Bitmap.CompressFormat.Jpeg, 90, stream);
                return Task.FromResult(stream.ToArray());
            }
        }

        public bool ImageExist(string path)
        {
            return File.Exists(path);
        }

        public List<LocalAlbum> GetAlbums()
        {
            // Groups keep the cached newest-first order, so each album's cover is its newest photo
            // and folders come in order of their newest photo.
            return ImagesOf(null).GroupBy(x => Path.GetDirectoryName(x.ImagePath)).Select(g => new LocalAlbum
            {
                Id = g.Key,
                AlbumName = Path.GetFileName(g.Key),
                AlbumImage = g.First().ImagePath,
                ImagesCount = g.Count()
            }).ToList();
        }

        IEnumerable<LocalImage> ImagesOf(string albumId)
        {
            var all = images ?? (images = Scan());
            // Album ids must equal the directory path exactly, as GetAlbums produces them.
            return string.IsNullOrEmpty(albumId) ? all : all.Where(x => Path.GetDirectoryName(x.ImagePath) == albumId);
        }

        static List<LocalImage> Scan()
        {
            // Walks both folders recursively and skips any that do not exist. The extension test
            // ignores case, and equal file times sort by path so the order is stable.
            return new[] { Android.OS.Environment.DirectoryPictures, Android.OS.Environment.DirectoryDcim }
                .Select(x => Android.OS.Environment.GetExternalStoragePublicDirectory(x).AbsolutePath)
                .Where(Directory.Exists)
                .SelectMany(x => Directory.EnumerateFiles(x, "*", SearchOption.AllDirectories))
                .Where(x => extensions.Contains(Path.GetExtension(x).ToLowerInvariant()))
                .Select(x => new LocalImage { Id = x, FileName = Path.GetFileName(x), ImagePath = x, ThumbPath = x, CreateDate = File.GetLastWriteTime(x) })
                .OrderByDescending(x => x.CreateDate).ThenBy(x => x.ImagePath)
                .ToList();
        }
    }
}
