/*
 * Vehicle component for enemies that only adds a host accessor cast to Enemy.
 */
using Asserts.scripts.gameScript.gameObject.baseComponent;
using UnityEngine;
namespace Asserts.scripts.gameScript.gameObject.player.component
{
    public class ComVehicle_Enemy : ComVehicle
    {
	    protected Enemy enemy => (Enemy)host;
    }
}
