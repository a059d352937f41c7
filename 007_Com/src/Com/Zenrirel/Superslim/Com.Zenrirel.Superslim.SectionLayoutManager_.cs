using System;
using Android.Runtime;

namespace Com.Zenrirel.Superslim {
	/// <summary>
	/// The Java class already exists in the library, so no Android callable wrapper is generated
	/// for this proxy.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/zenrirel/superslim/SectionLayoutManager", DoNotGenerateAcw=true)]
	internal class SectionLayoutManagerInvoker : SectionLayoutManager {
		

		/// <summary>
		/// Wraps an existing Java object reference; the transfer value decides whether this wrapper
		/// takes ownership of the JNI handle.
		/// </summary>
		public SectionLayoutManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Makes the base class dispatch through this invoker's registered Java type rather than a
		/// subclass.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (SectionLayoutManagerInvoker); }
		}
	
		
		/// <summary>
		/// Method ID caches, one per abstract Java method, keyed by JNI signature.
		/// </summary>
		static IntPtr id_computeHeaderOffset_ILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
		static IntPtr id_fillToEnd_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
		static IntPtr id_fillToStart_IIILcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
		static IntPtr id_finishFillToEnd_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
		static IntPtr id_finishFillToStart_ILandroid_view_View_Lcom_zenrirel_superslim_SectionData_Lcom_zenrirel_superslim_LayoutState_;
	}
}
