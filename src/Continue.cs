/*
 * Resumes the saved mission when a touch ends on this texture: it stores the level in
 * StartNewGame.level and enables the car before loading that scene index.
 */
using UnityEngine;

public class Continue : MonoBehaviour {
    static public int level = 1;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.touchCount > 0)
        {
            foreach (Touch touch in Input.touches)
             {
                if (touch.phase == TouchPhase.Ended && this.GetComponent<GUITexture>().HitTest(touch.position))
                  {
                   StartNewGame.level=PlayerPrefs.GetInt("level");
                    // GetInt gives 0 when no level is saved, so mission 1 is used then.
                    if (StartNewGame.level==0)StartNewGame.level=1;
                    Car.Enablo = 1;
                    Application.LoadLevel(StartNewGame.level);
                  }
             }
        }
	}
}
