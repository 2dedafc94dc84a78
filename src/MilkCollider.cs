/*
 * When the dragged MilkBox enters a trigger tagged Bowl, pours milk into the bowl and then sets up
 * the kettle step. It removes the box's Drag, tips it, and after a 1 s wait plays 3 s of milk
 * particles. It then returns the box and lid over 2 s and slides Milk_Box away. Finally it makes
 * Water_Kettle draggable and gives it a Kettle_BowlCollider, which runs the next pour.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MilkCollider : MonoBehaviour
{
	IEnumerator OnTriggerEnter (Collider col)
	{
		if (gameObject.transform.name == "MilkBox" && col.gameObject.transform.tag == "Bowl") {
			GameObject.Find ("indicator_Adding").GetComponent<Animator> ().StopPlayback ();
			GameObject.Find ("indicator_Adding").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("indicator_Adding").GetComponent<SpriteRenderer> ().enabled = false;
			Destroy (GameObject.Find ("MilkBox").GetComponent<Drag> ());
		
			
			iTween.MoveTo (GameObject.Find ("MilkBox"), iTween.Hash ("x", -1f, "y", 0.07f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 2f));
			iTween.RotateTo (GameObject.Find ("MilkBox"), iTween.Hash ("z", 60f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 2f));

			iTween.ScaleTo (GameObject.Find ("bowl_Milk"), iTween.Hash ("x", 0.7f, "y", 0.7f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 3f));

			yield return new WaitForSeconds (1);
			GameObject.Find ("Milk_Particle").GetComponent<ParticleSystem> ().Play ();
			yield return new WaitForSeconds (3);
			GameObject.Find ("Milk_Particle").GetComponent<ParticleSystem> ().Stop ();
			iTween.MoveTo (GameObject.Find ("MilkBox"), iTween.Hash ("x", 0f, "y", 0f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 2f));
			iTween.RotateTo (GameObject.Find ("MilkBox"), iTween.Hash ("z", 0f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 2f));
			iTween.MoveTo (GameObject.Find ("MilkBox_Lid"), iTween.Hash ("x", -0.1f, "y", 0.82f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 2f));
			yield return new WaitForSeconds (2f);
			iTween.MoveTo (GameObject.Find ("Milk_Box"), iTween.Hash ("x", 5.71f, "y", -0.71f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 2f));
			GameObject.Find ("Glow_4").GetComponent<SpriteRenderer> ().enabled = false;

			iTween.MoveTo (GameObject.Find ("Water_Kettle"), iTween.Hash ("x", 2.43f, "y", -1.05f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 2f));
			GameObject.Find ("Water_Kettle").GetComponent<BoxCollider> ().enabled = true;
			// The collider is turned back on and Kettle_BowlCollider added in the same frame as
			// Drag, so the kettle reacts when dragged onto the bowl.
			GameObject.Find ("Water_Kettle").AddComponent<Kettle_BowlCollider> ();
			GameObject.Find ("Water_Kettle").AddComponent<Drag> ();
			// The adding hint was hidden at the start of this sequence and is shown again here to
			// point to the kettle step.
			GameObject.Find ("indicator_Adding").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("indicator_Adding").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("indicator_Adding").GetComponent<Animator> ().Play ("FeedToBowl");
		}
	}
}
