/*
 * Energy pickup that adds a SpeedChange buff, built with the value 1000, to the picker's buff
 * component and shows a fixed label as its description.
 */
using Asserts.scripts.gameScript.gameObject;
using Asserts.scripts.gameScript.gameObject.baseComponent.Buff;
using Game.Script.GameObject.Environmental.PickUp;
using Game.Script.GameObject.PlayerPackage.Component;

namespace DefaultNamespace {
	public class SpeedPotion : BaseEnergyPickUp {
		public override void init() {
			base.init();
		}

		public override string getCanPickDes(BaseEntity host) {
			return "速度晶体";
		}

		public override void energyPickUpFun(BaseEntity host) {
            host.comBuff.appendBuff(new SpeedChange(1000));
		}
	}
}
