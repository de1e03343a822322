// Stand-in for the Unity engine, which can't be had here: the frame loop, input, screen, GUI and
// application services that the game's scripts call, and the host's side (Engine) that runs them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The host's side: the scene, one frame at a time, contacts, and what the game shows.</summary>
	public static class Engine
	{
		public static readonly List<GameObject> scene = new List<GameObject> ();
		internal static readonly List<GameObject> destroyed = new List<GameObject> ();

		/// <summary>What the last frame's OnGUI drew, in order.</summary>
		public static readonly List<Drawn> drawn = new List<Drawn> ();

		/// <summary>Receives each sound played and address opened.</summary>
		public static Action<string> Report = Console.WriteLine;

		/// <summary>Set by Application.Quit: the run is over.</summary>
		public static bool quit;

		/// <summary>Starts over: an empty scene, time zero, no input, the desktop platform.</summary>
		public static void Reset ()
		{
			scene.Clear ();
			destroyed.Clear ();
			drawn.Clear ();
			quit = false;
			Time.time = 0;
			Input.held = Input.wasHeld = false;
			Input.key = null;
			Application.platform = RuntimePlatform.LinuxPlayer;
		}

		/// <summary>Start for new scripts, Update, motion, OnGUI, then removal of what was destroyed.</summary>
		public static void Frame ()
		{
			List<MonoBehaviour> scripts = scene.Where (o => o.active).SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
			foreach (MonoBehaviour s in scripts.Where (s => !s.started)) {
				s.started = true;
				Send (s, "Start");
			}
			foreach (MonoBehaviour s in scripts.Where (s => s.gameObject.active)) {
				Send (s, "Update");
			}
			foreach (Rigidbody body in scene.Where (o => o.active).Select (o => o.GetComponent<Rigidbody> ()).Where (b => b != null && !b.isKinematic)) {
				body.velocity.y -= 9.81f * Time.deltaTime;
				body.transform.position = body.transform.position + body.velocity * Time.deltaTime;
			}
			drawn.Clear ();
			foreach (MonoBehaviour s in scripts.Where (s => s.gameObject.active)) {
				Send (s, "OnGUI");
			}
			scene.RemoveAll (destroyed.Contains);
			destroyed.Clear ();
			Input.wasHeld = Input.held;
			Input.key = null;
			Input.used = false;
			Time.time += Time.deltaTime;
		}

		/// <summary>Object b touches object a: a's scripts hear of it.</summary>
		public static void Contact (GameObject a, GameObject b)
		{
			foreach (Component c in a.components.ToList ()) {
				Send (c, "OnCollisionEnter", new Collision { gameObject = b });
				Send (c, "OnTriggerEnter", new Collider { gameObject = b });
			}
		}

		/// <summary>The finger is down at a screen point (pixels, origin bottom-left).</summary>
		public static void Hold (float x, float y)
		{
			Input.mousePosition = new Vector3 (x, y, 0);
			Input.held = true;
		}

		public static void Release ()
		{
			Input.held = false;
		}

		public static void Press (KeyCode key)
		{
			Input.key = key;
		}

		// The engine calls a script's message methods by name, private ones too.
		static void Send (Component target, string message, params object[] args)
		{
			MethodInfo method = target.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke (target, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	public sealed record Drawn (Rect rect, string text, string style);

	public static class Time
	{
		public static float time;
		public static float deltaTime = 1 / 60f;
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static Vector3 mousePosition;
		internal static bool held, wasHeld, used;
		internal static KeyCode? key;

		/// <summary>"Fire1" is down in the frame the finger touches.</summary>
		public static bool GetButtonDown (string buttonName) => buttonName == "Fire1" && held && !wasHeld;
		public static bool GetMouseButton (int button) => held;
		public static bool GetKeyDown (KeyCode key) => Input.key == key;
	}

	public enum ScreenOrientation { Portrait }

	public static class Screen
	{
		public static int width = 640;
		public static int height = 960;
		public static ScreenOrientation orientation;
	}

	public static class iPhoneSettings
	{
		public static bool screenCanDarken = true;
	}

	public enum RuntimePlatform { LinuxPlayer, IPhonePlayer, Android }

	public static class Application
	{
		public static RuntimePlatform platform;
		public static string dataPath;
		public static string persistentDataPath;

		public static void Quit ()
		{
			Engine.quit = true;
		}

		/// <summary>Reports the address and opens nothing.</summary>
		public static void OpenURL (string url)
		{
			Engine.Report ("open: " + url);
		}
	}

	/// <summary>The engine's log is standard error, so standard output stays what the player sees.</summary>
	public static class Debug
	{
		public static void Log (object message)
		{
			Console.Error.WriteLine (message);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	/// <summary>Draws by recording; a control answers the frame's press inside its rect (y from the top), once.</summary>
	public static class GUI
	{
		public static GUISkin skin;

		public static void Box (Rect position, string text, string style)
		{
			Engine.drawn.Add (new Drawn (position, text, style));
		}

		public static bool Button (Rect position, string text, string style)
		{
			Box (position, text, style);
			return Pressed (position);
		}

		public static bool Toggle (Rect position, bool value, string text)
		{
			Box (position, text, "toggle");
			return Pressed (position) ? !value : value;
		}

		static bool Pressed (Rect r)
		{
			float x = Input.mousePosition.x, y = Screen.height - Input.mousePosition.y;
			if (Input.used || !Input.GetButtonDown ("Fire1") || x < r.x || x >= r.x + r.width || y < r.y || y >= r.y + r.height) {
				return false;
			}
			return Input.used = true;
		}
	}
}
