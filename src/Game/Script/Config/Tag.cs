/*
 * Tag strings compared against GameObject tags, so they must match tags defined in the project,
 * plus integer weapon-type codes.
 */
namespace Game.Script.Config
{
    public class Tag
    {
        public static string TERRAIN = "Terrain";
        public static string WATER = "Water";
        public static string HOUSE = "House";
        public static string PLAYER = "Player";
        public static string DEADZONE = "deadZone";
        public static string GROUND_WEAPON = "GroundWeapon";
        public static string GROUND_ENERGY = "GroundEnergy";
        public static string Car = "car";
        public static string ENEMY = "Enemy";
        public static string AIR_ENTITY = "airEntity";
        public static string UNTAG = "Untagged";
        public static string DESTRUCTIVE = "Destructive";
    }

    /// <summary>
    /// The codes are not declared in numeric order: MACHINEGUN is 1 while THROW is 2, and each must
    /// stay distinct for == checks.
    /// </summary>
    public class WeaponType
    {
        public const int COMBAT = 0;
        public const int THROW = 2;
        public const int ONESHOT = 3;
        public const int MACHINEGUN = 1;
        public const int FUNCTION = 4;
        public const int RPG = 5;
        public const int SNIPPER = 6;
    }
}
