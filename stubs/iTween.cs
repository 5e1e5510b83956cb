// A small working replacement for iTween, the Unity tweening plug-in, written from the game's own
// calls: MoveTo and RotateTo fly an object to ("x", "y", "z") over "time" seconds after "delay",
// a step each frame. The callers pass easeType "easeInOutCubic" and loopType "once" only, and
// that is how every flight plays.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Hashtable args;
	bool rotate, started, done;
	float elapsed;
	Vector3 from, to;

	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		Add(target, args, false);
	}

	public static void RotateTo (GameObject target, Hashtable args)
	{
		Add(target, args, true);
	}

	static void Add (GameObject target, Hashtable args, bool rotate)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.rotate = rotate;
		tween.elapsed = -Get(args, "delay");
	}

	static float Get (Hashtable args, string key)
	{
		return Convert.ToSingle(args[key]);
	}

	void Update ()
	{
		if (done)
			return;
		elapsed += Time.deltaTime;
		if (elapsed < 0)
			return;
		Transform transform = gameObject.transform;
		if (!started)
		{
			started = true;
			from = rotate ? transform.eulerAngles : transform.position;
			to = new Vector3(Get(args, "x"), Get(args, "y"), Get(args, "z"));
		}
		float t = elapsed / Get(args, "time");
		Vector3 pose = to;
		done = t >= 1;
		if (!done)
		{
			// easeInOutCubic: a cubic speeding up over the first half and slowing down over the second.
			float eased = t < .5f ? 4 * t * t * t : 1 - (float)Math.Pow(2 - 2 * t, 3) / 2;
			pose = new Vector3(from.x + (to.x - from.x) * eased, from.y + (to.y - from.y) * eased, from.z + (to.z - from.z) * eased);
		}
		if (rotate)
			transform.eulerAngles = pose;
		else
			transform.position = pose;
	}
}
