/*
 * Runs the caramel pour when the box named Caramal_Box touches an object tagged Bowl. It takes
 * away dragging, tilts the box over the bowl and plays the pour for three seconds while the bowl's
 * caramel grows. It then returns the box, slides it away and passes the highlight to the milk
 * button. OnTriggerEnter is a coroutine here, so the waits hold this sequence without blocking the
 * frame.
 */
using UnityEngine;
using System.Collections;

public class CaramalCollider : MonoBehaviour {

    IEnumerator OnTriggerEnter(Collider col)
    {

        if (this.gameObject.transform.name == "Caramal_Box" && col.gameObject.transform.tag == "Bowl")
        {
            GameObject.Find("indicator_Adding").GetComponent<Animator>().StopPlayback();
            GameObject.Find("indicator_Adding").GetComponent<Animator>().enabled = false;
            GameObject.Find("indicator_Adding").GetComponent<SpriteRenderer>().enabled = false;

            // Removing Drag stops any further dragging, and releasing the mouse no longer snaps
            // the box back to its stored start position.
            Destroy(GameObject.Find("Caramal_Box").GetComponent<Drag>());

            iTween.MoveTo(GameObject.Find("Caramal_Box"), iTween.Hash("x", 1.75f, "y", -0.53f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 2.0f));

            iTween.RotateTo(GameObject.Find("Caramal_Box"), iTween.Hash("z", 60.0f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 2.0f));

            {
                iTween.ScaleTo(GameObject.Find("bowl_Caramel"), iTween.Hash("x", 0.9f, "y", 0.9f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 3f));
                GameObject.Find("Caramal_Particle").GetComponent<ParticleSystem>().Play();

                // The three-second wait matches the bowl's scale time, so pouring stops when the
                // caramel reaches 0.9.
                yield return new WaitForSeconds(3);
                GameObject.Find("Caramal_Particle").GetComponent<ParticleSystem>().Stop();

                iTween.MoveTo(GameObject.Find("Caramal_Box"), iTween.Hash("x", 2.27f, "y", -0.7f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 2.0f));
                iTween.RotateTo(GameObject.Find("Caramal_Box"), iTween.Hash("z", 0.0f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 2.0f));
            }

            // The return tween begun at three seconds is still running when this slide-off move
            // starts half a second later.
            yield return new WaitForSeconds(0.5f);
            iTween.MoveTo(GameObject.Find("Caramal_Box"), iTween.Hash("x", 6.33f, "y", -1f, "easeType", iTween.EaseType.linear, "islocal", true, "time", 2.0f));


            GameObject.Find("Glow_3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Glow_4").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Caramal_Btn").GetComponent<_2dxFX_Shiny_Reflect>().enabled = false;
            GameObject.Find("Milk_Btn").GetComponent<_2dxFX_Shiny_Reflect>().enabled = true;
            GameObject.Find("Milk_Btn").GetComponent<tk2dButton>().enabled = true;

        }
    }
}
