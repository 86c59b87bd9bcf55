/*
 * Holds one current state. enterNewState exits the old state, links the new one to this component,
 * enters it and makes it current, and loop calls during on it.
 */
using RenteTec.Component.StateMachine;
using UnityEngine;

namespace Asserts.scripts.gameScript.gameObject.baseComponent
{
    public class ComState : BaseEntityComponent
    {
        public AbstractState currentState { get; private set; }

        public override void loop()
        {
            if (currentState != null) currentState.during();
        }

        public override bool needLoop()
        {
            return true;
        }

        public void enterNewState(AbstractState state)
        {
            if (currentState != null)
            {
                // An equal state is ignored, so the current state is neither exited nor
                // re-entered.
                if (state.equals(currentState)) return;
                currentState.exit();
            }

            state.comState = this;
            state.enter();
            // The new state becomes current only after enter returns, so during enter currentState
            // still names the state that was just exited.
            currentState = state;
        }

        public override void init()
        {
            base.init();
        }
    }
}
