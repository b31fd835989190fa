/*
 * Runs a single-screen sequence of tap steps, each advertised by a pulsing scale tween and gated
 * by enabling one tk2dButton at a time. The shared GameManager.Instance flags start_ani1 to
 * start_ani4 link a tapped step to Update. A button handler or coroutine sets a flag, then Update
 * fades the alpha of "mask" or "soap1" every frame until it hits 1 or 0. At that point Update
 * clears the flag, tidies up and unlocks the next button. The order is mask, cucumber, shower,
 * soaptable, showertable, then shampoo, with play moving on to the loading scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using solberel_namespace;

public class Scene2 : MonoBehaviour {

	/// <summary>
	/// Blinking object, toggled on and off by oneye; it must be assigned in the inspector or the
	/// coroutine throws on its first toggle.
	/// </summary>
	public GameObject eye;
	// Use this for initialization
	void Start () {
		// Calls TeldetixAli.ShowAddBanner with the BottomCenter position each time this scene
		// starts.
		TeldetixAli.ShowAddBanner (TeldetixAli.TeldetixAdPostion.BottomCenter);
		// Clears the GameManager.Instance counters ct, ct1 and ct2 on entry, so values left over
		// from an earlier pass do not carry into this scene.
		GameManager.Instance.ct = 0;
		GameManager.Instance.ct1 = 0;
		GameManager.Instance.ct2 = 0;
		// Coroutines here are started by string name, so renaming oneye or any of the visible*
		// methods stops them from running without a compile error.
		StartCoroutine ("oneye");
		// A ping-pong loop between the current scale and 1.2 marks maskcream as the first tappable
		// step; onmask later tweens it back to scale 1.
		iTween.ScaleTo (GameObject.Find ("maskcream"), iTween.Hash ("x", 1.2, "y", 1.2, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.pingPong));
	}
	/// <summary>
	/// Shows eye for 0.5 s, hides it for 0.5 s, then starts itself again, so the blink repeats once
	/// per second for as long as this object is alive.
	/// </summary>
	IEnumerator oneye()
	{
		yield return new WaitForSeconds (0.5f);
		eye.SetActive (true);
		yield return new WaitForSeconds (0.5f);
		eye.SetActive (false);
		StartCoroutine ("oneye");
	}
	/// <summary>
	/// First step. It plays the sounds and particles c_1 to c_8, locks maskcream and slides lid.
	/// After 0.5 s it sets start_ani3 and starts the brush Animator, and Update then fades mask in.
	/// </summary>
	IEnumerator onmask()
	{
		GameObject.Find ("particlesound").GetComponent <AudioSource> ().Play ();
		GameObject.Find ("Splendid").GetComponent <AudioSource> ().Play ();
		// The same loop in every handler fires eight particle effects named c_1 through c_8.
		for (int i = 1; i <= 8; ++i) 
		{ 
			SolbeRel.play_particle ("c_" + i); 
		}
		// The button is disabled before the effects finish so a second tap cannot restart the
		// step.
		GameObject.Find ("maskcream").GetComponent <tk2dButton>().enabled = false;
		iTween.ScaleTo (GameObject.Find ("maskcream"), iTween.Hash ("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("lid"), iTween.Hash ("x", 1.06f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (.5f);
		GameManager.Instance.start_ani3 = true;
		GameObject.Find ("brush").GetComponent <Animator> ().enabled = true;
	}
	/// <summary>
	/// Second step, unlocked when the start_ani3 fade finishes. It shows cucumberface after 0.5 s,
	/// and after another 0.5 s it pulses the shower and enables its button.
	/// </summary>
	IEnumerator oncucumber()
	{
		GameObject.Find ("particlesound").GetComponent <AudioSource> ().Play ();
		GameObject.Find ("Fantastic").GetComponent <AudioSource> ().Play ();
		for (int i = 1; i <= 8; ++i) 
		{ 
			SolbeRel.play_particle ("c_" + i); 
		}
		GameObject.Find ("cucumber").GetComponent <tk2dButton>().enabled = false;
		iTween.ScaleTo (GameObject.Find ("cucumber"), iTween.Hash ("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (.5f);
		GameObject.Find ("cucumberface").GetComponent <SpriteRenderer>().enabled = true;
		yield return new WaitForSeconds (.5f);
		iTween.ScaleTo (GameObject.Find ("shower"), iTween.Hash ("x", 1.2, "y", 1.2, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.pingPong));
		GameObject.Find ("shower").GetComponent <tk2dButton>().enabled = true;
	}
	/// <summary>
	/// Third step. It slides shower2 into place and moves the shower button aside, then starts
	/// visibleshower, whose flag makes Update fade mask back out.
	/// </summary>
	public void onshower()
	{
		GameObject.Find ("particlesound").GetComponent <AudioSource> ().Play ();
		GameObject.Find ("Great").GetComponent <AudioSource> ().Play ();
		for (int i = 1; i <= 8; ++i) 
		{ 
			SolbeRel.play_particle ("c_" + i); 
		}
		GameObject.Find ("shower").GetComponent <tk2dButton>().enabled = false;
		iTween.ScaleTo (GameObject.Find ("shower"), iTween.Hash ("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("shower2"), iTween.Hash ("x", -2.72f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("shower"), iTween.Hash ("x", -5.4f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		StartCoroutine ("visibleshower");
	}
	/// <summary>
	/// The 0.1 s delay lets the slide tweens begin before Update starts the fade-out and dropsound
	/// plays.
	/// </summary>
	IEnumerator visibleshower()
	{
		yield return new WaitForSeconds (.1f);
		GameManager.Instance.start_ani1 = true;
		GameObject.Find ("dropsound").GetComponent <AudioSource> ().Play ();
	}
	/// <summary>
	/// Fourth step. It starts the soap Animator, and after 0.1 s visiblesoap sets start_ani2 so
	/// Update fades soap1 in.
	/// </summary>
	public void onsoap()
	{
		GameObject.Find ("particlesound").GetComponent <AudioSource> ().Play ();
		GameObject.Find ("Outstanding").GetComponent <AudioSource> ().Play ();
		for (int i = 1; i <= 8; ++i) 
		{ 
			SolbeRel.play_particle ("c_" + i); 
		}
		GameObject.Find ("soaptable").GetComponent <tk2dButton>().enabled = false;
		iTween.ScaleTo (GameObject.Find ("soaptable"), iTween.Hash ("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("soap").GetComponent <Animator>().enabled = true;
		StartCoroutine ("visiblesoap");
	}
	IEnumerator visiblesoap()
	{
		yield return new WaitForSeconds (.1f);
		GameManager.Instance.start_ani2 = true;
		GameObject.Find ("creamsound").GetComponent <AudioSource> ().Play ();
	}
	/// <summary>
	/// Fifth step, unlocked when the start_ani2 fade finishes. It brings shower3 in and moves
	/// showertable aside, then visibleshower1 sets start_ani4 so Update fades soap1 out.
	/// </summary>
	public void onshowertable()
	{
		GameObject.Find ("particlesound").GetComponent <AudioSource> ().Play ();
		for (int i = 1; i <= 8; ++i) 
		{ 
			SolbeRel.play_particle ("c_" + i); 
		}
		GameObject.Find ("showertable").GetComponent <tk2dButton>().enabled = false;
		iTween.ScaleTo (GameObject.Find ("showertable"), iTween.Hash ("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("shower3"), iTween.Hash ("x", -2.72f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("showertable"), iTween.Hash ("x", -5.4f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		StartCoroutine ("visibleshower1");
	}
	IEnumerator visibleshower1()
	{
		yield return new WaitForSeconds (.1f);
		GameManager.Instance.start_ani4 = true;
		GameObject.Find ("dropsound").GetComponent <AudioSource> ().Play ();
	}
	/// <summary>
	/// Sixth step, unlocked when the start_ani4 fade finishes. It adds a Drag component to shampoo
	/// at run time and plays the part particle system.
	/// </summary>
	public void onshampoo()
	{
		GameObject.Find ("Splendid").GetComponent <AudioSource> ().Play ();
		GameObject.Find ("dropsound").GetComponent <AudioSource> ().Play ();
		GameObject.Find ("particlesound").GetComponent <AudioSource> ().Play ();
		for (int i = 1; i <= 8; ++i) 
		{ 
			SolbeRel.play_particle ("c_" + i); 
		}
		GameObject.Find ("shampoo").AddComponent <Drag>();
		// shampoo_lid is reparented to bg before its local move, so the target x 2.88, y -2.97 is
		// measured in bg's space.
		GameObject.Find ("shampoo_lid").transform.parent = GameObject.Find ("bg").transform;
		iTween.ScaleTo (GameObject.Find ("shampoo"), iTween.Hash ("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));
		GameObject.Find ("shampoo").GetComponent <tk2dButton>().enabled = false;
		iTween.MoveTo (GameObject.Find ("shampoo_lid"), iTween.Hash ("x", 2.88f, "y", -2.97,"time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
		GameObject.Find ("part").GetComponent <ParticleSystem>().Play ();
	}
	/// <summary>
	/// Slides shower4 to local x -2.72 and locks its own button.
	/// </summary>
	public void onshowertable1()
	{
		GameObject.Find ("particlesound").GetComponent <AudioSource> ().Play ();
		for (int i = 1; i <= 8; ++i) 
		{ 
			SolbeRel.play_particle ("c_" + i); 
		}
		GameObject.Find ("showertable1").GetComponent <tk2dButton>().enabled = false;
		iTween.ScaleTo (GameObject.Find ("showertable1"), iTween.Hash ("x", 1, "y", 1, "time", 1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("shower4"), iTween.Hash ("x", -2.72f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
	}
	/// <summary>
	/// Stores 2 in LoadingScene.SceneNumber before loading LoadingScene, which is how the scene
	/// number is handed across the scene change.
	/// </summary>
	public void play()
	{ 
		LoadingScene.SceneNumber = 2;
		SceneManager.LoadScene ("LoadingScene");
	}
	/// <summary>
	/// Each active flag changes alpha by 0.001 twice per frame, 0.002 in all. Going from 0 to 1
	/// therefore takes 500 frames, about 8.3 s at 60 fps, and the length depends on frame rate.
	/// Every write builds a new Color(1,1,1,a), so the sprite's RGB is also forced to white.
	/// </summary>
	void Update () {
		// Fade-in of mask started by onmask. At alpha 1 it stops the brush and creamsound, slides
		// brush and lid back, and unlocks cucumber.
		if (GameManager.Instance.start_ani3)
		{
			GameObject.Find ("mask").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("mask").GetComponent <SpriteRenderer>().color.a+.001f); 
			GameObject.Find ("mask").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("mask").GetComponent <SpriteRenderer>().color.a+.001f); 
			// The end test uses >= rather than ==, because repeated 0.001 float steps may
			// overshoot 1 without ever equalling it.
			if (GameObject.Find ("mask").GetComponent <SpriteRenderer>().color.a >= 1)
			{
				if (GameObject.Find ("mask").GetComponent <SpriteRenderer>().color.a >= 1)
				{
					// Clearing the flag first makes this completion block run only once per fade.
					GameManager.Instance.start_ani3 = false;
					GameObject.Find ("brush").GetComponent <Animator> ().enabled = false;
					GameObject.Find ("creamsound").GetComponent <AudioSource> ().Stop ();
					iTween.MoveTo (GameObject.Find ("brush"), iTween.Hash ("x", -4.61f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
					iTween.MoveTo (GameObject.Find ("lid"), iTween.Hash ("x", .02f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
					iTween.ScaleTo (GameObject.Find ("cucumber"), iTween.Hash ("x", 1.2, "y", 1.2, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.pingPong));
					GameObject.Find ("cucumber").GetComponent <tk2dButton>().enabled = true;
				}
			}
		}
		// Fade-out of the same mask sprite, started by the shower step. start_ani1 can only begin
		// after start_ani3 has finished, so the two never run together.
		if (GameManager.Instance.start_ani1)
		{
			GameObject.Find ("mask").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("mask").GetComponent <SpriteRenderer>().color.a-.001f); 
			GameObject.Find ("mask").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("mask").GetComponent <SpriteRenderer>().color.a-.001f); 
			if (GameObject.Find ("mask").GetComponent <SpriteRenderer>().color.a <= 0)
			{
				if (GameObject.Find ("mask").GetComponent <SpriteRenderer>().color.a <= 0)
				{
					GameManager.Instance.start_ani1 = false;
					GameObject.Find ("shower2").GetComponent <Animator> ().enabled = false;
					GameObject.Find ("dropsound").GetComponent <AudioSource> ().Stop ();
					GameObject.Find ("cucumberface").GetComponent <SpriteRenderer>().enabled = false;
					// Removes the Drag component from shower2 and tweens shower2 to local x -6.4.
					Destroy (GameObject.Find ("shower2").GetComponent <Drag>());
					GameObject.Find ("dropsound").GetComponent <AudioSource> ().Stop ();
					iTween.MoveTo (GameObject.Find ("shower2"), iTween.Hash ("x", -6.4f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
					iTween.ScaleTo (GameObject.Find ("soaptable"), iTween.Hash ("x", 1.2, "y", 1.2, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.pingPong));
					GameObject.Find ("soaptable").GetComponent <tk2dButton>().enabled = true;
				}
			}
		}
		// Fade-in of soap1 started by the soap step. At alpha 1 it stops the soap Animator and
		// creamsound, moves soap to x -6.4, and brings in and unlocks showertable.
		if (GameManager.Instance.start_ani2)
		{
			GameObject.Find ("soap1").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("soap1").GetComponent <SpriteRenderer>().color.a+.001f); 
			GameObject.Find ("soap1").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("soap1").GetComponent <SpriteRenderer>().color.a+.001f); 
			if (GameObject.Find ("soap1").GetComponent <SpriteRenderer>().color.a >= 1)
			{
				if (GameObject.Find ("soap1").GetComponent <SpriteRenderer>().color.a >= 1)
				{
					GameManager.Instance.start_ani2 = false;
					GameObject.Find ("soap").GetComponent <Animator> ().enabled = false;
					GameObject.Find ("creamsound").GetComponent <AudioSource> ().Stop ();
					iTween.MoveTo (GameObject.Find ("soap"), iTween.Hash ("x", -6.4f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
					iTween.MoveTo (GameObject.Find ("showertable"), iTween.Hash ("x", -2.72, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
					GameObject.Find ("showertable").GetComponent <tk2dButton>().enabled = true;
					iTween.ScaleTo (GameObject.Find ("showertable"), iTween.Hash ("x", 1.2, "y", 1.2, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.pingPong));
				}
			}
		}
		// Fade-out of soap1 started by the showertable step. At alpha 0 it unlocks shampoo and
		// swaps the visible sprites.
		if (GameManager.Instance.start_ani4)
		{
			GameObject.Find ("soap1").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("soap1").GetComponent <SpriteRenderer>().color.a-.001f); 
			GameObject.Find ("soap1").GetComponent <SpriteRenderer>().color = new Color(1,1,1,GameObject.Find ("soap1").GetComponent <SpriteRenderer>().color.a-.001f); 
			if (GameObject.Find ("soap1").GetComponent <SpriteRenderer>().color.a <= 0)
			{
				if (GameObject.Find ("soap1").GetComponent <SpriteRenderer>().color.a <= 0)
				{
					Debug.Log("ani4");
					GameManager.Instance.start_ani4 = false;
					Destroy (GameObject.Find ("shower3").GetComponent <Drag>());
					GameObject.Find ("dropsound").GetComponent <AudioSource> ().Stop ();
					iTween.MoveTo (GameObject.Find ("shower3"), iTween.Hash ("x", -5.4f, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.linear));
					iTween.ScaleTo (GameObject.Find ("shampoo"), iTween.Hash ("x", 1.2, "y", 1.2, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.pingPong));
					GameObject.Find ("shampoo").GetComponent <tk2dButton>().enabled = true;
					// Hides band and hair and shows hairs3, so the result of this step stays on
					// screen after the fade.
					GameObject.Find ("band").GetComponent <SpriteRenderer> ().enabled = false;
					GameObject.Find ("hair").GetComponent <SpriteRenderer> ().enabled = false;
					GameObject.Find ("hairs3").GetComponent <SpriteRenderer> ().enabled = true;
				}
			}
		}
	}
}
