/*
 * Checks whether the state playing on a named Animator layer has the given name.
 */
using UnityEngine;
using RenteTec;

namespace RenteTec.@extension
{
    public static class AnimatorExtension
    {
        public static bool currentAnimeNameIs(this Animator animator,string animeName,string layerName)
        {
            // GetLayerIndex returns -1 when no layer has that name.
            int layerIdx=animator.GetLayerIndex(layerName);
            return animator.GetCurrentAnimatorStateInfo(layerIdx).IsName(animeName);

        }
    }
}
