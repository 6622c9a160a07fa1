// Stand-in for the Unity engine, not a rebuild: the frame loop that hosts the scripts, and the
// scene objects they use. Engine is the host's side: Load a scene, Step a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>The loaded scene's objects; prefabs are made, then removed from it.</summary>
		public static readonly List<GameObject> scene = new List<GameObject>();
		/// <summary>Called as a scene loads, to build its objects.</summary>
		public static Action<string> LevelLoaded;
		/// <summary>Set by Application.Quit.</summary>
		public static bool quit;
		internal static string pendingLevel;
		static readonly List<GameObject> destroyed = new List<GameObject>();
		static readonly List<Timer> timers = new List<Timer>();
		static float time;

		class Timer
		{
			public MonoBehaviour owner;
			public float due, repeat;
			public string method;
			public IEnumerator routine;
		}

		/// <summary>Removes every object, with their invokes and coroutines, and builds the scene.</summary>
		public static void Load(string level)
		{
			scene.Clear();
			timers.Clear();
			destroyed.Clear();
			pendingLevel = null;
			Application.loadedLevelName = level;
			LevelLoaded?.Invoke(level);
		}

		/// <summary>One frame: Start where due, FixedUpdate, physics, Update, invokes and coroutines,
		/// then Destroy and LoadLevel take effect.</summary>
		public static void Step(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			time += deltaTime;
			foreach (var behaviour in Behaviours().Where(b => !b.started))
			{
				behaviour.started = true;
				Call(behaviour, "Start");
			}
			foreach (var behaviour in Behaviours())
				Call(behaviour, "FixedUpdate");
			foreach (var body in scene.Where(g => g.activeSelf).Select(g => g.GetComponent<Rigidbody>()).Where(r => r != null))
				body.transform.position += body.velocity * deltaTime;
			foreach (var behaviour in Behaviours())
				Call(behaviour, "Update");
			foreach (var timer in timers.ToList())
				if (timer.due <= time && timers.Contains(timer))
					Run(timer);
			foreach (var gameObject in destroyed)
			{
				scene.Remove(gameObject);
				timers.RemoveAll(t => t.owner.gameObject == gameObject);
			}
			destroyed.Clear();
			if (pendingLevel != null)
				Load(pendingLevel);
		}

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			return scene.ToList().SelectMany(g => g.components.OfType<MonoBehaviour>().ToList()).Where(b => b.gameObject.activeSelf);
		}

		// Invokes run on a deactivated object too; coroutines wait while it is inactive.
		static void Run(Timer timer)
		{
			if (timer.method != null)
			{
				if (timer.repeat > 0) timer.due += timer.repeat;
				else timers.Remove(timer);
				Call(timer.owner, timer.method);
			}
			else if (timer.owner.gameObject.activeSelf)
				Resume(timer);
		}

		static void Resume(Timer timer)
		{
			if (!timer.routine.MoveNext())
				timers.Remove(timer);
			else
				timer.due = time + ((timer.routine.Current as WaitForSeconds)?.seconds ?? 0);
		}

		/// <summary>Calls a script's method by name, private or not, as Unity does; none, no call.</summary>
		internal static void Call(MonoBehaviour behaviour, string method, params object[] args)
		{
			var found = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			found?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, found.GetParameters().Length == 0 ? null : args, null);
		}

		internal static void Invoke(MonoBehaviour owner, string method, float delay, float repeat)
		{
			timers.Add(new Timer { owner = owner, method = method, due = time + delay, repeat = repeat });
		}

		internal static void CancelInvoke(MonoBehaviour owner, string method)
		{
			timers.RemoveAll(t => t.owner == owner && t.method == method);
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var timer = new Timer { owner = owner, routine = routine };
			timers.Add(timer);
			Resume(timer);
		}

		internal static void Destroy(GameObject gameObject)
		{
			destroyed.Add(gameObject);
		}
	}

	public class Object
	{
		public string name;

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var component in original.components.Where(c => !(c is Transform)))
			{
				var clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
				if (clone is MonoBehaviour behaviour)
				{
					behaviour.started = false;
					Engine.Call(behaviour, "Awake");
				}
			}
			return copy;
		}

		public static void Destroy(GameObject gameObject)
		{
			Engine.Destroy(gameObject);
		}
	}

	public class GameObject : Object
	{
		public string tag;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public bool activeSelf { get; private set; } = true;

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			if (component is MonoBehaviour behaviour)
				Engine.Call(behaviour, "Awake");
			return component;
		}

		/// <summary>Only active objects in the scene are found.</summary>
		public static GameObject Find(string name)
		{
			return Engine.scene.FirstOrDefault(g => g.activeSelf && g.name == name);
		}

		/// <summary>Calls the method on each script of this object: the host's way to deliver a contact.</summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
				Engine.Call(behaviour, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public string tag => gameObject.tag;

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void Invoke(string methodName, float time)
		{
			Engine.Invoke(this, methodName, time, 0);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.Invoke(this, methodName, time, repeatRate);
		}

		public void CancelInvoke(string methodName)
		{
			Engine.CancelInvoke(this, methodName);
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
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
}
