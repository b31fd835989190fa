/*
 * Runs a scripted kite-fight scene in Unity. Start shows one kite, badge and thread variant for
 * each side from saved PlayerPrefs values and decides the outcome in GameManager.Instance.win. It
 * then starts a timed intro that unlocks a fixed chain of on-screen buttons. Each button handler
 * plays a click effect, increments its own press counter, and starts a coroutine only on a
 * particular count. That coroutine disables its button, tweens the hands, kites and threads with
 * iTween, and then enables the next button and its glow. The chain is ready, left, right, down,
 * up, left again, "threads (7)" and Hold; Hold's coroutine plays the ending chosen by win and
 * calls next_Btn, which loads "LoadingScene".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Public fields are serialized by Unity and assigned outside this code, because nothing here sets
/// them. The arrays must be filled before Start runs, and the glow objects before the coroutines
/// that toggle them. Every GameObject.Find call below returns only active objects, so each named
/// object ("ps", "Spiral", "hand", "Controls" and the rest) must be active in the scene when it is
/// looked up.
/// </summary>
public class Competition : MonoBehaviour
{
    /// <summary>
    /// Shown by StartAction at the moment the "ready" button is enabled, and hidden again by
    /// Ready_Btn once that button is switched off.
    /// </summary>
    public GameObject readGlow;
    /// <summary>
    /// Each glow is shown while its matching button is enabled and hidden as soon as that button's
    /// coroutine starts. glowCharhi pairs with the "threads (7)" object rather than with a named
    /// direction button.
    /// </summary>
    public GameObject holdGlow, rightGlow, leftGlow, upGlow, downGlow,glowCharhi ;
    /// <summary>
    /// Variant pools for each side. Start deactivates every element of a pool and reactivates one,
    /// so at most one variant per pool stays visible. The chosen index is usually the stored
    /// PlayerPrefs value minus one; the Pakistani badge pool follows a different mapping, described
    /// at the badge blocks.
    /// </summary>
    public GameObject[] IndianKites, PakistanKites, Indian_Badges, Paki_Badges, Indian_Threads, Paki_Threads, Indian_Long_Threads, _Long_Threads;
    /// <summary>
    /// Press counters that start at zero on each scene load. Every press increments them, and
    /// nothing here resets them, so a coroutine tied to count 1 runs at most once per scene. left
    /// is the only counter with a second step: its second press starts left_2.
    /// </summary>
    public int hold, left, right, up, down, charhi;
    
    /// <summary>
    /// Sets the camera shape, starts the intro timer, picks a random default outcome, and then
    /// applies each saved cosmetic choice. All of this finishes in one frame, long before the
    /// intro's first 2.7 s wait ends.
    /// </summary>
    void Start()
    {
        // The aspect is width divided by height, so 0.666666666 is about 2:3; for example, 720 by
        // 1080 gives 0.667. The camera keeps this shape whatever the screen's real proportions
        // are.
        Camera.main.aspect = 0.666666666f;
        // The coroutine runs across later frames, while the rest of Start continues synchronously
        // right away.
        StartCoroutine(StartAction());
        // The integer overload of Random.Range excludes its upper bound, so ran is 0 to 9. Values
        // 0 to 5 (six of ten) give win 1 and values 6 to 9 give win 2, a 60/40 split. The
        // IndianThreads blocks further down can overwrite this roll.
        int ran = Random.Range(0, 10);
        if (ran < 6)
        {
            GameManager.Instance.win = 1;
        }
        else
        {
            GameManager.Instance.win = 2;
        }

        // Each of the ten blocks below handles one stored value n from 1 to 10: it hides every
        // Indian kite and then shows IndianKites[n-1], so a stored 3 leaves only index 2 visible.
        // GetInt returns 0 for a missing key, so when nothing is saved no block matches and the
        // kites keep the active states they had in the scene. The array must hold at least n
        // elements, or the indexing throws.
        if (PlayerPrefs.GetInt("IndianKites") == 1)
        {
            for (int i = 0; i < IndianKites.Length; i++)
            {
                IndianKites[i].SetActive(false);
            }
            IndianKites[0].SetActive(true);
        }
        if (PlayerPrefs.GetInt("IndianKites") == 2)
        {
            for (int i = 0; i < IndianKites.Length; i++)
            {
                IndianKites[i].SetActive(false);
            }
            IndianKites[1].SetActive(true);
        }

        if (PlayerPrefs.GetInt("IndianKites") == 3)
        {
            for (int i = 0; i < IndianKites.Length; i++)
            {
                IndianKites[i].SetActive(false);
            }
            IndianKites[2].SetActive(true);
        }
        if (PlayerPrefs.GetInt("IndianKites") == 4)
        {
            for (int i = 0; i < IndianKites.Length; i++)
            {
                IndianKites[i].SetActive(false);
            }
            IndianKites[3].SetActive(true);
        }
        if (PlayerPrefs.GetInt("IndianKites") == 5)
        {
            for (int i = 0; i < IndianKites.Length; i++)
            {
                IndianKites[i].SetActive(false);
            }
            IndianKites[4].SetActive(true);
        }
        if (PlayerPrefs.GetInt("IndianKites") == 6)
        {
            for (int i = 0; i < IndianKites.Length; i++)
            {
                IndianKites[i].SetActive(false);
            }
            IndianKites[5].SetActive(true);
        }
        if (PlayerPrefs.GetInt("IndianKites") == 7)
        {
            for (int i = 0; i < IndianKites.Length; i++)
            {
                IndianKites[i].SetActive(false);
            }
            IndianKites[6].SetActive(true);
        }

        if (PlayerPrefs.GetInt("IndianKites") == 8)
        {
            for (int i = 0; i < IndianKites.Length; i++)
            {
                IndianKites[i].SetActive(false);
            }
            IndianKites[7].SetActive(true);
        }
        if (PlayerPrefs.GetInt("IndianKites") == 9)
        {
            for (int i = 0; i < IndianKites.Length; i++)
            {
                IndianKites[i].SetActive(false);
            }
            IndianKites[8].SetActive(true);
        }
        if (PlayerPrefs.GetInt("IndianKites") == 10)
        {
            for (int i = 0; i < IndianKites.Length; i++)
            {
                IndianKites[i].SetActive(false);
            }
            IndianKites[9].SetActive(true);
        }

        // Same mapping for the Pakistani kites: a stored value n from 1 to 10 leaves only
        // PakistanKites[n-1] active, and 0 or any other value leaves the scene's states untouched.
        if (PlayerPrefs.GetInt("PakistanKites") == 1)
        {
            for (int i = 0; i < PakistanKites.Length; i++)
            {
                PakistanKites[i].SetActive(false);
            }
            PakistanKites[0].SetActive(true);
        }
        if (PlayerPrefs.GetInt("PakistanKites") == 2)
        {
            for (int i = 0; i < PakistanKites.Length; i++)
            {
                PakistanKites[i].SetActive(false);
            }
            PakistanKites[1].SetActive(true);
        }

        if (PlayerPrefs.GetInt("PakistanKites") == 3)
        {
            for (int i = 0; i < PakistanKites.Length; i++)
            {
                PakistanKites[i].SetActive(false);
            }
            PakistanKites[2].SetActive(true);
        }
        if (PlayerPrefs.GetInt("PakistanKites") == 4)
        {
            for (int i = 0; i < PakistanKites.Length; i++)
            {
                PakistanKites[i].SetActive(false);
            }
            PakistanKites[3].SetActive(true);
        }
        if (PlayerPrefs.GetInt("PakistanKites") == 5)
        {
            for (int i = 0; i < PakistanKites.Length; i++)
            {
                PakistanKites[i].SetActive(false);
            }
            PakistanKites[4].SetActive(true);
        }
        if (PlayerPrefs.GetInt("PakistanKites") == 6)
        {
            for (int i = 0; i < PakistanKites.Length; i++)
            {
                PakistanKites[i].SetActive(false);
            }
            PakistanKites[5].SetActive(true);
        }
        if (PlayerPrefs.GetInt("PakistanKites") == 7)
        {
            for (int i = 0; i < PakistanKites.Length; i++)
            {
                PakistanKites[i].SetActive(false);
            }
            PakistanKites[6].SetActive(true);
        }

        if (PlayerPrefs.GetInt("PakistanKites") == 8)
        {
            for (int i = 0; i < PakistanKites.Length; i++)
            {
                PakistanKites[i].SetActive(false);
            }
            PakistanKites[7].SetActive(true);
        }
        if (PlayerPrefs.GetInt("PakistanKites") == 9)
        {
            for (int i = 0; i < PakistanKites.Length; i++)
            {
                PakistanKites[i].SetActive(false);
            }
            PakistanKites[8].SetActive(true);
        }
        if (PlayerPrefs.GetInt("PakistanKites") == 10)
        {
            for (int i = 0; i < PakistanKites.Length; i++)
            {
                PakistanKites[i].SetActive(false);
            }
            PakistanKites[9].SetActive(true);
        }

        // The single IndianBadges value chooses both sides' badges. For values 1 to 7, both arrays
        // show index n-1; for example, 4 shows Indian_Badges[3] and Paki_Badges[3].
        if (PlayerPrefs.GetInt("IndianBadges") == 1)
        {
            for (int i = 0; i < Indian_Badges.Length; i++)
            {
                Indian_Badges[i].SetActive(false);
            }
            Indian_Badges[0].SetActive(true);

            for (int i = 0; i < Paki_Badges.Length; i++)
            {
                Paki_Badges[i].SetActive(false);
            }
            Paki_Badges[0].SetActive(true);

        }

        if (PlayerPrefs.GetInt("IndianBadges") == 1)
        {
            for (int i = 0; i < Indian_Badges.Length; i++)
            {
                Indian_Badges[i].SetActive(false);
            }
            Indian_Badges[0].SetActive(true);

            for (int i = 0; i < Paki_Badges.Length; i++)
            {
                Paki_Badges[i].SetActive(false);
            }
            Paki_Badges[0].SetActive(true);
        }
        if (PlayerPrefs.GetInt("IndianBadges") == 2)
        {
            for (int i = 0; i < Indian_Badges.Length; i++)
            {
                Indian_Badges[i].SetActive(false);
            }
            Indian_Badges[1].SetActive(true);
            for (int i = 0; i < Paki_Badges.Length; i++)
            {
                Paki_Badges[i].SetActive(false);
            }
            Paki_Badges[1].SetActive(true);
        }
        if (PlayerPrefs.GetInt("IndianBadges") == 3)
        {
            for (int i = 0; i < Indian_Badges.Length; i++)
            {
                Indian_Badges[i].SetActive(false);
            }
            Indian_Badges[2].SetActive(true);
            for (int i = 0; i < Paki_Badges.Length; i++)
            {
                Paki_Badges[i].SetActive(false);
            }
            Paki_Badges[2].SetActive(true);
        }
        if (PlayerPrefs.GetInt("IndianBadges") == 4)
        {
            for (int i = 0; i < Indian_Badges.Length; i++)
            {
                Indian_Badges[i].SetActive(false);
            }
            Indian_Badges[3].SetActive(true);
            for (int i = 0; i < Paki_Badges.Length; i++)
            {
                Paki_Badges[i].SetActive(false);
            }
            Paki_Badges[3].SetActive(true);
        }
        if (PlayerPrefs.GetInt("IndianBadges") == 5)
        {
            for (int i = 0; i < Indian_Badges.Length; i++)
            {
                Indian_Badges[i].SetActive(false);
            }
            Indian_Badges[4].SetActive(true);
            for (int i = 0; i < Paki_Badges.Length; i++)
            {
                Paki_Badges[i].SetActive(false);
            }
            Paki_Badges[4].SetActive(true);
        }
        if (PlayerPrefs.GetInt("IndianBadges") == 6)
        {
            for (int i = 0; i < Indian_Badges.Length; i++)
            {
                Indian_Badges[i].SetActive(false);
            }
            Indian_Badges[5].SetActive(true);
            for (int i = 0; i < Paki_Badges.Length; i++)
            {
                Paki_Badges[i].SetActive(false);
            }
            Paki_Badges[5].SetActive(true);
        }
        if (PlayerPrefs.GetInt("IndianBadges") == 7)
        {
            for (int i = 0; i < Indian_Badges.Length; i++)
            {
                Indian_Badges[i].SetActive(false);
            }
            Indian_Badges[6].SetActive(true);
            for (int i = 0; i < Paki_Badges.Length; i++)
            {
                Paki_Badges[i].SetActive(false);
            }
            Paki_Badges[6].SetActive(true);
        }
        // From 8 onward, the Indian index keeps following n-1 while the Pakistani index starts
        // over. Values 8 to 14 give Pakistani indexes 0 to 6 (value minus 8), and 15 and 16 give 0
        // and 1 (value minus 15). Paki_Badges therefore needs only seven elements, but
        // Indian_Badges needs sixteen for a stored 16.
        if (PlayerPrefs.GetInt("IndianBadges") == 8)
        {
            for (int i = 0; i < Indian_Badges.Length; i++)
            {
                Indian_Badges[i].SetActive(false);
            }
            Indian_Badges[7].SetActive(true);
            for (int i = 0; i < Paki_Badges.Length; i++)
            {
                Paki_Badges[i].SetActive(false);
            }
            Paki_Badges[0].SetActive(true);
        }
        if (PlayerPrefs.GetInt("IndianBadges") == 9)
        {
            for (int i = 0; i < Indian_Badges.Length; i++)
            {
                Indian_Badges[i].SetActive(false);
            }
            Indian_Badges[8].SetActive(true);
            for (int i = 0; i < Paki_Badges.Length; i++)
            {
                Paki_Badges[i].SetActive(false);
            }
            Paki_Badges[1].SetActive(true);
        }
        if (PlayerPrefs.GetInt("IndianBadges") == 10)
        {
            for (int i = 0; i < Indian_Badges.Length; i++)
            {
                Indian_Badges[i].SetActive(false);
            }
            Indian_Badges[9].SetActive(true);
            for (int i = 0; i < Paki_Badges.Length; i++)
            {
                Paki_Badges[i].SetActive(false);
            }
            Paki_Badges[2].SetActive(true);
        }
        if (PlayerPrefs.GetInt("IndianBadges") == 11)
        {
            for (int i = 0; i < Indian_Badges.Length; i++)
            {
                Indian_Badges[i].SetActive(false);
            }
            Indian_Badges[10].SetActive(true);
            for (int i = 0; i < Paki_Badges.Length; i++)
            {
                Paki_Badges[i].SetActive(false);
            }
            Paki_Badges[3].SetActive(true);
        }
        if (PlayerPrefs.GetInt("IndianBadges") == 12)
        {
            for (int i = 0; i < Indian_Badges.Length; i++)
            {
                Indian_Badges[i].SetActive(false);
            }
            Indian_Badges[11].SetActive(true);
            for (int i = 0; i < Paki_Badges.Length; i++)
            {
                Paki_Badges[i].SetActive(false);
            }
            Paki_Badges[4].SetActive(true);
        }
        if (PlayerPrefs.GetInt("IndianBadges") == 13)
        {
            for (int i = 0; i < Indian_Badges.Length; i++)
            {
                Indian_Badges[i].SetActive(false);
            }
            Indian_Badges[12].SetActive(true);
            for (int i = 0; i < Paki_Badges.Length; i++)
            {
                Paki_Badges[i].SetActive(false);
            }
            Paki_Badges[5].SetActive(true);
        }
        if (PlayerPrefs.GetInt("IndianBadges") == 14)
        {
            for (int i = 0; i < Indian_Badges.Length; i++)
            {
                Indian_Badges[i].SetActive(false);
            }
            Indian_Badges[13].SetActive(true);
            for (int i = 0; i < Paki_Badges.Length; i++)
            {
                Paki_Badges[i].SetActive(false);
            }
            Paki_Badges[6].SetActive(true);
        }
        if (PlayerPrefs.GetInt("IndianBadges") == 15)
        {
            for (int i = 0; i < Indian_Badges.Length; i++)
            {
                Indian_Badges[i].SetActive(false);
            }
            Indian_Badges[14].SetActive(true);
            for (int i = 0; i < Paki_Badges.Length; i++)
            {
                Paki_Badges[i].SetActive(false);
            }
            Paki_Badges[0].SetActive(true);
        }
        if (PlayerPrefs.GetInt("IndianBadges") == 16)
        {
            for (int i = 0; i < Indian_Badges.Length; i++)
            {
                Indian_Badges[i].SetActive(false);
            }
            Indian_Badges[15].SetActive(true);
            for (int i = 0; i < Paki_Badges.Length; i++)
            {
                Paki_Badges[i].SetActive(false);
            }
            Paki_Badges[1].SetActive(true);
        }

        //Thread:
        if (PlayerPrefs.GetInt("IndianThreads") == 1)
        {
            // A stored value n from 1 to 6 shows Indian_Threads[n-1] and the matching
            // Indian_Long_Threads[n-1], after hiding the rest of each array.
            for (int i = 0; i < Indian_Threads.Length; i++)
            {
                Indian_Threads[i].SetActive(false);
            }
            Indian_Threads[0].SetActive(true);
            for (int i = 0; i < Indian_Long_Threads.Length; i++)
            {
                Indian_Long_Threads[i].SetActive(false);
            }
            Indian_Long_Threads[0].SetActive(true);
            // The thread choice replaces the random outcome from earlier in Start. Odd values (1,
            // 3, 5) set win to 1 and even values (2, 4, 6) set it to 2. Only a value outside 1 to
            // 6 leaves the 60/40 roll in effect.
            GameManager.Instance.win = 1;
        }
        if (PlayerPrefs.GetInt("IndianThreads") == 2)
        {
            for (int i = 0; i < Indian_Threads.Length; i++)
            {
                Indian_Threads[i].SetActive(false);
            }
            Indian_Threads[1].SetActive(true);
            for (int i = 0; i < Indian_Long_Threads.Length; i++)
            {
                Indian_Long_Threads[i].SetActive(false);
            }
            Indian_Long_Threads[1].SetActive(true);
            GameManager.Instance.win = 2;
        }
        if (PlayerPrefs.GetInt("IndianThreads") == 3)
        {
            for (int i = 0; i < Indian_Threads.Length; i++)
            {
                Indian_Threads[i].SetActive(false);
            }
            Indian_Threads[2].SetActive(true);
            for (int i = 0; i < Indian_Long_Threads.Length; i++)
            {
                Indian_Long_Threads[i].SetActive(false);
            }
            Indian_Long_Threads[2].SetActive(true);
            GameManager.Instance.win = 1;
        }
        if (PlayerPrefs.GetInt("IndianThreads") == 4)
        {
            for (int i = 0; i < Indian_Threads.Length; i++)
            {
                Indian_Threads[i].SetActive(false);
            }
            Indian_Threads[3].SetActive(true);
            for (int i = 0; i < Indian_Long_Threads.Length; i++)
            {
                Indian_Long_Threads[i].SetActive(false);
            }
            Indian_Long_Threads[3].SetActive(true);
            GameManager.Instance.win = 2;
        }
        if (PlayerPrefs.GetInt("IndianThreads") == 5)
        {
            for (int i = 0; i < Indian_Threads.Length; i++)
            {
                Indian_Threads[i].SetActive(false);
            }
            Indian_Threads[4].SetActive(true);
            for (int i = 0; i < Indian_Long_Threads.Length; i++)
            {
                Indian_Long_Threads[i].SetActive(false);
            }
            Indian_Long_Threads[4].SetActive(true);
            GameManager.Instance.win = 1;
        }
        if (PlayerPrefs.GetInt("IndianThreads") == 6)
        {
            for (int i = 0; i < Indian_Threads.Length; i++)
            {
                Indian_Threads[i].SetActive(false);
            }
            Indian_Threads[5].SetActive(true);
            for (int i = 0; i < Indian_Long_Threads.Length; i++)
            {
                Indian_Long_Threads[i].SetActive(false);
            }
            Indian_Long_Threads[5].SetActive(true);
            GameManager.Instance.win = 2;
        }

        // The Pakistani thread value n from 1 to 6 shows Paki_Threads[n-1]. Unlike the Indian
        // blocks, it does not change win and switches no long-thread array.
        if (PlayerPrefs.GetInt("PakistaniThreads") == 1)
        {
            for (int i = 0; i < Paki_Threads.Length; i++)
            {
                Paki_Threads[i].SetActive(false);
            }
            Paki_Threads[0].SetActive(true);
        }
        if (PlayerPrefs.GetInt("PakistaniThreads") == 2)
        {
            for (int i = 0; i < Paki_Threads.Length; i++)
            {
                Paki_Threads[i].SetActive(false);
            }
            Paki_Threads[1].SetActive(true);
        }
        if (PlayerPrefs.GetInt("PakistaniThreads") == 3)
        {
            for (int i = 0; i < Paki_Threads.Length; i++)
            {
                Paki_Threads[i].SetActive(false);
            }
            Paki_Threads[2].SetActive(true);
        }
        if (PlayerPrefs.GetInt("PakistaniThreads") == 4)
        {
            for (int i = 0; i < Paki_Threads.Length; i++)
            {
                Paki_Threads[i].SetActive(false);
            }
            Paki_Threads[3].SetActive(true);
        }
        if (PlayerPrefs.GetInt("PakistaniThreads") == 5)
        {
            for (int i = 0; i < Paki_Threads.Length; i++)
            {
                Paki_Threads[i].SetActive(false);
            }
            Paki_Threads[4].SetActive(true);
        }
        if (PlayerPrefs.GetInt("PakistaniThreads") == 6)
        {
            for (int i = 0; i < Paki_Threads.Length; i++)
            {
                Paki_Threads[i].SetActive(false);
            }
            Paki_Threads[5].SetActive(true);
        }
    }
    
    /// <summary>
    /// Checked every frame, independent of the button chain.
    /// </summary>
    void Update()
    {
        // On Android, Unity reports the system back button as KeyCode.Escape, so the back button
        // also leaves the scene.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Loading by name tears down this scene, so any running coroutines and iTween
            // animations end with it.
            SceneManager.LoadScene("SelectionKitesScenes");
        }
    }

    /// <summary>
    /// Intro timeline: effect bursts at 2.7 s and 5.6 s, the "Controls" slide starting at 7.1 s,
    /// and the ready button enabled at 9.8 s (2.7 + 2.9 + 1.5 + 2.7).
    /// </summary>
    IEnumerator StartAction()
    {
        yield return new WaitForSeconds(2.7f);
        // Plays the "ps" audio together with three spiral particle systems. The same group is
        // replayed at each highlighted moment throughout the file.
        GameObject.Find("ps").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(2.9f);
        GameObject.Find("ps").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(1.5f);
        // iTween.Hash takes alternating key and value pairs. With "islocal" true, the target (0,
        // 1.52) is a local position; a linear ease means constant speed over the 2.5 s.
        iTween.MoveTo(GameObject.Find("Controls"), iTween.Hash("x", 0.0f, "y", 1.52f, "time", 2.5f, "easetype", iTween.EaseType.linear, "islocal", true));
       // This wait is 0.2 s longer than the 2.5 s slide, so the controls have stopped moving
       // before the first button becomes usable.
       yield return new WaitForSeconds(2.7f);
        readGlow.SetActive(true);
        // Enabling the tk2dButton component is what lets the "ready" button respond. Until this
        // point, the button is present but inert.
        GameObject.Find("ready").GetComponent<tk2dButton>().enabled = true;
    }

    /// <summary>
    /// Response to the ready button. It plays its effects, switches the ready button off, and after
    /// a further 0.7 s opens the first step of the chain by enabling the left button.
    /// </summary>
    IEnumerator Ready_Btn()
    {
        // Each step starts after the same 0.1 s delay as the other button coroutines.
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("chs").GetComponent<AudioSource>().Play();   
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(0.1f);
        readGlow.SetActive(false);
        GameObject.Find("ready").GetComponent<tk2dButton>().enabled = false;
        // The "chs" sound plays for about 0.8 s in total (0.1 + 0.7) before it is stopped.
        yield return new WaitForSeconds(0.7f);
        GameObject.Find("chs").GetComponent<AudioSource>().Stop();
        leftGlow.SetActive(true);
        GameObject.Find("left").GetComponent<tk2dButton>().enabled = true;
    }



   

    /// <summary>
    /// Only the first press starts the ending. Later presses still play the click and spiral
    /// effects but start nothing.
    /// </summary>
    public void Hold_Btn()
    {
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
        hold++;
        if (hold == 1)
        {
            StartCoroutine(holdd_1());
        }

    }
    /// <summary>
    /// The left counter picks the step. Press 1 (enabled by Ready_Btn) starts left_1, which rotates
    /// the hands to ±24. Press 2 (re-enabled by up_1) starts left_2, which rotates them to ±50. A
    /// third press or later only plays the effects.
    /// </summary>
    public void Left_Btn()
    {

        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
        left++;
        if (left == 1)
        {
            StartCoroutine(left_1());
        }
        if (left == 2)
        {
            StartCoroutine(left_2());
        }
        
    }

    /// <summary>
    /// Enabled only by left_1. The first press runs right_1.
    /// </summary>
    public void Right_Btn()
    {

        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
        right++;
        if (right == 1)
        {
            StartCoroutine(right_1());
        }
    }

    /// <summary>
    /// Enabled only by down_1. The first press runs up_1.
    /// </summary>
    public void Up_Btn()
    {

        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
        up++;
        if (up == 1)
        {
            StartCoroutine(up_1());
        }

    }

    /// <summary>
    /// Enabled only by right_1. The first press runs down_1.
    /// </summary>
    public void Down_Btn()
    {

        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
        down++;
        if (down == 1)
        {
            StartCoroutine(down_1());
        }
    }

    /// <summary>
    /// Enabled only by left_2, through the "threads (7)" object. The first press runs charhi_Btn_1.
    /// </summary>
    public void Charhi_Btn()
    {

        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
        charhi++;
        if (charhi == 1)
        {
            StartCoroutine(charhi_Btn_1());
        }
    }

    /// <summary>
    /// First step of the chain. It locks the left button, rotates the two hands in mirror image,
    /// and after the motion unlocks the right button.
    /// </summary>
    IEnumerator left_1()
    {
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("left").GetComponent<tk2dButton>().enabled = false;
        leftGlow.SetActive(false);
        yield return new WaitForSeconds(0.1f);  
        GameObject.Find("chs").GetComponent<AudioSource>().Play();
        GameObject.Find("kites").GetComponent<AudioSource>().Play();
        // "hand" and "hand 1" take opposite z angles (+24 and -24), so the two hands turn
        // symmetrically over the same 1.5 s.
        iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("z", 24f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.RotateTo(GameObject.Find("hand 1"), iTween.Hash("z", -24f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        // The wait matches the 1.5 s rotation time, so the sounds stop and the next button appears
        // only when the hands are at rest.
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("chs").GetComponent<AudioSource>().Stop();
        GameObject.Find("kites").GetComponent<AudioSource>().Stop();
        GameObject.Find("right").GetComponent<tk2dButton>().enabled = true;
        rightGlow.SetActive(true);
    }

    /// <summary>
    /// Brings both hands back to local z 0 over 1.5 s, undoing left_1. It then unlocks the down
    /// button.
    /// </summary>
    IEnumerator right_1()
    {
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("right").GetComponent<tk2dButton>().enabled = false;
        rightGlow.SetActive(false);
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("chs").GetComponent<AudioSource>().Play();
        GameObject.Find("kites").GetComponent<AudioSource>().Play();
        iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("z", 0f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.RotateTo(GameObject.Find("hand 1"), iTween.Hash("z", 0f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("chs").GetComponent<AudioSource>().Stop();
        GameObject.Find("kites").GetComponent<AudioSource>().Stop();
        GameObject.Find("down").GetComponent<tk2dButton>().enabled = true;
        downGlow.SetActive(true);

    }

    /// <summary>
    /// Moves and scales both sides' kite and long-thread groups at once. All eight tweens share the
    /// 1.1 s duration, so they finish together, after which up is unlocked.
    /// </summary>
    IEnumerator down_1()
    {
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("down").GetComponent<tk2dButton>().enabled = false;
        downGlow.SetActive(false);
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("chs").GetComponent<AudioSource>().Play();
        GameObject.Find("kites").GetComponent<AudioSource>().Play();
        // Each side's kite group and its long-thread group get slightly different targets but the
        // same scale, so the two objects move as a pair.
        iTween.MoveTo(GameObject.Find("IndianKites"), iTween.Hash("x", -1.99f, "y", 1.71f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("Indianlongthreads"), iTween.Hash("x", -1.87f, "y", 1.77f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.ScaleTo(GameObject.Find("IndianKites"), iTween.Hash("x", 0.8305996f, "y", 0.8305996f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.ScaleTo(GameObject.Find("Indianlongthreads"), iTween.Hash("x", 0.8305996f, "y", 0.8305996f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));


        iTween.MoveTo(GameObject.Find("PakistanKites"), iTween.Hash("x",2.14f, "y",2.46f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("PakistaniLongThreads"), iTween.Hash("x",1.74f, "y",2.29f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.ScaleTo(GameObject.Find("PakistanKites"), iTween.Hash("x", 0.8305996f, "y", 0.8305996f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.ScaleTo(GameObject.Find("PakistaniLongThreads"), iTween.Hash("x", 0.8305996f, "y", 0.8305996f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1.1f);
        GameObject.Find("chs").GetComponent<AudioSource>().Stop();
        GameObject.Find("kites").GetComponent<AudioSource>().Stop();
        GameObject.Find("up").GetComponent<tk2dButton>().enabled = true;
        upGlow.SetActive(true);
    }

    /// <summary>
    /// Scales every group back to 1 while moving it to new local positions, and then hands control
    /// back to the left button. The left counter is now 1, so the next press makes it 2 and starts
    /// left_2.
    /// </summary>
    IEnumerator up_1()
    {
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("up").GetComponent<tk2dButton>().enabled = false;
        upGlow.SetActive(false);
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("chs").GetComponent<AudioSource>().Play();
        GameObject.Find("kites").GetComponent<AudioSource>().Play();
        iTween.MoveTo(GameObject.Find("IndianKites"), iTween.Hash("x", -2.41f, "y", 2.16f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("Indianlongthreads"), iTween.Hash("x", -2.29f, "y", 2.23f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.ScaleTo(GameObject.Find("IndianKites"), iTween.Hash("x", 1f, "y", 1f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.ScaleTo(GameObject.Find("Indianlongthreads"), iTween.Hash("x", 1f, "y", 1f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));

        iTween.MoveTo(GameObject.Find("PakistanKites"), iTween.Hash("x",2.59f, "y",2.5f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("PakistaniLongThreads"), iTween.Hash("x",2.09f, "y",2.5f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.ScaleTo(GameObject.Find("PakistanKites"), iTween.Hash("x", 1f, "y", 1f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.ScaleTo(GameObject.Find("PakistaniLongThreads"), iTween.Hash("x", 1f, "y", 1f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1.1f);
        GameObject.Find("chs").GetComponent<AudioSource>().Stop();
        GameObject.Find("kites").GetComponent<AudioSource>().Stop();
        leftGlow.SetActive(true);
        GameObject.Find("left").GetComponent<tk2dButton>().enabled = true;
    }

    /// <summary>
    /// Second left step. It turns the hands further, to ±50, and then opens the "threads (7)"
    /// control instead of another direction button.
    /// </summary>
    IEnumerator left_2()
    {
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("left").GetComponent<tk2dButton>().enabled = false;
        leftGlow.SetActive(false);
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("chs").GetComponent<AudioSource>().Play();
        GameObject.Find("kites").GetComponent<AudioSource>().Play();

        iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("z", 50f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));
           iTween.RotateTo(GameObject.Find("hand 1"), iTween.Hash("z", -50f, "time", 1.5f, "easetype", iTween.EaseType.linear, "islocal", true));

        yield return new WaitForSeconds(1.5f);
        GameObject.Find("chs").GetComponent<AudioSource>().Stop();
        GameObject.Find("kites").GetComponent<AudioSource>().Stop();
        // Both the tk2dButton and the BoxCollider of "threads (7)" are enabled here, and
        // charhi_Btn_1 disables both again. Together they switch the object on and off as a
        // control.
        GameObject.Find("threads (7)").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("threads (7)").GetComponent<BoxCollider>().enabled = true;
        glowCharhi.SetActive(true);
        // The "hit" particle burst plays at the same moment the new control and its glow appear.
        GameObject.Find("hit").GetComponent<ParticleSystem>().Play();
    }

        /// <summary>
        /// Locks the "threads (7)" control and starts endless swinging of both hands. It raises and
        /// shrinks both kites while stretching their long threads, and after 1.1 s unlocks Hold.
        /// </summary>
        IEnumerator charhi_Btn_1()
    {
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("threads (7)").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("threads (7)").GetComponent<BoxCollider>().enabled = false;
        glowCharhi.SetActive(false);
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("kites").GetComponent<AudioSource>().Play();
        GameObject.Find("chs").GetComponent<AudioSource>().Play();
        // With pingPong looping, "hand" swings between its current angle and 60 every 0.5 s and
        // never stops on its own. The ending coroutine later stops one hand or the other with
        // iTween.Stop.
        iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("z", 60f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
        
        iTween.MoveTo(GameObject.Find("IndianKites"), iTween.Hash("x", -0.94f, "y", 5.01f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("Indianlongthreads"), iTween.Hash("x", -4.26f, "y", 2.48f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.ScaleTo(GameObject.Find("IndianKites"), iTween.Hash("x", 0.4879715f, "y", 0.4879715f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
        // The long-thread groups are scaled up (about 1.57 and 1.67) while the kites are scaled
        // down, so the threads keep reaching the raised kites.
        iTween.ScaleTo(GameObject.Find("Indianlongthreads"), iTween.Hash("x", 1.570340f, "y", 1.570341f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));


        iTween.RotateTo(GameObject.Find("hand 1"), iTween.Hash("z", -60f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));
        
        iTween.MoveTo(GameObject.Find("PakistanKites"), iTween.Hash("x",0.75f, "y",6.32f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.MoveTo(GameObject.Find("PakistaniLongThreads"), iTween.Hash("x",3.6448f, "y",2.9333f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.ScaleTo(GameObject.Find("PakistanKites"), iTween.Hash("x",0.4078663f, "y",0.4078663f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
        iTween.ScaleTo(GameObject.Find("PakistaniLongThreads"), iTween.Hash("x",1.672281f, "y",1.672281f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
        // Only the Pakistani long threads are also tilted, to z -5.95. The Indian long threads
        // have no rotation tween here.
        iTween.RotateTo(GameObject.Find("PakistaniLongThreads"), iTween.Hash("z", -5.95f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1.1f);
        GameObject.Find("chs").GetComponent<AudioSource>().Stop();
        GameObject.Find("kites").GetComponent<AudioSource>().Stop();
        GameObject.Find("Hold").GetComponent<tk2dButton>().enabled = true;
        holdGlow.SetActive(true);
    }
   

    /// <summary>
    /// Plays the ending chosen by GameManager.Instance.win, then calls next_Btn. Each branch
    /// returns one side's kite to full size, stops the other side's hand loop, flies the other kite
    /// up and off, and slides in a callout. Both branches last 12.3 s (0.1 + 0.1 + 1.1 + 0.1 + 1.1
    /// + 1.1 + 1 + 1.7 + 6).
    /// </summary>
    IEnumerator holdd_1()
    {
        GameObject.Find("clicks").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
        // With win 2, the Indian kite is brought back and the Pakistani kite is sent away, ending
        // with the "Indiacallout" object and the "indiawins" audio.
        if (GameManager.Instance.win == 2)
        {
            GameObject.Find("clicks").GetComponent<AudioSource>().Play();
            GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(0.1f);
            GameObject.Find("Hold").GetComponent<tk2dButton>().enabled = false;
            holdGlow.SetActive(false);
            yield return new WaitForSeconds(0.1f);
            GameObject.Find("chs").GetComponent<AudioSource>().Play();
            GameObject.Find("kites").GetComponent<AudioSource>().Play();

            
            // Replaces the 60 degree swing on "hand" with a smaller ping-pong toward 1.46, so this
            // hand keeps moving after the ending starts.
            iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("z", 1.460f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));

            iTween.MoveTo(GameObject.Find("IndianKites"), iTween.Hash("x", -2.46f, "y", 2.31f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(GameObject.Find("Indianlongthreads"), iTween.Hash("x", -2.280402f, "y", 2.420067f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.ScaleTo(GameObject.Find("IndianKites"), iTween.Hash("x", 1f, "y", 1f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.ScaleTo(GameObject.Find("Indianlongthreads"), iTween.Hash("x", 1f, "y", 1f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1.1f);
            // iTween.Stop clears every tween on "hand 1", including the endless ping-pong from
            // charhi_Btn_1. The one-shot rotation to -54 below then starts from wherever the swing
            // was stopped.
            iTween.Stop(GameObject.Find("hand 1"));
            yield return new WaitForSeconds(0.1f);
            iTween.RotateTo(GameObject.Find("hand 1"), iTween.Hash("z", -54.0f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(GameObject.Find("PakistanKites"), iTween.Hash("x",0.75f, "y",6.32f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(GameObject.Find("PakistaniLongThreads"), iTween.Hash("x",0.16f, "y",6.41f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.ScaleTo(GameObject.Find("PakistanKites"), iTween.Hash("x",0.4078663f, "y",0.4078663f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
            // The Pakistani long threads shrink to 0.3 while moving with the kite, instead of
            // staying stretched as in charhi_Btn_1.
            iTween.ScaleTo(GameObject.Find("PakistaniLongThreads"), iTween.Hash("x",0.3f, "y",0.3f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.RotateTo(GameObject.Find("PakistaniLongThreads"), iTween.Hash("z", -5.95f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1.1f);

            // Second 1.1 s leg: the Pakistani kite and threads continue to y above 9. No scale
            // tween is given, so they keep the scale set in the previous leg.
            iTween.MoveTo(GameObject.Find("PakistanKites"), iTween.Hash("x", 3.43f, "y", 9.36f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(GameObject.Find("PakistaniLongThreads"), iTween.Hash("x", 2.84f, "y", 9.45f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1.1f);
            GameObject.Find("chs").GetComponent<AudioSource>().Stop();
            GameObject.Find("kites").GetComponent<AudioSource>().Stop();
            // Replays the same "ps" and spiral burst used in the intro, to mark the result.
            GameObject.Find("ps").GetComponent<AudioSource>().Play();
            GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();


            // The callout moves to local y 1 over 2.7 s. The audio starts 1 s in, and the return
            // move to y 4.5 begins at 2.7 s, just as the slide-in ends.
            iTween.MoveTo(GameObject.Find("Indiacallout"), iTween.Hash("y", 1f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1f);
            GameObject.Find("indiawins").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(1.7f);
            iTween.MoveTo(GameObject.Find("Indiacallout"), iTween.Hash("y", 4.5f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
            // The 6 s wait covers the 2.7 s slide-out plus 3.3 s more before the scene changes.
            yield return new WaitForSeconds(6f);
        }

        // With win 1, the mirror image runs: the Pakistani kite is restored, the Indian kite is
        // sent up and away, and the "Pakistancallout" object and "pakistanwins" audio follow.
        // Because win is 1 or 2 after Start, only one branch runs.
        if (GameManager.Instance.win == 1)
        {
            GameObject.Find("clicks").GetComponent<AudioSource>().Play();
            GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(0.1f);
            GameObject.Find("Hold").GetComponent<tk2dButton>().enabled = false;
            holdGlow.SetActive(false);

            yield return new WaitForSeconds(0.1f);
            GameObject.Find("chs").GetComponent<AudioSource>().Play();
            GameObject.Find("kites").GetComponent<AudioSource>().Play();
            
            // "hand 1" gets a ping-pong toward 0, so this side's hand keeps moving while its kite
            // returns to scale 1 and rotation 0.
            iTween.RotateTo(GameObject.Find("hand 1"), iTween.Hash("z", 0f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.pingPong));

            iTween.MoveTo(GameObject.Find("PakistanKites"), iTween.Hash("x", 2.59f, "y", 2.58f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(GameObject.Find("PakistaniLongThreads"), iTween.Hash("x", 2.03f, "y", 2.72f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.ScaleTo(GameObject.Find("PakistanKites"), iTween.Hash("x", 1f, "y", 1f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.ScaleTo(GameObject.Find("PakistaniLongThreads"), iTween.Hash("x", 1f, "y", 1f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.RotateTo(GameObject.Find("PakistaniLongThreads"), iTween.Hash("z", 0f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1.1f);
            // Clears the endless swing on "hand" from charhi_Btn_1 before the one-shot rotation to
            // 60 below.
            iTween.Stop(GameObject.Find("hand"));
            yield return new WaitForSeconds(0.1f);
            iTween.RotateTo(GameObject.Find("hand"), iTween.Hash("z", 60f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(GameObject.Find("IndianKites"), iTween.Hash("x", -0.94f, "y", 5.01f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(GameObject.Find("Indianlongthreads"), iTween.Hash("x", -0.58f, "y", 5.02f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.ScaleTo(GameObject.Find("IndianKites"), iTween.Hash("x", 0.4879715f, "y", 0.4879715f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.ScaleTo(GameObject.Find("Indianlongthreads"), iTween.Hash("x", 0.3545126f, "y", 0.3545129f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));

            yield return new WaitForSeconds(1.1f);

            // Final leg takes the Indian kite and threads to y above 9.5. No scale tween is given,
            // so they keep the shrunken sizes set just before.
            iTween.MoveTo(GameObject.Find("IndianKites"), iTween.Hash("x", -3.6f, "y", 9.53f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
            iTween.MoveTo(GameObject.Find("Indianlongthreads"), iTween.Hash("x", -3.24f, "y", 9.54f, "time", 1.1f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1.1f);
            GameObject.Find("chs").GetComponent<AudioSource>().Stop();
            GameObject.Find("kites").GetComponent<AudioSource>().Stop();
            GameObject.Find("ps").GetComponent<AudioSource>().Play();
            GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();


            // Same 2.7 s slide-in, 1 s audio cue and 2.7 s slide-out timing as the other branch's
            // callout.
            iTween.MoveTo(GameObject.Find("Pakistancallout"), iTween.Hash("y", 1f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(1f);
            GameObject.Find("pakistanwins").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(1.7f);
            iTween.MoveTo(GameObject.Find("Pakistancallout"), iTween.Hash("y", 4.5f, "time", 2.7f, "easetype", iTween.EaseType.linear, "islocal", true));
            yield return new WaitForSeconds(6f);
        }
        // Reached only after whichever branch ran has finished its waits. If win were neither 1
        // nor 2, both branches would be skipped, this call would come at once, and next_Btn would
        // do nothing.
        next_Btn();
    }
    /// <summary>
    /// Public, so it can also be called directly. It sends win 1 to loading target 6 and win 2 to
    /// target 7, and it does nothing for any other win value.
    /// </summary>
    public void next_Btn()
    {
        if (GameManager.Instance.win == 1)
        {
            // LoadingScene.SceneNumber is static, so the value set here is still there once
            // "LoadingScene" has loaded.
            LoadingScene.SceneNumber = 6;
            // The "bgsound" object is destroyed before the scene changes.
            Destroy(GameObject.Find("bgsound"));
            SceneManager.LoadScene("LoadingScene");
        }
        if (GameManager.Instance.win == 2)
        {
            // Same hand-off as the win 1 branch, but with target 7.
            LoadingScene.SceneNumber = 7;
            Destroy(GameObject.Find("bgsound"));
            SceneManager.LoadScene("LoadingScene");
        }
    }
}
