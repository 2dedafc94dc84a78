/*
 * Drives a level-select carousel of five frames, each paired with a highlight point. On start it
 * unlocks frames two to five when the saved PlayerPrefs strings match. The arrow handlers move a
 * shared index between 0 and 4 and show only that frame and point. The selection coroutines play
 * an effect, wait two seconds and load LoadingScene with a scene number, and Escape loads it with
 * 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SelectionScene : MonoBehaviour
{
    public GameObject[] Green_Higlight_points;
    public GameObject[] frame_images;

    /// <summary>
    /// Position of the visible frame; it starts at 0 and the arrow handlers keep it within 0..4.
    /// </summary>
    int index;

    void Start() {

        GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
        GameObject.Find("effectsPartical").GetComponent<ParticleSystem>().Play();
        ElneRex.ShowAddBanner(ElneRex.BannerPosition.BOTTOM_CENTER);

        // Each level has its own key and expected value: Level2Unlock must equal unlock,
        // Level3Unlock unlock2, Level4Unlock unlock3 and Level5Unlock unlock4. A missing key or
        // any other value leaves that frame locked.
        if(PlayerPrefs.GetString("Level2Unlock") == "unlock")
        {
            Debug.Log(1);
            // Unlocking removes the frame's first child and its ElneRex_Rewarded_tk2d component
            // and enables its tk2dButton, so each frame needs a child and both components.
            Destroy(frame_images[1].transform.GetChild(0).gameObject);
            Destroy(frame_images[1].GetComponent<ElneRex_Rewarded_tk2d>());
            frame_images[1].GetComponent<tk2dButton>().enabled = true;
        } 
        if(PlayerPrefs.GetString("Level3Unlock") == "unlock2")
        {
            Debug.Log(2);
            Destroy(frame_images[2].transform.GetChild(0).gameObject);
            Destroy(frame_images[2].GetComponent<ElneRex_Rewarded_tk2d>());
            frame_images[2].GetComponent<tk2dButton>().enabled = true;
        }
        if(PlayerPrefs.GetString("Level4Unlock") == "unlock3")
        {
            Debug.Log(3);
            Destroy(frame_images[3].transform.GetChild(0).gameObject);
            Destroy(frame_images[3].GetComponent<ElneRex_Rewarded_tk2d>());
            frame_images[3].GetComponent<tk2dButton>().enabled = true;
        }
        if(PlayerPrefs.GetString("Level5Unlock") == "unlock4")
        {
            Debug.Log(4);
            Destroy(frame_images[4].transform.GetChild(0).gameObject);
            Destroy(frame_images[4].GetComponent<ElneRex_Rewarded_tk2d>());
            frame_images[4].GetComponent<tk2dButton>().enabled = true;
        }
    }
    private void Update() {
        // GetKey reports true on every frame the key is held, not just the first.
        if (Input.GetKey(KeyCode.Escape))
        {
            LoadingScene.SceneNumber = 0;
          UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");

        }
    }
    void right_Move_Btn_Fun()
    {
        GameObject.Find("effectsPartical").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("Hit_Right_Arrow").GetComponent<ParticleSystem>().Play();
       // Clamped at 4: pressing right on the last frame keeps index at 4 and only redraws it.
       if (index < 4)
       {
           index++;
       } 
        // Hides all five frames and points and then shows the one at index, so both arrays need
        // five entries.
        for (int a = 0; a < 5 ; a ++)
        {
            Green_Higlight_points[a].SetActive(false);
            frame_images[a].SetActive(false);
        }
        Green_Higlight_points[index].SetActive(true);
        frame_images[index].SetActive(true);
    }
    void left_Move_Btn_Fun()
    {
        GameObject.Find("effectsPartical").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("Hit_Left_Arrow").GetComponent<ParticleSystem>().Play();
        // Clamped at 0, so pressing left on the first frame changes nothing but the redraw.
        if (index > 0)
        {
            index--;
        }
        for (int a = 0; a < 5 ; a ++)
        {
           Green_Higlight_points[a].SetActive(false);
           frame_images[a].SetActive(false);
        }
        Green_Higlight_points[index].SetActive(true);
        frame_images[index].SetActive(true);
    }
    /// <summary>
    /// Selections one to five map to scene numbers two to six; First_Selection sets 2 and
    /// Fifth_Selection sets 6, each after a two-second Spiral effect.
    /// </summary>
    IEnumerator First_Selection()
    {
        print(1);
        GameObject.Find("effectsPartical").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(2);
        
        // The static number is written before the load call, so it already holds the new value
        // when LoadingScene starts.
        LoadingScene.SceneNumber = 2;
      UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
    }
    IEnumerator Second_Selection()
    {
        print(2);
        GameObject.Find("effectsPartical").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(2);
        LoadingScene.SceneNumber = 3;
      UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        
    }
    IEnumerator Third_Selection()
    {
        print(3);
        GameObject.Find("effectsPartical").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(2);
        LoadingScene.SceneNumber = 4;
      UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        

    }
    IEnumerator Fourth_Selection()
    {
        print(4);
        GameObject.Find("effectsPartical").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(2);
        LoadingScene.SceneNumber = 5;
      UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();

    }
    IEnumerator Fifth_Selection()
    {
        print(5);
        GameObject.Find("effectsPartical").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(2);
        LoadingScene.SceneNumber = 6;
      UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
        GameObject.Find("Spiral").GetComponent<ParticleSystem>().Play();
        

    }

    

}
