/*
 * Menu actions hide ui_pauset1 and show ui_pauset2 before loading a scene. StartGame begins at
 * level 1, Continue uses the saved level or 1 when none is saved, and ExitGame quits. Both
 * assigned objects must be set, because Start uses them at once.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour {
    public GameObject ui_pauset1, ui_pauset2;
    static public int level = 1;
	// Use this for initialization
	void Start () {
        ui_pauset1.SetActive(true);
        ui_pauset2.SetActive(false);
	}
	
	void StartGame () {
        ui_pauset1.SetActive(false);
        ui_pauset2.SetActive(true);
        StartNewGame.level = 1;
        Application.LoadLevel(StartNewGame.level);
	}
    void ExitGame()
    {
        Application.Quit();
    }
	void Update () {
	}
    void Continue()
    {
        ui_pauset1.SetActive(false);
        ui_pauset2.SetActive(true);
        Car.Enablo = 1;
        StartNewGame.level=PlayerPrefs.GetInt("level");
        if (StartNewGame.level==0)StartNewGame.level=1;
        Application.LoadLevel(StartNewGame.level);
    }
}
