
/*
 * Each right-button press alternates between the host's enterSnipperMode and quitSnipperMode,
 * starting with enter. inSnipperMode records which of the two was called last.
 */
namespace Game.Script.GameObject.Weapon.OneShootGun
{
    public abstract class BaseSnipper : OneShotGun.BaseOneShotGun
    {
        private bool inSnipperMode;

        public override void mouseRightDown()
        {
            base.mouseRightDown();
            if (inSnipperMode)
            {
                host.quitSnipperMode();
                inSnipperMode = false;
            }
            else
            {
                host.enterSnipperMode();
                inSnipperMode = true;
            }
        }
    }
}
