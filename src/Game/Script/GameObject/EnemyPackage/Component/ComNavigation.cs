/*
 * Wraps the object's NavMeshAgent. init fetches it, startWork enables it and records the start
 * position, and stand or setDestination steer it.
 */
using UnityEngine;

namespace Game.Script.GameObject.EnemyPackage.Component {
    /**
     * 移动方法 原来是NavMeshAgent配合Vector3.moveToward的
     */
    public class ComNavigation : BaseEntityComponent {
        public NavMeshAgent navAgent;

        private Vector3 startPosition; //使用NavAgent的初始位置

        public override void init() {
            navAgent = GetComponent<NavMeshAgent>();
        }

        public void stand() {
            // stand does nothing until startWork has enabled the agent. setDestination has no such
            // check, so it expects startWork to have run.
            if (navAgent.enabled) {
                navAgent.SetDestination(transform.position);
            }
        }

        public override void loop() {
        }

        public override bool needLoop() {
            return false;
        }


        public void startWork() {
            navAgent.enabled = true;
            startPosition = transform.position;
        }

        public void setDestination(Vector3 position) {
            navAgent.SetDestination(position);
        }
    }
}
