// Stand-in for the Unity engine: objects, components and the scene, with only what the project
// calls. Nothing here destroys an object, so the engine's equality is reference equality.
// Awake and Start run as a component is added; the engine would run Start before the next frame.
namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		public override string ToString()
		{
			return name + " (" + GetType().FullName + ")";
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
	}

	public class MonoBehaviour : Component
	{
	}

	public sealed class GameObject : Object
	{
		// Every GameObject put up so far, for Find.
		public static readonly System.Collections.Generic.List<GameObject> Scene = new System.Collections.Generic.List<GameObject>();

		private readonly System.Collections.Generic.List<Component> components = new System.Collections.Generic.List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			Scene.Add(this);
		}

		public static GameObject Find(string name)
		{
			return Scene.Find(g => g.name == name);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.name = name;
			component.gameObject = this;
			components.Add(component);
			foreach (string message in new string[] { "Awake", "Start" })
			{
				typeof(T).GetMethod(message, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic)?.Invoke(component, System.Reflection.BindingFlags.DoNotWrapExceptions, null, null, null);
			}
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(c => c is T);
		}
	}

	public static class Application
	{
		public static string streamingAssetsPath;
		public static string persistentDataPath;
	}

	public static class Screen
	{
		public static int width = 2048;
		public static int height = 1536;
	}
}
