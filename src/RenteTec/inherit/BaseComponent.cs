/*
 * Abstract base for components that set each other up and share an update loop. A parent calls
 * findAndInitComponent or initAllComponents to init each component and record it. Components whose
 * needLoop is true also go into a second list, and loopComponents calls loop on each entry there.
 * Subclasses supply init, loop and needLoop.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using RenteTec.@extension;

namespace RenteTec.inherit{
    public abstract class BaseComponent:MonoBehaviour{
        
        protected List<BaseComponent> components = new List<BaseComponent>();
        protected List<BaseComponent> needLoopComponents = new List<BaseComponent>();

        protected T findAndInitComponent<T>() where T : BaseComponent
        {
            // A missing component pauses the editor in getComponentEx and then fails at the init
            // call.
            var component = this.getComponentEx<T>();
            component.init();
            components.Add(component);
            if (component.needLoop()) needLoopComponents.Add(component);
            return component;
        }

        protected void initAllComponents()
        {   
            // GetComponents also returns this component, so it is initialized and recorded along
            // with its siblings.
            var componentsArray = this.GetComponents<BaseComponent>();
            componentsArray.ToList().ForEach(c =>
            {
                c.init();
                components.Add(c);
                if (c.needLoop()) needLoopComponents.Add(c);
            });
        }

        public abstract void init();

        protected void loopComponents()
        {
            needLoopComponents.ForEach(i =>
            {
                i.loop();
            });
            
        }

        public abstract void loop();

        public abstract bool needLoop();
    }
}
