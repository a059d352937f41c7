/*
 * Binds the Java class com.zenrirel.superslim.LinearSLM, a subclass of SectionLayoutManager, so
 * managed code can reach its static ID field and five of its Java methods through JNI. Each Java
 * method gets four members: a cached callback delegate, a handler getter that builds that delegate
 * on first use, a static n_ method that turns raw JNI arguments into managed wrappers and calls
 * the managed override, and the public override, which looks up the Java method ID once and calls
 * it on the wrapped object's Handle. The class handle, field ID, method IDs and delegates are
 * static, so every instance shares them.
 */
using System;
using Android.Runtime;

namespace Com.Zenrirel.Superslim
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.zenrirel.superslim']/class[@name='LinearSLM']"
	[global::Android.Runtime.Register ("com/zenrirel/superslim/LinearSLM", DoNotGenerateAcw=true)]
	public partial class LinearSLM : global::Com.Zenrirel.Superslim.SectionLayoutManager {
		/// <summary>
		/// JNI ID of the static Java field ID, whose descriptor "I" means int; zero means it has
		/// not been looked up yet, so the first get or set resolves it and later calls reuse it.
		/// </summary>
		static IntPtr ID_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.zenrirel.superslim']/class[@name='LinearSLM']/field[@name='ID']"
		[Register ("ID")]
		public static int Id {
			// Each get reads the Java field's current value; only the field ID is cached on the
			// managed side.
			get {
				if (ID_jfieldId == IntPtr.Zero)
					ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ID", "I");
				return JNIEnv.GetStaticIntField (class_ref, ID_jfieldId);
			}
			// A set writes straight into the Java static field, so Java code reading LinearSLM.ID
			// sees the new value.
			set {
				if (ID_jfieldId == IntPtr.Zero)
					ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ID", "I");
				try {
					JNIEnv.SetStaticField (class_ref, ID_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Hides the base class's class_ref with the handle of the Java class
		/// com/zenrirel/superslim/LinearSLM; FindClass fills java_class_handle through the ref on
		/// first use, and every field and method lookup below goes through this handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/zenrirel/superslim/LinearSLM", ref java_class_handle);
			}
		}

		/// <summary>
		/// This and ThresholdType tell the base Java.Lang.Object binding which Java class and which
		/// managed type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LinearSLM); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer tells whether the wrapper takes over the given
		/// JNI reference or leaves it with the caller.
		/// </summary>
		protected LinearSLM (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cache that FindClass fills on the first use of class_ref and then reuses.
		/// </summary>
		static IntPtr java_class_handle;
		static IntPtr id_ctor_Lcom_zenrirel_superslim_LayoutManager_;

		/// <summary>
		/// Delegate through which Java calls of computeHeaderOffset reach managed code; the handler
		/// getter builds it once, and this static field keeps it reachable.
		/// </summary>
		static Delegate cb_computeHeaderOffset_ILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
#pragma warning disable 649
		/// <summary>
		/// Java method ID, looked up on the first managed call and then reused; zero means not yet
		/// looked up.
		/// </summary>
		static IntPtr id_computeHeaderOffset_ILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
#pragma warning restore 649

		/// <summary>
		/// Named as the third argument of the Register attribute on ComputeHeaderOffset; the
		/// runtime finds the getter by that name when it connects the Java method to managed code.
		/// </summary>
		static Delegate GetComputeHeaderOffset_ILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_Handler ()
		{
			// The Func type gives the raw JNI shape: environment pointer, Java this, the int, the
			// two object references, and the int result.
			if (cb_computeHeaderOffset_ILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ == null)
				cb_computeHeaderOffset_ILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr, int>) n_ComputeHeaderOffset_ILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_);
			return cb_computeHeaderOffset_ILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
		}

		/// <summary>
		/// Runs when Java calls computeHeaderOffset on an object with a managed LinearSLM wrapper:
		/// it fetches managed wrappers for this and both object arguments without taking over their
		/// JNI references (DoNotTransfer), then calls the virtual ComputeHeaderOffset, so a managed
		/// subclass's override is the one that runs.
		/// </summary>
		static int n_ComputeHeaderOffset_ILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LinearSLM> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionData> (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LayoutState> (native_p2, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ComputeHeaderOffset (p0, p1, p2);
			return __ret;
		}

		/// <summary>
		/// The JNI signature reads (int, SectionData, LayoutState) returning int; it must match the
		/// Java method and the string passed to GetMethodID below, or the lookup fails.
		/// </summary>
		[Register ("computeHeaderOffset", "(ILcom/zenrirel/superslim/SectionData;Lcom/zenrirel/superslim/LayoutState;)I", "GetComputeHeaderOffset_ILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_Handler")]
		public override unsafe int ComputeHeaderOffset (int p0, global::Com.Zenrirel.Superslim.SectionData p1, global::Com.Zenrirel.Superslim.LayoutState p2)
		{
			if (id_computeHeaderOffset_ILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ == IntPtr.Zero)
				id_computeHeaderOffset_ILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ = JNIEnv.GetMethodID (class_ref, "computeHeaderOffset", "(ILcom/zenrirel/superslim/SectionData;Lcom/zenrirel/superslim/LayoutState;)I");
			// The arguments are packed into JValues in Java parameter order, and the Java method's
			// int result is returned as it is.
			return JNIEnv.CallIntMethod (Handle, id_computeHeaderOffset_ILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_, new JValue (p0), new JValue (p1), new JValue (p2));
		}

		/// <summary>
		/// The same four-member pattern, for fillToEnd: three ints, then SectionData and
		/// LayoutState, returning int.
		/// </summary>
		static Delegate cb_fillToEnd_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
#pragma warning disable 649
		static IntPtr id_fillToEnd_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
#pragma warning restore 649

		static Delegate GetFillToEnd_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_Handler ()
		{
			// Func<IntPtr, IntPtr, int, int, int, IntPtr, IntPtr, int> traces as environment,
			// this, the ints p0 to p2, the object references p3 and p4, and the int return.
			if (cb_fillToEnd_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ == null)
				cb_fillToEnd_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, IntPtr, IntPtr, int>) n_FillToEnd_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_);
			return cb_fillToEnd_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
		}

		/// <summary>
		/// p3 and p4 arrive as raw references and become SectionData and LayoutState wrappers
		/// before FillToEnd is called; the three ints pass through unchanged.
		/// </summary>
		static int n_FillToEnd_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, IntPtr native_p3, IntPtr native_p4)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LinearSLM> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p3 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionData> (native_p3, JniHandleOwnership.DoNotTransfer);
			var p4 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LayoutState> (native_p4, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.FillToEnd (p0, p1, p2, p3, p4);
			return __ret;
		}

		[Register ("fillToEnd", "(IIILcom/zenrirel/superslim/SectionData;Lcom/zenrirel/superslim/LayoutState;)I", "GetFillToEnd_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_Handler")]
		public override unsafe int FillToEnd (int p0, int p1, int p2, global::Com.Zenrirel.Superslim.SectionData p3, global::Com.Zenrirel.Superslim.LayoutState p4)
		{
			if (id_fillToEnd_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ == IntPtr.Zero)
				id_fillToEnd_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ = JNIEnv.GetMethodID (class_ref, "fillToEnd", "(IIILcom/zenrirel/superslim/SectionData;Lcom/zenrirel/superslim/LayoutState;)I");
			// Five JValues for the five Java parameters; their order must stay p0 to p4 to match
			// the descriptor.
			return JNIEnv.CallIntMethod (Handle, id_fillToEnd_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4));
		}

		/// <summary>
		/// fillToStart has the same parameter shape as fillToEnd; only the Java name differs, so
		/// its delegate and method ID are separate statics.
		/// </summary>
		static Delegate cb_fillToStart_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
#pragma warning disable 649
		static IntPtr id_fillToStart_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
#pragma warning restore 649

		static Delegate GetFillToStart_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_Handler ()
		{
			if (cb_fillToStart_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ == null)
				cb_fillToStart_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, IntPtr, IntPtr, int>) n_FillToStart_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_);
			return cb_fillToStart_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
		}

		/// <summary>
		/// The same conversion as for fillToEnd, ending in the virtual FillToStart.
		/// </summary>
		static int n_FillToStart_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, IntPtr native_p3, IntPtr native_p4)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LinearSLM> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p3 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionData> (native_p3, JniHandleOwnership.DoNotTransfer);
			var p4 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LayoutState> (native_p4, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.FillToStart (p0, p1, p2, p3, p4);
			return __ret;
		}

		[Register ("fillToStart", "(IIILcom/zenrirel/superslim/SectionData;Lcom/zenrirel/superslim/LayoutState;)I", "GetFillToStart_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_Handler")]
		public override unsafe int FillToStart (int p0, int p1, int p2, global::Com.Zenrirel.Superslim.SectionData p3, global::Com.Zenrirel.Superslim.LayoutState p4)
		{
			// Resolved on this method's own first call, whether or not fillToEnd has been called
			// before.
			if (id_fillToStart_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ == IntPtr.Zero)
				id_fillToStart_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ = JNIEnv.GetMethodID (class_ref, "fillToStart", "(IIILcom/zenrirel/superslim/SectionData;Lcom/zenrirel/superslim/LayoutState;)I");
			return JNIEnv.CallIntMethod (Handle, id_fillToStart_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4));
		}

		/// <summary>
		/// The pattern for finishFillToEnd, whose parameters are an int, an Android View,
		/// SectionData and LayoutState.
		/// </summary>
		static Delegate cb_finishFillToEnd_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
#pragma warning disable 649
		static IntPtr id_finishFillToEnd_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
#pragma warning restore 649

		static Delegate GetFinishFillToEnd_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_Handler ()
		{
			if (cb_finishFillToEnd_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ == null)
				cb_finishFillToEnd_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr, int>) n_FinishFillToEnd_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_);
			return cb_finishFillToEnd_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
		}

		/// <summary>
		/// The View argument gets a managed Android.Views.View wrapper like the other object
		/// arguments, again without taking over the reference.
		/// </summary>
		static int n_FinishFillToEnd_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LinearSLM> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionData> (native_p2, JniHandleOwnership.DoNotTransfer);
			var p3 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LayoutState> (native_p3, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.FinishFillToEnd (p0, p1, p2, p3);
			return __ret;
		}

		[Register ("finishFillToEnd", "(ILandroid/view/View;Lcom/zenrirel/superslim/SectionData;Lcom/zenrirel/superslim/LayoutState;)I", "GetFinishFillToEnd_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_Handler")]
		public override unsafe int FinishFillToEnd (int p0, global::Android.Views.View p1, global::Com.Zenrirel.Superslim.SectionData p2, global::Com.Zenrirel.Superslim.LayoutState p3)
		{
			if (id_finishFillToEnd_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ == IntPtr.Zero)
				id_finishFillToEnd_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ = JNIEnv.GetMethodID (class_ref, "finishFillToEnd", "(ILandroid/view/View;Lcom/zenrirel/superslim/SectionData;Lcom/zenrirel/superslim/LayoutState;)I");
			return JNIEnv.CallIntMethod (Handle, id_finishFillToEnd_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3));
		}

		/// <summary>
		/// finishFillToStart has the same parameters and return as finishFillToEnd, with its own
		/// delegate and method ID.
		/// </summary>
		static Delegate cb_finishFillToStart_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
#pragma warning disable 649
		static IntPtr id_finishFillToStart_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
#pragma warning restore 649

		static Delegate GetFinishFillToStart_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_Handler ()
		{
			if (cb_finishFillToStart_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ == null)
				cb_finishFillToStart_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr, int>) n_FinishFillToStart_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_);
			return cb_finishFillToStart_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
		}

		/// <summary>
		/// Converts the View, SectionData and LayoutState references, then calls the virtual
		/// FinishFillToStart.
		/// </summary>
		static int n_FinishFillToStart_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LinearSLM> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p1 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionData> (native_p2, JniHandleOwnership.DoNotTransfer);
			var p3 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LayoutState> (native_p3, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.FinishFillToStart (p0, p1, p2, p3);
			return __ret;
		}

		[Register ("finishFillToStart", "(ILandroid/view/View;Lcom/zenrirel/superslim/SectionData;Lcom/zenrirel/superslim/LayoutState;)I", "GetFinishFillToStart_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_Handler")]
		public override unsafe int FinishFillToStart (int p0, global::Android.Views.View p1, global::Com.Zenrirel.Superslim.SectionData p2, global::Com.Zenrirel.Superslim.LayoutState p3)
		{
			// Looked up against class_ref, so the ID belongs to finishFillToStart as the Java
			// LinearSLM class resolves it.
			if (id_finishFillToStart_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ == IntPtr.Zero)
				id_finishFillToStart_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ = JNIEnv.GetMethodID (class_ref, "finishFillToStart", "(ILandroid/view/View;Lcom/zenrirel/superslim/SectionData;Lcom/zenrirel/superslim/LayoutState;)I");
			// The int from the Java method comes back unchanged.
			return JNIEnv.CallIntMethod (Handle, id_finishFillToStart_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3));
		}

	}
}
