/*
 * Abstract base for pickup components; subclasses handle a pickup from a raycast hit.
 */
using Asserts.scripts.RenteTec.util;
using UnityEngine;

namespace Game.Script.GameObject.BaseComponents
{
    public abstract class ComPickUp_Base : BaseEntityComponent
    {
        protected abstract void pickUpDeal(RaycastHit info);
    }
}
