/*
 * Map-level configuration component: lists of random energy, weapon and vehicle entries, specific
 * pickup spawn points and enemy jump points, flags choosing which spawn kinds run, a fly start and
 * end pair, and enemy creation numbers. Components implementing IDependMapData take it through
 * initMapData. Its only behaviour is drawing Scene-view gizmos that show where these points sit.
 */
using System.Collections.Generic;
using Asserts.scripts.gameScript.manager;
using Game.Script.Manager;
using UnityEngine;

namespace Game.Script.Util
{
    public class MapData : MonoBehaviour
    {
        public List<EnergyBean> randomEnergyPickupList = new List<EnergyBean>();
        public List<WeaponBean> randomWeaponList = new List<WeaponBean>();

        public List<VehicleBean> randomVehicleList = new List<VehicleBean>();

        public List<PickUpGenPointBean> specPickUpList = new List<PickUpGenPointBean>();

        public List<EnemyJumpPoint> jumpPoints = new List<EnemyJumpPoint>();

        public bool createEnergyPickUpRandom;
        public bool createWeaponRandom;
        public bool createVehicleRandom;
        public bool createPickUpSpec;
        public Transform flyEndPoint;
        public Transform flyStartPoint;
        public int createdEnemySpeed;
        public int createEnemyCount;

        private void OnDrawGizmos()
        {
            // Each spawn sphere uses its entry's own radius; the colour follows genType: green for
            // energy, blue for weapon, magenta for vehicle.
            specPickUpList.ForEach(i =>
            {
                // Entries without an assigned point transform are skipped rather than throwing.
                if (i.point)
                {
                    if (i.genType == GenType.Energy)
                    {
                        Gizmos.color = Color.green;
                    }
                    else if (i.genType == GenType.Weapon)
                    {
                        Gizmos.color = Color.blue;
                    }
                    else if (i.genType == GenType.Vehicle)
                    {
                        Gizmos.color = Color.magenta;
                    }

                    Gizmos.DrawSphere(i.point.position, i.radius);
                }
            });
            // Jump points are all drawn black, each sized by its own radius.
            jumpPoints.ForEach(i =>
            {
                if (i.point)
                {
                    Gizmos.color = Color.black;

                    Gizmos.DrawSphere(i.point.position, i.radius);
                }
            });
            // The flight endpoints are drawn only when both are set, each with a fixed radius of
            // 25 units.
            if (flyStartPoint && flyEndPoint)
            {
                Gizmos.color = Color.red;
                Gizmos.DrawSphere(flyStartPoint.position, 25);
                Gizmos.DrawSphere(flyEndPoint.position, 25);
            }
        }
    }
}
