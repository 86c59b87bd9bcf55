/*
 * Automatic fire while the button is held. Each mouseLeftIn call counts up and calls fire once the
 * count passes shootSpeed. The machine-gun shot animation plays on every call and stops on
 * release.
 */
using Game.Script.Config;

namespace Game.Script.GameObject.Weapon.MachineGun
{
    public abstract class MachineGun : GunWeapon
    {
        private int shootSpeedCache;

        public override void mouseLeftUp()
        {
            base.mouseLeftUp();
            host.stopShootAnime(WeaponType.MACHINEGUN);
        }

        public override void mouseRightIn()
        {
            base.mouseRightIn();
        }

        public override void mouseRightUp()
        {
            base.mouseRightUp();
        }

        public override void mouseLeftIn()
        {
            // The counter is not cleared on release, so a new press continues from where the last
            // one stopped.
            shootSpeedCache++;
            if (shootSpeedCache > shootSpeed)
            {
                shootSpeedCache = 0;
                fire();
            }

            host.playShootAnime(WeaponType.MACHINEGUN);
        }

        public override void loop()
        {
        }

        public override void init()
        {
        }
    }
}
