/*
 * Energy pickup that levels up the weapon the picker currently holds. currentWeapon() must return
 * a weapon, because its result is used without a null check.
 */
using Asserts.scripts.gameScript.gameObject;
using Game.Script.GameObject.Environmental.PickUp;
using Game.Script.GameObject.PlayerPackage.Component;

namespace DefaultNamespace {
	public class LevelUpPotion : BaseEnergyPickUp {
		public override void init() {
			base.init();
		}

		public override string getCanPickDes(BaseEntity host) {
			return "能量晶体";
		}

		public override void energyPickUpFun(BaseEntity host) {
            levelUpWeapon(host);
		}

		private void levelUpWeapon(BaseEntity host) {
			host.comWeapon.currentWeapon().levelUp();
		}
	}
}
