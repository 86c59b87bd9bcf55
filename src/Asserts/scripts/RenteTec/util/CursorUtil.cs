/*
 * Switches the cursor between a locked, hidden first-person mode and a free, visible mode.
 */
using UnityEngine;

namespace Asserts.scripts.RenteTec.util
{
    public static class CursorUtil
    {
        public static void setFpsCursorMode()
        {
            Cursor.lockState=CursorLockMode.Locked;
            Cursor.visible = false;
        }

        public static void setNormalCursor()
        {
            Cursor.lockState=CursorLockMode.None;
            Cursor.visible = true;
        }
    }
}
