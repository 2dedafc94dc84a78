/*
 * Runs the scripted pour from the water bottle into the kettle when an object named Bottle enters
 * a collider tagged Kettle. Because OnTriggerEnter returns IEnumerator, Unity runs it as a
 * coroutine. It hides the drag hint, tilts the bottle, plays the shower particles, returns the
 * bottle and lid, and then makes the kettle lid pressable.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FeedCollider : MonoBehaviour
{
	/// <summary>
	/// Acts only when this component sits on an object named Bottle and the other collider is
	/// tagged Kettle; any other contact ends the coroutine at once.
	/// </summary>
	IEnumerator OnTriggerEnter (Collider col)
	{
		if (gameObject.transform.name == "Bottle" && col.gameObject.transform.tag == "Kettle") {
			GameObject.Find ("indicator").GetComponent<Animator> ().StopPlayback ();
			GameObject.Find ("indicator").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().enabled = false;
			// Removing the Drag component that Feed_Scene.water_Btn_Fun added keeps the player
			// from moving the bottle while iTween drives it.
			Destroy (GameObject.Find ("Bottle").GetComponent<Drag> ());
			GameObject.Find ("Water_Kettle").GetComponent<Animator> ().enabled = true;
	
			iTween.MoveTo (GameObject.Find ("Bottle"), iTween.Hash ("x", 1.04f, "y", 0.45f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 2f));
			iTween.RotateTo (GameObject.Find ("Bottle"), iTween.Hash ("z", -80f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 2f));

			// Timeline: 2 s for the tilt and 3 s of pouring, then the 2 s return tweens start; the
			// shower particles stop in the same frame those tweens begin.
			yield return new WaitForSeconds (2);

			GameObject.Find ("shower_particl").GetComponent<ParticleSystem> ().Play ();

			yield return new WaitForSeconds (3);
			GameObject.Find ("Water_Kettle").GetComponent<Animator> ().enabled = false;
			iTween.MoveTo (GameObject.Find ("Bottle"), iTween.Hash ("x", 0f, "y", 0f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 2f));
			iTween.RotateTo (GameObject.Find ("Bottle"), iTween.Hash ("x", 0f, "y", 0f, "z", 0f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 2f));
			iTween.MoveTo (GameObject.Find ("Bottle_Lid"), iTween.Hash ("x", 0f, "y", 0.7f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 2f));

			GameObject.Find ("shower_particl").GetComponent<ParticleSystem> ().Stop ();

			// Turning on the lid button and its animation is what lets the player go on to the lid
			// step.
			GameObject.Find ("Kettle_Lid").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("Kettle_Lid").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("Kettle_Lid").GetComponent<Animator> ().Play ("KettleLid");
		}

	}



}
