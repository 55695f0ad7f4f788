/*
 * Quits when a touch ends on this texture, but only while Car.Enablo is 1, so after a level stops
 * the car this button has no effect until Enablo is set back.
 */
using UnityEngine;

public class TapToExit : MonoBehaviour 
{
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
                        Application.Quit();
                    }
                }
            }
        }
	}
}
