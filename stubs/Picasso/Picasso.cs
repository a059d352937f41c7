// Stands in for Picasso (Square.Picasso): reads the file as a plain bitmap (path and size) and sets it on the ImageView.
using System.Collections.Generic;
using Android.Graphics;
using Android.Runtime;
using Android.Widget;

namespace Square.Picasso
{
	public interface ITransformation : IJavaObject { Bitmap Transform(Bitmap source); }
	public enum MemoryPolicy { NoCache = 1, NoStore = 2 }

	public class Picasso : Java.Lang.Object
	{
		static readonly Picasso instance = new Picasso();
		public static Picasso Get() => instance;
		public RequestCreator Load(Java.IO.File file) => new RequestCreator(file.Path);
	}

	public class RequestCreator : Java.Lang.Object
	{
		readonly string path;
		readonly List<ITransformation> transformations = new List<ITransformation>();
		int width, height;
		internal RequestCreator(string path) { this.path = path; }
		public RequestCreator Transform(ITransformation transformation) { transformations.Add(transformation); return this; }
		public RequestCreator MemoryPolicy(global::Square.Picasso.MemoryPolicy policy, params global::Square.Picasso.MemoryPolicy[] additional) => this;
		public RequestCreator Resize(int targetWidth, int targetHeight) { width = targetWidth; height = targetHeight; return this; }
		public RequestCreator CenterCrop() => this;

		public void Into(ImageView target)
		{
			var bitmap = BitmapFactory.DecodeFile(path);
			if (bitmap == null)
				return;
			if (width > 0)
				bitmap = Bitmap.CreateScaledBitmap(bitmap, width, height, true);
			foreach (var transformation in transformations)
				bitmap = transformation.Transform(bitmap);
			target.SetImageBitmap(bitmap);
		}
	}
}
