// Stand-in for Unity's engine (UnityEngine), which is not rebuilt here: scene objects.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GameObject : Object
	{
		// The loaded scene's objects, in the order they were made; the host clears it to load another.
		internal static readonly List<GameObject> loaded = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			loaded.Add(this);
		}

		// The components of the loaded scene's objects that are of the type given, in the order they were made.
		internal static IEnumerable<T> InScene<T>()
		{
			return loaded.SelectMany(o => o.components).OfType<T>();
		}

		public static GameObject Find(string name)
		{
			return loaded.Find(o => o.name == name);
		}

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			c.name = name;
			components.Add(c);
			return c;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public AudioSource audio
		{
			get { return GetComponent<AudioSource>(); }
		}
	}
}
