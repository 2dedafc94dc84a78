using UnityEngine;

public class BgSoundScript : MonoBehaviour {

    // Use this for initialization
    void Start () {
        // Survives every later scene load instead of being destroyed with its scene.
        DontDestroyOnLoad(gameObject);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
