/*
 * Grows LoadLine each frame by 0.03 in x scale and moves it 0.015 along x until its scale reaches
 * 5.15, then loads scene 24; the wait depends on frame rate.
 */
using UnityEngine;

public class StartupLoad : MonoBehaviour
{
    // Use this for initialization
    void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	    GameObject load=GameObject.Find("LoadLine");

        if (load.transform.localScale.x < 5.15f)
        {
            load.transform.localScale = new Vector3((load.transform.localScale.x) + 0.03f, load.transform.localScale.y, load.transform.localScale.z);
            load.transform.position = new Vector3((load.transform.position.x) + 0.015f, load.transform.position.y, load.transform.position.z);
        }
        else Application.LoadLevel(24);
	}
}
