using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays the kite game on the stand-in engine, doing the host's part as Unity would: it fills
/// each scene that a script loads, runs frames and clicks what a player clicks. Arguments: the
/// Indian kite's number, then the Pakistani kite's, each 1 to 10.
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		int indian, pakistani;
		if (args.Length != 2 || !int.TryParse(args[0], out indian) || !int.TryParse(args[1], out pakistani)
			|| indian < 1 || indian > 10 || pakistani < 1 || pakistani > 10)
		{
			Console.WriteLine("usage: dotnet run --project example -- INDIAN_KITE PAKISTANI_KITE   (each 1 to 10)");
			return 2;
		}
		SceneManager.sceneLoaded += (scene, mode) =>
		{
			Console.WriteLine("Scene loaded: " + (scene.name != "" ? scene.name : "build index " + scene.buildIndex));
			Screens.Fill(scene);
		};

		Console.WriteLine("-- Main menu");
		Screens.Menu();
		Host.Run(3f);
		GameObject.Find("play_button").GetComponent<Button>().OnPointerClick(new PointerEventData());
		WaitFor(() => GameObject.Find("KitesSelection") != null);

		Console.WriteLine("-- Kite selection");
		KitesSelection selection = GameObject.Find("KitesSelection").GetComponent<KitesSelection>();
		Host.Run(9f);
		Click("Indian grid " + indian);
		Click("Pakistani grid " + pakistani);
		Host.Run(0.5f);
		Console.WriteLine("India shows " + Shown(selection.IndianKites) + ", Pakistan shows " + Shown(selection.PakistanKites));
		Click("btnindian");
		Click("btnpakistani");
		WaitFor(() => GameObject.Find("nextBtn").transform.localPosition.x >= -3.66f);
		Click("nextBtn");
		WaitFor(() => GameObject.Find("Competition") != null);

		Console.WriteLine("-- Competition");
		Competition competition = GameObject.Find("Competition").GetComponent<Competition>();
		Console.WriteLine("India flies " + Shown(competition.IndianKites) + ", Pakistan flies " + Shown(competition.PakistanKites));
		foreach (string control in new[] { "ready", "left", "right", "down", "up", "left", "threads (7)", "Hold" })
		{
			WaitFor(() => GameObject.Find(control).GetComponent<tk2dButton>().enabled);
			Console.WriteLine("Clicks " + control);
			Click(control);
		}
		WaitFor(() => Down("Indiacallout") || Down("Pakistancallout"));
		Console.WriteLine((Down("Indiacallout") ? "India" : "Pakistan") + "'s callout came down");
		WaitFor(() => Playing("indiawins") || Playing("pakistanwins"));
		Console.WriteLine((Playing("indiawins") ? "India" : "Pakistan") + "'s win sound plays");
		WaitFor(() => SceneManager.GetActiveScene().buildIndex > 5);
		Console.WriteLine("The winner's scene: build index " + SceneManager.GetActiveScene().buildIndex);
		return 0;
	}

	// Runs frames until the condition holds, as a player waits for the screen.
	public static void WaitFor(Func<bool> condition)
	{
		for (int i = 0; i < 600 && !condition(); i++)
		{
			Host.Run(0.1f);
		}
		if (!condition())
		{
			throw new TimeoutException("the screen never got there");
		}
	}

	// The mouse-up that the host sends to a clicked object.
	public static void Click(string name)
	{
		GameObject.Find(name).SendMessage("OnMouseUp");
	}

	static string Shown(GameObject[] kites)
	{
		return string.Join(", ", kites.Where(k => k.activeSelf).Select(k => k.name));
	}

	static bool Down(string callout)
	{
		GameObject obj = GameObject.Find(callout);
		return obj != null && obj.transform.localPosition.y <= 1.01f;
	}

	static bool Playing(string sound)
	{
		GameObject obj = GameObject.Find(sound);
		return obj != null && obj.GetComponent<AudioSource>().isPlaying;
	}
}
