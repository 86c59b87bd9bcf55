/*
 * Energy pickup that adds a SuperJump buff, built with the value 1500, to the picker's buff
 * component and shows a fixed label.
 */
using Asserts.scripts.gameScript.gameObject;
using Asserts.scripts.gameScript.gameObject.baseComponent.Buff;
using Game.Script.GameObject.Environmental.PickUp;

namespace DefaultNamespace {
	public class SuperJumpPotion : BaseEnergyPickUp {
		public override void init() {
			base.init();
		}

		public override string getCanPickDes(BaseEntity host) {
			return "跳跃晶体";
		}

		public override void energyPickUpFun(BaseEntity host) {
            host.comBuff.appendBuff(new SuperJump(1500));
		}
	}
}
