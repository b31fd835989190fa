/*
 * Builds the spa, hair, decoration and garden screens and a few small scripts from named objects,
 * then drives them through clicks, trigger contacts and elapsed frames, checking what each screen
 * shows, plays, stores and loads. The helpers read one component flag by object name or create
 * objects already disabled, so every name a test reads must have been built first. Spa builds the
 * whole spa scene for either spa script, Decor the decoration scene with or without locks, and
 * Tool and Press wire and click the garden's UI buttons. Each test starts from Scenes.Fresh, so
 * objects and stored prefs from an earlier test do not carry over.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using solberel_namespace;
using Xunit;

// The spa, hair, decoration and garden screens.
public class SpaGardenTests
{
	static readonly string[] Cheers = { "c_1", "c_2", "c_3", "c_4", "c_5", "c_6", "c_7", "c_8" };
	/// <summary>
	/// The seven spa step buttons in the order the screen lights them.
	/// </summary>
	static readonly string[] SpaSteps = { "maskcream", "cucumber", "shower", "soaptable", "showertable", "shampoo", "showertable1" };

	static bool Shown(string name) { return GameObject.Find(name).GetComponent<SpriteRenderer>().enabled; }
	static bool Animating(string name) { return GameObject.Find(name).GetComponent<Animator>().enabled; }
	static bool Lit(string name) { return GameObject.Find(name).GetComponent<tk2dButton>().enabled; }
	static string Sprite(string name) { return GameObject.Find(name).GetComponent<SpriteRenderer>().sprite.name; }

	/// <summary>
	/// Creates sprites already hidden, so a test can see a screen turn them on.
	/// </summary>
	static void Hidden(params string[] names)
	{
		foreach (string name in names)
		{
			Screens.Make<SpriteRenderer>(name).enabled = false;
		}
	}

	/// <summary>
	/// Creates animators already stopped, so Animating becomes true only when a screen turns one
	/// on.
	/// </summary>
	static void Still(params string[] names)
	{
		foreach (string name in names)
		{
			Screens.Make<Animator>(name).enabled = false;
		}
	}

	/// <summary>
	/// Stopping cheers and voices before each click means whatever plays afterwards was started by
	/// that click.
	/// </summary>
	static void Silence()
	{
		foreach (string name in Cheers) GameObject.Find(name).GetComponent<ParticleSystem>().Stop();
		foreach (string name in new[] { "Splendid", "Fantastic", "Great", "Outstanding" }) GameObject.Find(name).GetComponent<AudioSource>().Stop();
	}

	// The spa scene: each step's button sends its message to the screen's script.
	static T Spa<T>() where T : MonoBehaviour, new()
	{
		Screens.Particles(Cheers);
		Screens.Particles("part");
		Screens.Sounds("particlesound", "Splendid", "Fantastic", "Great", "Outstanding", "dropsound", "creamsound");
		GameObject spa = Screens.Obj("spa");
		string[] messages = { "onmask", "oncucumber", "onshower", "onsoap", "onshowertable", "onshampoo", "onshowertable1" };
		for (int i = 0; i < SpaSteps.Length; i++)
		{
			// Every step button sends its message to the spa object that receives the script; only
			// maskcream, the first step lit, gets true as the fourth argument.
			Screens.Tk(SpaSteps[i], spa, messages[i], i == 0);
		}
		foreach (string name in new[] { "lid", "shower3", "shower4", "shampoo_lid", "bg", "towel", "eye" })
		{
			Screens.Obj(name);
		}
		Still("brush", "shower2", "soap");
		// mask and soap1 start fully transparent; the spa test checks mask's alpha reaches 1 by
		// the cucumber step and is back to 0 by the soaptable step.
		Screens.Make<SpriteRenderer>("mask").color = new Color(1, 1, 1, 0);
		Screens.Make<SpriteRenderer>("soap1").color = new Color(1, 1, 1, 0);
		Screens.Make<SpriteRenderer>("band");
		Screens.Make<SpriteRenderer>("hair");
		Hidden("cucumberface", "hairs3");
		T script = spa.AddComponent<T>();
		if (script is Scene2)
		{
			(script as Scene2).eye = GameObject.Find("eye");
		}
		return script;
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void SpaStepsLightOneAnotherInTurn(bool withCheers)
	{
		Scenes.Fresh();
		MonoBehaviour spa = withCheers ? (MonoBehaviour)Spa<Scene2>() : Spa<Scene3>();
		// Counts set to 4 here must be reset to zero by the screen's first frame.
		GameManager.Instance.ct = GameManager.Instance.ct1 = GameManager.Instance.ct2 = 4;
		// Only Scene2 asks for a bottom-centre banner.
		Assert.Equal(withCheers, Scenes.Console(() => Scenes.Run(0)).Contains("Banner ad at BottomCenter"));
		Assert.Equal(0, GameManager.Instance.ct + GameManager.Instance.ct1 + GameManager.Instance.ct2);

		// The voice expected after each of the first six steps: maskcream Splendid, cucumber
		// Fantastic, shower Great, soaptable Outstanding, showertable none checked, shampoo
		// Splendid.
		string[] cheer = { "Splendid", "Fantastic", "Great", "Outstanding", null, "Splendid" };
		for (int i = 0; i < 6; i++)
		{
			string step = SpaSteps[i];
			Program.WaitFor(() => Lit(step));
			Assert.Equal(new[] { step }, SpaSteps.Where(Lit).ToArray());
			if (step == "cucumber") Assert.True(GameObject.Find("mask").GetComponent<SpriteRenderer>().color.a >= 1);
			if (step == "soaptable") Assert.True(GameObject.Find("mask").GetComponent<SpriteRenderer>().color.a <= 0);
			Silence();
			Program.Click(step);
			Scenes.Run(0.2f);
			// With Scene2 each click starts all eight cheers and that step's voice; with Scene3
			// the voice stays silent and the cheers do not all run.
			Assert.Equal(withCheers, Cheers.All(Scenes.Emitting));
			Assert.True(cheer[i] == null || Scenes.Playing(cheer[i]) == withCheers);
		}
		// After the shampoo step the shampoo can be dragged and hairs3 replaces hair.
		Assert.NotNull(GameObject.Find("shampoo").GetComponent<Drag>());
		Assert.True(Shown("hairs3") && !Shown("hair"));

		// colliderscript lights showertable1 once the shampoo is used up.
		GameObject.Find("showertable1").GetComponent<tk2dButton>().enabled = true;
		// showertable1 moves shower4 to x -2.72 within a second.
		Program.Click("showertable1");
		Scenes.Run(1);
		Assert.Equal(-2.72f, GameObject.Find("shower4").transform.localPosition.x, 3);
		if (withCheers)
		{
			(spa as Scene2).play();
			// Scene2.play leads through the loading scene to build index 2.
			Scenes.AssertLoads(2);
		}
	}

	/// <summary>
	/// Builds count objects named prefix(i) with the given tag; shown sets both the sprite and the
	/// collider, and a disabled collider gets no contact from Scenes.Touch.
	/// </summary>
	static BoxCollider[] Drops(string prefix, int count, string tag, bool shown)
	{
		var drops = new BoxCollider[count];
		for (int i = 0; i < count; i++)
		{
			GameObject drop = Screens.Obj(prefix + "(" + i + ")");
			drop.tag = tag;
			drop.AddComponent<SpriteRenderer>().enabled = shown;
			drops[i] = drop.AddComponent<BoxCollider>();
			drops[i].enabled = shown;
		}
		return drops;
	}

	[Fact]
	public void ShampooDropsThenBubblesMoveTheBathOn()
	{
		Scenes.Fresh();
		// Zero, as the spa screen's first frame leaves them.
		GameManager.Instance.ct = GameManager.Instance.ct1 = 0;
		Screens.Sounds("dropsound");
		Screens.Particles("part", "showerpart");
		Screens.Obj("shampoo").AddComponent<Drag>();
		Screens.Obj("shower4").AddComponent<Drag>();
		Screens.Obj("towel");
		Screens.Tk("showertable1", null, "");
		BoxCollider[] drops = Drops("shampoo_drop ", 13, "shampoodrop", false);
		// Drops can touch the head while their sprites are still hidden.
		foreach (BoxCollider drop in drops) drop.enabled = true;
		BoxCollider[] bubbles = Drops("bubles ", 12, "bubble", false);
		GameObject head = Screens.Make<colliderscript>("head").gameObject;
		GameObject.Find("part").GetComponent<ParticleSystem>().Play();

		// Each of the first twelve drops shows itself and disables its collider, so it cannot
		// count twice; part keeps emitting.
		foreach (BoxCollider drop in drops.Take(12)) Scenes.Touch(head, drop);
		Assert.True(drops.Take(12).All(d => d.GetComponent<SpriteRenderer>().enabled && !d.enabled));
		Assert.True(Scenes.Emitting("part"));
		// The thirteenth drop ends the shampoo: part stops, shampoo loses its Drag and
		// showertable1 lights.
		Scenes.Touch(head, drops[12]);
		Assert.False(Scenes.Emitting("part"));
		Assert.Null(GameObject.Find("shampoo").GetComponent<Drag>());
		Assert.True(Lit("showertable1"));
		Scenes.Run(0.7f);
		// Within 0.7 s the shampoo slides to x -5.4, and by then every bubble collider is live.
		Assert.Equal(-5.4f, GameObject.Find("shampoo").transform.localPosition.x, 3);
		Assert.True(bubbles.All(b => b.enabled));

		// Eleven bubbles leave shower4 draggable; the twelfth shows every bubble, hides every drop
		// and takes shower4's Drag.
		foreach (BoxCollider bubble in bubbles.Take(11)) Scenes.Touch(head, bubble);
		Assert.NotNull(GameObject.Find("shower4").GetComponent<Drag>());
		Scenes.Touch(head, bubbles[11]);
		Assert.True(bubbles.All(b => b.GetComponent<SpriteRenderer>().enabled));
		Assert.True(drops.All(d => !d.GetComponent<SpriteRenderer>().enabled));
		Assert.Null(GameObject.Find("shower4").GetComponent<Drag>());
		Scenes.Run(1.2f);
		// Within 1.2 s shower4 slides to -5.4 and the towel comes in to -1.84.
		Assert.Equal(-5.4f, GameObject.Find("shower4").transform.localPosition.x, 3);
		Assert.Equal(-1.84f, GameObject.Find("towel").transform.localPosition.x, 3);
		Assert.True(bubbles.All(b => b.enabled));
	}

	[Fact]
	public void TowelWipesTheBubblesThenGoesAway()
	{
		Scenes.Fresh();
		GameManager.Instance.ct2 = 0;
		BoxCollider[] bubbles = Drops("bubles ", 12, "bubble", true);
		GameObject towel = Screens.Obj("towel");
		towel.AddComponent<Drag>();
		GameObject dot = Screens.Make<dottrigger>("dot").gameObject;
		// A contact from the soap, which is no bubble, comes first; the towel still waits for the
		// twelfth bubble before it lets go.
		Scenes.Touch(dot, Screens.Make<BoxCollider>("soap"));
		foreach (BoxCollider bubble in bubbles.Take(11)) Scenes.Touch(dot, bubble);
		Assert.NotNull(towel.GetComponent<Drag>());
		Scenes.Touch(dot, bubbles[11]);
		// Wiping hides and disables every bubble, then the towel loses its Drag and slides off to
		// -5.4 within 0.7 s.
		Assert.True(bubbles.All(b => !b.GetComponent<SpriteRenderer>().enabled && !b.enabled));
		Assert.Null(towel.GetComponent<Drag>());
		Scenes.Run(0.7f);
		Assert.Equal(-5.4f, towel.transform.localPosition.x, 3);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(4)]
	public void LightsBlinkInTurnAndButtonsLoadTheirScenes(int screen)
	{
		Scenes.Fresh();
		// first starts inactive and second active, so each check below sees a swap.
		GameObject first = Screens.Obj("first", false), second = Screens.Obj("second");
		MonoBehaviour script;
		if (screen == 1)
		{
			Scene1 scene1 = Screens.Make<Scene1>("Scene1");
			scene1.eye1 = first;
			scene1.eye2 = second;
			script = scene1;
		}
		else
		{
			Screens.Obj("1");
			Screens.Obj("2");
			Screens.Obj("3");
			Scene4 scene4 = Screens.Make<Scene4>("Scene4");
			scene4.light1 = first;
			scene4.light2 = second;
			script = scene4;
		}
		Scenes.Run(0.1f);
		// After a 0.1 s start the two lights swap every 0.5 s; three full rounds are checked.
		for (int i = 0; i < 3; i++)
		{
			Scenes.Run(0.5f);
			Assert.True(first.activeSelf && !second.activeSelf);
			Scenes.Run(0.5f);
			Assert.True(!first.activeSelf && second.activeSelf);
		}
		string[] buttons = screen == 1 ? new[] { "oncharacter1", "oncharacter2" } : new[] { "onbtn1", "onbtn2", "onbtn3" };
		int[] scenes = screen == 1 ? new[] { 2, 3 } : new[] { 5, 6, 7 };
		for (int i = 0; i < buttons.Length; i++)
		{
			// Handlers are called by name through reflection; Scene1's two buttons lead to build
			// indexes 2 and 3, Scene4's three to 5, 6 and 7, each after one frame.
			script.GetType().GetMethod(buttons[i]).Invoke(script, null);
			Scenes.Run(0);
			Assert.Equal(scenes[i], Scenes.Active.buildIndex);
		}
	}

	[Fact]
	public void HairButtonShowsTheHairStylesInTurnAndWrapsRound()
	{
		Scenes.Fresh();
		GameManager.Instance.counter = 3;
		Screens.Make<SpriteRenderer>("hair");
		Scene5 scene5 = Screens.Make<Scene5>("Scene5");
		scene5.hair = new[] { new Sprite { name = "short" }, new Sprite { name = "long" }, new Sprite { name = "curly" } };
		Scenes.Run(0);
		// The first frame resets counter from 3 to 0, so the first onhair shows the first sprite
		// and four presses over three styles wrap back to it.
		Assert.Equal(0, GameManager.Instance.counter);
		string[] seen = Enumerable.Range(0, 4).Select(i => { scene5.onhair(); return Sprite("hair"); }).ToArray();
		Assert.Equal(new[] { "short", "long", "curly", "short" }, seen);
	}

	// A decoration item: its picture, and a RewardedButton with its video icon while it is locked.
	static GameObject Item(string name, bool locked)
	{
		GameObject item = Screens.Obj(name);
		item.AddComponent<Image>().sprite = new Sprite { name = name };
		if (locked)
		{
			// The video icon is its own object named with a video suffix, so a test can check by
			// name that unlocking destroys it.
			RewardedButton reward = item.AddComponent<RewardedButton>();
			reward.videoIcon = Screens.Obj(name + " video");
			reward.videoIcon.AddComponent<Image>().sprite = new Sprite { name = "video" };
			reward.lockIcon = new Sprite { name = "lock" };
		}
		return item;
	}

	/// <summary>
	/// Builds four grids, only the first active, and items decor, necklace and crown 1 to 5 and
	/// lens 0 to 5; when locked, every item from index 2 up is locked, leaving decor1, necklace1,
	/// crown1, lens0 and lens1 free.
	/// </summary>
	static Decoration Decor(bool locked)
	{
		Screens.Particles(Cheers);
		Screens.Sounds("Splendid", "Outstanding", "Great", "Fantastic", "particlesound");
		Decoration decoration = Screens.Make<Decoration>("Decoration");
		decoration.eye = Screens.Obj("eye");
		decoration.grid = Screens.Obj("grid");
		decoration.grid1 = Screens.Obj("grid1", false);
		decoration.grid2 = Screens.Obj("grid2", false);
		decoration.grid3 = Screens.Obj("grid3", false);
		for (int i = 1; i <= 5; i++)
		{
			Item("decor" + i, locked && i > 1);
			Item("necklace" + i, locked && i > 1);
			Item("crown" + i, locked && i > 1);
		}
		for (int i = 0; i <= 5; i++)
		{
			Item("lens" + i, locked && i > 1);
		}
		// GameObject and GameObject1 to GameObject9 are the model's parts that take an item's
		// sprite.
		Screens.Make<SpriteRenderer>("GameObject");
		for (int i = 1; i <= 9; i++)
		{
			Screens.Make<SpriteRenderer>("GameObject" + i);
		}
		return decoration;
	}

	[Fact]
	public void DecorationShowsOneGridAtATimeAndDressesTheModel()
	{
		Scenes.Fresh();
		Decoration decoration = Decor(false);
		Scenes.Run(0);
		GameObject[] grids = { decoration.grid, decoration.grid1, decoration.grid2, decoration.grid3 };
		// The buttons are not in grid order: onbutton3 opens grid1 and onbutton2 opens grid2; each
		// shows its grid alone.
		string[] buttons = { "onbutton1", "onbutton3", "onbutton2", "onbutton4" };
		for (int i = 0; i < 4; i++)
		{
			decoration.gameObject.SendMessage(buttons[i]);
			Assert.Equal(new[] { grids[i] }, grids.Where(g => g.activeSelf).ToArray());
		}
		// ongrid(3) dresses six parts in decor3, while ongrid3 runs one behind the names:
		// ongrid3(4) puts lens3 on GameObject2 and GameObject3.
		decoration.ongrid(3);
		Assert.All(new[] { "GameObject", "GameObject5", "GameObject6", "GameObject7", "GameObject8", "GameObject9" }, part => Assert.Equal("decor3", Sprite(part)));
		decoration.ongrid1(2);
		Assert.Equal("necklace2", Sprite("GameObject1"));
		decoration.ongrid2(5);
		Assert.Equal("crown5", Sprite("GameObject4"));
		decoration.ongrid3(4);
		Assert.True(Sprite("GameObject2") == "lens3" && Sprite("GameObject3") == "lens3");

		decoration.play();
		// play leads through the loading scene to build index 4.
		Scenes.AssertLoads(4);
	}

	[Fact]
	public void LockedItemsDoNothingInTheDecorationSceneButLensesOneAndTwoStayFree()
	{
		Scenes.Fresh("Decoration");
		Decoration decoration = Decor(true);
		// Each pick names a locked item, so no part gets a sprite; ongrid3(3) and ongrid3(6) name
		// lens2 and lens5.
		decoration.ongrid(2);
		decoration.ongrid1(2);
		decoration.ongrid2(2);
		decoration.ongrid3(3);
		decoration.ongrid3(6);
		Assert.All(new[] { "GameObject", "GameObject1", "GameObject4", "GameObject2" }, part => Assert.Null(GameObject.Find(part).GetComponent<SpriteRenderer>().sprite));
		decoration.ongrid(1);
		// ongrid3(2) names lens1, which is free, as is decor1.
		decoration.ongrid3(2);
		Assert.Equal("decor1", Sprite("GameObject"));
		Assert.Equal("lens1", Sprite("GameObject2"));
	}

	[Fact]
	public void WatchedAdUnlocksTheItemForGood()
	{
		Scenes.Fresh("Decoration");
		Decoration decoration = Decor(true);
		GameObject item = GameObject.Find("lens2");
		Scenes.Run(0);
		// With an ad loaded, as Scenes.Fresh sets, the locked item's button can be clicked.
		Assert.True(item.GetComponent<Button>().interactable);
		item.GetComponent<Button>().OnPointerClick(new PointerEventData());
		// Clicking watches the ad: the RewardedButton and its video icon are gone and the item is
		// stored as 1 under its own name.
		Assert.False(item.GetComponent<RewardedButton>());
		Assert.Null(GameObject.Find("lens2 video"));
		Assert.Equal(1, PlayerPrefs.GetInt("lens2"));
		decoration.ongrid3(3);
		Assert.True(Sprite("GameObject2") == "lens2" && Sprite("GameObject3") == "lens2");

		// Loaded again while no ad is loaded, the unlocked item still answers.
		UnityEngine.SceneManagement.SceneManager.LoadScene("Decoration");
		Scenes.Run(0);
		// A new locked copy of the item in the reloaded scene, with no ad loaded, still unlocks
		// itself from the stored value and stays clickable.
		item = Item("lens2", true);
		UnityEngine.Advertisements.Advertisement.loaded = false;
		Scenes.Run(0);
		Assert.False(item.GetComponent<RewardedButton>());
		Assert.Null(GameObject.Find("lens2 video"));
		Assert.True(item.GetComponent<Button>().interactable);
	}

	// A garden tool: a UI button wired to its handler, with its animation.
	static GameObject Tool(string name, UnityAction click, bool active, bool enabled)
	{
		// The animator starts stopped so Animating reports only what the garden turns on; enabled
		// decides whether Press may click the tool.
		GameObject tool = Screens.Obj(name, active);
		Button button = tool.AddComponent<Button>();
		button.enabled = enabled;
		button.onClick.AddListener(click);
		tool.AddComponent<Animator>().enabled = false;
		return tool;
	}

	static void Press(string name)
	{
		// Waits until the tool exists and its button is enabled, then clicks it through the
		// pointer event as the UI would.
		Program.WaitFor(() => GameObject.Find(name) != null && GameObject.Find(name).GetComponent<Button>().enabled);
		GameObject.Find(name).GetComponent<Button>().OnPointerClick(new PointerEventData());
	}

	[Fact]
	public void GardenIsDugSownAndWateredTillTheTomatoesGrow()
	{
		Scenes.Fresh();
		Screens.Particles("Spiral_02.1.2 Fairydust", "Hit_03", "Hit_03 (1)", "Hit_03 (2)", "Hit_03 (3)", "Hit_03 (4)", "Hit_03 (5)", "shower_particl", "shower_particl (1)");
		Screens.Sounds("particle1 (1)", "click (1)", "digging-in-dirt-using-shovel_MyFwQSEd (1)", "coin-dime-dropping-on-wood-table_M1NcOqN_ (1)", "water_pour (1)");
		Hidden("small_Hole", "Mediam_Hole", "Large_Hole", "mud", "mud (1)", "mud (2)", "stone1", "stone2", "seeds", "seeds (1)",
			"small_Hole (1)", "Mediam_Hole (1)", "Large_Hole (1)", "mud (3)", "mud (4)", "mud (5)", "stone1 (1)", "stone2 (1)",
			"Vector-Smart-Object-3", "Vector-Smart-Object-3 (1)", "Vector-Smart-Object-3 (2)", "Vector-Smart-Object-3 (3)", "Vector-Smart-Object-3 (4)");
		Still("plant", "plant (1)", "tomatoo");
		Still(Enumerable.Range(1, 9).Select(i => "tomatoo (" + i + ")").ToArray());
		Screens.Obj("front");
		Button_Move garden = Screens.Make<Button_Move>("Garden");
		garden.Diging_Button = Tool("Diging_Button", garden.Tool_Click, true, true);
		Screens.Obj("spade", true, garden.Diging_Button).AddComponent<SpriteRenderer>();
		garden.Diging_Button1 = Tool("Diging_Button1", garden.Tool_Click_2, false, true);
		// pack_seeds and water-tool 1 start visible but disabled, so Press waits for the garden to
		// enable them; the second-stage tools start inactive, so GameObject.Find misses them until
		// they are shown.
		garden.pack_1 = Tool("pack_seeds", garden.Pack_seeds, true, false);
		garden.pack_2 = Tool("pack_seeds1", garden.Pack_seeds2, false, true);
		garden.water_tool_1 = Tool("water-tool 1", garden.Water_Tool_Click, true, false);
		garden.water_tool_2 = Tool("water-tool 2", garden.Water_Tool_Click2, false, true);
		// The garden asks for a top-centre banner in its first frame.
		Assert.Contains("Banner ad at TopCenter", Scenes.Console(() => Scenes.Run(0)));

		string[] holes = { "small_Hole", "Mediam_Hole", "Large_Hole" };
		// Each spade digs the small, medium and large holes, one press each, and the next size is
		// not shown early; the second spade's holes carry the (1) suffix.
		for (int spade = 0; spade < 2; spade++)
		{
			for (int i = 0; i < 3; i++)
			{
				string hole = holes[i] + (spade == 0 ? "" : " (1)");
				Press(spade == 0 ? "Diging_Button" : "Diging_Button1");
				Program.WaitFor(() => Shown(hole));
				Assert.True(i == 2 || !Shown(holes[i + 1] + (spade == 0 ? "" : " (1)")));
			}
			// After the first spade, Diging_Button1 appears and Diging_Button goes; the spade == 1
			// term lets the wait pass at once on the second round, where only Diging_Button's
			// absence is checked.
			Program.WaitFor(() => garden.Diging_Button1.activeSelf || spade == 1);
			Assert.False(garden.Diging_Button.activeSelf);
		}
		Press("pack_seeds");
		Program.WaitFor(() => Shown("seeds"));
		Press("pack_seeds1");
		Program.WaitFor(() => Shown("seeds (1)"));
		Press("water-tool 1");
		Program.WaitFor(() => Animating("plant"));
		Press("water-tool 2");
		Program.WaitFor(() => Animating("plant (1)"));
		// Watering both plants ends with the first and last tomatoes animating.
		Program.WaitFor(() => Animating("tomatoo") && Animating("tomatoo (9)"));

		garden.Next_Button_Scene2();
		// Next_Button_Scene2 leads through the loading scene to build index 2.
		Scenes.AssertLoads(2);
	}

	[Fact]
	public void SoundPlaysWhileTheMouseButtonIsHeld()
	{
		Scenes.Fresh();
		NewBehaviourScript script = Screens.Make<NewBehaviourScript>("script");
		script.sound = Screens.Make<AudioSource>("sound");
		// Holding button 0 for half a second plays the sound; one frame after release it has
		// stopped.
		Input.SetMouseButton(0, true);
		Scenes.Run(0.5f);
		Assert.True(script.sound.isPlaying);
		Input.SetMouseButton(0, false);
		Scenes.Run(0);
		Assert.False(script.sound.isPlaying);
	}

	[Fact]
	public void SolbeRelHelpersActOnTheObjectTheyName()
	{
		Scenes.Fresh();
		Screens.Particles(Cheers);
		Screens.Sounds("button_sound", "compl_sound");
		// Plays both sounds and starts all eight cheers.
		SolbeRel.compl_sound_particle();
		Assert.True(Scenes.Playing("button_sound") && Scenes.Playing("compl_sound") && Cheers.All(Scenes.Emitting));

		tk2dButton button = Screens.Tk("button", null, "");
		// Finds the button by its name and enables its tk2dButton.
		SolbeRel.enable_button("button");
		Assert.True(button.enabled);

		Transform child = Screens.Obj("child").transform, parent = Screens.Obj("parent").transform;
		child.position = new Vector3(1, 2, 0);
		parent.position = new Vector3(5, 5, 0);
		// The child keeps its world position when reparented and then follows the parent: moving
		// the parent by 1 in x moves the child from (1, 2, 0) to (2, 2, 0).
		SolbeRel.change_Parent("child", "parent");
		Assert.Same(parent, child.parent);
		Assert.Equal(new Vector3(1, 2, 0), child.position);
		parent.position = new Vector3(6, 5, 0);
		Assert.Equal(new Vector3(2, 2, 0), child.position);
	}
}
