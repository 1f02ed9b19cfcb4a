using UnityEngine;
using UnityEngine.SceneManagement;

public class startScript : MonoBehaviour {

	// Use this for initialization
	void Awake () 
	{
        //Setting sound and music on
        PlayerPrefs.SetInt("sound", 1);
        PlayerPrefs.SetInt("music", 1);

	}

    void Start()
    {
        SceneManager.LoadScene("Main Menu");
    }
	
	// Update is called once per frame
	void Update () 
	{
        
	}
}
