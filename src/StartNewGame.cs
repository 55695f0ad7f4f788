/*
 * Starts a new game at level 1 when a touch ends on this texture. The level is the static field
 * that the other menu scripts read and write to pick the scene index.
 */
using UnityEngine;

public class StartNewGame : MonoBehaviour {
    static public int level = 1;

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
                if (touch.phase == TouchPhase.Ended && this.GetComponent<GUITexture>().HitTest(touch.position))
                  {
                    level = PlayerPrefs.GetInt("level");
                    if (level == 0) level = 1;
                    
                    level = 1;
                    Application.LoadLevel(level);
                  }
             }
        }
	}
}
