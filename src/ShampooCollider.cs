/*
 * Plays the shampoo step once the Shampoo object touches something tagged water. It stops the
 * indicator, ends dragging, tilts the bottle, shows bubbles, tilts it back, moves it aside, then
 * swaps in the Shampoo_Bottle sprite and enables the soap button. OnTriggerEnter is a coroutine,
 * so the waits add up to about seven seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShampooCollider : MonoBehaviour
{
    public GameObject Shampoo_Bubbles;
   IEnumerator OnTriggerEnter(Collider col)
    {

        if (gameObject.transform.name == "Shampoo" && col.gameObject.transform.tag == "water")
        {
            GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("indicator").GetComponent<Animator>().enabled = false;
            // Removing Drag stops the player from moving the bottle while the scripted tweens run.
            Destroy(GameObject.Find("Shampoo").GetComponent<Drag>());

            iTween.RotateTo(GameObject.Find("Shampoo"), iTween.Hash("x", 0f, "y", 0f, "z", 55f, "easeType", iTween.EaseType.linear, "time", 1f, "islocal", true));
            // Waits past the one-second tilt, so the bubbles appear only once the bottle is fully
            // tipped.
            yield return new WaitForSeconds(2);
            Shampoo_Bubbles.SetActive(true);
            yield return new WaitForSeconds(1);
            iTween.RotateTo(GameObject.Find("Shampoo"), iTween.Hash("x", 0f, "y", 0f, "z", 0f, "easeType", iTween.EaseType.linear, "time", 1f, "islocal", true));
            yield return new WaitForSeconds(2);

            iTween.MoveTo(GameObject.Find("Shampoo"), iTween.Hash("x", 3.88f, "y", -0.26f, "easeType", iTween.EaseType.linear, "time", 2f, "islocal", true));
            yield return new WaitForSeconds(2);
            GameObject.Find("Shampoo").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Shampoo_Bottle").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Soap_BTN").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("Shampoo_Bottle").GetComponent<Animator>().enabled = false;
            GameObject.Find("Soap_BTN").GetComponent<Animator>().enabled = true;
        }
    }
}
