// Stand-in for the Unity engine, which can't be had here: the objects, components and values
// that the game's scripts use, with only the members they call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>Clones the object that holds original, with its components and their fields, into the scene.</summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject clone = new GameObject (source.name + "(Clone)");
			foreach (Component c in source.components.Skip (1)) {
				clone.Add (c.Copy ());
			}
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return original is GameObject ? clone : clone.components [source.components.IndexOf ((Component)original)];
		}

		/// <summary>The object leaves the scene at the end of the frame.</summary>
		public static void Destroy (Object obj)
		{
			Engine.destroyed.Add ((GameObject)obj);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool started;

		public Transform transform => gameObject.transform;
		public AudioSource audio => gameObject.GetComponent<AudioSource> ();
		public HingeJoint hingeJoint => gameObject.GetComponent<HingeJoint> ();

		internal Component Copy ()
		{
			Component copy = (Component)MemberwiseClone ();
			copy.started = false;
			return copy;
		}
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour { }

	public sealed class GameObject : Object
	{
		public bool active = true;
		public readonly List<Component> components = new List<Component> ();

		/// <summary>A new object is in the scene at once, as in the engine.</summary>
		public GameObject (string name)
		{
			this.name = name;
			Add (new Transform ());
			Engine.scene.Add (this);
		}

		public Transform transform => (Transform)components [0];
		public Renderer renderer => GetComponent<Renderer> ();

		/// <summary>The first component of that type, as in the engine.</summary>
		public T GetComponent<T> () where T : Component => components.OfType<T> ().FirstOrDefault ();

		public T AddComponent<T> () where T : Component, new() => (T)Add (new T ());

		/// <summary>Adds an engine component by its class name, e.g. "HingeJoint".</summary>
		public Component AddComponent (string className) => Add ((Component)Activator.CreateInstance (typeof (GameObject).Assembly.GetType ("UnityEngine." + className)));

		internal Component Add (Component component)
		{
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public static GameObject Find (string name) => Engine.scene.FirstOrDefault (o => o.active && o.name == name);
	}

	/// <summary>Holds its rotation as Euler angles in degrees; parent is a plain reference.</summary>
	public sealed class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;
		public Transform parent;

		public Quaternion rotation { get => new Quaternion { euler = eulerAngles }; set => eulerAngles = value.euler; }
		public Vector3 forward => Turn (new Vector3 (0, 0, 1));
		public Vector3 right => Turn (new Vector3 (1, 0, 0));
		public Vector3 up => Turn (new Vector3 (0, 1, 0));

		public void Rotate (Vector3 eulers)
		{
			eulerAngles = eulerAngles + eulers;
		}

		// Turns v about z, then x, then y, as the engine applies Euler angles.
		Vector3 Turn (Vector3 v)
		{
			float x = eulerAngles.x * MathF.PI / 180, y = eulerAngles.y * MathF.PI / 180, z = eulerAngles.z * MathF.PI / 180;
			v = new Vector3 (v.x * MathF.Cos (z) - v.y * MathF.Sin (z), v.x * MathF.Sin (z) + v.y * MathF.Cos (z), v.z);
			v = new Vector3 (v.x, v.y * MathF.Cos (x) - v.z * MathF.Sin (x), v.y * MathF.Sin (x) + v.z * MathF.Cos (x));
			return new Vector3 (v.x * MathF.Cos (y) + v.z * MathF.Sin (y), v.y, v.z * MathF.Cos (y) - v.x * MathF.Sin (y));
		}
	}

	/// <summary>Moves by its velocity and falls each frame unless kinematic.</summary>
	public sealed class Rigidbody : Component
	{
		public Vector3 velocity;
		public float drag;
		public float angularDrag;
		public bool isKinematic;
	}

	public class Collider : Component { }

	public sealed class Collision
	{
		public GameObject gameObject;
		public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody> ();
		public Transform transform => gameObject.transform;
	}

	public sealed class HingeJoint : Component
	{
		public Rigidbody connectedBody;
		public JointLimits limits;
		public bool useLimits;
		public float breakForce;
		public float breakTorque;
		public Vector3 axis;
	}

	public struct JointLimits
	{
		public float min;
		public float max;
	}

	public sealed class Renderer : Component
	{
		public Material material = new Material ();
	}

	public sealed class Material
	{
		public Texture mainTexture;
		public Color color = new Color (1, 1, 1, 1);
	}

	public class Texture : Object { }

	public sealed class GUISkin : Object { }

	public sealed class AudioClip : Object { }

	public sealed class AudioSource : Component
	{
		public bool mute;

		public void PlayOneShot (AudioClip clip)
		{
			if (!mute) {
				Engine.Report ("sound: " + clip.name);
			}
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
		public static Vector3 operator * (float d, Vector3 a) => a * d;
		public override string ToString () => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	/// <summary>Holds Euler angles in degrees; identity is no turn.</summary>
	public struct Quaternion
	{
		internal Vector3 euler;
		public static Quaternion identity => new Quaternion ();
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red => new Color (1, 0, 0, 1);
		public override string ToString () => $"RGBA({r}, {g}, {b}, {a})";
	}
}
