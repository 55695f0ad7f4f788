/*
 * Spins the models a1 to a4 each frame by the rpm of wheel colliders w1 to w4 divided by 5, as Car
 * does for its own wheel models.
 */
using UnityEngine;

public class PricepWheel : MonoBehaviour {

	// Use this for initialization
	void Start () 
    {
	}
	
	// Update is called once per frame
	void Update ()
    {
        GameObject w1, w2, w3, w4;
        GameObject wr1, wr2, wr3, wr4;
        w1 =GameObject.Find("w1");
        w2 =GameObject.Find("w2");
        w3 =GameObject.Find("w3");
        w4 =GameObject.Find("w4");
        wr1 = GameObject.Find("a1");
        // The pairing is crossed: a3 follows w2 and a2 follows w3. The rotation driven by w2 and
        // w4 is negated.
        wr2 = GameObject.Find("a3");
        wr3 = GameObject.Find("a2");
        wr4 = GameObject.Find("a4");
         wr1.transform.Rotate(
            w1.GetComponent<WheelCollider>().rpm / 5, 0, 0);
            wr2.transform.Rotate(
                -w2.GetComponent<WheelCollider>().rpm / 5, 0, 0);
                wr3.transform.Rotate(
                    w3.GetComponent<WheelCollider>().rpm / 5, 0, 0);
                        wr4.transform.Rotate(
                            -w4.GetComponent<WheelCollider>().rpm / 5, 0, 0);
	}
}
