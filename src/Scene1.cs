/*
 * Blinks two eye objects in opposite phase on a one-second cycle, with each coroutine restarting
 * itself. oncharacter1 loads build index 2 and oncharacter2 loads build index 3.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Scene1 : MonoBehaviour {

	public GameObject eye1;
	public GameObject eye2;


	// Use this for initialization
	void Start () {
		StartCoroutine ("oneye1");
		StartCoroutine ("oneye2");

	}

	IEnumerator oneye1(){
		yield return new WaitForSeconds (0.5f);
		eye1.SetActive (true);
		yield return new WaitForSeconds (0.5f);
		eye1.SetActive (false);
		StartCoroutine ("oneye1");
	}
	/// <summary>
	/// eye2 switches off as eye1 switches on.
	/// </summary>
	IEnumerator oneye2(){
		yield return new WaitForSeconds (0.5f);
		eye2.SetActive (false);
		yield return new WaitForSeconds (0.5f);
		eye2.SetActive (true);
		StartCoroutine ("oneye2");
	}

	public void oncharacter1(){
		Application.LoadLevel (2);
	}

	public void oncharacter2(){
		Application.LoadLevel (3);
	}

	// Update is called once per frame
	void Update () {
		
	}
}
