/*
 * Creates the transport airplane for a NORMAL match and tracks its state. initMapData must supply
 * the start and end points first. createAirPlane checks them for null, shifts each along local Z
 * by a random offset and then spawns the plane between them. The plane receives planeBoom as a
 * callback. When it fires, a player still in the air loses the game and the state becomes Boomed.
 * reset destroys the plane and returns the state to NotCreate.
 */
using Asserts.scripts.gameScript.manager;
using DefaultNamespace;
using Game.Script.GameObject;
using Game.Script.UI;
using Game.Script.Util;
using gameScript.manager;
using UnityEngine;
using RenteTec;
using RenteTec.@extension;
using Random = UnityEngine.Random;

namespace Game.Script.Manager
{
    public class PlaneManager : BaseManager, IDependMapData
    {
        public Transform flyEndPoint;
        public Transform flyStartPoint;

        private Vector3 initFlyEndPosition;

        private Vector3 initFlyStartPosition;

        public TransportAirPlane Plane { get; private set; }

        public PlaneState planeState { get; private set; }

        public void createAirPlane()
        {
            this.checkNull(flyStartPoint, "null check failed!");
            this.checkNull(flyEndPoint, "null check failed!");
            // Stores the points' current local positions as the base for the random Z offsets.
            initFlyStartPosition = flyStartPoint.localPosition;
            initFlyEndPosition = flyEndPoint.localPosition;
            // This is integer division, and integer Random.Range excludes its maximum; with
            // terrainWidth 512, each offset falls in -256..255.
            int max = gameManager.MapManager.terrainWidth / 2;
            flyStartPoint.getTransformPlus().localZ = initFlyStartPosition.z + Random.Range(-max, max);
            flyEndPoint.getTransformPlus().localZ = initFlyEndPosition.z + Random.Range(-max, max);
            Plane = ResourceUtil.initPrefab(Path.ENTITY + "airPlane").GetComponent<TransportAirPlane>();
            // planeBoom is handed to the plane as its callback.
            Plane.init(flyStartPoint, flyEndPoint, planeBoom);
            planeState = PlaneState.Flying;
        }

        private void planeBoom()
        {
            // Only a player still in the InAir state loses; in every case the state then becomes
            // Boomed.
            if (gameManager.PlayerManager.playerState == gameScript.manager.PlayerState.InAir)
            {
                gameManager.loseGame();
            }
            planeState = PlaneState.Boomed;
        }

        public override void reset()
        {
            // Unity's bool test also covers a plane whose object has already been destroyed.
            if (Plane)
            {
                Destroy(Plane.gameObject);
            }
            Plane = null;
            planeState = PlaneState.NotCreate;
        }

        public override void init()
        {
            planeState = PlaneState.NotCreate;
        }

        public void initMapData(MapData data)
        {
            flyStartPoint = data.flyStartPoint;
            flyEndPoint = data.flyEndPoint;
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
