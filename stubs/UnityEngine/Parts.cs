// Stand-in for the Unity engine's sound, text, collision and input types: plain state, no
// device behind them.
namespace UnityEngine {

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public enum KeyCode { Escape, UpArrow, DownArrow }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum Space { World, Self }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 deltaPosition;
	}

	public class AudioClip : Object {}

	public class Sprite : Object {}

	public class AudioSource : Behaviour {

		public bool isPlaying { get; private set; }

		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
		/// <summary>
		/// Writes "PlayOneShot" and the clip's name to the console; Unity plays the clip instead.
		/// </summary>
		public void PlayOneShot (AudioClip clip) { System.Console.WriteLine("PlayOneShot " + clip.name); }
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class TextMesh : Component {
		public string text;
	}

	public class Collider : Component {}

	public class Collision {

		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		public Collision (GameObject other) { gameObject = other; }
	}
}
