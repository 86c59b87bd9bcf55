/*
 * Spawns energy, weapon and vehicle pickups over the map and tracks them so they can be removed.
 * initMapData copies the enable flags and bean lists from the loaded MapData, so it has to run
 * before startCreatePickUp. GameManager.startGame keeps that order. Random beans are placed by
 * casting rays down from random points until one lands on terrain. Spec beans scatter pickups
 * around a fixed point. createPickUpAtPosition instantiates the prefab, attaches the matching
 * pickup component, calls its init and records the transform in one of three lists, which reset
 * destroys and clears.
 */
using System;
using System.Collections.Generic;
using Asserts.scripts.gameScript.manager;
using DefaultNamespace;
using Game.Script.Config;
using Game.Script.GameObject.Environmental;
using Game.Script.GameObject.Environmental.PickUp;
using Game.Script.GameObject.Environmental.PickUp.vehicle;
using Game.Script.GameObject.Weapon;
using Game.Script.UI;
using Game.Script.Util;
using gameScript.manager;
using UnityEngine;
using RenteTec;
using RenteTec.@extension;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

namespace Game.Script.Manager
{
    public class PickUpManager : BaseManager, IDependMapData
    {
        /// <summary>
        /// Switches for each spawning pass in startCreatePickUp; initMapData overwrites them from
        /// MapData.
        /// </summary>
        public bool createEnergyPickUpRandom;
        public bool createWeaponRandom;
        public bool createVehicleRandom;
        public bool createPickUpSpec;

        public PickUpType pickUpType = PickUpType.Instant;

        /// <summary>
        /// Live spawned pickups per kind, kept so that reset and the remove methods can destroy
        /// them.
        /// </summary>
        private readonly List<Transform> createdEnergyPickupList = new List<Transform>();
        private readonly List<Transform> createdWeaponList = new List<Transform>();

        private readonly List<Transform> createdVehiclePickupList = new List<Transform>();

        /// <summary>
        /// Each bean's count is how many copies are placed at random terrain points.
        /// </summary>
        public List<EnergyBean> randomEnergyPickupList = new List<EnergyBean>();

        public List<WeaponBean> randomWeaponList = new List<WeaponBean>();

        public List<VehicleBean> randomVehicleList = new List<VehicleBean>();
        /// <summary>
        /// Each entry spawns its own count of pickups around its own point, with a type drawn fresh
        /// for each pickup.
        /// </summary>
        public List<PickUpGenPointBean> specPickUpList = new List<PickUpGenPointBean>();

        public override void init()
        {
        }

        public void initMapData(MapData data)
        {
            createEnergyPickUpRandom = data.createEnergyPickUpRandom;
            // The lists are assigned by reference, so this manager and MapData share the same list
            // objects.
            randomEnergyPickupList = data.randomEnergyPickupList;
            createWeaponRandom = data.createWeaponRandom;
            randomWeaponList = data.randomWeaponList;
            createVehicleRandom = data.createVehicleRandom;
            randomVehicleList = data.randomVehicleList;
            createPickUpSpec = data.createPickUpSpec;
            specPickUpList = data.specPickUpList;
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
            createdEnergyPickupList.ForEach(i =>
            {
                // Unity's overloaded bool test skips transforms whose objects have already been
                // destroyed.
                if (i)
                {
                    Destroy(i.gameObject);
                }
            });
            // Clearing after destruction leaves no stale references for the next match.
            createdEnergyPickupList.Clear();
            createdWeaponList.ForEach(i =>
            {
                if (i)
                {
                    Destroy(i.gameObject);
                }
            });
            createdWeaponList.Clear();
            createdVehiclePickupList.ForEach(i =>
            {
                if (i)
                {
                    Destroy(i.gameObject);
                }
            });
            createdVehiclePickupList.Clear();
        }

        public void startCreatePickUp()
        {
            //生成能量道具
            if (createEnergyPickUpRandom)
            {
                // A bean with a count of zero or less spawns nothing.
                randomEnergyPickupList.ForEach(i =>
                {
                    createPickUpAtRandom(i);
                } );
            }
            //生成武器拾取物
            if (createWeaponRandom)
            {
                randomWeaponList.ForEach(i =>
                {
                    createPickUpAtRandom(i);
                } );
            }
            //生成交通工具拾取物
            if (createVehicleRandom)
            {
                randomVehicleList.ForEach(i =>
                {
                    createPickUpAtRandom(i);
                } );
            }
            //生成特殊拾取物
            if (createPickUpSpec)
            {
                specPickUpList.ForEach(i =>
                {
                    createPickUpAtRange(i);
                } );
            }
        }

        /// <summary>
        /// Scatters bean.count pickups around bean.point, drawing a random type of bean.genType for
        /// each pickup.
        /// </summary>
        private void createPickUpAtRange(PickUpGenPointBean bean)
        {
            int count = bean.count;
            while (count > 0)
            {
                count--;
                // A unit-sphere sample times radius, flattened to y = 0, gives a horizontal offset
                // of at most radius; for example, radius 5 keeps each pickup within 5 units of the
                // point at the point's own height.
                Vector3 positionOffset = Random.insideUnitSphere * bean.radius;
                positionOffset.y = 0;
                Vector3 position = positionOffset + bean.point.position;
                BasePickUpBean pickUpBean = null;
                // A genType outside these three cases leaves pickUpBean null, which sends
                // createPickUpAtPosition to its type-error branch.
                switch (bean.genType)
                {
                    case GenType.Energy:
                        // Here the count is -1, but createPickUpAtPosition reads only the type, so
                        // the value has no effect on this single spawn.
                        pickUpBean = new EnergyBean(-1, DataManager.randomEnergyType());
                        break;
                    case GenType.Weapon:
                        pickUpBean = new WeaponBean(1, DataManager.randomWeapon());
                        break;
                    case GenType.Vehicle:
                        pickUpBean = new VehicleBean(1, DataManager.randomVehicle());
                        break;
                }

                Transform pickUpObj = createPickUpAtPosition(position, pickUpBean);
                // A yaw of 0 to 180 degrees; the scale range 1 to 1 always gives a factor of 1, so
                // the size is unchanged.
                applyRandom(pickUpObj, 180f, 1f);
            }
        }

        private void createPickUpAtRandom(BasePickUpBean bean)
        {
            int count = bean.count;
            while (count > 0)
            {
                count--;
                // Blocks until a ray lands on terrain, then lifts the spawn point 2 units above
                // the hit point.
                Vector3 position = getNoConflitPostion();
                position.y += 2f;
                Transform pickUpObj = createPickUpAtPosition(position,bean);
                //应用随机
                applyRandom(pickUpObj, 180f, 1f);
            }
        }


        /// <summary>
        /// Builds one pickup from the bean's runtime type. Energy and vehicle types choose a prefab
        /// by a fixed name. Weapons use the id of the data that DataManager returns. The pickup
        /// component is added at runtime, and init is then called on the BasePickUp component found
        /// on the object.
        /// </summary>
        public Transform createPickUpAtPosition(Vector3 position, BasePickUpBean bean)
        {
            UnityEngine.GameObject obj = null;
            if (bean is EnergyBean)
            {
                EnergyType type = ((EnergyBean)bean).type;
                switch (type)
                {
                    case EnergyType.HPPotion:
                        obj = ResourceUtil.initPrefab(Path.ENERGYPICKUP + "HPPotion");
                        obj.gameObject.AddComponent<HPPotion>();
                        break;
                    case EnergyType.WeaponLevelUp:
                        obj = ResourceUtil.initPrefab(Path.ENERGYPICKUP + "WeaponLevelUp");
                        obj.gameObject.AddComponent<LevelUpPotion>();
                        break;
                    case EnergyType.SpeedUp:
                        obj = ResourceUtil.initPrefab(Path.ENERGYPICKUP + "SpeedUp");
                        obj.gameObject.AddComponent<SpeedPotion>();
                        break;
                    case EnergyType.SuperJump:
                        obj = ResourceUtil.initPrefab(Path.ENERGYPICKUP + "SuperJump");
                        obj.gameObject.AddComponent<SuperJumpPotion>();
                        break;
                    default:
                        // An unknown energy type logs an error and pauses the editor through
                        // Debug.Break.
                        Debug.LogError("未知拾取物类型");
                        Debug.Break();
                        break;
                }
            }
            else if (bean is WeaponBean)
            {
                // The prefab is named after the ID reported by the returned data.
                BaseWeapon data = gameManager.DataManager.IDToWeaponData(((WeaponBean)bean).id);
                obj = ResourceUtil.initPrefab(Path.WEAPON + data.getID());
                obj.gameObject.AddComponent<BaseGunPickUp>();
                // Gives the new weapon pickup its weapon data.
                obj.gameObject.getComponentEx<BaseGunPickUp>().initData(data);
            }
            else if (bean is VehicleBean)
            {
                VehicleType type = ((VehicleBean)bean).type;
                switch (type)
                {
                    case VehicleType.SportsCar:
                        obj = ResourceUtil.initPrefab(Path.Vehicle + "SportsCar");
                        obj.gameObject.AddComponent<BaseVehiclePickUp>();
                        break;
                    default:
                        Debug.LogError("未知拾取物类型");
                        Debug.Break();
                        break;
                }
            }
            else
            {
                DebugUtil.logAndPause("类型错误");
            }
            // The position is set after instantiation; the callers then apply rotation and scale
            // through applyRandom.
            obj.transform.position = position;
            BasePickUp energyPickUp = obj.GetComponent<BasePickUp>();
            energyPickUp.init();
            // Records the transform in the list for its kind so that reset can destroy it; no list
            // receives beans of any other type.
            if (bean is EnergyBean)
            {
                createdEnergyPickupList.Add(obj.transform);
            }
            else if (bean is WeaponBean)
            {
                createdWeaponList.Add(obj.transform);
            }
            else if (bean is VehicleBean)
            {
                createdVehiclePickupList.Add(obj.transform);
            }
            return obj.transform;
        }

        /// <summary>
        /// Removes the pickup from tracking before destroying it, so reset will not touch it again.
        /// </summary>
        public void removeEnergyPickUp(BaseEnergyPickUp pickup)
        {
            createdEnergyPickupList.Remove(pickup.transform);
            Destroy(pickup.gameObject);
        }

        public void removeWeaponPickUp(BaseGunPickUp pickup)
        {
            createdWeaponList.Remove(pickup.transform);
            Destroy(pickup.gameObject);
        }

        /// <summary>
        /// Snaps obj down to the first collider within 1000 units below it; with no hit the
        /// position stays the same, and the cyan debug line lasts 10 seconds.
        /// </summary>
        private void setInGround(Transform obj)
        {
            if (Physics.Raycast(obj.transform.position, Vector3.down, out var hit, 1000))
            {
                Debug.DrawLine(obj.transform.position, hit.point, Color.cyan, 10f);
                obj.transform.position = hit.point;
            }
        }

        /// <summary>
        /// Has no attempt limit: misses and hits on anything not tagged as terrain loop again, and
        /// the method returns only a terrain hit point.
        /// </summary>
        private Vector3 getNoConflitPostion()
        {
            Vector3 position;
            while (raycastTest(out position) != Tag.TERRAIN)
            {
            }

            return position;
        }

        /// <summary>
        /// Samples a point from a sphere whose radius is half the terrain width and raises it to
        /// 500 above mapRoot. It then casts 1000 units down. For example, a width of 512 gives x
        /// and z within 256 of mapRoot, and a ray from mapRoot.y + 500 to mapRoot.y - 500. It
        /// returns the tag of the hit collider, or an empty string and a zero position on a miss.
        /// </summary>
        private string raycastTest(out Vector3 position)
        {
            Vector3 pos = Random.insideUnitSphere;
            pos *= gameManager.MapManager.terrainWidth / 2f;
            pos.y = 500;
            pos += gameManager.MapManager.mapRoot.position;

            if (Physics.Raycast(pos, Vector3.down, out var hit, 1000))
            {
                position = hit.point;
                Debug.DrawLine(pos, hit.point, Color.green, 1f);
                return hit.collider.tag;
            }

            position = Vector3.zero;
            return string.Empty;
        }

        /// <summary>
        /// Random.Range's float overload includes both ends, so the yaw lies in 0..randomRotate and
        /// the scale factor lies in 1..randomscale.
        /// </summary>
        private void applyRandom(Transform obj, float randomRotate, float randomscale)
        {
            float randomY = Random.Range(0, randomRotate);
            obj.Rotate(0, randomY, 0);
            float randomS = Random.Range(1f, randomscale);
            obj.transform.localScale *= randomS;
        }
    }
}
