/*
 * Logs an error and pauses the editor, either always or only when a checked value is null.
 */
using UnityEngine;

namespace UnityEngine
{
    public class DebugUtil
    {
        public DebugUtil()
        {
            
        }

        public static void logAndPause(string log)
        {
            Debug.LogError(log);
            Debug.Break();
        }

        public static void checkNull(object value, string msg = "null check failed!")
        {
            // The comparison is on object, so a destroyed Unity object still counts as not null.
            if (value==null)
            {
                logAndPause(msg);
            }
        }
    }

}
