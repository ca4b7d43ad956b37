// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour and Transform): plain objects in memory that the frame step in Engine.cs
// drives. It draws nothing.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool dead;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>
		/// Deferred to the end of the frame, as in Unity.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj != null) Engine.doomed.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			(target as GameObject ?? ((Component)target).gameObject).keep = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool keep;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			all.Add(this);
			transform = AddComponent<Transform>();
		}

		public static GameObject Find(string name)
		{
			return all.Find(g => g.name == name);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components) if (c is T found) return found;
			return default(T);
		}

		public Component GetComponent(System.Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public T[] GetComponents<T>()
		{
			List<T> found = new List<T>();
			foreach (Component c in components) if (c is T t) found.Add(t);
			return found.ToArray();
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		/// <summary>
		/// Adds the [RequireComponent] types first; a script with no parameterless constructor keeps its
		/// fields at their defaults; Awake is sent at once and Start waits for the next frame step.
		/// </summary>
		public Component AddComponent(System.Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (GetComponent(need.m_Type0) == null) AddComponent(need.m_Type0);
			}
			ConstructorInfo make = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
			Component c = (Component)(make != null ? make.Invoke(null) : RuntimeHelpers.GetUninitializedObject(type));
			c.gameObject = this;
			if (c is Behaviour b) b.enabled = true;
			components.Add(c);
			Engine.Call(c, "Awake", null);
			return c;
		}

		/// <summary>
		/// Calls the method of that name, of any visibility, instance or static, on each live component.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			if (!Message(methodName, value)) Debug.Log("SendMessage " + methodName + " has no receiver on " + name + "!");
		}

		internal bool Message(string methodName, object value = null)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
			{
				if (!c.dead && Engine.Call(c, methodName, value)) received = true;
			}
			return received;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public void SendMessage(string methodName, object value = null)
		{
			gameObject.SendMessage(methodName, value);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled;
		internal bool started;
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>
		/// Runs to the first yield at once; the frame step resumes it.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(new Engine.Routine { owner = this, body = routine });
		}
	}

	/// <summary>
	/// Every rotation here is about z, and a parent adds only its position.
	/// </summary>
	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 euler;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>
		/// Read back in 0..360, as Unity gives it.
		/// </summary>
		public Vector3 localEulerAngles
		{
			get { return new Vector3(Mathf.Repeat(euler.x, 360), Mathf.Repeat(euler.y, 360), Mathf.Repeat(euler.z, 360)); }
			set { euler = value; }
		}

		public Vector3 eulerAngles { get { return localEulerAngles; } set { euler = value; } }
		public Quaternion localRotation { get { return new Quaternion { eulerAngles = localEulerAngles }; } set { euler = value.eulerAngles; } }
		public Quaternion rotation { get { return localRotation; } set { localRotation = value; } }

		public Vector3 right
		{
			get { return Turned(new Vector3(1, 0, 0)); }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = world;
			}
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			euler = euler + new Vector3(xAngle, yAngle, zAngle);
		}

		public void Rotate(Vector3 eulers)
		{
			euler = euler + eulers;
		}

		public void Translate(Vector3 translation)
		{
			position = position + Turned(translation);
		}

		Vector3 Turned(Vector3 v)
		{
			double rad = euler.z * System.Math.PI / 180;
			float cos = (float)System.Math.Cos(rad), sin = (float)System.Math.Sin(rad);
			return new Vector3(v.x * cos - v.y * sin, v.x * sin + v.y * cos, v.z);
		}
	}
}
