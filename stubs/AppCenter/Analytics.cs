// Stands in for Microsoft.AppCenter.Analytics: records the events it is sent.
using System.Collections.Generic;

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        public static List<string> TrackedEvents { get; } = new List<string>();

        public static void TrackEvent(string name)
        {
            lock (TrackedEvents)
                TrackedEvents.Add(name);
        }
    }
}
