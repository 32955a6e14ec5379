using UnityEngine;

public class MyAds : MonoBehaviour {


    // Use this for initialization
    void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        t += Time.deltaTime;
        // The Animator stays off until 2.5 seconds of frame time have accumulated.
        if (t >= 2.5)
        {
            gameObject.GetComponent<Animator>().enabled = true;
        }
	}
    float t;
}
