/*
 * Three HDR bloom settings, Auto, On and Off, valued zero to two.
 */
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public enum HDRBloomMode {
        Auto,
        On,
        Off,
    }
}
