/*
 * Sets up the menu: it calls TeldetixAli.ShowAddBanner with the TOP position, starts eight
 * particle objects through SolbeRel, and gives the title and buttons looping iTween
 * motion. Three coroutines restart themselves to blink the lights and the eye on a one-second
 * cycle, and play maps button numbers to a scene load or a store page.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using solberel_namespace;

public class Main : MonoBehaviour {

	public GameObject light1;
	public GameObject light2;
	public GameObject eye;
	void Start () {
		TeldetixAli.ShowAddBanner (TeldetixAli.TeldetixAdPostion. TOP);
        // i runs from 1 to 8 inclusive, giving the names c_1 through c_8.
        for (int i = 1; i <= 8;i++){
            SolbeRel.play_particle("c_"+i);
        }
        iTween.MoveTo(GameObject.Find("title"), iTween.Hash("y", 1.1, "time", 1f, "islocal",true,"easetype", iTween.EaseType.linear));
        // The pingPong loop makes the title shrink to 0.7 and bounce back, repeating every second
        // without end.
        iTween.ScaleTo(GameObject.Find("title"), iTween.Hash("x", 0.7, "y", 0.7, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.pingPong));
        iTween.RotateTo(GameObject.Find("rate_us"), iTween.Hash("z", 20f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.RotateTo(GameObject.Find("more-games"), iTween.Hash("z", 20f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
		iTween.RotateBy(GameObject.Find("play_button"), iTween.Hash("z",-45f,"speed",100f,"looptype",iTween.LoopType.loop,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("play_button"), iTween.Hash("x", 1.2, "y", 1.2, "time", 1f, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.pingPong));

		// Each coroutine restarts itself, so the blinking goes on until this object is destroyed
		// or deactivated.
		StartCoroutine ("onlight1");
		StartCoroutine ("onlight2");
		StartCoroutine ("oneye");
	}

	IEnumerator oneye(){
		yield return new WaitForSeconds (0.5f);
		eye.SetActive (true);
		yield return new WaitForSeconds (0.5f);
		eye.SetActive (false);
		StartCoroutine ("oneye");
	}

	IEnumerator onlight1(){
		yield return new WaitForSeconds (0.5f);
		light1.SetActive (true);
		yield return new WaitForSeconds (0.5f);
		light1.SetActive (false);
		StartCoroutine ("onlight1");
	}
	/// <summary>
	/// light2 runs in reverse of light1, going off and then on, so the two lights alternate every
	/// half second.
	/// </summary>
	IEnumerator onlight2(){
		yield return new WaitForSeconds (0.5f);
		light2.SetActive (false);
		yield return new WaitForSeconds (0.5f);
		light2.SetActive (true);
		StartCoroutine ("onlight2");
	}

	/// <summary>
	/// 1 loads build index 1, 2 and 3 open store pages, and any other number does nothing.
	/// </summary>
	public void play(int btn){
        switch (btn)
        {
            case 1:
                Application.LoadLevel(1);
                break;
            case 2:
				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.lorreno.kite.fighting.fun");
                break;
            case 3:
                Application.OpenURL("https://play.google.com/store/search?q=lorreno&c=apps");
                break;
        }


	}

	void Update () {

	}
}
