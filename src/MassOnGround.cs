/*
 * Stops the car when this object collides with one named Land1 to Land4. Land1 and Land2 also
 * bring the _ADSTEXT! pair to x 0.02.
 */
using UnityEngine;

public class MassOnGround : MonoBehaviour
{
	// Use this for initialization
	void Start () 
    {
	}
	
	// Update is called once per frame
	void Update () 
    {
	}
    void OnCollisionEnter(Collision collision)
    {
        // Both texts are looked up on every collision, before the other object's name is checked.
        GameObject text = GameObject.Find("_ADSTEXT!");
        GameObject text2 = GameObject.Find("_ADSTEXT!2");
        if (collision.gameObject.name == "Land1")
         {
            text.transform.position = new Vector3(0.02f, text.transform.position.y, text.transform.position.z);
            text2.transform.position = new Vector3(0.02f, text2.transform.position.y, text2.transform.position.z);
            Car.Enablo = 0;
         }
        if (collision.gameObject.name == "Land2")
        {
            text.transform.position = new Vector3(0.02f, text.transform.position.y, text.transform.position.z);
            text2.transform.position = new Vector3(0.02f, text2.transform.position.y, text2.transform.position.z);
            Car.Enablo = 0;
        }
        // Land3 and Land4 only stop the car and leave the texts where they are.
        if (collision.gameObject.name == "Land3")
        {
            Car.Enablo = 0;
        }
        if (collision.gameObject.name == "Land4")
        {
            Car.Enablo = 0;
        }
	}


}
