/*
 * Runs a play scene in which a rolling child is swapped for a sitting one after an intro delay.
 * The player then picks one of five play objects, and a radial timer image counts down while it is
 * in use. timer starts the countdown, Ride_Object and Un_Ride_Object pause and resume it by
 * toggling isFilling along with the animators, and Update ends it by hiding the controls, sending
 * a Horse or Drum object off screen and sliding the next-scene button in. current_index is set by
 * the selection button and tells Update and the ride methods which object is in play.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayingScene : MonoBehaviour
{
  public GameObject[] Playing_Objects;
    public GameObject rolling_child;
    public GameObject sitting_child;
    public UnityEngine.UI.Image Timer;
    public GameObject Timer_Graphics;
    /// <summary>
    /// True only while the countdown runs; Update reads it each frame, and timer, Ride_Object and
    /// Un_Ride_Object set it.
    /// </summary>
    bool isFilling;
    public GameObject Obj_Controller;
    public GameObject Soother;
    public int current_index;





  /// <summary>
  /// Runs as a coroutine, so the child swap, particles, banner call and hungry-baby sound all wait
  /// 3.5 seconds after the scene starts.
  /// </summary>
  IEnumerator Start()  
    {
      GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
        yield return new WaitForSeconds(3.5f);
        rolling_child.SetActive(false);
        sitting_child.SetActive(true);
        GameObject.Find("effectsPartical").GetComponent<ParticleSystem>().Play();
        ElneRex.ShowAddBanner(ElneRex.BannerPosition.BOTTOM_CENTER);
        GameObject.Find("hungry-baby").GetComponent<AudioSource>().Play();


    }
   private void Update() {
       if(isFilling)
       {
           // Drains a tenth of the image per second, so a full timer empties in ten seconds; at 60
           // fps each frame removes about 0.0017.
           Timer.fillAmount -= Time.deltaTime/10;
           if(Timer.fillAmount <= 0)
           {
              Timer_Graphics.SetActive(false);
              Obj_Controller.SetActive(false);
              // Cleared here so the expiry branch runs once for each call to timer.
              isFilling = false;
                if(Playing_Objects[current_index].tag == "Horse")
                {
                    horse_escaping();
                }
              if(Playing_Objects[current_index].tag == "Drum")
                {
                  Durm_Function();
                } 
                iTween.MoveTo(GameObject.Find("Next_Scene_BTN"), iTween.Hash("x", 3.38f, "y" , -2.28f, "easeType", iTween.EaseType.linear, "time" , 1f , "islocal" , true));

           }
       }
   }
   public void On_Click_Playing_Object_Btn(int num)
    {
      GameObject.Find("click-9").GetComponent<AudioSource>().Play();
      GameObject.Find("effectsPartical").GetComponent<ParticleSystem>().Stop();
      GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        // Hides five entries, so Playing_Objects must hold at least five; only the chosen one is
        // shown again below.
        for (int a = 0 ; a < 5 ; a++)
        {
            Playing_Objects[a].SetActive(false);
            
        }
        // num is 1-based: a button passing 3 shows and records index 2.
        Playing_Objects[num-1].SetActive(true);
        current_index = num-1;
      
    }

    public void timer(int time)
    {
        Timer_Graphics.SetActive(true);
        Obj_Controller.SetActive(true);
        // Refills the image so that the fixed ten-second drain in Update starts over from full.
        Timer.fillAmount = 1 ;
        isFilling = true;
    }
    void OnTriggerEnter(Collider col)
    {
        // Tests this object's own tag, not the other collider's; the entering object loses its
        // Drag and collider, is pinned at a fixed spot, and the hungry-baby sound stops.
        if(gameObject.tag == "Soother")
        {                                                                                       
            Destroy(col.gameObject.GetComponent<Drag>());
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            col.gameObject.transform.position = new Vector3(3.425f,-0.16f,0);
            GameObject.Find("hungry-baby").GetComponent<AudioSource>().Stop();




        }
    }


    public void horse_escaping()
    {
       iTween.MoveTo(GameObject.FindWithTag("Horse") , iTween.Hash("x" , 0.38f , "y" , -5.29f , "easetype" , iTween.EaseType.linear , "time" , 2f , "islocal" , true));
    }
    public void Durm_Function()
    {
        GameObject.FindWithTag("Drum").GetComponent<Animator>().enabled = false;
        iTween.MoveTo(GameObject.FindWithTag("Drum") , iTween.Hash("y" , -2.54f , "easetype" , iTween.EaseType.linear , "time" , 2f , "islocal" , true));




    }

    /// <summary>
    /// Pauses the countdown and freezes the current object's and the controller's animators;
    /// Un_Ride_Object turns all three back on.
    /// </summary>
    void Ride_Object()
    {
        Playing_Objects[current_index].GetComponent<Animator>().enabled = false;
        Obj_Controller.GetComponent<Animator>().enabled = false;
        isFilling = false;
    }
    void Un_Ride_Object()
    {
        Playing_Objects[current_index].GetComponent<Animator>().enabled = true;
        Obj_Controller.GetComponent<Animator>().enabled = true;
        isFilling = true;
    }

    public void soother_btn_Function()
   {
        GameObject.Find("click-9").GetComponent<AudioSource>().Play();
        GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
       Soother.SetActive(true);
       // After three seconds Soother_Wait stops the soother's animator.
       StartCoroutine(Soother_Wait());
   }
   void Nxt_Btn_Fun()
   {
       LoadingScene.SceneNumber = 1;
      // The lines after the load still run, because LoadScene switches scenes only once the
      // current frame ends.
      UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
      // SelectionScene.Start checks for this exact key and value to unlock its second frame.
      PlayerPrefs.SetString("Level2Unlock","unlock");
      ElneRex.ShowUnityAd();

   }
   IEnumerator Soother_Wait()
   {
       yield return new WaitForSeconds(3);
       Soother.GetComponent<Animator>().enabled = false;
   }
}
