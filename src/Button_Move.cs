/*
 * Runs a scripted planting sequence that advances one click at a time: three digging clicks on
 * each of two holes, two seed-pack clicks, two watering clicks, then a scene change. Each public
 * click handler plays its effects and sounds and starts a coroutine by name. That coroutine
 * disables the clicked Button while it runs, reveals sprites and runs animators on a timed
 * schedule, then enables the next Button and shows the next hint sprite, so the steps can only be
 * taken in that order. Objects are looked up by scene name with GameObject.Find at each use, and
 * the two click counters are the only values kept between clicks.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Button_Move : MonoBehaviour
{

    /// <summary>
    /// counter counts clicks on the first digging button and counter_1 on the second. The dig
    /// coroutines act only on the values 1, 2 and 3, and after the third click each digging button
    /// is deactivated.
    /// </summary>
    int counter, counter_1;
    /// <summary>
    /// These references are set in the Inspector and are used wherever an object is switched on or
    /// off. GameObject.Find returns only active objects, so it cannot reach one that starts hidden.
    /// </summary>
    public GameObject Diging_Button;
    public GameObject Diging_Button1;
    int pack_Counter;
    public GameObject pack_1;
    public GameObject pack_2;
    public GameObject water_tool_1;
    public GameObject water_tool_2;
    public GameObject Bascket;
    // Use this for initialization
    void Start()
    {
        TeldetixAli.ShowAddBanner(TeldetixAli.TeldetixAdPostion.TopCenter);
        // The first click then makes counter 1, the first value Digining_Process_1 checks.
        // counter_1 is never set here and starts at its default of 0.
        counter = 0;
        GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
        GameObject.Find("particle1 (1)").GetComponent<AudioSource>().Play();
        // The button stays unclickable while it slides in, until indicator re-enables it.
        GameObject.Find("Diging_Button").GetComponent<Button>().enabled = false;
        // Slides the button to local position (373, -70, 0) over 3 seconds.
        iTween.MoveTo(GameObject.Find("Diging_Button"), iTween.Hash("Position", new Vector3(373f, -70f, 0f), "time", 3f, "islocal", true));
        // Invoke finds the method by its string name, so renaming indicator stops this call
        // without a compile error. At 2 seconds the button becomes clickable before the 3-second
        // slide has finished.
        Invoke("indicator", 2f);
    }
    void indicator()
    {
        GameObject.Find("Vector-Smart-Object-3").GetComponent<SpriteRenderer>().enabled = true;
        // Moves the hint sprite toward world position (4.98, -0.62, 0) with linear easing and
        // restarts the move each time it ends, until Tool_Click hides the sprite.
        iTween.MoveTo(GameObject.Find("Vector-Smart-Object-3"), iTween.Hash("x", 4.98, "y", -0.62, "z", 0f, "time", 1f, "speed", 1.5f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
        GameObject.Find("Diging_Button").GetComponent<Button>().enabled = true;

    }

    // Update is called once per frame
    void Update()
    {
       
    }

    /// <summary>
    /// counter is raised before the coroutine starts so the coroutine sees the new value.
    /// StartCoroutine runs the body up to its first yield inside this call, so the button is
    /// disabled before a second click can raise counter again.
    /// </summary>
    public void Tool_Click()
    {
        counter = counter + 1;
        GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        Debug.Log("Hello");
        GameObject.Find("click (1)").GetComponent<AudioSource>().Play();
        GameObject.Find("Vector-Smart-Object-3").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Diging_Button").GetComponent<Animator>().enabled = true;
        // The string must match the coroutine's method name exactly. A rename here or there makes
        // the call fail only at run time.
        StartCoroutine("Digining_Process_1");

    }
    /// <summary>
    /// Stage 1 re-enables the button after 1 + 1 + 0.2 + 1 = 3.2 seconds. Stage 2 takes 0.5 + 1.5 +
    /// 0.2 + 1, also 3.2 seconds. Stage 3 never re-enables it and hands over to the second digging
    /// button instead.
    /// </summary>
    IEnumerator Digining_Process_1()
    {
        if (counter == 1)
        {
            GameObject.Find("digging-in-dirt-using-shovel_MyFwQSEd (1)").GetComponent<AudioSource>().Play();
            GameObject.Find("Diging_Button").GetComponent<Button>().enabled = false;
            yield return new WaitForSeconds(1f);
            GameObject.Find("small_Hole").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Diging_Button").GetComponent<Button>().enabled = false;
            yield return new WaitForSeconds(1f);
            // Turning the Animator off stops the dig animation from playing on.
            GameObject.Find("Diging_Button").GetComponent<Animator>().enabled = false;
            yield return new WaitForSeconds(.2f);
            GameObject.Find("mud").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(1f);
            GameObject.Find("Diging_Button").GetComponent<Button>().enabled = true;          
            GameObject.Find("digging-in-dirt-using-shovel_MyFwQSEd (1)").GetComponent<AudioSource>().Stop();         
        }
        if (counter == 2)
        {
            GameObject.Find("digging-in-dirt-using-shovel_MyFwQSEd (1)").GetComponent<AudioSource>().Play();
            GameObject.Find("Diging_Button").GetComponent<Button>().enabled = false;
            yield return new WaitForSeconds(.5f);
            GameObject.Find("Mediam_Hole").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Diging_Button").GetComponent<Button>().enabled = false;
            yield return new WaitForSeconds(1.5f);
            GameObject.Find("Diging_Button").GetComponent<Animator>().enabled = false;
            yield return new WaitForSeconds(.2f);
            GameObject.Find("mud (1)").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(1f);
            GameObject.Find("digging-in-dirt-using-shovel_MyFwQSEd (1)").GetComponent<AudioSource>().Stop();
            GameObject.Find("Diging_Button").GetComponent<Button>().enabled = true;
        }
        // Runs 0.5 + 1 + 0.2 + 1 + 2 = 4.7 seconds. It hides the button's first child sprite,
        // starts a 3-second slide to local (-34, -10, 0), and swaps the buttons 2 seconds in,
        // before that slide ends.
        if (counter == 3)
        {
            GameObject.Find("digging-in-dirt-using-shovel_MyFwQSEd (1)").GetComponent<AudioSource>().Play();
            GameObject.Find("Diging_Button").GetComponent<Button>().enabled = false;
            yield return new WaitForSeconds(.5f);
            GameObject.Find("Large_Hole").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("stone1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("stone2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Diging_Button").GetComponent<Button>().enabled = false;
            yield return new WaitForSeconds(1f);
            GameObject.Find("Diging_Button").GetComponent<Animator>().enabled = false;
            yield return new WaitForSeconds(.2f);
            GameObject.Find("mud (2)").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Diging_Button").GetComponent<Button>().enabled = false;          
            GameObject.Find("Diging_Button").transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = false;
            yield return new WaitForSeconds(1f);
            iTween.MoveTo(GameObject.Find("Diging_Button"), iTween.Hash("Position", new Vector3(-34f, -10f, 0), "time", 3f, "islocal", true));
            yield return new WaitForSeconds(2f);
            // The swap goes through the fields because Diging_Button1 is inactive until now. Once
            // it is active, Tool_Click_2 can find it by name.
            Diging_Button.gameObject.SetActive(false);
            Diging_Button1.gameObject.SetActive(true);
            // Shows the second button's hint, which Tool_Click_2 hides.
            GameObject.Find("Vector-Smart-Object-3 (1)").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("digging-in-dirt-using-shovel_MyFwQSEd (1)").GetComponent<AudioSource>().Stop();
        }
       
    }

    /// <summary>
    /// Does the same as Tool_Click for the second hole, using counter_1 and the objects whose names
    /// end in (1).
    /// </summary>
    public void Tool_Click_2()
    {
        counter_1 = counter_1 + 1;
        GameObject.Find("Hit_03 (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("click (1)").GetComponent<AudioSource>().Play();
        GameObject.Find("Vector-Smart-Object-3 (1)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Diging_Button1").GetComponent<Animator>().enabled = true;
        StartCoroutine("Digining_Process_2");
    }
    /// <summary>
    /// Stage 1 re-enables the button after 3.2 seconds and stage 2 after 0.2 + 1 + 0.2 + 1 = 2.4
    /// seconds. Both those stages and stage 3 switch the Animator on again themselves before
    /// digging.
    /// </summary>
    IEnumerator Digining_Process_2()
    {
        if (counter_1 == 1)
        {
            GameObject.Find("digging-in-dirt-using-shovel_MyFwQSEd (1)").GetComponent<AudioSource>().Play();
            GameObject.Find("Diging_Button1").GetComponent<Button>().enabled = false;
            yield return new WaitForSeconds(1f);
            GameObject.Find("small_Hole (1)").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(1f);
            GameObject.Find("Diging_Button1").GetComponent<Animator>().enabled = false;
            yield return new WaitForSeconds(.2f);
            GameObject.Find("mud (3)").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(1f);
            GameObject.Find("Diging_Button1").GetComponent<Button>().enabled = true;
            GameObject.Find("digging-in-dirt-using-shovel_MyFwQSEd (1)").GetComponent<AudioSource>().Stop();
        }
        if (counter_1 == 2)
        {
            GameObject.Find("digging-in-dirt-using-shovel_MyFwQSEd (1)").GetComponent<AudioSource>().Play();
            GameObject.Find("Diging_Button1").GetComponent<Button>().enabled = false;
            GameObject.Find("Diging_Button1").GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(.2f);
            GameObject.Find("Mediam_Hole (1)").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(1f);
            GameObject.Find("Diging_Button1").GetComponent<Animator>().enabled = false;
            yield return new WaitForSeconds(.2f);
            GameObject.Find("mud (4)").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(1f);
            GameObject.Find("Diging_Button1").GetComponent<Button>().enabled = true;
            GameObject.Find("digging-in-dirt-using-shovel_MyFwQSEd (1)").GetComponent<AudioSource>().Stop();
        }
        // After 0.2 + 1 + 1 = 2.2 seconds it deactivates the second digging button and starts the
        // seed pack's 3-second slide in. The pack's Button is enabled 5 seconds later, once the
        // slide is done, 7.2 seconds after the click.
        if (counter_1 == 3)
        {
            GameObject.Find("digging-in-dirt-using-shovel_MyFwQSEd (1)").GetComponent<AudioSource>().Play();
            GameObject.Find("Diging_Button1").GetComponent<Button>().enabled = false;
            GameObject.Find("Diging_Button1").GetComponent<Animator>().enabled = true;     
            yield return new WaitForSeconds(.2f);
            GameObject.Find("Large_Hole (1)").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("stone1 (1)").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("stone2 (1)").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(1f);
            GameObject.Find("Diging_Button1").GetComponent<Animator>().enabled = false;
            GameObject.Find("mud (5)").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(1f);
            Diging_Button1.gameObject.SetActive(false);

            // Slides the pack to local position (266, -157, 0).
            iTween.MoveTo(GameObject.Find("pack_seeds"), iTween.Hash("Position", new Vector3(266f, -157f, 0), "time", 3f, "islocal", true));
            GameObject.Find("Vector-Smart-Object-3 (2)").GetComponent<SpriteRenderer>().enabled = true;

            yield return new WaitForSeconds(5f);
            GameObject.Find("pack_seeds").GetComponent<Button>().enabled = true;
            GameObject.Find("digging-in-dirt-using-shovel_MyFwQSEd (1)").GetComponent<AudioSource>().Stop();
        }
    }

    /// <summary>
    /// Can only be reached once Digining_Process_2 stage 3 has enabled the pack_seeds Button.
    /// </summary>
    public void Pack_seeds()
    {
        GameObject.Find("Vector-Smart-Object-3 (2)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Hit_03 (2)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("click (1)").GetComponent<AudioSource>().Play();
        GameObject.Find("pack_seeds").GetComponent<Animator>().enabled = true;
        StartCoroutine("Seeds_Move");
    }
    /// <summary>
    /// At 1 second it shows the seeds and stops the pack animation, and at 2 seconds it starts a
    /// 3-second slide to local (24, -172, 0). At 3 seconds, mid-slide, it swaps pack_1 for pack_2,
    /// and 2 seconds later pack_seeds1 starts accepting clicks.
    /// </summary>
    IEnumerator Seeds_Move()
    {
        GameObject.Find("pack_seeds").GetComponent<Button>().enabled = false;
        yield return new WaitForSeconds(1f);
        GameObject.Find("coin-dime-dropping-on-wood-table_M1NcOqN_ (1)").GetComponent<AudioSource>().Play();
        GameObject.Find("seeds").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("pack_seeds").GetComponent<Animator>().enabled = false;
        GameObject.Find("pack_seeds").GetComponent<Button>().enabled = false;
        yield return new WaitForSeconds(1f);
        iTween.MoveTo(GameObject.Find("pack_seeds"), iTween.Hash("Position", new Vector3(24f, -172f, 0f), "time", 3f, "islocal", true));
        yield return new WaitForSeconds(1f);
        // The swap runs before pack_seeds1 is looked up, and GameObject.Find only sees active
        // objects, so that lookup relies on pack_seeds1 being active by now.
        pack_1.gameObject.SetActive(false);
        pack_2.gameObject.SetActive(true);
        GameObject.Find("pack_seeds1").GetComponent<Button>().enabled = false;
        // Shows the hint that Pack_seeds2 hides.
        GameObject.Find("Vector-Smart-Object-3 (3)").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(2f);
        GameObject.Find("pack_seeds1").GetComponent<Button>().enabled = true;
    }


    /// <summary>
    /// Also replays the fairy-dust particles and sound used in Start.
    /// </summary>
    public void Pack_seeds2()
    {
        GameObject.Find("particle1 (1)").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Hit_03 (3)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("click (1)").GetComponent<AudioSource>().Play();
        GameObject.Find("Vector-Smart-Object-3 (3)").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("pack_seeds1").GetComponent<Animator>().enabled = true;
        StartCoroutine("Seeds_Move2");
    }
    /// <summary>
    /// Shows the second seeds at 1 second, then at 3 seconds removes pack_seeds1 and slides
    /// water-tool 1 to local (340, -9, 0). The watering Button becomes clickable at 8 seconds,
    /// after the 3-second slide.
    /// </summary>
    IEnumerator Seeds_Move2()
    {
        GameObject.Find("pack_seeds1").GetComponent<Button>().enabled = false;
        yield return new WaitForSeconds(1f);
        GameObject.Find("coin-dime-dropping-on-wood-table_M1NcOqN_ (1)").GetComponent<AudioSource>().Play();
        GameObject.Find("seeds (1)").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("pack_seeds1").GetComponent<Animator>().enabled = false;
        GameObject.Find("pack_seeds1").GetComponent<Button>().enabled = false;
        yield return new WaitForSeconds(2f);
        // Once deactivated, pack_seeds1 can no longer be found by name.
        GameObject.Find("pack_seeds1").SetActive(false);
        iTween.MoveTo(GameObject.Find("water-tool 1"), iTween.Hash("Position", new Vector3(340f, -9, 0), "time", 3f, "islocal", true));
        // Reuses the first hint sprite, which Tool_Click hid earlier, to point at the watering
        // tool.
        GameObject.Find("Vector-Smart-Object-3").GetComponent<SpriteRenderer>().enabled = true;
        yield return new WaitForSeconds(5f);
        GameObject.Find("water-tool 1").GetComponent<Button>().enabled = true;
       
    }
    /// <summary>
    /// The shower particles and pour sound started here run until Plant_Animation stops them 4
    /// seconds later.
    /// </summary>
    public void Water_Tool_Click()
    {
        GameObject.Find("Hit_03 (4)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("water_pour (1)").GetComponent<AudioSource>().Play();
        GameObject.Find("click (1)").GetComponent<AudioSource>().Play();
        GameObject.Find("Vector-Smart-Object-3").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("shower_particl").GetComponent<ParticleSystem>().Play();
        StartCoroutine("Plant_Animation");
    }
    /// <summary>
    /// The plant animator runs from 2 to 4 seconds after the click and then stops. The tool slides
    /// to local (90, -45, 0), and at 6 seconds it is swapped for the second tool.
    /// </summary>
    IEnumerator Plant_Animation()
    {
        GameObject.Find("water-tool 1").GetComponent<Button>().enabled = false;
        yield return new WaitForSeconds(2);
        GameObject.Find("plant").GetComponent<Animator>().enabled = true;
        GameObject.Find("water-tool 1").GetComponent<Button>().enabled = false;
        yield return new WaitForSeconds(2);
        GameObject.Find("shower_particl").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("plant").GetComponent<Animator>().enabled = false;
        GameObject.Find("water_pour (1)").GetComponent<AudioSource>().Stop();
        iTween.MoveTo(GameObject.Find("water-tool 1"), iTween.Hash("Position", new Vector3(90f, -45f, 0f), "time", 3f, "islocal", true));
        yield return new WaitForSeconds(2);
        // The second tool is inactive until now, so it is switched on through the field.
        water_tool_1.gameObject.SetActive(false);
        water_tool_2.gameObject.SetActive(true);
    }

    /// <summary>
    /// Unlike the other handlers it hides no hint sprite; water-tool 2 is disabled as soon as the
    /// coroutine starts.
    /// </summary>
    public void Water_Tool_Click2()
    {

        GameObject.Find("particle1 (1)").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Hit_03 (5)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("water_pour (1)").GetComponent<AudioSource>().Play();
        GameObject.Find("click (1)").GetComponent<AudioSource>().Play();
        GameObject.Find("shower_particl (1)").GetComponent<ParticleSystem>().Play();
        StartCoroutine("Plant_Animation2");
    }
    /// <summary>
    /// Follows the same 2-second and 2-second schedule on plant (1). At 6 seconds it removes the
    /// tool and runs the ten tomato animations, and at 8 seconds it starts sliding front in,
    /// showing the last hint at 10 seconds.
    /// </summary>
    IEnumerator Plant_Animation2()
    {
        GameObject.Find("water-tool 2").GetComponent<Button>().enabled = false;
        yield return new WaitForSeconds(2);
        GameObject.Find("plant (1)").GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(2);
        GameObject.Find("shower_particl (1)").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("water-tool 2").GetComponent<Button>().enabled = false;
        GameObject.Find("water_pour (1)").GetComponent<AudioSource>().Stop();
        GameObject.Find("plant (1)").GetComponent<Animator>().enabled = false;
        yield return new WaitForSeconds(2);
        water_tool_2.gameObject.SetActive(false);
         // The ten tomato animators are switched on together and off together 2 seconds later, so
         // each plays for the same 2 seconds.
         GameObject.Find("tomatoo").GetComponent<Animator>().enabled = true;
		GameObject.Find("tomatoo (1)").GetComponent<Animator>().enabled = true;
		GameObject.Find("tomatoo (2)").GetComponent<Animator>().enabled = true;
		GameObject.Find("tomatoo (3)").GetComponent<Animator>().enabled = true;
		GameObject.Find("tomatoo (4)").GetComponent<Animator>().enabled = true;
		GameObject.Find("tomatoo (5)").GetComponent<Animator>().enabled = true;
		GameObject.Find("tomatoo (6)").GetComponent<Animator>().enabled = true;
		GameObject.Find("tomatoo (7)").GetComponent<Animator>().enabled = true;
		GameObject.Find("tomatoo (8)").GetComponent<Animator>().enabled = true;
		GameObject.Find("tomatoo (9)").GetComponent<Animator>().enabled = true;
		yield return new WaitForSeconds(2);
		GameObject.Find("tomatoo").GetComponent<Animator>().enabled = false;
		GameObject.Find("tomatoo (1)").GetComponent<Animator>().enabled = false;
		GameObject.Find("tomatoo (2)").GetComponent<Animator>().enabled = false;
		GameObject.Find("tomatoo (3)").GetComponent<Animator>().enabled = false;
		GameObject.Find("tomatoo (4)").GetComponent<Animator>().enabled = false;
		GameObject.Find("tomatoo (5)").GetComponent<Animator>().enabled = false;
		GameObject.Find("tomatoo (6)").GetComponent<Animator>().enabled = false;
		GameObject.Find("tomatoo (7)").GetComponent<Animator>().enabled = false;
		GameObject.Find("tomatoo (8)").GetComponent<Animator>().enabled = false;
		GameObject.Find("tomatoo (9)").GetComponent<Animator>().enabled = false;
		// Moves front to local (4.5, -2.3, 0) over 3 seconds.
		iTween.MoveTo(GameObject.Find("front"), iTween.Hash("Position", new Vector3(4.5f, -2.3f, 0f), "time", 3f, "islocal", true));
        yield return new WaitForSeconds(2);
        GameObject.Find("Vector-Smart-Object-3 (4)").GetComponent<SpriteRenderer>().enabled = true;
    }

    /// <summary>
    /// The static value is written before the load, so it is already set when the scene named
    /// LoadingScene starts.
    /// </summary>
    public void Next_Button_Scene2()
    {
        LoadingScene.SceneNumber = 2;
        // Loading replaces this scene, which ends this object and any coroutine still running on
        // it.
        Application.LoadLevel("LoadingScene");
    }


}
