/*
 * Static relay between engine callbacks and the UI: Stages sets the percent and message fields and
 * raises events that the view models wired by Pages handle. The events pass null sender and args,
 * so handlers read these fields.
 */
using System;

namespace Bootstrapper.Models
{
    static class Progress
    {
        public static event EventHandler NotifyDetectComplete;
        public static event EventHandler NotifyProgressUpdate;
        public static event EventHandler NotifyProgressComplete;

        public static int CacheStagePercent = 0;
        public static int ApplyStagePercent = 0;
        public static string Message = string.Empty;

        public static void DetectComplete()
        {
            NotifyDetectComplete?.Invoke(null, null);
        }

        public static void UpdateMessage(string message)
        {
            // Set before the event fires so that handlers read the new text.
            Message = message;

            NotifyProgressUpdate?.Invoke(null, null);
        }

        public static void Complete()
        {
            NotifyProgressComplete?.Invoke(null, null);
        }
    }
}
