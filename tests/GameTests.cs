/*
 * Drives the game scripts through GameScene as xUnit tests and checks the scene's objects,
 * PlayerPrefs, the listener's volume and the console text. The constructor resets the shared state
 * and sends Console output into a per-test buffer. A test either seeds PlayerPrefs before the
 * scene loads or changes Inspector fields between GameScene.Load and GameScene.Start, then presses
 * buttons by "Component.Method" name. Printed hands back the text written since its last call, so
 * a test can drop the startup output and check only what a press printed.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share static state: PlayerPrefs, the listener's volume, the ads instance.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test loads the example's scene on empty PlayerPrefs, presses buttons as a player would, and reads the scene
// and what the stand-ins print.
public class GameTests
{
	/// <summary>
	/// xUnit makes a new class instance for each test, so every test gets its own empty buffer.
	/// </summary>
	readonly StringWriter output = new StringWriter();

	/// <summary>
	/// DeleteAll also rewrites PlayerPrefs.txt as empty, so no saved key carries over from another
	/// test or run. The volume is reset before SetOut, so a print from that reset never lands in
	/// this test's buffer.
	/// </summary>
	public GameTests()
	{
		PlayerPrefs.DeleteAll();
		AudioListener.volume = 1;
		Console.SetOut(output);
	}

	static void Start(params string[] buttons)
	{
		GameScene.Load();
		GameScene.Start();
		Press(buttons);
	}

	/// <summary>
	/// The button name is the assertion message, so a failing press names the button that was not
	/// in the scene.
	/// </summary>
	static void Press(params string[] buttons)
	{
		foreach (var button in buttons) Assert.True(GameScene.Press(button), button);
	}

	/// <summary>
	/// Returns null when no active object holds a T, since FindObjectOfType only searches active
	/// objects' components.
	/// </summary>
	static T Find<T>() where T : UnityEngine.Object => (T)UnityEngine.Object.FindObjectOfType(typeof(T));

	static MainManueLevel Menu => Find<MainManueLevel>();

	string Printed()
	{
		var printed = output.ToString();
		// Clearing the builder means the next call returns only what was written after this one.
		output.GetStringBuilder().Clear();
		return printed;
	}

	[Fact]
	public void SoundButtonsMuteAndUnmute()
	{
		Start("MainManueLevel.SoundOnAction");
		Assert.Equal(0, AudioListener.volume);
		Assert.True(Menu.SoundoffButton.activeSelf);
		Assert.False(Menu.SoundonButton.activeSelf);

		Press("MainManueLevel.SoundOffAction");
		Assert.Equal(1, AudioListener.volume);
		Assert.False(Menu.SoundoffButton.activeSelf);
		Assert.True(Menu.SoundonButton.activeSelf);
	}

	[Fact]
	public void StartAppliesSavedSoundAndMusicOff()
	{
		PlayerPrefs.SetInt("Sound", 1);
		PlayerPrefs.SetInt("Music", 1);
		GameScene.Load();
		// Only Awake and Start run here, so the assertions see what those two messages leave, with
		// no Update after them.
		GameScene.Run("Awake");
		GameScene.Run("Start");
		Assert.Equal(0, AudioListener.volume);
		Assert.True(Menu.SoundoffButton.activeSelf);
		Assert.False(Menu.SoundonButton.activeSelf);
		Assert.True(Menu.MusicOffButton.activeSelf);
		Assert.False(Menu.MusiconButton.activeSelf);
	}

	[Fact]
	public void OtherSoundValueLeavesButtonsAndVolume()
	{
		// Sound is saved as 2, neither the unset 0 nor the 1 used by the muting tests; the test
		// expects the volume of 0.5 and both buttons to stay as they were.
		PlayerPrefs.SetInt("Sound", 2);
		AudioListener.volume = 0.5f;
		Start();
		Assert.Equal(0.5f, AudioListener.volume);
		Assert.True(Menu.SoundoffButton.activeSelf);
		Assert.True(Menu.SoundonButton.activeSelf);
	}

	[Fact]
	public void MusicButtonsStopAndPlayTheMenuMusic()
	{
		Start("MainManueLevel.MusicOnAction");
		Assert.False(Menu.MainManueMusic.isPlaying);
		Assert.True(Menu.MusicOffButton.activeSelf);
		Assert.False(Menu.MusiconButton.activeSelf);

		Press("MainManueLevel.MusicOffAction");
		Assert.True(Menu.MainManueMusic.isPlaying);
		Assert.True(Menu.MusiconButton.activeSelf);
		Assert.False(Menu.MusicOffButton.activeSelf);
	}

	[Fact]
	public void MusicWithSoundOffNeitherPlaysNorSwitchesButtons()
	{
		PlayerPrefs.SetInt("Sound", 1);
		Start();
		Assert.False(Menu.MainManueMusic.isPlaying);
		Assert.False(Find<GamePlaySoundontroller>().GamePlayMusic.isPlaying);
		Assert.True(Menu.MusiconButton.activeSelf);
		Assert.True(Menu.MusicOffButton.activeSelf);
	}

	[Fact]
	public void PlayOpensDifficultyAndShowsVideo()
	{
		Start();
		Printed();
		Press("MainManueLevel.PlayAction");
		Assert.True(Menu.DifficultyPanel.activeSelf);
		Assert.False(Menu.MainManuepanel.activeSelf);
		Assert.Contains("Unity Ads video plays for game id 1234567", Printed());

		// A scene without an active ads object: the shared instance is not found.
		GameScene.Load();
		// Load destroyed the previous scene's objects, so the only AdsScript a search can reach is
		// the new one, and hiding its object takes it out of every search.
		Find<AdsScript>().gameObject.SetActive(false);
		Assert.Null(AdsScript.AdsScriptIns);
	}

	[Theory]
	[InlineData("DifficultyLevel.EasyButtonAction", 1)]
	[InlineData("DifficultyLevel.MediamButtonAction", 2)]
	[InlineData("DifficultyLevel.HardButtonAction", 3)]
	public void DifficultyIsSavedAndGameModeOpens(string button, int level)
	{
		Start("MainManueLevel.PlayAction", button);
		var difficulty = Find<DifficultyLevel>();
		Assert.Equal(level, PlayerPrefs.GetInt("Dflevel"));
		Assert.False(difficulty.DifficultyPanel.activeSelf);
		Assert.True(difficulty.GameModePanel.activeSelf);
	}

	[Fact]
	public void BackFromDifficultyShowsMainMenu()
	{
		Start("MainManueLevel.PlayAction", "DifficultyLevel.BackTOMain");
		Assert.False(Menu.DifficultyPanel.activeSelf);
		Assert.True(Menu.MainManuepanel.activeSelf);
	}

	/// <summary>
	/// Picks the models array of whichever chooser the theory row names.
	/// </summary>
	static GameObject[] Models(string chooser) => chooser == "ChangePlayerUniform"
		? Find<ChangePlayerUniform>().GoalKeeperModels
		: Find<ChangeOpponetUniform>().GoalKeeperModels;

	static void AssertActive(string chooser, int index) =>
		Assert.Equal(new[] { Models(chooser)[index] }, Models(chooser).Where(model => model.activeSelf));

	[Theory]
	[InlineData("ChangePlayerUniform", "CurrentPlayer")]
	[InlineData("ChangeOpponetUniform", "CurrentOpponetPlayer")]
	public void ChosenUniformIsSavedAndShownAtTheNextStart(string chooser, string key)
	{
		Start(chooser + ".NextPlayer");
		AssertActive(chooser, 1);
		Assert.Equal(1, PlayerPrefs.GetInt(key));

		// A second Start reloads the scene, and only PlayerPrefs carries the choice over, so the
		// new models must be set from the saved index.
		Start();
		AssertActive(chooser, 1);
	}

	[Theory]
	[InlineData("ChangePlayerUniform")]
	[InlineData("ChangeOpponetUniform")]
	public void UniformChoiceWrapsBothWays(string chooser)
	{
		// With four models, Prev from index 0 is expected to wrap to 3, and Next from 3 to wrap
		// back to 0.
		Start(chooser + ".PrevPlayer");
		AssertActive(chooser, 3);
		Press(chooser + ".NextPlayer");
		AssertActive(chooser, 0);
	}

	[Theory]
	[InlineData("ChangePlayerUniform", "RunPlayer", "CurrentPlayer")]
	[InlineData("ChangeOpponetUniform", "RunOnce", "CurrentOpponetPlayer")]
	public void SavedIndexOutsideTheModelsLeavesAllInactive(string chooser, string runKey, string key)
	{
		PlayerPrefs.SetInt(runKey, 1);
		// Index 4 is one past the last model, index 3; with the run key set to 1 the test expects
		// no model to be active.
		PlayerPrefs.SetInt(key, 4);
		Start();
		Assert.DoesNotContain(Models(chooser), model => model.activeSelf);
	}

	[Fact]
	public void GoalKeeperWearsTheSavedPlayersUniform()
	{
		PlayerPrefs.SetInt("RunPlayer", 1);
		PlayerPrefs.SetInt("CurrentPlayer", 2);
		Start();
		var keeper = Find<GoalKeeeperUniform>();
		// CurrentPlayer 2 is expected to put texture 2 on material 2, the one GameScene names
		// "Uniform".
		Assert.Same(keeper._UniformMetrials[2], keeper._GoalKeeprMesh.GetComponent<SkinnedMeshRenderer>().materials[2].mainTexture);
	}

	[Fact]
	public void GamePlayMusicFollowsTheKeysEveryFrame()
	{
		Start();
		var music = Find<GamePlaySoundontroller>().GamePlayMusic;
		Assert.True(music.isPlaying);

		// The keys change after Start and only Update runs, so the test checks that the music and
		// volume are read again on each frame.
		PlayerPrefs.SetInt("Sound", 1);
		PlayerPrefs.SetInt("Music", 1);
		GameScene.Run("Update");
		Assert.False(music.isPlaying);
		Assert.Equal(0, AudioListener.volume);
	}

	[Fact]
	public void CoinTextShowsTheSavedTotal()
	{
		PlayerPrefs.SetInt("totalScore", 250);
		Start();
		Assert.Equal("250", Find<coinsGain>()._CoinsText.text);
	}

	[Fact]
	public void AdsAreSetUpAtStart()
	{
		Start();
		var printed = Printed();
		Assert.Contains("Unity Ads initialised with game id 1234567", printed);
		Assert.Contains("banner Banner at Bottom loaded", printed);
		Assert.Contains("HandleAdLoaded event received.", printed);
		Assert.Contains("HandleInterstitialLoaded event received.", printed);
	}

	[Fact]
	public void FailedAdLoadsReachTheirHandlers()
	{
		GameScene.Load();
		var ads = Find<AdsScript>();
		// Both ids are set between Load and Start, before Awake runs; an empty id makes LoadAd
		// raise OnAdFailedToLoad with "no ad unit id".
		ads._BannerID = ads._InterstitialID = "";
		GameScene.Start();
		var printed = Printed();
		Assert.Contains("HandleFailedToReceiveAd event received with message: no ad unit id", printed);
		Assert.Contains("HandleInterstitialFailedToLoad event received with message: no ad unit id", printed);
	}

	/// <summary>
	/// Each row pairs a scene size and position with the names the banner prints, for example
	/// TOP_CENTER with AdPosition Top.
	/// </summary>
	[Theory]
	[InlineData(AdsScript.ADSIZE.Banner, AdsScript.BannerPosition.TOP_LEFT, "banner Banner at TopLeft")]
	[InlineData(AdsScript.ADSIZE.MediumRectangle, AdsScript.BannerPosition.TOP_CENTER, "banner MediumRectangle at Top")]
	[InlineData(AdsScript.ADSIZE.IABBanner, AdsScript.BannerPosition.TOP_RIGHT, "banner IABBanner at TopRight")]
	[InlineData(AdsScript.ADSIZE.Leaderboard, AdsScript.BannerPosition.BOTTOM_LEFT, "banner Leaderboard at BottomLeft")]
	[InlineData(AdsScript.ADSIZE.SmartBanner, AdsScript.BannerPosition.BOTTOM_RIGHT, "banner SmartBanner at BottomRight")]
	public void BannerHasTheSceneSizeAndPosition(AdsScript.ADSIZE size, AdsScript.BannerPosition position, string banner)
	{
		GameScene.Load();
		var ads = Find<AdsScript>();
		ads.BannerType = size;
		ads.bannerposition = position;
		GameScene.Start();
		Assert.Contains(banner + " loaded", Printed());
	}

	[Fact]
	public void AdsShowOnDemand()
	{
		Start();
		Printed();
		// Each press is followed by an Update. RequestBanner is expected to destroy the old banner
		// and then load a new one, and the interstitial opens and closes at once, so both of its
		// handlers print.
		Press("AdsScript._ADBannerShow", "AdsScript._ADbannerHide", "AdsScript.RequestBanner", "AdsScript._ADInterstitialShow",
			"AdsScript._ADUnityShow");
		Assert.Equal(new[]
		{
			"banner Banner at Bottom shown", "Working with ads", "banner Banner at Bottom hidden", "banner Banner at Bottom destroyed",
			"banner Banner at Bottom loaded", "HandleAdLoaded event received.",
			"interstitial shown", "HandleInterstitialOpened event received", "HandleInterstitialClosed event received",
			"Unity Ads video plays for game id 1234567",
		}, Printed().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
	}

	[Fact]
	public void LinksOpenTheirOwnUrls()
	{
		Start();
		Printed();
		// Each link is pressed in order, and each is expected to print one OpenURL line with its
		// own address.
		Press("MainManueLevel.MoreGameLink", "MainManueLevel.RateUsURL", "MainManueLevel.PrivacyPolicyClikc");
		Assert.Equal(new[]
		{
			"OpenURL https://play.google.com/store/apps/developer?id=Example+Studio",
			"OpenURL https://play.google.com/store/apps/details?id=com.examplestudio.ShootGoalFlickFootball",
			"OpenURL https://examplestudio.example/privacy-policy",
		}, Printed().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
	}
}
