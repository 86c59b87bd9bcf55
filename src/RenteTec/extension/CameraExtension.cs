/*
 * An empty class with no members in the extension namespace.
 */
using UnityEngine;
using RenteTec;

namespace RenteTec.@extension
{
    public class CameraExtension
    {
    }
}
