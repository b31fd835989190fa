using UnityEngine;

public class dottrigger : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	public void OnTriggerEnter(Collider other){
		if (other.gameObject.transform.tag == "bubble") {
			other.gameObject.GetComponent<SpriteRenderer> ().enabled = false;
			other.gameObject.GetComponent<BoxCollider> ().enabled = false;

			GameManager.Instance.ct2++;
			if (GameManager.Instance.ct2 == 12) { //모두 클리어시 타월 사라짐.
				Destroy(GameObject.Find ("towel").GetComponent<Drag> ());
				iTween.MoveTo (GameObject.Find ("towel"), iTween.Hash (
						"x", -5.4f, "time", 0.5f, "islocal", true,
						"easetype", iTween.EaseType.linear));
			}
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
