// Stand-in for the Unity engine (not Unity itself): objects, components and scripts, with only
// what the scripts in src/ call.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		public static void Destroy(Object obj)
		{
			// Only whole objects are destroyed: destroying a component is ignored here, while
			// Unity removes that component.
			if (obj is GameObject o) EngineLoop.toDestroy.Add(o);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Copies only the one object's components, while Unity's Instantiate also copies the
			// object's children.
			GameObject o = (GameObject)original, copy = new GameObject(o.name + "(Clone)") { layer = o.layer };
			foreach (Component c in o.components)
				if (!(c is Transform)) copy.Add(c.Copy());
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public class GameObject : Object
	{
		public int layer;
		public Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			EngineLoop.objects.Add(this);
		}

		public static GameObject Find(string name) { return EngineLoop.objects.Find(o => o.name == name); }

		public T GetComponent<T>() where T : Component { return components.Find(c => c is T) as T; }

		public T AddComponent<T>() where T : Component, new() { return (T)Add(new T()); }

		internal Component Add(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		internal Component Copy() { return (Component)MemberwiseClone(); }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine) { EngineLoop.StartCoroutine(this, routine); }
	}

	public class Transform : Component
	{
		public Transform parent;
		public Quaternion rotation;
		Vector3 localPosition;

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public void Translate(float x, float y, float z)
		{
			double angle = rotation.eulerAngles.z * System.Math.PI / 180;
			float cos = (float)System.Math.Cos(angle), sin = (float)System.Math.Sin(angle);
			position += new Vector3(x * cos - y * sin, x * sin + y * cos, z);
		}

		public void Translate(Vector3 translation) { Translate(translation.x, translation.y, translation.z); }

		public void Rotate(float xAngle, float yAngle, float zAngle) { rotation.eulerAngles.z += zAngle; }
	}

	public class Collider2D : Component
	{
		public float radius = 0.5f;
		public bool isTrigger;
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;

		public void AddForce(Vector2 force)
		{
			velocity.x += force.x * Time.deltaTime;
			velocity.y += force.y * Time.deltaTime;
		}
	}

	public class Animator : Component
	{
		string state;

		public void Play(string stateName)
		{
			if (stateName != state) System.Console.WriteLine("Animator " + gameObject.name + ": " + stateName);
			state = stateName;
		}
	}

	public class AudioSource : Component
	{
		float currentPitch = 1;

		public float pitch
		{
			get { return currentPitch; }
			set
			{
				if (value != currentPitch) System.Console.WriteLine("Pitch " + gameObject.name + ": " + value);
				currentPitch = value;
			}
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { System.Console.WriteLine("Sound: " + clip.name); }
	}

	public class AudioClip : Object { }

	public class Texture2D : Object { }

	public class GUIText : Component { }

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
