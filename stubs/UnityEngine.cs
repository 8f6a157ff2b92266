// Stand-in for the Unity engine (UnityEngine, Unity 4 API): only the types and members that the
// project's scripts call, plus Engine, the host's part (clock, mouse, the scene's objects). Nothing
// is rendered or played: what Unity would show or play is said as one line with the clock's time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Not Unity API: what the host does and sees. The scene, the clock and the waiting coroutines.
	/// </summary>
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly List<string> lines = new List<string>();
		static readonly List<Waiting> waiting = new List<Waiting>();

		class Waiting
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public float due;
		}

		public static void Reset()
		{
			objects.Clear();
			lines.Clear();
			waiting.Clear();
			PlayerPrefs.saved.Clear();
			Time.time = 0;
		}

		public static void Log(string line)
		{
			lines.Add(line);
			Console.WriteLine(FormattableString.Invariant($"[{Time.time,6:0.00}s] {line}"));
		}

		/// <summary>
		/// Runs the routine up to its next yield and, unless it ended, waits for the time it yields.
		/// A routine whose object was destroyed stops, as in Unity.
		/// </summary>
		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (owner.gameObject.destroyed || !routine.MoveNext())
			{
				return;
			}
			float seconds = routine.Current is WaitForSeconds wait ? wait.seconds : 0;
			waiting.Add(new Waiting { owner = owner, routine = routine, due = Time.time + seconds });
		}

		/// <summary>
		/// Moves the clock on, resuming each coroutine at the time it is due, earliest first.
		/// </summary>
		public static void Advance(float seconds)
		{
			float end = Time.time + seconds;
			Waiting next;
			while ((next = waiting.Where(w => w.due <= end).OrderBy(w => w.due).FirstOrDefault()) != null)
			{
				waiting.Remove(next);
				Time.time = next.due;
				Resume(next.owner, next.routine);
			}
			Time.time = end;
		}

		/// <summary>
		/// The mouse button goes down with the pointer at the given screen point for one frame.
		/// </summary>
		public static void Click(Vector3 pointer, Action frame)
		{
			Input.mousePosition = pointer;
			Input.down = true;
			frame();
			Input.down = false;
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString()
		{
			return FormattableString.Invariant($"({x:0.0}, {y:0.0}, {z:0.0})");
		}
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;
	}

	public class Object
	{
		public string name { get; set; }

		/// <summary>
		/// Puts a live copy of a GameObject, with copies of its components, in the scene at that place.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component component in source.components)
			{
				copy.Add(component.Copy());
			}
			Engine.Log("Instantiate " + copy.name + " at " + position);
			return copy;
		}

		/// <summary>
		/// Takes a GameObject out of the scene: no ray hits it and its coroutines stop.
		/// </summary>
		public static void Destroy(Object obj)
		{
			GameObject gameObject = obj as GameObject;
			if (gameObject != null && !gameObject.destroyed)
			{
				gameObject.destroyed = true;
				Engine.Log("Destroy " + gameObject.name);
			}
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		public bool destroyed;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add(this);
		}

		internal Component Add(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component AddComponent(Type componentType)
		{
			return Add((Component)Activator.CreateInstance(componentType));
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)Add(new T());
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;
		public Renderer renderer => gameObject.GetComponent<Renderer>();
		public AudioSource audio => gameObject.GetComponent<AudioSource>();
		public Animation animation => gameObject.GetComponent<Animation>();

		public string tag
		{
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		internal Component Copy()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	/// <summary>
	/// A unit box around its object's position.
	/// </summary>
	public class Collider : Component
	{
	}

	public class GUIText : Component
	{
		public string text;
	}

	public class AudioClip : Object
	{
	}

	public class AnimationClip : Object
	{
	}

	public class AsyncOperation
	{
	}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip)
		{
			Engine.Log("PlayOneShot " + clip.name);
		}
	}

	public class Animation : Component
	{
		readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();

		public void AddClip(AnimationClip clip, string newName)
		{
			clips[newName] = clip;
		}

		public bool Play(string animation)
		{
			if (!clips.ContainsKey(animation))
			{
				Engine.Log("Animation.Play " + animation + ": no clip of that name was added, nothing plays");
				return false;
			}
			Engine.Log("Animation.Play " + animation + " (" + clips[animation].name + ")");
			return true;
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

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(this, routine);
		}

		public static void print(object message)
		{
			Engine.Log("print " + message);
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
	}

	public static class PlayerPrefs
	{
		public static readonly SortedDictionary<string, int> saved = new SortedDictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			return saved.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			saved[key] = value;
		}
	}

	public static class Application
	{
		public static void LoadLevel(string name)
		{
			Engine.Log("LoadLevel " + name);
		}

		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			Engine.Log("LoadLevelAsync " + levelName);
			return new AsyncOperation();
		}

		public static void Quit()
		{
			Engine.Log("Quit");
		}

		public static void OpenURL(string url)
		{
			Engine.Log("OpenURL " + url);
		}
	}

	public static class Input
	{
		internal static bool down;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && down;
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	/// <summary>
	/// Looks along +z; a screen point is the world point with the same x and y.
	/// </summary>
	public class Camera : Component
	{
		public static Camera main => Engine.objects.Where(o => !o.destroyed && o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray { origin = new Vector3(position.x, position.y, transform.position.z), direction = new Vector3(0, 0, 1) };
		}
	}

	public static class Physics
	{
		/// <summary>
		/// Hits the nearest live object whose Collider lies under the ray (rays go along +z).
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			GameObject nearest = Engine.objects
				.Where(o => !o.destroyed && o.GetComponent<Collider>() != null && o.transform.position.z >= ray.origin.z)
				.Where(o => Math.Abs(o.transform.position.x - ray.origin.x) <= 0.5f && Math.Abs(o.transform.position.y - ray.origin.y) <= 0.5f)
				.OrderBy(o => o.transform.position.z)
				.FirstOrDefault();
			if (nearest == null)
			{
				return false;
			}
			hitInfo.transform = nearest.transform;
			return true;
		}
	}
}
