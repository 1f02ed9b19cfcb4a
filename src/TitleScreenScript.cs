using UnityEngine;

public class TitleScreenScript : MonoBehaviour 
{

    //menu UI
    public GameObject TitleScreen;
    public GameObject MainMenuScreen;
    public GameObject ExitConfirmationScreen;

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
        // Escape only asks for confirmation while the title screen is showing.
        if (Input.GetKeyDown(KeyCode.Escape) && TitleScreen.activeInHierarchy == true)
        {
            ExitConfirmationScreen.SetActive(true);
        }
	}

    //start button
    public void start()
    {
        TitleScreen.SetActive(false);
        MainMenuScreen.SetActive(true);
    }

    //exit Screen
    public void exit()
    {
        Application.Quit();
    }

    public void exitNo()
    {
        ExitConfirmationScreen.SetActive(false);
    }
}
