/*
 * Building the scene fills the data manager's weapon id list in this fixed order. The assembly
 * attribute runs tests one at a time, since they share static game state.
 */
using System.Linq;
using gameScript.manager;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void DataManagerListsEveryWeaponIdAfterInit()
        {
            Host.Scene.Build(false, false, false, 1);
            Assert.Equal(new[] { "fireBurner", "AK_47", "Beam", "M4A1", "UZI", "Barrett", "pistol" },
                GameManager.instance.DataManager.allWeaponID.ToArray());
        }
    }
}
