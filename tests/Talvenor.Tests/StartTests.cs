using UnityEngine;
using Xunit;

namespace Talvenor.Tests
{
    public class StartTests : GameRun
    {
        [Fact]
        public void StartingBuildsTheGateAndGoesToTheLoadingScene()
        {
            if (InFreshGame()) return;
            Boot();
            Assert.NotNull(GameObject.Find("SDKMannger"));
            Run("wait 0.2");
            Assert.Equal("TGameLoad", Engine.CurrentScene);
            Assert.NotNull(GameObject.Find("SDKMannger"));
            Assert.Null(GameObject.Find("TGameGateMannger"));
        }
    }
}
