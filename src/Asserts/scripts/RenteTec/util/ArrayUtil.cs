/*
 * Returns a random element of an array using Unity's integer Random.Range, whose upper bound is
 * exclusive.
 */
using System;
using UnityEngine;

namespace Asserts.scripts.RenteTec.util
{
    public class ArrayUtil
    {
        public ArrayUtil()
        {
            
        }

        public static T randomObj<T>(T[] arr)
        {
            return arr[UnityEngine.Random.Range(0,arr.Length)];
        }
        
    }
}
