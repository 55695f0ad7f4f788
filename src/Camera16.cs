using UnityEngine;

/// <summary>
/// Finds the main camera each frame but does nothing with it yet.
/// </summary>
public class Camera16 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		GameObject cam=GameObject.Find("Main Camera");
    }
}
