// Stand-in for the game engine's components and assets (UnityEngine 3.x API): sound, textures,
// camera, colliders, rigidbodies and animation, with only the members that the game's scripts call.
// Nothing sounds, renders or is simulated; a sound source keeps what it plays.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class AudioClip : Object { }

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class AudioSource : Component {
		public readonly List<AudioClip> played = new List<AudioClip>();
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void Pause() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { played.Add(clip); }
	}

	public class GUITexture : Component {
		public Rect pixelInset;
	}

	/// <summary>A 60 degree perspective camera at its position, looking along +z.</summary>
	public class Camera : Component {
		public Vector3 ScreenToWorldPoint(Vector3 position) {
			float halfHeight = position.z * (float)Math.Tan(Math.PI / 6);
			float halfWidth = halfHeight * Screen.width / Screen.height;
			return transform.position + new Vector3((position.x / Screen.width * 2 - 1) * halfWidth, (position.y / Screen.height * 2 - 1) * halfHeight, position.z);
		}
	}

	public class Collider : Component {
		public bool isTrigger;
	}

	public class Rigidbody : Component {
		public Vector3 velocity;

		/// <summary>A force on 1 kg for one frame.</summary>
		public void AddForce(Vector3 force) { velocity = velocity + force * Engine.Step; }
	}

	public class Animation : Component {
		readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
		AnimationClip playing;
		double playedAt;

		public bool isPlaying { get { return playing != null && Engine.time - playedAt < playing.length; } }

		public AnimationState this[string name] {
			get { return clips.TryGetValue(name, out AnimationClip c) ? new AnimationState(c) : null; }
		}

		public bool Play(string animation) {
			if (!clips.TryGetValue(animation, out playing)) return false;
			playedAt = Engine.time;
			return true;
		}

		public void AddClip(AnimationClip clip, string newName) { clips[newName] = clip; }
		public void RemoveClip(string clipName) { clips.Remove(clipName); }
	}

	public class AnimationState {
		readonly AnimationClip clip;

		internal AnimationState(AnimationClip clip) { this.clip = clip; }

		public float length { get { return clip.length; } }
	}

	public class AnimationClip : Object {
		readonly Dictionary<string, float> curveEnds = new Dictionary<string, float>();

		/// <summary>The time of the last key of the curves as they were set.</summary>
		public float length { get { return curveEnds.Values.DefaultIfEmpty(0).Max(); } }

		/// <summary>The clip takes the curve as it is now; keys added later count once it is set again.</summary>
		public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve) {
			curveEnds[relativePath + "/" + propertyName] = curve.End;
		}
	}

	public class AnimationCurve {
		readonly SortedList<float, float> keys = new SortedList<float, float>();

		internal float End { get { return keys.Count == 0 ? 0 : keys.Keys[keys.Count - 1]; } }

		/// <summary>Returns the key's index, or -1 where a key at that time is already there.</summary>
		public int AddKey(float time, float value) {
			if (keys.ContainsKey(time)) return -1;
			keys.Add(time, value);
			return keys.IndexOfKey(time);
		}
	}
}
