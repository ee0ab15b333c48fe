/*
 * Checks the menus: the splash fade into the main menu, the quit screen, the player name, the
 * volume, the links, clearing saved data, the scene loaders with their Escape back-routes, and the
 * ads. The splash test loads no scene, because the player starts in the splash scene.
 */
using StandIn;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void SplashFadesOutThenLoadsTheMainMenu()
    {
        Fading fading = Script<Fading>("_GameManager");
        // The fade is fully clear at 1.5 s and fully dark at 4.4 s. The scene is still the splash
        // at 6.2 s and is the main menu by 6.4 s.
        Do("wait 1.5");
        Assert.Equal(0, fading.alpha);
        Do("wait 2.9");
        Assert.Equal(1, fading.alpha);
        Do("wait 1.8");
        Assert.Equal("Splash", Engine.SceneName);
        Do("wait 0.2");
        Assert.Equal("MainMenu", Engine.SceneName);
    }

    [Fact]
    public void EscapeTogglesTheQuitScreenAndQuitEndsThePlayer()
    {
        Load("MainMenu");
        Do("key Escape");
        Assert.True(Shown("quitScreen"));
        Assert.False(Shown("panelScreen"));
        Do("key Escape");
        Assert.False(Shown("quitScreen"));
        Assert.True(Shown("panelScreen"));
        // Escape toggles between the quit screen and the main panel. The third press opens the
        // quit screen again so that QuitGame can be clicked, which logs one quit.
        Do("key Escape", "click _GameManager QuitGame");
        Assert.Equal(1, Count("Application.Quit"));
    }

    [Fact]
    public void SavedPlayerNameIsShownAndRemembered()
    {
        Load("MainMenu");
        // With no saved name the label shows Player. A saved name is shown at once and again after
        // a reload.
        Assert.Equal("Player", Label("playerName").text);
        Do("click _GameManager ShowChangeNameScreen", "type playerNameInput Officer Dan", "click _GameManager SavePlayerName");
        Assert.Equal("Officer Dan", Label("playerName").text);
        Assert.False(Shown("changeNameScreen"));
        Load("MainMenu");
        Assert.Equal("Officer Dan", Label("playerName").text);
    }

    [Fact]
    public void VolumeStartsAtHalfAndTheSliderSetsIt()
    {
        // Only one frame runs in the splash scene, and that is enough to store the default volume
        // of 0.5.
        Do("wait 0.1");
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("curVolume"));
        Load("MainMenu");
        Assert.Equal(0.5f, AudioListener.volume);
        Assert.Equal(0.5f, Script<MusicVolumeSlider>("_GameManager").volumeControlSlider.value);
        Assert.True(Script<AudioSource>("Music").isPlaying);
        Do("click _GameManager VolumeControl 0.8");
        Assert.Equal(0.8f, AudioListener.volume);
        Assert.Equal(0.8f, PlayerPrefs.GetFloat("curVolume"));
        Load("Level1_Main");
        // Leaving a paused level sets both the volume and the time scale back to 1.
        Do("key Escape", "click GameManager LoadLevel WorldSelect");
        Assert.Equal("WorldSelect", Engine.SceneName);
        Assert.Equal(1, AudioListener.volume);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void LinksOpenTheirPagesAndCountALikeOnlyOnline()
    {
        Load("MainMenu");
        Do("net off", "click panelScreen FacebookLikeUs", "net on", "click panelScreen FacebookLikeUs",
           "click panelScreen ShareTwitter", "click panelScreen MoreGames_1_AceParking3D", "click panelScreen RateApp",
           "click panelScreen OpenURL https://example.com/help", "click panelScreen ToggleObject settingsScreen");
        // The like page opens on both the offline and the online click, but the analytics event is
        // logged only for the online one.
        Assert.Equal(2, Count("Application.OpenURL: https://www.facebook.com/ExampleStudio/"));
        Assert.Single(Engine.Logs, l => l.StartsWith("Analytics event: Facebook Button Clicked"));
        Assert.Equal(1, Count("Application.OpenURL: https://example.com/help"));
        Assert.Equal(1, Count("Application.OpenURL: http://twitter.com/home?status=https://play.google.com/store/apps/details?id=com.example.policecarsimulator"));
        Assert.Equal(1, Count("Application.OpenURL: https://play.google.com/store/apps/details?id=com.samplegames.PoliceCarSimulator2016"));
        Assert.Equal(1, Count("Application.OpenURL: https://play.google.com/store/apps/details?id=com.samplegames.AceParking3D"));
        Assert.True(Shown("settingsScreen"));
    }

    [Fact]
    public void KeyRDeletesAllSavedDataAndReloads()
    {
        Load("MainMenu");
        // R erases every saved value: the name and the volume return to their defaults and the
        // menu reloads.
        Do("click _GameManager VolumeControl 0.2", "click _GameManager ShowChangeNameScreen", "type playerNameInput Dan",
           "click _GameManager SavePlayerName", "key R", "wait 0.1");
        Assert.Equal("MainMenu", Engine.SceneName);
        Assert.Equal("Player", Label("playerName").text);
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("curVolume"));
    }

    [Theory]
    [InlineData("MainMenu", "_GameManager", "Garage", "Garage", "MainMenu")]
    [InlineData("Garage", "GameManager", "WorldSelect", "WorldSelect", "Garage")]
    [InlineData("WorldSelect", "FreeRide", "LevelFreeRide", "World2", "WorldSelect")]
    [InlineData("LevelFinished", "GameManager", "MainMenu", "LevelFinished", "WorldSelect")]
    public void LoaderAndBackButtonsChangeScene(string scene, string loader, string next, string backFrom, string back)
    {
        // Each row clicks a loader to go forward, then loads a scene and presses Escape to see
        // where its back route leads; for example, World2 goes back to WorldSelect.
        Load(scene);
        Do($"click {loader} LoadLevel {next}");
        Assert.Equal(next, Engine.SceneName);
        Load(backFrom);
        Do("key Escape", "wait 0.02");
        Assert.Equal(back, Engine.SceneName);
    }

    [Fact]
    public void BannerShowsAndTheGarageInterstitialShowsOnce()
    {
        Load("MainMenu");
        Assert.Equal(1, Count("Ads: banner shown"));
        Load("Garage");
        // Clicking the garage interstitial twice shows it only once.
        Do("click GameManager AdMobinterstitialSHOW", "click GameManager AdMobinterstitialSHOW");
        Assert.Equal(1, Count("Ads: interstitial shown"));
    }
}
