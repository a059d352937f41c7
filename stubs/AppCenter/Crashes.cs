// Stands in for Microsoft.AppCenter.Crashes: records the errors it is sent.
using System;
using System.Collections.Generic;

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        public static List<Exception> TrackedErrors { get; } = new List<Exception>();

        public static void TrackError(Exception exception)
        {
            lock (TrackedErrors)
                TrackedErrors.Add(exception);
        }
    }
}
