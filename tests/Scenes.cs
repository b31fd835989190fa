using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The host's part for the tests; the objects come from the example's Screens, as a scene holds them.
static class Scenes
{
	// An empty scene, with nothing stored, an ad loaded and no step of a spa screen running.
	public static void Fresh(string scene = "Test")
	{
		foreach (GameObject old in Screens.Built) UnityEngine.Object.Destroy(old);
		Screens.Built.Clear();
		SceneManager.LoadScene(scene);
		Host.Run(0);
		PlayerPrefs.DeleteAll();
		UnityEngine.Advertisements.Advertisement.loaded = true;
		GameManager g = GameManager.Instance;
		g.start_ani1 = g.start_ani2 = g.start_ani3 = g.start_ani4 = false;
	}

	public static bool Playing(string name) { return GameObject.Find(name).GetComponent<AudioSource>().isPlaying; }
	public static bool Emitting(string name) { return GameObject.Find(name).GetComponent<ParticleSystem>().isPlaying; }

	// A trigger contact as the physics engine delivers it: only from an enabled collider.
	public static void Touch(GameObject target, Collider other) { if (other.enabled) target.SendMessage("OnTriggerEnter", other); }

	// Runs the frame in which a screen's load takes effect: the loading screen, handed the number.
	public static void AssertLoads(int sceneNumber)
	{
		Host.Run(0);
		Assert.Equal("LoadingScene", Active.name);
		Assert.Equal(sceneNumber, LoadingScene.SceneNumber);
	}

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
