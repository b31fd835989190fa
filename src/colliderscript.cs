/*
 * Counts trigger hits to advance the shampoo and bubble stages. Each hit on a tagged object shows
 * its sprite and turns off its collider, so every object counts once, and it increments
 * GameManager.ct for shampoo drops or ct1 for bubbles. When a count reaches its total, the handler
 * ends the stage and moves the next tools in.
 */
using UnityEngine;
using System.Collections;
using solberel_namespace;

public class colliderscript : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	/// <summary>
	/// Unity runs an IEnumerator OnTriggerEnter as a coroutine, which allows the 0.5 second waits
	/// inside it.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider other){
		
		Debug.Log ("OnTriggerEnter");
		if (other.gameObject.transform.tag == "shampoodrop") {
			other.gameObject.GetComponent <SpriteRenderer>().enabled = true ;
			other.gameObject.GetComponent <BoxCollider>().enabled = false ;
			GameObject.Find("dropsound").GetComponent <AudioSource>().Play();
			GameManager.Instance.ct += 1;
			// 13 matches the drops shampoo_drop (0) to (12). Because the test uses ==, the stage
			// ends only once, and the count must start at 0, as Scene3.Start sets it.
			if(GameManager.Instance.ct == 13){
			GameObject.Find("part").GetComponent <ParticleSystem>().Stop();
					GameObject.Find("dropsound").GetComponent <AudioSource>().Stop();
					Destroy (GameObject.Find ("shampoo").GetComponent <Drag>());
					iTween.MoveTo (GameObject.Find ("shampoo"), iTween.Hash ("x", -5.4f,"time", 0.5f, "islocal", true,"easetype", iTween.EaseType.linear));
					iTween.MoveTo (GameObject.Find ("showertable1"), iTween.Hash ("x", -2.72,"time", 0.5f, "islocal", true,"easetype", iTween.EaseType.linear));
					GameObject.Find ("showertable1").GetComponent <tk2dButton>().enabled = true;
					yield return new WaitForSeconds(0.5f);
					// i runs from 0 to 11, enabling the 12 colliders bubles (0) to (11) after the
					// shampoo has left. That total is why the bubble stage ends when ct1 equals
					// 12.
					for(int i =0;i <= 11 ; i ++){

					GameObject.Find("bubles ("+i+")").GetComponent <BoxCollider>().enabled = true ;
					}
					iTween.ScaleTo (GameObject.Find ("showertable1"), iTween.Hash ("x", 1.2, "y", 1.2, "time", 1f,"easetype", iTween.EaseType.easeOutBounce,"looptype",iTween.LoopType.pingPong));
				}
		}
		if (other.gameObject.transform.tag == "bubble") {

			other.gameObject.GetComponent <SpriteRenderer>().enabled = true ;
			other.gameObject.GetComponent <BoxCollider>().enabled = false ;
			// Every bubble hit hides all 13 drop sprites again. This repeats harmlessly after the
			// first hit.
			for(int i=0;i <= 12 ;i++){
			GameObject.Find("shampoo_drop ("+i+")").GetComponent <SpriteRenderer>().enabled = false ;
			}
			GameManager.Instance.ct1 += 1;
			if(GameManager.Instance.ct1 == 12){
				GameObject.Find("showerpart").GetComponent<ParticleSystem>().Stop();
				Destroy (GameObject.Find ("shower4").GetComponent <Drag>());
				iTween.MoveTo (GameObject.Find ("shower4"), iTween.Hash ("x", -5.4f,"time", 0.5f, "islocal", true,"easetype", iTween.EaseType.linear));
				yield return new WaitForSeconds (0.5f);
					iTween.MoveTo (GameObject.Find ("towel"), iTween.Hash ("x", -1.84f,"time", 0.5f, "islocal", true,"easetype", iTween.EaseType.linear));
				// After the towel moves in, the same 12 bubble colliders are turned back on.
				for(int i=0;i <= 11 ;i++){
					
					GameObject.Find("bubles ("+i+")").GetComponent <BoxCollider>().enabled = true ;
				}
				
			}
			
			
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
