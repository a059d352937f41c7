/*
 * Exposes a Java layout state object to managed code through JNI. Its properties read and write
 * the object's Java fields, and its methods forward to the matching Java methods. Field and method
 * IDs are looked up once, on first use, and kept in static fields. The Java class handle is
 * resolved through class_ref. For each overridable method, a static handler builds and caches a
 * delegate whose n_ callback lets Java reach a managed override. The nested View type wraps the
 * entry that GetView returns, using the same pattern for its view, its cached flag and its layout
 * params.
 */
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

namespace Com.Zenrirel.Superslim
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zenrirel.superslim']/class[@name='LayoutState']"
	[global::Android.Runtime.Register ("com/zenrirel/superslim/LayoutState", DoNotGenerateAcw=true)]
	public partial class LayoutState : global::Java.Lang.Object {
		/// <summary>
		/// Cached JNI field ID for isLTR. It is zero until the first get or set resolves it, and is
		/// then shared by every instance.
		/// </summary>
		static IntPtr isLTR_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zenrirel.superslim']/class[@name='LayoutState']/field[@name='isLTR']"
		[Register ("isLTR")]
		public bool IsLTR {
			get {
				// "Z" is the JNI descriptor for a boolean field. The lookup runs only while the
				// cached ID is still zero.
				if (isLTR_jfieldId == IntPtr.Zero)
					isLTR_jfieldId = JNIEnv.GetFieldID (class_ref, "isLTR", "Z");
				return JNIEnv.GetBooleanField (Handle, isLTR_jfieldId);
			}
			set {
				if (isLTR_jfieldId == IntPtr.Zero)
					isLTR_jfieldId = JNIEnv.GetFieldID (class_ref, "isLTR", "Z");
				try {
					JNIEnv.SetField (Handle, isLTR_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Field ID for recycler, resolved lazily in the same way as isLTR_jfieldId.
		/// </summary>
		static IntPtr recycler_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zenrirel.superslim']/class[@name='LayoutState']/field[@name='recycler']"
		[Register ("recycler")]
		public unsafe global::AndroidX.RecyclerView.Widget.RecyclerView.Recycler Recycler {
			get {
				if (recycler_jfieldId == IntPtr.Zero)
					recycler_jfieldId = JNIEnv.GetFieldID (class_ref, "recycler", "Landroid/support/v7/widget/RecyclerView$Recycler;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, recycler_jfieldId);
				// GetObjectField returns a local reference. TransferLocalRef hands it to the
				// returned wrapper, which then owns and releases it.
				return global::Java.Lang.Object.GetObject<global::AndroidX.RecyclerView.Widget.RecyclerView.Recycler> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (recycler_jfieldId == IntPtr.Zero)
					recycler_jfieldId = JNIEnv.GetFieldID (class_ref, "recycler", "Landroid/support/v7/widget/RecyclerView$Recycler;");
				// A temporary local reference is made so the value can be passed to SetField. The
				// finally block deletes it even if SetField throws, so repeated sets do not pile
				// up local references.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, recycler_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Field ID for viewCache, resolved on first access and reused afterwards.
		/// </summary>
		static IntPtr viewCache_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zenrirel.superslim']/class[@name='LayoutState']/field[@name='viewCache']"
		[Register ("viewCache")]
		public unsafe global::Android.Util.SparseArray ViewCache {
			get {
				if (viewCache_jfieldId == IntPtr.Zero)
					viewCache_jfieldId = JNIEnv.GetFieldID (class_ref, "viewCache", "Landroid/util/SparseArray;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, viewCache_jfieldId);
				// As with Recycler, the wrapper takes ownership of the local reference read from
				// the field.
				return global::Java.Lang.Object.GetObject<global::Android.Util.SparseArray> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (viewCache_jfieldId == IntPtr.Zero)
					viewCache_jfieldId = JNIEnv.GetFieldID (class_ref, "viewCache", "Landroid/util/SparseArray;");
				// Same reference handling as the Recycler setter: create a local reference, store
				// it, then always delete it.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, viewCache_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Resolves the Java class on each access. FindClass keeps the handle in java_class_handle,
		/// so later accesses reuse it instead of searching again.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/zenrirel/superslim/LayoutState", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name this exact type. The overridable members compare
		/// GetType() with ThresholdType to tell whether they are running on a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LayoutState); }
		}

		/// <summary>
		/// Wraps an existing Java object. transfer states whether this wrapper takes over the given
		/// reference.
		/// </summary>
		protected LayoutState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr java_class_handle;
		static IntPtr id_ctor_Landroid_support_v7_widget_RecyclerView_LayoutManager_Landroid_support_v7_widget_RecyclerView_Recycler_Landroid_support_v7_widget_RecyclerView_State_;

		/// <summary>
		/// Delegate for the getRecyclerState callback. It is created once and held in a static
		/// field so it stays reachable while Java may call it.
		/// </summary>
		static Delegate cb_getRecyclerState;
#pragma warning disable 649
		static IntPtr id_getRecyclerState;
#pragma warning restore 649

		/// <summary>
		/// This method is named in the Register attribute on RecyclerState. It returns the cached
		/// delegate that routes Java calls of getRecyclerState to n_GetRecyclerState.
		/// </summary>
		static Delegate GetGetRecyclerStateHandler ()
		{
			if (cb_getRecyclerState == null)
				cb_getRecyclerState = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetRecyclerState);
			return cb_getRecyclerState;
		}

		/// <summary>
		/// Called from Java through the registered delegate. It finds the managed wrapper for
		/// native__this without taking ownership, reads RecyclerState, and returns a new local
		/// reference for Java to own.
		/// </summary>
		static IntPtr n_GetRecyclerState (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LayoutState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.RecyclerState);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zenrirel.superslim']/class[@name='LayoutState']/method[@name='getRecyclerState' and count(parameter)=0]"
		public virtual unsafe global::AndroidX.RecyclerView.Widget.RecyclerView.State RecyclerState {
			[Register ("getRecyclerState", "()Landroidx/recyclerview/widget/RecyclerView$State;", "GetGetRecyclerStateHandler")]
			get {
				if (id_getRecyclerState == IntPtr.Zero)
					id_getRecyclerState = JNIEnv.GetMethodID (class_ref, "getRecyclerState", "()Landroidx/recyclerview/widget/RecyclerView$State;");

				try {
					// When the object is exactly LayoutState, a normal virtual call is made. For a
					// managed subclass, the Java method is called nonvirtually on ThresholdClass,
					// so an override that calls base.RecyclerState runs the Java code rather than
					// dispatching back into itself. That branch looks up the method ID on every
					// call instead of using id_getRecyclerState.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::AndroidX.RecyclerView.Widget.RecyclerView.State> (JNIEnv.CallObjectMethod  (Handle, id_getRecyclerState), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::AndroidX.RecyclerView.Widget.RecyclerView.State> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRecyclerState", "()Landroidx/recyclerview/widget/RecyclerView$State;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_cacheView_ILandroid_view_View_;
#pragma warning disable 649
		static IntPtr id_cacheView_ILandroid_view_View_;
#pragma warning restore 649

		/// <summary>
		/// Returns the delegate for cacheView, building it only on the first request.
		/// </summary>
		static Delegate GetCacheView_ILandroid_view_View_Handler ()
		{
			if (cb_cacheView_ILandroid_view_View_ == null)
				cb_cacheView_ILandroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_CacheView_ILandroid_view_View_);
			return cb_cacheView_ILandroid_view_View_;
		}

		/// <summary>
		/// p0 arrives as a plain int. p1 is wrapped with DoNotTransfer because the reference still
		/// belongs to the Java caller.
		/// </summary>
		static void n_CacheView_ILandroid_view_View_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LayoutState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.CacheView (p0, p1);
		}

		[Register ("cacheView", "(ILandroid/view/View;)V", "GetCacheView_ILandroid_view_View_Handler")]
		public virtual unsafe void CacheView (int p0, global::Android.Views.View p1)
		{
			if (id_cacheView_ILandroid_view_View_ == IntPtr.Zero)
				id_cacheView_ILandroid_view_View_ = JNIEnv.GetMethodID (class_ref, "cacheView", "(ILandroid/view/View;)V");
			// Calls cacheView virtually with no ThresholdType check, passing p0 and p1 as JValue
			// arguments.
			JNIEnv.CallVoidMethod (Handle, id_cacheView_ILandroid_view_View_, new JValue (p0), new JValue (p1));
		}

		static Delegate cb_decacheView_I;
#pragma warning disable 649
		static IntPtr id_decacheView_I;
#pragma warning restore 649

		/// <summary>
		/// Returns the delegate for decacheView, creating it only once.
		/// </summary>
		static Delegate GetDecacheView_IHandler ()
		{
			if (cb_decacheView_I == null)
				cb_decacheView_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_DecacheView_I);
			return cb_decacheView_I;
		}

		/// <summary>
		/// Forwards a Java call of decacheView(int) to the managed DecacheView on the wrapper found
		/// for native__this.
		/// </summary>
		static void n_DecacheView_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LayoutState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DecacheView (p0);
		}

		[Register ("decacheView", "(I)V", "GetDecacheView_IHandler")]
		public virtual unsafe void DecacheView (int p0)
		{
			if (id_decacheView_I == IntPtr.Zero)
				id_decacheView_I = JNIEnv.GetMethodID (class_ref, "decacheView", "(I)V");
			// Calls decacheView virtually, with the int wrapped as a single JValue.
			JNIEnv.CallVoidMethod (Handle, id_decacheView_I, new JValue (p0));
		}

		static Delegate cb_getCachedView_I;
#pragma warning disable 649
		static IntPtr id_getCachedView_I;
#pragma warning restore 649

		static Delegate GetGetCachedView_IHandler ()
		{
			if (cb_getCachedView_I == null)
				cb_getCachedView_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetCachedView_I);
			return cb_getCachedView_I;
		}

		/// <summary>
		/// Bridges Java's getCachedView(int) to the managed GetCachedView.
		/// </summary>
		static IntPtr n_GetCachedView_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LayoutState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result is turned into a local reference that Java takes over.
			return JNIEnv.ToLocalJniHandle (__this.GetCachedView (p0));
		}

		[Register ("getCachedView", "(I)Landroid/view/View;", "GetGetCachedView_IHandler")]
		public virtual unsafe global::Android.Views.View GetCachedView (int p0)
		{
			if (id_getCachedView_I == IntPtr.Zero)
				id_getCachedView_I = JNIEnv.GetMethodID (class_ref, "getCachedView", "(I)Landroid/view/View;");
			// The Java result is wrapped with TransferLocalRef, and a null Java reference comes
			// back as null.
			return global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallObjectMethod (Handle, id_getCachedView_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_getView_I;
#pragma warning disable 649
		static IntPtr id_getView_I;
#pragma warning restore 649

		static Delegate GetGetView_IHandler ()
		{
			if (cb_getView_I == null)
				cb_getView_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetView_I);
			return cb_getView_I;
		}

		/// <summary>
		/// Bridges Java's getView(int) to the managed GetView and returns a local reference to the
		/// result.
		/// </summary>
		static IntPtr n_GetView_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LayoutState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetView (p0));
		}

		[Register ("getView", "(I)Lcom/zenrirel/superslim/LayoutState$View;", "GetGetView_IHandler")]
		public virtual unsafe global::Com.Zenrirel.Superslim.LayoutState.View GetView (int p0)
		{
			if (id_getView_I == IntPtr.Zero)
				id_getView_I = JNIEnv.GetMethodID (class_ref, "getView", "(I)Lcom/zenrirel/superslim/LayoutState$View;");
			// The result is wrapped as the nested LayoutState.View type, matching the
			// LayoutState$View return type in the signature.
			return global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LayoutState.View> (JNIEnv.CallObjectMethod (Handle, id_getView_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_recycleCache;
#pragma warning disable 649
		static IntPtr id_recycleCache;
#pragma warning restore 649

		/// <summary>
		/// Returns the delegate for recycleCache, built on the first request and reused afterwards.
		/// </summary>
		static Delegate GetRecycleCacheHandler ()
		{
			if (cb_recycleCache == null)
				cb_recycleCache = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RecycleCache);
			return cb_recycleCache;
		}

		/// <summary>
		/// Forwards a Java call of recycleCache to the managed RecycleCache on the wrapper found
		/// for native__this.
		/// </summary>
		static void n_RecycleCache (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LayoutState> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RecycleCache ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.zenrirel.superslim']/class[@name='LayoutState']/method[@name='recycleCache' and count(parameter)=0]"
		[Register ("recycleCache", "()V", "GetRecycleCacheHandler")]
		public virtual unsafe void RecycleCache ()
		{
			if (id_recycleCache == IntPtr.Zero)
				id_recycleCache = JNIEnv.GetMethodID (class_ref, "recycleCache", "()V");
			try {

				// Uses the same threshold rule as RecyclerState. The call is virtual on an exact
				// LayoutState and nonvirtual on ThresholdClass for a managed subclass, and only
				// the virtual path uses the cached id_recycleCache.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_recycleCache);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "recycleCache", "()V"));
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.zenrirel.superslim']/class[@name='LayoutState']/class[@name='View']"
		[global::Android.Runtime.Register ("com/zenrirel/superslim/LayoutState$View", DoNotGenerateAcw=true)]
		public class View : global::Java.Lang.Object {
			/// <summary>
			/// Field ID for the nested type's view field. It is separate from the outer IDs because
			/// it belongs to LayoutState$View.
			/// </summary>
			static IntPtr view_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.zenrirel.superslim']/class[@name='LayoutState']/class[@name='View']/field[@name='view']"
			[Register ("view")]
			public unsafe global::Android.Views.View ViewProperty {
				// The getter is named ViewProperty, since a property named View would clash with
				// the enclosing type's name.
				get {
					if (view_jfieldId == IntPtr.Zero)
						view_jfieldId = JNIEnv.GetFieldID (class_ref, "view", "Landroid/view/View;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, view_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Android.Views.View> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (view_jfieldId == IntPtr.Zero)
						view_jfieldId = JNIEnv.GetFieldID (class_ref, "view", "Landroid/view/View;");
					// The stored view gets a temporary local reference, which the finally block
					// always deletes after SetField.
					IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
					try {
						JNIEnv.SetField (Handle, view_jfieldId, native_value);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Field ID for wasCached, a boolean ("Z") field on LayoutState$View.
			/// </summary>
			static IntPtr wasCached_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.zenrirel.superslim']/class[@name='LayoutState']/class[@name='View']/field[@name='wasCached']"
			[Register ("wasCached")]
			public bool WasCached {
				get {
					if (wasCached_jfieldId == IntPtr.Zero)
						wasCached_jfieldId = JNIEnv.GetFieldID (class_ref, "wasCached", "Z");
					return JNIEnv.GetBooleanField (Handle, wasCached_jfieldId);
				}
				set {
					if (wasCached_jfieldId == IntPtr.Zero)
						wasCached_jfieldId = JNIEnv.GetFieldID (class_ref, "wasCached", "Z");
					try {
						JNIEnv.SetField (Handle, wasCached_jfieldId, value);
					} finally {
					}
				}
			}
			/// <summary>
			/// The new modifier hides the outer class_ref, so the nested type's field and method
			/// lookups run against LayoutState$View. It has its own java_class_handle cache,
			/// separate from the outer one.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/zenrirel/superslim/LayoutState$View", ref java_class_handle);
				}
			}

			/// <summary>
			/// Makes the threshold check in LayoutParams compare against the nested View type
			/// rather than LayoutState.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (View); }
			}

			/// <summary>
			/// Wraps an existing LayoutState$View reference. transfer decides whether this wrapper
			/// owns it.
			/// </summary>
			protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr java_class_handle;
			static IntPtr id_ctor_Landroid_view_View_Z;

			static Delegate cb_getLayoutParams;
#pragma warning disable 649
			static IntPtr id_getLayoutParams;
#pragma warning restore 649

			/// <summary>
			/// Returns the delegate for getLayoutParams, created once and kept in
			/// cb_getLayoutParams.
			/// </summary>
			static Delegate GetGetLayoutParamsHandler ()
			{
				if (cb_getLayoutParams == null)
					cb_getLayoutParams = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLayoutParams);
				return cb_getLayoutParams;
			}

			/// <summary>
			/// Called from Java: finds the View wrapper without taking ownership, reads
			/// LayoutParams, and returns a local reference for Java.
			/// </summary>
			static IntPtr n_GetLayoutParams (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LayoutState.View> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.LayoutParams);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.zenrirel.superslim']/class[@name='LayoutState']/class[@name='View']/method[@name='getLayoutParams' and count(parameter)=0]"
			public virtual unsafe global::Com.Zenrirel.Superslim.LayoutManager.LayoutParams LayoutParams {
				[Register ("getLayoutParams", "()Lcom/zenrirel/superslim/LayoutManager$LayoutParams;", "GetGetLayoutParamsHandler")]
				get {
					if (id_getLayoutParams == IntPtr.Zero)
						id_getLayoutParams = JNIEnv.GetMethodID (class_ref, "getLayoutParams", "()Lcom/zenrirel/superslim/LayoutManager$LayoutParams;");

					try {
						// Same threshold rule as the outer class. A managed subclass gets a
						// nonvirtual call to the Java getLayoutParams, with the method ID looked
						// up again on each such call.
						if (GetType () == ThresholdType)
							return global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LayoutManager.LayoutParams> (JNIEnv.CallObjectMethod  (Handle, id_getLayoutParams), JniHandleOwnership.TransferLocalRef);
						else
							return global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LayoutManager.LayoutParams> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLayoutParams", "()Lcom/zenrirel/superslim/LayoutManager$LayoutParams;")), JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

		}
	}
}
