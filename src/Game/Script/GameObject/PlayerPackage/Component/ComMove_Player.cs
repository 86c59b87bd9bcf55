/*
 * Derives the player's movement pose from input as the larger of the absolute horizontal and
 * vertical axis values, capped at 0.8 unless moveType is RUN. For example, axes (0.3, -1) give 1
 * while running and 0.8 otherwise.
 */
using Game.Script.GameObject.BaseComponents;
using UnityEngine;

namespace Game.Script.GameObject.PlayerPackage.Component
{
    public class ComMove_Player : ComMove
    {
        public ComMove_Player()
        {
        }

        protected new Player player => (Player) host;

        public override float movePose
        {
            get
            {
                var horizontal = InputUtil.getHorizontal();
                var vertical = InputUtil.getVertical();
                float pose = System.Math.Max(System.Math.Abs(horizontal), System.Math.Abs(vertical));
                if (moveType != MoveType.RUN)
                {
                    pose = System.Math.Min(pose, 0.8f);
                }

                return pose;
            }
        }
    }
}
