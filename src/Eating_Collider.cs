/*
 * Counts spoonfuls on the spoon named mix-spoon: touching the bowl fills it, and touching the lips
 * empties it and adds one. After four feedings the baby smiles, the spoon loses its collider and
 * Drag, and the next-scene button slides in.
 */
using UnityEngine;

public class Eating_Collider : MonoBehaviour
{
    /// <summary>
    /// isSpoonFilled makes bowl and lip contacts alternate, so touching the bowl twice in a row
    /// still loads only one spoonful.
    /// </summary>
    private bool isSpoonFilled;

    private int count;
    public GameObject EyeClosed;


    void OnTriggerEnter(Collider col)
    {
        if (this.gameObject.transform.name == "mix-spoon")
        {

            print(col.gameObject.name);
            print(this.gameObject.name);



            if (col.gameObject.name == "Bowl" && isSpoonFilled == false)
            {
                GameObject.Find("indicator_eating").GetComponent<Animator>().StopPlayback();
                GameObject.Find("indicator_eating").GetComponent<Animator>().enabled = false;
                GameObject.Find("indicator_eating").GetComponent<SpriteRenderer>().enabled = false;

                isSpoonFilled = true;
                iTween.ScaleTo(GameObject.Find("Eating"), iTween.Hash("x", 0.25f, "y", 0.5f, "easetype", "linear", "time", 0.5f));
            }

            if (col.gameObject.name == "Lip_Collider" && isSpoonFilled == true)
            {

                Debug.Log("Hello");

                isSpoonFilled = false;
                iTween.ScaleTo(GameObject.Find("Eating"), iTween.Hash("x", 0f, "y", 0f, "easetype", "linear", "time", 0.5f));
                count = count + 1;
            }

            // The check sits outside the lip branch, but count only changes there, so it first
            // passes on the fourth lip contact. Destroying the spoon's Drag stops it from being
            // moved again.
            if (count == 4)
            {
                GameObject.Find("Lip_Weeping").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("Lip_Smilling").GetComponent<SpriteRenderer>().enabled = true;

                Destroy(GameObject.Find("mix-spoon").GetComponent<BoxCollider>());
                Destroy(GameObject.Find("mix-spoon").GetComponent<Drag>());
                GameObject.Find("Head").GetComponent<Animator>().enabled = false;

                GameObject.Find("Lip_Smilling").GetComponent<SpriteRenderer>().enabled = true;

                EyeClosed.GetComponent<SpriteRenderer>().enabled = false;

                iTween.MoveTo(GameObject.Find("Next_Scene_BTN"), iTween.Hash("x", -3.14f, "y", 1f, "easeType", iTween.EaseType.linear, "time", 1.0f, "islocal", true));
            }
        }
    }

}
