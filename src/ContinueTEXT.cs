using UnityEngine;

public class ContinueTEXT : MonoBehaviour {
     static public int level = 1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Shows the mission that Continue loads: the saved one, or 1 where none is saved.
        level = PlayerPrefs.GetInt("level");
        if (level == 0) level = 1;
        GetComponent<GUIText>().text = "Continue mission " + level;
	}
}
