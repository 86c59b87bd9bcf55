/*
 * Fixed stats for the Barrett, which also gets BaseSnipper's right-button toggle. getID returns
 * "Barrett" for DataManager lookups.
 */
using UnityEngine;

namespace Game.Script.GameObject.Weapon.OneShootGun
{
    public class Barrett : BaseSnipper
    {
        public Barrett()
        {
            desName = "Barrett";
            initHand = "left";
            initPosition = new Vector3(-0.12531f, 0.096644f, 0.051259f);
            initRotation = new Vector3(344.7491f, 281.0709f, 331.921f);
            initScale = new Vector3(0.04328941f, 0.04328941f, 0.04328941f);
            shootRange = 250;
            attackSoundName = "Barrett";
            trailEffectName = "machineTrail";
            trailFlySpeed = 300;
            // After a shot, 61 loop calls pass before the next one is allowed. At 5 energy a shot,
            // a full 100 lasts 20 shots.
            shootSpeed = 60;
            attack = 100;
            recoilForce = 5f;
            weight = 1f;
            energyConsume = 5f;
            energyHeal = 0.2f;
        }

        public override string getID()
        {
            return "Barrett";
        }
    }
}
