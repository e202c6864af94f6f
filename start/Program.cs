// Plays the part of Unity, the host: loads the scenes, plays frames and delivers the input and
// the trigger messages that a player and the physics would.
using System;
using UnityEngine;
using UnityEngine.UI;

const float frame = 0.02f;

// LoadLevel only marks the scene, and the engine builds it at the end of a frame. One frame is
// played to bring up Boot, and the longer plays then let its scripts run.
Scenes.Register();
Application.LoadLevel(0);
Engine.Frame(frame);
Engine.Play(2.1f);
Engine.Play(3.1f);
Console.WriteLine("Main menu: Next");
GameObject.Find("Canvas_Main_Menu").SendMessage("Next");
Engine.Play(0.3f);

var player = GameObject.Find("Player");
var buttons = GameObject.Find("Buttons");
var coin = GameObject.Find("Coin");
// Read once, after the level has played for 0.3 seconds. Drive and the loops below read its
// position every frame, so it must be set by this point.
var checkpoint = Distance_To_CheckPoint.checkpoint;
var clock = 0f;

Console.WriteLine("Drive: accelerate");
buttons.SendMessage("Button_Accelerate");
Drive(3);
Console.WriteLine("Drive: drift left, then right");
buttons.SendMessage("Button_Turn_Left");
Drive(1.5f);
buttons.SendMessage("Button_Not_Turn_Left");
buttons.SendMessage("Button_Turn_Right");
Drive(1.5f);
buttons.SendMessage("Button_Not_Turn_Right");
while (checkpoint.position.z - player.transform.position.z > 130 && Timer_Controller.time > 0) Drive(frame);
Console.WriteLine("Drive: brake at the checkpoint");
buttons.SendMessage("Button_Accelerate_Not");
buttons.SendMessage("Button_Brake");
// Brakes until a copy of the score table appears (Instantiate names a copy with the suffix
// "(Clone)") or until about 10 seconds pass.
for (float wait = 0; wait < 10 && !GameObject.Find("ScoreTable_Next(Clone)"); wait += frame) Drive(frame);
Engine.Play(0.2f);

if (!GameObject.Find("ScoreTable_Next(Clone)")) {
	Console.WriteLine("The score table did not appear");
	return 1;
}
Console.WriteLine("Score table: total " + GameObject.Find("Total").GetComponent<Text>().text + ", money " + Controller.money
	+ ", record " + Controller_Record.record + ", level " + Controller.level + ", drift banked " + Controller_Drift_Total.drift_total);
return 0;

// Plays frames, sends the Player's trigger messages and reports once a second.
void Drive (float seconds) {
	// The half-frame margin absorbs float drift in the running sum. Drive(3) plays 150 frames of
	// 0.02 seconds, and Drive(frame) plays exactly one.
	for (float played = 0; played < seconds - frame / 2; played += frame) {
		var collider = player.GetComponent<Collider>();
		// Acts as the physics: the coin's trigger fires when the car is within 2 units of it along
		// z, and only while the coin still exists.
		if (coin && Math.Abs(coin.transform.position.z - player.transform.position.z) < 2) coin.SendMessage("OnTriggerEnter", collider);
		var to_checkpoint = checkpoint.position - player.transform.position;
		// The checkpoint gets OnTriggerStay on every frame that the car is inside a 40-unit square
		// around it in x and z.
		if (Math.Abs(to_checkpoint.z) < 20 && Math.Abs(to_checkpoint.x) < 20) checkpoint.SendMessage("OnTriggerStay", collider);
		Engine.Frame(frame);
		clock += frame;
		if (clock >= 1) {
			// The reset drops any overshoot, so the reports come about once per second of play.
			clock = 0;
			Console.WriteLine("speed " + Player.speed.ToString("f0") + ", distance " + Hud("Distance") + ", to checkpoint " + Hud("Distance_To_CheckPoint")
				+ ", time left " + Hud("Timer") + ", drift " + Controller_Drift.drift.ToString("f0") + ", score " + Hud("Score"));
		}
	}
}

string Hud (string name) => GameObject.Find(name).GetComponent<Text>().text;
