/*
 * A vehicle component whose loop and enterVehicle bodies are empty and whose needLoop returns
 * false, so it has no effect.
 */
using UnityEngine;

namespace Asserts.scripts.gameScript.gameObject.baseComponent
{
    public class ComVehicle : BaseEntityComponent
    {
        public override void loop()
        {
        }

        public override bool needLoop()
        {
            return false;
        }

        public void enterVehicle()
        {
        }
    }
}
