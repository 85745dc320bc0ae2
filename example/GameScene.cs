// Plays Unity's part for the scripts in src/: builds one scene as the game holds them, with their Inspector fields
// set, runs Awake, Start and Update on them, and presses their buttons.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class GameScene
{
	public static void Load()
	{
		SceneManager.LoadScene("Game");
		var menu = new GameObject("Menu");
		var main = menu.AddComponent<MainManueLevel>();
		main.MainManuepanel = new GameObject("MainMenuPanel");
		main.DifficultyPanel = Hidden("DifficultyPanel");
		main.SoundonButton = new GameObject("SoundOnButton");
		main.SoundoffButton = new GameObject("SoundOffButton");
		main.MusiconButton = new GameObject("MusicOnButton");
		main.MusicOffButton = new GameObject("MusicOffButton");
		main.MainManueMusic = new GameObject("MenuMusic").AddComponent<AudioSource>();
		var difficulty = menu.AddComponent<DifficultyLevel>();
		difficulty.MainManuePanel = main.MainManuepanel;
		difficulty.DifficultyPanel = main.DifficultyPanel;
		difficulty.GameModePanel = Hidden("GameModePanel");
		menu.AddComponent<ChangePlayerUniform>().GoalKeeperModels = Models("Player");
		menu.AddComponent<ChangeOpponetUniform>().GoalKeeperModels = Models("Opponent");
		menu.AddComponent<coinsGain>()._CoinsText = new GameObject("CoinsText").AddComponent<Text>();
		menu.AddComponent<StoreController>();

		var ads = new GameObject("Ads").AddComponent<AdsScript>();
		ads._BannerID = "banner-unit";
		ads._InterstitialID = "interstitial-unit";
		ads._UnityID = "1234567";
		ads.BannerType = AdsScript.ADSIZE.Banner;
		ads.bannerposition = AdsScript.BannerPosition.BOTTOM_CENTER;

		var gamePlay = new GameObject("GamePlay");
		gamePlay.AddComponent<GamePlaySoundontroller>().GamePlayMusic = new GameObject("GamePlayMusic").AddComponent<AudioSource>();
		var keeper = gamePlay.AddComponent<GoalKeeeperUniform>();
		keeper._GoalKeeprMesh = new GameObject("GoalKeeperMesh");
		keeper._GoalKeeprMesh.AddComponent<SkinnedMeshRenderer>().materials =
			new[] { new Material { name = "Skin" }, new Material { name = "Gloves" }, new Material { name = "Uniform" } };
		keeper._UniformMetrials = Enumerable.Range(0, 4).Select(i => new Texture { name = "Uniform" + i }).ToArray();
	}

	static GameObject Hidden(string name)
	{
		var panel = new GameObject(name);
		panel.SetActive(false);
		return panel;
	}

	// Four models, the first one active.
	static GameObject[] Models(string name) =>
		Enumerable.Range(0, 4).Select(i => i == 0 ? new GameObject(name + i) : Hidden(name + i)).ToArray();

	/// <summary>Awake on every script, then Start, then one Update, as Unity runs a scene that opens.</summary>
	public static void Start()
	{
		Run("Awake");
		Run("Start");
		Run("Update");
	}

	// Calls a message, private or public, on each script that has it; an exception is logged and the rest go on, as in Unity.
	public static void Run(string message)
	{
		foreach (var script in Object.FindObjectsOfType(typeof(MonoBehaviour)))
		{
			try
			{
				script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(script, null);
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(script.GetType().Name + "." + message + ": " + e.InnerException.Message);
			}
		}
	}

	/// <summary>
	/// Presses a button whose On Click calls "Component.Method" on the scene's script of that type, then runs one Update.
	/// False where the scene has no such script or public method.
	/// </summary>
	public static bool Press(string button)
	{
		var names = button.Split('.');
		var type = typeof(MainManueLevel).Assembly.GetType(names[0]);
		var script = type == null ? null : Object.FindObjectOfType(type);
		var method = script && names.Length == 2 ? type.GetMethod(names[1], BindingFlags.Instance | BindingFlags.Public, Type.EmptyTypes) : null;
		if (method == null) return false;
		method.Invoke(script, null);
		Run("Update");
		return true;
	}
}
