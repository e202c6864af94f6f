/*
 * Drives the game's scripts end to end through the helpers inherited from World. Each test builds
 * its scene, either through Scenes.Register and Boot or by adding single components with Add and
 * Hud. It then advances simulated time with Frame and Engine.Play. It checks static fields on the
 * game's classes, PlayerPrefs, the loaded scene name and objects found by name. Button presses,
 * triggers and collisions are sent by name with SendMessage. Said counts printed lines, such as
 * the "PlayOneShot" lines the stub AudioSource writes, and many waits are split so that one call
 * stops just short of a delay and the next one crosses it.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test for each thing the game does, run through the scripts as the start joins them.
/// </summary>
public class GameTests : World {

	[Fact]
	public void Boot_loads_the_saved_state_and_opens_the_main_menu () {
		// With nothing saved, booting writes the first-run defaults checked below: 20000 money,
		// level 1, vehicle 1, both item levels 1 and played = 1.
		Scenes.Register();
		Application.LoadLevel(0);
		Engine.Play(0.1f);
		Assert.Equal(1, Said("Screen 1280x800 full screen"));
		Assert.Equal(1, Said("Screen sleepTimeout -1"));
		Assert.Equal((20000, 1, 1, 1), (Controller.money, Controller.level, Controller.player_object, PlayerPrefs.GetInt("played")));
		Assert.Equal((1, 1), (Controller.player_object_01_item_b, Controller.player_object_01_item_m));
		Assert.Equal("Boot", Application.loadedLevelName);
		// Boot moves on to the main menu within two more seconds, and the object named Controller
		// is still found after that scene change.
		Engine.Play(2);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.True(GameObject.Find("Controller"));
	}

	[Fact]
	public void Main_menu_shows_the_banner_and_answers_its_buttons () {
		// canvas_layer is raised before boot to show that the menu's start puts it back to 0.
		Canvas_Main_Menu.canvas_layer = 1;
		Boot();
		Engine.Play(1.02f);
		Assert.Equal(2, Said("HeyZap: banner shown"));
		Assert.Equal(0, Canvas_Main_Menu.canvas_layer);
		var menu = GameObject.Find("Canvas_Main_Menu");
		// The three presses happen before one frame. Settings spawns its canvas, Video shows one
		// interstitial and Take spawns a clone, and the Share clone only appears a second later.
		menu.SendMessage("Settings");
		menu.SendMessage("Video");
		menu.SendMessage("Take");
		Frame();
		Assert.True(GameObject.Find("Canvas_Settings(Clone)"));
		Assert.Equal(1, Said("HeyZap: interstitial shown"));
		Assert.True(GameObject.Find("Take(Clone)"));
		Assert.False(GameObject.Find("Share(Clone)"));
		Engine.Play(1);
		Assert.True(GameObject.Find("Share(Clone)"));
		// Next loads the level-select scene; across the four presses in this test only two click
		// sounds are expected.
		menu.SendMessage("Next");
		Frame();
		Assert.Equal("Levels_A", Application.loadedLevelName);
		Assert.Equal(2, Said("PlayOneShot click"));
	}

	[Fact]
	public void Special_offer_pops_up_on_the_first_menu_start_and_closes () {
		Boot();
		// The offer is still absent at 2.9 s and present at 3.1 s, so its delay is about three
		// seconds after the menu starts.
		Engine.Play(2.9f);
		Assert.False(GameObject.Find("Canvas_SpecialOffer(Clone)"));
		Engine.Play(0.2f);
		var offer = GameObject.Find("Canvas_SpecialOffer(Clone)");
		// Showing the offer records special_offer = 1 and raises canvas_layer to 1; Close destroys
		// it, lowers the layer back to 0 and clicks.
		Assert.Equal(1, PlayerPrefs.GetInt("special_offer"));
		Assert.Equal(1, Canvas_Main_Menu.canvas_layer);
		offer.SendMessage("Close");
		Frame();
		Assert.False(offer);
		Assert.Equal(0, Canvas_Main_Menu.canvas_layer);
		Assert.Equal(1, Said("PlayOneShot click"));

		// Both star scripts turn their RectTransform the same way: after 0.1 s the z angle is 357,
		// which is 3 degrees backwards from 0 wrapped into 0..360, or -30 degrees per second.
		var star = Add<RectTransform>("Star");
		star.gameObject.AddComponent<Star_Rotate>();
		var offer_star = Add<RectTransform>("Offer_Star");
		offer_star.gameObject.AddComponent<Special_Offer_Star_Rotate>();
		Engine.Play(0.1f);
		Assert.Equal(357, star.eulerAngles.z, 2);
		Assert.Equal(357, offer_star.eulerAngles.z, 2);
	}

	[Fact]
	public void Music_button_follows_the_saved_choice_and_toggles_it () {
		Boot();
		Frame();
		var button = GameObject.Find("Button_Music");
		var music = GameObject.Find("Controller").GetComponent<AudioSource>();
		Assert.True(music.isPlaying);
		Assert.Equal("music_on", button.GetComponent<Image>().sprite.name);
		button.SendMessage("Button");
		Assert.False(music.isPlaying);
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		Assert.Equal("music_off", button.GetComponent<Image>().sprite.name);
		button.SendMessage("Button");
		Assert.True(music.isPlaying);
		Assert.Equal(0, PlayerPrefs.GetInt("music"));
	}

	[Fact]
	public void Audio_controller_outlives_scenes_and_plays_each_clip_once () {
		Boot();
		var audio = GameObject.Find("Audio_Controller");
		// Each Audio_ message plays, once, the clip whose name is the lower-cased sound name, so
		// each assertion checks a fresh count of 1.
		foreach (var sound in new[] { "Click", "Swipe", "Money", "Tune", "Paint", "PowerUp", "Cant" }) {
			audio.SendMessage("Audio_" + sound);
			Assert.Equal(1, Said("PlayOneShot " + sound.ToLower()));
		}
	}

	[Fact]
	public void Garage_previews_the_items_and_moves_on () {
		// Every public GameObject field of Canvas_Garage gets its own prefab tagged with the
		// field's name. The tag on whatever the garage spawns then shows which field it was taken
		// from.
		Scenes.Services();
		var garage = Add<Canvas_Garage>("Canvas_Garage");
		foreach (var field in typeof(Canvas_Garage).GetFields().Where(f => f.FieldType == typeof(GameObject))) {
			var prefab = Engine.Prefab(field.Name);
			prefab.tag = field.Name;
			field.SetValue(garage, prefab);
		}
		// Starting the garage raises canvas_layer and spawns a preview named menu_item from the
		// menu_item_b field.
		Frame();
		Assert.Equal(1, Canvas_Main_Menu.canvas_layer);
		var preview = GameObject.Find("menu_item");
		Assert.Equal("menu_item_b", preview.tag);
		// item_k swaps the preview: the old object is destroyed and the new menu_item comes from
		// the menu_item_k field.
		garage.SendMessage("item_k");
		Frame();
		Assert.False(preview);
		Assert.Equal("menu_item_k", GameObject.Find("menu_item").tag);
		// Next spawns the menu_next prefab and destroys the garage itself; two clicks are expected
		// for the two presses.
		garage.SendMessage("Next");
		Frame();
		Assert.True(GameObject.Find("menu_next(Clone)"));
		Assert.False(garage);
		Assert.Equal(2, Said("PlayOneShot click"));
	}

	[Fact]
	public void Paint_and_accessories_are_saved_and_shown () {
		Scenes.Services();
		// Vehicle one at accessory level 1. Of the four pieces numbered 1 to 4, only piece 1
		// starts enabled.
		Controller.player_object = 1;
		Controller.player_object_01_item_m = 1;
		var paint = Add<Button_item_b>("Paint");
		paint.item_b = 3;
		var tune = Add<Button_item_m>("Tune");
		tune.item_m = 2;
		var pieces = Enumerable.Range(1, 4).Select(piece => {
			var renderer = Add<Renderer>("Piece");
			renderer.gameObject.AddComponent<item_m_Update>().@object = piece;
			return renderer;
		}).ToList();
		Frame();
		Assert.Equal(new[] { true, false, false, false }, pieces.Select(p => p.enabled));
		// Set saves each button's value into the vehicle-one keys and plays its clip. Within 0.2 s
		// the pieces follow the new level 2, so pieces 1 and 2 are enabled.
		paint.SendMessage("Set");
		tune.SendMessage("Set");
		Assert.Equal((3, 2), (PlayerPrefs.GetInt("player_object_01_item_b"), PlayerPrefs.GetInt("player_object_01_item_m")));
		Assert.Equal((1, 1), (Said("PlayOneShot paint"), Said("PlayOneShot tune")));
		Engine.Play(0.2f);
		Assert.Equal(new[] { true, true, false, false }, pieces.Select(p => p.enabled));
	}

	[Fact]
	public void Locker_unlocks_with_enough_money_and_owned_lockers_go () {
		Scenes.Services();
		// 7200 leaves 2200 after unlocking, so this paint locker costs 5000. Unlocking saves money
		// and the locker_item_b_03 flag, plays the money clip and destroys the locker.
		Controller.money = 7200;
		var locker = Add<Button_Locker_item_b>("locker_03");
		Frame();
		locker.Unlock();
		Frame();
		Assert.False(locker);
		Assert.Equal((2200, 2200, 1), (Controller.money, PlayerPrefs.GetInt("money"), PlayerPrefs.GetInt("locker_item_b_03")));
		Assert.Equal(1, Said("PlayOneShot money"));

		// A second locker_03 now finds its flag already saved and goes at start. locker_05 for
		// accessories has no flag yet, so it stays until the flag is set and is gone within 1.02
		// s, which shows owned lockers are checked again over time.
		var owned = Add<Button_Locker_item_b>("locker_03");
		var tune = Add<Button_Locker_item_m>("locker_05");
		Frame();
		Assert.False(owned);
		Assert.True(tune);
		PlayerPrefs.SetInt("locker_item_m_05", 1);
		Engine.Play(1.02f);
		Assert.False(tune);
	}

	[Fact]
	public void Shop_opens_from_dp_and_closes () {
		Scenes.Services();
		// The opener spawns Canvas_Shop and raises canvas_layer. Close, or Escape the second time,
		// destroys the clone and lowers the layer.
		var opener = Add<Shop_Opener>("Shop");
		opener.shop = Engine.Prefab("Canvas_Shop");
		opener.shop.AddComponent<Canvas_Shop>();
		opener.SendMessage("Shop");
		Frame();
		var shop = GameObject.Find("Canvas_Shop(Clone)");
		Assert.Equal(1, Canvas_Main_Menu.canvas_layer);
		shop.SendMessage("Button_02");
		shop.SendMessage("Close");
		Frame();
		Assert.False(shop);
		Assert.Equal(0, Canvas_Main_Menu.canvas_layer);
		opener.SendMessage("Shop");
		Frame();
		Input.Press(KeyCode.Escape);
		Frame();
		Assert.False(GameObject.Find("Canvas_Shop(Clone)"));
		Assert.Equal(4, Said("PlayOneShot click"));
	}

	[Fact]
	public void Purchases_and_rewards_add_money_and_vehicles () {
		Scenes.Register();
		Scenes.Services();
		Controller.money = 0;
		var purchase = Add<IAP_Item>("IAP");
		// Unlock_Item_01 adds 100000 and saves it at once, without waiting a frame.
		purchase.SendMessage("Unlock_Item_01");
		Assert.Equal((100000, 100000), (Controller.money, PlayerPrefs.GetInt("money")));
		// The three rewards together add 150000 and unlock vehicle 8 with its locker_item_b_08
		// flag. None has paid at 0.38 s and all have paid by 0.42 s, so they wait about 0.4 s.
		foreach (var item in new[] { 1, 2, 3 }) Add<GPGS_Item>("Reward").item = item;
		Engine.Play(0.38f);
		Assert.Equal(100000, Controller.money);
		Engine.Play(0.04f);
		Assert.Equal((250000, 250000), (Controller.money, PlayerPrefs.GetInt("money")));
		Assert.Equal((1, 1, 1), (Controller.player_object_08, PlayerPrefs.GetInt("player_object_08"), PlayerPrefs.GetInt("locker_item_b_08")));

		// Canvas_Offer shows only the model whose number matches offer.player. Buy, with vehicle 2
		// not yet owned, is expected to save player_object_02 = 1.
		var offer = Add<Canvas_Offer>("Canvas_Offer");
		offer.player_02 = new GameObject("Vehicle_02");
		offer.player_03 = new GameObject("Vehicle_03");
		Controller.player_object_02 = 0;
		Frame();
		Assert.Equal(offer.player == 2, offer.player_02.activeSelf);
		Assert.Equal(offer.player == 3, offer.player_03.activeSelf);
		offer.SendMessage("Buy");
		Assert.Equal((1, 1), (Controller.player_object_02, PlayerPrefs.GetInt("player_object_02")));

		// LoadLevel from the purchase script reaches Levels_A after about one second, not at once.
		purchase.SendMessage("LoadLevel");
		Engine.Play(0.98f);
		Assert.Equal("Boot", Application.loadedLevelName);
		Engine.Play(0.04f);
		Assert.Equal("Levels_A", Application.loadedLevelName);
	}

	[Fact]
	public void Rate_screen_and_store_links_open_the_store () {
		Scenes.Services();
		// With rated unset, the rate screen stays up. Rate opens a store details link and saves
		// rated = 1, and Close quits.
		var rate = Add<Canvas_Rate>("Canvas_Rate");
		Frame();
		Assert.False(Application.quit);
		rate.SendMessage("Rate");
		Assert.StartsWith("market://details?id=", Application.url);
		Assert.Equal(1, PlayerPrefs.GetInt("rated"));
		rate.SendMessage("Close");
		Assert.True(Application.quit);

		// Button_Rate builds its link from package_name ("game.id" gives the exact URL below);
		// Button_MoreGames opens a store search.
		var store = Add<Button_Rate>("Button_Rate");
		store.package_name = "game.id";
		store.SendMessage("Button");
		Assert.Equal("market://details?id=game.id", Application.url);
		Add<Button_MoreGames>("Button_MoreGames").SendMessage("Button");
		Assert.StartsWith("market://search?q=", Application.url);
	}

	[Fact]
	public void Loading_shows_an_ad_then_the_level_and_interstitials_are_loaded_before_shown () {
		Scenes.Register();
		Scenes.Services();
		// Loading_Start shows one interstitial at about 1 s and loads Levels_A at about 3 s.
		Add<Loading_Start>("Loading");
		Engine.Play(0.98f);
		Assert.Equal(0, Said("HeyZap: interstitial shown"));
		Engine.Play(0.04f);
		Assert.Equal(1, Said("HeyZap: interstitial shown"));
		Engine.Play(1.96f);
		Assert.Equal("Boot", Application.loadedLevelName);
		Engine.Play(0.04f);
		Assert.Equal("Levels_A", Application.loadedLevelName);

		// The load script loads an interstitial after about 1 s and the show script shows it about
		// 1 s after being added. A second load follows one second after the show, so each shown ad
		// is replaced.
		Add<ChartBoost_Load>("ChartBoost_Load");
		Engine.Play(1.02f);
		Assert.Equal(1, Said("Chartboost: interstitial loaded"));
		Add<ChartBoost_Show>("ChartBoost_Show");
		Engine.Play(1.02f);
		Assert.Equal(1, Said("Chartboost: interstitial shown"));
		Engine.Play(1);
		Assert.Equal(2, Said("Chartboost: interstitial loaded"));
	}

	[Fact]
	public void Player_drives_from_the_buttons_and_keys () {
		// From rest, speed 20 and z 10 after one second fit a constant acceleration of 20 per
		// second squared: ½ × 20 × 1² = 10.
		Level();
		var car = GameObject.Find("Player").transform;
		Input.Press(KeyCode.UpArrow);
		Engine.Play(1);
		Assert.True(Player.accelerating);
		Assert.Equal(20, Player.speed, 0.5);
		Assert.Equal(10, car.position.z, 0.5);
		// One second of left turn moves the car 10 units towards negative x.
		GameObject.Find("Buttons").SendMessage("Button_Turn_Left");
		Engine.Play(1);
		Assert.Equal(-10, car.position.x, 0.5);
		Input.Release(KeyCode.UpArrow);
		// Down arrow clears accelerating and sets braking. After release the car still loses 4.5
		// to 6.5 speed in 0.5 s, about 10 per second while coasting.
		Input.Press(KeyCode.DownArrow);
		Engine.Play(0.5f);
		Assert.Equal((false, true), (Player.accelerating, Player.braking));
		float braked = Player.speed;
		Assert.InRange(braked, 9, 12);
		Input.Release(KeyCode.DownArrow);
		Engine.Play(0.5f);
		Assert.False(Player.braking);
		Assert.InRange(braked - Player.speed, 4.5f, 6.5f);
	}

	[Fact]
	public void Run_counters_reset_and_the_hud_shows_them () {
		Scenes.Services();
		// All four run counters and paused are set beforehand so that the reset within 0.12 s
		// shows; the same start sets can_play and hides the banner.
		Distance_Controller.distance = Score_Controller.score = 5;
		HighSpeed_Controller.highspeed = Turbo_Score_Controller.turbo_score = 5;
		Controller.paused = true;
		Add<GamePlay_Controller>("GamePlay_Controller");
		Engine.Play(0.12f);
		Assert.Equal((true, false), (Controller.can_play, Controller.paused));
		Assert.Equal((0, 0, 0, 0), (Distance_Controller.distance, Score_Controller.score, HighSpeed_Controller.highspeed, Turbo_Score_Controller.turbo_score));
		Assert.Equal(1, Said("HeyZap: banner hidden"));

		// After one second the HUD reads, in order: distance 55 at speed 110, score 0, top speed
		// 20.0, turbo score 400 with turbo on, level 3, the saved record 77 from two scripts,
		// money 1234 and multiplier X1.
		Player.speed = 110;
		Player.turbo = true;
		Controller.level = 3;
		Controller.money = 1234;
		PlayerPrefs.SetInt("record", 77);
		var huds = new Component[] {
			Hud<Distance_Controller>(), Hud<Score_Controller>(), Hud<HighSpeed_Controller>(), Hud<Turbo_Score_Controller>(), Hud<Controller_Level>(),
			Hud<Controller_Record>(), Hud<Record_Controller>(), Hud<Controller_Money>(), Hud<Controller_Times>() };
		Engine.Play(1);
		Assert.Equal(new[] { "55", "0", "20.0", "400", "3", "77", "77", "1234", "X1" }, huds.Select(TextOf));
	}

	[Fact]
	public void Drifting_scores_and_fills_the_bar_to_a_higher_multiplier () {
		// can_play, speed 100 and a held turn start a drift, which grows by about 100 per second
		// at this speed.
		Controller.can_play = true;
		Controller.level = 2;
		Player.speed = 100;
		Player.turn_left = true;
		Add<Controller_Drift>("Controller_Drift");
		var times = Hud<Controller_Times>("Times");
		var bar = Add<RectTransform>("Drift_Bar");
		bar.localScale = new Vector3(0, 1, 1);
		bar.gameObject.AddComponent<Controller_Drift_Bar>();
		var center = Hud<Controller_Drift_Center>("Center");
		var total = Hud<Controller_Drift_Total>("Total");
		var minimum = Hud<Controller_Minimum_Drift>("Minimum");
		// After one second drift 100 fills the bar to 0.2. The centre text shows 100 and is
		// enabled, the total is still 0, and the minimum for level 2 reads 800.
		Engine.Play(1);
		Assert.True(Controller_Drift.is_drifting);
		Assert.Equal(100, Controller_Drift.drift, 1);
		Assert.Equal(0.2f, bar.localScale.x, 2);
		Assert.Equal(("100", true, "0", "800"), (TextOf(center), center.GetComponent<Text>().enabled, TextOf(total), TextOf(minimum)));
		// By 5.1 s drift is about 520 and the multiplier has stepped up to X2.
		Engine.Play(4.1f);
		Assert.Equal("X2", TextOf(times));
		Assert.InRange(Controller_Drift.drift, 510, 530);
		// Ending the turn stops the drift within one frame and hides the centre text.
		Player.turn_left = false;
		Frame();
		Assert.False(Controller_Drift.is_drifting);
		Assert.False(center.GetComponent<Text>().enabled);
	}

	[Fact]
	public void Parking_at_the_checkpoint_ends_the_level_with_the_next_table () {
		Level();
		// Level places the checkpoint 800 ahead, points the arrow at it and switches camera. It
		// sets the timer between 33 and 800/24 ≈ 33.3 seconds, shown rounded by f0.
		var checkpoint = Distance_To_CheckPoint.checkpoint;
		Assert.Equal(800, checkpoint.position.z);
		Assert.Same(checkpoint, Arrow.target);
		Assert.True(Camera_Controller.change_camera);
		Assert.InRange(Timer_Controller.time, 33.0f, 800 / 24f);
		Assert.Equal(Timer_Controller.time.ToString("f0"), TextOf(GameObject.Find("Timer").transform));
		Assert.Equal("800", TextOf(GameObject.Find("Distance_To_CheckPoint").transform));

		var player = GameObject.Find("Player");
		// Parking means staying on the checkpoint trigger for six frames. The next table appears
		// between 0.36 s and 0.40 s later, play stops, and level 1 becomes 2 and is saved.
		player.transform.position = checkpoint.position;
		Controller_Drift.drift = 250;
		Controller_Drift_Total.drift_total = 0;
		for (int i = 0; i < 6; i++) {
			checkpoint.SendMessage("OnTriggerStay", player.GetComponent<Collider>());
			Frame();
		}
		Engine.Play(0.36f);
		Assert.False(GameObject.Find("ScoreTable_Next(Clone)"));
		Engine.Play(0.04f);
		Assert.True(GameObject.Find("ScoreTable_Next(Clone)"));
		Assert.False(Controller.can_play);
		Assert.Equal((2, 2), (Controller.level, PlayerPrefs.GetInt("level")));
		// The 250 drift in progress is banked into drift_total, which started at 0, and drift
		// resets.
		Assert.Equal((250, 0), (Controller_Drift_Total.drift_total, Controller_Drift.drift));
	}

	[Fact]
	public void Passengers_board_at_the_level_start_and_walk_to_the_door () {
		// Level start with one passenger prefab: by 0.16 s the second camera is on and controls
		// are off, and a passenger clone stands at the creator, (3, 0, 0).
		var player = Body("Player", "Player");
		new GameObject("Door").transform.position = new Vector3(0, 0, 10);
		new GameObject("Passenger_Creator").transform.position = new Vector3(3, 0, 0);
		var cameras = Add<Camera_Controller>("Camera_Controller");
		cameras.camera_01 = new GameObject("Camera_01");
		cameras.camera_02 = new GameObject("Camera_02");
		cameras.controls = new GameObject("Controls");
		var passenger = Engine.Prefab("Passenger");
		passenger.AddComponent<Passenger>();
		cameras.passenger = new[] { passenger.transform };
		Add<CheckPoint_Start>("CheckPoint_Start").checkpoint_final = Engine.Prefab("CheckPoint_Final");
		Engine.Play(0.16f);
		Assert.Equal((false, true, false), (cameras.camera_01.activeSelf, cameras.camera_02.activeSelf, cameras.controls.activeSelf));
		var walker = GameObject.Find("Passenger(Clone)");
		Assert.InRange(Vector3.Distance(walker.transform.position, new Vector3(3, 0, 0)), 0, 0.2f);
		// The passenger walks 5 units in one second. By 2.66 s the first camera and controls are
		// back, and touching the player destroys the walker.
		Engine.Play(1);
		Assert.Equal(5, Vector3.Distance(walker.transform.position, new Vector3(3, 0, 0)), 0.2);
		Engine.Play(1.5f);
		Assert.Equal((true, false, true), (cameras.camera_01.activeSelf, cameras.camera_02.activeSelf, cameras.controls.activeSelf));
		Assert.InRange(Count("Passenger(Clone)"), 1, 3);
		walker.SendMessage("OnTriggerStay", player);
		Frame();
		Assert.False(walker);
	}

	[Fact]
	public void Road_tiles_grow_around_the_player_and_traffic_spawns_ahead () {
		var player = Body("Player", "Player");
		var tile = new GameObject("city_1");
		// Level_Trigger renames its parent tile to lev on start. The first player entry leaves two
		// city clones; a second entry leaves one.
		var trigger = Add<Level_Trigger>("Trigger", tile.transform);
		trigger.level = new[] { Engine.Prefab("city_a") };
		trigger.distance = 100;
		trigger.right = true;
		Frame();
		Assert.Equal("lev", tile.name);
		trigger.SendMessage("OnTriggerEnter", player);
		Assert.Equal(2, Count("cityclone_a(Clone)"));
		trigger.SendMessage("OnTriggerEnter", player);
		Assert.Equal(1, Count("cityclone_a(Clone)"));

		// Two overlapping level checks: the one created 0.5 s later destroys its own tile and the
		// older stays.
		var older = Body("Check", "level_check");
		older.transform.parent = new GameObject("lev").transform;
		older.gameObject.AddComponent<Level_Check>();
		Engine.Play(0.5f);
		var younger = Body("Check", "level_check");
		var younger_tile = new GameObject("lev");
		younger.transform.parent = younger_tile.transform;
		younger.gameObject.AddComponent<Level_Check>();
		Frame();
		younger.SendMessage("OnTriggerStay", older);
		Frame();
		Assert.False(younger_tile);
		Assert.True(older);

		// With all six lane positions set to 6, the first car appears at x 0, z 180 and the
		// creator moves to x 6. At player z 5 the count stays 1; at z 20 the car is at x 6, z 200,
		// that is 20 + 180.
		var creator = Add<Objects_Creator>("Objects_Creator");
		creator.@object = new[] { Engine.Prefab("Car") };
		creator.position_01 = creator.position_02 = creator.position_03 = creator.position_04 = creator.position_05 = creator.position_06 = 6;
		Frame();
		var car = GameObject.Find("Car(Clone)");
		Assert.Equal((0, 180), (car.transform.position.x, car.transform.position.z));
		Assert.Equal(6, creator.transform.position.x);
		player.transform.position = new Vector3(0, 0, 5);
		Frame();
		Assert.Equal(1, Count("Car(Clone)"));
		player.transform.position = new Vector3(0, 0, 20);
		Frame();
		Assert.Equal((6, 200), (GameObject.Find("Car(Clone)").transform.position.x, GameObject.Find("Car(Clone)").transform.position.z));
	}

	[Fact]
	public void Pickups_score_refuel_and_give_turbo_and_shield () {
		// The coin adds 100 score, is destroyed and spawns a score effect.
		Level();
		var player = GameObject.Find("Player").GetComponent<Collider>();
		GameObject.Find("Coin").SendMessage("OnTriggerEnter", player);
		Frame();
		Assert.Equal(100, Score_Controller.score);
		Assert.False(GameObject.Find("Coin"));
		Assert.True(GameObject.Find("Effect_Score(Clone)"));

		// Fuel drains 0.02 of the bar per second (0.5 to 0.48 in one second). The turbo button
		// stays disabled while no turbo is held.
		var fuel_bar = Add<RectTransform>("Fuel_Bar");
		fuel_bar.localScale = new Vector3(0.5f, 1, 1);
		fuel_bar.gameObject.AddComponent<Fuel_Bar>();
		var fuel = Add<Fuel_Trigger>("Fuel");
		fuel.effect_fuel = Engine.Prefab("Effect_Fuel");
		var turbo = Add<Turbo_Trigger>("Turbo");
		var shield = Add<Shield_Trigger>("Shield");
		shield.shield_bar = Engine.Prefab("Shield_Bar");
		var flames = new GameObject("Flames");
		Add<Turbo>("Turbo_Effect").turbo = flames;
		var button = Add<Image>("Button_Turbo");
		button.gameObject.AddComponent<Button_Turbo>();
		var bubble = new GameObject("Bubble");
		Add<Shield>("Shield_Effect").shield = bubble;
		Engine.Play(1);
		Assert.Equal(0.48f, fuel_bar.localScale.x, 3);
		Assert.False(button.enabled);
		// Each trigger is destroyed on player entry. Fuel fills the bar to 1; turbo adds one held
		// turbo and enables the button without flames; shield turns on with its bubble and spawns
		// a shield bar.
		fuel.SendMessage("OnTriggerEnter", player);
		turbo.SendMessage("OnTriggerEnter", player);
		shield.SendMessage("OnTriggerEnter", player);
		Frame();
		Assert.Equal(1, fuel_bar.localScale.x, 2);
		Assert.Equal((false, false, false), ((bool)fuel, (bool)turbo, (bool)shield));
		Assert.Equal((1, true, false), (Player.turbo_qty, button.enabled, flames.activeSelf));
		Assert.Equal((true, true), (Player.shield, bubble.activeSelf));
		Assert.True(GameObject.Find("Shield_Bar(Clone)"));
		// Pressing turbo spends the held turbo, lights the flames and disables the button.
		GameObject.Find("Buttons").SendMessage("Button_Turbo");
		Frame();
		Assert.Equal((0, true, false), (Player.turbo_qty, flames.activeSelf, button.enabled));
	}

	[Fact]
	public void Pause_stops_the_game_and_its_menu_resumes_restarts_or_leaves () {
		Level();
		// Pause sets timeScale to 0, stops the engine sound, sets paused and clears can_play. Play
		// restores all of these, and Settings spawns its own canvas.
		var pause = Engine.Prefab("Canvas_Pause");
		var menu = pause.AddComponent<Canvas_Pause>();
		menu.settings = Engine.Prefab("Settings");
		menu.loading = Engine.Prefab("Loading");
		var hud = Add<Canvas_GamePlay>("Canvas_GamePlay");
		hud.pause = pause;
		var engine_sound = GameObject.Find("Player").GetComponent<AudioSource>();
		engine_sound.Play();
		Frame();
		hud.SendMessage("Pause");
		Frame();
		Assert.Equal((0, false, true, false), (Time.timeScale, engine_sound.isPlaying, Controller.paused, Controller.can_play));
		var open = GameObject.Find("Canvas_Pause(Clone)");
		open.SendMessage("Settings");
		open.SendMessage("Play");
		Frame();
		Assert.True(GameObject.Find("Settings(Clone)"));
		Assert.False(open);
		Assert.Equal((1, false, true), (Time.timeScale, Controller.paused, Controller.can_play));

		// Escape reopens the pause menu each time. Restart spawns Loading and MainMenu loads the
		// main menu, each leaving timeScale at 1; ten clicks are expected across the whole test.
		Input.Press(KeyCode.Escape);
		Frame();
		open = GameObject.Find("Canvas_Pause(Clone)");
		open.SendMessage("Restart");
		Frame();
		Assert.True(GameObject.Find("Loading(Clone)"));
		Assert.Equal((1, false), (Time.timeScale, Controller.paused));
		Input.Press(KeyCode.Escape);
		Frame();
		GameObject.Find("Canvas_Pause(Clone)").SendMessage("MainMenu");
		Frame();
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(10, Said("PlayOneShot click"));
	}

	[Fact]
	public void Score_table_banks_the_run_and_answers_its_buttons () {
		Scenes.Register();
		Scenes.Services();
		// Score 100 + distance 300 + top speed 50 (fractions dropped) = 450, shown as +450, and 3
		// seconds left shows as 300. 450 beats the record 200, so all three record copies become
		// 450, and money 1000 + 450 = 1450.
		Score_Controller.score = 100;
		Distance_Controller.distance = 300.7f;
		HighSpeed_Controller.highspeed = 50.2f;
		Controller_Record.record = 200;
		Controller.money = 1000;
		Timer_Controller.time = 3;
		var table = Add<Canvas_ScoreTable>("ScoreTable");
		table.next = Engine.Prefab("Next");
		var total = Add<Text>("Total", table.transform).gameObject.AddComponent<ScoreTable_Total>();
		var record = Add<Text>("Record", table.transform).gameObject.AddComponent<ScoreTable_Record>();
		var time_left = Add<Text>("Time_Left", table.transform).gameObject.AddComponent<Time_Left_Controller>();
		Engine.Play(0.12f);
		Assert.Equal(("+450", "450", "300"), (TextOf(total), TextOf(record), TextOf(time_left)));
		Assert.Equal((450, 450, 450), (Controller_Record.record, ScoreTable_Record.record, PlayerPrefs.GetInt("record")));
		Assert.Equal((1450, 1450, 450), (Controller.money, PlayerPrefs.GetInt("money"), PlayerPrefs.GetInt("score")));
		Assert.Equal(1, Said("HeyZap: banner shown"));

		// Share prints once and one sign-in is asked; Ranking and Leaderboard together give two
		// leaderboard lines.
		table.SendMessage("Share");
		table.SendMessage("Ranking");
		table.SendMessage("Leaderboard");
		Assert.Equal((1, 1, 2), (Said("share"), Said("GPGS: sign-in asked"), Said("GPGS: leaderboard shown")));
		// Next spawns its prefab and destroys the table. MainMenu from a table on that clone loads
		// the menu and clears paused.
		table.SendMessage("Next");
		Frame();
		Assert.True(GameObject.Find("Next(Clone)"));
		Assert.False(table);
		Controller.paused = true;
		GameObject.Find("Next(Clone)").AddComponent<Canvas_ScoreTable>().SendMessage("MainMenu");
		Frame();
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.False(Controller.paused);
	}

	[Fact]
	public void Test_switches_clear_saved_data_and_add_money () {
		// The Var_Test switches act after about one second. resert_vars clears the saved money,
		// while the small and big switches add 60000 and 8800000 to the money in memory, not to
		// the cleared save.
		PlayerPrefs.SetInt("money", 5);
		Controller.money = 100;
		var switches = Add<Var_Test>("Var_Test");
		switches.resert_vars = true;
		switches.add_money_small = true;
		Add<Var_Test>("Var_Test").add_money_big = true;
		Engine.Play(0.98f);
		Assert.Equal(5, PlayerPrefs.GetInt("money"));
		Engine.Play(0.04f);
		Assert.Equal(0, PlayerPrefs.GetInt("money"));
		Assert.Equal(100 + 60000 + 8800000, Controller.money);
	}
}
