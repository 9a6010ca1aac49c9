// Stand-in for the Unity engine: animation clips and their events, the Animator and audio, with
// nothing to animate or to hear: what plays is printed. It is not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class AnimationEvent {
		public string functionName;
	}

	public class AnimationClip : Object {
		public readonly List<AnimationEvent> events = new List<AnimationEvent>();

		public void AddEvent (AnimationEvent evt) {
			events.Add(evt);
		}
	}

	public class Animation : Behaviour {
		readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
		string playing;

		public void AddClip (AnimationClip clip, string newName) {
			clips[newName] = clip;
		}

		// The named clip plays, and its events reach the object's scripts.
		public void CrossFade (string animation) {
			AnimationClip clip = clips[animation];
			playing = animation;
			Console.WriteLine(gameObject.name + " plays " + animation);
			foreach (AnimationEvent evt in clip.events)
				gameObject.SendMessage(evt.functionName, null, SendMessageOptions.RequireReceiver);
		}

		public bool IsPlaying (string name) {
			return playing == name;
		}
	}

	public class Animator : Behaviour {
	}

	public class AudioSource : Behaviour {
		public bool isPlaying;

		public void Play () {
			isPlaying = true;
			Console.WriteLine(gameObject.name + " plays its audio");
		}
	}
}
