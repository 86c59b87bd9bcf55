/*
 * Fixed stats for the Beam gun, set in the constructor over the inherited defaults. getID returns
 * the key "Beam" that DataManager matches.
 */
using UnityEngine;
using Color = UnityEngine.Color;

namespace Game.Script.GameObject.Weapon.MachineGun
{
    public class Beam : MachineGun
    {
        public Beam()
        {
            desName = "镭射枪"; 
            initHand = "left";
            initPosition = new Vector3(-0.118f, 0.006f, -0.151f);
            initRotation = new Vector3(14.30712f, 218.0015f, 349.1138f);
            initScale = new Vector3(0.0343f, 0.0343f, 0.0343f);
            shootRange = 300;
            attackSoundName = "beam";
            trailEffectName = "ball 12";
            trailFlySpeed = 200;
            // One shot per 11 mouseLeftIn calls. At 4 energy a shot, a full 100 lasts exactly 25
            // shots.
            shootSpeed = 10;
            attack = 25;
            recoilForce = 1f;
            weight = 1f;
            energyConsume = 4f;
            energyHeal = 0.1f;
        }

        public override string getID()
        {
            return "Beam";
        }
    }
}
