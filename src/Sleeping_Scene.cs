/*
 * Runs a bedtime scene through four buttons pressed in turn. The soother, diaper and feeder
 * handlers each tween their item into place and make it draggable. The blanket handler turns night
 * on, closes the eyes, swaps the lips to a smile and brings in the next-scene button. Each handler
 * disables its own button so it fires once, and the feeder and blanket steps move the previous
 * item aside after a delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Sleeping_Scene : MonoBehaviour
{
    public GameObject Soother;
    public GameObject Feeder;
    public GameObject Diper;
    public GameObject Night;
    public GameObject EyeClosed;




    private void Start()
    {
        GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
        ElneRex.ShowAddBanner(ElneRex.BannerPosition.BOTTOM_CENTER);
        GameObject.Find("hungry-baby").GetComponent<AudioSource>().Play();



    }


    void Update()
    {
          
    }
    void Soother_Btn_Fun()
    {
        GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Button_01").GetComponent<tk2dButton>().enabled = false;
        // The soother moves to a fixed local spot over one second, and Drag is added at once, so
        // it can be grabbed while still moving.
        iTween.MoveTo(Soother, iTween.Hash("x", 3.41f, "y", 0.346f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 1f));
        Soother.AddComponent<Drag>();
    }
    void Pamper_Btn_Fun()
    {
        GameObject.Find("Hit_03 (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Button_02").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(Diper, iTween.Hash("x", 3.17f, "y", -1.78f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 1f));
        Diper.AddComponent<Drag>();

    }
    /// <summary>
    /// A coroutine: the feeder arrives over one second, and only then does the soother's animator
    /// stop and the soother slide out to x 6.62 over two seconds.
    /// </summary>
    IEnumerator Feeder_Btn_Fun()
    {
        GameObject.Find("Hit_03 (2)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Button_03").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(Feeder, iTween.Hash("x", 2.88f, "y", -0.52f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 1f));
        yield return new WaitForSeconds(1);
        GameObject.Find("Soother").GetComponent<Animator>().enabled = false;
        iTween.MoveTo(Soother, iTween.Hash("x", 6.62f, "y", 0.346, "easeType", iTween.EaseType.linear, "islocal", true, "time", 2f));
        Feeder.AddComponent<Drag>();
    }
    IEnumerator Blanket_Btn_Fun()
    {
        GameObject.Find("Hit_03 (3)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Button_04").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("blanket").GetComponent<SpriteRenderer>().enabled = true;
        // The blanket shows first; two seconds later the feeder leaves and the night state is
        // applied.
        yield return new WaitForSeconds(2);
        Feeder.GetComponent<Animator>().enabled = false;
        iTween.MoveTo(Feeder, iTween.Hash("x", 6.42f, "y", -0.52f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 1f));
        Night.SetActive(true);
        GameObject.Find("effectsPartical").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Character").GetComponent<Animator>().enabled = false;
        EyeClosed.SetActive(true);
        // Of the three lip sprites, only Lips_Smilling stays visible.
        GameObject.Find("Lips_sleeping").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Lip_Worry").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("Lips_Smilling").GetComponent<SpriteRenderer>().enabled = true;
        iTween.MoveTo(GameObject.Find("Next_Scene_BTN"), iTween.Hash("x", 3.23f, "y", -2.16f, "easeType", iTween.EaseType.linear, "time", 1f, "islocal", true));

    }
   void Nxt_Btn_Fun()
   {
       // Scene number 1 is the same value PlayingScene's next button sets.
       LoadingScene.SceneNumber = 1;
      UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
      ElneRex.ShowUnityAd();
   }
}
