/*
 * Plays sounds on the entity's own GameObject. playSoundOnce prefixes the path with Path.SOUND and
 * passes volume and autoRestart through. The component never needs looping.
 */
using UnityEngine;
using RenteTec.extension;

namespace Game.Script.GameObject.BaseComponents
{
    public class ComSound : BaseEntityComponent
    {
        public void playSoundOnce(string path, float volume = 1F, bool autoRestart = true)
        {
            gameObject.playSoundOnce(Path.SOUND + path, volume, autoRestart);
        }

        public override void init()
        {
            
        }

        public override void loop()
        {
        }

        public override bool needLoop()
        {
            return false;
        }
    }
}
