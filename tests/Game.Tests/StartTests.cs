/*
 * Runs startup from a new session and first scene through the engine loop, then checks the menu it
 * reaches.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstSceneRunsToTheMainMenuWallpaper()
        {
            Session.New();
            Program.BuildFirstScene();

            EngineLoop.Run(600);

            Assert.IsType<CMainMenuState>(CGameState.ActualState);
            // Unity's (Clone) suffix marks an instantiated copy.
            Assert.NotNull(GameObject.Find("DungeonLandPresentation(Clone)"));
            Assert.False(CGameController.GetInstance().HasSomeoneSeat());
        }
    }
}
