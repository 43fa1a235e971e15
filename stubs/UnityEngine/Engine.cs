// Stand-in for the Unity engine (not Unity itself): Engine is the host's side, a small frame loop
// over registered scenes; the static classes below are the engine services the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	public static class Engine {
		internal class Timer {
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public double due;
			public int frame;
		}

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Timer> timers = new List<Timer>();
		internal static List<string> sceneNames = new List<string>();
		static List<Action> builders = new List<Action>();
		internal static int pending = -1;
		static int frameCount;
		static double clock;

		// What the game did that a host can read: quit, the last address opened, this frame's labels.
		public static bool Quit;
		public static string URL;
		public static List<string> Labels = new List<string>();
		public static List<GameObject> Objects { get { return objects; } }

		// Scenes are numbered in the order they are added, as in the build settings.
		public static void AddScene(string name, Action build)
		{
			sceneNames.Add(name);
			builders.Add(build);
		}

		public static void SetMouse(bool held, Vector3 position)
		{
			Input.held = held;
			Input.mousePosition = position;
		}

		// Touches last one frame; the mouse follows the first, as on a phone.
		public static void SetTouches(params Touch[] touches)
		{
			Input.touches = touches;
			SetMouse(touches[0].phase != TouchPhase.Ended && touches[0].phase != TouchPhase.Canceled, touches[0].position);
		}

		public static void Frame(float deltaTime)
		{
			frameCount++;
			clock += deltaTime;
			Time.deltaTime = deltaTime;
			if (pending >= 0)
				Load();
			foreach (Behaviour b in Behaviours())
				if (b.isActiveAndEnabled && !b.started) {
					b.started = true;
					b.Call("Start");
				}
			foreach (Behaviour b in Behaviours())
				if (b.isActiveAndEnabled && b.started)
					b.Call("Update");
			foreach (Timer t in timers.ToArray())
				if (frameCount > t.frame && clock + 1e-4 >= t.due) {
					timers.Remove(t);
					if (t.routine == null)
						t.owner.Call(t.method);
					else
						Resume(t);
				}
			Labels.Clear();
			foreach (Behaviour b in Behaviours())
				if (b.isActiveAndEnabled && b.started)
					b.Call("OnGUI");
			Input.wasHeld = Input.held;
			Input.touches = new Touch[0];
		}

		public static void Reset()
		{
			objects.Clear();
			timers.Clear();
			sceneNames.Clear();
			builders.Clear();
			PlayerPrefs.values.Clear();
			Labels.Clear();
			pending = -1;
			frameCount = 0;
			clock = 0;
			Time.deltaTime = 0;
			Input.held = Input.wasHeld = false;
			Input.touches = new Touch[0];
			Application.platform = RuntimePlatform.LinuxPlayer;
			Screen.width = 1024;
			Screen.height = 768;
			Quit = false;
			URL = null;
		}

		internal static void Schedule(Timer t, float delay)
		{
			t.due = clock + delay;
			t.frame = frameCount;
			timers.Add(t);
		}

		internal static void Resume(Timer t)
		{
			if (t.routine.MoveNext()) {
				WaitForSeconds wait = t.routine.Current as WaitForSeconds;
				Schedule(t, wait == null ? 0 : wait.seconds);
			}
		}

		// Destroys the old scene with its Invokes and coroutines, then builds the new one.
		static void Load()
		{
			int index = pending;
			pending = -1;
			objects.Clear();
			timers.Clear();
			builders[index]();
			Application.loadedLevel = index;
			Application.loadedLevelName = sceneNames[index];
			foreach (Behaviour b in Behaviours())
				b.Call("OnLevelWasLoaded", index);
		}

		static List<Behaviour> Behaviours()
		{
			List<Behaviour> list = new List<Behaviour>();
			foreach (GameObject go in objects.ToArray())
				foreach (Component c in go.components)
					if (c is Behaviour)
						list.Add((Behaviour)c);
			return list;
		}
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application {
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static int loadedLevel;
		public static string loadedLevelName;

		// The load happens at the start of the next frame.
		public static void LoadLevel(int index)
		{
			if (index < Engine.sceneNames.Count)
				Engine.pending = index;
			else
				Debug.Log("Level " + index + " couldn't be loaded");
		}

		public static void LoadLevel(string name)
		{
			if (Engine.sceneNames.Contains(name))
				LoadLevel(Engine.sceneNames.IndexOf(name));
			else
				Debug.Log("Level '" + name + "' couldn't be loaded");
		}

		public static void Quit()
		{
			Engine.Quit = true;
		}

		// A player that has quit opens nothing more.
		public static void OpenURL(string url)
		{
			if (Engine.Quit)
				return;
			Debug.Log("OpenURL " + url);
			Engine.URL = url;
		}
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class Screen {
		public static int width = 1024;
		public static int height = 768;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input {
		internal static bool held, wasHeld;
		internal static Touch[] touches = new Touch[0];

		public static Vector3 mousePosition { get; internal set; }
		public static int touchCount { get { return touches.Length; } }

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && held && !wasHeld;
		}

		public static bool GetMouseButton(int button)
		{
			return button == 0 && held;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && !held && wasHeld;
		}
	}

	// Kept in memory for the run.
	public static class PlayerPrefs {
		internal static Dictionary<string, int> values = new Dictionary<string, int>();

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static int GetInt(string key)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}
	}

	// Only sprites ship: Resources/<path>.png beside the program.
	public static class Resources {
		public static Object Load(string path, Type systemTypeInstance)
		{
			if (!File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")))
				return null;
			return new Sprite { name = Path.GetFileName(path) };
		}
	}

	// Repeats of the last message are collapsed, as in Unity's console.
	public static class Debug {
		static object last;

		public static void Log(object message)
		{
			if (!Equals(message, last))
				Console.WriteLine(message);
			last = message;
		}
	}

	public class GUISkin : Object {
	}

	// Labels are recorded for the host in Engine.Labels; nothing is drawn.
	public static class GUI {
		public static GUISkin skin;

		public static void Label(Rect position, string text)
		{
			Engine.Labels.Add(text);
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
