/*
 * Two tweak levels for image effects: Basic is zero, Complex one.
 */
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public enum TweakMode34
    {
        Basic,
        Complex
    }
}
