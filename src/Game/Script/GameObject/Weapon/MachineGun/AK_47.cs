/*
 * Fixed stats for the AK_47 machine gun, set in the constructor over the inherited defaults. getID
 * gives the key that DataManager matches.
 */
using UnityEngine;

namespace Game.Script.GameObject.Weapon.MachineGun
{
    public class AK_47 : MachineGun
    {
        public AK_47()
        {
            desName = "AK47";
            initHand = "left";
            initPosition = new Vector3(-0.118f, 0.006f, -0.151f);
            initRotation = new Vector3(14.30712f, 218.0015f, 349.1138f);
            initScale = new Vector3(0.0343f, 0.0343f, 0.0343f);
            shootRange = 300;
            attackSoundName = "ak47";
            trailEffectName = "machineTrail";
            trailFlySpeed = 150;
            // Fires on every 10th mouseLeftIn call. At 3 energy a shot, a full 100 lasts 34 shots,
            // the last leaving -2.
            shootSpeed = 9;
            attack = 20;
            recoilForce = 2f;
            weight = 0.95f;
            energyConsume = 3f;
            energyHeal = 0.15f;
        }

        public override string getID()
        {
            return "AK_47";
        }
    }
}
