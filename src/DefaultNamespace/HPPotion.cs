/*
 * Energy pickup that raises the picker's maxHP by 50 and then heals 300, so the heal is applied
 * with the raised maximum already in place.
 */
using Asserts.scripts.gameScript.gameObject;
using Game.Script.GameObject.Environmental.PickUp;
using gameScript.manager;

namespace DefaultNamespace {
    public class HPPotion:BaseEnergyPickUp{
        public override void init() {
            base.init();
        }

        public override string getCanPickDes(BaseEntity host) {
            return "生命晶体";
        }

        public override void energyPickUpFun(BaseEntity host) {
            addHP(host);
        }

        private void addHP(BaseEntity host) {
            host.comHealth.maxHP += 50;
            host.comHealth.heal(300);
        }
    }
}
