/*
 * Movement component for enemies that only adds a host accessor cast to Enemy; everything else
 * comes from ComMove.
 */
using Game.Script.GameObject.BaseComponents;
using Game.Script.GameObject.PlayerPackage.Component;
using UnityEngine;

namespace Game.Script.GameObject.EnemyPackage.Component {
    /**
     * 移动方法 原来是NavMeshAgent配合Vector3.moveToward的
     */
    public class ComMove_Enemy : ComMove {
        protected Enemy enemy => (Enemy)host;
    }
}
