// Stands in for Java interop (Java.Lang, Java.IO, Java.Util, Java.Interop, Android.Runtime): plain objects, JNI calls do nothing.
using System;
using Android.Runtime;

namespace Java.Lang
{
	public class Object : IJavaObject, IDisposable
	{
		public Object() { }
		protected Object(IntPtr handle, JniHandleOwnership transfer) { Handle = handle; }
		public IntPtr Handle { get; }
		protected virtual IntPtr ThresholdClass => IntPtr.Zero;
		protected virtual Type ThresholdType => GetType();
		/// <summary>
		/// Always gives null in this stub, unlike Xamarin.Android, which returns the managed
		/// wrapper for the handle.
		/// </summary>
		public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => null;
		public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => null;
		public void Dispose() => Dispose(true);
		protected virtual void Dispose(bool disposing) { }
	}

	public class Throwable : Exception { }

	public static class JavaSystem
	{
		public static int? ExitStatus { get; private set; }
		/// <summary>
		/// Only records the status in this stub; Java's System.exit ends the process.
		/// </summary>
		public static void Exit(int status) => ExitStatus = status;
	}
}

namespace Java.IO
{
	public class File : Java.Lang.Object
	{
		public File(string path) { Path = path; }
		public string Path { get; }
		public string AbsolutePath => System.IO.Path.GetFullPath(Path);
	}
}

namespace Java.Util
{
	public class Locale : Java.Lang.Object
	{
		public Locale(string language) { Language = language; }
		public static Locale Default { get; set; } = new Locale("en");
		public string Language { get; }
	}
}

namespace Java.Interop
{
	public static class TypeManager
	{
		public static void RegisterPackages(string[] packages, Converter<string, Type>[] lookups) { }
		public static string LookupTypeMapping(string[] mappings, string javaType) => null;
	}
}

namespace Android.Runtime
{
	public interface IJavaObject { IntPtr Handle { get; } }
	public enum JniHandleOwnership { DoNotTransfer, TransferLocalRef, TransferGlobalRef }

	public struct JValue
	{
		public JValue(int value) { }
		public JValue(bool value) { }
		public JValue(IJavaObject value) { }
	}

	[AttributeUsage(AttributeTargets.All)]
	public class RegisterAttribute : Attribute
	{
		public RegisterAttribute(string name) { }
		public RegisterAttribute(string name, string signature, string connector) { }
		public bool DoNotGenerateAcw { get; set; }
	}

	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public class GeneratedEnumAttribute : Attribute { }

	[AttributeUsage(AttributeTargets.Assembly)]
	public class ResourceDesignerAttribute : Attribute
	{
		public ResourceDesignerAttribute(string fullName) { FullName = fullName; }
		public string FullName { get; }
		public bool IsApplication { get; set; }
	}

	public static class ResourceIdManager { public static void UpdateIdValues() { } }

	public class RaiseThrowableEventArgs : EventArgs
	{
		public RaiseThrowableEventArgs(Exception exception) { Exception = exception; }
		public Exception Exception { get; }
	}

	public static class AndroidEnvironment
	{
		public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;
	}

	public static class JNINativeWrapper { public static Delegate CreateDelegate(Delegate dlg) => dlg; }

	public static class JNIEnv
	{
		/// <summary>
		/// Hands back the cached handle unchanged and looks nothing up, unlike Xamarin.Android,
		/// which finds the class and stores its handle through the ref.
		/// </summary>
		public static IntPtr FindClass(string classname, ref IntPtr cachedJniClassHandle) => cachedJniClassHandle;
		public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => IntPtr.Zero;
		public static IntPtr GetFieldID(IntPtr kls, string name, string signature) => IntPtr.Zero;
		public static IntPtr GetStaticFieldID(IntPtr kls, string name, string signature) => IntPtr.Zero;
		public static int GetStaticIntField(IntPtr kls, IntPtr fieldID) => 0;
		public static void SetStaticField(IntPtr kls, IntPtr fieldID, int val) { }
		public static int GetIntField(IntPtr obj, IntPtr fieldID) => 0;
		public static bool GetBooleanField(IntPtr obj, IntPtr fieldID) => false;
		public static IntPtr GetObjectField(IntPtr obj, IntPtr fieldID) => IntPtr.Zero;
		public static void SetField(IntPtr obj, IntPtr fieldID, int val) { }
		public static void SetField(IntPtr obj, IntPtr fieldID, bool val) { }
		public static void SetField(IntPtr obj, IntPtr fieldID, IntPtr val) { }
		public static int CallIntMethod(IntPtr obj, IntPtr methodID, params JValue[] args) => 0;
		public static int CallNonvirtualIntMethod(IntPtr obj, IntPtr kls, IntPtr methodID, params JValue[] args) => 0;
		public static bool CallBooleanMethod(IntPtr obj, IntPtr methodID, params JValue[] args) => false;
		public static IntPtr CallObjectMethod(IntPtr obj, IntPtr methodID, params JValue[] args) => IntPtr.Zero;
		public static IntPtr CallNonvirtualObjectMethod(IntPtr obj, IntPtr kls, IntPtr methodID, params JValue[] args) => IntPtr.Zero;
		public static void CallVoidMethod(IntPtr obj, IntPtr methodID, params JValue[] args) { }
		public static void CallNonvirtualVoidMethod(IntPtr obj, IntPtr kls, IntPtr methodID, params JValue[] args) { }
		public static IntPtr ToLocalJniHandle(IJavaObject value) => value?.Handle ?? IntPtr.Zero;
		public static void DeleteLocalRef(IntPtr handle) { }
		public static string GetString(IntPtr value, JniHandleOwnership transfer) => null;
		public static IntPtr NewString(string text) => IntPtr.Zero;
	}
}
