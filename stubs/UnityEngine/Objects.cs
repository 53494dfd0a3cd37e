// Stand-in for the Unity engine's objects and components: only what the game's scripts and the
// player stand-in (stubs/Player) use. Objects live in one scene list, which the player fills and pumps.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		public static void Destroy(Object obj)
		{
			Console.WriteLine("Destroy " + obj.name);
			// Only logs the object and marks it destroyed, unlike Unity, which removes it from the
			// scene at the end of the frame.
			obj.destroyed = true;
		}

		// Only game objects are instantiated: the clone keeps the name, tag and position, and joins the scene.
		public static Object Instantiate(Object original)
		{
			GameObject source = (GameObject)original;
			// The clone gets only a fresh Transform, unlike Unity, which copies every component of
			// the original.
			GameObject clone = new GameObject(source.name + "(Clone)");
			clone.tag = source.tag;
			clone.transform.position = source.transform.position;
			GameObject.scene.Add(clone);
			Console.WriteLine("Instantiate " + clone.name);
			return clone;
		}
	}

	public class GameObject : Object {
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
		}

		public Transform transform
		{
			get { return GetComponent<Transform>(); }
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
			{
				if (component is T)
				{
					return (T)component;
				}
			}
			return null;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public Rigidbody2D rigidbody2D
		{
			get { return GetComponent<Rigidbody2D>(); }
		}

		public AudioSource audio
		{
			get { return GetComponent<AudioSource>(); }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 eulerAngles;
	}

	// No physics runs: a body's velocity changes only through AddForce (mass 1) and the scripts.
	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float gravityScale = 1f;

		public void AddForce(Vector2 force)
		{
			velocity.x += force.x * Time.deltaTime;
			velocity.y += force.y * Time.deltaTime;
		}
	}

	public class Collider2D : Behaviour {
	}

	public class Collision2D {
		public GameObject gameObject { get; private set; }

		internal Collision2D(GameObject other)
		{
			gameObject = other;
		}
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public float volume = 1f;
		public bool mute;

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			Console.WriteLine("AudioSource.PlayClipAtPoint " + (clip == null ? "(no clip)" : clip.name) + " at " + position);
		}
	}

	public class Animator : Behaviour {
		public void SetBool(string name, bool value)
		{
			// Only logs the value, unlike Unity, which sets the Animator parameter so it can drive
			// transitions.
			Console.WriteLine("Animator.SetBool " + name + " " + value);
		}
	}
}
