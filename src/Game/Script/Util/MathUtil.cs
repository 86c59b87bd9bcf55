/*
 * Small number helpers: the sign of a float as 1, 0 or -1, and a random choice between -1 and 1.
 */
using Asserts.scripts.RenteTec.util;
using UnityEngine;

namespace Game.Script.Util{
    public class MathUtil{
        public MathUtil(){
            
        }


        public static int ZFValue(float value)
        {
            if (value > 0)
            {
                return 1;
            }
            if (value == 0)
            {
                return 0;
            }

            // NaN fails both checks above and so returns -1.
            return -1;
        }

        public static int random1orNeg1()
        {
            int[] nums = new[] {-1, 1};
            return ArrayUtil.randomObj(nums);
        }
    }
}
