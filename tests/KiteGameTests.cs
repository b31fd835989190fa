/*
 * Drives the kite game's menu, selection and competition screens through clicks, messages, key
 * presses and elapsed frames, checking which kites, controls and badges show, what is stored in
 * PlayerPrefs and which scene loads next. The helpers read state by object name: Shown and Lit
 * list the active kites and the enabled controls, and PlayControlsUpToHold clicks through the
 * control sequence so a test can start at Hold. The competition outcomes tie together:
 * IndianThreads picks the winner, and win 1 leads to scene 6 and win 2 to scene 7, both through
 * the loading scene.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class KiteGameTests
{
	/// <summary>
	/// The seven competition controls as the scene names them; each must exist, since Lit looks
	/// every one up and reads its tk2dButton.
	/// </summary>
	static readonly string[] Controls = { "ready", "left", "right", "down", "up", "threads (7)", "Hold" };

	/// <summary>
	/// Names of the active objects only; after a pick, tests expect exactly one kite of a side to
	/// stay active.
	/// </summary>
	static string[] Shown(GameObject[] kites) { return kites.Where(k => k.activeSelf).Select(k => k.name).ToArray(); }
	static string[] Lit() { return Controls.Where(c => GameObject.Find(c).GetComponent<tk2dButton>().enabled).ToArray(); }
	static bool Enabled(string button) { return GameObject.Find(button).GetComponent<tk2dButton>().enabled; }

	// Clicks the controls in the order the screen lights them, each alone lit in its turn, up to Hold.
	static void PlayControlsUpToHold()
	{
		// left comes twice because the screen lights it again after up; the expected order is
		// exactly this list.
		foreach (string control in new[] { "ready", "left", "right", "down", "up", "left", "threads (7)" })
		{
			Program.WaitFor(() => Lit().Length > 0);
			// Exactly one control is lit at each turn, so a second lit control fails here rather
			// than later.
			Assert.Equal(new[] { control }, Lit());
			Program.Click(control);
			// Waiting for the clicked control to go dark keeps the next turn's wait from passing
			// on the control just clicked.
			Program.WaitFor(() => !Enabled(control));
		}
		Program.WaitFor(() => Lit().Length > 0);
		Assert.Equal(new[] { "Hold" }, Lit());
	}

	// Held for several frames.
	static void PressEscape()
	{
		Input.SetKey(KeyCode.Escape, true);
		Scenes.Run(0.5f);
		Input.SetKey(KeyCode.Escape, false);
		Scenes.Run(0);
	}

	[Fact]
	public void MainMenuShowsTheBannerAndMapsItsButtons()
	{
		Scenes.Fresh();
		Main main = Screens.Menu();
		Assert.Contains("Banner ad at TOP", Scenes.Console(() => Scenes.Run(0)));
		// All eight cheer particle systems, c_1 to c_8, run on the menu.
		Assert.All(Enumerable.Range(1, 8), i => Assert.True(Scenes.Emitting("c_" + i)));

		// Three buttons pressed in one frame load nothing, so the scene stays Test, and between
		// them they print exactly two Open URL lines: an app page first, then a store search.
		string opened = Scenes.Console(() => { main.play(2); main.play(3); main.play(4); Scenes.Run(0); });
		Assert.Equal("Test", Scenes.Active.name);
		string[] urls = opened.Split('\n').Where(l => l.StartsWith("Open URL: ")).ToArray();
		Assert.Equal(2, urls.Length);
		Assert.Contains("/store/apps/details?id=", urls[0]);
		Assert.Contains("/store/search?q=", urls[1]);

		main.play(1);
		Scenes.Run(0);
		// play(1) leads to build index 1 after a single frame.
		Assert.Equal(1, Scenes.Active.buildIndex);
	}

	[Fact]
	public void SelectionStoresBothPicksAndNextComesOnceBothSidesConfirm()
	{
		Scenes.Fresh();
		KitesSelection selection = Screens.Selection();
		Scenes.Run(0);
		Program.Click("Indian grid 4");
		Program.Click("Pakistani grid 7");
		// A pick shows only that kite of its side and stores its number under the side's
		// PlayerPrefs key.
		Assert.Equal(new[] { "Indian kite 4" }, Shown(selection.IndianKites));
		Assert.Equal(new[] { "Pakistani kite 7" }, Shown(selection.PakistanKites));
		Assert.Equal(4, PlayerPrefs.GetInt("IndianKites"));
		Assert.Equal(7, PlayerPrefs.GetInt("PakistanKites"));

		Scenes.Run(0.1f);
		Program.Click("btnindian");
		Scenes.Run(3);
		Assert.False(Enabled("btnindian"));
		// With only one side confirmed the next button stays at x -10; once both sides confirm it
		// sits at -3.66, to two decimal places.
		Assert.Equal(-10f, GameObject.Find("nextBtn").transform.localPosition.x);

		Program.Click("btnpakistani");
		Scenes.Run(3);
		Assert.False(Enabled("btnpakistani"));
		Assert.Equal(-3.66f, GameObject.Find("nextBtn").transform.localPosition.x, 2);

		Program.Click("nextBtn");
		// next goes through the loading scene, which is handed build index 5.
		Scenes.AssertLoads(5);
	}

	[Fact]
	public void PickAfterConfirmingWithdrawsThatSidesConfirmation()
	{
		Scenes.Fresh();
		KitesSelection selection = Screens.Selection();
		Program.Click("Indian grid 1");
		Program.Click("Pakistani grid 1");
		Scenes.Run(0.1f);
		Program.Click("btnindian");
		Scenes.Run(0.5f);
		Assert.False(Enabled("btnindian"));

		Program.Click("Indian grid 2");
		Scenes.Run(0.1f);
		// A new pick on a confirmed side lights its confirm button again and withdraws that
		// confirmation, so Pakistan's confirmation alone leaves next at -10.
		Assert.True(Enabled("btnindian"));
		Assert.Equal(new[] { "Indian kite 2" }, Shown(selection.IndianKites));
		Program.Click("btnpakistani");
		Scenes.Run(3);
		Assert.Equal(-10f, GameObject.Find("nextBtn").transform.localPosition.x);

		Program.Click("btnindian");
		Scenes.Run(3);
		Assert.Equal(-3.66f, GameObject.Find("nextBtn").transform.localPosition.x, 2);
	}

	[Theory]
	[InlineData(2, "Indiacallout", "Pakistancallout", "indiawins", 7)]
	[InlineData(1, "Pakistancallout", "Indiacallout", "pakistanwins", 6)]
	public void CompetitionPlaysOutToTheWinnersScene(int thread, string callout, string otherCallout, string winSound, int winnersScene)
	{
		Scenes.Fresh();
		PlayerPrefs.SetInt("IndianKites", 10);
		PlayerPrefs.SetInt("PakistanKites", 2);
		PlayerPrefs.SetInt("IndianThreads", thread);
		Competition competition = Screens.Competition();
		Scenes.Run(0);
		Assert.Equal(new[] { "Indian kite 10" }, Shown(competition.IndianKites));
		Assert.Equal(new[] { "Pakistani kite 2" }, Shown(competition.PakistanKites));

		PlayControlsUpToHold();
		Program.Click("Hold");
		// The winner's callout slides down to 1.05 or lower while the other callout stays at its
		// starting height of 4.5.
		Program.WaitFor(() => GameObject.Find(callout).transform.localPosition.y <= 1.05f);
		Program.WaitFor(() => Scenes.Playing(winSound));
		Assert.Equal(4.5f, GameObject.Find(otherCallout).transform.localPosition.y);
		Program.WaitFor(() => Scenes.Active.name == "LoadingScene");
		// Thread 2 gives win 2 and scene 7, thread 1 gives win 1 and scene 6, as the theory's rows
		// pair them.
		Assert.Equal(winnersScene, LoadingScene.SceneNumber);
	}

	[Fact]
	public void CompetitionNextButtonGoesToTheWinnersScene()
	{
		Scenes.Fresh();
		Competition competition = Screens.Competition();
		GameManager.Instance.win = 2;
		competition.next_Btn();
		Scenes.AssertLoads(7);
	}

	[Fact]
	public void StoredIndianThreadDecidesTheWinnerOverTheDraw()
	{
		// Rounds 0 to 11 give threads 1 to 6 twice over; odd threads must give win 1 and even
		// threads win 2 every time, for example round 7 gives thread 2 and so win 2.
		for (int round = 0; round < 12; round++)
		{
			int thread = round % 6 + 1;
			Scenes.Fresh();
			PlayerPrefs.SetInt("IndianThreads", thread);
			Competition competition = Screens.Competition();
			Scenes.Run(0);
			Assert.Equal(thread % 2 == 1 ? 1 : 2, GameManager.Instance.win);
			Assert.Equal(new[] { "Indian thread " + thread }, Shown(competition.Indian_Threads));
		}
	}

	[Theory]
	[InlineData(3, "Indian badge 3", "Pakistani badge 3")]
	[InlineData(8, "Indian badge 8", "Pakistani badge 1")]
	[InlineData(16, "Indian badge 16", "Pakistani badge 2")]
	public void BadgesFromEightOnShowThePakistaniBadgesFromTheStartAgain(int badge, string indian, string pakistani)
	{
		Scenes.Fresh();
		PlayerPrefs.SetInt("IndianBadges", badge);
		Competition competition = Screens.Competition();
		Scenes.Run(0);
		// Pakistani badges follow the Indian number below 8 and begin again from the start at 8:
		// badge 3 shows Pakistani 3, 8 shows 1 and 16 shows 2.
		Assert.Equal(new[] { indian }, Shown(competition.Indian_Badges));
		Assert.Equal(new[] { pakistani }, Shown(competition.Paki_Badges));
	}

	[Fact]
	public void ControlsActOnTheirFirstClickOnlyAndLeftOnItsFirstTwo()
	{
		Scenes.Fresh();
		PlayerPrefs.SetInt("IndianThreads", 1);
		Competition competition = Screens.Competition();
		PlayControlsUpToHold();
		// Clicking ready again and sending every other control's handler directly, after each has
		// acted, must change nothing: only Hold stays lit.
		Program.Click("ready");
		foreach (string handler in new[] { "Right_Btn", "Down_Btn", "Up_Btn", "Left_Btn", "Charhi_Btn" })
		{
			competition.gameObject.SendMessage(handler);
		}
		Scenes.Run(3);
		Assert.Equal(new[] { "Hold" }, Lit());

		competition.Hold_Btn();
		Scenes.Run(2);
		competition.Hold_Btn();
		Scenes.Run(2);
		// Stopping ps after both Hold calls and running on shows that neither call leaves anything
		// that starts it again.
		GameObject.Find("ps").GetComponent<AudioSource>().Stop();
		Scenes.Run(3);
		Assert.False(Scenes.Playing("ps"));
	}

	[Fact]
	public void ThreadTouchingTheColliderSetsOffTheEffectsOnce()
	{
		Scenes.Fresh();
		Screens.Sounds("ps");
		Screens.Particles("Spiral", "Spiral (1)", "Spiral (2)");
		GameObject target = Screens.Make<CompetitionSceneCollider>("collider").gameObject;
		Scenes.Touch(target, Screens.Make<BoxCollider>("kite"));
		Assert.False(Scenes.Playing("ps"));
		Assert.False(Scenes.Emitting("Spiral"));

		BoxCollider thread = Screens.Make<BoxCollider>("threads (3)p");
		// A thread contact plays ps and starts all three spirals, where the plain kite collider
		// set off neither.
		Scenes.Touch(target, thread);
		Assert.True(Scenes.Playing("ps"));
		Assert.True(Scenes.Emitting("Spiral") && Scenes.Emitting("Spiral (1)") && Scenes.Emitting("Spiral (2)"));

		GameObject.Find("ps").GetComponent<AudioSource>().Stop();
		// A second contact by the same thread does not play ps again once it has been stopped.
		Scenes.Touch(target, thread);
		Assert.False(Scenes.Playing("ps"));
	}

	[Fact]
	public void CalloutsSlideDownAndBackUp()
	{
		Scenes.Fresh();
		Transform callouts = Screens.Make<Callouts>("Callouts").transform;
		callouts.localPosition = new Vector3(0, 4.5f, 0);
		float lowest = 4.5f;
		for (int i = 0; i < 60; i++)
		{
			Scenes.Run(0.1f);
			lowest = System.Math.Min(lowest, callouts.localPosition.y);
		}
		// Over six seconds in 0.1 s steps the callouts reach a low point between 0.99 and 1.05 and
		// end back at 4.5.
		Assert.InRange(lowest, 0.99f, 1.05f);
		Assert.Equal(4.5f, callouts.localPosition.y, 3);
	}

	[Theory]
	[InlineData("selection", "Main")]
	[InlineData("competition", "SelectionKitesScenes")]
	[InlineData("back button", "Decoration")]
	public void EscapeGoesBack(string screen, string scene)
	{
		Scenes.Fresh();
		if (screen == "selection") Screens.Selection();
		if (screen == "competition") Screens.Competition();
		if (screen == "back button") Screens.Make<BackButton>("back").goToScene = "Decoration";
		Scenes.Run(0.5f);
		// Nothing loads before Escape is pressed.
		Assert.Equal("Test", Scenes.Active.name);
		// The scene gone back to has a back button of its own: one press goes back one step.
		System.Action<Scene, LoadSceneMode> backAgain = (loaded, mode) => Screens.Make<BackButton>("back").goToScene = "Main";
		SceneManager.sceneLoaded += backAgain;
		// The finally removes the handler so scenes loaded by later tests get no extra back
		// button.
		try { PressEscape(); } finally { SceneManager.sceneLoaded -= backAgain; }
		Assert.Equal(scene, Scenes.Active.name);
	}
}
