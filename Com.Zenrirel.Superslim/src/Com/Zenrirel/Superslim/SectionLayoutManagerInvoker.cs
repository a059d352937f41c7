/*
 * Wraps a Java object of the abstract SectionLayoutManager class so managed code can call its five
 * int-returning layout methods. The runtime builds an instance from an existing JNI handle through
 * the constructor. On first use, each override looks up its Java method ID and stores it in a
 * static field shared by all instances. It then calls the Java method on Handle through
 * JNIEnv.CallIntMethod, wrapping each argument in a JValue. Nothing is computed here: every result
 * comes straight from the Java side.
 */
using System;
using Android.Runtime;

namespace Com.Zenrirel.Superslim {
	/// <summary>
	/// DoNotGenerateAcw stops a Java callable wrapper from being made for this type, so the
	/// registered name refers to the existing Java class rather than a new subclass.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/zenrirel/superslim/SectionLayoutManager", DoNotGenerateAcw=true)]
	internal class SectionLayoutManagerInvoker : SectionLayoutManager {
		

		/// <summary>
		/// Adopts a Java object already referenced by handle; transfer tells the base whether to
		/// take over a local or global reference or to leave the caller's reference alone.
		/// </summary>
		public SectionLayoutManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Reports the invoker type itself to the base binding as its threshold type.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (SectionLayoutManagerInvoker); }
		}
	
		
		/// <summary>
		/// Each field caches one method ID. It starts as IntPtr.Zero, is filled by the first call
		/// to its method, and is then reused by every instance, since a JNI method ID stays valid
		/// while its class is loaded.
		/// </summary>
		static IntPtr id_computeHeaderOffset_ILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
		static IntPtr id_fillToEnd_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
		static IntPtr id_fillToStart_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
		static IntPtr id_finishFillToEnd_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
		static IntPtr id_finishFillToStart_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;

		/// <summary>
		/// The attribute pairs the Java name and JNI signature (int, SectionData, LayoutState,
		/// returning int) with the name of a connector handler method.
		/// </summary>
		[Register ("computeHeaderOffset", "(ILcom/zenrirel/superslim/SectionData;Lcom/zenrirel/superslim/LayoutState;)I", "GetComputeHeaderOffset_ILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_Handler")]
		public override unsafe int ComputeHeaderOffset (int p0, global::Com.Zenrirel.Superslim.SectionData p1, global::Com.Zenrirel.Superslim.LayoutState p2)
		{
			// Zero means the ID has not been looked up yet, so GetMethodID resolves it once on the
			// class reference; the signature string must match the Java declaration exactly for
			// the lookup to succeed.
			if (id_computeHeaderOffset_ILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ == IntPtr.Zero)
				id_computeHeaderOffset_ILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ = JNIEnv.GetMethodID (class_ref, "computeHeaderOffset", "(ILcom/zenrirel/superslim/SectionData;Lcom/zenrirel/superslim/LayoutState;)I");
			// Arguments go to Java in declaration order as JValues, with the object arguments
			// passed by their JNI handles, and the Java int result is returned unchanged.
			return JNIEnv.CallIntMethod (Handle, id_computeHeaderOffset_ILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_, new JValue (p0), new JValue (p1), new JValue (p2));
		}

		[Register ("fillToEnd", "(IIILcom/zenrirel/superslim/SectionData;Lcom/zenrirel/superslim/LayoutState;)I", "GetFillToEnd_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_Handler")]
		public override unsafe int FillToEnd (int p0, int p1, int p2, global::Com.Zenrirel.Superslim.SectionData p3, global::Com.Zenrirel.Superslim.LayoutState p4)
		{
			// Same lazy lookup as ComputeHeaderOffset, keyed on the signature with three ints
			// before SectionData and LayoutState.
			if (id_fillToEnd_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ == IntPtr.Zero)
				id_fillToEnd_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ = JNIEnv.GetMethodID (class_ref, "fillToEnd", "(IIILcom/zenrirel/superslim/SectionData;Lcom/zenrirel/superslim/LayoutState;)I");
			return JNIEnv.CallIntMethod (Handle, id_fillToEnd_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4));
		}

		[Register ("fillToStart", "(IIILcom/zenrirel/superslim/SectionData;Lcom/zenrirel/superslim/LayoutState;)I", "GetFillToStart_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_Handler")]
		public override unsafe int FillToStart (int p0, int p1, int p2, global::Com.Zenrirel.Superslim.SectionData p3, global::Com.Zenrirel.Superslim.LayoutState p4)
		{
			// Same lazy lookup and call pattern as FillToEnd, bound to the Java fillToStart
			// method.
			if (id_fillToStart_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ == IntPtr.Zero)
				id_fillToStart_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ = JNIEnv.GetMethodID (class_ref, "fillToStart", "(IIILcom/zenrirel/superslim/SectionData;Lcom/zenrirel/superslim/LayoutState;)I");
			return JNIEnv.CallIntMethod (Handle, id_fillToStart_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4));
		}

		[Register ("finishFillToEnd", "(ILandroid/view/View;Lcom/zenrirel/superslim/SectionData;Lcom/zenrirel/superslim/LayoutState;)I", "GetFinishFillToEnd_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_Handler")]
		public override unsafe int FinishFillToEnd (int p0, global::Android.Views.View p1, global::Com.Zenrirel.Superslim.SectionData p2, global::Com.Zenrirel.Superslim.LayoutState p3)
		{
			// Here the second argument is an Android View, which is passed by its JNI handle just
			// like the SectionData and LayoutState arguments.
			if (id_finishFillToEnd_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ == IntPtr.Zero)
				id_finishFillToEnd_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ = JNIEnv.GetMethodID (class_ref, "finishFillToEnd", "(ILandroid/view/View;Lcom/zenrirel/superslim/SectionData;Lcom/zenrirel/superslim/LayoutState;)I");
			return JNIEnv.CallIntMethod (Handle, id_finishFillToEnd_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3));
		}

		[Register ("finishFillToStart", "(ILandroid/view/View;Lcom/zenrirel/superslim/SectionData;Lcom/zenrirel/superslim/LayoutState;)I", "GetFinishFillToStart_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_Handler")]
		public override unsafe int FinishFillToStart (int p0, global::Android.Views.View p1, global::Com.Zenrirel.Superslim.SectionData p2, global::Com.Zenrirel.Superslim.LayoutState p3)
		{
			// Mirrors FinishFillToEnd with the same signature, bound to finishFillToStart.
			if (id_finishFillToStart_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ == IntPtr.Zero)
				id_finishFillToStart_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_ = JNIEnv.GetMethodID (class_ref, "finishFillToStart", "(ILandroid/view/View;Lcom/zenrirel/superslim/SectionData;Lcom/zenrirel/superslim/LayoutState;)I");
			return JNIEnv.CallIntMethod (Handle, id_finishFillToStart_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3));
		}
	}
}
