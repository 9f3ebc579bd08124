/*
 * Resets GameManager's ct counter when the scene starts. play plays the click sound and loads
 * scene 8 through LoadingScene.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class Scene7 : MonoBehaviour
{
	private void Start()
	{
		GameManager.Instance.ct = 0;
	}

	public void play()
	{
		GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
		LoadingScene.SceneNumber = 8;
		SceneManager.LoadScene("LoadingScene");
	}

	private void Update()
	{
	}
}
