using UnityEngine;

/// <summary>
/// Turns the main camera around the car by the drag while Orbiting is 1; TFC sets and clears
/// Orbiting.
/// </summary>
public class MouseOrbit : MonoBehaviour {
    static public int Orbiting;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (Orbiting == 1)
        {
            GameObject AutoMobile = GameObject.Find("car");
            transform.RotateAround(AutoMobile.transform.position, Vector3.up, Input.GetAxis("Mouse X"));
        }
	}
}
