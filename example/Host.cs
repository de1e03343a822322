// The host's part, which the engine and its scene played: builds the game's scene on the
// stand-in of stubs/UnityEngine, runs frames and reads typed commands from standard input.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// The first argument, if any, names the platform. The loop stops at the end of input or once
	/// Application.Quit sets Engine.quit.
	/// </summary>
	public static void Main (string[] args)
	{
		Build (args.Length > 0 ? args [0] : null);
		// One frame before the first command runs Start and records the first OnGUI, so "click"
		// has controls to find.
		Engine.Frame ();
		string line;
		// quit is tested before reading, so no further line is taken once the game has quit.
		while (!Engine.quit && (line = Console.ReadLine ()) != null) {
			Run (line);
		}
		if (Engine.quit) {
			Console.WriteLine ("the game quit");
		}
	}

	/// <summary>Loads the scene as the engine would, on the named platform (null: desktop).</summary>
	public static void Build (string platform)
	{
		// Reset sets the desktop platform, so a null platform keeps it.
		Engine.Reset ();
		if (platform != null) {
			// Enum.Parse is case-sensitive and throws for any name that is not LinuxPlayer,
			// IPhonePlayer or Android.
			Application.platform = Enum.Parse<RuntimePlatform> (platform);
		}
		// Paths lie under the working directory, laid out as each platform lays them.
		string here = Directory.GetCurrentDirectory ();
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			Application.dataPath = here + "/Game.app/Data";
			Application.persistentDataPath = here + "/Documents";
		} else if (Application.platform == RuntimePlatform.Android) {
			Application.dataPath = here + "/game.apk";
			Application.persistentDataPath = here + "/files";
		} else {
			Application.dataPath = here + "/Game_Data";
			Application.persistentDataPath = here;
		}
		// This does nothing when the folder exists; on the desktop the folder is the working
		// directory itself.
		Directory.CreateDirectory (Application.persistentDataPath);

		// Frame sends Start, Update and OnGUI in the order components were added, so the camera's
		// scripts run in this order.
		GameObject camera = new GameObject ("Main Camera");
		camera.AddComponent<AudioSource> ();
		shoot game = camera.AddComponent<shoot> ();
		camera.AddComponent<TP_Camera> ();
		camera.AddComponent<_LifeLeft> ();
		camera.AddComponent<Program> ();
		camera.AddComponent<_GameSaveLoad> ();
		// The game reads these by position; the names only label each slot, and the tests read
		// Background by these names.
		game.wwSound = new[] { "click", "throw", "hit", "unused", "game over" }.Select (n => new AudioClip { name = n }).ToArray ();
		game.BG = new[] { "menu", "ranking", "unused", "info", "how to play", "level 1", "level 2", "level 3" }.Select (n => new Texture { name = n }).ToArray ();
		game.GuiInGame = new GUISkin ();
		game.bg = new GameObject ("bg");
		game.bg.AddComponent<Renderer> ();
		game.bg.AddComponent<BG_Change> ();
		game.bg_boy = new GameObject ("bg_boy");
		game.bg_girl = new GameObject ("bg_girl");

		new GameObject ("RightTouchPad").AddComponent<Joystick> ();
		GameObject level = new GameObject ("Level1");
		level.transform.position = new Vector3 (0, -0.65f, 0);
		level.AddComponent<rotate> ();
		level = new GameObject ("Level2");
		level.transform.position = new Vector3 (0, -0.483f, 0);
		level.AddComponent<rotaete> ();
		new GameObject ("Level3").transform.position = new Vector3 (0, -0.38f, 0);

		// Only clones made by Instantiate enter the scene. game.green and game.red hold the
		// prefabs' bodies.
		GameObject prefab = Prefab ("spere");
		prefab.AddComponent<joint> ();
		prefab.AddComponent<destroy> ();
		game.green = prefab.GetComponent<Rigidbody> ();
		prefab = Prefab ("cube2");
		prefab.AddComponent<joint1> ();
		prefab.AddComponent<link> ();
		game.red = prefab.GetComponent<Rigidbody> ();

		// The targets stand still on the level.
		prefab = Prefab ("spere_2");
		prefab.AddComponent<joints> ();
		prefab.GetComponent<Rigidbody> ().isKinematic = true;
		// isKinematic is set before cloning because Instantiate copies the field values into the
		// clone's components. The Transform is skipped, so the clone gets the position given here.
		UnityEngine.Object.Instantiate (prefab, new Vector3 (-0.3f, 0, 1), Quaternion.identity);
		prefab = Prefab ("cube");
		prefab.AddComponent<Renderer> ();
		prefab.AddComponent<Links> ();
		prefab.GetComponent<Rigidbody> ().isKinematic = true;
		UnityEngine.Object.Instantiate (prefab, new Vector3 (0.3f, 0, 1), Quaternion.identity);
	}

	// An object with a Rigidbody, kept out of the scene until instantiated.
	static GameObject Prefab (string name)
	{
		GameObject prefab = new GameObject (name);
		prefab.AddComponent<Rigidbody> ();
		// The GameObject constructor has already added the object to the scene; removing it keeps
		// Frame and Find from ever seeing it.
		Engine.scene.Remove (prefab);
		return prefab;
	}

	/// <summary>Carries out one typed command.</summary>
	public static void Run (string line)
	{
		// Empty entries are dropped, so a blank line gives no words and falls to case null. rest
		// joins the remaining words with single spaces.
		string[] word = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		string rest = string.Join (" ", word.Skip (1));
		switch (word.FirstOrDefault ()) {
		case "click":
			// drawn holds only the last frame's drawing; among equal matches the one drawn last
			// wins.
			Drawn item = Engine.drawn.LastOrDefault (d => d.style == rest || d.text == rest);
			if (item == null) {
				Console.WriteLine ("nothing is drawn as " + rest);
			} else {
				// GUI rects measure y from the top and taps from the bottom. A rect (100, 200, 80,
				// 40) on a 960 high screen gives a tap at (140, 960 − 200 − 20 = 740), which
				// Pressed turns back into y 220, inside 200..240.
				Tap (item.rect.x + item.rect.width / 2, Screen.height - item.rect.y - item.rect.height / 2);
			}
			break;
		case "tap":
			// Both numbers are required: a missing word throws, and float.Parse follows the
			// current culture.
			Tap (float.Parse (word [1]), float.Parse (word [2]));
			break;
		case "hold":
			// The finger stays down through later frames until "release".
			Engine.Hold (float.Parse (word [1]), float.Parse (word [2]));
			Engine.Frame ();
			break;
		case "release":
			Engine.Release ();
			Engine.Frame ();
			break;
		case "key":
			// The key is cleared at the end of the frame, so the scripts see it during one frame
			// only.
			Engine.Press (Enum.Parse<KeyCode> (rest));
			Engine.Frame ();
			break;
		case "hit":
			// Names may hold spaces: the first split that names two objects is taken.
			for (int i = 2; i < word.Length; i++) {
				GameObject a = GameObject.Find (string.Join (" ", word [1..i])), b = GameObject.Find (string.Join (" ", word [i..]));
				if (a != null && b != null) {
					// Only a's components are told, with b as the other object.
					Engine.Contact (a, b);
					break;
				}
			}
			Engine.Frame ();
			break;
		case "wait":
			// A count of zero or less runs no frame.
			for (int n = int.Parse (word [1]); n > 0; n--) {
				Engine.Frame ();
			}
			break;
		case "show":
			foreach (Drawn d in Engine.drawn) {
				Console.WriteLine ("  " + (d.style == "" ? "(no style)" : d.style) + (d.text == "" ? "" : " " + d.text));
			}
			// With no texture set, the name prints empty.
			Console.WriteLine ("  background: " + GameObject.Find ("bg").renderer.material.mainTexture?.name);
			break;
		case "objects":
			// This lists inactive objects too, which Find skips.
			foreach (GameObject o in Engine.scene) {
				Transform t = o.transform;
				string s = $"  {o.name}{(o.active ? "" : " (inactive)")} at {t.position} turned {t.eulerAngles}";
				s += t.parent == null ? "" : " parent " + t.parent.gameObject.name;
				Rigidbody body = o.GetComponent<Rigidbody> ();
				s += body == null ? "" : $" velocity {body.velocity} drag {body.drag}";
				foreach (HingeJoint h in o.components.OfType<HingeJoint> ()) {
					s += $" hinge to {h.connectedBody?.gameObject.name} limits {h.limits.min}..{h.limits.max}";
				}
				s += o.renderer == null ? "" : " colour " + o.renderer.material.color;
				Console.WriteLine (s);
			}
			break;
		case null:
			break;
		default:
			Console.WriteLine ("commands: click STYLE, tap X Y, hold X Y, release, key NAME, hit A B, wait N, show, objects");
			break;
		}
	}

	// Press and release at a screen point (pixels, origin bottom-left).
	static void Tap (float x, float y)
	{
		// The first frame has held true and wasHeld false, so GetButtonDown("Fire1") is true in
		// that frame only; the second frame lifts the finger.
		Engine.Hold (x, y);
		Engine.Frame ();
		Engine.Release ();
		Engine.Frame ();
	}
}
