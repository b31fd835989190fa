using UnityEngine;

public class Scene5 : MonoBehaviour {
	public Sprite[] hair;
	int nextHair;

	// Use this for initialization
	void Start () {
		GameManager.Instance.counter = 0;

	}
	
	public void onhair(){
		GameObject.Find ("hair").GetComponent<SpriteRenderer> ().sprite = hair [nextHair];
		nextHair = (nextHair + 1) % hair.Length;
	}	
	// Update is called once per frame
	void Update () {
	
	}
}
