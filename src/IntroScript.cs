/*
 * Shows a step-by-step intro only on the first run, based on the "FirstTime" PlayerPrefs value.
 * When the value is 0, Start freezes game time and shows Intro in place of PlayUI. The Intro1 to
 * Intro5 handlers each hide one button and show the next. Intro6 closes the intro, stores 1 and
 * restores time.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class IntroScript : MonoBehaviour
{
    public GameObject Intro;
    public GameObject PlayUI;
    public GameObject button1;
    public GameObject button2;
    public GameObject button3;
    public GameObject button4;
    public GameObject button5;
    public GameObject button6;

    private int firstTime;

    // Start is called before the first frame update
    void Start()
    {
        firstTime = PlayerPrefs.GetInt("FirstTime", 0);
        // Only 0 and 1 are handled. Any other stored value leaves both objects as the scene set
        // them.
        if (firstTime == 0) {
            Time.timeScale = 0f;
            PlayUI.SetActive(false);
            Intro.SetActive(true);
        } else if (firstTime == 1) {
            PlayUI.SetActive(true);
            Intro.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void Intro1() {
        button1.SetActive(false);
        button2.SetActive(true);
    }
    public void Intro2() {
        button2.SetActive(false);
        button3.SetActive(true);
    }
    public void Intro3() {
        button3.SetActive(false);
        button4.SetActive(true);
    }
    public void Intro4() {
        button4.SetActive(false);
        button5.SetActive(true);
    }
    public void Intro5() {
        button5.SetActive(false);
        button6.SetActive(true);
    }
    public void Intro6() {
        Intro.SetActive(false);
        PlayUI.SetActive(true);
        PlayerPrefs.SetInt("FirstTime", 1);
        Time.timeScale = 1f;
    }
}
