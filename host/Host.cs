// The console host: it stands in for the Unity player. It builds scenes 7 to 9 in code with the
// objects their scripts find, runs frames of game time and turns typed commands into touches.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Host
{
	public static void Main(string[] args)
	{
		Start(args.Length > 0 ? int.Parse(args[0]) : 7);
		string line;
		while ((line = Console.ReadLine()) != null) Run(line);
	}

	public static void Start(int scene)
	{
		SceneManager.sceneBuilder = Build;
		Run("load " + scene);
	}

	/// <summary>
	/// Runs one typed command; each touch, trigger or message is delivered inside a frame, after Start
	/// and before Update, as the player delivers input.
	/// </summary>
	public static void Run(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0 || w[0].StartsWith("#")) return;
		try
		{
			GameObject g = Array.IndexOf(new[] { "set", "click", "drag", "touch", "send", "show" }, w[0]) >= 0 ? Find(w[1]) : null;
			switch (w[0])
			{
				case "load":
					SceneManager.LoadScene(int.Parse(w[1]));
					Engine.Step();
					break;
				case "wait":
					for (int i = (int)Math.Round(Number(w[1]) * 60); i > 0; i--) Engine.Step();
					break;
				case "add":
					g = Make(w[1]);
					foreach (string name in w.Skip(2))
					{
						Type type = ComponentType(name);
						if (type != null) g.AddComponent(type);
					}
					break;
				case "set":
					if (g != null) Set(g, w[2], string.Join(" ", w.Skip(3)));
					break;
				case "click":
					if (!Touchable(g)) break;
					bool disabled = false;
					Input.mousePosition = g.transform.position;
					Engine.Step(() =>
					{
						disabled = g.GetComponent<tk2dButton>() != null && !g.GetComponent<tk2dButton>().enabled;
						g.Message("OnMouseDown");
					});
					Engine.Step(() => g.Message("OnMouseUp"));
					if (disabled) Console.WriteLine(g.name + "'s button is disabled: nothing happens");
					break;
				case "drag":
					if (!Touchable(g)) break;
					Vector3 from = g.transform.position, to = new Vector3(Number(w[2]), Number(w[3]), 0);
					Input.mousePosition = from;
					Engine.Step(() => g.Message("OnMouseDown"));
					for (int i = 1; i <= 5; i++)
					{
						Input.mousePosition = from + (to - from) * (i / 5f);
						Engine.Step(() => g.Message("OnMouseDrag"));
					}
					Engine.Step(() => g.Message("OnMouseUp"));
					Console.WriteLine(g.name + " released, now at " + g.transform.position);
					break;
				case "touch":
					GameObject other = Find(w[2]);
					if (g == null || other == null) break;
					if (other.GetComponent<Collider2D>() == null) Console.WriteLine(other.name + " has no Collider2D: it cannot enter a trigger");
					else Engine.Step(() => g.Message("OnTriggerEnter2D", other.GetComponent<Collider2D>()));
					break;
				case "send":
					if (g != null) Engine.Step(() => g.SendMessage(w[2], w.Length > 3 ? Value(w[3], null) : null));
					break;
				case "show":
					if (g != null) Show(g);
					break;
				default:
					Console.WriteLine("Unknown command '" + w[0] + "': use load, add, set, click, drag, touch, send, wait or show");
					break;
			}
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException || e is InvalidCastException)
		{
			Console.WriteLine("Cannot run '" + line + "': " + e.Message);
		}
	}

	static GameObject Find(string name)
	{
		GameObject g = GameObject.Find(name);
		if (g == null) Console.WriteLine("No object named " + name);
		return g;
	}

	/// <summary>
	/// The pointer reaches only objects with a collider, as in Unity.
	/// </summary>
	static bool Touchable(GameObject g)
	{
		if (g != null && g.GetComponent<BoxCollider>() == null && g.GetComponent<Collider2D>() == null)
		{
			Console.WriteLine(g.name + " has no collider: the touch misses it");
			return false;
		}
		return g != null;
	}

	static Type ComponentType(string name)
	{
		Type type = typeof(Host).Assembly.GetTypes().FirstOrDefault(t => t.Name == name && typeof(Component).IsAssignableFrom(t));
		if (type == null) Console.WriteLine("No component type named " + name);
		return type;
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// A number, true or false, an enum member's name, an object's name, x,y[,z] or text; with no
	/// type to go by, a number is a float.
	/// </summary>
	static object Value(string text, Type type)
	{
		if (type == typeof(Vector3) || type == typeof(Vector2) || (type == null && text.Contains(',')))
		{
			float[] v = text.Split(',').Select(Number).ToArray();
			Vector3 vector = new Vector3(v[0], v[1], v.Length > 2 ? v[2] : 0);
			return type == typeof(Vector2) ? (object)(Vector2)vector : vector;
		}
		if (type == typeof(GameObject)) return Find(text);
		if (type != null && type.IsEnum) return Enum.Parse(type, text);
		if (type != null) return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
		if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out float number)) return number;
		return bool.TryParse(text, out bool flag) ? flag : (object)text;
	}

	/// <summary>
	/// FIELD is tag, position, or Type.field of one of the object's components.
	/// </summary>
	static void Set(GameObject g, string field, string text)
	{
		if (field == "tag") g.tag = text;
		else if (field == "position") g.transform.position = (Vector3)Value(text, typeof(Vector3));
		else
		{
			string[] parts = field.Split('.');
			Type type = ComponentType(parts[0]);
			Component c = type == null ? null : g.GetComponent(type);
			FieldInfo f = c?.GetType().GetField(parts[1], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (f != null) f.SetValue(c, Value(text, f.FieldType));
			else if (type != null) Console.WriteLine(g.name + " has no " + field);
		}
	}

	static void Show(GameObject g)
	{
		Transform t = g.transform;
		string line = g.name + " at " + t.position + " local " + t.localPosition + " rotation " + t.localEulerAngles.z.ToString("0.###", CultureInfo.InvariantCulture) + " scale " + t.localScale;
		tk2dSprite sprite = g.GetComponent<tk2dSprite>();
		if (sprite != null) line += ", sprite " + (sprite.spriteName ?? "(first)") + " alpha " + sprite.color.a.ToString(CultureInfo.InvariantCulture) + " order " + sprite.SortingOrder;
		if (g.GetComponent<ParticleSystem>() != null) line += ", particles " + (g.GetComponent<ParticleSystem>().isPlaying ? "playing" : "still");
		if (g.GetComponent<AudioSource>() != null) line += ", sound " + (g.GetComponent<AudioSource>().isPlaying ? "playing" : "stopped");
		if (g.GetComponent<tk2dSpriteAnimator>() != null) line += ", animator " + (g.GetComponent<tk2dSpriteAnimator>().Playing ? "playing" : "stopped");
		if (g.GetComponent<tk2dButton>() != null) line += ", button " + (g.GetComponent<tk2dButton>().enabled ? "enabled" : "disabled");
		Console.WriteLine(line + ", tag " + g.tag + " [" + string.Join(", ", g.GetComponents<Component>().Select(c => c.GetType().Name)) + "]");
	}

	/// <summary>
	/// Finds or creates the object; A/B makes B a child of A.
	/// </summary>
	static GameObject Make(string path)
	{
		GameObject parent = null;
		foreach (string name in path.Split('/'))
		{
			GameObject g = GameObject.Find(name) ?? new GameObject(name);
			if (parent != null) g.transform.parent = parent.transform;
			parent = g;
		}
		return parent;
	}

	static GameObject Put(string path, float x, float y, params Type[] types)
	{
		GameObject g = Make(path);
		g.transform.localPosition = new Vector3(x, y, 0);
		foreach (Type type in types) g.AddComponent(type);
		return g;
	}

	static void Button(string name, float x, float y, GameObject target, string message)
	{
		tk2dButton button = Put(name, x, y, typeof(tk2dSprite), typeof(BoxCollider)).AddComponent<tk2dButton>();
		button.targetObject = target;
		button.messageName = message;
	}

	/// <summary>
	/// The particle systems and sounds that a finished task picks from at random.
	/// </summary>
	static void Rewards()
	{
		for (int i = 1; i <= 13; i++) Put("TaskP" + i, 0, 0, typeof(ParticleSystem));
		for (int i = 1; i <= 7; i++) Put("Front" + i, 0, 0, typeof(AudioSource));
		for (int i = 1; i <= 5; i++) Put("Task" + i, 0, 0, typeof(AudioSource));
	}

	/// <summary>
	/// Builds the scene with that build index, as the player loads it from the build.
	/// </summary>
	static void Build(int scene)
	{
		if (scene == 7)
		{
			GameObject s7 = Put("S7_Scene", 0, 0, typeof(S7_Scene));
			Button("Back", -2, -3.5f, s7, "BackMover");
			Button("Next", 2, -3.5f, s7, "NextMover");
			Button("Sticker", 0, -3.5f, s7, "SelectSticker");
			Button("NextBtn", 3.89f, 8, s7, "NextScene");
			Put("Belt1", 0, -1, typeof(tk2dSpriteAnimator));
			// Bottle n stands under the sticker once the belt has moved the Mover to local x n - 1.
			Put("Mover", -6, 0);
			for (int i = 1; i <= 10; i++) Put("Mover/Bottle" + i, 1 - i, 0, typeof(tk2dSprite));
			for (int i = 1; i <= 4; i++) Put("Wheel" + i, 2 * i - 5, -1.5f);
			Rewards();
		}
		else if (scene == 8)
		{
			GameObject s8 = Put("S8_Scene", 0, 0, typeof(S8_Scene));
			// Home spots left of the box's drop zone (0.24 < x < 3.94, -2.26 < y < 0.88).
			for (int i = 1; i <= 10; i++) Put("Bottle" + i, 0.6f * i - 6.6f, -1.5f, typeof(tk2dSprite), typeof(Drag)).GetComponent<tk2dSprite>().SortingOrder = 20;
			Put("Arrow", 0, 0, typeof(tk2dSprite));
			Button("NextBtn", 3.89f, 8, s8, "NextScene");
		}
		else if (scene == 9)
		{
			GameObject s9 = Put("S9_Scene", 0, 0, typeof(S9_Scene));
			Put("Truck", -6, -0.347154f, typeof(tk2dSprite));
			Put("Truck/Tyre1", -1, -1);
			Put("Truck/Tyre2", 1, -1);
			// Below the truck's zone (-0.72 < x < 4.05, -1.22 < y < 1.86).
			for (int i = 1; i <= 6; i++) Put("Box" + i, i - 7, -3, typeof(tk2dSprite));
			Put("Arrow", 0, 0, typeof(tk2dSprite));
			Rewards();
			Button("NextBtn", 3.89f, 8, s9, "NextScene");
		}
		else
		{
			Console.WriteLine("Scene " + scene + " is not part of this program: it stays empty");
		}
	}
}
