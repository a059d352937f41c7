// Stands in for Universal Image Loader (Com.Nostra13.Universalimageloader): records the configuration it is initialised with.
using Android.Content;
using Android.Runtime;
using Com.Nostra13.Universalimageloader.Cache.Disc.Naming;
using Com.Nostra13.Universalimageloader.Core.Assist;

namespace Com.Nostra13.Universalimageloader.Cache.Disc.Naming
{
	public interface IFileNameGenerator : IJavaObject { }
	public class Md5FileNameGenerator : Java.Lang.Object, IFileNameGenerator { }
}

namespace Com.Nostra13.Universalimageloader.Core.Assist
{
	public enum QueueProcessingType { Fifo, Lifo }
}

namespace Com.Nostra13.Universalimageloader.Core
{
	public class ImageLoaderConfiguration : Java.Lang.Object
	{
		public int ThreadPriority, DiskCacheSize;
		public bool DenyCacheImageMultipleSizesInMemory;
		public IFileNameGenerator DiskCacheFileNameGenerator;
		public QueueProcessingType TasksProcessingOrder;

		public class Builder : Java.Lang.Object
		{
			readonly ImageLoaderConfiguration c = new ImageLoaderConfiguration();
			public Builder(Context context) { }
			public Builder ThreadPriority(int threadPriority) { c.ThreadPriority = threadPriority; return this; }
			public Builder DenyCacheImageMultipleSizesInMemory() { c.DenyCacheImageMultipleSizesInMemory = true; return this; }
			public Builder DiskCacheFileNameGenerator(IFileNameGenerator generator) { c.DiskCacheFileNameGenerator = generator; return this; }
			public Builder DiskCacheSize(int maxCacheSize) { c.DiskCacheSize = maxCacheSize; return this; }
			public Builder TasksProcessingOrder(QueueProcessingType tasksProcessingType) { c.TasksProcessingOrder = tasksProcessingType; return this; }
			public ImageLoaderConfiguration Build() => c;
		}
	}

	public class ImageLoader : Java.Lang.Object
	{
		public static ImageLoader Instance { get; } = new ImageLoader();
		public ImageLoaderConfiguration Configuration { get; private set; }
		/// <summary>
		/// Universal Image Loader throws on a null configuration and keeps its first one on a
		/// repeat call; this stub just stores the latest.
		/// </summary>
		public void Init(ImageLoaderConfiguration configuration) => Configuration = configuration;
	}
}
