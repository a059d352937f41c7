/*
 * Defines a logging interface, a default implementation that forwards each call to
 * Android.Util.Log, and a static holder through which callers get and replace the logger in use.
 */
namespace XamarinAndroidPhotoViewer
{
    public interface ILogger
    {
        int v(string tag, string msg);
        int v(string tag, string msg, Java.Lang.Throwable tr);

        int d(string tag, string msg);
        int d(string tag, string msg, Java.Lang.Throwable tr);

        int i(string tag, string msg);
        int i(string tag, string msg, Java.Lang.Throwable tr);

        int w(string tag, string msg);
        int w(string tag, string msg, Java.Lang.Throwable tr);

        int e(string tag, string msg);
        int e(string tag, string msg, Java.Lang.Throwable tr);
    }

    /// <summary>
    /// Maps v to Verbose, d to Debug, i to Info, w to Warn and e to Error, returning Log's result
    /// unchanged. The overloads with a Throwable pass it through so its stack trace is logged.
    /// </summary>
    public class LoggerDefault : ILogger
    {
        public int v(string tag, string msg)
        {
            return Android.Util.Log.Verbose(tag, msg);
        }

        public int v(string tag, string msg, Java.Lang.Throwable tr)
        {
            return Android.Util.Log.Verbose(tag, msg, tr);
        }

        public int d(string tag, string msg)
        {
            return Android.Util.Log.Debug(tag, msg);
        }

        public int d(string tag, string msg, Java.Lang.Throwable tr)
        {
            return Android.Util.Log.Debug(tag, msg, tr);
        }

        public int i(string tag, string msg)
        {
            return Android.Util.Log.Info(tag, msg);
        }

        public int i(string tag, string msg, Java.Lang.Throwable tr)
        {
            return Android.Util.Log.Info(tag, msg, tr);
        }

        public int w(string tag, string msg)
        {
            return Android.Util.Log.Warn(tag, msg);
        }

        public int w(string tag, string msg, Java.Lang.Throwable tr)
        {
            return Android.Util.Log.Warn(tag, msg, tr);
        }

        public int e(string tag, string msg)
        {
            return Android.Util.Log.Error(tag, msg);
        }

        public int e(string tag, string msg, Java.Lang.Throwable tr)
        {
            return Android.Util.Log.Error(tag, msg, tr);
        }
    }

    public sealed class LogManager
    {
        /// <summary>
        /// Shared by every caller; starts as LoggerDefault so logging works before SetLogger is
        /// called.
        /// </summary>
        private static ILogger logger = new LoggerDefault();

        /// <summary>
        /// Replaces the logger for every later GetLogger call; passing null makes GetLogger return
        /// null.
        /// </summary>
        public static void SetLogger(ILogger newLogger)
        {
            logger = newLogger;
        }

        public static ILogger GetLogger()
        {
            return logger;
        }

    }
}
