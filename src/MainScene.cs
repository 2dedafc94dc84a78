/*
 * Title screen: sets the tk2d camera to stretch-to-fit and shows a bottom banner. Play loads
 * LoadingScene with SceneNumber 1, and the other two buttons open fixed store pages.
 */
using UnityEngine;

public class MainScene : MonoBehaviour
{

    public GameObject play_Btn, more_Fun, RateUS;

	void Start ()
	{
		GameObject.Find ("tk2dCamera").GetComponent<tk2dCamera> ().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
		ElneRex.ShowAddBanner (ElneRex.BannerPosition.BOTTOM);
	}


	void Update ()
	{		
	}


	private void BtnPlayFunction ()
	{
		// The play button is disabled first, so repeated taps can't start more loads.
		play_Btn.GetComponent<tk2dButton> ().enabled = false;
			LoadingScene.SceneNumber = 1;
		UnityEngine.SceneManagement.SceneManager.LoadScene ("LoadingScene");
	}

	private void Rate_US ()
	{
		UnityEngine.Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.babycare.game");
	}

	private void More_Fun ()
	{
		UnityEngine.Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Studio");

	}

}
