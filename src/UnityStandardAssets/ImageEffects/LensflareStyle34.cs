/*
 * Three lens flare styles; Anamorphic is one and Combined is two.
 */
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public enum LensflareStyle34
    {
        Ghosting, //0 
        Anamorphic,
        Combined
    }
}
