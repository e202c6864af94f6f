/*
 * Checks the edge cases that the features rest on, using the same World helpers as the feature
 * tests. These are saved-state branches, once-only and rate-limited actions, limits on money,
 * time, speed and distance, and which of two overlapping objects survives. Most tests add only the
 * components they need, set static state directly and step time to just before and just after a
 * limit. Values are exact where the rule is exact and given as ranges where the result depends on
 * step timing.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The rules, branches and error paths that the game's features rest on.
/// </summary>
public class RuleTests : World {

	[Fact]
	public void Later_runs_keep_the_saved_state_and_music_off () {
		// played = 1 makes boot keep the saved values, unlike the first-run defaults. music = 1
		// keeps the music off and the button on music_off.
		foreach (var (key, value) in new[] { ("played", 1), ("money", 7), ("music", 1), ("level", 3), ("player_object", 2), ("player_object_01_item_m", 4) })
			PlayerPrefs.SetInt(key, value);
		Boot();
		Frame();
		Assert.Equal((7, 1, 3, 2, 4), (Controller.money, Controller.music, Controller.level, Controller.player_object, Controller.player_object_01_item_m));
		Assert.False(GameObject.Find("Controller").GetComponent<AudioSource>().isPlaying);
		Assert.Equal("music_off", GameObject.Find("Button_Music").GetComponent<Image>().sprite.name);
	}

	[Fact]
	public void Special_offer_shows_on_one_menu_start_in_four () {
		Scenes.Services();
		var offer = Engine.Prefab("Canvas_SpecialOffer");
		var shown = new List<bool>();
		for (int start = 0; start < 5; start++) {
			Add<Canvas_SpecialOffer_Check>("Check").special_offer_obj = offer;
			Engine.Play(3.02f);
			shown.Add(Count("Canvas_SpecialOffer(Clone)") == 1);
		}
		Assert.Equal(new[] { true, false, false, false, true }, shown);
	}

	[Fact]
	public void Menus_go_back_to_the_previous_scene_and_the_main_menu_quits_on_escape () {
		// Escape on the main menu quits, Back loads Boot, and Escape in the garage goes back to
		// the level-select scene.
		Boot();
		Frame();
		Input.Press(KeyCode.Escape);
		Frame();
		Assert.True(Application.quit);
		GameObject.Find("Canvas_Main_Menu").SendMessage("Back");
		Frame();
		Assert.Equal("Boot", Application.loadedLevelName);

		Engine.AddScene("Garage", () => Add<Canvas_Garage>("Canvas_Garage").menu_item_b = Engine.Prefab("Preview"));
		Application.LoadLevel("Garage");
		Engine.Play(0.04f);
		Input.Press(KeyCode.Escape);
		Frame();
		Assert.Equal("Levels_A", Application.loadedLevelName);
	}

	[Fact]
	public void Dragging_stops_the_garage_spin_until_four_seconds_pass () {
		var camera = Add<Camera_Touch>("Camera");
		camera.angle = "Y";
		var wheel = Add<RotateObjects>("Wheel");
		wheel.angle = "X";
		Engine.Play(0.5f);
		Assert.Equal(80, camera.transform.eulerAngles.y, 1);
		Assert.Equal(80, wheel.transform.eulerAngles.x, 1);
		Input.touches = new[] { new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(20, 0) } };
		Engine.Play(0.2f);
		Assert.False(camera.can_rotate);
		float dragged = camera.transform.eulerAngles.y;
		Assert.InRange(dragged, 190, 210);
		Input.touches = new Touch[0];
		Engine.Play(3.9f);
		Assert.Equal(dragged, camera.transform.eulerAngles.y, 2);
		Engine.Play(0.2f);
		Assert.True(camera.can_rotate);
	}

	[Fact]
	public void Accessory_level_changes_only_for_vehicle_one () {
		Scenes.Services();
		Controller.player_object = 2;
		Controller.player_object_01_item_m = 1;
		Add<Button_item_m>("Tune").item_m = 3;
		GameObject.Find("Tune").SendMessage("Set");
		Assert.Equal((1, 1), (Controller.player_object_01_item_m, PlayerPrefs.GetInt("player_object_01_item_m")));
	}

	[Fact]
	public void Lockers_with_too_little_money_open_the_shop_and_stay () {
		Scenes.Services();
		Controller.money = 4999;
		Add<Shop_Opener>("Shop").shop = Engine.Prefab("Canvas_Shop");
		var paint = Add<Button_Locker_item_b>("locker_01");
		var tune = Add<Button_Locker_item_m>("locker_01");
		Frame();
		paint.Unlock();
		tune.SendMessage("Unlock");
		Frame();
		Assert.Equal(2, Count("Canvas_Shop(Clone)"));
		Assert.Equal(2, Said("PlayOneShot cant"));
		Assert.Equal((4999, 0, 0), (Controller.money, PlayerPrefs.GetInt("locker_item_b_01"), PlayerPrefs.GetInt("locker_item_m_01")));
		Assert.True(paint);
		Assert.True(tune);
	}

	[Fact]
	public void Video_rewards_pay_three_times_then_go_and_only_one_gift_exists () {
		Scenes.Services();
		Button_Video_Reward.can_show = 1;
		Controller.money = 0;
		var panel = new GameObject("Video_Panel");
		var video = Add<Button_Video_Reward>("Button_Video", panel.transform);
		for (int i = 0; i < 3; i++) {
			video.SendMessage("Button_Video");
			Engine.Play(1.02f);
		}
		Assert.Equal((15000, 15000), (Controller.money, PlayerPrefs.GetInt("money")));
		Assert.Equal((3, 3), (Said("HeyZap: video shown"), Said("PlayOneShot money")));
		Assert.False(panel);
		var later = new GameObject("Video_Panel");
		Add<Button_Video_Reward>("Button_Video", later.transform);
		Frame();
		Assert.False(later);

		var gift = Add<Button_Gift>("Button_Gift");
		gift.gift = Engine.Prefab("Gift_Box");
		gift.SendMessage("Button");
		gift.SendMessage("Button");
		Assert.Equal(1, Count("Gift"));
	}

	[Fact]
	public void An_already_rated_game_quits_from_the_rate_screen () {
		Scenes.Services();
		PlayerPrefs.SetInt("rated", 1);
		Add<Canvas_Rate>("Canvas_Rate");
		Frame();
		Assert.True(Application.quit);
	}

	[Fact]
	public void Main_menu_run_reset_keeps_play_off_and_the_banner () {
		Scenes.Services();
		Score_Controller.score = 5;
		Add<GamePlay_Controller>("GamePlay_Controller").mainmenu = true;
		Engine.Play(1.2f);
		Assert.Equal((false, 0, 0), (Controller.can_play, Score_Controller.score, Said("banner hidden")));
	}

	[Fact]
	public void Drift_multiplier_holds_at_X5_drops_a_step_then_resets_and_the_bar_empties_on_a_crash () {
		Controller.can_play = true;
		Player.speed = 100;
		Player.turn_left = true;
		Controller_Times.times = 5;
		Add<Controller_Drift>("Controller_Drift");
		var bar = Add<RectTransform>("Drift_Bar");
		bar.gameObject.AddComponent<Controller_Drift_Bar>();
		Engine.Play(0.5f);
		Assert.Equal((5, 1f), (Controller_Times.times, bar.localScale.x));
		Player.turn_left = false;
		Engine.Play(2.6f);
		Assert.Equal(4, Controller_Times.times);
		Assert.InRange(bar.localScale.x, 0.9f, 1);
		Engine.Play(2.6f);
		Assert.Equal((1, 0f), (Controller_Times.times, bar.localScale.x));
		bar.localScale = new Vector3(0.5f, 1, 1);
		Player.crashed = true;
		Frame();
		Assert.Equal(0, bar.localScale.x);
	}

	[Fact]
	public void Drifting_needs_play_speed_a_turn_and_no_crash () {
		Add<Controller_Drift>("Controller_Drift");
		Player.turn_right = true;
		foreach (var (play, speed, crashed) in new[] { (false, 100f, false), (true, 40f, false), (true, 100f, true) }) {
			(Controller.can_play, Player.speed, Player.crashed) = (play, speed, crashed);
			Frame();
			Assert.False(Controller_Drift.is_drifting);
		}
		Assert.Equal(0, Controller_Drift.drift);
	}

	[Fact]
	public void Running_out_of_time_before_parking_shows_try_again_and_parking_then_counts_for_nothing () {
		Level();
		Timer_Controller.time = 0.01f;
		Frame();
		Frame();
		Assert.Equal(1, Count("ScoreTable_TryAgain(Clone)"));
		Assert.False(Controller.can_play);
		var player = GameObject.Find("Player");
		var checkpoint = Distance_To_CheckPoint.checkpoint;
		player.transform.position = checkpoint.position;
		for (int i = 0; i < 6; i++) {
			checkpoint.SendMessage("OnTriggerStay", player.GetComponent<Collider>());
			Frame();
		}
		Engine.Play(0.5f);
		Assert.False(GameObject.Find("ScoreTable_Next(Clone)"));
		Assert.Equal(0, Count("ScoreTable_TryAgain(Clone)"));
		Assert.Equal(1, Controller.level);
	}

	[Fact]
	public void Route_markers_add_time_when_it_is_short_and_snap_to_their_place () {
		Controller.can_play = true;
		Timer_Controller.time = 20;
		var timer = Hud<Timer_Controller>("Timer");
		var set = Engine.Prefab("CheckPoint_Time_Set");
		set.AddComponent<CheckPoint_Time_Trigger>().effect = Engine.Prefab("Effect");
		var creator = Add<CheckPoint_Time_Creator>("Creator");
		creator.checkpoint_time_set = set;
		creator.transform.position = new Vector3(5, 0, 50);
		Engine.Play(1);
		Assert.Equal("19", TextOf(timer));
		var bonus = GameObject.Find("CheckPoint_Time");
		Assert.Equal(50, bonus.transform.position.z);
		bonus.SendMessage("OnTriggerStay", Body("Player", "Player"));
		Frame();
		Assert.Equal(39, Timer_Controller.time, 0.1);
		Assert.Equal(50, GameObject.Find("Effect(Clone)").transform.position.z);
		Assert.False(bonus);
		// With 39 seconds left a new creator spawns no marker, so markers come only when time is
		// short.
		Add<CheckPoint_Time_Creator>("Creator").checkpoint_time_set = set;
		Engine.Play(0.04f);
		Assert.False(GameObject.Find("CheckPoint_Time"));

		// The probe moves its parent onto the place's x and z and keeps y 2, then destroys itself.
		// The arrow at the origin turns to atan(7 / 70) ≈ 5.71 degrees.
		var marker = new GameObject("Marker");
		marker.transform.position = new Vector3(0, 2, 0);
		var probe = Add<Position_Find>("Probe", marker.transform);
		var place = Add<Collider>("CheckPoint_Create_Position");
		place.transform.position = new Vector3(7, 0, 70);
		var arrow = Add<Arrow>("Arrow");
		Arrow.target = place.transform;
		probe.SendMessage("OnTriggerStay", place);
		Frame();
		Assert.Equal((7, 2, 70), (marker.transform.position.x, marker.transform.position.y, marker.transform.position.z));
		Assert.False(probe);
		Assert.Equal(5.71, arrow.transform.eulerAngles.y, 1);
	}

	[Fact]
	public void Turbo_is_used_once_held_and_the_shield_saves_from_a_crash () {
		Level();
		var player = GameObject.Find("Player");
		var buttons = GameObject.Find("Buttons");
		buttons.SendMessage("Button_Turbo");
		Assert.False(Player.turbo);
		Player.turbo_qty = 1;
		buttons.SendMessage("Button_Turbo");
		Assert.Equal((true, 0), (Player.turbo, Player.turbo_qty));
		Engine.Play(2.9f);
		Assert.Equal(58, Player.speed, 1);
		Engine.Play(0.2f);
		Assert.False(Player.turbo);

		// The shield turns one vehicle hit into nothing and lasts about five seconds. A hit
		// without it crashes the car, sets speed to 0 and recovers within 1.1 s.
		var car = new GameObject("Car") { tag = "vehicle" };
		Player.shield_qty = 1;
		player.SendMessage("Shield");
		player.SendMessage("OnCollisionEnter", new Collision(car));
		Assert.False(Player.crashed);
		Engine.Play(5.1f);
		Assert.Equal((false, 0), (Player.shield, Player.shield_qty));
		player.SendMessage("OnCollisionEnter", new Collision(car));
		Assert.Equal((true, 0f), (Player.crashed, Player.speed));
		Engine.Play(1.1f);
		Assert.False(Player.crashed);
	}

	[Fact]
	public void Gauges_and_cameras_follow_the_player () {
		var player = new GameObject("Player");
		player.transform.position = new Vector3(0, 0, 100);
		Player.speed = 50;
		Player.accelerating = true;
		var gauge = Add<TextMesh>("Velocimeter");
		gauge.gameObject.AddComponent<Velocimeter>();
		var needle = Add<Velocimeter_Pointer>("Needle");
		var shake = Add<Camera_Shake>("Shake");
		var follow = Add<Follow>("Camera");
		Add<Follow_Target>("Mirror").target = player;
		var lane = Add<Player_Position>("Lane");
		lane.position_02 = 3;
		Engine.Play(3);
		Assert.Equal("100", gauge.text);
		Assert.Equal(70, needle.transform.eulerAngles.z, 2);
		Assert.InRange(shake.transform.localPosition.z, 0.7f, 0.706f);
		Assert.Equal(96, follow.transform.position.z, 1);
		Assert.Equal(100, GameObject.Find("Mirror").transform.position.z);
		Assert.Equal(3, lane.transform.position.x, 1);
	}

	[Fact]
	public void Pickups_move_ahead_and_go_when_left_behind_held_or_out_of_play () {
		Level();
		var player = GameObject.Find("Player");
		var turbo = Add<Turbo_Trigger>("Turbo");
		Engine.Play(0.5f);
		Assert.Equal(20, turbo.transform.position.z, 1);
		player.transform.position = new Vector3(0, 0, 61);
		Frame();
		Assert.False(turbo);
		Player.turbo_qty = 1;
		Player.shield = true;
		var held_turbo = Add<Turbo_Trigger>("Turbo");
		var held_shield = Add<Shield_Trigger>("Shield");
		Frame();
		Assert.False(held_turbo);
		Assert.False(held_shield);
		Controller.can_play = false;
		GameObject.Find("Coin").SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
		Assert.Equal(0, Score_Controller.score);
		Assert.True(GameObject.Find("Coin"));
	}

	[Fact]
	public void Pause_opens_one_menu_only () {
		Scenes.Services();
		Add<AudioSource>("Player");
		var pause = Engine.Prefab("Canvas_Pause");
		var hud = Add<Canvas_GamePlay>("Canvas_GamePlay");
		hud.pause = pause;
		var button = Add<Canvas_Pause_GamePlay>("Pause_Button");
		button.pause = pause;
		Frame();
		hud.SendMessage("Pause");
		hud.SendMessage("Pause");
		button.SendMessage("Pause");
		Input.Press(KeyCode.Escape);
		Frame();
		Assert.Equal(1, Count("Canvas_Pause(Clone)"));
		Assert.Equal(2, Said("PlayOneShot click"));
		Controller.paused = false;
		button.SendMessage("Pause");
		Assert.Equal((1, 0, true), (Count("Canvas_Pause(Clone)"), Time.timeScale, Controller.paused));
	}

	[Fact]
	public void Score_table_keeps_a_higher_record () {
		Scenes.Services();
		Score_Controller.score = 100;
		Distance_Controller.distance = HighSpeed_Controller.highspeed = 0;
		PlayerPrefs.SetInt("record", 1000);
		Controller_Record.record = 1000;
		Controller.money = 0;
		var record = Hud<ScoreTable_Record>("Record");
		Hud<ScoreTable_Total>("Total");
		Engine.Play(0.12f);
		Assert.Equal((1000, 1000, "1000", 100), (Controller_Record.record, PlayerPrefs.GetInt("record"), TextOf(record), Controller.money));
	}

	[Fact]
	public void Traffic_and_passing_objects_are_removed_and_spawned_in_place () {
		Body("Player", "Player");
		var older = Add<Vehicle>("Car", new GameObject("Lane_1").transform);
		older.tag = "vehicle";
		Engine.Play(4.1f);
		var younger = Add<Vehicle>("Car", new GameObject("Lane_2").transform);
		younger.tag = "vehicle";
		Frame();
		younger.SendMessage("OnCollisionEnter", new Collision(older.gameObject));
		older.SendMessage("OnCollisionEnter", new Collision(younger.gameObject));
		Frame();
		Assert.True(older);
		Assert.False(younger);

		// Objects past 800 go and one at 799 stays. The timed effect is gone between 0.48 s and
		// 0.52 s, coins are spawned at the creator's z of 50, and the 50 signs flip to y scales of
		// -1 and 1.
		var far = Add<Destroy_After_Distance>("Far");
		far.transform.position = new Vector3(0, 0, 801);
		var near = Add<Destroy_After_Distance>("Near");
		near.transform.position = new Vector3(0, 0, 799);
		var effect = Add<Destroy_AfterTime>("Effect");
		effect.time = 0.5f;
		var coins = Add<Coins_Creator>("Coins_Creator");
		coins.coins_set = Engine.Prefab("Coins");
		coins.transform.position = new Vector3(1, 0, 50);
		var signs = Enumerable.Range(0, 50).Select(i => Add<Flip>("Sign").transform).ToList();
		Engine.Play(0.48f);
		Assert.False(far);
		Assert.True(near);
		Assert.True(effect);
		Assert.Equal(50, GameObject.Find("Coins(Clone)").transform.position.z);
		Assert.Equal(new[] { -1f, 1f }, signs.Select(sign => sign.localScale.y).Distinct().OrderBy(y => y));
		Engine.Play(0.04f);
		Assert.False(effect);
	}
}
