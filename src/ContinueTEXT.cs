using UnityEngine;

public class ContinueTEXT : MonoBehaviour {
     static public int level = 1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Shows this class's own static level, which nothing here changes from 1.
        GetComponent<GUIText>().text = "Continue mission " + level;
	}
}
