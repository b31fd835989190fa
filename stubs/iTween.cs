// Small replacement for the iTween tweening library and its iTweenPath component, written from how
// the game's scripts call it. Each tween is a component on its object that changes the transform
// frame by frame in the frame loop, along the ease curve, and ends with its object.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutBounce }
	public enum LoopType { none, loop, pingPong }

	string kind;
	Hashtable args;
	bool local, shake;
	Vector3[] points;
	Vector3 amount;
	float duration, elapsed;
	EaseType ease;
	LoopType loop;

	// Keys come in any case ("X", "Position"), so they are kept in lower case.
	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[((string)args[i]).ToLowerInvariant()] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, "position", args, start => args["path"] is Vector3[] ? new[] { start }.Concat((Vector3[])args["path"]).ToArray()
			: new[] { start, args["position"] is Vector3 ? (Vector3)args["position"] : Axes(start, args) });
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, "scale", args, start => new[] { start, Axes(start, args) });
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Launch(target, "rotation", args, start => new[] { start, Axes(start, args) });
	}

	// The amounts are whole turns.
	public static void RotateBy(GameObject target, Hashtable args)
	{
		Launch(target, "rotation", args, start => new[] { start, start + Axes(new Vector3(), args) * 360 });
	}

	// Shakes the angles at random within the amount around where they stood.
	public static void ShakeRotation(GameObject target, Hashtable args)
	{
		Launch(target, "rotation", args, start => new[] { start, start }).shake = true;
	}

	public static void Stop(GameObject target)
	{
		foreach (iTween t in target.components.OfType<iTween>().ToList()) Destroy(t);
	}

	// A new tween of the same kind replaces the one running on the object; the same tween asked
	// for again keeps running.
	static iTween Launch(GameObject target, string kind, Hashtable args, Func<Vector3, Vector3[]> path)
	{
		iTween old = target.components.OfType<iTween>().FirstOrDefault(o => o.kind == kind);
		if (old != null && old.args.Count == args.Count && args.Keys.Cast<object>().All(k => Equals(old.args[k], args[k]))) return old;
		if (old != null) Destroy(old);
		iTween t = target.AddComponent<iTween>();
		t.kind = kind;
		t.args = args;
		t.local = kind != "position" || Equals(args["islocal"], true);
		t.ease = args["easetype"] is EaseType ? (EaseType)args["easetype"] : EaseType.linear;
		t.loop = args["looptype"] is LoopType ? (LoopType)args["looptype"] : LoopType.none;
		t.amount = Axes(new Vector3(), args);
		t.points = path(t.Get());
		// Over "time" seconds, or at "speed" units a second where that is given.
		t.duration = args.ContainsKey("speed") ? t.Length() / Convert.ToSingle(args["speed"]) : args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
		return t;
	}

	static Vector3 Axes(Vector3 v, Hashtable args)
	{
		if (args.ContainsKey("x")) v.x = Convert.ToSingle(args["x"]);
		if (args.ContainsKey("y")) v.y = Convert.ToSingle(args["y"]);
		if (args.ContainsKey("z")) v.z = Convert.ToSingle(args["z"]);
		return v;
	}

	float Length()
	{
		float total = 0;
		for (int i = 1; i < points.Length; i++) total += (points[i] - points[i - 1]).magnitude;
		return total;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed >= duration && loop != LoopType.none && duration > 0)
		{
			elapsed -= duration;
			if (loop == LoopType.pingPong) Array.Reverse(points);
		}
		if (elapsed >= duration && loop == LoopType.none)
		{
			Set(points[points.Length - 1]);
			Destroy(this);
			return;
		}
		if (shake) Set(points[0] + new Vector3(UnityEngine.Random.Range(-amount.x, amount.x), UnityEngine.Random.Range(-amount.y, amount.y), UnityEngine.Random.Range(-amount.z, amount.z)));
		else Set(At(Ease(elapsed / duration)));
	}

	float Ease(float t)
	{
		if (ease == EaseType.linear) return t;
		const float k = 7.5625f, d = 2.75f;
		if (t < 1 / d) return k * t * t;
		if (t < 2 / d) { t -= 1.5f / d; return k * t * t + 0.75f; }
		if (t < 2.5f / d) { t -= 2.25f / d; return k * t * t + 0.9375f; }
		t -= 2.625f / d;
		return k * t * t + 0.984375f;
	}

	// The point at that share of the way along the path.
	Vector3 At(float share)
	{
		float left = share * Length();
		for (int i = 1; i < points.Length; i++)
		{
			Vector3 step = points[i] - points[i - 1];
			if (left <= step.magnitude && step.magnitude > 0) return points[i - 1] + step * (left / step.magnitude);
			left -= step.magnitude;
		}
		return points[points.Length - 1];
	}

	Vector3 Get()
	{
		if (kind == "scale") return transform.localScale;
		if (kind == "rotation") return transform.localEulerAngles;
		return local ? transform.localPosition : transform.position;
	}

	void Set(Vector3 v)
	{
		if (kind == "scale") transform.localScale = v;
		else if (kind == "rotation") transform.localEulerAngles = v;
		else if (local) transform.localPosition = v;
		else transform.position = v;
	}
}

// A named path of nodes, set up in the scene.
public class iTweenPath : MonoBehaviour
{
	public string pathName = "";
	public List<Vector3> nodes = new List<Vector3>();

	public static Vector3[] GetPath(string requestedName)
	{
		iTweenPath path = SceneManager.objects.SelectMany(g => g.components).OfType<iTweenPath>().FirstOrDefault(p => p.pathName == requestedName);
		return path == null ? null : path.nodes.ToArray();
	}
}
