/*
 * Runs a scene where buttons pick sprites for a set of named scene objects. Each picker method
 * plays a sound and may stop early in the scene named "Decoration" when the chosen item's object
 * still has a RewardedButton component. Otherwise it calls SolbeRel.play_particle for "c_1" to
 * "c_8" and copies the chosen UI Image sprite onto one or more SpriteRenderers. The onbutton
 * methods switch which of four grid objects is active, and a coroutine that restarts itself blinks
 * the eye object. Every target is looked up by name with GameObject.Find, so renaming a scene
 * object breaks the matching call.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using solberel_namespace;

public class Decoration : MonoBehaviour {
	/// <summary>
	/// Turned off and back on every half second by oneye.
	/// </summary>
	public GameObject eye;
	/// <summary>
	/// Each onbutton method leaves exactly one of the four grid fields active. All four must be
	/// assigned in the inspector, or SetActive fails on the missing one.
	/// </summary>
	public GameObject grid;
	public GameObject grid1;
	public GameObject grid2;
	public GameObject grid3;

	void Start () {
		for (int i = 1; i <= 8; i++) {
			SolbeRel.play_particle ("c_" + i);
		}
		// Started by name, so it can be stopped with StopCoroutine("oneye").
		StartCoroutine ("oneye");
	}
	IEnumerator oneye()
	{
		yield return new WaitForSeconds (0.5f);
		eye.SetActive (false);
		yield return new WaitForSeconds (0.5f);
		eye.SetActive (true);
		// Each pass starts a fresh copy instead of looping in place. This gives a one-second
		// off/on cycle that lasts until the object is disabled or destroyed.
		StartCoroutine ("oneye");
	}
	/// <summary>
	/// onbutton1 shows grid, onbutton2 shows grid2, onbutton3 shows grid1 and onbutton4 shows
	/// grid3. Each one also plays its own named AudioSource.
	/// </summary>
	public void onbutton4()
	{
		GameObject.Find ("Splendid").GetComponent<AudioSource> ().Play ();
		for (int i = 1; i <= 8; i++) {
			SolbeRel.play_particle ("c_" + i);
		}
		grid3.SetActive (true);
		grid1.SetActive (false);
		grid2.SetActive (false);
		grid.SetActive(false);
	}
	public void onbutton1()
	{
		GameObject.Find ("Outstanding").GetComponent<AudioSource> ().Play ();
		for (int i = 1; i <= 8; i++) {
			SolbeRel.play_particle ("c_" + i);
		}
		grid3.SetActive (false);
		grid1.SetActive (false);
		grid2.SetActive (false);
		grid.SetActive(true);
	}
	public void onbutton2()
	{
		GameObject.Find ("Great").GetComponent<AudioSource> ().Play ();
		for (int i = 1; i <= 8; i++) {
			SolbeRel.play_particle ("c_" + i);
		}
		grid3.SetActive (false);
		grid1.SetActive (false);
		grid2.SetActive (true);
		grid.SetActive(false);
	}
	public void onbutton3()
	{
		GameObject.Find ("Fantastic").GetComponent<AudioSource> ().Play ();
		for (int i = 1; i <= 8; i++) {
			SolbeRel.play_particle ("c_" + i);
		}
		grid3.SetActive (false);
		grid1.SetActive (true);
		grid2.SetActive (false);
		grid.SetActive(false);
	}
	/// <summary>
	/// btn selects the "decor"+btn image. For example, btn 3 copies decor3's sprite onto GameObject
	/// and onto GameObject5 through GameObject9.
	/// </summary>
	public void ongrid(int btn)
	{
		// The sound plays before the check, so a click that is turned away is still heard.
		GameObject.Find ("particlesound").GetComponent<AudioSource> ().Play ();
		// btn 1 is never checked. Unity's Object-to-bool conversion makes the last test true only
		// when the component exists. The && order means Find is only run in the Decoration scene
		// and only for btn above 1.
		if (SceneManager.GetActiveScene().name=="Decoration" && btn > 1 && GameObject.Find ("decor" + btn).GetComponent<RewardedButton> ()) {
			return;
		}

		for (int i = 1; i <= 8; i++) {
			SolbeRel.play_particle ("c_" + i);
		}
		GameObject.Find ("GameObject").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("decor" + btn).GetComponent<Image> ().sprite;
		GameObject.Find ("GameObject5").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("decor" + btn).GetComponent<Image> ().sprite;
		GameObject.Find ("GameObject6").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("decor" + btn).GetComponent<Image> ().sprite;
		GameObject.Find ("GameObject7").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("decor" + btn).GetComponent<Image> ().sprite;
		GameObject.Find ("GameObject8").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("decor" + btn).GetComponent<Image> ().sprite;
		GameObject.Find ("GameObject9").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("decor" + btn).GetComponent<Image> ().sprite;

	}
	/// <summary>
	/// Follows the same pattern for necklace1 to necklace5 onto GameObject1. Any btn outside 1 to 5
	/// still plays the sound and particles but changes no sprite.
	/// </summary>
	public void ongrid1(int btn)
	{
		GameObject.Find ("particlesound").GetComponent<AudioSource> ().Play ();
		if (btn > 1) {
			if (SceneManager.GetActiveScene().name=="Decoration" && GameObject.Find ("necklace" + btn).GetComponent<RewardedButton> ()) {
				return;
			}
		}



		for (int i = 1; i <= 8; i++) {
			SolbeRel.play_particle ("c_" + i);
		}
		switch (btn) {
		case 1:			
			GameObject.Find ("GameObject1").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("necklace1").GetComponent<Image> ().sprite;
			break;
		case 2:
			GameObject.Find ("GameObject1").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("necklace2").GetComponent<Image> ().sprite;
			break;
		case 3:
			GameObject.Find ("GameObject1").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("necklace3").GetComponent<Image> ().sprite;
			break;
		case 4:
			GameObject.Find ("GameObject1").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("necklace4").GetComponent<Image> ().sprite;
			break;
		case 5:
			GameObject.Find ("GameObject1").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("necklace5").GetComponent<Image> ().sprite;
			break;

		}

	}
	/// <summary>
	/// Button numbers are one higher than the lens names. btn 1 uses lens0, btn 4 uses lens3 and
	/// btn 6 uses lens5, and the chosen sprite goes onto both GameObject2 and GameObject3.
	/// </summary>
	public void ongrid3(int btn)
	{
		GameObject.Find ("particlesound").GetComponent<AudioSource> ().Play ();
		// Only btn 3 and above are checked, against lens(btn-1), so lens0 and lens1 are never
		// turned away.
		if (btn > 2) {
			if (SceneManager.GetActiveScene().name=="Decoration" && GameObject.Find ("lens" + (btn - 1)).GetComponent<RewardedButton> ()) {
				return;
			}
		}

		for (int i = 1; i <= 8; i++) {
			SolbeRel.play_particle ("c_" + i);
		}
		switch (btn) {
		case 1:			
			GameObject.Find ("GameObject2").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("lens0").GetComponent<Image> ().sprite;
			GameObject.Find ("GameObject3").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("lens0").GetComponent<Image> ().sprite;
			break;
		case 2:
			GameObject.Find ("GameObject2").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("lens1").GetComponent<Image> ().sprite;
			GameObject.Find ("GameObject3").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("lens1").GetComponent<Image> ().sprite;
			break;
		case 3:
			GameObject.Find ("GameObject2").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("lens2").GetComponent<Image> ().sprite;
			GameObject.Find ("GameObject3").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("lens2").GetComponent<Image> ().sprite;
			break;
		case 4:
			GameObject.Find ("GameObject2").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("lens3").GetComponent<Image> ().sprite;
			GameObject.Find ("GameObject3").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("lens3").GetComponent<Image> ().sprite;
			break;
		case 5:
			GameObject.Find ("GameObject2").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("lens4").GetComponent<Image> ().sprite;
			GameObject.Find ("GameObject3").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("lens4").GetComponent<Image> ().sprite;
			break;
		case 6:
			GameObject.Find ("GameObject2").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("lens5").GetComponent<Image> ().sprite;
			GameObject.Find ("GameObject3").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("lens5").GetComponent<Image> ().sprite;
			break;

		}

	}
	/// <summary>
	/// Follows the same pattern as ongrid1 for crown1 to crown5 onto GameObject4. A btn outside 1
	/// to 5 changes no sprite.
	/// </summary>
	public void ongrid2(int btn)
	{
		GameObject.Find ("particlesound").GetComponent<AudioSource> ().Play ();
		if (btn > 1) {
			if (SceneManager.GetActiveScene().name=="Decoration" && GameObject.Find ("crown" + btn).GetComponent<RewardedButton> ()) {
				return;
			}
		}

		for (int i = 1; i <= 8; i++) {
			SolbeRel.play_particle ("c_" + i);
		}
		switch (btn) {
		case 1:			
			GameObject.Find ("GameObject4").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("crown1").GetComponent<Image> ().sprite;
			break;
		case 2:
			GameObject.Find ("GameObject4").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("crown2").GetComponent<Image> ().sprite;
			break;
		case 3:
			GameObject.Find ("GameObject4").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("crown3").GetComponent<Image> ().sprite;
			break;
		case 4:
			GameObject.Find ("GameObject4").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("crown4").GetComponent<Image> ().sprite;
			break;
		case 5:
			GameObject.Find ("GameObject4").GetComponent<SpriteRenderer>().sprite = GameObject.Find ("crown5").GetComponent<Image> ().sprite;
			break;

		}

	}

	public void play()
	{
		// Set before the load call, so the value is already stored when the LoadingScene scene
		// starts.
		LoadingScene.SceneNumber = 4;
		SceneManager.LoadScene ("LoadingScene");

	}
	// Update is called once per frame
	void Update () {
		
	}
}
