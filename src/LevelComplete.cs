/*
 * Ends a level when this object collides with one named Finish. It swaps which _ADSTEXT objects
 * are shown, stops the car through Car.Enablo and moves the five driving buttons away.
 */
using UnityEngine;

public class LevelComplete : MonoBehaviour {

	// Use this for initialization
	void Start () 
    {
	}
	
	// Update is called once per frame
	void Update () 
    {
	}

	void OnCollisionEnter (Collision collision)
    {
        if (collision.gameObject.name == "Finish")
        {
            GameObject text = GameObject.Find("_ADSTEXT!3");
            GameObject text2 = GameObject.Find("_ADSTEXT!4");
            GameObject up = GameObject.Find("_ADSTEXT!");
            GameObject down = GameObject.Find("_ADSTEXT!2");
            // _ADSTEXT! and _ADSTEXT!2, the pair MassOnGround brings to x 0.02, go to x -3000,
            // while _ADSTEXT!3 and !4 come to x 0.03. Y and z are kept for all four.
            up.transform.position = new Vector3(-3000, up.transform.position.y, up.transform.position.z);
            down.transform.position = new Vector3(-3000, down.transform.position.y, down.transform.position.z);
            text.transform.position = new Vector3(0.03f, text.transform.position.y, text.transform.position.z);
            text2.transform.position = new Vector3(0.03f, text2.transform.position.y, text2.transform.position.z);
            // With Enablo at 0, Car.Update zeroes torque every frame and ignores keys, and
            // TapAccelerator, Home and TapToExit ignore touches.
            Car.Enablo = 0;
            GameObject gas;
            GameObject pov1;
            GameObject pov2;
            GameObject pov3;
            GameObject stop;
            gas = GameObject.Find("GuiBtnGas");
            pov1 = GameObject.Find("GuiBtnPov1");
            pov2 = GameObject.Find("GuiBtnPov1!");
            pov3 = GameObject.Find("GuiBtnPov2");
            stop = GameObject.Find("GuiBtnStop");
            // The buttons are moved to x -30000, keeping y and z, rather than being deactivated.
            gas.transform.position = new Vector3(-30000, gas.transform.position.y, gas.transform.position.z);
            pov1.transform.position = new Vector3(-30000, pov1.transform.position.y, pov1.transform.position.z);
            pov2.transform.position = new Vector3(-30000, pov2.transform.position.y, pov2.transform.position.z);
            pov3.transform.position = new Vector3(-30000, pov3.transform.position.y, pov3.transform.position.z);
            stop.transform.position = new Vector3(-30000, stop.transform.position.y, stop.transform.position.z);
        }
	}
}
