/*
 * Wraps the Java class com/zenrirel/superslim/LayoutManager as a RecyclerView layout manager for
 * .NET code. The Java class handle is looked up on first use of class_ref and kept in
 * java_class_handle. ThresholdClass and ThresholdType report this class to the binding runtime.
 * The nested Direction and LayoutParams types carry only the constructor that wraps an existing
 * Java object.
 */
using System;
using Android.Runtime;

namespace Com.Zenrirel.Superslim {
	[global::Android.Runtime.Register ("com/zenrirel/superslim/LayoutManager", DoNotGenerateAcw=true)]
	public partial class LayoutManager : global::AndroidX.RecyclerView.Widget.RecyclerView.LayoutManager {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass fills java_class_handle through ref on the first call, and later calls
				// reuse it.
				return JNIEnv.FindClass ("com/zenrirel/superslim/LayoutManager", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LayoutManager); }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists; transfer says who owns
		/// the reference.
		/// </summary>
		protected LayoutManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe LayoutManager (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
		}

		[global::Android.Runtime.Register ("com/zenrirel/superslim/LayoutManager$Direction", DoNotGenerateAcw=true)]
		public sealed partial class Direction : global::Java.Lang.Object {

			internal Direction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		[global::Android.Runtime.Register ("com/zenrirel/superslim/LayoutManager$LayoutParams", DoNotGenerateAcw=true)]
		public partial class LayoutParams : global::AndroidX.RecyclerView.Widget.RecyclerView.LayoutParams {

			protected LayoutParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
