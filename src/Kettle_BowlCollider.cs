/*
 * Pours hot water from the kettle into the bowl and mixes the feed once Water_Kettle, made
 * draggable by MilkCollider, enters a trigger tagged Bowl. It first locks the kettle by removing
 * its Drag and disabling its collider and the lid button. Then a timed sequence runs: a 3 s pour
 * while bowl_Water grows, a 2 s return, 1 s, 5 s of mixing while bowl_Caramel shrinks, and 1 s
 * more, after which the spoon tilts and the eating hint starts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Kettle_BowlCollider : MonoBehaviour
{
	IEnumerator OnTriggerEnter (Collider col)
	{
		if (gameObject.transform.name == "Water_Kettle" && col.gameObject.transform.tag == "Bowl") {
			GameObject.Find ("indicator_Adding").GetComponent<Animator> ().StopPlayback ();
			GameObject.Find ("indicator_Adding").GetComponent<Animator> ().enabled = false;
			GameObject.Find ("indicator_Adding").GetComponent<SpriteRenderer> ().enabled = false;

			// With the Water_Kettle collider off, another contact with the bowl can't start this
			// sequence again while it runs.
			GameObject.Find ("Kettle").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("Kettle_Lid").GetComponent<tk2dButton> ().enabled = false;
			Destroy (GameObject.Find ("Water_Kettle").GetComponent<Drag> ());
			GameObject.Find ("Water_Kettle").GetComponent<BoxCollider> ().enabled = false;

			
			iTween.MoveTo (GameObject.Find ("Water_Kettle"), iTween.Hash ("x", 1.4f, "y", -0.15f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 2f));
			iTween.RotateTo (GameObject.Find ("Water_Kettle"), iTween.Hash ("z", 35f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 2f));
			iTween.ScaleTo (GameObject.Find ("bowl_Water"), iTween.Hash ("x", 0.7f, "y", 0.7f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 3f));
			
			GameObject.Find ("Water_Particle").GetComponent<ParticleSystem> ().Play ();
			yield return new WaitForSeconds (3f);
			GameObject.Find ("Water_Particle").GetComponent<ParticleSystem> ().Stop ();
			
			iTween.MoveTo (GameObject.Find ("Water_Kettle"), iTween.Hash ("x", 2.37f, "y", -1.05f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 2f));
			iTween.RotateTo (GameObject.Find ("Water_Kettle"), iTween.Hash ("z", 0.0f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 2f));
			yield return new WaitForSeconds (2f);
			iTween.MoveTo (GameObject.Find ("Water_Kettle"), iTween.Hash ("x", 6.17f, "y", -1.05f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 2f));
			iTween.MoveTo (GameObject.Find ("mix-spoon"), iTween.Hash ("x", 1.43f, "y", 0.98f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 2f));
			
			yield return new WaitForSeconds (1f);
			GameObject.Find ("Mixing_Feed").GetComponent<Animator> ().enabled = true;
			
			iTween.ScaleTo (GameObject.Find ("bowl_Caramel"), iTween.Hash ("x", 0f, "y", 0f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 2f));
			yield return new WaitForSeconds (5f);
			// Drag goes on mix-spoon 6 s after its tween starts; the Mixing_Feed animator is
			// turned off 1 s later, while the spoon keeps its Drag.
			GameObject.Find ("mix-spoon").AddComponent<Drag> ();
			
			yield return new WaitForSeconds (1f);
			
			GameObject.Find ("Mixing_Feed").GetComponent<Animator> ().enabled = false;
			iTween.RotateTo (GameObject.Find ("mix-spoon"), iTween.Hash ("z", -30f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 2f));
			// From the first contact to this point takes 3 + 2 + 1 + 5 + 1 = 12 s.
			iTween.ScaleTo (GameObject.Find ("Eating"), iTween.Hash ("x", 0.25f, "y", 0.5f, "easetype", "linear", "time", 0.5f));
			GameObject.Find ("indicator_eating").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("indicator_eating").GetComponent<Animator> ().enabled = true;
			GameObject.Find ("indicator_eating").GetComponent<Animator> ().Play ("FeedToBowl");
		}
	}
}
