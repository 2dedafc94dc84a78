/*
 * Handles the soaping step as the Soap object passes over SoapBubble objects. Each contact stops
 * the baby animation, hides the indicator and shows the eye-closing object. It also reveals that
 * bubble and disables its collider, so each bubble counts once. The sixteenth bubble sends the
 * soap away, waits three seconds, re-enables every active bubble's collider and requests
 * Shower_Working, which brings the shower in and makes it draggable.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class SoapCollider : MonoBehaviour
{
    /// <summary>
    /// Bubble count for this instance; reaching exactly 16 starts the hand-off to the shower.
    /// </summary>
    int soap_Count;
    public GameObject Eye_Closing;

    IEnumerator OnTriggerEnter(Collider col)
    {
        if (gameObject.transform.name == "Soap" && col.gameObject.transform.tag == "SoapBubble")
        {
            GameObject.Find("Baby").GetComponent<Animator>().enabled = false;
            GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("indicator").GetComponent<Animator>().enabled = false;
            Eye_Closing.SetActive(true);
            col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            soap_Count++;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
        if (soap_Count == 16)
        {
            Destroy(GameObject.Find("Soap").GetComponent<Drag>());
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(GameObject.Find("Soap"), iTween.Hash("x", 3.83f, "y", 1.37f, "easeType", iTween.EaseType.linear, "time", 2f, "islocal", true));
            yield return new WaitForSeconds(3);
            GameObject.Find("Soap_BTN").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Soap").GetComponent<SpriteRenderer>().enabled = false;
            foreach (GameObject bubble in GameObject.FindGameObjectsWithTag("SoapBubble"))
            {
                // Colliders come back on so that the shower's collider can detect and count these
                // bubbles in the next step.
                bubble.GetComponent<BoxCollider>().enabled = true;
            }
            StartCoroutine("Shower_Working");
        }
        }
    }
    void Shower_Working()
    {
        GameObject.Find("Soap_BTN").GetComponent<Animator>().enabled = false;

        iTween.MoveTo(GameObject.Find("Shower"), iTween.Hash("x", 2f, "y", 0.5f, "easeType", iTween.EaseType.linear, "time", 2f, "islocal", true));
        // Drag is added only when absent, so a second run does not stack another Drag; the
        // indicator is restarted on its Soap_Indi state at the same time.
        if(GameObject.Find("Shower").GetComponent<Drag>() == null)
        {
            GameObject.Find("Shower").AddComponent<Drag>();
            GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("indicator").GetComponent<Animator>().enabled = true;
            GameObject.Find("indicator").GetComponent<Animator>().Play("Soap_Indi");
        }
    
        GameObject.Find("Shower").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("Shower_Collider").GetComponent<BoxCollider>().enabled = true;

    }
}
