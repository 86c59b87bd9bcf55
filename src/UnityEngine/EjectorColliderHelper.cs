/*
 * Keeps the list of entities inside an ejector's trigger collider. Objects tagged enemy or player
 * are added when they enter and removed when they leave, and ejector attacks damage whatever the
 * list holds at that moment.
 */
using System.Collections.Generic;
using Asserts.scripts.gameScript.gameObject;
using Game.Script.Config;
using UnityEngine;
using RenteTec.extension;

namespace UnityEngine
{
    public class EjectorColliderHelper : MonoBehaviour
    {
        private Collider ejectorCollider;
        public List<BaseEntity> triggeredList = new List<BaseEntity>();

        private void Start()
        {
            ejectorCollider = this.getComponentEx<Collider>();
        }

        private void OnTriggerEnter(Collider other)
        {
            if (other.CompareTag(Tag.ENEMY) || other.CompareTag(Tag.PLAYER))
            {
                // Each enter adds one entry and each exit removes one, so an entity whose
                // colliders enter twice is listed twice until both leave.
                triggeredList.Add(other.GetComponent<BaseEntity>());
            }
        }

        private void OnTriggerExit(Collider other)
        {
            if (other.CompareTag(Tag.ENEMY) || other.CompareTag(Tag.PLAYER))
            {
                triggeredList.Remove(other.GetComponent<BaseEntity>());
            }
        }
    }
}
