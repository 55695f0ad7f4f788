using UnityEngine;

/// <summary>
/// Sets MouseOrbit.Orbiting to 1 when a touch begins on this texture, and back to 0 only when the
/// touch is cancelled.
/// </summary>
public class TFC : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.touchCount > 0)
        {
            foreach (Touch touch in Input.touches)
             {
                if (touch.phase == TouchPhase.Began && this.GetComponent<GUITexture>().HitTest(touch.position))
                     {
                        MouseOrbit.Orbiting=1;
                     }
                  // A touch that simply ends does not match this check, so Orbiting stays at 1.
                  if (touch.phase == TouchPhase.Canceled && this.GetComponent<GUITexture>().HitTest(touch.position))
                     {
                         MouseOrbit.Orbiting=0;
                     }
             }
        }
        }
}
