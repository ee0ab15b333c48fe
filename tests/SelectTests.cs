/*
 * Checks the world and level selects: mode 2 opens once all three world 1 levels are won, and each
 * level button shows its best time.
 */
using StandIn;
using UnityEngine.UI;
using Xunit;

public class SelectTests : GameTest
{
    [Fact]
    public void ModeTwoOpensAndModeOneIsMarkedOnceWorldOneIsDone()
    {
        Load("WorldSelect");
        Assert.False(Script<Button>("Mode2").interactable);
        // The lock counts down the wins still needed: 3 at first, then 2 after one win.
        Assert.Equal("3", Label("LockTextUI2").text);
        WinParking(0);
        Load("WorldSelect");
        Assert.Equal("2", Label("LockTextUI2").text);
        WinParking(1);
        WinParking(2);
        Load("WorldSelect");
        Assert.True(Script<Button>("Mode2").interactable);
        Assert.False(Shown("LockMode2"));
        Assert.True(Shown("CompletedText1"));
        Assert.False(Shown("CompletedText2"));
        Assert.Equal("Mode3 is not interactable\n", Player.Execute("click Mode3 LoadLevel World3"));
    }

    [Fact]
    public void ChoosingALevelLoadsItAndItsBestTimeIsShown()
    {
        Load("World1");
        // Select index 1 maps to the second best-time label and to LevelID 1.
        Assert.Equal("Best: --:--", Label("BestTimeText2").text);
        WinParking(1);
        Assert.Equal("Level1_Main", Engine.SceneName);
        Assert.Equal(1, Int("LevelID"));
        Load("World1");
        Assert.Equal("Best: 3.92 sec", Label("BestTimeText2").text);
        Assert.Equal("Best: --:--", Label("BestTimeText1").text);
    }
}
