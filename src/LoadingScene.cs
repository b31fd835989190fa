using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The loading screen: a screen sets SceneNumber and loads the scene "LoadingScene", whose
/// LoadingScene component then loads the scene with that build index.
/// </summary>
public class LoadingScene : MonoBehaviour {
	public static int SceneNumber;

	void Start () {
		SceneManager.LoadSceneAsync (SceneNumber);
	}
}
