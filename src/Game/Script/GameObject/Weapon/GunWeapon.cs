/*
 * Shared base for guns. fire spends energy through the inherited EnergyHelper after asking the
 * host to shoot once, or calls host.fireNoEnergyDeal when energy is out. Pressing the right button
 * calls the host's openMirror and releasing it calls closeMirror. Subclasses set the range, trail,
 * recoil and cadence fields.
 */
using UnityEngine;

namespace Game.Script.GameObject.Weapon
{
    public abstract class GunWeapon : BaseWeapon
    {
        public Transform muzzlePoint; //枪口特效点
        public float recoilForce; //后坐力
        /// <summary>
        /// Cadence limit read by the subclasses' counters: a shot comes once a counter passes this
        /// value.
        /// </summary>
        protected int shootSpeed;
        public string shootEffectName = "spark 14";
        public int shootRange = 100;
        public string trailEffectName = "trail";

        public float trailFlySpeed = 250;
        public override void fire()
        {
            if (energyHelper.hasEnergy())
            {
                host.gunShootOnce(this);
                energyHelper.consumeEnergy();
            }
            else
            {
                host.fireNoEnergyDeal();
            }
        }

        public override void mouseRightIn()
        {
            base.mouseRightIn();
            host.openMirror();
        }

        public override void mouseRightUp()
        {
            base.mouseRightUp();
            host.closeMirror();
        }

        public override void init()
        {
        }

        public override void loop()
        {
        }

        public override void enterWeapon()
        {
        }

        public override void quitWeapon()
        {
        }
    }
}
