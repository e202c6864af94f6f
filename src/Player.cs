using UnityEngine;
using System.Collections;

/// <summary>
/// The car the player drives. Its state is static, so the buttons, the HUD and the pickups read
/// and set it without a reference.
/// </summary>
[System.Serializable]
public class Player : MonoBehaviour {

	public static float speed;
	public static bool crashed;
	public static bool accelerating;
	public static bool braking;
	public static bool turn_left;
	public static bool turn_right;
	public static bool turbo;
	public static bool shield;
	public static int turbo_qty;
	public static int shield_qty;

	public float top_speed = 120;
	public float top_speed_turbo = 160;
	public float acceleration = 20;
	public float brake = 60;
	public float slow_down = 10;
	public float turn_speed = 10;
	public float turbo_time = 3;
	public float shield_time = 5;
	public float crash_time = 1;

	void Start () {

		// Statics outlive a scene, so every run starts stopped with nothing held.
		speed = 0;
		crashed = false;
		accelerating = false;
		braking = false;
		turn_left = false;
		turn_right = false;
		turbo = false;
		shield = false;
		turbo_qty = 0;
		shield_qty = 0;

	}

	void Update () {

		if (Controller.can_play == true && crashed == false) {

			float target = 0;
			if (accelerating == true) target = top_speed;
			if (turbo == true) target = top_speed_turbo;

			// Brakes slow it fastest; otherwise it speeds up to the target or eases down to it.
			if (braking == true)
				speed = speed - brake * Time.deltaTime;
			else if (speed < target)
				speed = System.Math.Min(speed + acceleration * Time.deltaTime, target);
			else
				speed = System.Math.Max(speed - slow_down * Time.deltaTime, target);
			if (speed < 0) speed = 0;

			transform.Translate(0, 0, speed * Time.deltaTime);

			// Steering moves it sideways, only while it moves.
			if (speed > 0 && turn_left == true) transform.Translate(-turn_speed * Time.deltaTime, 0, 0);
			if (speed > 0 && turn_right == true) transform.Translate(turn_speed * Time.deltaTime, 0, 0);

		}

	}

	/// <summary>
	/// Uses the turbo held, if any, for turbo_time seconds.
	/// </summary>
	IEnumerator Turbo () {

		if (turbo_qty == 1) {
			turbo_qty = 0;
			turbo = true;
			yield return new WaitForSeconds(turbo_time);
			turbo = false;
		}

	}

	IEnumerator Shield () {

		shield = true;
		yield return new WaitForSeconds(shield_time);
		shield = false;
		shield_qty = 0;

	}

	/// <summary>
	/// A vehicle stops the car unless the shield is on; driving goes on after crash_time.
	/// </summary>
	IEnumerator OnCollisionEnter (Collision collision) {

		if (collision.gameObject.tag == "vehicle" && shield == false) {
			crashed = true;
			speed = 0;
			yield return new WaitForSeconds(crash_time);
			crashed = false;
		}

	}
}
