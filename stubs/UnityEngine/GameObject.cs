// Stand-in for the Unity engine: an object that holds components, with a Transform from the start.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = Attach(new Transform());
		}

		public Transform transform { get; }

		public bool activeSelf { get; private set; } = true;

		public void SetActive(bool value) => activeSelf = value;

		// As the engine does, a new component gets its Awake and then its OnEnable.
		public T AddComponent<T>() where T : Component, new()
		{
			T component = Attach(new T());
			Call(component, "Awake");
			Call(component, "OnEnable");
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		// Host: how the frame methods are run, on each component that has the parameterless method.
		public void SendMessage(string methodName)
		{
			foreach (Component component in components.ToArray())
			{
				Call(component, methodName);
			}
		}

		private T Attach<T>(T component) where T : Component
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		private static void Call(Component component, string methodName)
		{
			const BindingFlags any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			component.GetType().GetMethod(methodName, any, Type.EmptyTypes)?.Invoke(component, null);
		}
	}
}
