/*
 * Moves its object back and forth along a direction with DOTween once init is called. It stores
 * two end points and chains the tweens, so each completed move starts the move to the other end.
 */
using DG.Tweening;
using UnityEngine;

namespace DefaultNamespace
{
    public class SimpleMove:MonoBehaviour
    {
        private int speed;
        private int min;
        private int max;
        private Vector3 direction;


        private Vector3 minPos;
        private Vector3 maxPos;
        public void init(int speed, int min, int max, Vector3 direction)
        {
            this.speed = speed;
            this.min = min;
            this.max = max;
            this.direction = direction;
            // The end points are fixed from the position at init time. For example, a start at x 0
            // with direction (1,0,0), min -2 and max 3 gives end points at x -2 and x 3.
            minPos = transform.position+direction*min;
            maxPos = transform.position+direction*max;
            moveToMin();
        }

        private void moveToMax()
        {
            // speed is passed as the tween duration in seconds, so a larger value moves more
            // slowly.
            transform.DOMove(maxPos, speed).OnComplete(moveToMin);
        }

        private void moveToMin()
        {
            transform.DOMove(minPos, speed).OnComplete(moveToMax);
        }
        
    }
}
