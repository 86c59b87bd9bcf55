/*
 * Spawns destructible props from prefabs and remembers their transforms so that reset can remove
 * them all at once. createDestructive loads the prefab at Path.DESTRUCTIVE plus the given name,
 * places it and records it.
 */
using System.Collections.Generic;
using gameScript.manager;
using UnityEngine;

namespace Asserts.scripts.gameScript.manager
{
    public class DestructiveManager : BaseManager
    {
        private List<Transform> destructives = new List<Transform>();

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

        public override void reset()
        {
            // The if (i) check uses Unity's object truth test, so props already destroyed
            // elsewhere are skipped.
            destructives.ForEach(i => { if (i) Object.Destroy(i.gameObject); });
            destructives.Clear();
        }

        public void createDestructive(Vector3 position, string name)
        {
            var initPrefab = UnityEngine.ResourceUtil.initPrefab(Path.DESTRUCTIVE + name);
            initPrefab.transform.position = position;
            destructives.Add(initPrefab.transform);
        }
    }
}
