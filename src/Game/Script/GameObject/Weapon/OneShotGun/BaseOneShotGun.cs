/*
 * One shot per left-button press. mouseLeftDown fires and plays the one-shot animation only while
 * canShoot is set, then clears it. loop counts calls until the count passes shootSpeed and then
 * sets canShoot again, so shootSpeed 15 gives a 16-call cooldown.
 */
using Game.Script.Config;

namespace Game.Script.GameObject.Weapon.OneShotGun
{
    /// <summary>
    ///     一枪一弹
    /// </summary>
    public abstract class BaseOneShotGun : GunWeapon
    {
        private int shootSpeedCache;
        private bool canShoot = true;

        public override void mouseLeftDown()
        {
            if (canShoot)
            {
                canShoot = false;
                fire();
                host.playShootAnime(WeaponType.ONESHOT);
            }
        }

        private void resetShoot()
        {
            canShoot = true;
        }

        public override void loop()
        {
            base.loop();

            if (!canShoot)
            {
                shootSpeedCache++;
                if (shootSpeedCache > shootSpeed)
                {
                    shootSpeedCache = 0;
                    canShoot = true;
                    return;
                }
            }
        }
    }
}
