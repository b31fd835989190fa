using UnityEngine;

public class Scene5 : MonoBehaviour {
	public Sprite[] hair;
	int a;

	// Use this for initialization
	void Start () {
		GameManager.Instance.counter = 0;

	}
	
	public void onhair(){
		GameObject.Find ("hair").GetComponent<SpriteRenderer> ().sprite = hair [a];
		a = (a + 1) % hair.Length;
	}	
	// Update is called once per frame
	void Update () {
	
	}
}
