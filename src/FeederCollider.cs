/*
 * When the Feeder reaches a collider tagged eatingLips, it starts its own animator, swaps the
 * worried lips for sleeping ones and tips the feeder over 1 s. After 0.2 s it enables Button_04
 * and moves the glow from Glow_03 to Glow_04.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FeederCollider : MonoBehaviour
{
	IEnumerator OnTriggerEnter (Collider col)
	{
		if (gameObject.name == "Feeder" && col.gameObject.tag == "eatingLips") {
			gameObject.GetComponent<Animator> ().enabled = true;

			GameObject.Find ("Lip_Worry").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("Lips_sleeping").GetComponent<SpriteRenderer> ().enabled = true;

			iTween.MoveTo (GameObject.Find ("Feeder"), iTween.Hash ("x", 0f, "y", -0.108f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 1f));
			iTween.RotateTo (GameObject.Find ("Feeder"), iTween.Hash ("x", 55f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 1f));

			// The next button becomes usable 0.2 s in, well before the 1 s tween ends.
			yield return new WaitForSeconds (0.2f);
			
			GameObject.Find ("Button_04").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("Glow_03").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("Glow_04").GetComponent<SpriteRenderer> ().enabled = true;
		}
	}
}
