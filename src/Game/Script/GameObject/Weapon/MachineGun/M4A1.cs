/*
 * Fixed stats for the M4A1 machine gun, set in the constructor over the inherited defaults. getID
 * returns "M4A1" for DataManager lookups.
 */
using UnityEngine;

namespace Game.Script.GameObject.Weapon.MachineGun
{
    public class M4A1 : MachineGun
    {
        public M4A1()
        {
            desName = "M4A1";
            initHand = "left";
            initPosition = new Vector3(-0.118f, 0.006f, -0.151f);
            initRotation = new Vector3(14.30712f, 218.0015f, 349.1138f);
            initScale = new Vector3(0.0343f, 0.0343f, 0.0343f);
            shootRange = 300;
            attackSoundName = "M4A1";
            trailEffectName = "machineTrail";
            trailFlySpeed = 200;
            // One shot per 11 mouseLeftIn calls. At 2.5 energy a shot, a full 100 lasts 40 shots.
            shootSpeed = 10;
            attack = 15;
            recoilForce = 1.2f;
            weight = 0.95f;
            energyConsume = 2.5f;
            energyHeal = 0.2f;
        }

        public override string getID()
        {
            return "M4A1";
        }
    }
}
