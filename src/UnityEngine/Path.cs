/*
 * Resource folder prefixes, one for each kind of prefab. Each ends in a slash so an asset name can
 * be appended directly: SOUND followed by a name n gives "prefab/sound/n".
 */
namespace UnityEngine
{
    public class Path
    {
        public static string PARTICLE = "prefab/particle/";
        public static string SOUND = "prefab/sound/";
        public static string WEAPON = "prefab/weapon/";
        public static string BULLET = "prefab/bullet/";
        public static string TRAIL = "prefab/trail/";
        public static string ENTITY = "prefab/entity/";
        public static string HOUSE = "prefab/house/";
        public static string UI = "prefab/UI/";
        /// <summary>
        /// Unlike most prefixes, this one is two folders deep.
        /// </summary>
        public static string ENERGYPICKUP = "prefab/pickup/energyCrystal/";
        public static string UI_ITEM = "prefab/UI/item/";
        public static string Vehicle = "prefab/vehicle/";
        public static string OTHER = "prefab/other/";
        public static string DESTRUCTIVE = "prefab/destructive/";
        public static string MAP = "prefab/map/";
        public static string MODEL = "prefab/model/";
    }
}
