/*
 * Resets GameManager's ct counter when the scene starts. play plays the click sound and loads
 * scene 9 through LoadingScene.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class Scene6 : MonoBehaviour
{
	private void Start()
	{
		GameManager.Instance.ct = 0;
	}

	public void play()
	{
		GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
		LoadingScene.SceneNumber = 9;
		SceneManager.LoadScene("LoadingScene");
	}

	private void Update()
	{
	}
}
