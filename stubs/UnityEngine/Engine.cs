// Stand-in for the Unity engine's player loop, scenes and services.
// Engine is the host's side: the start and the tests register scenes, make prefabs and play frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<GameObject> destroy_queue = new List<GameObject>();
		static List<Coroutine> coroutines = new List<Coroutine>();
		static List<(string name, Action build)> scenes = new List<(string, Action)>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static int? level_to_load;
		static int frame;

		// Clears the scene, the scene list, saved data and the clock.
		public static void Reset () {
			objects.Clear();
			destroy_queue.Clear();
			coroutines.Clear();
			scenes.Clear();
			level_to_load = null;
			Time.timeScale = 1;
			Input.touches = new Touch[0];
			Input.EndFrame();
			PlayerPrefs.DeleteAll();
			Application.loadedLevel = 0;
			Application.url = null;
			Application.quit = false;
		}

		public static void AddScene (string name, Action build) { scenes.Add((name, build)); }

		internal static string SceneName (int index) => index >= 0 && index < scenes.Count ? scenes[index].name : null;
		internal static int SceneIndex (string name) => scenes.FindIndex(s => s.name == name);

		internal static void Load (int index) {
			if (SceneName(index) == null) Console.WriteLine("Scene " + index + " couldn't be loaded: it is not in the build");
			else level_to_load = index;
		}

		// An object kept out of the scene, for inspector fields to point at and Instantiate to copy.
		public static GameObject Prefab (string name) => new GameObject(name) { prefab = true };

		internal static List<GameObject> Live () => objects.Where(o => !o.transform.root.gameObject.prefab).ToList();

		// One frame: Start where not yet called, Update, coroutines, then destroys and a scene load.
		public static void Frame (float length) {
			frame++;
			Time.frame_length = length;
			var live = Live();
			foreach (var script in Scripts(live)) if (!script.started) {
				script.started = true;
				Call(script, "Start", null);
			}
			foreach (var script in Scripts(live)) if (script.started) Call(script, "Update", null);
			// Coroutines keep running while their object is inactive in this stub, unlike Unity,
			// which stops them when the object is deactivated.
			foreach (var routine in coroutines.ToList()) if (routine.frame < frame) {
				routine.wait -= Time.deltaTime;
				if (routine.wait <= 0.00001f) Resume(routine);
			}
			Input.EndFrame();
			foreach (var go in destroy_queue.ToList()) Kill(go);
			destroy_queue.Clear();
			if (level_to_load is int level) {
				level_to_load = null;
				foreach (var go in Live().Where(o => o.transform.parent is null && !o.kept)) Kill(go);
				Application.loadedLevel = level;
				Console.WriteLine("Scene " + scenes[level].name);
				scenes[level].build();
			}
		}

		public static void Play (float seconds, float length = 0.02f) {
			for (int i = (int)Math.Round(seconds / length); i > 0; i--) Frame(length);
		}

		static List<MonoBehaviour> Scripts (List<GameObject> live) =>
			live.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.enabled).ToList();

		static void Kill (GameObject go) {
			if (go.destroyed) return;
			foreach (var child in objects.Where(o => ReferenceEquals(o.transform.parent, go.transform)).ToList()) Kill(child);
			go.destroyed = true;
			foreach (var component in go.components) component.destroyed = true;
			objects.Remove(go);
			coroutines.RemoveAll(c => ReferenceEquals(c.owner.gameObject, go));
		}

		// Calls a method by name; one that returns IEnumerator runs as a coroutine.
		internal static bool Call (MonoBehaviour script, string name, object value) {
			var key = (script.GetType(), name);
			if (!methods.TryGetValue(key, out var method))
				methods[key] = method = script.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
			if (method == null) return false;
			// An exception thrown by a script leaves Frame and stops the host here, unlike Unity,
			// which logs it and goes on with the next frame.
			var result = method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 1 ? new[] { value } : null, null);
			if (result is IEnumerator routine) script.StartCoroutine(routine);
			return true;
		}

		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator routine) {
			var coroutine = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(coroutine);
			Resume(coroutine);
			return coroutine;
		}

		static void Resume (Coroutine coroutine) {
			coroutine.frame = frame;
			// Any yielded value other than WaitForSeconds resumes the coroutine on the next frame
			// in this stub. Unity waits for a yielded nested coroutine to finish, and it handles
			// WaitForEndOfFrame differently.
			if (!coroutine.routine.MoveNext()) coroutines.Remove(coroutine);
			else coroutine.wait = coroutine.routine.Current is WaitForSeconds w ? w.seconds : 0;
		}

		// Copies the object, its children and its scripts' public fields; references inside the
		// copied hierarchy are pointed at the copies.
		internal static Object Copy (Object original) {
			var source = original as GameObject ?? ((Component)original).gameObject;
			var map = new Dictionary<Object, Object>();
			var copy = Clone(source, null, map);
			copy.name = source.name + "(Clone)";
			foreach (var pair in map) if (pair.Key is Component component) {
				// Only public fields are copied here, unlike Unity, which also copies private
				// fields marked SerializeField.
				for (var type = component.GetType(); type != typeof(Component); type = type.BaseType)
					foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
						if ((field.Attributes & FieldAttributes.NotSerialized) == 0) field.SetValue(pair.Value, Remap(field.GetValue(component), map));
			}
			return map[original];
		}

		static GameObject Clone (GameObject source, Transform parent, Dictionary<Object, Object> map) {
			var copy = new GameObject(source.name, null) { tag = source.tag, active_self = source.active_self };
			map[source] = copy;
			foreach (var component in source.components) {
				var added = (Component)Activator.CreateInstance(component.GetType());
				copy.Attach(added);
				map[component] = added;
			}
			copy.transform.parent = parent;
			foreach (var child in objects.Where(o => ReferenceEquals(o.transform.parent, source.transform)).ToList()) Clone(child, copy.transform, map);
			return copy;
		}

		static object Remap (object value, Dictionary<Object, Object> map) {
			if (value is Object o && map.TryGetValue(o, out var copy)) return copy;
			if (value is Object[] array) {
				var copied = (Object[])array.Clone();
				for (int i = 0; i < copied.Length; i++) copied[i] = (Object)Remap(copied[i], map);
				return copied;
			}
			return value;
		}
	}

	public class Coroutine {
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float wait;
		internal int frame;
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class Time {
		internal static float frame_length;
		public static float timeScale = 1;
		public static float deltaTime => frame_length * timeScale;
	}

	public static class Input {

		static HashSet<KeyCode> down = new HashSet<KeyCode>();
		static HashSet<KeyCode> up = new HashSet<KeyCode>();
		// Set by the host: the fingers on the screen this frame.
		public static Touch[] touches = new Touch[0];

		public static int touchCount => touches.Length;
		public static Touch GetTouch (int index) => touches[index];
		public static bool GetKeyDown (KeyCode key) => down.Contains(key);
		public static bool GetKeyUp (KeyCode key) => up.Contains(key);

		// For the host: the key goes down or up in the next frame.
		public static void Press (KeyCode key) { down.Add(key); }
		public static void Release (KeyCode key) { up.Add(key); }

		internal static void EndFrame () {
			down.Clear();
			up.Clear();
		}
	}

	public static class Application {

		public static int loadedLevel;
		// What the game asked of the device, kept for the host: there is no device here.
		public static string url;
		public static bool quit;

		public static string loadedLevelName => Engine.SceneName(loadedLevel);

		// At the end of the frame.
		public static void LoadLevel (string name) { Engine.Load(Engine.SceneIndex(name)); }
		public static void LoadLevel (int index) { Engine.Load(index); }

		public static void OpenURL (string url) {
			Application.url = url;
			Console.WriteLine("OpenURL " + url);
		}

		public static void Quit () {
			quit = true;
			Console.WriteLine("Quit");
		}
	}

	public static class Screen {

		public static int width;
		public static int height;
		public static bool fullScreen;
		static int sleep_timeout;

		public static int sleepTimeout {
			get => sleep_timeout;
			set { sleep_timeout = value; Console.WriteLine("Screen sleepTimeout " + value); }
		}

		public static void SetResolution (int width, int height, bool fullscreen) {
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
			Console.WriteLine("Screen " + width + "x" + height + (fullscreen ? " full screen" : ""));
		}
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	// Saved data, in memory for the run.
	public static class PlayerPrefs {

		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt (string key, int defaultValue = 0) => ints.TryGetValue(key, out var value) ? value : defaultValue;
		public static void SetInt (string key, int value) { ints[key] = value; }
		public static void DeleteAll () { ints.Clear(); }
	}
}
