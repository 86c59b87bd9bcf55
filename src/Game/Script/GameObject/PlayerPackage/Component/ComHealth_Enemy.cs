/*
 * Enemy health component that adds nothing to ComHealth_Base.
 */
using Game.Script.GameObject.Environmental;
using Game.Script.Manager;
using UnityEngine;

namespace Game.Script.GameObject.PlayerPackage.Component {
	public class ComHealth_Enemy : ComHealth_Base {
	}
}
