/*
 * Fire burner ejector. Its constructor sets its left-hand mount transform, attack 10, weight 0.95,
 * energy cost 3 and regeneration 0.15. updateColliderSize scales the damage collider with
 * currentEnergy and pushes it forward with currentRange.
 */
using UnityEngine;

namespace UnityEngine
{
    public class FireBurner : Ejector
    {
        public FireBurner()
        {
            desName = "火焰喷射器-A型";
            initHand = "left";
            initPosition = new Vector3(-0.118f, 0.006f, -0.151f);
            initRotation = new Vector3(14.30712f, 218.0015f, 349.1138f);
            initScale = new Vector3(0.0343f, 0.0343f, 0.0343f);
            attackSoundName = "fireBurner";
            attack = 10;
            weight = 0.95f;
            energyConsume = 3;
            energyHeal = 0.15f;
        }

        public override string getID()
        {
            return "fireBurner";
        }

        protected override void updateColliderSize()
        {
            // For example, energy 1 and range 30 give a uniform scale of 250 and a local z of 498.
            collider.gameObject.transform.localScale =
                new Vector3(250 * currentEnergy, 250 * currentEnergy, 250 * currentEnergy);
            collider.gameObject.transform.localPosition = new Vector3(0, 0, currentRange * 16.6f);
        }
    }
}
