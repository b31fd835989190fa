using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Builds the objects a screen needs, as its scene file would hold them, and plays the host's part.
static class Scenes
{
	// An empty scene, with nothing stored and no step of a spa screen running.
	public static void Fresh()
	{
		foreach (GameObject old in made) UnityEngine.Object.Destroy(old);
		made.Clear();
		SceneManager.LoadScene("Test");
		Host.Run(0);
		PlayerPrefs.DeleteAll();
		GameManager g = GameManager.Instance;
		g.start_ani1 = g.start_ani2 = g.start_ani3 = g.start_ani4 = false;
	}

	static readonly List<GameObject> made = new List<GameObject>();

	public static T Make<T>(string name) where T : Component, new() { return Obj(name).AddComponent<T>(); }

	public static GameObject Obj(string name, bool active = true)
	{
		var g = new GameObject(name);
		made.Add(g);
		g.SetActive(active);
		return g;
	}

	public static Camera MainCamera()
	{
		Camera cam = Make<Camera>("Main Camera");
		cam.gameObject.tag = "MainCamera";
		return cam;
	}

	public static void Sounds(params string[] names) { foreach (string n in names) Make<AudioSource>(n); }
	public static void Particles(params string[] names) { foreach (string n in names) Make<ParticleSystem>(n); }
	public static bool Playing(string name) { return GameObject.Find(name).GetComponent<AudioSource>().isPlaying; }
	public static bool Emitting(string name) { return GameObject.Find(name).GetComponent<ParticleSystem>().isPlaying; }

	// A 2D Toolkit button that sends its message to the target, starting enabled or not.
	public static tk2dButton Tk(string name, GameObject target, string message, bool enabled = false)
	{
		tk2dButton b = Make<tk2dButton>(name);
		b.targetObject = target;
		b.messageName = message;
		b.enabled = enabled;
		return b;
	}

	// The mouse-up that the host sends to a clicked object.
	public static void Click(string name) { GameObject.Find(name).SendMessage("OnMouseUp"); }

	public static void Run(float seconds) { Host.Run(seconds); }

	// What the stand-ins write to the console while the action runs.
	public static string Console(Action action)
	{
		TextWriter old = System.Console.Out;
		var text = new StringWriter();
		System.Console.SetOut(text);
		try { action(); } finally { System.Console.SetOut(old); }
		return text.ToString();
	}

	public static Scene Active { get { return SceneManager.GetActiveScene(); } }
}
