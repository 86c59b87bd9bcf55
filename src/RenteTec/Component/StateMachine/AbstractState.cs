/*
 * Base for the states of a state machine. Each state reaches its owner through comState. It is
 * named after its runtime type unless a subclass overrides the name, and it implements the enter,
 * during, exit and flip hooks.
 */
using Asserts.scripts.gameScript.gameObject;
using Asserts.scripts.gameScript.gameObject.baseComponent;

namespace RenteTec.Component.StateMachine{
    public abstract class AbstractState {
        public ComState comState;
        public virtual BaseEntity host => comState.host;
        public virtual string name => GetType().Name;
        /// <summary>
        /// Two states are equal only when they have the exact same runtime type and the same name.
        /// </summary>
        public bool equals(object obj)
        {
            if (obj==null)
            {
                return false;
            }
            if (obj.GetType()!=this.GetType())
            {
                return false;
            }
            return this.name==((AbstractState)obj).name;
        }
        public abstract void enter();
        public abstract void during();
        public abstract void exit();
        public abstract void flip();


        public override string ToString()
        {
            return name;
        }
    }
}
