/*
 * A machine gun that must spin up before firing. While the left button is held, the first 100
 * calls only play the loading sound and stop the shot animation. From the 101st call on, the
 * MachineGun cadence takes over. Releasing the button resets the spin-up and hides the muzzle
 * smoke.
 */
using DG.Tweening;
using Game.Script.Config;
using UnityEngine;

namespace Game.Script.GameObject.Weapon.MachineGun
{
    public class Gatling : MachineGun
    {
        private readonly int loadDelay = 100; //射速
        private bool canShoot;
        private int loadDelay2;
        private UnityEngine.GameObject smoke;

        public Gatling()
        {
        }

        public override string getID()
        {
            return "Gatling";
        }
        public override void mouseLeftIn()
        {
            loadDelay2++;
            if (loadDelay2 > loadDelay)
            {
                base.mouseLeftIn();
            }
            else
            {
                host.comSound.playSoundOnce("gatlinLoad");
                host.stopShootAnime(WeaponType.MACHINEGUN);
            }
            smoke.active = true;
        }

        public override void mouseLeftUp()
        {
            base.mouseLeftUp();
            loadDelay2 = 0;
            smoke.active = false;
        }

        public override void enterWeapon()
        {
            base.enterWeapon();
            loadDelay2 = 0;
            // smoke is found here, so enterWeapon must run before the mouse handlers touch it.
            smoke = muzzlePoint.Find("Smoke").gameObject;
            smoke.active = false;
        }
    }
}
