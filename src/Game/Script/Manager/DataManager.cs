/*
 * Holds the game's fixed catalogues: the weapons for the player and for enemies, the difficulties,
 * the pickup energy types and the vehicle types, plus global volume and mouse speed. init builds
 * allWeaponID from the player list, and randomWeapon draws from that array, so init must run
 * before it. IDToWeaponData and randomWeapon use only the player list. The enemy lists hold their
 * own separate instances.
 */
using System.Linq;
using Game.Script.GameObject.Weapon;
using Game.Script.GameObject.Weapon.MachineGun;
using Game.Script.GameObject.Weapon.OneShootGun;
using gameScript.manager;
using Path = UnityEngine.Path;

namespace Game.Script.Manager
{
    /// <summary>
    ///     武器数据管理器
    /// </summary>
    public class DataManager : BaseManager
    {
        /// <summary>
        ///     玩家可用的武器
        /// </summary>
        public readonly BaseWeapon[] allWeapons =
        {
            new UnityEngine.FireBurner(),
            new AK_47(),
            new Beam(),
            new M4A1(),
            new UZI(),
            new Barrett(),
            new Pistol()
        };

        /// <summary>
        ///     敌人可用的武器
        /// </summary>
        public BaseWeapon[] allEnemyUsedWeapon =
        {
            new AK_47(),
            new M4A1(),
            new Beam(),
            new UZI(),
            new Pistol()
        };

        /// <summary>
        /// Holds only a Beam, an instance apart from those in the other lists.
        /// </summary>
        public BaseWeapon[] allEnemyUsedWeapon_raceMode =
        {
            new Beam()
        };

        /// <summary>
        ///     玩家能遇到的难度
        /// </summary>
        public readonly DifficultyManager.Difficult[] allDifficults =
        {
            DifficultyManager.Difficult.EASY,
            DifficultyManager.Difficult.NORMAL,
            DifficultyManager.Difficult.HARD,
            DifficultyManager.Difficult.VERYHARD
        };

        /// <summary>
        ///     全局的音量设置
        /// </summary>
        public float globalVolume = 1;

        /// <summary>
        ///     全局的鼠标速度
        /// </summary>
        public float camSpeedMulti = 1;

        public readonly Asserts.scripts.gameScript.manager.EnergyType[] allEnergyType =
        {
            Asserts.scripts.gameScript.manager.EnergyType.HPPotion,
            Asserts.scripts.gameScript.manager.EnergyType.WeaponLevelUp,
            Asserts.scripts.gameScript.manager.EnergyType.SpeedUp,
            Asserts.scripts.gameScript.manager.EnergyType.SuperJump
        };

        /// <summary>
        /// Only one vehicle type exists, so randomVehicle always returns SportsCar.
        /// </summary>
        public readonly Asserts.scripts.gameScript.manager.VehicleType[] allVehicleType =
        {
            Asserts.scripts.gameScript.manager.VehicleType.SportsCar
        };

        public string[] allWeaponID { get; private set; }

        public override void init()
        {
            // IDs keep the order of allWeapons, e.g. "AK_47" at index 1. Each init call rebuilds
            // the array.
            allWeaponID = allWeapons.ToList().ConvertAll(i => i.getID()).ToArray();
        }

        public override void loop()
        {
        }

        public override bool needLoop()
        {
            return false;
        }

        public override void reset()
        {
        }

        public BaseWeapon IDToWeaponData(string id)
        {
            // Linear, case-sensitive search that returns the instance stored in allWeapons itself.
            // Any change made to the returned weapon is therefore seen by every later lookup of
            // that ID.
            for (var i = 0; i < allWeapons.Length; i++)
                if (allWeapons[i].getID() == id)
                    return allWeapons[i];
            // On an unknown ID, e.g. "Pistol" instead of "pistol", it logs and pauses through
            // DebugUtil and then returns null, so callers must handle null.
            UnityEngine.DebugUtil.logAndPause(id + "查询武器数据失败，ID错误");
            return null;
        }

        /// <summary>
        ///     随机载具
        /// </summary>
        /// <returns></returns>
        public Asserts.scripts.gameScript.manager.VehicleType randomVehicle()
        {
            return Asserts.scripts.RenteTec.util.ArrayUtil.randomObj(allVehicleType);
        }

        /// <summary>
        ///     随机武器
        /// </summary>
        /// <returns></returns>
        public string randomWeapon()
        {
            // allWeaponID stays null until init has run.
            return Asserts.scripts.RenteTec.util.ArrayUtil.randomObj(allWeaponID);
        }

        public Asserts.scripts.gameScript.manager.EnergyType randomEnergyType()
        {
            return Asserts.scripts.RenteTec.util.ArrayUtil.randomObj(allEnergyType);
        }
    }
}
