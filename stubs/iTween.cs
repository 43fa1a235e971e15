// Replacement for the iTween tween plugin (own code, written from the project's calls): MoveBy,
// ScaleTo, Count and Hash. A tween is a component on its GameObject, so it runs only while that
// object is active; it moves linearly whatever the ease type, and removes itself when done.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { easeInOutExpo, easeOutBounce }

	string type;
	Hashtable args;
	float elapsed;
	bool moving;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveBy(GameObject target, Hashtable args)
	{
		Launch(target, "move", args);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, "scale", args);
	}

	// Tweens running or waiting on the object.
	public static int Count(GameObject target)
	{
		return target.GetComponents<iTween>().Length;
	}

	// A new tween of the same kind replaces the one running.
	static void Launch(GameObject target, string type, Hashtable args)
	{
		foreach (iTween running in target.GetComponents<iTween>())
			if (running.type == type)
				Destroy(running);
		iTween tween = target.AddComponent<iTween>();
		tween.type = type;
		tween.args = args;
	}

	float Get(string key, float missing)
	{
		return args.Contains(key) ? Convert.ToSingle(args[key]) : missing;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float delay = Get("delay", 0), time = Get("time", 1);
		if (elapsed < delay)
			return;
		if (!moving) {
			moving = true;
			from = type == "move" ? transform.localPosition : transform.localScale;
			to = type == "move" ? from + new Vector3(Get("x", 0), Get("y", 0), Get("z", 0)) : new Vector3(Get("x", from.x), Get("y", from.y), from.z);
		}
		float t = time > 0 ? Math.Min(1, (elapsed - delay) / time) : 1;
		Vector3 now = from + (to - from) * t;
		if (type == "move")
			transform.localPosition = now;
		else
			transform.localScale = now;
		if (t >= 1)
			Destroy(this);
	}
}
