// Stand-in for Unity's engine (UnityEngine), which is not rebuilt here: sound sources and clips, timed by game time.
using System;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public AudioClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}

		public float length { get; }
	}

	public class AudioSource : Behaviour
	{
		float level = 1;
		double startedAt;
		bool started;

		public AudioClip clip { get; set; }

		public float volume
		{
			get { return level; }
			set { level = Math.Clamp(value, 0f, 1f); }
		}

		// Playing from Play until the clip's length of game time has passed, or Stop.
		public bool isPlaying
		{
			get { return started && clip != null && !Time.Reached(startedAt + clip.length); }
		}

		public void Play()
		{
			started = true;
			startedAt = Time.now;
			Application.report("play " + gameObject.name + " " + clip?.name);
		}

		public void Stop()
		{
			started = false;
			Application.report("stop " + gameObject.name);
		}
	}
}
