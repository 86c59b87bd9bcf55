/*
 * Base for components attached to an entity: init records the owning BaseEntity as host, and
 * gameManager reads the singleton on each access.
 */
using gameScript.manager;
using RenteTec.inherit;
using RenteTec.@extension;
using Asserts.scripts.gameScript.gameObject;

namespace UnityEngine
{
    public abstract class BaseEntityComponent:BaseComponent
    {
        protected GameManager gameManager{ get{return GameManager.instance;} }
        public BaseEntity host;
        public override void init()
        {
            host = this.getComponentEx<BaseEntity>();
        }
    }
}
