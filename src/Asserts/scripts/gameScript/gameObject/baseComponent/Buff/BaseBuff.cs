/*
 * Defines timed buffs that change an entity's movement stats. start applies the change, loop
 * advances it, isOver reports when it has ended and over reverses it. TimeBasedBuff supplies loop
 * and isOver by counting loop calls, so SpeedChange and SuperJump only supply start and over.
 */
namespace Asserts.scripts.gameScript.gameObject.baseComponent.Buff
{
    public abstract class BaseBuff
    {
        public abstract void start(ComBuff comBuff,BaseEntity baseEntity);

        public abstract void over(ComBuff comBuff, BaseEntity baseEntity);

        public abstract void loop(ComBuff comBuff, BaseEntity baseEntity);

        public abstract bool isOver(ComBuff comBuff, BaseEntity baseEntity);
    }

    public class SpeedChange : TimeBasedBuff
    {
        public SpeedChange(int lastTime) : base(lastTime)
        {
        }

        public override void start(ComBuff comBuff, BaseEntity baseEntity)
        {
            // over must subtract exactly what start adds; the changes are additive, so two active
            // SpeedChange buffs stack to +20 move and +40 run speed.
            baseEntity.comMove.moveSpeed+=10;
            baseEntity.comMove.runSpeed+=20;
        }

        public override void over(ComBuff comBuff, BaseEntity baseEntity)
        {
            baseEntity.comMove.moveSpeed-=10;
            baseEntity.comMove.runSpeed-=20;
        }
    }

    public class SuperJump : TimeBasedBuff
    {
        public SuperJump(int lastTime) : base(lastTime)
        {
        }

        public override void start(ComBuff comBuff, BaseEntity baseEntity)
        {
            baseEntity.comJump.jumpSpeed+=100;
        }

        public override void over(ComBuff comBuff, BaseEntity baseEntity)
        {
            baseEntity.comJump.jumpSpeed-=100;
        }
    }

    public abstract class TimeBasedBuff : BaseBuff
    {
        private bool buffOver;
        private int lastTime;

        public TimeBasedBuff(int lastTime)
        {
            this.lastTime = lastTime;
        }
        
        public override void loop(ComBuff comBuff, BaseEntity baseEntity)
        {
            // The buff ends on the call that brings lastTime to 0: lastTime 3 ends on the third
            // loop call.
            lastTime--;
            if (lastTime == 0)
            {
                buffOver = true;
            }
        }

        public override bool isOver(ComBuff comBuff, BaseEntity baseEntity)
        {
            return buffOver;
        }
    }
}
