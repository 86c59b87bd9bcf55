/*
 * Common base for pickups. init moves the object to the PickUp layer, subclasses build colliders
 * with addCollider, and player trigger events set inDistance. Subclasses supply the pickup action,
 * both descriptions and the canPickUp rule.
 */
using Asserts.scripts.gameScript.gameObject;
using Game.Script.Config;
using Game.Script.GameObject.PlayerPackage;
using Game.Script.GameObject.PlayerPackage.Component;
using Game.Script.GameObject.PlayerPackage.PlayerState;
using gameScript.manager;
using UnityEngine;
using RenteTec.extension;

namespace Game.Script.GameObject.Environmental.PickUp {
	public abstract class BasePickUp : MonoBehaviour {
		public bool inDistance;

		public abstract void bePickup(BaseEntity host);
		public abstract string getCanPickDes(BaseEntity host);
		public abstract string getCanNotPickDes(BaseEntity host);

		public virtual void init() {
            gameObject.layer = Layer.PickUp;
        }
		public abstract bool canPickUp(BaseEntity host);
		public float colliderRadius=5f;

		protected void addCollider(float colliderScale,bool isParticle=true,bool addRigbody = true) {
			Transform t=null;
			// With isParticle, the colliders go on an invisible child cube scaled by colliderScale
			// that copies this object's tag; otherwise they go on this object. The Rigidbody
			// always goes on this object.
			if (isParticle) {
				var collider = GameUtil.createPrimitive(PrimitiveType.Cube, Vector3.zero);
				t=collider.transform;
				transform.addChild(collider.transform);
				collider.transform.localPosition = Vector3.zero;
				collider.transform.localScale = Vector3.one * colliderScale;
				collider.GetComponent<Renderer>().enabled = false;
				collider.tag = gameObject.tag;
			}
			else {
				t = transform;
			}

			t.gameObject.addComponentEx<BoxCollider>();
			if (addRigbody) {
				this.addComponentEx<Rigidbody>();
				GetComponent<Rigidbody>().drag =0.5f;
				this.getComponentEx<Rigidbody>().angularDrag = 0.5f;
			}
			t.gameObject.addComponentEx<SphereCollider>();
			t.GetComponent<SphereCollider>().isTrigger = true;
			// Dividing by the parent's x scale, and for the child also by the cube's, keeps the
			// world radius at colliderRadius. For example, radius 5, parent scale 2 and cube scale
			// 0.5 give 5 / 2 / 0.5 = 5 locally, which is 5 in the world.
			t.GetComponent<SphereCollider>().radius = colliderRadius / transform.localScale.x;
			if (isParticle) {
				t.GetComponent<SphereCollider>().radius /= t.localScale.x;
			}
		}

		private void OnTriggerEnter(Collider other) {
			if (other.CompareTag(Tag.PLAYER)) {
				inDistance = true;
			}
		}

		private void OnTriggerExit(Collider other) {
			if (other.CompareTag(Tag.PLAYER)) {
				inDistance = false;
			}
		}

		protected virtual void destroySelf() {
			Destroy(gameObject);
		}
	}
}
