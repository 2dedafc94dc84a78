/*
 * When the Soother object touches something tagged eatingLips, it stops the hungry-baby sound,
 * restarts the soother's animator, slides it to the mouth position and ends dragging. After 0.2
 * seconds it grows the Idea object, enables Button_02 and swaps the visible glow from Glow_01 to
 * Glow_02.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SootherCollider : MonoBehaviour
{
    IEnumerator OnTriggerEnter(Collider col)
    {
          if (gameObject.transform.name == "Soother" && col.gameObject.transform.tag == "eatingLips")
          {
            GameObject.Find("hungry-baby").GetComponent<AudioSource>().Stop();

              GameObject.Find("Soother").GetComponent<Animator>().enabled = true;
              iTween.MoveTo(GameObject.Find("Soother"), iTween.Hash("x", -0.008, "y", 0.346, "easeType", iTween.EaseType.linear, "islocal", true, "time", 1f));
              Destroy(GameObject.Find("Soother").GetComponent<Drag>());
              // The short wait lets the soother start its one-second move before Idea begins its
              // two-second scale to full size.
              yield return new WaitForSeconds(0.2f);
              iTween.ScaleTo(GameObject.Find("Idea"), iTween.Hash("x", 1f, "y", 1f, "easeType", "linear", "islocal", true, "time", 2f));
              GameObject.Find("Button_02").GetComponent<tk2dButton>().enabled = true;
              GameObject.Find("Glow_01").GetComponent<SpriteRenderer>().enabled = false;
              GameObject.Find("Glow_02").GetComponent<SpriteRenderer>().enabled = true;
            }
        }
}
