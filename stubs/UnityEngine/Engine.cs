// Stand-in for the Unity player's frame loop, and for the engine's small static services (Time,
// Input, Camera, Cursor, Debug, Application, SceneManager), its yield instructions and its
// attributes. Game time runs in fixed steps of 1/60 s, never by the wall clock.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public float due;
		}

		internal static int frameCount;
		internal static readonly List<Object> doomed = new List<Object>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<(System.Type, string), MethodInfo> methods = new Dictionary<(System.Type, string), MethodInfo>();

		/// <summary>
		/// One frame: Start for new behaviours, the frame's touches or trigger events if any, Update,
		/// coroutines, deferred destroys, then a pending scene load.
		/// </summary>
		public static void Step(System.Action events = null)
		{
			frameCount++;
			for (bool any = true; any; )
			{
				any = false;
				foreach (Behaviour b in Live())
				{
					if (b.enabled && !b.started)
					{
						b.started = any = true;
						Call(b, "Start", null);
					}
				}
			}
			events?.Invoke();
			foreach (Behaviour b in Live())
			{
				if (b.enabled && b.started) Call(b, "Update", null);
			}
			foreach (Routine r in routines.ToArray())
			{
				if (r.owner.dead) routines.Remove(r);
				else if (frameCount > r.frame && Time.time >= r.due - 0.00001f) Resume(r);
			}
			while (doomed.Count > 0)
			{
				Object obj = doomed[0];
				doomed.RemoveAt(0);
				DestroyNow(obj);
			}
			if (SceneManagement.SceneManager.pending >= 0)
			{
				int scene = SceneManagement.SceneManager.pending;
				SceneManagement.SceneManager.pending = -1;
				foreach (GameObject g in GameObject.all.ToArray())
				{
					if (g.transform.parent == null && !g.keep) DestroyNow(g);
				}
				Debug.Log("Loading scene " + scene);
				SceneManagement.SceneManager.sceneBuilder?.Invoke(scene);
			}
		}

		static List<Behaviour> Live()
		{
			List<Behaviour> live = new List<Behaviour>();
			foreach (GameObject g in GameObject.all.ToArray())
			{
				foreach (Component c in g.components.ToArray()) if (c is Behaviour b) live.Add(b);
			}
			return live;
		}

		internal static void Resume(Routine r)
		{
			routines.Remove(r);
			try
			{
				if (!r.body.MoveNext()) return;
			}
			catch (System.Exception e)
			{
				Report(e, r.owner.GetType().Name + " coroutine");
				return;
			}
			r.frame = frameCount;
			r.due = Time.time + (r.body.Current is WaitForSeconds wait ? wait.seconds : 0);
			routines.Add(r);
		}

		/// <summary>
		/// OnDisable reaches every behaviour of a destroyed object before any of its components goes.
		/// </summary>
		static void DestroyNow(Object obj)
		{
			if (obj.dead) return;
			GameObject g = obj as GameObject;
			if (g != null)
			{
				foreach (Transform child in g.transform.children.ToArray()) DestroyNow(child.gameObject);
			}
			Component[] parts = g != null ? g.components.ToArray() : new[] { (Component)obj };
			foreach (Component c in parts)
			{
				if (c is Behaviour b && b.enabled && !b.dead) Call(b, "OnDisable", null);
			}
			foreach (Component c in parts)
			{
				c.dead = true;
				c.gameObject.components.Remove(c);
			}
			if (g == null) return;
			g.dead = true;
			g.transform.parent = null;
			GameObject.all.Remove(g);
		}

		/// <summary>
		/// Calls the named method, of any visibility, instance or static, if the component has it; an
		/// exception it throws prints one line and play goes on.
		/// </summary>
		internal static bool Call(Component c, string name, object value)
		{
			System.Type type = c.GetType();
			if (!methods.TryGetValue((type, name), out MethodInfo method))
			{
				foreach (MethodInfo m in type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy))
				{
					if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1) method = m;
				}
				methods[(type, name)] = method;
			}
			if (method == null) return false;
			try
			{
				ParameterInfo[] parameters = method.GetParameters();
				if (parameters.Length == 1 && value is System.IConvertible && parameters[0].ParameterType.IsPrimitive)
				{
					value = System.Convert.ChangeType(value, parameters[0].ParameterType, System.Globalization.CultureInfo.InvariantCulture);
				}
				method.Invoke(method.IsStatic ? null : c, parameters.Length == 1 ? new[] { value } : null);
			}
			catch (System.Exception e)
			{
				Report(e is TargetInvocationException t ? t.InnerException : e, type.Name + "." + name);
			}
			return true;
		}

		static void Report(System.Exception e, string where)
		{
			Debug.Log(e.GetType().Name + ": " + e.Message + " (in " + where + ")");
		}
	}

	public static class Time
	{
		public static float deltaTime { get { return 1 / 60f; } }
		public static float time { get { return Engine.frameCount / 60f; } }
	}

	public static class Input
	{
		public static Vector3 mousePosition;
	}

	/// <summary>
	/// A screen unit is a world unit.
	/// </summary>
	public class Camera
	{
		public static readonly Camera main = new Camera();

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return position;
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			return position;
		}
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			System.Console.WriteLine(message);
		}
	}

	/// <summary>
	/// There is no browser or store here: the address is printed.
	/// </summary>
	public static class Application
	{
		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL " + url);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class HeaderAttribute : System.Attribute
	{
		public HeaderAttribute(string header) { }
	}

	public class SpaceAttribute : System.Attribute
	{
		public SpaceAttribute(float height) { }
	}

	[System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : System.Attribute
	{
		public System.Type m_Type0;

		public RequireComponent(System.Type requiredComponent)
		{
			m_Type0 = requiredComponent;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		internal static int pending = -1;

		/// <summary>
		/// Builds the scene with that build index; whoever plays the game registers it.
		/// </summary>
		public static System.Action<int> sceneBuilder;

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void LoadScene(int sceneBuildIndex)
		{
			pending = sceneBuildIndex;
		}
	}
}

namespace UnityEngine.UI
{
}
