using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// Does what a scene and the Unity host would do for one script: builds its object and the objects
/// its public fields name, then feeds it the steps (saved prefs, tags, clicks, trigger entries, time).
/// </summary>
public class Host
{
	static readonly Regex Steps = new Regex(@"^(?:(?<key>\w+)=(?<value>-?\d+)|tag:(?<name>\w+)=(?<tag>\w+)|click:(?<click>\w+)|enter:(?<enter>\w+)(?:\*(?<times>\d+))?|wait:(?<wait>\d+(?:\.\d+)?))$");

	public readonly MonoBehaviour script;
	int placed;

	Host(Type type)
	{
		Engine.Reset();
		new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
		GameObject holder = new GameObject(type.Name);
		holder.AddComponent<AudioSource>();
		holder.AddComponent<Animation>();
		holder.AddComponent<Renderer>();
		script = (MonoBehaviour)holder.AddComponent(type);
		foreach (FieldInfo field in type.GetFields())
		{
			if (field.FieldType == typeof(GameObject))
			{
				field.SetValue(script, Place(field.Name));
			}
			if (field.FieldType == typeof(GUIText))
			{
				field.SetValue(script, new GameObject(field.Name).AddComponent<GUIText>());
			}
			if (field.FieldType == typeof(AudioClip) || field.FieldType == typeof(AnimationClip))
			{
				UnityEngine.Object clip = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
				clip.name = field.Name;
				field.SetValue(script, clip);
			}
		}
	}

	/// <summary>
	/// A fresh scene holding the named script, or null where the project has no such script.
	/// </summary>
	public static Host Load(string script)
	{
		Type type = typeof(MonoBehaviour).Assembly.GetType(script);
		return type != null && type.IsSubclassOf(typeof(MonoBehaviour)) ? new Host(type) : null;
	}

	public static int Run(string[] args)
	{
		Host host = args.Length > 0 ? Load(args[0]) : null;
		if (host == null)
		{
			Console.WriteLine(args.Length > 0 ? "unknown script: " + args[0] : "usage: SCRIPT [STEP ...]");
			return 1;
		}
		string[] steps = args.Skip(1).ToArray();
		string unknown = steps.FirstOrDefault(step => !Steps.IsMatch(step));
		if (unknown != null)
		{
			Console.WriteLine("unknown step: " + unknown);
			return 1;
		}
		foreach (string step in steps.Where(IsSetup))
		{
			host.Do(step);
		}
		host.Begin();
		foreach (string step in steps.Where(step => !IsSetup(step)))
		{
			host.Do(step);
		}
		host.PrintState();
		return 0;
	}

	static bool IsSetup(string step)
	{
		Match match = Steps.Match(step);
		return match.Groups["key"].Success || match.Groups["name"].Success;
	}

	public void Begin()
	{
		Console.WriteLine("> Start");
		Call("Start");
	}

	/// <summary>
	/// One step: KEY=N, tag:NAME=TAG, click:NAME, enter:TAG[*N] or wait:S.
	/// </summary>
	public void Do(string step)
	{
		Match match = Steps.Match(step);
		if (match.Groups["key"].Success)
		{
			PlayerPrefs.SetInt(match.Groups["key"].Value, int.Parse(match.Groups["value"].Value));
			return;
		}
		if (match.Groups["name"].Success)
		{
			(Find(match.Groups["name"].Value) ?? Place(match.Groups["name"].Value)).tag = match.Groups["tag"].Value;
			return;
		}
		Console.WriteLine("> " + step);
		if (match.Groups["click"].Success)
		{
			string name = match.Groups["click"].Value;
			GameObject target = Find(name);
			if (target == null)
			{
				target = Place(name);
				target.tag = name;
			}
			Engine.Click(target.transform.position, () => Call("Update"));
		}
		if (match.Groups["enter"].Success)
		{
			GameObject other = new GameObject(match.Groups["enter"].Value) { tag = match.Groups["enter"].Value };
			Collider collider = other.AddComponent<Collider>();
			int times = match.Groups["times"].Success ? int.Parse(match.Groups["times"].Value) : 1;
			for (int i = 0; i < times; i++)
			{
				Call("OnTriggerEnter", collider);
			}
		}
		if (match.Groups["wait"].Success)
		{
			Engine.Advance(float.Parse(match.Groups["wait"].Value, System.Globalization.CultureInfo.InvariantCulture));
		}
	}

	public static GameObject Find(string name)
	{
		return Engine.objects.FirstOrDefault(o => o.name == name);
	}

	/// <summary>
	/// A placeholder with a Renderer and a Collider, at a place of its own.
	/// </summary>
	GameObject Place(string name)
	{
		GameObject placeholder = new GameObject(name);
		placeholder.AddComponent<Renderer>();
		placeholder.AddComponent<Collider>();
		placeholder.transform.position = new Vector3(2 * ++placed, 0, 0);
		return placeholder;
	}

	/// <summary>
	/// Calls a message method as Unity does, if the script has it and its object is still in the scene;
	/// a method that returns IEnumerator runs as a coroutine.
	/// </summary>
	void Call(string message, params object[] args)
	{
		MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
		if (method != null && !script.gameObject.destroyed && method.Invoke(script, args) is IEnumerator routine)
		{
			script.StartCoroutine(routine);
		}
	}

	public void PrintState()
	{
		Console.WriteLine(FormattableString.Invariant($"state at {Time.time:0.00}s:"));
		foreach (GameObject o in Engine.objects)
		{
			Renderer renderer = o.GetComponent<Renderer>();
			GUIText text = o.GetComponent<GUIText>();
			string shown = o.destroyed ? " destroyed" : renderer == null ? "" : renderer.enabled ? " shown" : " hidden";
			Console.WriteLine("  " + o.name + " [" + o.tag + "] at " + o.transform.position + shown + (text != null ? " text \"" + text.text + "\"" : ""));
		}
		foreach (var pref in PlayerPrefs.saved)
		{
			Console.WriteLine("  PlayerPrefs " + pref.Key + " = " + pref.Value);
		}
	}
}
