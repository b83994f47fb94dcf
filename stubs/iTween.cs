// Stand-in for the iTween tween library in the two API generations the scripts call: the early one
// (moveTo, rotateTo): after the delay, moves the world position, or turns to the Euler angles,
// linearly over the time, frame by frame in game time; and the later one (Hash, MoveTo with the keys
// x, time, delay and easetype linear), which hands on to the early one. A new tween on an object
// replaces the one running there.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	bool rotate, begun;
	Vector3 from, to;
	float time, delay, elapsed;

	public static void moveTo(GameObject target, float time, float delay, Vector3 position) {
		Begin(target, false, time, delay, position);
	}

	public static void rotateTo(GameObject target, float time, float delay, Vector3 rotation) {
		Begin(target, true, time, delay, rotation);
	}

	public static Hashtable Hash(params object[] args) {
		var h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args) {
		Vector3 p = target.transform.position;
		moveTo(target, Get(args, "time"), Get(args, "delay"), new Vector3(Get(args, "x"), p.y, p.z));
	}

	static float Get(Hashtable args, string key) {
		return Convert.ToSingle(args[key] ?? 0);
	}

	static void Begin(GameObject target, bool rotate, float time, float delay, Vector3 to) {
		iTween t = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
		t.rotate = rotate;
		t.time = time;
		t.delay = delay;
		t.to = to;
		t.elapsed = 0;
		t.begun = false;
	}

	void Update() {
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		if (!begun) {
			begun = true;
			from = rotate ? transform.eulerAngles : transform.position;
			// Angles turn the short way round.
			if (rotate) to = from + new Vector3(Near(to.x - from.x), Near(to.y - from.y), Near(to.z - from.z));
		}
		float k = time <= 0 ? 1 : Mathf.Clamp((elapsed - delay) / time, 0, 1);
		Vector3 now = from + (to - from) * k;
		if (rotate) transform.eulerAngles = now; else transform.position = now;
		if (k >= 1) Destroy(this);
	}

	static float Near(float degrees) {
		degrees %= 360;
		return degrees > 180 ? degrees - 360 : degrees < -180 ? degrees + 360 : degrees;
	}
}
