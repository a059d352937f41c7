// Stands in for Mono.Android's views, widgets, graphics and animation: views keep their state, nothing is drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;

namespace Android.Views
{
	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
	public enum MotionEventActions { Down, Up, Move }
	public enum MeasureSpecMode { Unspecified = 0, Exactly = 1073741824, AtMost = -2147483648 }
	public enum Keycode { Enter = 66 }
	public enum WindowFeatures { NoTitle = 1 }
	[Flags]
	public enum WindowManagerFlags { DimBehind = 2 }

	public class MotionEvent : Java.Lang.Object { public MotionEventActions Action { get; set; } }
	public class InflateException : Exception { public InflateException(string message) : base(message) { } }

	public class View : Java.Lang.Object
	{
		public const int NoId = -1;
		public View(Context context) { Context = context; }
		/// <summary>
		/// The attributes are ignored here, unlike Android, whose View constructor reads them from
		/// attrs; in this stub the inflater applies a few of them afterwards.
		/// </summary>
		public View(Context context, IAttributeSet attrs) : this(context) { }
		public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context) { }
		public Context Context { get; }
		public int Id { get; set; } = NoId;
		public ViewStates Visibility { get; set; }
		public bool Enabled { get; set; } = true;
		public float Alpha { get; set; } = 1;
		public Java.Lang.Object Tag { get; set; }
		public object Background { get; private set; }
		public ViewGroup Parent { get; internal set; }
		public ViewGroup.LayoutParams LayoutParameters { get; set; }
		public bool IsFocused { get; private set; }
		internal bool IsAttachedToWindow { get; private set; }
		/// <summary>
		/// The token is always null here, even for a view attached to a window, unlike Android.
		/// </summary>
		public IBinder WindowToken => null;
		public event EventHandler Click;
		public event EventHandler<TouchEventArgs> Touch;
		public event EventHandler<KeyEventArgs> KeyPress;
		public bool PerformClick() { var click = Click; click?.Invoke(this, EventArgs.Empty); return click != null; }
		/// <summary>
		/// Focus is always granted and true is returned, whatever the view's focusable state or
		/// visibility, unlike Android, which returns false for a view that cannot take focus.
		/// </summary>
		public bool RequestFocus() { var root = this; while (root.Parent != null) root = root.Parent; root.FindFocus()?.ClearFocus(); return IsFocused = true; }
		public void ClearFocus() => IsFocused = false;
		public virtual View FindFocus() => IsFocused ? this : null;
		/// <summary>
		/// Only the id is stored as the background; no drawable is loaded.
		/// </summary>
		public void SetBackgroundResource(int resid) => Background = resid;
		public void SetBackgroundColor(Color color) => Background = color;
		public void SetBackgroundDrawable(Drawable d) => Background = d;
		public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
		public View FindViewById(int id) => id == NoId ? null : FindViewTraversal(id);
		internal virtual View FindViewTraversal(int id) => id == Id ? this : null;
		internal virtual void DispatchAttachedToWindow() { IsAttachedToWindow = true; OnAttachedToWindow(); }
		internal virtual void OnAttachedToWindow() { }
		public virtual bool OnTouchEvent(MotionEvent e) => false;
		protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) { }

		public static class MeasureSpec { public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => size | (int)mode; }

		public class TouchEventArgs : EventArgs
		{
			public bool Handled { get; set; }
			public MotionEvent Event { get; set; }
		}

		public class KeyEventArgs : EventArgs
		{
			public Keycode KeyCode { get; set; }
			public bool Handled { get; set; }
		}
	}

	public class ViewGroup : View
	{
		readonly List<View> children = new List<View>();
		public ViewGroup(Context context) : base(context) { }
		public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public int ChildCount => children.Count;
		/// <summary>
		/// A negative index throws here, unlike Android, which returns null for any index outside
		/// the range of children.
		/// </summary>
		public View GetChildAt(int index) => index < children.Count ? children[index] : null;
		/// <summary>
		/// Removed children are not detached, so their IsAttachedToWindow stays true, unlike
		/// Android, which dispatches onDetachedFromWindow.
		/// </summary>
		public void RemoveView(View view) { if (children.Remove(view)) view.Parent = null; }
		public void RemoveAllViews() { children.ForEach(c => c.Parent = null); children.Clear(); }
		internal override View FindViewTraversal(int id) => base.FindViewTraversal(id) ?? children.Select(c => c.FindViewTraversal(id)).FirstOrDefault(v => v != null);
		public override View FindFocus() => base.FindFocus() ?? children.Select(c => c.FindFocus()).FirstOrDefault(v => v != null);
		internal override void DispatchAttachedToWindow() { base.DispatchAttachedToWindow(); children.ToList().ForEach(c => c.DispatchAttachedToWindow()); }

		public void AddView(View child)
		{
			if (child.Parent != null)
				throw new InvalidOperationException("The specified child already has a parent.");
			child.Parent = this;
			children.Add(child);
			if (IsAttachedToWindow)
				child.DispatchAttachedToWindow();
		}

		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1, WrapContent = -2;
			public LayoutParams(int width, int height) { Width = width; Height = height; }
			protected LayoutParams(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
			public int Width { get; set; }
			public int Height { get; set; }
		}

		public class MarginLayoutParams : LayoutParams
		{
			public int LeftMargin, TopMargin, RightMargin, BottomMargin;
			public MarginLayoutParams(int width, int height) : base(width, height) { }
			protected MarginLayoutParams(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
		}
	}

	public interface IWindowManager : IJavaObject { Display DefaultDisplay { get; } }
	class WindowManager : Java.Lang.Object, IWindowManager { public Display DefaultDisplay { get; } = new Display(); }

	public class Display : Java.Lang.Object
	{
		public void GetSize(Point outSize) { var m = Android.App.Application.Context.Resources.DisplayMetrics; outSize.X = m.WidthPixels; outSize.Y = m.HeightPixels; }
	}

	public class Window : Java.Lang.Object
	{
		/// <summary>
		/// Each window's decor view is a FrameLayout that is attached at once, so views added under
		/// it are attached as soon as they are added.
		/// </summary>
		public Window(Context context) { DecorView = new Android.Widget.FrameLayout(context); DecorView.DispatchAttachedToWindow(); }
		public ViewGroup DecorView { get; }
		public bool RequestFeature(WindowFeatures featureId) => true;
		public void SetLayout(int width, int height) { }
		public void ClearFlags(WindowManagerFlags flags) { }
	}
}

namespace Android.Views.InputMethods
{
	public enum HideSoftInputFlags { None = 0 }
	public class InputMethodManager : Java.Lang.Object { public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags) => true; }
}

namespace Android.Widget
{
	public class FrameLayout : ViewGroup
	{
		public FrameLayout(Context context) : base(context) { }
		public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public class LinearLayout : ViewGroup
	{
		public LinearLayout(Context context) : base(context) { }
		public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public new class LayoutParams : MarginLayoutParams { public LayoutParams(int width, int height) : base(width, height) { } }
	}

	public class RelativeLayout : ViewGroup
	{
		public RelativeLayout(Context context) : base(context) { }
		public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public class ScrollView : FrameLayout
	{
		public ScrollView(Context context) : base(context) { }
		public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public class TextView : View
	{
		string text = "";
		public TextView(Context context) : base(context) { }
		public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public event EventHandler<TextChangedEventArgs> TextChanged;
		public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;
		public int SelectionStart { get; protected set; }

		public string Text
		{
			get => text;
			set
			{
				var old = text;
				text = value ?? "";
				SelectionStart = text.Length;
				TextChanged?.Invoke(this, new TextChangedEventArgs(text, 0, old.Length, text.Length));
				AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs());
			}
		}
	}

	public class EditText : TextView
	{
		public EditText(Context context) : base(context) { }
		public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public void SetSelection(int index) => SelectionStart = index;
	}

	public class Button : TextView
	{
		public Button(Context context) : base(context) { }
		public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public class CompoundButton : Button
	{
		bool isChecked;
		public CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { Click += (s, e) => Checked = !Checked; }
		public event EventHandler<CheckedChangeEventArgs> CheckedChange;
		public bool Checked { get => isChecked; set { if (isChecked != value) { isChecked = value; CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value)); } } }

		public class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
			public bool IsChecked { get; }
		}
	}

	public class ProgressBar : View { public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { } }
	public class CheckBox : CompoundButton { public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { } }
	public class Switch : CompoundButton { public Switch(Context context, IAttributeSet attrs) : base(context, attrs) { } }

	public class ImageView : View
	{
		public ImageView(Context context) : base(context) { }
		public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public ImageView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
		public Bitmap Bitmap { get; private set; }
		public int ImageResource { get; private set; }
		public void SetImageBitmap(Bitmap bm) => Bitmap = bm;
		public void SetImageResource(int resId) => ImageResource = resId;
	}

	public class ImageButton : ImageView
	{
		public ImageButton(Context context) : base(context) { }
		public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
	}

	public enum ToastLength { Short, Long }

	public class Toast : Java.Lang.Object
	{
		public static readonly List<string> Shown = new List<string>();
		string text;
		public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast { text = text };
		/// <summary>
		/// Nothing is displayed: the text is only recorded in Shown.
		/// </summary>
		public void Show() => Shown.Add(text);
	}
}

namespace Android.Webkit
{
	public class WebView : ViewGroup
	{
		public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public string Url { get; private set; }
		/// <summary>
		/// Nothing is loaded: the URL is only recorded.
		/// </summary>
		public void LoadUrl(string url) => Url = url;
	}
}

namespace Android.Text
{
	public class AfterTextChangedEventArgs : EventArgs { }

	public class TextChangedEventArgs : EventArgs
	{
		public TextChangedEventArgs(IEnumerable<char> text, int start, int beforeCount, int afterCount) { Text = text; Start = start; BeforeCount = beforeCount; AfterCount = afterCount; }
		public IEnumerable<char> Text { get; }
		public int Start { get; }
		public int BeforeCount { get; }
		public int AfterCount { get; }
	}
}

namespace Android.Util
{
	public class SparseArray : Java.Lang.Object { }

	public class DisplayMetrics : Java.Lang.Object
	{
		public int WidthPixels { get; set; }
		public int HeightPixels { get; set; }
	}

	public interface IAttributeSet : IJavaObject
	{
		int AttributeCount { get; }
		string GetAttributeName(int index);
		string GetAttributeValue(int index);
		string GetAttributeValue(string @namespace, string name);
	}

	public static class Log
	{
		/// <summary>
		/// Debug.WriteLine is conditional on DEBUG, so builds of this assembly without DEBUG drop
		/// every message.
		/// </summary>
		static int Write(string tag, string msg) { System.Diagnostics.Debug.WriteLine(tag + ": " + msg); return 0; }
		public static int Verbose(string tag, string msg) => Write(tag, msg);
		public static int Verbose(string tag, string msg, Java.Lang.Throwable tr) => Write(tag, msg + " " + tr);
		public static int Debug(string tag, string msg) => Write(tag, msg);
		public static int Debug(string tag, string msg, Java.Lang.Throwable tr) => Write(tag, msg + " " + tr);
		public static int Info(string tag, string msg) => Write(tag, msg);
		public static int Info(string tag, string msg, Java.Lang.Throwable tr) => Write(tag, msg + " " + tr);
		public static int Warn(string tag, string msg) => Write(tag, msg);
		public static int Warn(string tag, string msg, Java.Lang.Throwable tr) => Write(tag, msg + " " + tr);
		public static int Error(string tag, string msg) => Write(tag, msg);
		public static int Error(string tag, string msg, Java.Lang.Throwable tr) => Write(tag, msg + " " + tr);
	}
}

namespace Android.Graphics
{
	/// <summary>
	/// This Color holds no channels, so every value equals Transparent.
	/// </summary>
	public struct Color { public static Color Transparent => default; }

	public class Rect : Java.Lang.Object { public int Left, Top, Right, Bottom; }
	public class Point : Java.Lang.Object { public int X, Y; }

	public class Matrix : Java.Lang.Object
	{
		public float Rotation { get; private set; }
		public bool PreRotate(float degrees) { Rotation += degrees; return true; }
	}

	public class Bitmap : Java.Lang.Object
	{
		readonly byte[] data;
		internal Bitmap(string path, byte[] data, int width, int height) { Path = path; this.data = data; Width = width; Height = height; }
		public string Path { get; }
		public int Width { get; }
		public int Height { get; }
		public enum Config { Argb8888 }
		public enum CompressFormat { Jpeg, Png }
		/// <summary>
		/// The config and isMutable arguments are ignored, and the new bitmap shares the same byte
		/// array.
		/// </summary>
		public Bitmap Copy(Config config, bool isMutable) => new Bitmap(Path, data, Width, Height);
		public void Recycle() { }
		/// <summary>
		/// Only the reported size changes: the bytes are kept as they are, and filter is ignored.
		/// </summary>
		public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter) => new Bitmap(src.Path, src.data, dstWidth, dstHeight);
		/// <summary>
		/// No pixels are moved, and x and y are ignored. The given width and height are swapped
		/// only when the rotation is not a multiple of 180: for example, a 90-degree matrix with
		/// width 40 and height 30 gives a 30x40 bitmap.
		/// </summary>
		public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter) => m.Rotation % 180 == 0 ? new Bitmap(source.Path, source.data, width, height) : new Bitmap(source.Path, source.data, height, width);
		/// <summary>
		/// The stored bytes, or else the file's bytes, are written unchanged whatever the format
		/// and quality, and true is always returned.
		/// </summary>
		public bool Compress(CompressFormat format, int quality, Stream stream) { var b = data ?? File.ReadAllBytes(Path); stream.Write(b, 0, b.Length); return true; }
		public override string ToString() => Path ?? $"bitmap {Width}x{Height}";
	}

	public static class BitmapFactory
	{
		public class Options : Java.Lang.Object
		{
			public bool InJustDecodeBounds;
			public int InSampleSize, OutWidth, OutHeight;
		}

		public static Bitmap DecodeFile(string pathName) => DecodeFile(pathName, null);
		public static Bitmap DecodeFile(string pathName, Options opts) => File.Exists(pathName) ? Decode(pathName, File.ReadAllBytes(pathName), opts) : null;
		public static Bitmap DecodeByteArray(byte[] data, int offset, int length) => Decode(null, data.Skip(offset).Take(length).ToArray(), null);

		static Bitmap Decode(string path, byte[] b, Options o)
		{
			int w = 0, h = 0;
			// Only the PNG or JPEG header is read for the width and height, and no pixels are
			// decoded. Any other data gives a 0x0 bitmap, unlike Android, which returns null for
			// data it cannot decode.
			if (b.Length > 24 && b[0] == 0x89 && b[1] == 'P')
			{
				w = b[16] << 24 | b[17] << 16 | b[18] << 8 | b[19];
				h = b[20] << 24 | b[21] << 16 | b[22] << 8 | b[23];
			}
			else if (b.Length > 3 && b[0] == 0xFF && b[1] == 0xD8)
				for (int i = 2; i + 8 < b.Length && b[i] == 0xFF; i += 2 + (b[i + 2] << 8 | b[i + 3]))
					if (b[i + 1] >= 0xC0 && b[i + 1] <= 0xCF && b[i + 1] != 0xC4 && b[i + 1] != 0xC8 && b[i + 1] != 0xCC)
					{
						h = b[i + 5] << 8 | b[i + 6];
						w = b[i + 7] << 8 | b[i + 8];
						break;
					}
			// Any sample size is used as it is, unlike Android, which rounds it down to a power of
			// 2: an InSampleSize of 3 turns a width of 300 into 100 here, while Android decodes it
			// at 150.
			var s = Math.Max(1, o?.InSampleSize ?? 1);
			if (o != null)
			{
				o.OutWidth = w / s;
				o.OutHeight = h / s;
				if (o.InJustDecodeBounds)
					return null;
			}
			// A bitmap decoded from a file keeps only its path, and Compress reads the file again
			// later.
			return new Bitmap(path, path == null ? b : null, w / s, h / s);
		}
	}
}

namespace Android.Graphics.Drawables
{
	public class Drawable : Java.Lang.Object
	{
		public string Path { get; private set; }
		public static Drawable CreateFromPath(string pathName) => File.Exists(pathName) ? new Drawable { Path = pathName } : null;
		public override string ToString() => Path;
	}
}

namespace Android.Media
{
	public enum Orientation { Normal = 1, Rotate180 = 3, Rotate90 = 6, Rotate270 = 8 }

	public class ExifInterface : Java.Lang.Object
	{
		public const string TagOrientation = "Orientation";
		public ExifInterface(string filename) { }
		/// <summary>
		/// The EXIF data is never read here: the default value is always returned, unlike Android,
		/// which returns the tag's value from the file.
		/// </summary>
		public int GetAttributeInt(string tag, int defaultValue) => defaultValue;
	}
}

namespace Android.Animation
{
	public class Animator : Java.Lang.Object
	{
		public interface IAnimatorListener : IJavaObject
		{
			void OnAnimationStart(Animator animation);
			void OnAnimationEnd(Animator animation);
		}
	}

	public class ObjectAnimator : Animator
	{
		readonly List<IAnimatorListener> listeners = new List<IAnimatorListener>();
		/// <summary>
		/// The target and property are ignored and never changed, unlike Android, which animates
		/// the property through the given values.
		/// </summary>
		public static ObjectAnimator OfFloat(Java.Lang.Object target, string propertyName, params float[] values) => new ObjectAnimator();
		public ObjectAnimator SetDuration(long duration) => this;
		public void AddListener(IAnimatorListener listener) => listeners.Add(listener);
		/// <summary>
		/// Start runs no animation and ignores the duration. It calls every listener's
		/// OnAnimationStart, then every listener's OnAnimationEnd, at once on the calling thread.
		/// </summary>
		public void Start() { listeners.ForEach(l => l.OnAnimationStart(this)); listeners.ForEach(l => l.OnAnimationEnd(this)); }
	}
}
