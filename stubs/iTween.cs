// Replaces the iTween plug-in: a small working tweener written from its callers in src/. Each tween
// is a component on the tweened object that moves, scales or turns it in the engine's game time.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum LoopType { none, loop, pingPong }
	public enum EaseType { linear, easeOutSine, easeOutElastic }

	Hashtable args;
	string kind;
	Vector3 from, to;
	float elapsed, duration;
	bool begun;

	/// <summary>
	/// Keys are read without regard to case.
	/// </summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable(System.StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, args, "move");
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, args, "scale");
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Launch(target, args, "rotate");
	}

	/// <summary>
	/// Ends every tween on the object at once, leaving it where it is.
	/// </summary>
	public static void Stop(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>())
		{
			tween.enabled = false;
			Destroy(tween);
		}
	}

	static void Launch(GameObject target, Hashtable args, string kind)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.kind = kind;
	}

	float Number(string key, float fallback)
	{
		return args.ContainsKey(key) ? System.Convert.ToSingle(args[key]) : fallback;
	}

	string Word(string key, string fallback)
	{
		return args.ContainsKey(key) ? args[key].ToString() : fallback;
	}

	bool IsLocal
	{
		get { return args.ContainsKey("islocal") && (bool)args["islocal"]; }
	}

	Vector3 Read()
	{
		if (kind == "scale") return transform.localScale;
		if (kind == "rotate") return transform.localEulerAngles;
		return IsLocal ? transform.localPosition : transform.position;
	}

	void Write(Vector3 value)
	{
		if (kind == "scale") transform.localScale = value;
		else if (kind == "rotate") transform.localEulerAngles = value;
		else if (IsLocal) transform.localPosition = value;
		else transform.position = value;
	}

	/// <summary>
	/// Every curve ends exactly on 1.
	/// </summary>
	float Ease(float p)
	{
		string ease = Word("easetype", "linear");
		if (p >= 1) return 1;
		if (ease == "easeOutSine") return (float)System.Math.Sin(p * System.Math.PI / 2);
		if (ease == "easeOutElastic") return (float)(System.Math.Pow(2, -10 * p) * System.Math.Sin((p * 10 - 0.75) * 2 * System.Math.PI / 3) + 1);
		return p;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float t = elapsed - Number("delay", 0);
		if (t < -0.0001f) return;
		if (!begun)
		{
			// The start values are taken when the tween starts, after its delay.
			begun = true;
			from = Read();
			to = args.ContainsKey("position") ? (Vector3)args["position"] : from;
			to = new Vector3(Number("x", to.x), Number("y", to.y), Number("z", to.z));
			duration = args.ContainsKey("speed") ? (to - from).magnitude / Number("speed", 1) : Number("time", 1);
		}
		float p = duration <= 0 || t >= duration - 0.0001f ? 1 : System.Math.Max(0, t) / duration;
		Write(from + (to - from) * Ease(p));
		if (p < 1) return;
		string loop = Word("looptype", "none");
		elapsed = Number("delay", 0);
		if (loop == "pingPong")
		{
			Vector3 back = from;
			from = to;
			to = back;
		}
		else if (loop != "loop")
		{
			enabled = false;
			Destroy(this);
			if (args.ContainsKey("oncomplete"))
			{
				(args["oncompletetarget"] as GameObject ?? gameObject).SendMessage((string)args["oncomplete"]);
			}
		}
	}
}
