/*
 * Builds each scene in code. Register adds the scenes in order, so index 0 is Boot, 1 is MainMenu
 * and 2 is Levels_A, and Application.LoadLevel finds them by that index or by name. Each builder
 * creates named objects, adds the game's scripts and sets the inspector fields those scripts read.
 * Objects made with Engine.Prefab stay out of the live scene until they are copied.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes in build order, each built as Unity would load it.
/// </summary>
public static class Scenes {

	public static void Register () {
		Engine.AddScene("Boot", Boot);
		Engine.AddScene("MainMenu", MainMenu);
		Engine.AddScene("Levels_A", Levels_A);
	}

	public static void Boot () {
		var controller = new GameObject("Controller");
		controller.AddComponent<Controller>();
		controller.AddComponent<AudioSource>();
		// Built only with Boot. HeyZap and GPGS mark their objects as kept in their Start, so a
		// later scene load does not remove them.
		Services();
	}

	/// <summary>
	/// The objects kept across scenes that the scripts send to: sounds, ads and sign-in.
	/// </summary>
	public static void Services () {
		var audio = new GameObject("Audio_Controller");
		audio.AddComponent<AudioSource>();
		var sounds = audio.AddComponent<Audio_Controller>();
		// Gives every public field declared on Audio_Controller a clip named after that field.
		// Each such field must accept an AudioClip, or SetValue throws.
		foreach (var clip in typeof(Audio_Controller).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
			clip.SetValue(sounds, new AudioClip { name = clip.Name });
		new GameObject("HeyZap").AddComponent<HeyZap>();
		new GameObject("GPGS").AddComponent<GPGS>();
	}

	public static void MainMenu () {
		var menu = new GameObject("Canvas_Main_Menu");
		var main_menu = menu.AddComponent<Canvas_Main_Menu>();
		main_menu.menu_settings = Engine.Prefab("Canvas_Settings");
		main_menu.take = Engine.Prefab("Take");
		main_menu.share = Engine.Prefab("Share");
		var special_offer = Engine.Prefab("Canvas_SpecialOffer");
		special_offer.AddComponent<Canvas_SpecialOffer>();
		menu.AddComponent<Canvas_SpecialOffer_Check>().special_offer_obj = special_offer;
		var music = new GameObject("Button_Music");
		music.AddComponent<Image>();
		var button = music.AddComponent<Button_Music>();
		button.button_true = new Sprite { name = "music_on" };
		button.button_false = new Sprite { name = "music_off" };
	}

	public static void Levels_A () {
		var player = new GameObject("Player") { tag = "Player" };
		player.AddComponent<Player>();
		player.AddComponent<Collider>();
		player.AddComponent<AudioSource>();
		var buttons = new GameObject("Buttons").AddComponent<Buttons>();
		buttons.accelerate = true;
		buttons.brake = true;
		new GameObject("GamePlay_Controller").AddComponent<GamePlay_Controller>();
		new GameObject("Controller_Drift").AddComponent<Controller_Drift>();

		// The score tables and the final checkpoint are prefabs, so they are not in the scene.
		// They appear only as copies, and Program finds the copy by the name
		// ScoreTable_Next(Clone).
		var scoretable_next = Engine.Prefab("ScoreTable_Next");
		scoretable_next.AddComponent<Canvas_ScoreTable>();
		// Total and Record are made children of the prefab, so they are copied with it. Find sees
		// them only in the copy, because objects under a prefab root are not live.
		Hud("Total", scoretable_next).AddComponent<ScoreTable_Total>();
		Hud("Record", scoretable_next).AddComponent<ScoreTable_Record>();
		var scoretable_tryagain = Engine.Prefab("ScoreTable_TryAgain");
		scoretable_tryagain.AddComponent<Canvas_ScoreTable>();
		var checkpoint_final = Engine.Prefab("CheckPoint_Final");
		var final = checkpoint_final.AddComponent<CheckPoint_Final>();
		final.scoretable_next = scoretable_next;
		final.scoretable_tryagain = scoretable_tryagain;
		new GameObject("CheckPoint_Start").AddComponent<CheckPoint_Start>().checkpoint_final = checkpoint_final;

		Hud("Timer").AddComponent<Timer_Controller>();
		Hud("Distance").AddComponent<Distance_Controller>();
		Hud("Score").AddComponent<Score_Controller>();
		Hud("Distance_To_CheckPoint").AddComponent<Distance_To_CheckPoint>();
		Hud("Drift").AddComponent<Controller_Drift_Center>();

		var coin = new GameObject("Coin");
		coin.AddComponent<Collider>();
		coin.AddComponent<Coins_Trigger>().effect_score = Engine.Prefab("Effect_Score");
		// Placed 300 units ahead on z, on the car's path.
		coin.transform.position = new Vector3(0, 0, 300);
	}

	/// <summary>
	/// A null parent leaves the object at the root of the scene.
	/// </summary>
	static GameObject Hud (string name, GameObject parent = null) {
		var hud = new GameObject(name);
		hud.transform.parent = parent?.transform;
		hud.AddComponent<Text>();
		return hud;
	}
}
