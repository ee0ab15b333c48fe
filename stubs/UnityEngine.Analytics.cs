// Stand-in for UnityEngine.Analytics: an event is logged, not sent.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Analytics
{
    public enum AnalyticsResult { Ok }

    public static class Analytics
    {
        public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            // The event is only logged, never sent, and Ok is always returned.
            Debug.Log("Analytics event: " + customEventName + " " + string.Join(", ", eventData.Select(e => e.Key + "=" + e.Value)));
            return AnalyticsResult.Ok;
        }
    }
}
