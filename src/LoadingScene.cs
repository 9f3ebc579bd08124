/*
 * Fills a progress bar over time and makes an ad call near the end for some scene numbers. It then
 * loads the scene chosen by the static SceneNumber, which the calling scene sets before loading
 * this one.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadingScene : MonoBehaviour {
	
	public Image LoadingBar;
	private float LoadingTime;
	private bool barFilled;
	public Text percentageText;

	
	private bool interstitialLoaded =false;	
	public static int SceneNumber = 0;
	public static int loadNumber =0;
	
	void Start()
	{
		Camera.main.aspect = 1.5f;
		LoadingBar.fillAmount=0f;
		// This is the fill rate per second: at 0.2 the bar goes from 0 to 1 in about 5 seconds and
		// passes 80% after about 4.
		LoadingTime=0.2f;
		barFilled=false;
		interstitialLoaded=false;
	}
	void Update()
	{
		if(LoadingBar.fillAmount<1f){
			LoadingBar.fillAmount+=LoadingTime*Time.deltaTime;
			// interstitialLoaded is only set inside the two branches below, so for any other scene
			// number this check repeats every frame without effect.
			if(LoadingBar.fillAmount*100>=80 && !interstitialLoaded)
			{	if(SceneNumber==2||SceneNumber==3||SceneNumber==4|| SceneNumber==8|| SceneNumber==9)
				{Debug.Log(".....................Google Interstitial Showed.....................");
					interstitialLoaded = true;
					DorbeVan.ShowInterstitial ();
				}
		    else if(SceneNumber==10)
				{Debug.Log(".....................Unity Interstitial Showed.....................");
					interstitialLoaded = true;
					DorbeVan.ShowUnityAd();
				}
				}

		}else if(LoadingBar.fillAmount>=1f && !barFilled)
		{
			barFilled=true;
			goToNextScene();
		}
		// "f0" rounds to a whole number, so a fill of 0.456 shows "46".
		percentageText.text = (LoadingBar.fillAmount*100f).ToString("f0");
	}

	void goToNextScene()
	{
		Debug.Log(".....................Loading The Desired Scene.....................");
		loadNumber++;
	
		
		switch(SceneNumber){
		case 0:
			SceneManager.LoadScene("Main");
			break;
		case 1:
			SceneManager.LoadScene("Scene1");
			break;
		case 2:
			SceneManager.LoadScene("Scene2");
			break;
		case 3:
			SceneManager.LoadScene("Scene3");
			break;
		case 4:
			SceneManager.LoadScene("Scene4");
			break;
		case 5:
			SceneManager.LoadScene("Scene5");
			break;
		case 6:
			SceneManager.LoadScene("Scene6");
			break;
		case 7:
			SceneManager.LoadScene("Scene7");
			break;	
		case 8:
			SceneManager.LoadScene("Scene8");
			break;
		case 9:
			SceneManager.LoadScene("Scene9");
			break;
		case 10:
			SceneManager.LoadScene("Scene10");
				break;
		case 11:
			SceneManager.LoadScene("Scene12");
			break;

		}

	}
	 
	
	
}
