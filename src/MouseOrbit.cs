using UnityEngine;

/// <summary>
/// Turns the main camera around the car by the drag while sss is 1; TFC sets and clears sss.
/// </summary>
public class MouseOrbit : MonoBehaviour {
    static public int sss;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (sss == 1)
        {
            GameObject AutoMobile = GameObject.Find("car");
            transform.RotateAround(AutoMobile.transform.position, Vector3.up, Input.GetAxis("Mouse X"));
        }
	}
}
