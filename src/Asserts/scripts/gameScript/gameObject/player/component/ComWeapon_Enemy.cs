/*
 * Weapon component for enemies that adds just a host accessor cast to Enemy.
 */
using Game.Script.GameObject.Weapon;
using UnityEngine;
namespace Asserts.scripts.gameScript.gameObject.player.component {
    public class ComWeapon_Enemy : ComWeapon {
	    protected Enemy enemy => (Enemy)host;
    }
}
