/*
 * Shows an exit dialog when Escape is pressed, tinting its background with a random color from
 * arrayOfColors and hiding any main-page buttons that are assigned. The No button restores white
 * and brings the buttons back, Yes quits the app, and the rate and more-fun buttons open store
 * pages. Every button plays the click sound first.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExitPopUp : MonoBehaviour {

    public GameObject ExitPopBg;
    public GameObject playOfMainPage, rateOfMainPage, moreFunOfMainPage;

    public AudioSource buttonAudioSource;
    public AudioClip buttonClickSound;	
	public string RateUs_Android, MoreFun_Android, RateUs_iOS, MoreFun_iOS;
    public Color[] arrayOfColors = new Color[7];
	
	void Start()
	{
		ExitPopBg.SetActive(false);
	}
	void Update () {
	
		if(Input.GetKey(KeyCode.Escape))
		{
			// GetKey is true on every frame the key is held, so this check keeps the color from
			// being picked again each frame.
			if(!ExitPopBg.activeSelf)
			{
                // Random.Range with int arguments excludes the upper bound, so the index runs from
                // 0 to Length-1, and the array must hold at least one color.
                ExitPopBg.GetComponent<Image>().color = arrayOfColors[Random.Range(0, arrayOfColors.Length)];

			   Debug.Log("Exit Button Pressed");
				
				ExitPopBg.SetActive(true);
                if(playOfMainPage != null)
                {
                    playOfMainPage.SetActive(false);
                }
                if(rateOfMainPage != null)
                {
                    rateOfMainPage.SetActive(false);
                }
                if(moreFunOfMainPage != null)
                {
                    moreFunOfMainPage.SetActive(false);
                }
			}
		}
		
	}
	
	public void YesButton(){
        buttonAudioSource.PlayOneShot (buttonClickSound);
		Application.Quit();
	}
	
	public void NoButton(){
        buttonAudioSource.PlayOneShot (buttonClickSound);
        ExitPopBg.GetComponent <Image>().color = Color.white;
		ExitPopBg.SetActive (false);
        if (playOfMainPage != null)
        {
            playOfMainPage.SetActive(true);
        }
        if (rateOfMainPage != null)
        {
            rateOfMainPage.SetActive(true);
        }
        if (moreFunOfMainPage != null)
        {
            moreFunOfMainPage.SetActive(true);
        }
	}

	public void rateButton()
	{
        buttonAudioSource.PlayOneShot(buttonClickSound);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.babycare.game");
	}
	public void moreFunButton()
	{
        buttonAudioSource.PlayOneShot(buttonClickSound);
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
	}
}
