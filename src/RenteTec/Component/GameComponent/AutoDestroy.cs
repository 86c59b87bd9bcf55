/*
 * A component that destroys its own game object after a delay. It has no per-frame work, so it
 * reports that it needs no loop.
 */
using UnityEngine;
using RenteTec.inherit;

namespace RenteTec.Component.GameComponent{
    public class AutoDestroy:BaseComponent{
        public AutoDestroy startCountdown(float seconds)
        {
            // The delay is in seconds. It returns this so calls can be chained.
            Object.Destroy(gameObject,seconds);
            return this;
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
