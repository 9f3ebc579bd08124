/*
 * Resets the shared ct counter on start. play chooses the next scene from dress_count, going to 7
 * for 0 and 6 for 1.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class Scene5 : MonoBehaviour
{
	private void Start()
	{
		GameManager.Instance.ct = 0;
	}

	public void play()
	{
		GameObject.Find("clicksound").GetComponent<AudioSource>().Play();
		// Any dress_count other than 0 or 1 plays only the click and loads nothing.
		if (GameManager.Instance.dress_count == 0)
		{
			LoadingScene.SceneNumber = 7;
			SceneManager.LoadScene("LoadingScene");
		}
		if (GameManager.Instance.dress_count == 1)
		{
			LoadingScene.SceneNumber = 6;
			SceneManager.LoadScene("LoadingScene");
		}
	}

	private void Update()
	{
	}
}
