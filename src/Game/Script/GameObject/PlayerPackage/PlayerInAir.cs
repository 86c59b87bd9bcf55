/*
 * Controls the player while airborne, as a FlyEntity. Each physics step pushes the rigidbody with
 * a force scaled by inAirmoveASpeed: vertical input acts along world x and horizontal input along
 * negative world z. Touching terrain or untagged objects swaps in a ground player at the current
 * position and destroys this object. Touching another air entity, or anything whose name starts
 * with "personInAir", is ignored, and any other collision loses the game.
 */
using System;
using Asserts.scripts.gameScript.gameObject;
using DefaultNamespace;
using gameScript.manager;
using Game.Script.Config;
using UnityEngine;
using Path = UnityEngine.Path;

namespace Game.Script.GameObject.PlayerPackage
{
    public class PlayerInAir : FlyEntity
    {
        private readonly PlayerManager playerManager;

        public PlayerInAir()
        {
            playerManager = GameManager.instance.PlayerManager;
        }

        protected override void Start()
        {
            base.Start();
        }

        protected override void FixedUpdate()
        {
            base.FixedUpdate();
            float horizontal = InputUtil.getHorizontal();
            float vertical = InputUtil.getVertical();
            GetComponent<Rigidbody>().AddForce(new Vector3(vertical * inAirmoveASpeed, 0,
                -horizontal * inAirmoveASpeed));
        }

        private void OnCollisionEnter(Collision other)
        {
            if (other.gameObject.CompareTag(Tag.TERRAIN) || other.gameObject.CompareTag(Tag.UNTAG))
            {
                playerManager.createGroundPlayer(transform.position);
                Destroy(gameObject);
                return;
            }

            if (other.gameObject.CompareTag(Tag.AIR_ENTITY) || other.gameObject.name.StartsWith("personInAir"))
            {
                return;
            }

            GameManager.instance.loseGame();
        }

        private void OnTriggerEnter(UnityEngine.Collider other)
        {
            // Water and dead zones also create a ground player, but every trigger entered, these
            // included, still calls loseGame and destroys this object.
            if (other.gameObject.CompareTag(Tag.WATER) || other.gameObject.CompareTag(Tag.DEADZONE))
            {
                playerManager.createGroundPlayer(transform.position);
            }

            GameManager.instance.loseGame();
            Destroy(gameObject);
        }
    }
}
