/*
 * Starts sound when the primary mouse button goes down and stops it on release.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour {

	public AudioSource sound;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			sound.Play ();
		}


		 else if (Input.GetMouseButtonUp (0)) {
			sound.Stop ();
		}


	}
}
