/*
 * Exposes the Java class com.zenrirel.superslim.SectionLayoutManager to C# as an abstract wrapper
 * over a Java object, with calls crossing in both directions. C# callers use the virtual members:
 * each looks up its JNI method ID once, caches it in a static field, and invokes the Java method
 * on this object's Handle. Java reaches C# overrides through static n_ callbacks: the Register
 * attribute on each member names a Get...Handler method, which builds the callback delegate once
 * and caches it. Each callback wraps the raw JNI handles without taking ownership, calls the
 * managed member, and hands object results back as new local references. The five abstract members
 * have no C#-to-Java path, so a subclass must implement them. The only shared state is these
 * lazily filled static caches, the class handle behind class_ref, and the mLayoutManager field,
 * which is read and written directly through JNI.
 */
using System;
using Android.Runtime;

namespace Com.Zenrirel.Superslim {
	/// <summary>
	/// <para>Skeleton for SectionsLayoutManagers. SectionLayoutManagers are in charge of laying out items that are in their
	/// section. They are unaware of other sections than their own.</para>
	/// <para>
	/// Class inheriting from this one must also inherit from LayoutManager and register themselves with
	/// LayoutManager.getLaidOutAreaForSection(). delegateToSLM should be altered to incorporte this new class.</para>
	/// </summary>
	[global::Android.Runtime.Register ("com/zenrirel/superslim/SectionLayoutManager", DoNotGenerateAcw=true)]
	public abstract partial class SectionLayoutManager : Java.Lang.Object {

		/// <summary>
		/// Cached JNI field ID for the Java field mLayoutManager. It stays IntPtr.Zero until the
		/// first MLayoutManager get or set, and both accessors fill and share it.
		/// </summary>
		static IntPtr mLayoutManager_jfieldId;

		/// <summary>
		/// Receives the Java class reference that class_ref looks up. class_ref passes it by ref so
		/// the lookup runs once, and later reads reuse the stored handle.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// The resolved Java class that every GetMethodID and GetFieldID call here and
		/// ThresholdClass depend on. It must resolve before any method or field ID can be fetched.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// Passing java_class_handle by ref lets FindClass store the class it finds, so
				// later class_ref reads return the cached handle instead of searching again.
				return JNIEnv.FindClass ("com/zenrirel/superslim/SectionLayoutManager", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java instance. transfer tells the base class
		/// whether the wrapper takes over javaReference or leaves the caller's reference alone. No
		/// constructor here creates a new Java object.
		/// </summary>
		protected SectionLayoutManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Lcom_zenrirel_superslim_LayoutManager_;

		/// <summary>
		/// Holds the Java-to-C# callback for addView once built. It pairs with the id_ field below,
		/// which caches the ID used for the opposite, C#-to-Java direction.
		/// </summary>
		static Delegate cb_addView_Lcom_zenrirel_superslim_LayoutState_View_ILcom_zenrirel_superslim_LayoutManager_Direction_Lcom_zenrirel_superslim_LayoutState_;
		/// <summary>
		/// JNI method ID for addView. It is zero until the first C# call to AddView looks it up
		/// against class_ref.
		/// </summary>
		static IntPtr id_addView_Lcom_zenrirel_superslim_LayoutState_View_ILcom_zenrirel_superslim_LayoutManager_Direction_Lcom_zenrirel_superslim_LayoutState_;
#pragma warning disable 0169
		/// <summary>
		/// Named as the third argument of AddView's Register attribute, so the runtime calls this
		/// when it binds Java's addView to managed code. It returns the same delegate on every
		/// later call.
		/// </summary>
		static Delegate GetAddView_Lcom_zenrirel_superslim_LayoutState_View_ILcom_zenrirel_superslim_LayoutManager_Direction_Lcom_zenrirel_superslim_LayoutState_Handler ()
		{
			// The Func type arguments follow the callback's parameters in order: JNIEnv, this, the
			// LayoutState$View, the int, the Direction, the LayoutState, and finally the int
			// result. Seven types for six inputs and one return.
			if (cb_addView_Lcom_zenrirel_superslim_LayoutState_View_ILcom_zenrirel_superslim_LayoutManager_Direction_Lcom_zenrirel_superslim_LayoutState_ == null)
				cb_addView_Lcom_zenrirel_superslim_LayoutState_View_ILcom_zenrirel_superslim_LayoutManager_Direction_Lcom_zenrirel_superslim_LayoutState_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr, int>) n_AddView_Lcom_zenrirel_superslim_LayoutState_View_ILcom_zenrirel_superslim_LayoutManager_Direction_Lcom_zenrirel_superslim_LayoutState_);
			return cb_addView_Lcom_zenrirel_superslim_LayoutState_View_ILcom_zenrirel_superslim_LayoutManager_Direction_Lcom_zenrirel_superslim_LayoutState_;
		}

		/// <summary>
		/// Entry point for Java calls to addView. Raw JNI handles arrive as IntPtr, and the int
		/// argument and int result pass through with no conversion.
		/// </summary>
		static int n_AddView_Lcom_zenrirel_superslim_LayoutState_View_ILcom_zenrirel_superslim_LayoutManager_Direction_Lcom_zenrirel_superslim_LayoutState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2, IntPtr native_p3)
		{
			// DoNotTransfer: the incoming references belong to the JNI call frame, so the wrapper
			// must not release them. Otherwise Java would be left with a freed reference when this
			// returns.
			global::Com.Zenrirel.Superslim.SectionLayoutManager __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionLayoutManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The nested Java class LayoutState$View maps to the nested C# type LayoutState.View.
			// The $ in the JNI signature marks a nested class.
			global::Com.Zenrirel.Superslim.LayoutState.View p0 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LayoutState.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Zenrirel.Superslim.LayoutManager.Direction p2 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LayoutManager.Direction> (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Com.Zenrirel.Superslim.LayoutState p3 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LayoutState> (native_p3, JniHandleOwnership.DoNotTransfer);
			// Dispatches through the C# virtual member, so a subclass override of AddView receives
			// the call from Java.
			int __ret = __this.AddView (p0, p1, p2, p3);
			return __ret;
		}

		[Register ("addView", "(Lcom/zenrirel/superslim/LayoutState$View;ILcom/zenrirel/superslim/LayoutManager$Direction;Lcom/zenrirel/superslim/LayoutState;)I", "GetAddView_Lcom_zenrirel_superslim_LayoutState_View_ILcom_zenrirel_superslim_LayoutManager_Direction_Lcom_zenrirel_superslim_LayoutState_Handler")]
		public virtual unsafe int AddView (global::Com.Zenrirel.Superslim.LayoutState.View p0, int p1, global::Com.Zenrirel.Superslim.LayoutManager.Direction p2, global::Com.Zenrirel.Superslim.LayoutState p3)
		{
			// Looks the method ID up only on the first call. Every later call reuses the cached
			// static value.
			if (id_addView_Lcom_zenrirel_superslim_LayoutState_View_ILcom_zenrirel_superslim_LayoutManager_Direction_Lcom_zenrirel_superslim_LayoutState_ == IntPtr.Zero)
				id_addView_Lcom_zenrirel_superslim_LayoutState_View_ILcom_zenrirel_superslim_LayoutManager_Direction_Lcom_zenrirel_superslim_LayoutState_ = JNIEnv.GetMethodID (class_ref, "addView", "(Lcom/zenrirel/superslim/LayoutState$View;ILcom/zenrirel/superslim/LayoutManager$Direction;Lcom/zenrirel/superslim/LayoutState;)I");
			// One JValue per argument, in signature order. If the list were reordered, Java would
			// read the values into the wrong parameter slots. CallIntMethod invokes addView on the
			// Java object behind Handle.
			return JNIEnv.CallIntMethod (Handle, id_addView_Lcom_zenrirel_superslim_LayoutState_View_ILcom_zenrirel_superslim_LayoutManager_Direction_Lcom_zenrirel_superslim_LayoutState_, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3));
		}

		/// <summary>
		/// ComputeHeaderOffset is abstract, so only the Java-to-C# callback cache exists. There is
		/// no id_ field because C# never calls the Java method.
		/// </summary>
		static Delegate cb_computeHeaderOffset_ILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the computeHeaderOffset callback on first request and returns the cached delegate
		/// afterwards. The runtime finds this method by the name in the Register attribute.
		/// </summary>
		static Delegate GetComputeHeaderOffset_ILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_Handler ()
		{
			if (cb_computeHeaderOffset_ILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ == null)
				cb_computeHeaderOffset_ILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr, int>) n_ComputeHeaderOffset_ILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_);
			return cb_computeHeaderOffset_ILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
		}

		/// <summary>
		/// Java's computeHeaderOffset call lands here and is forwarded to the subclass's C#
		/// implementation. The int argument arrives first, ahead of the two object handles.
		/// </summary>
		static int n_ComputeHeaderOffset_ILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Zenrirel.Superslim.SectionLayoutManager __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionLayoutManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The SectionData and LayoutState handles are wrapped in the same order the JNI
			// signature lists them.
			global::Com.Zenrirel.Superslim.SectionData p1 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionData> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Zenrirel.Superslim.LayoutState p2 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LayoutState> (native_p2, JniHandleOwnership.DoNotTransfer);
			// Because the C# member is abstract, this call always runs a subclass implementation.
			int __ret = __this.ComputeHeaderOffset (p0, p1, p2);
			return __ret;
		}

		[Register ("computeHeaderOffset", "(ILcom/zenrirel/superslim/SectionData;Lcom/zenrirel/superslim/LayoutState;)I", "GetComputeHeaderOffset_ILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_Handler")]
		public abstract int ComputeHeaderOffset (int p0, global::Com.Zenrirel.Superslim.SectionData p1, global::Com.Zenrirel.Superslim.LayoutState p2);

		/// <summary>
		/// Callback cache for fillToEnd. Like the other abstract members, it has no matching method
		/// ID field.
		/// </summary>
		static Delegate cb_fillToEnd_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
#pragma warning disable 0169
		/// <summary>
		/// The Func lists eight types: JNIEnv, this, three ints, SectionData, LayoutState, and the
		/// int result.
		/// </summary>
		static Delegate GetFillToEnd_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_Handler ()
		{
			if (cb_fillToEnd_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ == null)
				cb_fillToEnd_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, IntPtr, IntPtr, int>) n_FillToEnd_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_);
			return cb_fillToEnd_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
		}

		/// <summary>
		/// Receives Java's fillToEnd. p0, p1 and p2 arrive as plain ints and are passed on
		/// untouched.
		/// </summary>
		static int n_FillToEnd_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, IntPtr native_p3, IntPtr native_p4)
		{
			global::Com.Zenrirel.Superslim.SectionLayoutManager __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionLayoutManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Only the two object arguments need wrapping. The three leading ints are already
			// usable values.
			global::Com.Zenrirel.Superslim.SectionData p3 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionData> (native_p3, JniHandleOwnership.DoNotTransfer);
			global::Com.Zenrirel.Superslim.LayoutState p4 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LayoutState> (native_p4, JniHandleOwnership.DoNotTransfer);
			// Forwards all five arguments in their original order to the subclass override.
			int __ret = __this.FillToEnd (p0, p1, p2, p3, p4);
			return __ret;
		}

		/// <summary>
		/// The signature prefix III marks the three leading int parameters before SectionData and
		/// LayoutState. The return is int.
		/// </summary>
		[Register ("fillToEnd", "(IIILcom/zenrirel/superslim/SectionData;Lcom/zenrirel/superslim/LayoutState;)I", "GetFillToEnd_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_Handler")]
		public abstract int FillToEnd (int p0, int p1, int p2, global::Com.Zenrirel.Superslim.SectionData p3, global::Com.Zenrirel.Superslim.LayoutState p4);

		/// <summary>
		/// Kept separate from the fillToEnd cache. Although the two methods share one shape, each
		/// Java method must be bound to its own delegate.
		/// </summary>
		static Delegate cb_fillToStart_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
#pragma warning disable 0169
		/// <summary>
		/// Same Func shape as fillToEnd, but it points at n_FillToStart, so Java's fillToStart
		/// reaches FillToStart and not FillToEnd.
		/// </summary>
		static Delegate GetFillToStart_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_Handler ()
		{
			if (cb_fillToStart_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ == null)
				cb_fillToStart_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, IntPtr, IntPtr, int>) n_FillToStart_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_);
			return cb_fillToStart_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
		}

		/// <summary>
		/// Java entry for fillToStart. It takes three ints followed by SectionData and LayoutState
		/// handles.
		/// </summary>
		static int n_FillToStart_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, IntPtr native_p3, IntPtr native_p4)
		{
			global::Com.Zenrirel.Superslim.SectionLayoutManager __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionLayoutManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps SectionData without taking over the reference, which stays owned by the JNI
			// call frame.
			global::Com.Zenrirel.Superslim.SectionData p3 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionData> (native_p3, JniHandleOwnership.DoNotTransfer);
			global::Com.Zenrirel.Superslim.LayoutState p4 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LayoutState> (native_p4, JniHandleOwnership.DoNotTransfer);
			// Calls the abstract member, so the subclass decides the returned int.
			int __ret = __this.FillToStart (p0, p1, p2, p3, p4);
			return __ret;
		}

		/// <summary>
		/// This has the same JNI signature as fillToEnd and differs only in its Java name, which is
		/// why the Register name string matters.
		/// </summary>
		[Register ("fillToStart", "(IIILcom/zenrirel/superslim/SectionData;Lcom/zenrirel/superslim/LayoutState;)I", "GetFillToStart_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_Handler")]
		public abstract int FillToStart (int p0, int p1, int p2, global::Com.Zenrirel.Superslim.SectionData p3, global::Com.Zenrirel.Superslim.LayoutState p4);

		/// <summary>
		/// Callback cache for findFirstCompletelyVisibleItemPosition, whose Java signature is (I)I:
		/// one int in, one int out.
		/// </summary>
		static Delegate cb_findFirstCompletelyVisibleItemPosition_I;
#pragma warning disable 0169
		/// <summary>
		/// Func&lt;IntPtr, IntPtr, int, int&gt; covers JNIEnv, this, the int argument and the int
		/// result.
		/// </summary>
		static Delegate GetFindFirstCompletelyVisibleItemPosition_IHandler ()
		{
			if (cb_findFirstCompletelyVisibleItemPosition_I == null)
				cb_findFirstCompletelyVisibleItemPosition_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_FindFirstCompletelyVisibleItemPosition_I);
			return cb_findFirstCompletelyVisibleItemPosition_I;
		}

		/// <summary>
		/// No object arguments besides this need wrapping, so only __this is looked up before the
		/// call.
		/// </summary>
		static int n_FindFirstCompletelyVisibleItemPosition_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Zenrirel.Superslim.SectionLayoutManager __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionLayoutManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reaches a C# override of FindFirstCompletelyVisibleItemPosition if a subclass
			// defines one.
			int __ret = __this.FindFirstCompletelyVisibleItemPosition (p0);
			return __ret;
		}

		/// <summary>
		/// A virtual member, so C# can call the Java method and subclasses can also override it.
		/// </summary>
		[Register ("findFirstCompletelyVisibleItemPosition", "(I)I", "GetFindFirstCompletelyVisibleItemPosition_IHandler")]
		public virtual unsafe int FindFirstCompletelyVisibleItemPosition (int p0)
		{
			// The id_ field tested here is declared just after this method. Static field order
			// does not matter in C#, so the method can use it.
			if (id_findFirstCompletelyVisibleItemPosition_I == IntPtr.Zero)
				id_findFirstCompletelyVisibleItemPosition_I = JNIEnv.GetMethodID (class_ref, "findFirstCompletelyVisibleItemPosition", "(I)I");
			// The single int is boxed into a JValue and passed to the Java method on Handle, and
			// its int result is returned as is.
			return JNIEnv.CallIntMethod (Handle, id_findFirstCompletelyVisibleItemPosition_I, new JValue (p0));
		}

		/// <summary>
		/// Method ID cache for findFirstCompletelyVisibleItemPosition, filled on first C# call.
		/// </summary>
		static IntPtr id_findFirstCompletelyVisibleItemPosition_I;
		static Delegate cb_findFirstVisibleItemPosition_I;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate for n_FindFirstVisibleItemPosition once and reuses it afterwards.
		/// </summary>
		static Delegate GetFindFirstVisibleItemPosition_IHandler ()
		{
			if (cb_findFirstVisibleItemPosition_I == null)
				cb_findFirstVisibleItemPosition_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_FindFirstVisibleItemPosition_I);
			return cb_findFirstVisibleItemPosition_I;
		}

		/// <summary>
		/// Java calls findFirstVisibleItemPosition here. The int goes in and the int comes back
		/// with no conversion.
		/// </summary>
		static int n_FindFirstVisibleItemPosition_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Zenrirel.Superslim.SectionLayoutManager __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionLayoutManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.FindFirstVisibleItemPosition (p0);
			return __ret;
		}

		/// <summary>
		/// This member and the completely visible one differ only in name, so the Register strings
		/// keep them apart.
		/// </summary>
		[Register ("findFirstVisibleItemPosition", "(I)I", "GetFindFirstVisibleItemPosition_IHandler")]
		public virtual unsafe int FindFirstVisibleItemPosition (int p0)
		{
			if (id_findFirstVisibleItemPosition_I == IntPtr.Zero)
				id_findFirstVisibleItemPosition_I = JNIEnv.GetMethodID (class_ref, "findFirstVisibleItemPosition", "(I)I");
			// Invokes the Java method on Handle with its single int wrapped in a JValue.
			return JNIEnv.CallIntMethod (Handle, id_findFirstVisibleItemPosition_I, new JValue (p0));
		}

		/// <summary>
		/// Method ID cache for findFirstVisibleItemPosition.
		/// </summary>
		static IntPtr id_findFirstVisibleItemPosition_I;
		/// <summary>
		/// Callback cache for findLastCompletelyVisibleItemPosition, signature (I)I.
		/// </summary>
		static Delegate cb_findLastCompletelyVisibleItemPosition_I;
#pragma warning disable 0169
		/// <summary>
		/// The Func has the same shape as the other int-to-int lookups here. Only the target method
		/// differs.
		/// </summary>
		static Delegate GetFindLastCompletelyVisibleItemPosition_IHandler ()
		{
			if (cb_findLastCompletelyVisibleItemPosition_I == null)
				cb_findLastCompletelyVisibleItemPosition_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_FindLastCompletelyVisibleItemPosition_I);
			return cb_findLastCompletelyVisibleItemPosition_I;
		}

		/// <summary>
		/// Java's findLastCompletelyVisibleItemPosition lands here and is forwarded to the managed
		/// member.
		/// </summary>
		static int n_FindLastCompletelyVisibleItemPosition_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Zenrirel.Superslim.SectionLayoutManager __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionLayoutManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.FindLastCompletelyVisibleItemPosition (p0);
			return __ret;
		}

		[Register ("findLastCompletelyVisibleItemPosition", "(I)I", "GetFindLastCompletelyVisibleItemPosition_IHandler")]
		public virtual unsafe int FindLastCompletelyVisibleItemPosition (int p0)
		{
			// Looks up the method ID once. A zero value means it has not been resolved yet.
			if (id_findLastCompletelyVisibleItemPosition_I == IntPtr.Zero)
				id_findLastCompletelyVisibleItemPosition_I = JNIEnv.GetMethodID (class_ref, "findLastCompletelyVisibleItemPosition", "(I)I");
			// Returns whatever int the Java method produces for the given int.
			return JNIEnv.CallIntMethod (Handle, id_findLastCompletelyVisibleItemPosition_I, new JValue (p0));
		}

		/// <summary>
		/// Method ID cache for findLastCompletelyVisibleItemPosition.
		/// </summary>
		static IntPtr id_findLastCompletelyVisibleItemPosition_I;
		/// <summary>
		/// Callback cache for findLastVisibleItemPosition.
		/// </summary>
		static Delegate cb_findLastVisibleItemPosition_I;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first request. Later registrations reuse the cached one.
		/// </summary>
		static Delegate GetFindLastVisibleItemPosition_IHandler ()
		{
			if (cb_findLastVisibleItemPosition_I == null)
				cb_findLastVisibleItemPosition_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_FindLastVisibleItemPosition_I);
			return cb_findLastVisibleItemPosition_I;
		}

		/// <summary>
		/// Entry for Java calls to findLastVisibleItemPosition.
		/// </summary>
		static int n_FindLastVisibleItemPosition_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Zenrirel.Superslim.SectionLayoutManager __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionLayoutManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.FindLastVisibleItemPosition (p0);
			return __ret;
		}

		/// <summary>
		/// Last of the four int-to-int position lookups. All four follow the same lookup-then-call
		/// pattern.
		/// </summary>
		[Register ("findLastVisibleItemPosition", "(I)I", "GetFindLastVisibleItemPosition_IHandler")]
		public virtual unsafe int FindLastVisibleItemPosition (int p0)
		{
			// Resolved once against class_ref.
			if (id_findLastVisibleItemPosition_I == IntPtr.Zero)
				id_findLastVisibleItemPosition_I = JNIEnv.GetMethodID (class_ref, "findLastVisibleItemPosition", "(I)I");
			// The int argument and the int result cross JNI unchanged.
			return JNIEnv.CallIntMethod (Handle, id_findLastVisibleItemPosition_I, new JValue (p0));
		}

		/// <summary>
		/// Method ID cache for findLastVisibleItemPosition.
		/// </summary>
		static IntPtr id_findLastVisibleItemPosition_I;
		/// <summary>
		/// Callback cache for the abstract finishFillToEnd. There is no id_ partner.
		/// </summary>
		static Delegate cb_finishFillToEnd_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
#pragma warning disable 0169
		/// <summary>
		/// The Func is JNIEnv, this, int, View handle, SectionData handle, LayoutState handle, then
		/// the int result.
		/// </summary>
		static Delegate GetFinishFillToEnd_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_Handler ()
		{
			if (cb_finishFillToEnd_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ == null)
				cb_finishFillToEnd_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr, int>) n_FinishFillToEnd_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_);
			return cb_finishFillToEnd_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
		}

		/// <summary>
		/// Java's finishFillToEnd arrives with an int followed by three object handles.
		/// </summary>
		static int n_FinishFillToEnd_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Zenrirel.Superslim.SectionLayoutManager __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionLayoutManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The android.view.View argument maps to Android.Views.View and is wrapped without
			// taking ownership, like the library's own types.
			global::Android.Views.View p1 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Zenrirel.Superslim.SectionData p2 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionData> (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Com.Zenrirel.Superslim.LayoutState p3 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LayoutState> (native_p3, JniHandleOwnership.DoNotTransfer);
			// Always runs a subclass implementation, since the member is abstract.
			int __ret = __this.FinishFillToEnd (p0, p1, p2, p3);
			return __ret;
		}

		/// <summary>
		/// (ILandroid/view/View;Lcom/zenrirel/superslim/SectionData;Lcom/zenrirel/superslim/LayoutState;)I:
		/// int, View, SectionData, LayoutState, returning int.
		/// </summary>
		[Register ("finishFillToEnd", "(ILandroid/view/View;Lcom/zenrirel/superslim/SectionData;Lcom/zenrirel/superslim/LayoutState;)I", "GetFinishFillToEnd_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_Handler")]
		public abstract int FinishFillToEnd (int p0, global::Android.Views.View p1, global::Com.Zenrirel.Superslim.SectionData p2, global::Com.Zenrirel.Superslim.LayoutState p3);

		/// <summary>
		/// Callback cache for finishFillToStart, kept apart from finishFillToEnd's cache even
		/// though the signatures are identical.
		/// </summary>
		static Delegate cb_finishFillToStart_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
#pragma warning disable 0169
		/// <summary>
		/// Points at n_FinishFillToStart, so the start and end variants stay bound to their own
		/// managed members.
		/// </summary>
		static Delegate GetFinishFillToStart_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_Handler ()
		{
			if (cb_finishFillToStart_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ == null)
				cb_finishFillToStart_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr, int>) n_FinishFillToStart_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_);
			return cb_finishFillToStart_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
		}

		/// <summary>
		/// Java entry for finishFillToStart. It wraps View, SectionData and LayoutState in
		/// signature order.
		/// </summary>
		static int n_FinishFillToStart_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Zenrirel.Superslim.SectionLayoutManager __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionLayoutManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the View handle without releasing it, since JNI owns it for the duration of
			// the call.
			global::Android.Views.View p1 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Zenrirel.Superslim.SectionData p2 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionData> (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Com.Zenrirel.Superslim.LayoutState p3 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LayoutState> (native_p3, JniHandleOwnership.DoNotTransfer);
			// Forwards to the abstract member and returns its int unchanged.
			int __ret = __this.FinishFillToStart (p0, p1, p2, p3);
			return __ret;
		}

		/// <summary>
		/// Same signature as finishFillToEnd. Only the Java name in Register distinguishes the two.
		/// </summary>
		[Register ("finishFillToStart", "(ILandroid/view/View;Lcom/zenrirel/superslim/SectionData;Lcom/zenrirel/superslim/LayoutState;)I", "GetFinishFillToStart_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_Handler")]
		public abstract int FinishFillToStart (int p0, global::Android.Views.View p1, global::Com.Zenrirel.Superslim.SectionData p2, global::Com.Zenrirel.Superslim.LayoutState p3);

		/// <summary>
		/// Callback cache for the (Context, AttributeSet) overload of generateLayoutParams. The
		/// cache names carry the signature so the two overloads do not share a delegate.
		/// </summary>
		static Delegate cb_generateLayoutParams_Landroid_content_Context_Landroid_util_AttributeSet_;
#pragma warning disable 0169
		/// <summary>
		/// The Func ends in IntPtr because the result is an object that must go back to Java as a
		/// handle.
		/// </summary>
		static Delegate GetGenerateLayoutParams_Landroid_content_Context_Landroid_util_AttributeSet_Handler ()
		{
			if (cb_generateLayoutParams_Landroid_content_Context_Landroid_util_AttributeSet_ == null)
				cb_generateLayoutParams_Landroid_content_Context_Landroid_util_AttributeSet_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GenerateLayoutParams_Landroid_content_Context_Landroid_util_AttributeSet_);
			return cb_generateLayoutParams_Landroid_content_Context_Landroid_util_AttributeSet_;
		}

		/// <summary>
		/// Java calls this overload with Context and AttributeSet handles and expects a
		/// LayoutManager$LayoutParams handle back.
		/// </summary>
		static IntPtr n_GenerateLayoutParams_Landroid_content_Context_Landroid_util_AttributeSet_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Zenrirel.Superslim.SectionLayoutManager __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionLayoutManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// AttributeSet is a Java interface, so the handle is wrapped as the C# interface
			// IAttributeSet.
			global::Android.Util.IAttributeSet p1 = global::Java.Lang.Object.GetObject<global::Android.Util.IAttributeSet> (native_p1, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the managed result. JNI
			// releases it when the native call returns to Java.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GenerateLayoutParams (p0, p1));
			return __ret;
		}

		/// <summary>
		/// Overload keyed by the full signature, with the return type LayoutManager$LayoutParams
		/// after the closing parenthesis.
		/// </summary>
		[Register ("generateLayoutParams", "(Landroid/content/Context;Landroid/util/AttributeSet;)Lcom/zenrirel/superslim/LayoutManager$LayoutParams;", "GetGenerateLayoutParams_Landroid_content_Context_Landroid_util_AttributeSet_Handler")]
		public virtual unsafe global::Com.Zenrirel.Superslim.LayoutManager.LayoutParams GenerateLayoutParams (global::Android.Content.Context p0, global::Android.Util.IAttributeSet p1)
		{
			// This overload's method ID is cached separately from the LayoutParams overload's,
			// since JNI resolves overloads by signature.
			if (id_generateLayoutParams_Landroid_content_Context_Landroid_util_AttributeSet_ == IntPtr.Zero)
				id_generateLayoutParams_Landroid_content_Context_Landroid_util_AttributeSet_ = JNIEnv.GetMethodID (class_ref, "generateLayoutParams", "(Landroid/content/Context;Landroid/util/AttributeSet;)Lcom/zenrirel/superslim/LayoutManager$LayoutParams;");
			// CallObjectMethod returns a new local reference. TransferLocalRef lets the wrapper
			// take it over, so it is not leaked.
			return global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LayoutManager.LayoutParams> (JNIEnv.CallObjectMethod (Handle, id_generateLayoutParams_Landroid_content_Context_Landroid_util_AttributeSet_, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Method ID cache for the (Context, AttributeSet) overload.
		/// </summary>
		static IntPtr id_generateLayoutParams_Landroid_content_Context_Landroid_util_AttributeSet_;
		/// <summary>
		/// Callback cache for the overload that takes a LayoutManager$LayoutParams and returns one.
		/// </summary>
		static Delegate cb_generateLayoutParams_Lcom_zenrirel_superslim_LayoutManager_LayoutParams_;
#pragma warning disable 0169
		/// <summary>
		/// Func&lt;IntPtr, IntPtr, IntPtr, IntPtr&gt; stands for JNIEnv, this, the LayoutParams
		/// handle and the returned handle.
		/// </summary>
		static Delegate GetGenerateLayoutParams_Lcom_zenrirel_superslim_LayoutManager_LayoutParams_Handler ()
		{
			if (cb_generateLayoutParams_Lcom_zenrirel_superslim_LayoutManager_LayoutParams_ == null)
				cb_generateLayoutParams_Lcom_zenrirel_superslim_LayoutManager_LayoutParams_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GenerateLayoutParams_Lcom_zenrirel_superslim_LayoutManager_LayoutParams_);
			return cb_generateLayoutParams_Lcom_zenrirel_superslim_LayoutManager_LayoutParams_;
		}

		/// <summary>
		/// Java entry for the single-argument generateLayoutParams overload.
		/// </summary>
		static IntPtr n_GenerateLayoutParams_Lcom_zenrirel_superslim_LayoutManager_LayoutParams_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zenrirel.Superslim.SectionLayoutManager __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionLayoutManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Zenrirel.Superslim.LayoutManager.LayoutParams p0 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LayoutManager.LayoutParams> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The C# result becomes a fresh local reference for Java, as in the other
			// object-returning callbacks.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GenerateLayoutParams (p0));
			return __ret;
		}

		/// <summary>
		/// Same Java name as the overload above, so this Register string differs only in its
		/// parameter list.
		/// </summary>
		[Register ("generateLayoutParams", "(Lcom/zenrirel/superslim/LayoutManager$LayoutParams;)Lcom/zenrirel/superslim/LayoutManager$LayoutParams;", "GetGenerateLayoutParams_Lcom_zenrirel_superslim_LayoutManager_LayoutParams_Handler")]
		public virtual unsafe global::Com.Zenrirel.Superslim.LayoutManager.LayoutParams GenerateLayoutParams (global::Com.Zenrirel.Superslim.LayoutManager.LayoutParams p0)
		{
			// Resolving by the full signature selects this overload and not the (Context,
			// AttributeSet) one.
			if (id_generateLayoutParams_Lcom_zenrirel_superslim_LayoutManager_LayoutParams_ == IntPtr.Zero)
				id_generateLayoutParams_Lcom_zenrirel_superslim_LayoutManager_LayoutParams_ = JNIEnv.GetMethodID (class_ref, "generateLayoutParams", "(Lcom/zenrirel/superslim/LayoutManager$LayoutParams;)Lcom/zenrirel/superslim/LayoutManager$LayoutParams;");
			// Takes ownership of the returned local reference while wrapping it.
			return global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LayoutManager.LayoutParams> (JNIEnv.CallObjectMethod (Handle, id_generateLayoutParams_Lcom_zenrirel_superslim_LayoutManager_LayoutParams_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Method ID cache for the LayoutParams overload.
		/// </summary>
		static IntPtr id_generateLayoutParams_Lcom_zenrirel_superslim_LayoutManager_LayoutParams_;
		/// <summary>
		/// Callback cache for getAnchorPosition. Its argument order is LayoutState, SectionData,
		/// int, the reverse of computeHeaderOffset's order.
		/// </summary>
		static Delegate cb_getAnchorPosition_Lcom_zenrirel_superslim_LayoutState_Lcom_zenrirel_superslim_SectionData_I;
#pragma warning disable 0169
		/// <summary>
		/// The Func puts the two object handles before the int, matching the Java signature.
		/// </summary>
		static Delegate GetGetAnchorPosition_Lcom_zenrirel_superslim_LayoutState_Lcom_zenrirel_superslim_SectionData_IHandler ()
		{
			if (cb_getAnchorPosition_Lcom_zenrirel_superslim_LayoutState_Lcom_zenrirel_superslim_SectionData_I == null)
				cb_getAnchorPosition_Lcom_zenrirel_superslim_LayoutState_Lcom_zenrirel_superslim_SectionData_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int, int>) n_GetAnchorPosition_Lcom_zenrirel_superslim_LayoutState_Lcom_zenrirel_superslim_SectionData_I);
			return cb_getAnchorPosition_Lcom_zenrirel_superslim_LayoutState_Lcom_zenrirel_superslim_SectionData_I;
		}

		/// <summary>
		/// Java's getAnchorPosition arrives with two object handles and a trailing int.
		/// </summary>
		static int n_GetAnchorPosition_Lcom_zenrirel_superslim_LayoutState_Lcom_zenrirel_superslim_SectionData_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			global::Com.Zenrirel.Superslim.SectionLayoutManager __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionLayoutManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Zenrirel.Superslim.LayoutState p0 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LayoutState> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Zenrirel.Superslim.SectionData p1 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionData> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the C# member, so an override decides the returned int.
			int __ret = __this.GetAnchorPosition (p0, p1, p2);
			return __ret;
		}

		/// <summary>
		/// (Lcom/zenrirel/superslim/LayoutState;Lcom/zenrirel/superslim/SectionData;I)I:
		/// LayoutState, SectionData, int, returning int.
		/// </summary>
		[Register ("getAnchorPosition", "(Lcom/zenrirel/superslim/LayoutState;Lcom/zenrirel/superslim/SectionData;I)I", "GetGetAnchorPosition_Lcom_zenrirel_superslim_LayoutState_Lcom_zenrirel_superslim_SectionData_IHandler")]
		public virtual unsafe int GetAnchorPosition (global::Com.Zenrirel.Superslim.LayoutState p0, global::Com.Zenrirel.Superslim.SectionData p1, int p2)
		{
			// Looks up the method ID once against class_ref.
			if (id_getAnchorPosition_Lcom_zenrirel_superslim_LayoutState_Lcom_zenrirel_superslim_SectionData_I == IntPtr.Zero)
				id_getAnchorPosition_Lcom_zenrirel_superslim_LayoutState_Lcom_zenrirel_superslim_SectionData_I = JNIEnv.GetMethodID (class_ref, "getAnchorPosition", "(Lcom/zenrirel/superslim/LayoutState;Lcom/zenrirel/superslim/SectionData;I)I");
			// JValues are built in the same LayoutState, SectionData, int order that the signature
			// expects.
			return JNIEnv.CallIntMethod (Handle, id_getAnchorPosition_Lcom_zenrirel_superslim_LayoutState_Lcom_zenrirel_superslim_SectionData_I, new JValue (p0), new JValue (p1), new JValue (p2));
		}

		/// <summary>
		/// Method ID cache for getAnchorPosition.
		/// </summary>
		static IntPtr id_getAnchorPosition_Lcom_zenrirel_superslim_LayoutState_Lcom_zenrirel_superslim_SectionData_I;
		/// <summary>
		/// Callback cache for getFirstCompletelyVisibleView. In its IZ suffix, Z is the JNI code
		/// for boolean.
		/// </summary>
		static Delegate cb_getFirstCompletelyVisibleView_IZ;
#pragma warning disable 0169
		/// <summary>
		/// The Func carries a bool for the Z argument and returns IntPtr for the View.
		/// </summary>
		static Delegate GetGetFirstCompletelyVisibleView_IZHandler ()
		{
			if (cb_getFirstCompletelyVisibleView_IZ == null)
				cb_getFirstCompletelyVisibleView_IZ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool, IntPtr>) n_GetFirstCompletelyVisibleView_IZ);
			return cb_getFirstCompletelyVisibleView_IZ;
		}

		/// <summary>
		/// Returns the converted View handle directly instead of going through a __ret local. The
		/// effect is the same.
		/// </summary>
		static IntPtr n_GetFirstCompletelyVisibleView_IZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1)
		{
			global::Com.Zenrirel.Superslim.SectionLayoutManager __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionLayoutManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The View returned by the C# member becomes a new local reference for Java.
			return JNIEnv.ToLocalJniHandle (__this.GetFirstCompletelyVisibleView (p0, p1));
		}

		/// <summary>
		/// (IZ)Landroid/view/View; takes an int and a boolean and returns an android.view.View.
		/// </summary>
		[Register ("getFirstCompletelyVisibleView", "(IZ)Landroid/view/View;", "GetGetFirstCompletelyVisibleView_IZHandler")]
		public virtual unsafe global::Android.Views.View GetFirstCompletelyVisibleView (int p0, bool p1)
		{
			// The method ID is resolved on first use and cached in the field declared after this
			// method.
			if (id_getFirstCompletelyVisibleView_IZ == IntPtr.Zero)
				id_getFirstCompletelyVisibleView_IZ = JNIEnv.GetMethodID (class_ref, "getFirstCompletelyVisibleView", "(IZ)Landroid/view/View;");
			// The JValue list carries the int, then the bool. The returned local reference is
			// taken over by the View wrapper.
			return global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallObjectMethod (Handle, id_getFirstCompletelyVisibleView_IZ, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Method ID cache for getFirstCompletelyVisibleView.
		/// </summary>
		static IntPtr id_getFirstCompletelyVisibleView_IZ;
		/// <summary>
		/// Callback cache for getFirstVisibleView, which has the same (IZ) shape as the completely
		/// visible variant.
		/// </summary>
		static Delegate cb_getFirstVisibleView_IZ;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for n_GetFirstVisibleView_IZ once and returns the cached copy
		/// afterwards.
		/// </summary>
		static Delegate GetGetFirstVisibleView_IZHandler ()
		{
			if (cb_getFirstVisibleView_IZ == null)
				cb_getFirstVisibleView_IZ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool, IntPtr>) n_GetFirstVisibleView_IZ);
			return cb_getFirstVisibleView_IZ;
		}

		/// <summary>
		/// Java entry for getFirstVisibleView, taking an int and a bool.
		/// </summary>
		static IntPtr n_GetFirstVisibleView_IZ (IntPtr jnienv, IntPtr native__this, int p0, bool p1)
		{
			global::Com.Zenrirel.Superslim.SectionLayoutManager __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionLayoutManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed View result into a local reference that Java receives.
			return JNIEnv.ToLocalJniHandle (__this.GetFirstVisibleView (p0, p1));
		}

		/// <summary>
		/// Paired with GetFirstCompletelyVisibleView. The two differ only in the Java name.
		/// </summary>
		[Register ("getFirstVisibleView", "(IZ)Landroid/view/View;", "GetGetFirstVisibleView_IZHandler")]
		public virtual unsafe global::Android.Views.View GetFirstVisibleView (int p0, bool p1)
		{
			// Cached after the first lookup.
			if (id_getFirstVisibleView_IZ == IntPtr.Zero)
				id_getFirstVisibleView_IZ = JNIEnv.GetMethodID (class_ref, "getFirstVisibleView", "(IZ)Landroid/view/View;");
			// Wraps the returned View, taking ownership of the local reference from
			// CallObjectMethod.
			return global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallObjectMethod (Handle, id_getFirstVisibleView_IZ, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Method ID cache for getFirstVisibleView.
		/// </summary>
		static IntPtr id_getFirstVisibleView_IZ;
		/// <summary>
		/// Callback cache for getHighestEdge, signature (III)I: three ints in and one int out.
		/// </summary>
		static Delegate cb_getHighestEdge_III;
#pragma warning disable 0169
		/// <summary>
		/// Func&lt;IntPtr, IntPtr, int, int, int, int&gt; covers JNIEnv, this, three ints and the
		/// result.
		/// </summary>
		static Delegate GetGetHighestEdge_IIIHandler ()
		{
			if (cb_getHighestEdge_III == null)
				cb_getHighestEdge_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, int>) n_GetHighestEdge_III);
			return cb_getHighestEdge_III;
		}

		/// <summary>
		/// Only ints cross here, so the wrapper looks up __this alone before forwarding.
		/// </summary>
		static int n_GetHighestEdge_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			global::Com.Zenrirel.Superslim.SectionLayoutManager __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionLayoutManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetHighestEdge (p0, p1, p2);
			return __ret;
		}

		/// <summary>
		/// A virtual member over Java's getHighestEdge. All three arguments and the result are
		/// plain ints.
		/// </summary>
		[Register ("getHighestEdge", "(III)I", "GetGetHighestEdge_IIIHandler")]
		public virtual unsafe int GetHighestEdge (int p0, int p1, int p2)
		{
			if (id_getHighestEdge_III == IntPtr.Zero)
				id_getHighestEdge_III = JNIEnv.GetMethodID (class_ref, "getHighestEdge", "(III)I");
			// The three ints go to Java in order as p0, p1, p2.
			return JNIEnv.CallIntMethod (Handle, id_getHighestEdge_III, new JValue (p0), new JValue (p1), new JValue (p2));
		}

		/// <summary>
		/// Method ID cache for getHighestEdge.
		/// </summary>
		static IntPtr id_getHighestEdge_III;
		/// <summary>
		/// Callback cache for getLastCompletelyVisibleView. Unlike the first-view lookups, its
		/// signature (I) has no boolean.
		/// </summary>
		static Delegate cb_getLastCompletelyVisibleView_I;
#pragma warning disable 0169
		/// <summary>
		/// The Func takes a single int and returns a View handle as IntPtr.
		/// </summary>
		static Delegate GetGetLastCompletelyVisibleView_IHandler ()
		{
			if (cb_getLastCompletelyVisibleView_I == null)
				cb_getLastCompletelyVisibleView_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetLastCompletelyVisibleView_I);
			return cb_getLastCompletelyVisibleView_I;
		}

		/// <summary>
		/// Java's getLastCompletelyVisibleView call lands here with one int.
		/// </summary>
		static IntPtr n_GetLastCompletelyVisibleView_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Zenrirel.Superslim.SectionLayoutManager __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionLayoutManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands the C# View back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.GetLastCompletelyVisibleView (p0));
		}

		/// <summary>
		/// (I)Landroid/view/View; takes one int and returns a View.
		/// </summary>
		[Register ("getLastCompletelyVisibleView", "(I)Landroid/view/View;", "GetGetLastCompletelyVisibleView_IHandler")]
		public virtual unsafe global::Android.Views.View GetLastCompletelyVisibleView (int p0)
		{
			// Resolved on first call and reused afterwards.
			if (id_getLastCompletelyVisibleView_I == IntPtr.Zero)
				id_getLastCompletelyVisibleView_I = JNIEnv.GetMethodID (class_ref, "getLastCompletelyVisibleView", "(I)Landroid/view/View;");
			// Takes ownership of the returned local reference when wrapping the View.
			return global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallObjectMethod (Handle, id_getLastCompletelyVisibleView_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Method ID cache for getLastCompletelyVisibleView.
		/// </summary>
		static IntPtr id_getLastCompletelyVisibleView_I;
		/// <summary>
		/// Callback cache for getLastVisibleView, with the same single-int shape as
		/// getLastCompletelyVisibleView.
		/// </summary>
		static Delegate cb_getLastVisibleView_I;
#pragma warning disable 0169
		/// <summary>
		/// Creates the n_GetLastVisibleView_I delegate once.
		/// </summary>
		static Delegate GetGetLastVisibleView_IHandler ()
		{
			if (cb_getLastVisibleView_I == null)
				cb_getLastVisibleView_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetLastVisibleView_I);
			return cb_getLastVisibleView_I;
		}

		/// <summary>
		/// Java entry for getLastVisibleView.
		/// </summary>
		static IntPtr n_GetLastVisibleView_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Zenrirel.Superslim.SectionLayoutManager __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionLayoutManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed View to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.GetLastVisibleView (p0));
		}

		/// <summary>
		/// Paired with GetLastCompletelyVisibleView. Both take just an int.
		/// </summary>
		[Register ("getLastVisibleView", "(I)Landroid/view/View;", "GetGetLastVisibleView_IHandler")]
		public virtual unsafe global::Android.Views.View GetLastVisibleView (int p0)
		{
			// The method ID is looked up only while the cached value is still zero.
			if (id_getLastVisibleView_I == IntPtr.Zero)
				id_getLastVisibleView_I = JNIEnv.GetMethodID (class_ref, "getLastVisibleView", "(I)Landroid/view/View;");
			// Wraps the Java result, taking over its local reference.
			return global::Java.Lang.Object.GetObject<global::Android.Views.View> (JNIEnv.CallObjectMethod (Handle, id_getLastVisibleView_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Method ID cache for getLastVisibleView.
		/// </summary>
		static IntPtr id_getLastVisibleView_I;
		static Delegate cb_getLowestEdge_III;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for n_GetLowestEdge_III once.
		/// </summary>
		static Delegate GetGetLowestEdge_IIIHandler ()
		{
			if (cb_getLowestEdge_III == null)
				cb_getLowestEdge_III = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, int>) n_GetLowestEdge_III);
			return cb_getLowestEdge_III;
		}

		/// <summary>
		/// Java's getLowestEdge arrives here with three ints.
		/// </summary>
		static int n_GetLowestEdge_III (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2)
		{
			global::Com.Zenrirel.Superslim.SectionLayoutManager __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionLayoutManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetLowestEdge (p0, p1, p2);
			return __ret;
		}

		/// <summary>
		/// Same signature as GetHighestEdge. Only the Java name in Register tells them apart.
		/// </summary>
		[Register ("getLowestEdge", "(III)I", "GetGetLowestEdge_IIIHandler")]
		public virtual unsafe int GetLowestEdge (int p0, int p1, int p2)
		{
			// Resolved once against class_ref.
			if (id_getLowestEdge_III == IntPtr.Zero)
				id_getLowestEdge_III = JNIEnv.GetMethodID (class_ref, "getLowestEdge", "(III)I");
			// Forwards the three ints in order and returns the Java int result.
			return JNIEnv.CallIntMethod (Handle, id_getLowestEdge_III, new JValue (p0), new JValue (p1), new JValue (p2));
		}

		/// <summary>
		/// Method ID cache for getLowestEdge.
		/// </summary>
		static IntPtr id_getLowestEdge_III;
		/// <summary>
		/// Callback cache for howManyMissingAbove, which takes an int and an
		/// android.util.SparseArray.
		/// </summary>
		static Delegate cb_howManyMissingAbove_ILandroid_util_SparseArray_;
#pragma warning disable 0169
		/// <summary>
		/// The Func passes the SparseArray as an IntPtr handle and returns an int.
		/// </summary>
		static Delegate GetHowManyMissingAbove_ILandroid_util_SparseArray_Handler ()
		{
			if (cb_howManyMissingAbove_ILandroid_util_SparseArray_ == null)
				cb_howManyMissingAbove_ILandroid_util_SparseArray_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, int>) n_HowManyMissingAbove_ILandroid_util_SparseArray_);
			return cb_howManyMissingAbove_ILandroid_util_SparseArray_;
		}

		/// <summary>
		/// Java's howManyMissingAbove call arrives with an int and a SparseArray handle.
		/// </summary>
		static int n_HowManyMissingAbove_ILandroid_util_SparseArray_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Zenrirel.Superslim.SectionLayoutManager __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionLayoutManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The SparseArray is wrapped as the non-generic Android.Util.SparseArray, matching the
			// raw type in the JNI signature.
			global::Android.Util.SparseArray p1 = global::Java.Lang.Object.GetObject<global::Android.Util.SparseArray> (native_p1, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.HowManyMissingAbove (p0, p1);
			return __ret;
		}

		[Register ("howManyMissingAbove", "(ILandroid/util/SparseArray;)I", "GetHowManyMissingAbove_ILandroid_util_SparseArray_Handler")]
		public virtual unsafe int HowManyMissingAbove (int p0, global::Android.Util.SparseArray p1)
		{
			// Cached after the first lookup.
			if (id_howManyMissingAbove_ILandroid_util_SparseArray_ == IntPtr.Zero)
				id_howManyMissingAbove_ILandroid_util_SparseArray_ = JNIEnv.GetMethodID (class_ref, "howManyMissingAbove", "(ILandroid/util/SparseArray;)I");
			// The int and the SparseArray are wrapped as JValues in signature order.
			return JNIEnv.CallIntMethod (Handle, id_howManyMissingAbove_ILandroid_util_SparseArray_, new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Method ID cache for howManyMissingAbove.
		/// </summary>
		static IntPtr id_howManyMissingAbove_ILandroid_util_SparseArray_;
		/// <summary>
		/// Callback cache for howManyMissingBelow, which has the same shape as howManyMissingAbove.
		/// </summary>
		static Delegate cb_howManyMissingBelow_ILandroid_util_SparseArray_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the n_HowManyMissingBelow delegate once.
		/// </summary>
		static Delegate GetHowManyMissingBelow_ILandroid_util_SparseArray_Handler ()
		{
			if (cb_howManyMissingBelow_ILandroid_util_SparseArray_ == null)
				cb_howManyMissingBelow_ILandroid_util_SparseArray_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, int>) n_HowManyMissingBelow_ILandroid_util_SparseArray_);
			return cb_howManyMissingBelow_ILandroid_util_SparseArray_;
		}

		/// <summary>
		/// Java entry for howManyMissingBelow.
		/// </summary>
		static int n_HowManyMissingBelow_ILandroid_util_SparseArray_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Zenrirel.Superslim.SectionLayoutManager __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionLayoutManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the SparseArray handle without taking ownership.
			global::Android.Util.SparseArray p1 = global::Java.Lang.Object.GetObject<global::Android.Util.SparseArray> (native_p1, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.HowManyMissingBelow (p0, p1);
			return __ret;
		}

		/// <summary>
		/// Mirror of HowManyMissingAbove with an identical signature.
		/// </summary>
		[Register ("howManyMissingBelow", "(ILandroid/util/SparseArray;)I", "GetHowManyMissingBelow_ILandroid_util_SparseArray_Handler")]
		public virtual unsafe int HowManyMissingBelow (int p0, global::Android.Util.SparseArray p1)
		{
			// Resolved once by name and signature.
			if (id_howManyMissingBelow_ILandroid_util_SparseArray_ == IntPtr.Zero)
				id_howManyMissingBelow_ILandroid_util_SparseArray_ = JNIEnv.GetMethodID (class_ref, "howManyMissingBelow", "(ILandroid/util/SparseArray;)I");
			// Returns the Java int result for the given int and SparseArray.
			return JNIEnv.CallIntMethod (Handle, id_howManyMissingBelow_ILandroid_util_SparseArray_, new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Method ID cache for howManyMissingBelow.
		/// </summary>
		static IntPtr id_howManyMissingBelow_ILandroid_util_SparseArray_;
		/// <summary>
		/// Callback cache for init, which takes a SectionData and returns a SectionLayoutManager.
		/// </summary>
		static Delegate cb_init_Lcom_zenrirel_superslim_SectionData_;
#pragma warning disable 0169
		/// <summary>
		/// The Func returns IntPtr because Java expects a SectionLayoutManager handle back.
		/// </summary>
		static Delegate GetInit_Lcom_zenrirel_superslim_SectionData_Handler ()
		{
			if (cb_init_Lcom_zenrirel_superslim_SectionData_ == null)
				cb_init_Lcom_zenrirel_superslim_SectionData_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Init_Lcom_zenrirel_superslim_SectionData_);
			return cb_init_Lcom_zenrirel_superslim_SectionData_;
		}

		/// <summary>
		/// Java's init call arrives with a SectionData handle.
		/// </summary>
		static IntPtr n_Init_Lcom_zenrirel_superslim_SectionData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Zenrirel.Superslim.SectionLayoutManager __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionLayoutManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Zenrirel.Superslim.SectionData p0 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionData> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Whatever SectionLayoutManager the C# member returns goes back to Java as a new local
			// reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Init (p0));
			return __ret;
		}

		/// <summary>
		/// (Lcom/zenrirel/superslim/SectionData;)Lcom/zenrirel/superslim/SectionLayoutManager;
		/// takes SectionData and returns this same Java class type.
		/// </summary>
		[Register ("init", "(Lcom/zenrirel/superslim/SectionData;)Lcom/zenrirel/superslim/SectionLayoutManager;", "GetInit_Lcom_zenrirel_superslim_SectionData_Handler")]
		public virtual unsafe global::Com.Zenrirel.Superslim.SectionLayoutManager Init (global::Com.Zenrirel.Superslim.SectionData p0)
		{
			// Looked up only on the first call.
			if (id_init_Lcom_zenrirel_superslim_SectionData_ == IntPtr.Zero)
				id_init_Lcom_zenrirel_superslim_SectionData_ = JNIEnv.GetMethodID (class_ref, "init", "(Lcom/zenrirel/superslim/SectionData;)Lcom/zenrirel/superslim/SectionLayoutManager;");
			// The returned local reference is handed to the wrapper with TransferLocalRef.
			return global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionLayoutManager> (JNIEnv.CallObjectMethod (Handle, id_init_Lcom_zenrirel_superslim_SectionData_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Method ID cache for init.
		/// </summary>
		static IntPtr id_init_Lcom_zenrirel_superslim_SectionData_;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.zenrirel.superslim']/class[@name='SectionLayoutManager']/field[@name='mLayoutManager']"
		[Register ("mLayoutManager")]
		protected global::Com.Zenrirel.Superslim.LayoutManager MLayoutManager {
			// Reads the Java field mLayoutManager directly. No Java getter method is involved.
			get {
				// Resolves the field ID by name and type descriptor on first access. The getter
				// and setter share this cached value.
				if (mLayoutManager_jfieldId == IntPtr.Zero)
					mLayoutManager_jfieldId = JNIEnv.GetFieldID (class_ref, "mLayoutManager", "Lcom/zenrirel/superslim/LayoutManager;");
				// GetObjectField returns a new local reference to the field's current value.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mLayoutManager_jfieldId);
				// TransferLocalRef lets the wrapper take over the local reference from
				// GetObjectField.
				return global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LayoutManager> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			// Writes the Java field directly. The Java object keeps its own reference through the
			// field.
			set {
				if (mLayoutManager_jfieldId == IntPtr.Zero)
					mLayoutManager_jfieldId = JNIEnv.GetFieldID (class_ref, "mLayoutManager", "Lcom/zenrirel/superslim/LayoutManager;");
				// A temporary local reference to the new value is needed only for the SetField
				// call.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					// Stores the reference into mLayoutManager on the Java object behind Handle.
					JNIEnv.SetField (Handle, mLayoutManager_jfieldId, native_value);
				} finally {
					// Runs even if SetField throws, so repeated sets do not pile up local
					// references in the current JNI frame.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The Java class this wrapper represents, reported to the Java.Lang.Object base. It is
		/// resolved through class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed type paired with ThresholdClass. Together they tell the base class which C#
		/// type stands for the Java class.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (SectionLayoutManager); }
		}

	}
}
