// Stand-in for the Unity engine: objects, components and messages, with no physics, rendering or sound.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// Copies the prefab with copies of its scripts into the scene at the given place.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be copied here; Unity also takes a component, copies its whole
			// object and returns the copy's component.
			var prefab = (GameObject)original;
			var copy = new GameObject(prefab.name + "(Clone)") { tag = prefab.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var component in prefab.components)
			{
				copy.Add((Component)component.MemberwiseClone());
			}
			return copy;
		}

		// Deferred: the object leaves the scene at the end of the frame.
		public static void Destroy(Object obj)
		{
			// A component passed here is ignored, whereas Unity removes it from its object.
			if (obj is GameObject gameObject)
			{
				Scene.doomed.Add(gameObject);
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).keptOnLoad = true;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public readonly Transform transform;
		internal bool keptOnLoad;
		internal readonly List<Component> components = new List<Component>();
		readonly bool prefab;

		// A prefab is not in the scene: it gets no messages and is not found by tag.
		public GameObject(string name = "GameObject", bool prefab = false)
		{
			this.name = name;
			this.prefab = prefab;
			transform = new Transform { gameObject = this };
			if (!prefab)
			{
				Scene.objects.Add(this);
			}
		}

		public GameObject gameObject => this;

		public void SetActive(bool value) => activeSelf = value;

		/// <summary>
		/// The Transform is not in the component list, so GetComponent&lt;Transform&gt; gives null
		/// here, unlike Unity.
		/// </summary>
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

		internal Component Add(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			if (!prefab)
			{
				(component as MonoBehaviour)?.Call("Awake");
			}
			return component;
		}

		// Calls the method, private too, on each script of the object.
		public void SendMessage(string methodName, object value = null)
		{
			// A method no script has is skipped silently, unlike Unity, whose default options log
			// an error when nothing receives the message.
			foreach (var script in components.OfType<MonoBehaviour>().ToList())
			{
				script.Call(methodName, value);
			}
		}

		public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

		public static GameObject[] FindGameObjectsWithTag(string tag) =>
			Scene.objects.Where(o => o.activeSelf && o.tag == tag).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public AudioSource audio => GetComponent<AudioSource>();

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal void Call(string methodName, object value = null)
		{
			var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		// About the object's own axes.
		public void Rotate(Vector3 eulers) => rotation = rotation * Quaternion.Euler(eulers);

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			var turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}

		public void Translate(Vector3 translation, Space relativeTo = Space.Self) =>
			position = position + (relativeTo == Space.World ? translation : rotation * translation);
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		// Mass 1: the force, turned by the body's rotation, acts for one fixed step.
		public void AddRelativeForce(Vector3 force) => velocity = velocity + transform.rotation * force * Time.deltaTime;

		public void AddRelativeForce(float x, float y, float z) => AddRelativeForce(new Vector3(x, y, z));
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;
	}

	public class Animator : Behaviour
	{
		public readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		public readonly HashSet<int> triggers = new HashSet<int>();
		public int stateHash;

		public static int StringToHash(string name) => name.GetHashCode();

		public void SetFloat(string name, float value) => floats[name] = value;

		public void SetTrigger(int id) => triggers.Add(id);

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { nameHash = stateHash };
	}

	public struct AnimatorStateInfo
	{
		public int nameHash;
	}
}
