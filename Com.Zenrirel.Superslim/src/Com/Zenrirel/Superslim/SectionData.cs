/*
 * Exposes a Java-side SectionData object to managed code through JNI, so C# can read and write its
 * public fields and call its two methods. Each accessor looks up a JNI field or method ID on first
 * use, keeps it in a static IntPtr, and then works on the Java object behind Handle. There is no
 * managed copy of any value. The static handler methods build delegates that let Java call into
 * managed overrides of getTotalMarginWidth and sameSectionManager. Their n_ methods turn raw JNI
 * pointers back into managed wrappers before dispatching. class_ref resolves the Java class once,
 * and ThresholdClass and ThresholdType tell the base class which Java class and managed type this
 * wrapper binds.
 */
using System;
using System.Text;

using Android.Runtime;
using Android.Views;
using Java.Lang;

namespace Com.Zenrirel.Superslim
{
    [global::Android.Runtime.Register("com/zenrirel/superslim/SectionData", DoNotGenerateAcw = true)]
    public partial class SectionData : Java.Lang.Object
    {
        /// <summary>
        /// Read-only value computed on the Java side by getTotalMarginWidth, which takes no
        /// arguments and returns an int ("()I").
        /// </summary>
        public virtual int TotalMarginWidth
        {
            [global::Android.Runtime.Register("getTotalMarginWidth", "()I", "GetGetTotalMarginWidthHandler")]
            get
            {
                // IntPtr.Zero marks an ID not yet looked up, so the lookup runs only on the first
                // read; later reads reuse the stored ID.
                if (id_getTotalMarginWidth == IntPtr.Zero)
                    id_getTotalMarginWidth = JNIEnv.GetMethodID(class_ref, "getTotalMarginWidth", "()I");
                try
                {

                    // An instance whose runtime type is exactly SectionData gets an ordinary
                    // virtual call. A managed subclass instead gets a nonvirtual call to the Java
                    // class's own implementation, so a subclass override that calls base reaches
                    // the Java code rather than being dispatched back to itself.
                    if (GetType() == ThresholdType)
                        return JNIEnv.CallIntMethod(Handle, id_getTotalMarginWidth);
                    else
                        return JNIEnv.CallNonvirtualIntMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getTotalMarginWidth", "()I"));
                }
                finally
                {
                }
            }
        }


        /// <summary>
        /// The Register attribute on TotalMarginWidth names this method, and the runtime uses it to
        /// get the callback Java invokes. The delegate is created once and reused from
        /// cb_getTotalMarginWidth.
        /// </summary>
        static Delegate GetGetTotalMarginWidthHandler()
        {
            if (cb_getTotalMarginWidth == null)
                cb_getTotalMarginWidth = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, int>)n_GetTotalMarginWidth);
            return cb_getTotalMarginWidth;
        }

        /// <summary>
        /// Java calls in here with its own this pointer. The managed wrapper is fetched with
        /// DoNotTransfer because the reference belongs to the JNI call, and reading the property
        /// honours any managed override.
        /// </summary>
        static int n_GetTotalMarginWidth(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Zenrirel.Superslim.SectionData __this = global::Java.Lang.Object.GetObject<global::Com.Zenrirel.Superslim.SectionData>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.TotalMarginWidth;
        }
#pragma warning disable 0169
		// This method is also required for proper binding.  Please ignore.
		static Delegate GetSameSectionManager_Lcom_zenrirel_superslim_LayoutManager_LayoutParams_Handler ()
		{
			if (cb_sameSectionManager_Lcom_zenrirel_superslim_LayoutManager_LayoutParams_ == null)
				cb_sameSectionManager_Lcom_zenrirel_superslim_LayoutManager_LayoutParams_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_SameSectionManager_Lcom_zenrirel_superslim_LayoutManager_LayoutParams_);
			return cb_sameSectionManager_Lcom_zenrirel_superslim_LayoutManager_LayoutParams_;
		}

		/// <summary>
		/// Both this and the argument are wrapped with DoNotTransfer, since those references stay
		/// owned by the calling Java frame, and the call then goes to the possibly overridden
		/// managed method.
		/// </summary>
		private static bool n_SameSectionManager_Lcom_zenrirel_superslim_LayoutManager_LayoutParams_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			SectionData __this = global::Java.Lang.Object.GetObject<Com.Zenrirel.Superslim.SectionData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Zenrirel.Superslim.LayoutManager.LayoutParams p0 = global::Java.Lang.Object.GetObject<Com.Zenrirel.Superslim.LayoutManager.LayoutParams> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SameSectionManager (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// The signature takes a LayoutManager$LayoutParams and returns a Java boolean ("Z"), and
		/// it names the handler above for Java-to-managed calls.
		/// </summary>
		[Register ("sameSectionManager", "(Lcom/zenrirel/superslim/LayoutManager$LayoutParams;)Z", "GetSameSectionManager_Lcom_zenrirel_superslim_LayoutManager_LayoutParams_Handler")]
		public virtual unsafe bool SameSectionManager (global::Com.Zenrirel.Superslim.LayoutManager.LayoutParams p0)
		{
			if (id_sameSectionManager_Lcom_zenrirel_superslim_LayoutManager_LayoutParams_ == IntPtr.Zero)
				id_sameSectionManager_Lcom_zenrirel_superslim_LayoutManager_LayoutParams_ = JNIEnv.GetMethodID (class_ref, "sameSectionManager", "(Lcom/zenrirel/superslim/LayoutManager$LayoutParams;)Z");
			// p0 is passed as a JValue holding its Java reference, and the Java boolean comes back
			// as a C# bool.
			return JNIEnv.CallBooleanMethod (Handle, id_sameSectionManager_Lcom_zenrirel_superslim_LayoutManager_LayoutParams_, new JValue (p0));
		}

		/// <summary>
		/// Static caches shared by all instances. A zero ID or null delegate means that lookup or
		/// creation has not happened yet.
		/// </summary>
		static IntPtr id_ctor_Lcom_zenrirel_superslim_LayoutManager_Landroid_view_View_;
		static Delegate cb_getTotalMarginWidth;
		static IntPtr id_getTotalMarginWidth;
		static Delegate cb_sameSectionManager_Lcom_zenrirel_superslim_LayoutManager_LayoutParams_;
		static IntPtr id_sameSectionManager_Lcom_zenrirel_superslim_LayoutManager_LayoutParams_;
		/// <summary>
		/// Maps directly onto the Java int field contentEnd ("I"), so each get and set crosses JNI.
		/// </summary>
		[global::Android.Runtime.Register ("contentEnd")]
		public int ContentEnd {
			get {
				if (id_contentEnd == IntPtr.Zero)
					id_contentEnd = JNIEnv.GetFieldID (class_ref, "contentEnd", "I");
				return JNIEnv.GetIntField (Handle, id_contentEnd);
			} set {
				if (id_contentEnd == IntPtr.Zero)
					id_contentEnd = JNIEnv.GetFieldID (class_ref, "contentEnd", "I");
				try {
					JNIEnv.SetField (Handle, id_contentEnd, value);
				} finally {
				}
			}
		}

		static IntPtr id_contentEnd;
		/// <summary>
		/// Same pattern as ContentEnd, for the Java int field contentStart.
		/// </summary>
		[global::Android.Runtime.Register ("contentStart")]
		public int ContentStart {
			get {
				if (id_contentStart == IntPtr.Zero)
					id_contentStart = JNIEnv.GetFieldID (class_ref, "contentStart", "I");
				return JNIEnv.GetIntField (Handle, id_contentStart);
			} set {
				if (id_contentStart == IntPtr.Zero)
					id_contentStart = JNIEnv.GetFieldID (class_ref, "contentStart", "I");
				try {
					JNIEnv.SetField (Handle, id_contentStart, value);
				} finally {
				}
			}
		}

		static IntPtr id_contentStart;
		/// <summary>
		/// Direct access to the Java int field firstPosition.
		/// </summary>
		[global::Android.Runtime.Register ("firstPosition")]
		public int FirstPosition {
			get {
				if (id_firstPosition == IntPtr.Zero)
					id_firstPosition = JNIEnv.GetFieldID (class_ref, "firstPosition", "I");
				return JNIEnv.GetIntField (Handle, id_firstPosition);
			} set {
				if (id_firstPosition == IntPtr.Zero)
					id_firstPosition = JNIEnv.GetFieldID (class_ref, "firstPosition", "I");
				try {
					JNIEnv.SetField (Handle, id_firstPosition, value);
				} finally {
				}
			}
		}

		static IntPtr id_firstPosition;
		/// <summary>
		/// Uses the JNI boolean signature "Z" instead of "I", and reads and writes with the boolean
		/// field calls.
		/// </summary>
		[global::Android.Runtime.Register ("hasHeader")]
		public bool HasHeader {
			get {
				if (id_hasHeader == IntPtr.Zero)
					id_hasHeader = JNIEnv.GetFieldID (class_ref, "hasHeader", "Z");
				return JNIEnv.GetBooleanField (Handle, id_hasHeader);
			} set {
				if (id_hasHeader == IntPtr.Zero)
					id_hasHeader = JNIEnv.GetFieldID (class_ref, "hasHeader", "Z");
				try {
					JNIEnv.SetField (Handle, id_hasHeader, value);
				} finally {
				}
			}
		}

		static IntPtr id_hasHeader;
		/// <summary>
		/// Direct access to the Java int field headerHeight, and below it headerWidth, with the
		/// same lazy ID lookup.
		/// </summary>
		[global::Android.Runtime.Register ("headerHeight")]
		public int HeaderHeight {
			get {
				if (id_headerHeight == IntPtr.Zero)
					id_headerHeight = JNIEnv.GetFieldID (class_ref, "headerHeight", "I");
				return JNIEnv.GetIntField (Handle, id_headerHeight);
			} set {
				if (id_headerHeight == IntPtr.Zero)
					id_headerHeight = JNIEnv.GetFieldID (class_ref, "headerHeight", "I");
				try {
					JNIEnv.SetField (Handle, id_headerHeight, value);
				} finally {
				}
			}
		}

		static IntPtr id_headerHeight;
		[global::Android.Runtime.Register ("headerWidth")]
		public int HeaderWidth {
			get {
				if (id_headerWidth == IntPtr.Zero)
					id_headerWidth = JNIEnv.GetFieldID (class_ref, "headerWidth", "I");
				return JNIEnv.GetIntField (Handle, id_headerWidth);
			} set {
				if (id_headerWidth == IntPtr.Zero)
					id_headerWidth = JNIEnv.GetFieldID (class_ref, "headerWidth", "I");
				try {
					JNIEnv.SetField (Handle, id_headerWidth, value);
				} finally {
				}
			}
		}

		static IntPtr id_headerWidth;
		/// <summary>
		/// Direct access to the Java int field minimumHeight.
		/// </summary>
		[global::Android.Runtime.Register ("minimumHeight")]
		public int MinimumHeight {
			get {
				if (id_minimumHeight == IntPtr.Zero)
					id_minimumHeight = JNIEnv.GetFieldID (class_ref, "minimumHeight", "I");
				return JNIEnv.GetIntField (Handle, id_minimumHeight);
			} set {
				if (id_minimumHeight == IntPtr.Zero)
					id_minimumHeight = JNIEnv.GetFieldID (class_ref, "minimumHeight", "I");
				try {
					JNIEnv.SetField (Handle, id_minimumHeight, value);
				} finally {
				}
			}
		}

		static IntPtr id_minimumHeight;
		/// <summary>
		/// Java String field. Converting it to a managed string copies the text, so later changes
		/// to the Java field are not reflected in a string already returned.
		/// </summary>
		[global::Android.Runtime.Register ("sectionManager")]
		public string SectionManager {
			get {
				if (id_sectionManager == IntPtr.Zero)
					id_sectionManager = JNIEnv.GetFieldID (class_ref, "sectionManager", "Ljava/lang/String;");
				// TransferLocalRef hands the local reference from GetObjectField to GetString,
				// which releases it after conversion, so repeated reads do not pile up local
				// references.
				return JNIEnv.GetString (JNIEnv.GetObjectField (Handle, id_sectionManager), JniHandleOwnership.TransferLocalRef);
			} set {
				if (id_sectionManager == IntPtr.Zero)
					id_sectionManager = JNIEnv.GetFieldID (class_ref, "sectionManager", "Ljava/lang/String;");
				// NewString creates a new Java local reference. It is deleted in the finally block
				// once the field has its own reference, even if SetField throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JNIEnv.SetField (Handle, id_sectionManager, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static IntPtr id_sectionManager;
		/// <summary>
		/// Direct access to the Java int field sectionManagerKind.
		/// </summary>
		[global::Android.Runtime.Register ("sectionManagerKind")]
		public int SectionManagerKind {
			get {
				if (id_sectionManagerKind == IntPtr.Zero)
					id_sectionManagerKind = JNIEnv.GetFieldID (class_ref, "sectionManagerKind", "I");
				return JNIEnv.GetIntField (Handle, id_sectionManagerKind);
			} set {
				if (id_sectionManagerKind == IntPtr.Zero)
					id_sectionManagerKind = JNIEnv.GetFieldID (class_ref, "sectionManagerKind", "I");
				try {
					JNIEnv.SetField (Handle, id_sectionManagerKind, value);
				} finally {
				}
			}
		}

		static IntPtr id_sectionManagerKind;

		/// <summary>
		/// Filled by FindClass the first time class_ref is read. After that, every ID lookup in
		/// this wrapper uses the cached class reference.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/zenrirel/superslim/SectionData", ref java_class_handle);
			}
		}

		/// <summary>
		/// Compared against in TotalMarginWidth: a call on this exact class or type takes the
		/// virtual path.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SectionData); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object. transfer says whether the wrapper
		/// takes ownership of javaReference.
		/// </summary>
		protected SectionData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
