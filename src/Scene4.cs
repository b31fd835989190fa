/*
 * Shows a screen that starts two coroutines blinking light1 and light2 in opposite phase, swings
 * objects "1", "2" and "3" back and forth, and loads scene 5, 6 or 7 from the button handlers.
 */
using UnityEngine;
using System.Collections;

public class Scene4 : MonoBehaviour {
	public GameObject light1;
	public GameObject light2;
	// Use this for initialization
	void Start () {
		// Both coroutines start together, so light1 is on from 0.5 to 1.0 seconds while light2 is
		// off, and then the pattern reverses. The result is a steady one-second alternation.
		StartCoroutine ("onlight1");
		StartCoroutine ("onlight2");
		iTween.RotateTo (GameObject.Find ("1"), iTween.Hash ("z", 20f, "time", 1f, "islocal", true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		iTween.RotateTo (GameObject.Find ("2"), iTween.Hash ("z", 20f, "time", 1f, "islocal", true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));
		iTween.RotateTo (GameObject.Find ("3"), iTween.Hash ("z", 20f, "time", 1f, "islocal", true,"easetype", iTween.EaseType.linear,"looptype", iTween.LoopType.pingPong));

	}
	IEnumerator onlight1()
	{
		yield return new WaitForSeconds (0.5f);  
		light1.SetActive (true);
		yield return new WaitForSeconds (0.5f);
		light1.SetActive (false);
		// Restarting itself by name makes the blink endless, and StopCoroutine("onlight1") can end
		// it.
		StartCoroutine ("onlight1");
	}
	IEnumerator onlight2()
	{
		yield return new WaitForSeconds (0.5f);  
		light2.SetActive (false);
		yield return new WaitForSeconds (0.5f);
		light2.SetActive (true);
		StartCoroutine ("onlight2");
	}
	public void onbtn1(){
		// Build index 5 in the project's build settings. onbtn2 and onbtn3 load indexes 6 and 7.
		Application.LoadLevel (5);
	}
	public void onbtn2(){
		Application.LoadLevel (6);
	}
	public void onbtn3(){
		Application.LoadLevel (7);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
