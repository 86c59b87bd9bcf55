/*
 * Fixed stats for the UZI, set in the constructor over the inherited defaults. getID returns "UZI"
 * for DataManager lookups.
 */
using UnityEngine;

namespace Game.Script.GameObject.Weapon.MachineGun
{
    public class UZI : MachineGun
    {
        public UZI()
        {
            desName = "UZI";
            initHand = "left";
            initPosition = new Vector3(-0.07387f, 0.08749f, 0.014985f);
            initRotation = new Vector3(339.095f, 252.309f, 35.5f);
            initScale = new Vector3(0.04116f, 0.04116f, 0.04116f);
            shootRange = 250;
            attackSoundName = "uzi";
            trailEffectName = "machineTrail";
            trailFlySpeed = 300;
            // One shot per 6 mouseLeftIn calls. At 1.5 energy a shot, a full 100 lasts 67 shots,
            // the last leaving -0.5.
            shootSpeed = 5;
            attack = 8;
            recoilForce = 1.1f;
            weight = 1f;
            energyConsume = 1.5f;
            energyHeal = 0.2f;
        }

        public override string getID()
        {
            return "UZI";
        }
    }
}
