using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds the objects of the kite game's screens in code, as their scene files would hold them:
/// the main menu, the kite selection, the loading screen and the competition.
/// </summary>
public static class Screens
{
	/// <summary>
	/// Everything the screens built, for a host that starts over.
	/// </summary>
	public static readonly List<GameObject> Built = new List<GameObject>();

	public static GameObject Obj(string name, bool active = true, GameObject parent = null)
	{
		var obj = new GameObject(name);
		obj.SetActive(active);
		if (parent != null)
		{
			obj.transform.parent = parent.transform;
		}
		Built.Add(obj);
		return obj;
	}

	public static T Make<T>(string name, bool active = true) where T : Component, new()
	{
		return Obj(name, active).AddComponent<T>();
	}

	public static void Sounds(params string[] names)
	{
		foreach (string name in names)
		{
			Make<AudioSource>(name);
		}
	}

	public static void Particles(params string[] names)
	{
		foreach (string name in names)
		{
			Make<ParticleSystem>(name);
		}
	}

	public static void MainCamera()
	{
		Make<Camera>("Main Camera").gameObject.tag = "MainCamera";
	}

	/// <summary>
	/// A 2D Toolkit button that sends its message to the target; buttons that a script lights
	/// later start disabled.
	/// </summary>
	public static tk2dButton Tk(string name, GameObject target, string message, bool enabled = false)
	{
		tk2dButton button = Make<tk2dButton>(name);
		button.targetObject = target;
		button.messageName = message;
		button.enabled = enabled;
		return button;
	}

	/// <summary>
	/// count objects named prefix 1 to prefix count, only the first of them shown.
	/// </summary>
	public static GameObject[] Row(string prefix, int count, GameObject parent = null)
	{
		var row = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			row[i] = Obj(prefix + (i + 1), i == 0, parent);
		}
		return row;
	}

	/// <summary>
	/// Fills a scene that a script has just loaded.
	/// </summary>
	public static void Fill(Scene scene)
	{
		if (scene.name == "Main" || scene.buildIndex == 0)
		{
			Menu();
		}
		if (scene.name == "SelectionKitesScenes" || scene.buildIndex == 1)
		{
			Selection();
		}
		if (scene.name == "LoadingScene")
		{
			Make<LoadingScene>("Loading");
		}
		if (scene.buildIndex == 5)
		{
			Competition();
		}
	}

	/// <summary>
	/// The main menu; its play button calls play(1).
	/// </summary>
	public static Main Menu()
	{
		Particles("c_1", "c_2", "c_3", "c_4", "c_5", "c_6", "c_7", "c_8");
		Obj("title");
		Obj("rate_us");
		Obj("more-games");
		Main main = Make<Main>("Main");
		main.light1 = Obj("light1", false);
		main.light2 = Obj("light2");
		main.eye = Obj("eye", false);
		Make<Button>("play_button").onClick.AddListener(() => main.play(1));
		return main;
	}

	/// <summary>
	/// The kite selection: ten kites a side, each with its grid button, and a confirm button a side.
	/// </summary>
	public static KitesSelection Selection()
	{
		MainCamera();
		Sounds("ps", "scrolls", "clicks");
		Particles("Spiral", "Spiral (1)", "Spiral (2)");
		Obj("red_back");
		Obj("red_backp");
		KitesSelection selection = Make<KitesSelection>("KitesSelection");
		selection.glowindian = Obj("glowindian", false);
		selection.glowpaki = Obj("glowpaki", false);
		selection.arrowindian = Obj("arrowindian");
		selection.arrowpaki = Obj("arrowpaki");
		selection.IndianKites = Row("Indian kite ", 10);
		selection.PakistanKites = Row("Pakistani kite ", 10);
		for (int i = 1; i <= 10; i++)
		{
			Tk("Indian grid " + i, selection.gameObject, "Selected_Kites_" + i, true);
			Tk("Pakistani grid " + i, selection.gameObject, "Select_Kites_" + i, true);
		}
		Tk("btnindian", selection.gameObject, "Indian_Grid_Button");
		Tk("btnpakistani", selection.gameObject, "Pakistani_Grid_Button");
		Tk("nextBtn", selection.gameObject, "next_Btn", true).transform.localPosition = new Vector3(-10f, -0.83f, 0f);
		return selection;
	}

	/// <summary>
	/// The competition: both kites with their threads flying from the hands, and the controls.
	/// </summary>
	public static Competition Competition()
	{
		MainCamera();
		Sounds("ps", "clicks", "chs", "kites", "indiawins", "pakistanwins", "bgsound");
		Particles("Spiral", "Spiral (1)", "Spiral (2)", "hit");
		Obj("Controls").transform.localPosition = new Vector3(0f, -6f, 0f);
		Obj("hand");
		Obj("hand 1");
		Obj("Indiacallout").transform.localPosition = new Vector3(0f, 4.5f, 0f);
		Obj("Pakistancallout").transform.localPosition = new Vector3(0f, 4.5f, 0f);
		Competition competition = Make<Competition>("Competition");
		GameObject target = competition.gameObject;
		competition.IndianKites = Row("Indian kite ", 10, Obj("IndianKites"));
		competition.Indian_Long_Threads = Row("Indian long thread ", 6, Obj("Indianlongthreads"));
		competition.PakistanKites = Row("Pakistani kite ", 10, Obj("PakistanKites"));
		competition._Long_Threads = Row("Pakistani long thread ", 6, Obj("PakistaniLongThreads"));
		competition.Indian_Threads = Row("Indian thread ", 6);
		competition.Paki_Threads = Row("Pakistani thread ", 6);
		competition.Indian_Badges = Row("Indian badge ", 16);
		competition.Paki_Badges = Row("Pakistani badge ", 7);
		competition.readGlow = Obj("readGlow", false);
		competition.leftGlow = Obj("leftGlow", false);
		competition.rightGlow = Obj("rightGlow", false);
		competition.downGlow = Obj("downGlow", false);
		competition.upGlow = Obj("upGlow", false);
		competition.glowCharhi = Obj("glowCharhi", false);
		competition.holdGlow = Obj("holdGlow", false);
		Tk("ready", target, "Ready_Btn");
		Tk("left", target, "Left_Btn");
		Tk("right", target, "Right_Btn");
		Tk("down", target, "Down_Btn");
		Tk("up", target, "Up_Btn");
		Tk("threads (7)", target, "Charhi_Btn").gameObject.AddComponent<BoxCollider>().enabled = false;
		Tk("Hold", target, "Hold_Btn");
		return competition;
	}
}
