/*
 * Narrows the inherited ComVehicle component to a Player host; its player property casts host on
 * each read and adds nothing else.
 */
using Asserts.scripts.gameScript.gameObject;
using Asserts.scripts.gameScript.gameObject.baseComponent;
using UnityEngine;

namespace Asserts.scripts.gameScript.gameObject.player.component
{
    public class ComVehicle_Player : ComVehicle
    {
        public ComVehicle_Player()
        {
        }

        protected new Player player => (Player) host;
    }
}
