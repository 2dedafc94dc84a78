/*
 * When the new diaper is dropped on an object tagged Pamper, swaps the sprites and hides the Idea
 * bubble by scaling it to zero. It then sends the diaper off and unlocks the third button with its
 * glow.
 */
using UnityEngine;
using System.Collections;

public class DiperCollider : MonoBehaviour {

    IEnumerator OnTriggerEnter(Collider col)
    {

        if (this.gameObject.transform.name == "Diper_New" && col.gameObject.transform.tag == "Pamper")
        {

            // Without Drag, releasing the mouse no longer moves the diaper back to its start.
            Destroy(GameObject.Find("Diper_New").GetComponent<Drag>());

            iTween.ScaleTo(GameObject.Find("Idea"), iTween.Hash("x", 0f, "y", 0f, "easeType", "linear", "islocal", true, "time", 2.0f));

            GameObject.Find("Diper_New").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Old_Diper").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("Diper_New"), iTween.Hash("x", 6.71f, "y", -1.78f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 1.0f));

           
            GameObject.Find("Button_03").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("Glow_02").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Glow_03").GetComponent<SpriteRenderer>().enabled = true;
        }
    }
}
