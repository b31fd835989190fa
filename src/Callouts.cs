/*
 * Slides the object named "Callouts" to local y 1, then on to local y 4.5, each move taking 2.5
 * seconds at a linear pace.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using solberel_namespace;

public class Callouts : MonoBehaviour {
	// Use this for initialization
	void Start () {
		StartCoroutine (startaction ());
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	IEnumerator startaction()
	{
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo(GameObject.Find("Callouts"),iTween.Hash("y", 1f, "time", 2.5f, "easetype", iTween.EaseType.linear,"islocal",true));
		// This wait matches the first tween's time, so the second move starts only after the first
		// one ends.
		yield return new WaitForSeconds (2.5f);
		iTween.MoveTo(GameObject.Find("Callouts"),iTween.Hash("y", 4.5f, "time", 2.5f, "easetype", iTween.EaseType.linear,"islocal",true));

	}
}
