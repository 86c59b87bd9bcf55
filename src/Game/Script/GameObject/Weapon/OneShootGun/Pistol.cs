/*
 * Fixed stats for the pistol, a one-shot gun with a 16-call loop cooldown that gets 10 shots from
 * a full 100 energy.
 */
using UnityEngine;

namespace Game.Script.GameObject.Weapon.OneShootGun
{
    public class Pistol : OneShotGun.BaseOneShotGun
    {
        public Pistol()
        {
            desName = "沙漠之鹰"; 
            initHand = "left";
            initPosition = new Vector3(-0.026f, 0.094f, -0.038f);
            initRotation = new Vector3(339.095f, 252.309f, 35.5f);
            initScale = new Vector3(0.01167955f, 0.01167955f, 0.01167955f);
            shootRange = 250;
            attackSoundName = "pistol";
            trailEffectName = "machineTrail";
            trailFlySpeed = 300;
            shootSpeed = 15;
            attack = 20;
            recoilForce = 3f;
            weight = 1f;
            energyConsume = 10f;
            energyHeal = 0.2f;
        }

        public override string getID()
        {
            return "pistol";
        }
    }
}
