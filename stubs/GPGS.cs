// Stand-in for the Google Play Games sign-in and leaderboard SDK, the script of the object named
// "GPGS": there is no such service here, so each call says on the console what it would do.
using UnityEngine;

[System.Serializable]
public class GPGS : MonoBehaviour {

	void Start () {
		DontDestroyOnLoad(gameObject);
	}

	void Login () { print("GPGS: sign-in asked"); }

	void ShowLeaderBoard () { print("GPGS: leaderboard shown"); }
}
