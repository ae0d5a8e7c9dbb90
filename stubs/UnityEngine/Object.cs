// Stand-in for Unity's engine (UnityEngine), which is not rebuilt here: the object model that src/ calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		class Routine
		{
			public IEnumerator steps;
			public int frame;
			public double wakeAt;
		}

		readonly List<Routine> routines = new List<Routine>();

		// As Unity: runs the routine at once up to its first yield, then once a frame after Update.
		public void StartCoroutine(IEnumerator routine)
		{
			var r = new Routine { steps = routine };
			if (Step(r)) routines.Add(r);
		}

		public void StartCoroutine_Auto(IEnumerator routine)
		{
			StartCoroutine(routine);
		}

		static bool Step(Routine r)
		{
			if (!r.steps.MoveNext()) return false;
			var wait = r.steps.Current as WaitForSeconds;
			r.frame = Time.frame;
			r.wakeAt = wait == null ? Time.now : Time.now + wait.seconds;
			return true;
		}

		// Resumes each routine that yielded in an earlier frame and whose wait is over; a routine
		// that throws is dropped and its exception handed to the host.
		internal void RunCoroutines(Action<Exception> failed)
		{
			foreach (var r in routines.ToArray())
			{
				if (r.frame == Time.frame || !Time.Reached(r.wakeAt)) continue;
				try
				{
					if (!Step(r)) routines.Remove(r);
				}
				catch (Exception e)
				{
					routines.Remove(r);
					failed(e);
				}
			}
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute
	{
	}
}
