/*
 * Exposes a Java grid section layout manager, and the layout parameters nested in it, to managed
 * code through JNI. Each Java method has a cached method ID for calls from managed code into Java.
 * It also has a connector delegate, built when first requested, that routes Java calls back into a
 * managed override. The Register attributes link the Java name, its JNI signature and the
 * connector handler's name. Class references and method and field IDs are kept in static fields,
 * resolved on first use and shared by every instance. ThresholdClass and ThresholdType tell the
 * runtime base which Java class and managed type each wrapper stands for.
 */
using System;
using Android.Runtime;

namespace Com.Zenrirel.Superslim {
	[global::Android.Runtime.Register ("com/zenrirel/superslim/GridSLM", DoNotGenerateAcw=true)]
	public partial class GridSLM : global::Com.Zenrirel.Superslim.SectionLayoutManager {

		// Metadata.xml XPath class reference: path="/api/package[@name='com.zenrirel.superslim']/class[@name='GridSLM']"
		[Register ("ID")]
		public static int Id {
			// Reads the Java class's static int field through JNI. The field ID is looked up once
			// by name and the descriptor "I" (int), then reused from ID_jfieldId. The value lives
			// only on the Java side, so each read sees the current Java value, including writes
			// made from Java code.
			get {
				if (ID_jfieldId == IntPtr.Zero)
					ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ID", "I");
				return JNIEnv.GetStaticIntField (class_ref, ID_jfieldId);
			}
			// Writes directly to the Java static field, so the new value is visible to all Java
			// readers and not held in this wrapper. The setter shares the cached field ID with the
			// getter, so whichever accessor runs first does the lookup.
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
		/// IntPtr.Zero means not yet resolved; both accessors test for Zero before they use the ID.
		/// </summary>
		static IntPtr ID_jfieldId;

		internal static IntPtr java_class_handle;
		/// <summary>
		/// JNIEnv.FindClass with a ref handle resolves the class the first time and stores the
		/// reference in java_class_handle; later calls return the stored handle. Every method and
		/// field lookup in this type starts from this reference, so the Java class must be loadable
		/// when any member is first used.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/zenrirel/superslim/GridSLM", ref java_class_handle);
			}
		}

		/// <summary>
		/// The base uses this pair to tell an object of exactly this type from a managed subclass
		/// of it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (GridSLM); }
		}

		/// <summary>
		/// Wraps an existing Java object. transfer says whether this wrapper takes over the given
		/// JNI reference or leaves it with the caller. The runtime calls this when it needs a
		/// managed object for a Java instance that was not created here.
		/// </summary>
		protected GridSLM (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lcom_zenrirel_superslim_LayoutManager_Landroid_content_Context_;

		/// <summary>
		/// Each bound Java method has this pair: a connector delegate for calls coming from Java
		/// and a method ID for calls going to Java. Both start empty and are filled on first use.
		/// </summary>
		static Delegate cb_computeHeaderOffset_ILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
		static IntPtr id_computeHeaderOffset_ILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate that the runtime registers as the native body of
		/// computeHeaderOffset when a managed subclass overrides it; the Register attribute on the
		/// method names this handler. JNINativeWrapper.CreateDelegate wraps the static n_ method so
		/// that managed exceptions are handled at the JNI boundary. The Func shape is JNI
		/// environment, this, int, SectionData handle, LayoutState handle, returning int.
		/// </summary>
		static Delegate GetComputeHeaderOffset_ILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_Handler ()
		{
			if (cb_computeHeaderOffset_ILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ == null)
				cb_computeHeaderOffset_ILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr, int>) n_ComputeHeaderOffset_ILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_);
			return cb_computeHeaderOffset_ILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
		}

		/// <summary>
		/// Entry point for calls from Java. It turns the raw this and argument handles into managed
		/// wrappers, then calls the virtual ComputeHeaderOffset so a managed override runs.
		/// DoNotTransfer leaves each JNI reference with the caller, so the wrappers do not release
		/// it. The int passes through unchanged, and the int result goes straight back to Java.
		/// </summary>
		static int n_ComputeHeaderOffset_ILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Zenrirel.Superslim.GridSLM __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.GridSLM> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Zenrirel.Superslim.SectionData p1 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionData> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Zenrirel.Superslim.LayoutState p2 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LayoutState> (native_p2, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ComputeHeaderOffset (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The signature reads as: I (int), then a SectionData object, then a LayoutState object,
		/// returning I (int). It must match the Java method exactly, or GetMethodID finds nothing.
		/// </summary>
		[Register ("computeHeaderOffset", "(ILcom/zenrirel/superslim/SectionData;Lcom/zenrirel/superslim/LayoutState;)I", "GetComputeHeaderOffset_ILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_Handler")]
		public override unsafe int ComputeHeaderOffset (int p0, global::Com.Zenrirel.Superslim.SectionData p1, global::Com.Zenrirel.Superslim.LayoutState p2)
		{
			// Looks up the ID on the first call, then makes a virtual Java call on Handle. Each
			// object argument travels as its Java reference inside a JValue, and the Java int is
			// returned unchanged.
			if (id_computeHeaderOffset_ILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ == IntPtr.Zero)
				id_computeHeaderOffset_ILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ = JNIEnv.GetMethodID (class_ref, "computeHeaderOffset", "(ILcom/zenrirel/superslim/SectionData;Lcom/zenrirel/superslim/LayoutState;)I");
			return JNIEnv.CallIntMethod (Handle, id_computeHeaderOffset_ILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_, new JValue (p0), new JValue (p1), new JValue (p2));
		}

		static Delegate cb_fillRow_IILcom_zenrirel_superslim_LayoutManager_Direction_ZLcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
		static IntPtr id_fillRow_IILcom_zenrirel_superslim_LayoutManager_Direction_ZLcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy pattern as above. The Func has nine type arguments: environment, this, int,
		/// int, Direction handle, bool, SectionData handle, LayoutState handle, and the int result.
		/// </summary>
		static Delegate GetFillRow_IILcom_zenrirel_superslim_LayoutManager_Direction_ZLcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_Handler ()
		{
			if (cb_fillRow_IILcom_zenrirel_superslim_LayoutManager_Direction_ZLcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ == null)
				cb_fillRow_IILcom_zenrirel_superslim_LayoutManager_Direction_ZLcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, IntPtr, bool, IntPtr, IntPtr, int>) n_FillRow_IILcom_zenrirel_superslim_LayoutManager_Direction_ZLcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_);
			return cb_fillRow_IILcom_zenrirel_superslim_LayoutManager_Direction_ZLcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
		}

		/// <summary>
		/// Three of the six arguments are object handles that need wrapping. The two ints and the
		/// bool come across already converted to their managed types.
		/// </summary>
		static int n_FillRow_IILcom_zenrirel_superslim_LayoutManager_Direction_ZLcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, IntPtr native_p2, bool p3, IntPtr native_p4, IntPtr native_p5)
		{
			global::Com.Zenrirel.Superslim.GridSLM __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.GridSLM> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Direction is a Java inner type, written LayoutManager$Direction in the JNI
			// signature; it is wrapped the same way as any other Java object.
			global::Com.Zenrirel.Superslim.LayoutManager.Direction p2 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LayoutManager.Direction> (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Com.Zenrirel.Superslim.SectionData p4 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionData> (native_p4, JniHandleOwnership.DoNotTransfer);
			global::Com.Zenrirel.Superslim.LayoutState p5 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LayoutState> (native_p5, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.FillRow (p0, p1, p2, p3, p4, p5);
			return __ret;
		}
#pragma warning restore 0169

		[Register ("fillRow", "(IILcom/zenrirel/superslim/LayoutManager$Direction;ZLcom/zenrirel/superslim/SectionData;Lcom/zenrirel/superslim/LayoutState;)I", "GetFillRow_IILcom_zenrirel_superslim_LayoutManager_Direction_ZLcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_Handler")]
		public virtual unsafe int FillRow (int p0, int p1, global::Com.Zenrirel.Superslim.LayoutManager.Direction p2, bool p3, global::Com.Zenrirel.Superslim.SectionData p4, global::Com.Zenrirel.Superslim.LayoutState p5)
		{
			if (id_fillRow_IILcom_zenrirel_superslim_LayoutManager_Direction_ZLcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ == IntPtr.Zero)
				id_fillRow_IILcom_zenrirel_superslim_LayoutManager_Direction_ZLcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ = JNIEnv.GetMethodID (class_ref, "fillRow", "(IILcom/zenrirel/superslim/LayoutManager$Direction;ZLcom/zenrirel/superslim/SectionData;Lcom/zenrirel/superslim/LayoutState;)I");
			// The JValue arguments must follow the signature's order; if two were swapped, Java
			// would receive values of the wrong type.
			return JNIEnv.CallIntMethod (Handle, id_fillRow_IILcom_zenrirel_superslim_LayoutManager_Direction_ZLcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4), new JValue (p5));
		}

		/// <summary>
		/// FillToEnd and FillToStart have the same JNI shape (three ints, a SectionData and a
		/// LayoutState, returning int). They still need separate IDs and connectors, because JNI
		/// method IDs are resolved by name as well as signature.
		/// </summary>
		static Delegate cb_fillToEnd_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
		static IntPtr id_fillToEnd_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
#pragma warning disable 0169
		static Delegate GetFillToEnd_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_Handler ()
		{
			if (cb_fillToEnd_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ == null)
				cb_fillToEnd_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, IntPtr, IntPtr, int>) n_FillToEnd_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_);
			return cb_fillToEnd_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
		}

		/// <summary>
		/// Wraps the SectionData and LayoutState handles, forwards the three ints unchanged, and
		/// returns the managed result to the Java caller.
		/// </summary>
		static int n_FillToEnd_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, IntPtr native_p3, IntPtr native_p4)
		{
			global::Com.Zenrirel.Superslim.GridSLM __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.GridSLM> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Zenrirel.Superslim.SectionData p3 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionData> (native_p3, JniHandleOwnership.DoNotTransfer);
			global::Com.Zenrirel.Superslim.LayoutState p4 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LayoutState> (native_p4, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.FillToEnd (p0, p1, p2, p3, p4);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java method virtually, so if the Java object's class overrides fillToEnd, that
		/// override runs.
		/// </summary>
		[Register ("fillToEnd", "(IIILcom/zenrirel/superslim/SectionData;Lcom/zenrirel/superslim/LayoutState;)I", "GetFillToEnd_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_Handler")]
		public override unsafe int FillToEnd (int p0, int p1, int p2, global::Com.Zenrirel.Superslim.SectionData p3, global::Com.Zenrirel.Superslim.LayoutState p4)
		{
			if (id_fillToEnd_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ == IntPtr.Zero)
				id_fillToEnd_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ = JNIEnv.GetMethodID (class_ref, "fillToEnd", "(IIILcom/zenrirel/superslim/SectionData;Lcom/zenrirel/superslim/LayoutState;)I");
			return JNIEnv.CallIntMethod (Handle, id_fillToEnd_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4));
		}

		static Delegate cb_fillToStart_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
		static IntPtr id_fillToStart_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
#pragma warning disable 0169
		/// <summary>
		/// The connector for fillToStart; its delegate shape is the same as the one for fillToEnd.
		/// </summary>
		static Delegate GetFillToStart_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_Handler ()
		{
			if (cb_fillToStart_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ == null)
				cb_fillToStart_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, int, IntPtr, IntPtr, int>) n_FillToStart_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_);
			return cb_fillToStart_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
		}

		/// <summary>
		/// Mirrors the FillToEnd entry point: the same wrapping and the same argument order, sent
		/// to FillToStart.
		/// </summary>
		static int n_FillToStart_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, IntPtr native_p3, IntPtr native_p4)
		{
			global::Com.Zenrirel.Superslim.GridSLM __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.GridSLM> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Zenrirel.Superslim.SectionData p3 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionData> (native_p3, JniHandleOwnership.DoNotTransfer);
			global::Com.Zenrirel.Superslim.LayoutState p4 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LayoutState> (native_p4, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.FillToStart (p0, p1, p2, p3, p4);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Signature (IIILcom/.../SectionData;Lcom/.../LayoutState;)I: three ints, then two
		/// objects, returning int.
		/// </summary>
		[Register ("fillToStart", "(IIILcom/zenrirel/superslim/SectionData;Lcom/zenrirel/superslim/LayoutState;)I", "GetFillToStart_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_Handler")]
		public override unsafe int FillToStart (int p0, int p1, int p2, global::Com.Zenrirel.Superslim.SectionData p3, global::Com.Zenrirel.Superslim.LayoutState p4)
		{
			if (id_fillToStart_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ == IntPtr.Zero)
				id_fillToStart_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ = JNIEnv.GetMethodID (class_ref, "fillToStart", "(IIILcom/zenrirel/superslim/SectionData;Lcom/zenrirel/superslim/LayoutState;)I");
			return JNIEnv.CallIntMethod (Handle, id_fillToStart_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4));
		}

		static Delegate cb_finishFillToEnd_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
		static IntPtr id_finishFillToEnd_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
#pragma warning disable 0169
		/// <summary>
		/// The connector's Func takes one int and three object handles (View, SectionData,
		/// LayoutState) and returns int.
		/// </summary>
		static Delegate GetFinishFillToEnd_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_Handler ()
		{
			if (cb_finishFillToEnd_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ == null)
				cb_finishFillToEnd_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr, int>) n_FinishFillToEnd_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_);
			return cb_finishFillToEnd_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
		}

		static int n_FinishFillToEnd_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Zenrirel.Superslim.GridSLM __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.GridSLM> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The View argument is wrapped as the general Android View type. GetObject returns the
			// wrapper already mapped to that handle, or creates one.
			global::Android.Views.View p1 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Zenrirel.Superslim.SectionData p2 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionData> (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Com.Zenrirel.Superslim.LayoutState p3 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LayoutState> (native_p3, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.FinishFillToEnd (p0, p1, p2, p3);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The L...; entries in the signature name each object type in full. android/view/View here
		/// must match the Java parameter type exactly, not a subclass of it.
		/// </summary>
		[Register ("finishFillToEnd", "(ILandroid/view/View;Lcom/zenrirel/superslim/SectionData;Lcom/zenrirel/superslim/LayoutState;)I", "GetFinishFillToEnd_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_Handler")]
		public override unsafe int FinishFillToEnd (int p0, global::Android.Views.View p1, global::Com.Zenrirel.Superslim.SectionData p2, global::Com.Zenrirel.Superslim.LayoutState p3)
		{
			if (id_finishFillToEnd_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ == IntPtr.Zero)
				id_finishFillToEnd_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ = JNIEnv.GetMethodID (class_ref, "finishFillToEnd", "(ILandroid/view/View;Lcom/zenrirel/superslim/SectionData;Lcom/zenrirel/superslim/LayoutState;)I");
			return JNIEnv.CallIntMethod (Handle, id_finishFillToEnd_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3));
		}

		static Delegate cb_finishFillToStart_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
		static IntPtr id_finishFillToStart_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
#pragma warning disable 0169
		/// <summary>
		/// The connector for finishFillToStart; it has the same delegate shape as
		/// finishFillToEnd's.
		/// </summary>
		static Delegate GetFinishFillToStart_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_Handler ()
		{
			if (cb_finishFillToStart_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ == null)
				cb_finishFillToStart_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr, IntPtr, int>) n_FinishFillToStart_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_);
			return cb_finishFillToStart_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
		}

		/// <summary>
		/// Converts the View, SectionData and LayoutState handles before calling the managed
		/// FinishFillToStart. The int p0 is passed through unchanged.
		/// </summary>
		static int n_FinishFillToStart_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Zenrirel.Superslim.GridSLM __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.GridSLM> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p1 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Zenrirel.Superslim.SectionData p2 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionData> (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Com.Zenrirel.Superslim.LayoutState p3 = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.LayoutState> (native_p3, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.FinishFillToStart (p0, p1, p2, p3);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Shares the finishFillToEnd signature; only the Java method name differs.
		/// </summary>
		[Register ("finishFillToStart", "(ILandroid/view/View;Lcom/zenrirel/superslim/SectionData;Lcom/zenrirel/superslim/LayoutState;)I", "GetFinishFillToStart_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_Handler")]
		public override unsafe int FinishFillToStart (int p0, global::Android.Views.View p1, global::Com.Zenrirel.Superslim.SectionData p2, global::Com.Zenrirel.Superslim.LayoutState p3)
		{
			if (id_finishFillToStart_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ == IntPtr.Zero)
				id_finishFillToStart_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ = JNIEnv.GetMethodID (class_ref, "finishFillToStart", "(ILandroid/view/View;Lcom/zenrirel/superslim/SectionData;Lcom/zenrirel/superslim/LayoutState;)I");
			return JNIEnv.CallIntMethod (Handle, id_finishFillToStart_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3));
		}

		static Delegate cb_setColumnWidth_I;
		static IntPtr id_setColumnWidth_I;
#pragma warning disable 0169
		/// <summary>
		/// A void Java method, so the connector uses an Action instead of a Func, and there is no
		/// return value to carry back.
		/// </summary>
		static Delegate GetSetColumnWidth_IHandler ()
		{
			if (cb_setColumnWidth_I == null)
				cb_setColumnWidth_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetColumnWidth_I);
			return cb_setColumnWidth_I;
		}

		/// <summary>
		/// Forwards the int from Java to the managed SetColumnWidth, so a managed override receives
		/// Java's calls as well.
		/// </summary>
		static void n_SetColumnWidth_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Zenrirel.Superslim.GridSLM __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.GridSLM> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetColumnWidth (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// The trailing V in (I)V marks a void return, which is why CallVoidMethod is used below.
		/// </summary>
		[Register ("setColumnWidth", "(I)V", "GetSetColumnWidth_IHandler")]
		public virtual unsafe void SetColumnWidth (int p0)
		{
			if (id_setColumnWidth_I == IntPtr.Zero)
				id_setColumnWidth_I = JNIEnv.GetMethodID (class_ref, "setColumnWidth", "(I)V");
			// Returns nothing; whatever the Java side does with the width is not visible here.
			JNIEnv.CallVoidMethod (Handle, id_setColumnWidth_I, new JValue (p0));
		}

		static IntPtr id_setNumColumns_I;

		static Delegate cb_setNumColumns_I;
#pragma warning disable 0169
		/// <summary>
		/// The connector for setNumColumns, with the same Action shape as setColumnWidth.
		/// </summary>
		static Delegate GetSetNumColumns_IHandler ()
		{
			if (cb_setNumColumns_I == null)
				cb_setNumColumns_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetNumColumns_I);
			return cb_setNumColumns_I;
		}

		/// <summary>
		/// Forwards the column count from Java to the managed SetNumColumns.
		/// </summary>
		static void n_SetNumColumns_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Zenrirel.Superslim.GridSLM __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.GridSLM> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetNumColumns (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Takes one int and returns void, like SetColumnWidth; the two methods have separate
		/// cached IDs.
		/// </summary>
		[Register ("setNumColumns", "(I)V", "GetSetNumColumns_IHandler")]
		public virtual unsafe void SetNumColumns (int p0)
		{
			if (id_setNumColumns_I == IntPtr.Zero)
				id_setNumColumns_I = JNIEnv.GetMethodID (class_ref, "setNumColumns", "(I)V");
			JNIEnv.CallVoidMethod (Handle, id_setNumColumns_I, new JValue (p0));
		}

		/// <summary>
		/// Binds the nested Java class GridSLM$LayoutParams, which extends the layout manager's own
		/// parameters type with a column width and a column count, exposed as properties. Its
		/// static IDs and connectors are its own, separate from the outer class's members of the
		/// same name.
		/// </summary>
		[global::Android.Runtime.Register ("com/zenrirel/superslim/GridSLM$LayoutParams", DoNotGenerateAcw=true)]
		public class LayoutParams : global::Com.Zenrirel.Superslim.LayoutManager.LayoutParams {


			// Metadata.xml XPath class reference: path="/api/package[@name='com.zenrirel.superslim']/class[@name='GridSLM.LayoutParams']"
			internal new static IntPtr java_class_handle;
			/// <summary>
			/// new hides the inherited class reference, so every ID lookup in this type resolves
			/// against GridSLM$LayoutParams; $ marks a nested class in a JNI name.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/zenrirel/superslim/GridSLM$LayoutParams", ref java_class_handle);
				}
			}

			/// <summary>
			/// Used by the property accessors below to decide between a virtual and a nonvirtual
			/// Java call.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (LayoutParams); }
			}

			/// <summary>
			/// Wraps an existing Java layout-parameters object, with the same ownership rules as
			/// the outer constructor.
			/// </summary>
			protected LayoutParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static Delegate cb_getColumnWidth;
#pragma warning disable 0169
			/// <summary>
			/// Builds, once, the connector that lets Java's getColumnWidth reach the managed
			/// property getter.
			/// </summary>
			static Delegate GetGetColumnWidthHandler ()
			{
				if (cb_getColumnWidth == null)
					cb_getColumnWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetColumnWidth);
				return cb_getColumnWidth;
			}

			/// <summary>
			/// Reads through the managed ColumnWidth property, so a subclass that overrides the
			/// getter answers Java's getColumnWidth.
			/// </summary>
			static int n_GetColumnWidth (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Zenrirel.Superslim.GridSLM.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.GridSLM.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.ColumnWidth;
			}

			/// <summary>
			/// A separate field from the outer class's cb_setColumnWidth_I. Each nested type has
			/// its own statics, so the two names do not collide.
			/// </summary>
			static Delegate cb_setColumnWidth_I;
			static Delegate GetSetColumnWidth_IHandler ()
			{
				if (cb_setColumnWidth_I == null)
					cb_setColumnWidth_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetColumnWidth_I);
				return cb_setColumnWidth_I;
			}

			/// <summary>
			/// Assigns through the property, so an overriding setter sees writes that come from
			/// Java.
			/// </summary>
			static void n_SetColumnWidth_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Zenrirel.Superslim.GridSLM.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.GridSLM.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.ColumnWidth = p0;
			}
#pragma warning restore 0169

			static IntPtr id_getColumnWidth;
			static IntPtr id_setColumnWidth_I;
			/// <summary>
			/// Both accessors call into Java, and the value is never stored in managed code.
			/// </summary>
			public virtual unsafe int ColumnWidth {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.zenrirel.superslim']/class[@name='GridSLM.LayoutParams']/method[@name='getColumnWidth' and count(parameter)=0]"
				[Register ("getColumnWidth", "()I", "GetGetColumnWidthHandler")]
				get {
					if (id_getColumnWidth == IntPtr.Zero)
						id_getColumnWidth = JNIEnv.GetMethodID (class_ref, "getColumnWidth", "()I");
					try {

						// If this object is exactly LayoutParams, a normal virtual Java call is
						// made. For a managed subclass, the Java object's getColumnWidth may lead
						// back into the managed override. The nonvirtual call on ThresholdClass
						// runs the Java base implementation instead, which is what a base call
						// from an override needs. On that path the method ID is looked up again on
						// every call instead of being cached.
						if (((object) this).GetType () == ThresholdType)
							return JNIEnv.CallIntMethod  (Handle, id_getColumnWidth);
						else
							return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getColumnWidth", "()I"));
					} finally {
					}
				}
				[Register ("setColumnWidth", "(I)V", "GetSetColumnWidth_IHandler")]
				set {
					if (id_setColumnWidth_I == IntPtr.Zero)
						id_setColumnWidth_I = JNIEnv.GetMethodID (class_ref, "setColumnWidth", "(I)V");
					try {

						// Same split as the getter: a virtual call for the exact type, and a
						// nonvirtual call to the Java base implementation for managed subclasses.
						if (((object) this).GetType () == ThresholdType)
							JNIEnv.CallVoidMethod  (Handle, id_setColumnWidth_I, new JValue (value));
						else
							JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setColumnWidth", "(I)V"), new JValue (value));
					} finally {
					}
				}
			}

			static Delegate cb_getNumColumns;
#pragma warning disable 0169
			/// <summary>
			/// Connector for Java's getNumColumns; it is created on the first request and reused
			/// afterwards.
			/// </summary>
			static Delegate GetGetNumColumnsHandler ()
			{
				if (cb_getNumColumns == null)
					cb_getNumColumns = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetNumColumns);
				return cb_getNumColumns;
			}

			/// <summary>
			/// Returns the managed NumColumns value to Java, which runs any managed override of the
			/// getter.
			/// </summary>
			static int n_GetNumColumns (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Zenrirel.Superslim.GridSLM.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.GridSLM.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.NumColumns;
			}
#pragma warning restore 0169

			static Delegate cb_setNumColumns_I;
#pragma warning disable 0169
			static Delegate GetSetNumColumns_IHandler ()
			{
				if (cb_setNumColumns_I == null)
					cb_setNumColumns_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetNumColumns_I);
				return cb_setNumColumns_I;
			}

			/// <summary>
			/// Routes Java's setNumColumns through the managed property setter.
			/// </summary>
			static void n_SetNumColumns_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Zenrirel.Superslim.GridSLM.LayoutParams __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.GridSLM.LayoutParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.NumColumns = p0;
			}
#pragma warning restore 0169

			static IntPtr id_getNumColumns;
			static IntPtr id_setNumColumns_I;
			/// <summary>
			/// Same pattern as ColumnWidth: cached IDs for the exact type, and a nonvirtual Java
			/// call when the runtime type is a subclass.
			/// </summary>
			public virtual unsafe int NumColumns {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.zenrirel.superslim']/class[@name='GridSLM.LayoutParams']/method[@name='getNumColumns' and count(parameter)=0]"
				[Register ("getNumColumns", "()I", "GetGetNumColumnsHandler")]
				get {
					if (id_getNumColumns == IntPtr.Zero)
						id_getNumColumns = JNIEnv.GetMethodID (class_ref, "getNumColumns", "()I");
					try {

						// The test compares the runtime type with ThresholdType, so any managed
						// subclass, even one that does not override this property, takes the
						// nonvirtual branch.
						if (((object) this).GetType () == ThresholdType)
							return JNIEnv.CallIntMethod  (Handle, id_getNumColumns);
						else
							return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNumColumns", "()I"));
					} finally {
					}
				}
				[Register ("setNumColumns", "(I)V", "GetSetNumColumns_IHandler")]
				set {
					if (id_setNumColumns_I == IntPtr.Zero)
						id_setNumColumns_I = JNIEnv.GetMethodID (class_ref, "setNumColumns", "(I)V");
					try {

						// For the exact type, value is passed in a single JValue to the cached
						// setter ID; subclasses go through the uncached nonvirtual lookup.
						if (((object) this).GetType () == ThresholdType)
							JNIEnv.CallVoidMethod  (Handle, id_setNumColumns_I, new JValue (value));
						else
							JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setNumColumns", "(I)V"), new JValue (value));
					} finally {
					}
				}
			}

			static IntPtr id_ctor_Landroid_view_ViewGroup_LayoutParams_;
			static IntPtr id_ctor_Landroid_view_ViewGroup_MarginLayoutParams_;
			static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
			static IntPtr id_ctor_II;
			static IntPtr id_from_Landroid_view_ViewGroup_LayoutParams_;

		}
	}
}
