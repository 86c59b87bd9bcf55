/*
 * Pickup component for enemies whose init, loop and pickUpDeal are empty and whose needLoop
 * returns false. Its init does not call base.init.
 */
using Game.Script.Config;
using Game.Script.GameObject.Environmental.PickUp;
using UnityEngine;

namespace Game.Script.GameObject.BaseComponents {
    public class ComPickUp_Enemy : ComPickUp_Base {
	    public override void init() {
	    }

	    public override void loop() {
	    }

	    public override bool needLoop() {
		    return false;
	    }

	    protected override void pickUpDeal(RaycastHit info) {
	    }
    }
}
