/*
 * Plays each job through the menu and scene the way a player would. Start opens the game on the
 * menu, or with test, console or running set. Do sends clicks, keys, mouse moves, typed text and
 * waits, and returns the screen text. The asserts compare that text or read live objects through
 * ThePlayer, Manager and Engine. Menu tests match whole screens, where buttons appear in brackets.
 * Round tests match HUD lines such as HP, weapon name, level, energy and the alive and
 * knocked-down counters, and their numbers follow from fixed per-step movement, damage and costs.
 */
using System.Linq;
using Asserts.scripts.gameScript.manager;
using DefaultNamespace;
using Game.Script.GameObject.BaseComponents;
using Game.Script.GameObject.Environmental.PickUp;
using Game.Script.GameObject.PlayerPackage.Component;
using Game.Script.GameObject.Weapon.MachineGun;
using Game.Script.Manager;
using gameScript.manager;
using UnityEngine;
using UnityStandardAssets.Vehicles.Car;
using Xunit;
using static Tests.Play;

namespace Tests
{
    /// <summary>One test a job of shared/JOBS.md, played through the host's scene.</summary>
    public class JobTests
    {
        /// <summary>
        /// The menu as Do renders it: one bracketed line per button, in this order.
        /// </summary>
        private const string StartScreen = "[startButton]\n[aboutGame]\n[gameSetting]\n";

        [Fact]
        public void StartScreenOpensWithBackdropAndUICamera()
        {
            // Start with no flags stays on the menu, and Do with no commands just returns the
            // current screen.
            Start();
            Assert.Equal(StartScreen, Do());
            Assert.True(GameObject.Find("Environmental/UIshow/cameras/UICamera"));
        }

        [Fact]
        public void AboutScreenOpensOverTheMenuAndCloses()
        {
            Start();
            // The about screen adds only its close button below the menu, and closing returns to
            // the bare menu.
            Assert.Equal(StartScreen + "[closeButton]\n", Do("click aboutGame"));
            Assert.Equal(StartScreen, Do("click closeButton"));
        }

        [Fact]
        public void SettingsSetVolumeMouseSpeedAndDifficulty()
        {
            Start();
            // Setting toggle 0 on leaves toggles 1 to 3 off, so the difficulty toggles act as one
            // choice. Toggle 0 maps to EASY, volume 0.25 goes straight to AudioListener.volume,
            // and a mouse-speed bar of 1 becomes a camSpeedMulti of 1.5.
            var screen = Do("click gameSetting", "set volumeBar 0.25", "set mouseSpeedBar 1", "set 0 on");
            Assert.Contains("volumeBar: 0.25\nmouseSpeedBar: 1\n0: on\n1: off\n2: off\n3: off\n", screen);
            Assert.Equal(0.25f, AudioListener.volume);
            Assert.Equal(1.5f, Manager.DataManager.camSpeedMulti);
            Assert.Equal(DifficultyManager.Difficult.EASY, Manager.DifficultyManager.globalDifficult);
            Assert.Equal(StartScreen, Do("click closeButton"));
        }

        [Fact]
        public void StartButtonBeginsABattleRound()
        {
            Start();
            var screen = Do("click startButton");
            // The HUD reads, line by line: HP 100/100, the pistol's name, LV1, energy 100/100,
            // then the alive and knocked-down counters at 0.
            Assert.Equal("100/100\n沙漠之鹰\nLV1\n   100/100\n存活人数:0    击倒人数:0\n", screen);
            // A round puts the player at (0, 3, 0), starts the plane flying and enemy creation,
            // spreads 19 pickups and removes the menu backdrop.
            Assert.InRange(Vector3.Distance(new Vector3(0, 3, 0), ThePlayer.transform.position), 0, 0.1f);
            Assert.Equal(PlaneState.Flying, Manager.PlaneManager.planeState);
            Assert.Equal(EnemyManagerState.InCreating, Manager.EnemyManager.state);
            Assert.Equal(19, Pickups.Count());
            Assert.False(GameObject.Find("Environmental/UIshow"));
        }

        [Fact]
        public void PlaneDropsEnemiesThatLandAsNamedGroundEnemies()
        {
            Round();
            var plane = Manager.PlaneManager.Plane;
            // Within 300 steps the plane drops everyone and is destroyed, so the kept Unity object
            // compares false. All 10 enemies are then named, armed, standing at y 0 and counted as
            // alive.
            var screen = Do("wait 300");
            Assert.False(plane);
            Assert.Equal(PlaneState.Boomed, Manager.PlaneManager.planeState);
            var enemies = Manager.EnemyManager.enemys.Select(t => t.GetComponent<Enemy>()).ToList();
            Assert.Equal(10, enemies.Count);
            Assert.All(enemies, e => Assert.False(string.IsNullOrEmpty(e.showName)));
            Assert.All(enemies, e => Assert.True(e.comWeapon.hasAnyWeapon()));
            Assert.All(enemies, e => Assert.InRange(e.transform.position.y, -0.01f, 0.01f));
            Assert.Contains("存活人数:10", screen);
        }

        [Fact]
        public void PlayerWalksRunsJumpsAndTurns()
        {
            Start(test: true);
            Do("wait 30");
            var p = ThePlayer.transform;
            // Walking 50 steps covers 5 units, 0.1 a step. With LeftShift the next 50 steps cover
            // 10, so running is twice as fast.
            Do("key W 50");
            Assert.InRange(Vector3.Distance(new Vector3(0, 0, 5), p.position), 0, 0.01f);
            Do("key LeftShift+W 50");
            Assert.InRange(Vector3.Distance(new Vector3(0, 0, 15), p.position), 0, 0.01f);
            // A jump rises above 2 within 10 steps and is back on the ground 60 steps later.
            Do("key Space", "wait 10");
            Assert.True(p.position.y > 2);
            Do("wait 60");
            Assert.Equal(0, p.position.y, 3);
            // A mouse move of (10, -5) turns the player 20 degrees in yaw and pitches the camera
            // to 10, so each unit gives 2 degrees and a negative vertical move gives a positive
            // camera x angle.
            Do("mouse 10 -5", "wait 1");
            Assert.Equal(20, p.eulerAngles.y, 3);
            Assert.Equal(10, p.Find("camera").localEulerAngles.x, 3);
        }

        [Fact]
        public void PistolShotCostsEnergyAndFiresOncePerPress()
        {
            Start(test: true);
            // One press held for 30 steps fires the pistol once, taking energy from 100 to 90, and
            // the shot leaves the camera off its zero angles.
            var screen = Do("wait 30", "key Mouse0 30");
            Assert.Contains("沙漠之鹰\nLV1\n   90/100\n", screen);
            var camera = ThePlayer.transform.Find("camera").localEulerAngles;
            Assert.NotEqual(Vector3.zero, camera);
            // Nine more shots, 20 steps apart, spend the remaining 90, so the next attempt to fire
            // shows the low-energy message.
            for (var i = 0; i < 9; i++) Do("key Mouse0", "wait 20");
            Engine.Hold(KeyCode.Mouse0, true);
            Assert.Contains("武器能量不足...", Do("wait 1"));
        }

        [Fact]
        public void ShotEnemyDiesOnTheKillBoard()
        {
            Start(test: true);
            Do("wait 30");
            var enemy = Manager.EnemyManager.createGroundEnemy(new Vector3(1, 0, 5));
            Do("key Mouse0", "wait 20");
            // One pistol hit takes the enemy from 60 to 40, so the third hit kills it.
            Assert.Equal(40, enemy.comHealth.currentHP);
            Aim();
            Do("key Mouse0", "wait 20");
            Aim();
            var screen = Do("key Mouse0", "wait 1");
            Assert.True(enemy.isDead);
            // The kill shows up three ways: a board line naming the weapon and victim, the
            // knocked-down counter at 1, and a personal message to the player.
            Assert.Contains("玩家用沙漠之鹰击倒了" + enemy.showName + "\n", screen);
            Assert.Contains("存活人数:0    击倒人数:1\n", screen);
            Assert.Contains("你击倒了" + enemy.showName + "\n", screen);
        }

        [Fact]
        public void WeaponsSwitchAndThrow()
        {
            Start(test: true);
            Do("wait 10");
            ThePlayer.comWeapon.addWeapon(new AK_47());
            ThePlayer.comWeapon.addWeapon(new UZI());
            // Q, E and the wheel each move through the three weapons in a cycle that wraps round,
            // and the screen's weapon line shows where each press lands.
            Assert.Contains("AK47\n", Do("key Q"));
            Assert.Contains("沙漠之鹰\n", Do("key Q"));
            Assert.Contains("UZI\n", Do("key Q"));
            Assert.Contains("沙漠之鹰\n", Do("key E"));
            Assert.Contains("AK47\n", Do("scroll 1", "wait 2"));
            Assert.Contains("沙漠之鹰\n", Do("scroll -1", "wait 2"));
            // G throws the current pistol, leaving two weapons with the AK_47 shown and a single
            // pickup on the ground.
            var screen = Do("key G");
            Assert.Equal(2, ThePlayer.comWeapon.weaponCount);
            Assert.Contains("AK47\n", screen);
            Assert.Single(Pickups);
        }

        [Fact]
        public void LookingAtAWeaponAndHoldingFTakesIt()
        {
            Start(test: true);
            Do("wait 30");
            // A pickup placed in view prompts for F after 30 steps. Holding F for 60 steps takes
            // it, so the hand grows to two weapons and the pickup is gone.
            Manager.PickUpManager.createPickUpAtPosition(new Vector3(1, 1, 3), new WeaponBean(1, "AK_47"));
            Assert.Contains("按住F键拾取AK47\n", Do("wait 30"));
            var screen = Do("key F 60");
            Assert.Equal(2, ThePlayer.comWeapon.weaponCount);
            Assert.Contains("AK47\n", screen);
            Assert.Empty(Pickups);
        }

        [Fact]
        public void CarIsEnteredAndLeftWithF()
        {
            Start(test: true);
            Do("wait 30");
            // Holding F for 60 steps at a sports car pickup hides the player, enables the car's
            // control and puts a cloned camera under the car. A single F press 5 steps later is
            // enough to get out again.
            var car = Manager.PickUpManager.createPickUpAtPosition(new Vector3(1, 1, 4), new VehicleBean(1, VehicleType.SportsCar));
            Assert.Contains("按住F键进入跑车\n", Do("wait 30"));
            Do("key F 60");
            Assert.False(ThePlayer.gameObject.activeSelf);
            Assert.True(car.GetComponent<CarUserControl>().enabled);
            Assert.NotNull(car.Find("camera(Clone)"));
            Do("wait 5", "key F", "wait 1");
            Assert.True(ThePlayer.gameObject.activeSelf);
            Assert.False(car.GetComponent<CarUserControl>().enabled);
        }

        [Fact]
        public void EnemyFacesOffAndShootsThePlayer()
        {
            Start(test: true);
            Do("wait 30");
            // An enemy 20 ahead gets 800 steps to pick the player as its target, shoot, with hits
            // and misses both counted, and do some damage.
            var enemy = Manager.EnemyManager.createGroundEnemy(new Vector3(0, 0, 20));
            Do("wait 800");
            Assert.Same(ThePlayer, enemy.target);
            Assert.True(enemy.comStatus.hitCount + enemy.comStatus.notHitCount > 0);
            Assert.True(ThePlayer.comHealth.currentHP < 100);
            // After the enemy is given an AK_47 and starts an attack, it is killed, and its held
            // weapon's model must still exist after death.
            enemy.comWeapon.addWeapon(new AK_47());
            Do("wait 1");
            enemy.comAnime.playOneShootAttack();
            while (!enemy.isDead) enemy.damage(ThePlayer.comWeapon.currentWeapon());
            Assert.True(enemy.comWeapon.currentWeapon().weaponModel);
        }

        [Fact]
        public void DeathLosesAndRestartStartsAFreshRound()
        {
            // With the console enabled, Tab opens it and iv makes the player invincible for the
            // 300 steps of the drop. The dead command then ends the round on the losing screen
            // with a restart button.
            Start(console: true);
            Do("click startButton", "key Tab", "type iv", "wait 300");
            var oldPlayer = ThePlayer;
            var screen = Do("type dead", "wait 1");
            Assert.Contains("加油练习!下一把一定吃鸡!\n排名", screen);
            Assert.Contains("[restartButton]", screen);
            // Restart destroys the old player object, so the kept reference compares false. It
            // also starts a fresh round with the plane flying and the counters at 0.
            screen = Do("click restartButton");
            Assert.False(oldPlayer);
            Assert.Contains("存活人数:0    击倒人数:0\n", screen);
            Assert.Equal(PlaneState.Flying, Manager.PlaneManager.planeState);
        }

        [Fact]
        public void RunningRoundBuildsTrackAndEndsInTheDeadZone()
        {
            // In running mode the HUD shows the distance run. After 130 steps more than 10 track
            // blocks exist, and every destructive prop except the WoodenBox_old1 clones sits above
            // the track height of 500.65.
            Start(running: true);
            Assert.Contains("ran:0m\n", Do("click startButton"));
            Do("wait 130");
            var built = Manager.RaceTrackManager.blockIndex;
            Assert.True(built > 10);
            Assert.All(Engine.roots.Where(o => o.CompareTag("Destructive") && o.name != "WoodenBox_old1(Clone)"),
                prop => Assert.True(prop.transform.position.y > 500.65f));
            // Running 30 steps at 0.2 a step moves the player 6 units, to (0, 500.65, 6).
            Do("key LeftShift+W 30");
            Assert.True(Vector3.Distance(ThePlayer.transform.position, new Vector3(0, 500.65f, 6)) < 0.01f);
            var screen = "";
            // Running jumps repeat until the round ends or 30 tries pass. The end screen reports
            // blockIndex as the meters run, and restart resets the distance to 0.
            for (var jumps = 0; jumps < 30 && Manager.isInGame(); jumps++) screen = Do("key LeftShift+W+Space 20");
            Assert.True(Manager.RaceTrackManager.blockIndex > built + 20);
            Assert.Contains("you has ran " + Manager.RaceTrackManager.blockIndex + " meters!\n", screen);
            Assert.Equal("ran:0m\n", Do("click restartButton", "wait 5"));
        }

        [Fact]
        public void ConsoleRunsCommandsAndKeepsHistory()
        {
            Start(console: true);
            Do("click startButton", "wait 5");
            // Tab opens the console's input line.
            Assert.Contains("input> \n", Do("key Tab"));
            var screen = Do("type ce 2", "type iv", "type xyz");
            // History lists the newest entry first, each command followed by its result. The
            // unknown xyz fails, iv sets invincible, and ce 2 leaves 2 enemies remaining.
            Assert.Contains("xyz\nfailed\niv\nsuccess\nce 2\nsuccess\n", screen);
            Assert.Equal(2, Manager.EnemyManager.restEnemy);
            Assert.True(ThePlayer.comHealth.invincible);
            // After six more commands the oldest entry, ce 2, is no longer shown, so the shown
            // history is bounded. A second Tab closes the console.
            for (var i = 0; i < 6; i++) Do("type iv");
            Assert.DoesNotContain("ce 2", Do());
            Assert.DoesNotContain("input>", Do("key Tab"));
        }

        [Fact]
        public void TestModeStartsTheRoundAtOnce()
        {
            // Test mode shows the round HUD after one step with no pickups laid out, and calling
            // startGame again creates no plane.
            Start(test: true);
            Assert.Equal("100/100\n沙漠之鹰\nLV1\n   100/100\n存活人数:0    击倒人数:0\n", Do("wait 1"));
            Assert.Empty(Pickups);
            Manager.startGame();
            Assert.Equal(PlaneState.NotCreate, Manager.PlaneManager.planeState);
        }

        [Fact]
        public void HudShowsHpAndFpsAndLocksTheCursorInARound()
        {
            // The cursor is free on the menu and locked once the round has run 120 steps. An AK_47
            // hit then shows as 80/100, and the HUD also prints fps:50.
            Start();
            Assert.Equal(CursorLockMode.None, Cursor.lockState);
            Do("click startButton", "wait 120");
            Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
            ThePlayer.comHealth.damage(new AK_47());
            var screen = Do("wait 20");
            Assert.Contains("80/100\n", screen);
            Assert.Contains("fps:50\n", screen);
        }
    }
}
