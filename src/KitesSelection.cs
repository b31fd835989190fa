/*
 * Runs the kite selection screen. A timed intro slides two panels and plays sounds and spiral
 * particles. The player then taps one of ten kites on each side, which shows only that kite,
 * lights the side's glow and unlocks that side's confirm button. The nextButtonindian and
 * nextButtonpaki fields carry each side through stages: 1 means picked, 2 means confirmed, and any
 * other value, such as the default 0, means nothing yet. Update polls both fields every frame, and
 * once both reach 2 the next button slides in; next_Btn then hands scene number 5 to the loading
 * scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class KitesSelection : MonoBehaviour
{
	/// <summary>
	/// Any pick on a side turns its glow on, and confirming that side turns it off again.
	/// </summary>
	public GameObject glowindian, glowpaki;
	/// <summary>
	/// Arrow hints are hidden when their side is confirmed, and nothing in this class shows them
	/// again.
	/// </summary>
	public GameObject arrowindian, arrowpaki;
	/// <summary>
	/// The pick methods index these arrays 0 to 9, so each needs at least ten entries, and every
	/// entry must be non-null because all of them are hidden on each pick.
	/// </summary>
	public GameObject[] IndianKites, PakistanKites;
	/// <summary>
	/// Stage flag for each side; Update reads it every frame, and the pick methods and grid
	/// coroutines write it.
	/// </summary>
	public int nextButtonindian, nextButtonpaki;
	// Use this for initialization
	void Start () 
	{
		// Fixes the camera's width-to-height ratio at 2:3, a portrait shape, whatever the device
		// screen is.
		Camera.main.aspect = 0.6666667f;
		// Running the intro as a coroutine lets Start return at once while the timed waits play
		// out over later frames.
		StartCoroutine(StartAction());
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Escape is also what the Android back key reports, so back returns to the Main scene from
		// any stage.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			SceneManager.LoadScene("Main");
		}
		// While the flag is 1 the confirm button is re-enabled every frame. The grid coroutine
		// disables it and sets the flag to 2 in the same step, so the next check leaves it
		// disabled.
		if(nextButtonindian == 1)
		{
			// GameObject.Find only sees active objects, so btnindian must be active in the scene,
			// or this throws a NullReferenceException.
			GameObject.Find("btnindian").GetComponent<tk2dButton>().enabled = true;
		}
		if(nextButtonpaki == 1)
		{
			GameObject.Find("btnpakistani").GetComponent<tk2dButton>().enabled = true;
		}
		// Both sides must be confirmed; the next button then glides to local x -3.66, y -0.83 over
		// 2.7 seconds.
		if(nextButtonindian == 2 && nextButtonpaki == 2)
		{
			iTween.MoveTo(GameObject.Find ("nextBtn"),iTween.Hash("x",-3.66f,"y",-0.83f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		}

	}

	/// <summary>
	/// Intro timeline: after 2.7 s the effects fire and both panels rise for 2.7 s. The next 2.7 s
	/// wait lets that tween finish before they slide back down. The final 2.9 s wait outlasts the
	/// 2.7 s return, so the scroll sound stops only after the panels settle, about 8.3 s in all.
	/// </summary>
	IEnumerator StartAction()
	{
		yield return new WaitForSeconds(2.7f);
		GameObject.Find("ps").GetComponent<AudioSource>().Play();
		GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("scrolls").GetComponent<AudioSource>().Play();
		// Only local y is given, so iTween keeps each panel's x and z where the scene placed them.
		iTween.MoveTo (GameObject.Find("red_back"),iTween.Hash("y",8.52f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.MoveTo (GameObject.Find("red_backp"),iTween.Hash("y",7.33f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(2.7f);
		// The panels come back down to local y 0.33 and 0, so red_backp travels 7 units and
		// red_back 8.52 units in the same 2.7 s.
		iTween.MoveTo (GameObject.Find("red_backp"),iTween.Hash("y",0.33f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		iTween.MoveTo (GameObject.Find("red_back"),iTween.Hash("y",0f,"time",2.7f,"easetype",iTween.EaseType.linear,"islocal",true));
		yield return new WaitForSeconds(2.9f);

		GameObject.Find("scrolls").GetComponent<AudioSource>().Stop();
		GameObject.Find("ps").GetComponent<AudioSource>().Play();
		GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
	}


	#region Indian Kites Selection
	/// <summary>
	/// Each Indian pick hides every kite, shows one, saves the 1-based kite number under the
	/// PlayerPrefs key IndianKites, and records a group in GameManager.Instance.next: kites 1 to 3
	/// set 1, kites 4 to 6 set 2 and kites 7 to 9 set 3. For example, Selected_Kites_5 shows
	/// IndianKites[4], stores 5 and sets next to 2. Picking again replaces the visible kite and
	/// the stored number.
	/// </summary>
	public void Selected_Kites_1()
	{
		// Hiding all of them first guarantees that only the new pick stays visible, whichever kite
		// was shown before.
		for(int i=0; i<IndianKites.Length;i++)
		{
			IndianKites[i].SetActive(false);
		}
		GameManager.Instance.next = 1;
		glowindian.SetActive(true);
		// A pick made after confirming drops the flag from 2 back to 1, so Update re-enables
		// btnindian and that side counts as unconfirmed again.
		nextButtonindian = 1;
		IndianKites[0].SetActive(true);
		PlayerPrefs.SetInt("IndianKites",1);
		// Every pick, on either side, plays the clicks sound and the three spiral particle
		// systems, which must all be active objects for Find to reach them.
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
	}

	public void Selected_Kites_2()
	{
		for(int i=0; i<IndianKites.Length;i++)
		{
			IndianKites[i].SetActive(false);
		}
		GameManager.Instance.next = 1;
		IndianKites[1].SetActive(true);
		PlayerPrefs.SetInt("IndianKites",2);
		glowindian.SetActive(true);
		nextButtonindian = 1;
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
	}

	public void Selected_Kites_3()
	{
		for(int i=0; i<IndianKites.Length;i++)
		{
			IndianKites[i].SetActive(false);
		}
		GameManager.Instance.next = 1;
		IndianKites[2].SetActive(true);
		PlayerPrefs.SetInt("IndianKites",3);
		glowindian.SetActive(true);
		nextButtonindian = 1;
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
	}

	public void Selected_Kites_4()
	{
		for(int i=0; i<IndianKites.Length;i++)
		{
			IndianKites[i].SetActive(false);
		}
		GameManager.Instance.next = 2;
		IndianKites[3].SetActive(true);
		PlayerPrefs.SetInt("IndianKites",4);
		glowindian.SetActive(true);
		nextButtonindian = 1;
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
	}

	public void Selected_Kites_5()
	{
		for(int i=0; i<IndianKites.Length;i++)
		{
			IndianKites[i].SetActive(false);
		}
		GameManager.Instance.next = 2;
		IndianKites[4].SetActive(true);
		PlayerPrefs.SetInt("IndianKites",5);
		glowindian.SetActive(true);
		nextButtonindian = 1;
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
	}

	public void Selected_Kites_6()
	{
		for(int i=0; i<IndianKites.Length;i++)
		{
			IndianKites[i].SetActive(false);
		}
		GameManager.Instance.next = 2;
		IndianKites[5].SetActive(true);
		PlayerPrefs.SetInt("IndianKites",6);
		glowindian.SetActive(true);
		nextButtonindian = 1;
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
	}

	public void Selected_Kites_7()
	{
		for(int i=0; i<IndianKites.Length;i++)
		{
			IndianKites[i].SetActive(false);
		}
		GameManager.Instance.next = 3;
		IndianKites[6].SetActive(true);
		PlayerPrefs.SetInt("IndianKites",7);
		glowindian.SetActive(true);
		nextButtonindian = 1;
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
	}

	public void Selected_Kites_8()
	{
		for(int i=0; i<IndianKites.Length;i++)
		{
			IndianKites[i].SetActive(false);
		}
		GameManager.Instance.next = 3;
		IndianKites[7].SetActive(true);
		PlayerPrefs.SetInt("IndianKites",8);
		glowindian.SetActive(true);
		nextButtonindian = 1;
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
	}

	public void Selected_Kites_9()
	{
		for(int i=0; i<IndianKites.Length;i++)
		{
			IndianKites[i].SetActive(false);
		}
		GameManager.Instance.next = 3;
		IndianKites[8].SetActive(true);
		PlayerPrefs.SetInt("IndianKites",9);
		glowindian.SetActive(true);
		nextButtonindian = 1;
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
	}

	/// <summary>
	/// The array index is always one less than the number in the method name, so kite 10 is
	/// IndianKites[9].
	/// </summary>
	public void Selected_Kites_10()
	{
		for(int i=0; i<IndianKites.Length;i++)
		{
			IndianKites[i].SetActive(false);
		}
		IndianKites[9].SetActive(true);
		PlayerPrefs.SetInt("IndianKites",10);
		glowindian.SetActive(true);
		nextButtonindian = 1;
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
	}
	#endregion

	#region Pakistani Kites Selection
	/// <summary>
	/// Pakistani picks work like the Indian ones, but record no group; they save the 1-based kite
	/// number under the PlayerPrefs key PakistanKites. Select_Kites_3, for instance, shows
	/// PakistanKites[2] and stores 3. Each new pick overwrites the stored number, and PlayerPrefs
	/// keeps it beyond this scene.
	/// </summary>
	public void Select_Kites_1()
	{
		for(int i=0; i<PakistanKites.Length;i++)
		{
			PakistanKites[i].SetActive(false);
		}
		glowpaki.SetActive(true);
		// As on the Indian side, this flag lets Update re-enable btnpakistani, and a repeat pick
		// after confirming withdraws that confirmation.
		nextButtonpaki = 1;
		PakistanKites[0].SetActive(true);
		PlayerPrefs.SetInt("PakistanKites",1);
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
	}

	public void Select_Kites_2()
	{
		for(int i=0; i<PakistanKites.Length;i++)
		{
			PakistanKites[i].SetActive(false);
		}
		glowpaki.SetActive(true);
		nextButtonpaki = 1;
		PakistanKites[1].SetActive(true);
		PlayerPrefs.SetInt("PakistanKites",2);
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
	}

	public void Select_Kites_3()
	{
		for(int i=0; i<PakistanKites.Length;i++)
		{
			PakistanKites[i].SetActive(false);
		}
		glowpaki.SetActive(true);
		nextButtonpaki = 1;
		PakistanKites[2].SetActive(true);
		PlayerPrefs.SetInt("PakistanKites",3);
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
	}

	public void Select_Kites_4()
	{
		for(int i=0; i<PakistanKites.Length;i++)
		{
			PakistanKites[i].SetActive(false);
		}
		glowpaki.SetActive(true);
		nextButtonpaki = 1;
		PakistanKites[3].SetActive(true);
		PlayerPrefs.SetInt("PakistanKites",4);
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
	}

	public void Select_Kites_5()
	{
		for(int i=0; i<PakistanKites.Length;i++)
		{
			PakistanKites[i].SetActive(false);
		}
		glowpaki.SetActive(true);
		nextButtonpaki = 1;
		PakistanKites[4].SetActive(true);
		PlayerPrefs.SetInt("PakistanKites",5);
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
	}

	public void Select_Kites_6()
	{
		for(int i=0; i<PakistanKites.Length;i++)
		{
			PakistanKites[i].SetActive(false);
		}
		glowpaki.SetActive(true);
		nextButtonpaki = 1;
		PakistanKites[5].SetActive(true);
		PlayerPrefs.SetInt("PakistanKites",6);
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
	}

	public void Select_Kites_7()
	{
		for(int i=0; i<PakistanKites.Length;i++)
		{
			PakistanKites[i].SetActive(false);
		}
		glowpaki.SetActive(true);
		nextButtonpaki = 1;
		PakistanKites[6].SetActive(true);
		PlayerPrefs.SetInt("PakistanKites",7);
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
	}

	public void Select_Kites_8()
	{
		for(int i=0; i<PakistanKites.Length;i++)
		{
			PakistanKites[i].SetActive(false);
		}
		glowpaki.SetActive(true);
		nextButtonpaki = 1;
		PakistanKites[7].SetActive(true);
		PlayerPrefs.SetInt("PakistanKites",8);
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
	}

	public void Select_Kites_9()
	{
		for(int i=0; i<PakistanKites.Length;i++)
		{
			PakistanKites[i].SetActive(false);
		}
		glowpaki.SetActive(true);
		nextButtonpaki = 1;
		PakistanKites[8].SetActive(true);
		PlayerPrefs.SetInt("PakistanKites",9);
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
	}

	public void Select_Kites_10()
	{
		for(int i=0; i<PakistanKites.Length;i++)
		{
			PakistanKites[i].SetActive(false);
		}
		glowpaki.SetActive(true);
		nextButtonpaki = 1;
		PakistanKites[9].SetActive(true);
		PlayerPrefs.SetInt("PakistanKites",10);
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
	}
	#endregion

	/// <summary>
	/// Confirms the Indian side. After 0.1 s it disables btnindian, hides the arrow and glow, and
	/// sets the flag to 2. Update then stops re-enabling the button and can see whether both sides
	/// are done.
	/// </summary>
	IEnumerator Indian_Grid_Button()
	{
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("btnindian").GetComponent<tk2dButton>().enabled = false;
		arrowindian.SetActive(false);
		glowindian.SetActive(false);
		nextButtonindian = 2;
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
	}

	/// <summary>
	/// The same steps for the Pakistani side, using btnpakistani, arrowpaki, glowpaki and
	/// nextButtonpaki.
	/// </summary>
	IEnumerator Pakistani_Grid_Button()
	{
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("btnpakistani").GetComponent<tk2dButton>().enabled = false;
		arrowpaki.SetActive(false);
		glowpaki.SetActive(false);
		nextButtonpaki = 2;
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
	}

	public void next_Btn()
	{
		GameObject.Find("clicks").GetComponent<AudioSource>().Play();
		// LoadingScene.SceneNumber is static, so setting it before LoadScene lets the value 5
		// survive the switch to the loading scene.
		LoadingScene.SceneNumber = 5;
		SceneManager.LoadScene("LoadingScene");
	}
}
