/*
 * Moves the entity through its CharacterController using the input axes. move and run set moveType
 * and pass their speed to moveByAxis, and isMoving tests whether either axis is past a small
 * tolerance.
 */
using Game.Script.Config;
using UnityEngine;
using RenteTec.extension;

namespace Game.Script.GameObject.BaseComponents
{
    public class ComMove : BaseEntityComponent
    {
        private readonly float TOLERANCE = 0.01F;
        private CharacterController charaCom;

        public int crouchSpeed;

        public int moveSpeed;

        [HideInInspector] public MoveType moveType;

        public int runSpeed;

        public virtual float movePose { get; set; }

        private void moveByAxis(int speed)
        {
            // Axis times speed over 100 is a per-call displacement for CharacterController.Move.
            // For example, full forward at speed 20 moves 0.2 units, and full sideways moves 0.1
            // after the halving below; both are turned into world space by the entity's facing.
            var x = InputUtil.getHorizontal() * speed / 100F;
            var vertical = InputUtil.getVertical() * speed / 100F;
            x = x / 2;
            charaCom.Move(transform.TransformDirection(new Vector3(x, 0, vertical)));
        }

        public bool isMoving()
        {
            var x = InputUtil.getHorizontal();
            var z = InputUtil.getVertical();
            return Mathf.Abs(z) > TOLERANCE || Mathf.Abs(x) > TOLERANCE;
        }

        public override void init()
        {
            base.init();
            charaCom = this.getComponentEx<CharacterController>();
            this.checkNull(charaCom);
        }

        public override void loop()
        {
        }

        public override bool needLoop()
        {
            return false;
        }

        public void move()
        {
            moveType = MoveType.WALK;
            moveByAxis(moveSpeed);
        }

        public void run()
        {
            moveType = MoveType.RUN;
            moveByAxis(runSpeed);
        }
    }
}
