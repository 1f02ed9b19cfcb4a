/*
 * Moves from the main menu to one of four other screens by turning off the menu object and turning
 * on the target. Pressing Escape while the menu is active returns to the title screen after 0.1 s
 * of real time. The MMback button gives the same result at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MainMenuScreenScript : MonoBehaviour
{
    public GameObject TitleScreen;
    public GameObject MainMenuScreen;
    public GameObject LevelSelectScreen;
    public GameObject PlaneSelectScreen;
    public GameObject OptionsScreen;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // GetKeyDown is true on only one frame per press, so each press starts just one coroutine.
        if (Input.GetKeyDown(KeyCode.Escape) && MainMenuScreen.activeInHierarchy)
        {
            StartCoroutine(MMbackWait());
        }
    }

    public void MMback()
    {
        MainMenuScreen.SetActive(false);
        TitleScreen.SetActive(true);
    }

    public void Levels()
    {
        MainMenuScreen.SetActive(false);
        LevelSelectScreen.SetActive(true);
    }

    public void planes()
    {
        MainMenuScreen.SetActive(false);
        PlaneSelectScreen.SetActive(true);
    }

    public void Options()
    {
        MainMenuScreen.SetActive(false);
        OptionsScreen.SetActive(true);
    }

    IEnumerator MMbackWait()
    {
        yield return new WaitForSecondsRealtime(0.1f);
        MainMenuScreen.SetActive(false);
        TitleScreen.SetActive(true);
    }
}
