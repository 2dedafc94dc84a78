/*
 * Plays four dance routines in a fixed chain. Each button handler starts the stage lights and one
 * baby animation, waits eight seconds and stops them. It then enables the next button and moves
 * the green highlight to it. The fourth handler instead moves the next-scene button into view, and
 * Nxt_Btn_Fun records progress and loads the loading scene. The handlers return IEnumerator, so
 * they run only as coroutines. All of them share Baby and Lighting_Objects.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class DanceScene : MonoBehaviour {

    public GameObject Baby;

    /// <summary>
    /// Each handler indexes entries 0 to 4, so this array needs at least five objects, each with an
    /// Animator.
    /// </summary>
    public GameObject[] Lighting_Objects;

	// Use this for initialization
	void Start () {

        GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
        ElneRex.ShowAddBanner(ElneRex.BannerPosition.BOTTOM);
    }
	
	// Update is called once per frame
	void Update () {
	}

    IEnumerator Dance_Btn01_Fun()
    {
        GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        
        for (int i = 0; i <= 4; i++)
        {
            Lighting_Objects[i].GetComponent<Animator>().enabled = true;
        }
        Baby.GetComponent<Animator>().enabled = true;

        // Disabling the pressed button before the wait keeps a routine from being restarted while
        // it plays.
        GameObject.Find("Button_01").GetComponent<tk2dButton>().enabled = false;

        // Rebind resets the Animator to its default pose, so each routine starts from the same
        // state instead of where the previous dance stopped.
        Baby.GetComponent<Animator>().Rebind();
        Baby.GetComponent<Animator>().Play("Baby_Step_!");

        // Eight seconds is the fixed length of every routine. After it the Animator is turned off,
        // which leaves the baby in its current pose.
        yield return new WaitForSeconds(8.0f);
        Baby.GetComponent<Animator>().StopPlayback();
       
        Baby.GetComponent<Animator>().enabled = false;
        

        for (int i = 0; i <= 4; i++)
        {
            Lighting_Objects[i].GetComponent<Animator>().enabled = false;
        }

        // Only the next button is enabled here, which forces the order 1, 2, 3, 4.
        GameObject.Find("Button_02").GetComponent<tk2dButton>().enabled = true;

        GameObject.Find("Green_Button01").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Green_Button02").GetComponent<SpriteRenderer>().enabled = true;
    }

    IEnumerator Dance_Btn02_Fun()
    {
        GameObject.Find("Hit_03 (1)").GetComponent<ParticleSystem>().Play();
       

        for (int i = 0; i <= 4; i++)
        {
            Lighting_Objects[i].GetComponent<Animator>().enabled = true;
        }
        Baby.GetComponent<Animator>().enabled = true;

        GameObject.Find("Button_02").GetComponent<tk2dButton>().enabled = false;

        Baby.GetComponent<Animator>().Rebind();
        Baby.GetComponent<Animator>().Play("dance_anime2");

        yield return new WaitForSeconds(8.0f);
        Baby.GetComponent<Animator>().StopPlayback();
       
        Baby.GetComponent<Animator>().enabled = false;


        for (int i = 0; i <= 4; i++)
        {
            Lighting_Objects[i].GetComponent<Animator>().enabled = false;
        }

        GameObject.Find("Button_03").GetComponent<tk2dButton>().enabled = true;

        GameObject.Find("Green_Button02").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Green_Button03").GetComponent<SpriteRenderer>().enabled = true;
    }

    IEnumerator Dance_Btn03_Fun()
    {
        GameObject.Find("Hit_03 (2)").GetComponent<ParticleSystem>().Play();
      
        for (int i = 0; i <= 4; i++)
        {
            Lighting_Objects[i].GetComponent<Animator>().enabled = true;
        }
        Baby.GetComponent<Animator>().enabled = true;

        GameObject.Find("Button_03").GetComponent<tk2dButton>().enabled = false;

        Baby.GetComponent<Animator>().Rebind();
        Baby.GetComponent<Animator>().Play("Dance3");

        yield return new WaitForSeconds(8.0f);
        Baby.GetComponent<Animator>().StopPlayback();
       
        Baby.GetComponent<Animator>().enabled = false;


        for (int i = 0; i <= 4; i++)
        {
            Lighting_Objects[i].GetComponent<Animator>().enabled = false;
        }

        GameObject.Find("Button_04").GetComponent<tk2dButton>().enabled = true;

        GameObject.Find("Green_Button03").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Green_Button04").GetComponent<SpriteRenderer>().enabled = true;
    }

    IEnumerator Dance_Btn04_Fun()
    {
        GameObject.Find("Hit_03 (3)").GetComponent<ParticleSystem>().Play();
       
        for (int i = 0; i <= 4; i++)
        {
            Lighting_Objects[i].GetComponent<Animator>().enabled = true;
        }
        Baby.GetComponent<Animator>().enabled = true;

        GameObject.Find("Button_04").GetComponent<tk2dButton>().enabled = false;

        Baby.GetComponent<Animator>().Rebind();
        Baby.GetComponent<Animator>().Play("Dance_4");

        yield return new WaitForSeconds(8.0f);
        Baby.GetComponent<Animator>().StopPlayback();
       
        Baby.GetComponent<Animator>().enabled = false;


        for (int i = 0; i <= 4; i++)
        {
            Lighting_Objects[i].GetComponent<Animator>().enabled = false;
        }
        
        GameObject.Find("Green_Button04").GetComponent<SpriteRenderer>().enabled = false;

        // The last routine reveals the exit by sliding Next_Scene_BTN to local (3.33, 1.31)
        // instead of enabling a fifth button.
        iTween.MoveTo(GameObject.Find("Next_Scene_BTN"), iTween.Hash("x", 3.33f, "y", 1.31f, "easeType", iTween.EaseType.linear, "time", 1.0f, "islocal", true));
    }

    void Nxt_Btn_Fun()
    {
        // SceneManager.LoadScene completes after this frame, so the unlock key below is still
        // saved and the ad is still shown.
        LoadingScene.SceneNumber = 1;
        SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);
        PlayerPrefs.SetString("Level5Unlock", "unlock4");
        ElneRex.ShowUnityAd();
    }
}
