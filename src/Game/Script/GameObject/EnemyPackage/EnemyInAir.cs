/*
 * Airborne enemy that drifts each physics step, either at random or toward a jump point, and
 * checks its visibility every eleventh step. On its first terrain contact it asks the EnemyManager
 * for one ground enemy at that spot and destroys itself. Other collisions, except with air
 * entities, destroy it, as does a dead zone. init must be called first, because the terrain
 * handler uses the stored manager.
 */
using Asserts.scripts.gameScript.gameObject;
using Game.Script.Config;
using gameScript.manager;
using Game.Script.Manager;
using UnityEngine;
using RenteTec.extension;

namespace Game.Script.GameObject.EnemyPackage
{
	//在空中的敌人...当检测到他们在地面的时候会生成地面的敌人看起来就像是降落的一样
	public class EnemyInAir : FlyEntity
	{
		private int detectTimeCache;
		private readonly int detectTime = 10;
		private EnemyManager enemyManager;
		private bool notCreated = true;
		private Vector3 force;
		private Vector3 jumpPoint;

		protected override void Start()
		{
			base.Start();
			transform.removeChild(transform.getChildByName("camera"));
		}

		protected override void FixedUpdate()
		{
			base.FixedUpdate();
			detectTimeCache++;
			if (detectTimeCache > detectTime)
			{
				detectTimeCache = 0;
				GameManager.instance.OptManager.notVisibleOpt(model, 50);
			}

			// A zero jumpPoint means none was given, so the push is random and horizontal.
			// Otherwise it points horizontally at the jump point with magnitude inAirmoveASpeed.
			if (jumpPoint == Vector3.zero)
			{
				force = Random.insideUnitSphere * inAirmoveASpeed;
				force.y = 0;
				GetComponent<Rigidbody>().AddForce(force);
			}
			else
			{
				var x = jumpPoint.x - transform.getWorldX();
				var z = jumpPoint.z - transform.getWorldZ();
				force = new Vector3(x, 0, z).normalized * inAirmoveASpeed;
				GetComponent<Rigidbody>().AddForce(force);
			}
		}

		private void OnCollisionEnter(Collision other)
		{
			if (other.gameObject.CompareTag(Tag.TERRAIN))
			{
				// Unity defers Destroy to the end of the frame, so this flag stops a second
				// terrain contact in the meantime from spawning another enemy.
				if (notCreated)
				{
					notCreated = false;
					enemyManager.createGroundEnemy(
						other.contacts[0].point + Vector3.up / 2,
						GameManager.instance.DifficultyManager.globalDifficult,
						EnemyType.NORMAL,
						60,
						true,
						EnemyTarget.NORMAL,
						true);
					Destroy(gameObject);
				}
			}
			else
			{
				// Air-tagged objects and objects named with the personInAir prefix are ignored, so
				// airborne enemies do not destroy one another.
				if (!other.gameObject.CompareTag(Tag.AIR_ENTITY) && !other.gameObject.name.StartsWith("personInAir"))
					Destroy(gameObject);
			}
		}

		private void OnTriggerEnter(Collider other)
		{
			if (other.gameObject.CompareTag(Tag.DEADZONE)) Destroy(gameObject);
		}

		public void init(EnemyManager enemyManager, Vector3 point)
		{
			this.enemyManager = enemyManager;
			jumpPoint = point;
		}
	}
}
