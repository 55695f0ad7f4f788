/*
 * Returns to scene 0 when a touch ends on this texture, but only while Car.Enablo is 1, so the
 * button does nothing after a level has stopped the car.
 */
using UnityEngine;

public class Home : MonoBehaviour {

    // Use this for initialization
    void Start () 
    {
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (Car.Enablo == 1)
        {
            if (Input.touchCount > 0)
            {
                foreach (Touch touch in Input.touches)
                {
                    if (touch.phase == TouchPhase.Ended && this.GetComponent<GUITexture>().HitTest(touch.position))
                    {
                        Car.Enablo = 1;
                        Application.LoadLevel(0);
                    }
                }
            }
        }
    }
}
