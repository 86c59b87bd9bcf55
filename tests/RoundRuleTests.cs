/*
 * Checks round-level rules with the same Play helpers. Pickups are laid in front of the player and
 * taken by holding F, and enemies are spawned directly and left to act over many steps. The screen
 * text returned by Do is searched for board, HUD and console lines. Some tests first set a game
 * flag or call a manager method (enemyStop, recordKill, Host.Scene.Build, NameUtil) to reach a
 * case quickly, then read the outcome from live objects.
 */
using System;
using System.Linq;
using Asserts.scripts.gameScript.gameObject;
using Asserts.scripts.gameScript.manager;
using Asserts.scripts.gameScript.manager.RaceTrackBlock;
using Asserts.scripts.RenteTec.util;
using DefaultNamespace;
using Game.Script.Manager;
using gameScript.manager;
using UnityEngine;
using Xunit;
using static Tests.Play;

namespace Tests
{
    /// <summary>Pickups and buffs, enemies, the kill board, round ends, the race track, the console and the pools.</summary>
    public class RoundRuleTests
    {
        /// <summary>
        /// Lays an energy crystal of the given type in view and takes it like any pickup: 30 steps
        /// for the prompt, then F held for 60.
        /// </summary>
        private static void TakeCrystal(EnergyType type)
        {
            Manager.PickUpManager.createPickUpAtPosition(new Vector3(1, 1, 3), new EnergyBean(1, type));
            Do("wait 30", "key F 60");
        }

        [Fact]
        public void CrystalsHealLevelUpAndGiveBuffsThatExpire()
        {
            Start(test: true);
            Do("wait 30");
            // After a 20-point hit, the HP crystal raises the max from 100 to 150 and fills HP to
            // 150, not just back to 100.
            ThePlayer.comHealth.damage(new Game.Script.GameObject.Weapon.MachineGun.AK_47());
            TakeCrystal(EnergyType.HPPotion);
            Assert.Equal(150, ThePlayer.comHealth.maxHP);
            Assert.Equal(150, ThePlayer.comHealth.currentHP);
            TakeCrystal(EnergyType.WeaponLevelUp);
            Assert.Contains("LV2\n", Do());
            // Super jump sets jumpSpeed to 140 and speed-up sets moveSpeed to 20. After 1000 steps
            // speed is back to 10 while the jump buff lasts, and 500 steps later jump is back to
            // 40, so the two buffs run for different times.
            TakeCrystal(EnergyType.SuperJump);
            Assert.Equal(140, ThePlayer.comJump.jumpSpeed);
            TakeCrystal(EnergyType.SpeedUp);
            Assert.Equal(20, ThePlayer.comMove.moveSpeed);
            Do("wait 1000");
            Assert.Equal(10, ThePlayer.comMove.moveSpeed);
            Assert.Equal(140, ThePlayer.comJump.jumpSpeed);
            Do("wait 500");
            Assert.Equal(40, ThePlayer.comJump.jumpSpeed);
            Assert.Empty(Pickups);
        }

        [Fact]
        public void HoldBarResetsWhenTheLookLeavesThePickup()
        {
            Start(test: true);
            Do("wait 30");
            Manager.PickUpManager.createPickUpAtPosition(new Vector3(1, 1, 3), new WeaponBean(1, "UZI"));
            // F is held 30 steps, the view is turned 90 degrees away and back, and F is held 30
            // more. The weapon is not taken because looking away reset the bar; only the next 30
            // steps, 60 unbroken, complete it.
            Do("wait 30", "key F 30", "mouse 90 0", "wait 2", "mouse -90 0", "wait 2", "key F 30");
            Assert.Equal(1, ThePlayer.comWeapon.weaponCount);
            Do("key F 30");
            Assert.Equal(2, ThePlayer.comWeapon.weaponCount);
        }

        [Fact]
        public void EnemiesFightEachOtherWhenThePlayerIsFarAway()
        {
            Start(test: true);
            Do("wait 30");
            // Two enemies 20 apart and far from the player target each other within 600 steps and
            // trade damage.
            var a = Manager.EnemyManager.createGroundEnemy(new Vector3(300, 0, 300));
            var b = Manager.EnemyManager.createGroundEnemy(new Vector3(300, 0, 320));
            var screen = Do("wait 600");
            Assert.True(a.target == b || b.target == a);
            Assert.True(a.comHealth.currentHP < 60 || b.comHealth.currentHP < 60);
            // Up to 100 further 50-step waits run until one enemy dies. The survivor holds the
            // single kill, and the board names it, the weapon and the victim.
            for (var n = 0; n < 100 && !a.isDead && !b.isDead; n++) screen += Do("wait 50");
            var (killer, victim) = a.isDead ? (b, a) : (a, b);
            Assert.Equal((1, 0), (killer.comStatus.killCount, victim.comStatus.killCount));
            Assert.Contains(killer.showName + "用镭射枪击倒了" + victim.showName + "\n", screen);
        }

        [Fact]
        public void AStuckEnemyDiesAndTheBoardSaysSo()
        {
            Start(test: true);
            // With enemyStop set, the enemy stays at its spawn point. After 20002 steps it is
            // dead, and the board reports a fall.
            Manager.DebugManager.enemyStop = true;
            var enemy = Manager.EnemyManager.createGroundEnemy(new Vector3(0, 0, 50));
            var screen = Do("wait 20002");
            Assert.True(enemy.isDead);
            Assert.Contains(enemy.showName + "不小心摔死了\n", screen);
        }

        [Fact]
        public void KillBoardNamesStreaksAndTheirEnds()
        {
            Start(test: true);
            Do("wait 30");
            var enemies = Enumerable.Range(0, 3).Select(i => Manager.EnemyManager.createGroundEnemy(new Vector3(20 * i, 0, 60))).ToList();
            var pistol = ThePlayer.comWeapon.currentWeapon();
            // Three recordKill calls, two of them for the same victim, count as three kills and
            // make the board announce a 3-kill wave for enemies[2].
            enemies[2].comStatus.recordKill(enemies[2], enemies[0], pistol, DeadType.Gun);
            enemies[2].comStatus.recordKill(enemies[2], enemies[1], pistol, DeadType.Gun);
            enemies[2].comStatus.recordKill(enemies[2], enemies[1], pistol, DeadType.Gun);
            var screen = Do();
            Assert.Contains(enemies[2].showName + "完成了一波3 杀!\n", screen);
            while (!enemies[2].isDead) enemies[2].damage(pistol);
            screen = Do("wait 1");
            Assert.Contains(enemies[2].showName + "的3连杀被玩家终结了!\n", screen);
            Assert.Contains("玩家用沙漠之鹰击倒了" + enemies[2].showName + "\n", screen);
            Assert.Equal(4, screen.Split('\n').Count(l => !l.StartsWith("你") && (l.Contains("击倒了") || l.Contains("杀"))));
        }

        [Fact]
        public void AllEnemiesDownWinsOnlyAfterTheDrop()
        {
            Start(test: true);
            Do("wait 30");
            var pistol = ThePlayer.comWeapon.currentWeapon();
            // Killing a spawned enemy before the drop does not end the round.
            var early = Manager.EnemyManager.createGroundEnemy(new Vector3(0, 0, 60));
            while (!early.isDead) early.damage(pistol);
            Assert.True(Manager.isInGame());

            Round();
            // The player is made invincible so that only enemies can fall, and landed enemies are
            // killed as soon as any appear.
            ThePlayer.comHealth.invincible = true;
            pistol = ThePlayer.comWeapon.currentWeapon();
            void KillLanded()
            {
                foreach (var e in Manager.EnemyManager.enemys.Select(t => t.GetComponent<Enemy>()).ToList())
                    while (!e.isDead) e.damage(pistol);
            }
            while (Manager.EnemyManager.enemys.Count == 0) Do("wait 1");
            KillLanded();
            // Enemy creation has finished, yet the round goes on. After 300 more steps the
            // remaining enemies are killed too.
            Assert.Equal(EnemyManagerState.CreatOver, Manager.EnemyManager.state);
            Assert.True(Manager.isInGame());
            Do("wait 300");
            KillLanded();
            // The winning screen shows rank 1, a row for the player with 10, a time in seconds
            // with 0%, and 10 lines ending in %.
            var screen = Do("wait 1");
            Assert.Contains("大吉大利，今晚吃鸡!\n排名1\n", screen);
            Assert.Contains("\n玩家\n10\n", screen);
            Assert.Contains("秒\n0%\n", screen);
            Assert.Equal(10, screen.Split('\n').Count(l => l.EndsWith("%")));
        }

        [Fact]
        public void TrackWeightsGrowWithTheIndexAndZeroWeightsNeverWin()
        {
            Start(running: true);
            var track = Manager.RaceTrackManager;
            // The weights are 0 for enemy boxes, 100 for explosion boxes, 20 for obstacles and 1
            // for prop boxes.
            var rates = new BaseBlock[] { new EnemyBox(track), new ExplosionBox(track), new ObstacleBox3(track), new PropBox(track) }
                .Select(b => b.occurrenceRate);
            Assert.Equal(new[] { 0, 100, 20, 1 }, rates);
            // Within 300 steps the track reaches between 10 and 30 blocks. With the enemy box
            // weight at 0, no enemy is created and no root object carries SimpleMove.
            Do("click startButton", "wait 300");
            Assert.InRange(track.blockIndex, 10, 30);
            Assert.Equal(0, Manager.EnemyManager.restEnemy);
            Assert.DoesNotContain(Engine.roots, o => o.GetComponent<SimpleMove>());
        }

        [Fact]
        public void TrackBoxesBreakWhenRunIntoNotWhenStoodOn()
        {
            // Builds the scene directly with these arguments instead of through Start, then starts
            // a round and lets the track grow for 130 steps.
            Host.Scene.Build(true, false, false, 2);
            Do("click startButton", "wait 130");
            bool BoxAt(float y) => Engine.roots.Any(o => o.CompareTag("Destructive") && Vector3.Distance(o.transform.position, new Vector3(0, y, 6.2f)) < 0.01f);
            // A box stands on the track at (0, 501.3, 6.2), and running 30 steps into it breaks
            // it. The one at y 500, which the runner stands on, stays.
            Assert.True(BoxAt(501.3f));
            Do("key LeftShift+W 30");
            Assert.False(BoxAt(501.3f));
            Assert.True(BoxAt(500));
        }

        [Fact]
        public void ConsoleCountsNeedANumberAndARound()
        {
            Start(console: true);
            // Before a round, ce 1 fails, and cw with no count fails. Once a round runs, cm 2, cb
            // 1 and cw 1 succeed, and four Destructive objects exist afterwards.
            Assert.Contains("ce 1\nfailed\n", Do("key Tab", "type ce 1"));
            Assert.Contains("cw\nfailed\n", Do("type cw"));
            Do("click startButton");
            Assert.Contains("cm 2\nsuccess\n", Do("type cm 2", "type cb 1", "type cw 1"));
            Assert.Equal(4, Engine.roots.Count(o => o.CompareTag("Destructive")));
        }

        [Fact]
        public void DifficultyMapsToItsRangeAndAnUnknownLevelToZero()
        {
            Start();
            var difficulty = Manager.DifficultyManager;
            // Each named difficulty maps into its own band, VERYHARD to exactly 1, and a value
            // outside the enum to 0.
            Assert.InRange(difficulty.transformDifficultValue(DifficultyManager.Difficult.EASY), 0.25f, 0.5f);
            Assert.InRange(difficulty.transformDifficultValue(DifficultyManager.Difficult.NORMAL), 0.5f, 0.7f);
            Assert.InRange(difficulty.transformDifficultValue(DifficultyManager.Difficult.HARD), 0.7f, 1f);
            Assert.Equal(1f, difficulty.transformDifficultValue(DifficultyManager.Difficult.VERYHARD));
            Assert.Equal(0f, difficulty.transformDifficultValue((DifficultyManager.Difficult)9));
        }

        [Fact]
        public void NamePoolGivesEachNameOnce()
        {
            Start();
            // This name pool gives 46 distinct names, and once all 46 are drawn, another draw
            // throws ArgumentOutOfRangeException.
            NameUtil.initNamePool(NameType.非主流);
            var names = Enumerable.Range(0, 46).Select(i => NameUtil.getRandomName()).ToList();
            Assert.Equal(46, names.Distinct().Count());
            Assert.Throws<ArgumentOutOfRangeException>(() => NameUtil.getRandomName());
        }
    }
}
