// Stand-in for the later API of the iTween tween library (Hash, MoveTo with the keys x, time, delay
// and easetype linear); it hands on to the early API in iTween.cs.
using System;
using System.Collections;
using UnityEngine;

public class iTween2 {
	public static Hashtable Hash(params object[] args) {
		var h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) {
		Vector3 p = target.transform.position;
		iTween.moveTo(target, Get(args, "time"), Get(args, "delay"), new Vector3(Get(args, "x"), p.y, p.z));
	}

	static float Get(Hashtable args, string key) {
		return Convert.ToSingle(args[key] ?? 0);
	}
}
