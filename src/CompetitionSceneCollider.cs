/*
 * Reacts to trigger contacts from six thread objects, named threadsp through threads (6)p, by
 * replaying the three spiral particle systems and the ps sound.
 */
using UnityEngine;

public class CompetitionSceneCollider : MonoBehaviour 
{


	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

    void OnTriggerEnter(Collider other)
    {
        Debug.Log("Collider");

        if (other.gameObject.name == "threadsp" || other.gameObject.name == "threads (2)p" || other.gameObject.name == "threads (3)p" || other.gameObject.name == "threads (4)p" || other.gameObject.name == "threads (5)p" || other.gameObject.name == "threads (6)p")
        {        
        
             // Turning off the thread's BoxCollider lets each thread set off the effects only
             // once. The thread must carry a BoxCollider, or this line throws.
             other.GetComponent<BoxCollider>().enabled = false;

             GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
             GameObject.Find("Spiral (1)").GetComponent<ParticleSystem>().Play();
             GameObject.Find("Spiral (2)").GetComponent<ParticleSystem>().Play();

            GameObject.Find("ps").GetComponent<AudioSource>().Play();
        }        


    }
}
