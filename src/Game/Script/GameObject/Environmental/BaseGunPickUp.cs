/*
 * Weapon pickup that holds a BaseWeapon given through initData, which must run before the pickup
 * is described or taken. It can be taken only while the picker's weapons are not full, and taking
 * it removes it from the PickUpManager before adding the weapon to the picker.
 */
using Asserts.scripts.gameScript.gameObject;
using Game.Script.Config;
using Game.Script.GameObject.Environmental.PickUp;
using gameScript.manager;
using RenteTec.extension;

namespace Game.Script.GameObject.Environmental {
	public class BaseGunPickUp : BasePickUp {
		private Weapon.BaseWeapon data;

		public override void init()
		{
			base.init();
			tag = Tag.GROUND_WEAPON;
			addCollider(0.5f, false, true);
		}

		public override void bePickup(BaseEntity host) {
			GameManager.instance.PickUpManager.removeWeaponPickUp(this);
			host.comWeapon.addWeapon(data);
		}

		public override string getCanPickDes(BaseEntity host) {
			return data.desName;
		}

		public override string getCanNotPickDes(BaseEntity host) {
			return "武器已满...无法拾取";
		}

		public override bool canPickUp(BaseEntity host) {
			return !host.comWeapon.isFullWeapon();
		}

		public void initData(Weapon.BaseWeapon weapon) {
			data = weapon;
		}
	}
}
