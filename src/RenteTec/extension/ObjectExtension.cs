/*
 * Null-checks the value through DebugUtil, putting "can't find" directly before the message.
 */
using UnityEngine;

namespace RenteTec.@extension
{
    public static class ObjectExtension
    {
        public static void checkNull(this object obj,object value,string msg="null check failed!")
        {
            DebugUtil.checkNull(value,"can't find"+msg);
        }
    }
}
