/*
 * Flies a transport plane in a straight line from a start point to an end point and explodes on
 * arrival. init has to run before physics steps, since FixedUpdate reads direction and
 * flyEndPoint. Each physics step moves the plane planeSpeed times the unit direction in world
 * space. Once the plane is within 5 units of the end point, boom spawns the explosion particle
 * with a sound that is removed after 3000 ms. It then calls EnemyManager.achieveCreateEnemy,
 * invokes the listener passed to init and destroys the plane.
 */
using System;
using DefaultNamespace;
using gameScript.manager;
using UnityEngine;
using RenteTec.extension;
using Path = UnityEngine.Path;

namespace Game.Script.GameObject
{
    public class TransportAirPlane : MonoBehaviour
    {
        private Camera camera;
        private Vector3 direction;
        private Transform flyEndPoint;
        private Transform flyStartPoint;
        private Action planeBoomListener;
        public int planeSpeed;
        private readonly string particleName = "boom";
        private readonly string soundName = "boomSound";

        private void FixedUpdate()
        {
            transform.Translate(direction * planeSpeed, Space.World);
            if (Vector3.Distance(transform.position, flyEndPoint.transform.position) < 5)
            {
                boom();
            }
        }

        private void boom()
        {
            var boom = gameObject.initPrefabCurrentPosition(Path.PARTICLE + particleName);
            boom.playSoundOnce(Path.SOUND + soundName, 1f, true).destoryInMillseconds(3000);
            GameManager.instance.EnemyManager.achieveCreateEnemy();
            planeBoomListener();
            // Destroy waits for the end of the frame, so no later physics step of it may boom again.
            enabled = false;
            Destroy(gameObject);
        }

        public void init(Transform flyStartPoint,
            Transform flyEndPoint, Action planeBoomListener)
        {
            this.flyStartPoint = flyStartPoint;
            this.flyEndPoint = flyEndPoint;
            this.planeBoomListener = planeBoomListener;
            camera = transform.getChildByName("camera").GetComponent<Camera>();
            transform.position = flyStartPoint.position;
            // The direction is normalized, so planeSpeed alone sets the distance covered per
            // physics step.
            direction = (flyEndPoint.position - flyStartPoint.position).normalized;
            transform.LookAt(flyEndPoint);
        }

        /// <summary>
        /// Destroys only the child camera's object; the plane keeps flying.
        /// </summary>
        public void closeCamera()
        {
            Destroy(camera.gameObject);
        }
    }
}
