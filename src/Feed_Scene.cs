/*
 * Drives the feed-making scene as a chain of button steps. Each step plays a hit particle, moves
 * props with iTween, and enables the next button while disabling its own. Glow sprites and
 * shiny-reflect effects move along to mark the active step. Dragging is handed on by adding Drag
 * components, which collider scripts such as FeedCollider and MilkCollider later remove. Every
 * lookup goes through GameObject.Find by name, which returns null for missing or inactive objects,
 * so renaming a scene object breaks the step that uses it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Feed_Scene : MonoBehaviour
{
	void Start ()
	{
		ElneRex.ShowAddBanner (ElneRex.BannerPosition.TOP);
		GameObject.Find ("tk2dCamera").GetComponent<tk2dCamera> ().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
	}
	

	void Update ()
	{		
	}


	/// <summary>
	/// First step: slides the kettle in and moves the glow from Glow_1 to Glow_2. It also moves
	/// both the active button and its shine to Water_Btn, so only one of the two buttons can be
	/// pressed at a time.
	/// </summary>
	void Hot_Water_btn_Fun ()
	{
		GameObject.Find ("Hit_03").GetComponent<ParticleSystem> ().Play ();
		iTween.MoveTo (GameObject.Find ("Water_Kettle"), iTween.Hash ("x", -0.07f, "y", -1.05f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 2f));

		GameObject.Find ("Glow_1").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("Glow_2").GetComponent<SpriteRenderer> ().enabled = true;

		GameObject.Find ("Hot_Water_Btn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Water_Btn").GetComponent<tk2dButton> ().enabled = true;

		GameObject.Find ("Hot_Water_Btn").GetComponent<_2dxFX_Shiny_Reflect> ().enabled = false;
		GameObject.Find ("Water_Btn").GetComponent<_2dxFX_Shiny_Reflect> ().enabled = true;
	}

	/// <summary>
	/// Waits out the 2 s bottle slide before bouncing the lid off. Adding Drag to Bottle sets up
	/// the pour in FeedCollider, which checks for an object named Bottle entering a Kettle trigger.
	/// </summary>
	IEnumerator water_Btn_Fun ()
	{
		GameObject.Find ("Hit_03 (1)").GetComponent<ParticleSystem> ().Play ();
		iTween.MoveTo (GameObject.Find ("Water_Bottle"), iTween.Hash ("x", -1.8f, "y", -1.05f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 2f));

		yield return new WaitForSeconds (2);

		iTween.MoveTo (GameObject.Find ("Bottle_Lid"), iTween.Hash ("x", -1f, "y", -0.5f, "easeType", iTween.EaseType.easeOutBounce, "islocal", true, "time", 2f));
		GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("indicator").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("indicator").GetComponent<Animator> ().Play ("WaterToKettle");

		GameObject.Find ("Bottle").AddComponent<Drag> ();

		GameObject.Find ("Water_Btn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Water_Btn").GetComponent<_2dxFX_Shiny_Reflect> ().enabled = false;

	}

	/// <summary>
	/// Unlike the milk step, the caramel box gets its Drag right away, without waiting for its 2 s
	/// slide to end. Its button is disabled here, but its shine effect is left as it is.
	/// </summary>
	void Caramal_Btn_Fun ()
	{
		GameObject.Find ("Hit_03 (2)").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Caramal_Btn").GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("Caramal_Box"), iTween.Hash ("x", 2.27f, "y", -0.7f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 2f));

		GameObject.Find ("Caramal_Box").AddComponent<Drag> ();

		GameObject.Find ("indicator_Adding").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("indicator_Adding").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("indicator_Adding").GetComponent<Animator> ().Play ("FeedToBowl");

	}

	/// <summary>
	/// The tween moves Milk_Box, while Drag goes on the separate MilkBox object after the 2 s wait;
	/// MilkBox is the name MilkCollider checks for when it meets a Bowl trigger.
	/// </summary>
	IEnumerator Milk_Btn_Function ()
	{
		GameObject.Find ("Hit_03 (3)").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Milk_Btn").GetComponent<tk2dButton> ().enabled = false;
		iTween.MoveTo (GameObject.Find ("Milk_Box"), iTween.Hash ("x", 2.23f, "y", -0.7f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 2f));

		GameObject.Find ("indicator_Adding").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("indicator_Adding").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("indicator_Adding").GetComponent<Animator> ().Play ("FeedToBowl");

		yield return new WaitForSeconds (2f);

		iTween.MoveTo (GameObject.Find ("MilkBox_Lid"), iTween.Hash ("x", 1.29f, "y", -0.44f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 2f));
		iTween.RotateTo (GameObject.Find ("MilkBox_Lid"), iTween.Hash ("z", 150f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 2f));

		GameObject.Find ("MilkBox").AddComponent<Drag> ();
		GameObject.Find ("Milk_Btn").GetComponent<_2dxFX_Shiny_Reflect> ().enabled = false;
	}

	/// <summary>
	/// Runs after the pour: 2 s of Gud particles while the lid closes, then 8 s of steam, then two
	/// 0.5 s gaps. The kettle and water bottle leave at 10.5 s, and at 11 s the bowl enters and the
	/// caramel step unlocks.
	/// </summary>
	IEnumerator Kettle_Lid ()
	{
		// The animator is turned off before tweening because an enabled Animator would keep
		// writing over the lid transform that iTween now sets.
		GameObject.Find ("Kettle_Lid").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("Kettle_Lid").GetComponent<Animator> ().StopPlayback ();
	
		GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();

		iTween.MoveTo (GameObject.Find ("Kettle_Lid"), iTween.Hash ("x", 0.078f, "y", 0.332f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 1f));
		iTween.RotateTo (GameObject.Find ("Kettle_Lid"), iTween.Hash ("x", 0f, "y", 0f, "z", 0f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 2f));

		yield return new WaitForSeconds (2f);

		GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("Kettle_indicator").GetComponent<Animator> ().enabled = true;

		GameObject.Find ("Steam_Particles").GetComponent<ParticleSystem> ().Play ();

		yield return new WaitForSeconds (8f);

		GameObject.Find ("Steam_Particles").GetComponent<ParticleSystem> ().Stop ();

		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("Water_Kettle"), iTween.Hash ("x", 6.36f, "y", -1.05f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 1f));
		iTween.MoveTo (GameObject.Find ("Water_Bottle"), iTween.Hash ("x", -6.95f, "y", -1.05f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 1f));
	
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo (GameObject.Find ("Bowl"), iTween.Hash ("x", 0f, "y", -1.5f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 1f));

	
		GameObject.Find ("Glow_2").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("Glow_3").GetComponent<SpriteRenderer> ().enabled = true;

		GameObject.Find ("Water_Btn").GetComponent<_2dxFX_Shiny_Reflect> ().enabled = false;
		GameObject.Find ("Caramal_Btn").GetComponent<_2dxFX_Shiny_Reflect> ().enabled = true;
		GameObject.Find ("Caramal_Btn").GetComponent<tk2dButton> ().enabled = true;
	}

	/// <summary>
	/// SceneManager.LoadScene finishes on the next frame, so the PlayerPrefs write and the ad call
	/// below still run; LoadingScene.SceneNumber must be set before the load.
	/// </summary>
	void Nxt_Btn_Fun ()
	{
LoadingScene.SceneNumber = 1;
		UnityEngine.SceneManagement.SceneManager.LoadScene ("LoadingScene");

		PlayerPrefs.SetString ("Level4Unlock", "unlock3");

		ElneRex.ShowUnityAd ();
	}

}
