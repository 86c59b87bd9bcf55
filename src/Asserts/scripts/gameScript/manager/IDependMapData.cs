/*
 * Contract for components that receive their map configuration through initMapData.
 */
using Game.Script.Util;

namespace Asserts.scripts.gameScript.manager
{
    public interface IDependMapData
    {
        void initMapData(MapData data);
    }
}
