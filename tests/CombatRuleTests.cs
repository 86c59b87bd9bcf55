/*
 * Checks combat rules by driving the game through the Play helpers. Start sets up a scene, Do
 * feeds it scripted input steps and returns the screen text, and ThePlayer and Manager reach the
 * live objects. Some tests call game methods such as damage, levelUp or addWeapon directly and
 * then read health, level or kill counts. Others fire through simulated mouse keys and read the
 * HUD energy line.
 */
using System.Linq;
using Asserts.scripts.gameScript.gameObject;
using Asserts.scripts.gameScript.manager;
using Game.Script.GameObject.PlayerPackage.Component;
using Game.Script.GameObject.Weapon.CombatWeapon;
using Game.Script.GameObject.Weapon.MachineGun;
using Game.Script.GameObject.Weapon.OneShootGun;
using UnityEngine;
using Xunit;
using static Tests.Play;

namespace Tests
{
    /// <summary>Damage, health, energy and the weapons' firing rules.</summary>
    public class CombatRuleTests
    {
        /// <summary>
        /// Starts a test-mode scene, lets 30 steps pass and spawns a ground enemy one unit to the
        /// side and the given distance ahead. As the asserts show, an enemy spawned this way starts
        /// at 60 HP.
        /// </summary>
        private static Enemy EnemyAhead(float distance = 5)
        {
            Start(test: true);
            Do("wait 30");
            return Manager.EnemyManager.createGroundEnemy(new Vector3(1, 0, distance));
        }

        [Fact]
        public void DamageIsAttackPlusTwoALevelAndSparesTheInvincibleAndTheDead()
        {
            var enemy = EnemyAhead();
            var pistol = ThePlayer.comWeapon.currentWeapon();
            pistol.levelUp();
            pistol.levelUp();
            enemy.damage(pistol);
            // Two levelUp calls take the pistol from level 1 to 3. At level 1 a hit does 20 (see
            // ShotEnemyDiesOnTheKillBoard), so this hit does 20 + 2 × 2 = 24 and leaves 60 - 24 =
            // 36.
            Assert.Equal(60 - 24, enemy.comHealth.currentHP);

            // While invincible is set the hit is ignored, and HP stays at 36.
            enemy.comHealth.invincible = true;
            enemy.damage(pistol);
            Assert.Equal(36, enemy.comHealth.currentHP);

            var sword = new Sword { host = ThePlayer };
            enemy.comHealth.invincible = false;
            enemy.damage(sword);
            Assert.True(enemy.isDead);
            // The kill count is read after the death, so the next assert shows that hitting the
            // dead enemy again adds no kill.
            var kills = ThePlayer.comStatus.killCount;
            enemy.damage(pistol);
            Assert.Equal(kills, ThePlayer.comStatus.killCount);
        }

        [Fact]
        public void LevelStopsAtTen()
        {
            var pistol = new Pistol();
            // Twelve levelUp calls from level 1 would reach 13, but the level is capped at 10.
            for (var i = 0; i < 12; i++) pistol.levelUp();
            Assert.Equal(10, pistol.level);
        }

        [Fact]
        public void HealthRegeneratesAfterAPauseAndHealingStopsAtMax()
        {
            Start(test: true);
            Do("wait 2");
            var health = ThePlayer.comHealth;
            // An AK_47 hit takes 20, leaving 80 of 100.
            health.damage(new AK_47());
            // After 300 steps HP is still 80, so regeneration has not begun. Sixty-two steps later
            // one point has come back, and heal(500) stops at the max of 100 rather than reaching
            // 581.
            Do("wait 300");
            Assert.Equal(80, health.currentHP);
            Do("wait 62");
            Assert.Equal(81, health.currentHP);
            health.heal(500);
            Assert.Equal(100, health.currentHP);
        }

        [Fact]
        public void EnergyRefillsOnlyAfterAPauseAndSuperEnergyCostsNothing()
        {
            Start(test: true);
            // One pistol shot spends 10 of 100 energy. It is still 90 after 58 steps, and only 30
            // steps later is it full again.
            var screen = Do("wait 2", "key Mouse0", "wait 58");
            Assert.Contains("   90/100\n", screen);
            Assert.Contains("   100/100\n", Do("wait 30"));
            // With superEnergyMode set, a further shot leaves the bar at 100.
            ThePlayer.comWeapon.superEnergyMode = true;
            Assert.Contains("   100/100\n", Do("wait 20", "key Mouse0"));
        }

        [Fact]
        public void MachineGunFiresEveryFewHeldSteps()
        {
            Start(test: true);
            Do("wait 2");
            ThePlayer.comWeapon.addWeapon(new AK_47());
            // Holding the left button for 50 steps with the AK_47 costs 15 energy in total, so it
            // fires repeatedly rather than once per press.
            Assert.Contains("   85/100\n", Do("key Mouse0 50"));
        }

        [Fact]
        public void FlameThrowerHurtsWhatIsInsideItsStream()
        {
            // One enemy stands 16 ahead inside the stream and one stands 5 behind. After 120 held
            // steps only the one ahead has lost HP.
            var inStream = EnemyAhead(16);
            var behind = Manager.EnemyManager.createGroundEnemy(new Vector3(0, 0, -5));
            ThePlayer.comWeapon.addWeapon(new FireBurner());
            Do("key Mouse0 120");
            Assert.True(inStream.comHealth.currentHP < 60);
            Assert.Equal(60, behind.comHealth.currentHP);
            Do("wait 5", "key Mouse0 20");
            // After a short pause and 20 more held steps, the current weapon's collider child must
            // lie within a fixed band of local z.
            Assert.InRange(ThePlayer.comWeapon.currentWeapon().weaponModel.Find("collider").localPosition.z, 29 * 16.6f, 30.5f * 16.6f);
        }

        [Fact]
        public void RightButtonAimsCloserAndBarrettTogglesTheScope()
        {
            Start(test: true);
            Do("wait 2");
            // Holding the right button for 60 steps puts the camera in the CLOSE state, with its
            // local z between -1.7 and -1.4.
            Engine.Hold(KeyCode.Mouse1, true);
            Do("wait 60");
            Assert.Equal(CamState.CLOSE, ThePlayer.comCamera.state);
            Assert.InRange(ThePlayer.transform.Find("camera").localPosition.z, -1.7f, -1.4f);
            Engine.Hold(KeyCode.Mouse1, false);
            // With the Barrett, a right-click opens the scope: field of view 20 and the scope
            // image shown. A second click hides the image and restores 60.
            ThePlayer.comWeapon.addWeapon(new Barrett());
            Do("wait 2", "key Mouse1", "wait 30");
            var scope = Manager.UiManager.getInGameUI().snipperui;
            Assert.Equal(20, ThePlayer.transform.Find("camera").GetComponent<Camera>().fieldOfView);
            Assert.True(GameObject.Find("UIRoot/InGameUI(Clone)/snipperUI/img"));
            Do("key Mouse1", "wait 30");
            Assert.False(GameObject.Find("UIRoot/InGameUI(Clone)/snipperUI/img"));
            Assert.Equal(60, ThePlayer.transform.Find("camera").GetComponent<Camera>().fieldOfView);
        }

        [Fact]
        public void MouseLookClearsTheRoll()
        {
            Start(test: true);
            Do("wait 2");
            // A roll of 10 degrees is put on the player. One mouse move and one step bring z back
            // to 0, to three decimals.
            ThePlayer.transform.Rotate(0, 0, 10);
            Do("mouse 0 1", "wait 1");
            Assert.Equal(0, ThePlayer.transform.eulerAngles.z, 3);
        }

        [Fact]
        public void ShotDestructiblesBreak()
        {
            Start(test: true);
            Do("wait 30");
            Manager.DestructiveManager.createDestructive(new Vector3(1, 0, 6), "watermelon");
            Manager.DestructiveManager.createDestructive(new Vector3(1, 0, 10), "metalBarrel");
            Do("wait 30");
            // Both props are tagged Destructive, so counting that tag among the root objects gives
            // how many are still whole. Each aimed shot removes one.
            Assert.Equal(2, Engine.roots.Count(o => o.CompareTag("Destructive")));
            Aim(10.9f);
            Do("key Mouse0", "wait 20");
            Assert.Equal(1, Engine.roots.Count(o => o.CompareTag("Destructive")));
            Aim(5.7f);
            Do("key Mouse0");
            Assert.Equal(0, Engine.roots.Count(o => o.CompareTag("Destructive")));
        }

        [Fact]
        public void ThrowingNeedsTwoWeaponsAndAFullHandRefusesAWeapon()
        {
            Start(test: true);
            // With only the starting pistol, G throws nothing and the count stays 1.
            Do("wait 30", "key G");
            Assert.Equal(1, ThePlayer.comWeapon.weaponCount);
            // Three UZIs bring the count to 4, which isFullWeapon reports as full. Holding F over
            // an AK_47 pickup then shows the full-hand message and leaves the count at 4.
            for (var i = 0; i < 3; i++) ThePlayer.comWeapon.addWeapon(new UZI());
            Assert.True(ThePlayer.comWeapon.isFullWeapon());
            Manager.PickUpManager.createPickUpAtPosition(new Vector3(1, 1, 3), new WeaponBean(1, "AK_47"));
            Assert.Contains("武器已满...无法拾取\n", Do("wait 30", "key F 60"));
            Assert.Equal(4, ThePlayer.comWeapon.weaponCount);
        }

        [Fact]
        public void UnknownWeaponIdGivesNoData()
        {
            Start(test: true);
            // An unknown id gives null, while a known one returns data whose getID matches it.
            Assert.Null(Manager.DataManager.IDToWeaponData("nothing"));
            Assert.Equal("Beam", Manager.DataManager.IDToWeaponData("Beam").getID());
        }
    }
}
