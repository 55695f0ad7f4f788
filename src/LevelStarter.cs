/*
 * Reloads the scene for the current StartNewGame.level when a touch ends on this text, without
 * advancing or saving it. It enables the car first so the level accepts input.
 */
using UnityEngine;

public class LevelStarter : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (Input.touchCount > 0)
        {
            foreach (Touch touch in Input.touches)
             {
                if (touch.phase == TouchPhase.Ended && this.GetComponent<GUIText>().HitTest(touch.position))
                  {
                    Car.Enablo = 1;
                    Application.LoadLevel(StartNewGame.level);
                  }
             }
        }
        
	}
}
