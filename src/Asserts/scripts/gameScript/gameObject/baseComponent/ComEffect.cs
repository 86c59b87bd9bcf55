/*
 * Spawns visual effects at world positions: timed particles, a trail sent flying toward an end
 * point, and a hit particle chosen by the tag of what a raycast struck. Each prefab path is a Path
 * prefix joined with a name, and nothing is kept between calls.
 */
using System;
using Asserts.scripts.RenteTec.util;
using Game.Script.Config;
using Game.Script.Util;
using UnityEngine;
using RenteTec.extension;
using Path = UnityEngine.Path;
using Tag = Game.Script.Config.Tag;

namespace Asserts.scripts.gameScript.gameObject.baseComponent
{
    public class ComEffect : BaseEntityComponent
    {
        public override void loop()
        {
        }

        public override bool needLoop()
        {
            return false;
        }

        public void createAutoDestroyParticle(Vector3 position, string  name, int time)
        {
            GameUtil.createAutoDestroyObj(position, Path.PARTICLE + name, time);
        }

        public void createAutoDestroyTrail(Vector3 position, string name, Vector3 endPoint, float trailFlySpeed)
        {
            // The trail gets a gravity-free Rigidbody and one impulse of trailFlySpeed toward
            // endPoint, and SimpleTrail is then given endPoint as its target.
            var obj = GameUtil.createObj(position, Path.TRAIL + name);

            obj.AddComponent<Rigidbody>();
            obj.GetComponent<Rigidbody>().useGravity = false;
            obj.GetComponent<Rigidbody>().AddForce((endPoint - obj.transform.position).normalized * trailFlySpeed,
                ForceMode.Impulse);
            obj.AddComponent<SimpleTrail>();

            // After the force is applied, the trail is moved 3 units back from endPoint, so it
            // starts behind the spawn position on the same line.
            obj.transform.position -= (endPoint - obj.transform.position).normalized * 3;
            obj.GetComponent<SimpleTrail>().target = endPoint;
        }

        public void createHitParticle(RayCastResult result)
        {
            if (result.hit)
            {
                string tag = result.info.transform.tag;
                // Terrain and untagged surfaces get the terrain hit effect, and enemies and the
                // player get the person effect. Any other tag, or a miss, spawns nothing.
                if (tag == Tag.TERRAIN || tag == Tag.UNTAG)
                    addParticle(result.info, "gunHitTerrain");
                else if (tag == Tag.ENEMY || tag == Tag.PLAYER)
                    addParticle(result.info, "gunHitPerson");
            }
        }

        private static void addParticle(RaycastHit info, string name)
        {
            GameObject particle =ResourceUtil.initPrefab(Path.PARTICLE +  name).destoryInMillseconds(1000);
            particle.transform.position = info.point;
            // A random Euler rotation varies the orientation of each hit effect.
            particle.transform.eulerAngles = Vector3Util.randomRotation();
        }
    }
}
