/*
 * Drives the bath step: turning on the tap fills the water and makes the shampoo bottle clickable.
 * The soap, shampoo and towel handlers each bring their prop into view, hide the button that was
 * pressed and make the prop draggable. The next handler records progress and leaves through the
 * loading scene. Objects are looked up by name with GameObject.Find on every call, so each named
 * object must exist and be active in the scene when its handler runs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BathScene : MonoBehaviour {

    public GameObject Shampoo_Bubble;
    
    public GameObject Soap;
    public GameObject Shampoo;
    public GameObject Towel;

	// Use this for initialization
	void Start () {

        ElneRex.ShowAddBanner(ElneRex.BannerPosition.TOP);

        GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;

        // The Tap_2 animator plays as the hint to press the tap until On_Click_Tap turns it off.
        GameObject.Find("Tap_2").GetComponent<Animator>().enabled = true;


    }
	
	// Update is called once per frame
	void Update () {
	}


    void On_Click_Tap()
    {
        GameObject.Find("Tap_2").GetComponent<Animator>().enabled = false; 
        GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        // Disabling the tap's button keeps the water sequence from starting a second time.
        GameObject.Find("Tap").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("Tap").GetComponent<Animator>().Play("Tap_Movement");

        // Water grows to local scale (0.94, 1.08, 1) over five seconds, while the shampoo bottle
        // becomes clickable for the next step.
        iTween.ScaleTo(GameObject.Find("Water"), iTween.Hash("x", 0.94f, "y", 1.08f, "z", 1f, "easeType", iTween.EaseType.linear, "time", 5.0f, "islocal", true));
        GameObject.Find("Shampoo_Bottle").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Water").GetComponent<Animator>().enabled = true;
        GameObject.Find("Shampoo_Bottle").GetComponent<Animator>().enabled = true;
    }

    void Soap_BTN_Fun()
    {
        GameObject.Find("Gud (1)").GetComponent<ParticleSystem>().Play();
       
        Soap.SetActive(true);
        GameObject.Find("Soap_BTN").GetComponent<SpriteRenderer>().enabled = false;
        iTween.MoveTo(GameObject.Find("Soap"), iTween.Hash("x", 2f, "y", 0.5f, "easeType", iTween.EaseType.linear, "time", 1.0f, "islocal", true));
        GameObject.Find("Soap_BTN").GetComponent<tk2dButton>().enabled = false;

        // Because of this check, a repeated call keeps the existing Drag and skips the soap
        // indicator instead of adding a second Drag.
        if (GameObject.Find("Soap").GetComponent<Drag>() == null)
        {
            GameObject.Find("Soap").AddComponent<Drag>();
            GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("indicator").GetComponent<Animator>().enabled = true;
            GameObject.Find("indicator").GetComponent<Animator>().Play("Soap_Indi");
        }
    }

    void shampoo_BTN_Fun()
    {
        GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
      
        Shampoo.SetActive(true);
        GameObject.Find("Shampoo_Bottle").GetComponent<SpriteRenderer>().enabled = false;
        iTween.MoveTo(GameObject.Find("Shampoo"), iTween.Hash("x", 2f, "y", 0.5f, "easeType", iTween.EaseType.linear, "time", 1.0f, "islocal", true));
        GameObject.Find("Shampoo_Bottle").GetComponent<tk2dButton>().enabled = false;

        if (GameObject.Find("Shampoo").GetComponent<Drag>() == null)
        {
            GameObject.Find("Shampoo").AddComponent<Drag>();
            GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("indicator").GetComponent<Animator>().enabled = true;
            GameObject.Find("indicator").GetComponent<Animator>().Play("Shampoo_Indi");
        }
    }

    void Towel_BTN_Fun()
    {
        Towel.SetActive(true);
        GameObject.Find("towel_btn").GetComponent<SpriteRenderer>().enabled = false;
        // The towel lands at local (-2.3, 1.5), away from the (2, 0.5) spot where the soap and
        // shampoo stop.
        iTween.MoveTo(GameObject.Find("Towel"), iTween.Hash("x", -2.3f, "y", 1.5f, "easeType", iTween.EaseType.linear, "time", 1.0f, "islocal", true));
        GameObject.Find("towel_btn").GetComponent<Animator>().enabled = false;
        GameObject.Find("towel_btn").GetComponent<tk2dButton>().enabled = false;

        if (GameObject.Find("Towel").GetComponent<Drag>() == null)
        {
            GameObject.Find("Towel").AddComponent<Drag>();
        }
    }

    void Nxt_Btn_Fun()
    {
        // SceneNumber is set before the load, and SceneManager.LoadScene only finishes after this
        // frame, so the unlock key and the ad call below still run.
        LoadingScene.SceneNumber = 1;
        SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);
        PlayerPrefs.SetString("Level3Unlock", "unlock2");
        ElneRex.ShowUnityAd();
    }
}
