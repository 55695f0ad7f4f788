using UnityEngine;

/// <summary>
/// Touch gas button that drives only w1 and w3 and swaps its texture while held.
/// </summary>
public class TapAccelerator : MonoBehaviour {
    public Texture ReleasedTexture, PressedTexture;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (Car.Enablo == 1)
        {
            if (Input.touchCount > 0)
            {
                GameObject w1;
                GameObject w3;
               foreach (Touch touch in Input.touches)
               {

                 // A touch that begins on the button sets Speed on w1 and w3.
                 if (touch.phase == TouchPhase.Began && this.GetComponent<GUITexture>().HitTest(touch.position))
                   {
                       w1 = GameObject.Find("w1");
                       w3 = GameObject.Find("w3");
                       w1.GetComponent<WheelCollider>().motorTorque = Car.Speed;
                       w3.GetComponent<WheelCollider>().motorTorque = Car.Speed;
                       gameObject.GetComponent<GUITexture>().texture = 
                           PressedTexture;
                   }
                   // Torque is cleared when a touch on the button ends or is cancelled.
                   if ((touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) && this.GetComponent<GUITexture>().HitTest(touch.position))
                   {
                       w1 = GameObject.Find("w1");
                       w3 = GameObject.Find("w3");
                       w1.GetComponent<WheelCollider>().motorTorque = 0;
                       w3.GetComponent<WheelCollider>().motorTorque = 0;
                       gameObject.GetComponent<GUITexture>().texture=
                           ReleasedTexture;
                   }
               }
           }

        }
	}
}
