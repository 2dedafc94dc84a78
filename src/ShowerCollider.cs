/*
 * Counts soap bubbles rinsed by the shower. On the Shower_Collider object, each entering
 * SoapBubble is hidden and has its collider turned off. The sixteenth hit ends the step: it hides
 * the soap array, sends the shower away, enables every active WaterDrop and activates the towel
 * button.
 */
using UnityEngine;

public class ShowerCollider : MonoBehaviour
{
    /// <summary>
    /// Hits counted by this instance; since each bubble's collider is switched off on its hit, one
    /// bubble adds exactly one.
    /// </summary>
    int soap_Count;
    public GameObject[] soap;

    void OnTriggerEnter(Collider col)
    {
        if (gameObject.transform.name == "Shower_Collider" && col.gameObject.transform.tag == "SoapBubble")
        {
            GameObject.Find("shower_particl").GetComponent<ParticleSystem>().Play();
            GameObject.Find("indicator").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("indicator").GetComponent<Animator>().enabled = false;
            col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            soap_Count++;
            Debug.Log(soap_Count);
            // Only an exact 16 ends the step, so at least sixteen SoapBubble objects must reach
            // this collider.
            if(soap_Count == 16)
            {
                foreach(GameObject bubble in soap)
                {
                   bubble.GetComponent<SpriteRenderer>().enabled = false;
                }
                Destroy(GameObject.Find("Shower").GetComponent<Drag>());
                GameObject.Find("shower_particl").GetComponent<ParticleSystem>().Stop();
                iTween.MoveTo(GameObject.Find("Shower"), iTween.Hash("x", 8.13f, "y", -1.85f, "easeType", iTween.EaseType.linear, "time", 2f, "islocal", true));
                foreach (GameObject drop in GameObject.FindGameObjectsWithTag("WaterDrop"))
                {
                    drop.GetComponent<SpriteRenderer>().enabled = true;
                    drop.GetComponent<BoxCollider>().enabled = true;  

                }
                
                GameObject.Find("towel_btn").GetComponent<tk2dButton>().enabled = true;
                GameObject.Find("towel_btn").GetComponent<Animator>().enabled = true;
            }  
            // Runs on every hit and enables the sprite of whichever active WaterDrop FindWithTag
            // returns.
            GameObject.FindWithTag("WaterDrop").GetComponent<SpriteRenderer>().enabled = true; 
        }
    }

}
