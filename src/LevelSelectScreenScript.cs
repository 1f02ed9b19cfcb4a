/*
 * Runs the level-select screen: it shows saved high scores, pages through three level panels,
 * sells levels 2 and 3 for coins and loads the chosen level's scene. Update re-reads the coin
 * total and both purchase flags from PlayerPrefs every frame. The paging and purchase handlers use
 * those cached values, so they reflect stored state as of the last frame. A purchase writes the
 * new coin total and a flag of 1 straight back to PlayerPrefs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelSelectScreenScript : MonoBehaviour
{
    public GameObject LevelSelectScreen;
    public GameObject MainMenuScreen;
    public GameObject Lv1Screen;
    public GameObject Lv2Screen;
    public GameObject Lv3Screen;
    public GameObject Lv2PurchaseConfirm;
    public GameObject Lv3PurchaseConfirm;
    public GameObject Lv2UnlockButton;
    public GameObject Lv2PlayButton;
    public GameObject Lv3UnlockButton;
    public GameObject Lv3PlayButton;

    public GameObject InsufficientCoins;

    private int isLv2Purchased;
    private int isLv3Purchased;

    public Text highscore;
    public Text highscoreLv2;
    public Text highscoreLv3;


    public Text coins;
    private int totalcoins;

    // Start is called before the first frame update
    void Start()
    {
        // These are read once. For example, a stored 12 shows as "12 miles", and scores saved
        // later do not appear until Start runs again.
        highscore.text = PlayerPrefs.GetInt("highscore", 0).ToString() + " miles";
        highscoreLv2.text = PlayerPrefs.GetInt("highscoreLv2", 0).ToString() + " miles";
        highscoreLv3.text = PlayerPrefs.GetInt("highscoreLv3", 0).ToString() + " miles";
    }

    // Update is called once per frame
    void Update()
    {
        //update coin count
        totalcoins = PlayerPrefs.GetInt("totalcoins", 0);
        // The label and totalcoins come from the same key, which defaults to 0.
        coins.text = PlayerPrefs.GetInt("totalcoins", 0).ToString();

        //set purchaseStatus of lv 2 and 3
        isLv2Purchased = PlayerPrefs.GetInt("Lv2Purchased?", 0);
        isLv3Purchased = PlayerPrefs.GetInt("Lv3Purchased?", 0);

        // Escape is ignored while either purchase confirmation is open, so it cannot leave the
        // screen behind a dialog.
        if (Input.GetKeyDown(KeyCode.Escape) && LevelSelectScreen.activeInHierarchy && !Lv2PurchaseConfirm.activeInHierarchy && !Lv3PurchaseConfirm.activeInHierarchy)
        {
            StartCoroutine(LevelSelectWait());
        }
    }

    IEnumerator LevelSelectWait()
    {
        // The wait uses real time, so the switch still happens when Time.timeScale is 0.
        yield return new WaitForSecondsRealtime(0.1f);
        LevelSelectScreen.SetActive(false);
        MainMenuScreen.SetActive(true);
    }

    public void back()
    {
        LevelSelectScreen.SetActive(false);
        MainMenuScreen.SetActive(true);
    }

    public void Lv1Next()
    {
        Lv1Screen.SetActive(false);
        Lv2Screen.SetActive(true);

        // A flag of 0 shows the unlock button and a flag of 1 shows the play button. Any other
        // value leaves both buttons as they were.
        if (isLv2Purchased == 0)
        {
            Lv2PlayButton.SetActive(false);
            Lv2UnlockButton.SetActive(true);
        }
        else if (isLv2Purchased == 1)
        {
            Lv2PlayButton.SetActive(true);
            Lv2UnlockButton.SetActive(false);
        }
    }

    public void Lv2Next()
    {
        Lv2Screen.SetActive(false);
        Lv3Screen.SetActive(true);

        // Same rule as in Lv1Next, applied to level 3.
        if (isLv3Purchased == 0)
        {
            Lv3PlayButton.SetActive(false);
            Lv3UnlockButton.SetActive(true);
        }
        else if (isLv3Purchased == 1)
        {
            Lv3PlayButton.SetActive(true);
            Lv3UnlockButton.SetActive(false);
        }
    }

    public void Lv2Previous()
    {
        Lv2Screen.SetActive(false);
        Lv1Screen.SetActive(true);
    }

    public void Lv3Previous()
    {
        Lv3Screen.SetActive(false);
        Lv2Screen.SetActive(true);
    }

    public void Lv1Play()
    {
        // The scene name has to match a scene in the build settings, or loading fails.
        SceneManager.LoadScene("scene 1");
    }

    public void Lv2Play()
    {
        SceneManager.LoadScene("scene 2");
    }

    public void Lv3Play()
    {
        SceneManager.LoadScene("scene 3");
    }

    public void Lv2Unlock()
    {
        Lv2PurchaseConfirm.SetActive(true);
    }

    public void Lv3Unlock()
    {
        Lv3PurchaseConfirm.SetActive(true);
    }

    public void Lv2PurchaseNo()
    {
        Lv2PurchaseConfirm.SetActive(false);
    }

    public void Lv2PurchaseYes()
    {
        // The price is 50. With 120 coins, the else branch stores 70 and sets "Lv2Purchased?" to
        // 1. With 49 coins, only the insufficient-coins notice appears and nothing is saved.
        if (totalcoins < 50)
        {
            InsufficientCoins.SetActive(true);
            Lv2PurchaseConfirm.SetActive(false);
        }
        else if (totalcoins >= 50)
        {
            totalcoins -= 50;
            PlayerPrefs.SetInt("totalcoins", totalcoins);

            PlayerPrefs.SetInt("Lv2Purchased?", 1);
            Lv2UnlockButton.SetActive(false);
            Lv2PlayButton.SetActive(true);

            Lv2PurchaseConfirm.SetActive(false);


        }
    }

    public void Lv3PurchaseNo()
    {
        Lv3PurchaseConfirm.SetActive(false);
    }

    public void Lv3PurchaseYes()
    {
        // Same flow at a price of 250; for example, 300 coins leave 50.
        if (totalcoins < 250)
        {
            InsufficientCoins.SetActive(true);
            Lv3PurchaseConfirm.SetActive(false);
        }
        else if (totalcoins >= 250)
        {
            totalcoins -= 250;
            PlayerPrefs.SetInt("totalcoins", totalcoins);

            PlayerPrefs.SetInt("Lv3Purchased?", 1);
            Lv3UnlockButton.SetActive(false);
            Lv3PlayButton.SetActive(true);

            Lv3PurchaseConfirm.SetActive(false);


        }
    }

    /// <summary>
    /// Hides the notice shown by either failed purchase.
    /// </summary>
    public void Ok()
    {
        InsufficientCoins.SetActive(false);
    }
}
