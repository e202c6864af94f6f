using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine and the game keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh engine for each test, with the console read back.
/// </summary>
public abstract class World {

	readonly StringWriter console = new StringWriter();

	protected World () {
		Engine.Reset();
		Console.SetOut(console);
		Controller.can_play = false;
		Controller.paused = false;
		Canvas_Main_Menu.canvas_layer = 0;
		Player.speed = 0;
		Player.crashed = Player.accelerating = Player.braking = Player.turn_left = Player.turn_right = Player.turbo = Player.shield = false;
		Player.turbo_qty = Player.shield_qty = 0;
	}

	protected int Said (string text) => console.ToString().Split(text).Length - 1;

	protected static void Frame () { Engine.Frame(0.02f); }

	protected static T Add<T> (string name = "Object", Transform parent = null) where T : Component, new() {
		var go = new GameObject(name);
		go.transform.parent = parent;
		return go.AddComponent<T>();
	}

	/// <summary>
	/// A HUD object: a Text with the script that fills it.
	/// </summary>
	protected static T Hud<T> (string name = "Hud") where T : Component, new() => Add<Text>(name).gameObject.AddComponent<T>();

	protected static string TextOf (Component hud) => hud.GetComponent<Text>().text;

	/// <summary>
	/// How many objects in the scene have this name.
	/// </summary>
	protected static int Count (string name) {
		int count = 0;
		for (GameObject found; (found = GameObject.Find(name)); count++) found.name = "counted";
		return count;
	}

	protected static Collider Body (string name, string tag) {
		var body = Add<Collider>(name);
		body.tag = tag;
		return body;
	}

	/// <summary>
	/// Boots as the start does and stops when the main menu has loaded.
	/// </summary>
	protected static void Boot () {
		Scenes.Register();
		Application.LoadLevel(0);
		while (Application.loadedLevelName != "MainMenu") Frame();
	}

	/// <summary>
	/// Boots, presses Next in the main menu, and lets the level start.
	/// </summary>
	protected static void Level () {
		Boot();
		GameObject.Find("Canvas_Main_Menu").SendMessage("Next");
		Engine.Play(0.3f);
	}
}
