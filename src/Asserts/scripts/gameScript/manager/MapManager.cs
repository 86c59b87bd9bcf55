/*
 * Holds the map prefab, which is instantiated under the scene object named Environmental. init
 * must run before loadMap, because loadMap parents the new map under mapRoot. In NORMAL mode,
 * loadMap also resolves the terrain and the MapData component. Other modes leave mapData null and
 * leave terrain as it was before.
 */
using Game.Script.Config;
using Game.Script.Util;
using gameScript.manager;
using UnityEngine;
using RenteTec;
using RenteTec.@extension;
using RenteTec.inherit;

namespace Asserts.scripts.gameScript.manager
{
    public class MapManager : BaseManager
    {
        private GameObject map;

        public MapData mapData { get; private set; }

        /// <summary>
        /// Detail resolution of the terrain data, not a world size; PickUpManager and PlaneManager
        /// use half of it as a random spawn range.
        /// </summary>
        public int terrainWidth { get { return terrain.terrainData.detailWidth; } }

        public int terrainHeight { get { return terrain.terrainData.detailHeight; } }

        public Terrain terrain { get; private set; }

        public Transform mapRoot { get; private set; }

        public override void init()
        {
            // Requires an active scene object named Environmental; otherwise Find yields null and
            // .transform throws.
            mapRoot = GameObject.Find("Environmental").transform;
            this.checkNull(mapRoot, "null check failed!");
        }

        public override void loop()
        {
        }

        public override bool needLoop()
        {
            return false;
        }

        public override void reset()
        {
            mapData = null;
            Object.Destroy(map);
        }

        public void loadMap(string mapName)
        {
            // The prefab path is Path.MAP plus the name, such as the map_ruins or map_Run passed
            // by GameManager.
            map = ResourceUtil.initPrefab(Path.MAP + mapName);
            mapRoot.addChild(map.transform);
            //添加地形
            if (gameManager.gameMode == GameMode.NORMAL)
            {
                // Expects a child named map that has a child named Terrain.
                terrain = map.transform.getChildByName("map").getChildByName("Terrain").GetComponent<Terrain>();
                this.checkNull(terrain, "null check failed!");
                mapData = map.getComponentEx<MapData>();
                // The tag lets PickUpManager's downward raycasts accept only terrain hits.
                terrain.tag = Tag.TERRAIN;
            }
        }
    }
}
