/*
 * Base for energy pickups, which can always be taken. Taking one plays a sound, runs the subclass
 * effect and then removes the pickup from the PickUpManager.
 */
using Asserts.scripts.gameScript.gameObject;
using Game.Script.Config;
using Game.Script.GameObject.Environmental.PickUp;
using gameScript.manager;
using UnityEngine;
using RenteTec.extension;

namespace DefaultNamespace {
	public abstract class BaseEnergyPickUp : BasePickUp {
		public override void init()
		{
			base.init();
			// The tag is set before addCollider so that the helper child cube copies this tag
			// rather than the previous one.
			tag = Tag.GROUND_ENERGY;
			addCollider(1);
		}

		public override void bePickup(BaseEntity host) {
			gameObject.playSoundOnce(Path.SOUND+"PickUp",1,true);
            energyPickUpFun(host);
			GameManager.instance.PickUpManager.removeEnergyPickUp(this);
		}

		public abstract void energyPickUpFun(BaseEntity host);

		public override bool canPickUp(BaseEntity host) {
			return true;
		}

		public override string getCanNotPickDes(BaseEntity host) {
			return string.Empty;
		}
	}
}
