/*
 * Advances to the next mission when a touch ends on this text. The level wraps after 6 (for
 * example 6 becomes 7, then 1), is saved under "level" for Continue, and its scene is loaded with
 * the car enabled.
 */
using UnityEngine;

public class LevelSelector : MonoBehaviour {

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
                    StartNewGame.level++;
                    if (StartNewGame.level > 6) StartNewGame.level = 1;
                    PlayerPrefs.SetInt("level", StartNewGame.level);
                    Car.Enablo = 1;
                    Application.LoadLevel(StartNewGame.level);
                  }
             }
        }
	}
}
