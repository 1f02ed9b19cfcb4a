/*
 * Runs the plane selection screen as a carousel of eight plane panels. Each panel has an equip
 * button, and P2 to P8 also have an unlock button that opens a purchase confirmation. Every frame,
 * Update reloads the coin total, the equipped plane number and the seven purchase flags from
 * PlayerPrefs, so the Next, Previous, purchase and equip handlers act on state read in the latest
 * frame. A purchase spends coins and sets that plane's flag. Equipping stores the plane number
 * that PlayerPrefsScript reads to choose which plane appears in play.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class PlaneSelectScreenScript : MonoBehaviour
{
    // menu UI
    public GameObject PlaneSelectScreen;
    /// <summary>
    /// Shown again when leaving through back() or the Escape key.
    /// </summary>
    public GameObject MainMenuScreen;

    // planes
    public GameObject P1;
    /// <summary>
    /// Next and Previous swap which panel is active one step at a time, and there is no wrap from
    /// P8 to P1 or back.
    /// </summary>
    public GameObject P2;
    public GameObject P3;
    public GameObject P4;
    public GameObject P5;
    public GameObject P6;
    public GameObject P7;
    public GameObject P8;

    // equippable planes
    public GameObject P1Equip;
    /// <summary>
    /// The equipped plane's button is hidden every frame by Update, and pressing any of these
    /// buttons hides it.
    /// </summary>
    public GameObject P2Equip;
    public GameObject P3Equip;
    public GameObject P4Equip;
    public GameObject P5Equip;
    public GameObject P6Equip;
    public GameObject P7Equip;
    public GameObject P8Equip;

    // unlockable planes
    public GameObject P2Unlock;
    /// <summary>
    /// Only P2 to P8 have unlock buttons; P1 is never bought and has only an equip button.
    /// </summary>
    public GameObject P3Unlock;
    public GameObject P4Unlock;
    public GameObject P5Unlock;
    public GameObject P6Unlock;
    public GameObject P7Unlock;
    public GameObject P8Unlock;

    // purchase confirming window
    public GameObject P2PurchaseConfirm;
    /// <summary>
    /// Each dialog is opened by its UnlockButton handler and closed by its PurchaseYes or
    /// PurchaseNo handler.
    /// </summary>
    public GameObject P3PurchaseConfirm;
    public GameObject P4PurchaseConfirm;
    public GameObject P5PurchaseConfirm;
    public GameObject P6PurchaseConfirm;
    public GameObject P7PurchaseConfirm;
    public GameObject P8PurchaseConfirm;

    /// <summary>
    /// Cached copies of the keys "P2Purchased?" through "P8Purchased?": 0 when unset or not bought,
    /// 1 once bought. The Next handlers branch on exactly these two values.
    /// </summary>
    private int isP2Purchased;
    private int isP3Purchased;
    private int isP4Purchased;
    private int isP5Purchased;
    private int isP6Purchased;
    private int isP7Purchased;
    private int isP8Purchased;

    //error window
    public GameObject InsufficientCoins;

    /// <summary>
    /// Refreshed each frame from "Plane.NO" with a default of 1, so a save with nothing stored
    /// treats P1 as equipped.
    /// </summary>
    private int EquippedPlaneNO;

    //total coins UI
    public Text coins;
    /// <summary>
    /// Working copy of the saved coin total; the purchase handlers subtract from it and write it
    /// straight back to PlayerPrefs.
    /// </summary>
    private int totalcoins;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Reread every frame, so the label and the price checks use the last saved total,
        // including deductions made by the purchase handlers below.
        totalcoins = PlayerPrefs.GetInt("totalcoins");
        coins.text = PlayerPrefs.GetInt("totalcoins").ToString();

        // The default of 1 matches the plane that PlayerPrefsScript activates when nothing is
        // saved.
        EquippedPlaneNO = PlayerPrefs.GetInt("Plane.NO", 1);

        isP2Purchased = PlayerPrefs.GetInt("P2Purchased?");
        isP3Purchased = PlayerPrefs.GetInt("P3Purchased?");
        isP4Purchased = PlayerPrefs.GetInt("P4Purchased?");
        isP5Purchased = PlayerPrefs.GetInt("P5Purchased?");
        isP6Purchased = PlayerPrefs.GetInt("P6Purchased?");
        isP7Purchased = PlayerPrefs.GetInt("P7Purchased?");
        isP8Purchased = PlayerPrefs.GetInt("P8Purchased?");

        // Only hides the equipped plane's equip button and never shows the others; showing them
        // again is left to the Next and Previous handlers. A value outside 1 to 8 matches no case.
        switch (EquippedPlaneNO)
        {
            case 1:
                P1Equip.SetActive(false);
                break;
            case 2:
                P2Equip.SetActive(false);
                break;
            case 3:
                P3Equip.SetActive(false);
                break;
            case 4:
                P4Equip.SetActive(false);
                break;
            case 5:
                P5Equip.SetActive(false);
                break;
            case 6:
                P6Equip.SetActive(false);
                break;
            case 7:
                P7Equip.SetActive(false);
                break;
            case 8:
                P8Equip.SetActive(false);
                break;
        }

        //escape key
        if (Input.GetKeyDown(KeyCode.Escape) && PlaneSelectScreen.activeInHierarchy == true)
        {
            // Escape is honoured only while the selection screen is active in the hierarchy.
            StartCoroutine(BackWait());
        }

    }


    // back button to the main menu screen
    IEnumerator BackWait()
    {
        // A realtime wait, so the delay still runs out when timeScale is 0.
        yield return new WaitForSecondsRealtime(0.1f);

        PlaneSelectScreen.SetActive(false);
        MainMenuScreen.SetActive(true);
    }


    /// <summary>
    /// Immediate counterpart of BackWait, for the on-screen back button.
    /// </summary>
    public void back()
    {
        PlaneSelectScreen.SetActive(false);
        MainMenuScreen.SetActive(true);
    }

    // ok button on the insufficient coins window
    public void ok()
    {
        // Closes the window that a failed purchase opens.
        InsufficientCoins.SetActive(false);
    }

    // buttons to switch between planes;

    public void P1Next()
    {
        // Each Next handler shows the following plane and sets its buttons from cached state. An
        // equipped plane shows neither button, a bought plane shows Equip, and an unbought one
        // shows Unlock. For example, with plane 1 equipped and isP2Purchased at 0, only P2Unlock
        // is left visible.
        P1.SetActive(false);
        P2.SetActive(true);

        // The equipped test comes first, so a plane that is both bought and equipped shows neither
        // button rather than Equip.
        if (EquippedPlaneNO == 2)
        {
            P2Equip.SetActive(false);
            P2Unlock.SetActive(false);
        }
        else if (isP2Purchased == 1)
        {
            P2Unlock.SetActive(false);
            P2Equip.SetActive(true);
        }
        else if (isP2Purchased == 0)
        {
            P2Equip.SetActive(false);
            P2Unlock.SetActive(true);
        }
    }
    public void P2Next()
    {
        // Same three-way choice as P1Next, for plane 3. A flag value other than 0 or 1 matches no
        // branch and leaves both buttons as they were.
        P2.SetActive(false);
        P3.SetActive(true);

        if (EquippedPlaneNO == 3)
        {
            P3Equip.SetActive(false);
            P3Unlock.SetActive(false);
        }
        else if (isP3Purchased == 1)
        {
            P3Unlock.SetActive(false);
            P3Equip.SetActive(true);
        }
        else if (isP3Purchased == 0)
        {
            P3Equip.SetActive(false);
            P3Unlock.SetActive(true);
        }

    }

    public void P3Next()
    {
        P3.SetActive(false);
        P4.SetActive(true);

        if (EquippedPlaneNO == 4)
        {
            P4Equip.SetActive(false);
            P4Unlock.SetActive(false);
        }
        else if (isP4Purchased == 1)
        {
            P4Unlock.SetActive(false);
            P4Equip.SetActive(true);
        }
        else if (isP4Purchased == 0)
        {
            P4Equip.SetActive(false);
            P4Unlock.SetActive(true);
        }
    }
    public void P4Next()
    {
        P4.SetActive(false);
        P5.SetActive(true);

        if (EquippedPlaneNO == 5)
        {
            P5Equip.SetActive(false);
            P5Unlock.SetActive(false);
        }
        else if (isP5Purchased == 1)
        {
            P5Unlock.SetActive(false);
            P5Equip.SetActive(true);
        }
        else if (isP5Purchased == 0)
        {
            P5Equip.SetActive(false);
            P5Unlock.SetActive(true);
        }

    }

    public void P5Next()
    {
        P5.SetActive(false);
        P6.SetActive(true);

        if (EquippedPlaneNO == 6)
        {
            P6Equip.SetActive(false);
            P6Unlock.SetActive(false);
        }
        else if (isP6Purchased == 1)
        {
            P6Unlock.SetActive(false);
            P6Equip.SetActive(true);
        }
        else if (isP6Purchased == 0)
        {
            P6Equip.SetActive(false);
            P6Unlock.SetActive(true);
        }
    }

    public void P6Next()
    {
        P6.SetActive(false);
        P7.SetActive(true);

        if (EquippedPlaneNO == 7)
        {
            P7Equip.SetActive(false);
            P7Unlock.SetActive(false);
        }
        else if (isP7Purchased == 1)
        {
            P7Unlock.SetActive(false);
            P7Equip.SetActive(true);
        }
        else if (isP7Purchased == 0)
        {
            P7Equip.SetActive(false);
            P7Unlock.SetActive(true);
        }

    }

    public void P7Next()
    {
        // The last forward step; P8 ends the carousel.
        P7.SetActive(false);
        P8.SetActive(true);

        if (EquippedPlaneNO == 8)
        {
            P8Equip.SetActive(false);
            P8Unlock.SetActive(false);
        }
        else if (isP8Purchased == 1)
        {
            P8Unlock.SetActive(false);
            P8Equip.SetActive(true);
        }
        else if (isP8Purchased == 0)
        {
            P8Equip.SetActive(false);
            P8Unlock.SetActive(true);
        }

    }
    public void P2Previous()
    {
        // Returns to P1 and shows its Equip button unless plane 1 is equipped. P1 is owned from
        // the start, so no purchase flag is consulted.
        P2.SetActive(false);
        P1.SetActive(true);

        if (EquippedPlaneNO != 1)
        {
            P1Equip.SetActive(true);
        }
    }

    public void P3Previous()
    {
        // Same as P2Previous, one step further along. For example, with plane 2 equipped, P2Equip
        // stays hidden.
        P3.SetActive(false);
        P2.SetActive(true);

        if (EquippedPlaneNO != 2)
        {
            P2Equip.SetActive(true);
        }
    }

    public void P4Previous()
    {
        P4.SetActive(false);
        P3.SetActive(true);

        if (EquippedPlaneNO != 3)
        {
            P3Equip.SetActive(true);
        }
    }

    public void P5Previous()
    {
        P5.SetActive(false);
        P4.SetActive(true);

        if (EquippedPlaneNO != 4)
        {
            P4Equip.SetActive(true);
        }
    }
    public void P6Previous()
    {
        P6.SetActive(false);
        P5.SetActive(true);

        if (EquippedPlaneNO != 5)
        {
            P5Equip.SetActive(true);
        }
    }
    public void P7Previous()
    {
        P7.SetActive(false);
        P6.SetActive(true);

        if (EquippedPlaneNO != 6)
        {
            P6Equip.SetActive(true);
        }
    }
    public void P8Previous()
    {
        P8.SetActive(false);
        P7.SetActive(true);

        if (EquippedPlaneNO != 7)
        {
            P7Equip.SetActive(true);
        }
    }



    // Unlock Buttons
    public void P2UnlockButton()
    {
        // Only opens the dialog; nothing is spent until P2PurchaseYes runs.
        P2PurchaseConfirm.SetActive(true);
    }

    public void P3UnlockButton()
    {
        P3PurchaseConfirm.SetActive(true);
    }

    public void P4UnlockButton()
    {
        P4PurchaseConfirm.SetActive(true);
    }

    public void P5UnlockButton()
    {
        P5PurchaseConfirm.SetActive(true);
    }

    public void P6UnlockButton()
    {
        P6PurchaseConfirm.SetActive(true);
    }

    public void P7UnlockButton()
    {
        P7PurchaseConfirm.SetActive(true);
    }

    public void P8UnlockButton()
    {
        P8PurchaseConfirm.SetActive(true);
    }

    // no buttons on confirmation

    public void P2PurchaseNo()
    {
        // Closes the dialog without changing coins or purchase state.
        P2PurchaseConfirm.SetActive(false);
    }

    public void P3PurchaseNo()
    {
        P3PurchaseConfirm.SetActive(false);
    }

    public void P4PurchaseNo()
    {
        P4PurchaseConfirm.SetActive(false);
    }

    public void P5PurchaseNo()
    {
        P5PurchaseConfirm.SetActive(false);
    }

    public void P6PurchaseNo()
    {
        P6PurchaseConfirm.SetActive(false);
    }

    public void P7PurchaseNo()
    {
        P7PurchaseConfirm.SetActive(false);
    }

    public void P8PurchaseNo()
    {
        P8PurchaseConfirm.SetActive(false);
    }

    // yes buttons on purchase confirmation
    public void P2PurchaseYes()
    {
        // Prices by plane: 25 for P2 and P3, 100 for P4 and P5, 250 for P6 and P7, and 1000 for
        // P8. A failed check swaps the dialog for the insufficient-coins window.
        if(totalcoins < 25)
        {
            InsufficientCoins.SetActive(true);
            P2PurchaseConfirm.SetActive(false);
        }
        else if(totalcoins >= 25)
        {
            //deduct coins from total coins and save purchase
            totalcoins -= 25;
            // The reduced total is saved before the flag. For example, 30 coins buying P2 leaves
            // 5, and the label shows 5 from the next Update.
            PlayerPrefs.SetInt("totalcoins", totalcoins);

            PlayerPrefs.SetInt("P2Purchased?", 1);
            // Shows Equip at once, matching what P1Next shows for a bought plane.
            P2Unlock.SetActive(false);
            P2Equip.SetActive(true);
            P2PurchaseConfirm.SetActive(false);
        }
    }

    public void P3PurchaseYes()
    {
        if(totalcoins < 25)
        {
            InsufficientCoins.SetActive(true);
            P3PurchaseConfirm.SetActive(false);
        }
        else if(totalcoins >= 25)
        {
            //deduct coins from total coins and save purchase
            totalcoins -= 25;
            PlayerPrefs.SetInt("totalcoins", totalcoins);

            PlayerPrefs.SetInt("P3Purchased?", 1);
            P3Unlock.SetActive(false);
            P3Equip.SetActive(true);
            P3PurchaseConfirm.SetActive(false);
        }
        
    }

    public void P4PurchaseYes()
    {
        // The test is strict less-than, so exactly 100 coins is enough and leaves 0.
        if (totalcoins < 100)
        {
            InsufficientCoins.SetActive(true);
            P4PurchaseConfirm.SetActive(false);
        }
        else if(totalcoins >= 100)
        {
            totalcoins -= 100;
            PlayerPrefs.SetInt("totalcoins", totalcoins);

            PlayerPrefs.SetInt("P4Purchased?", 1);
            P4Unlock.SetActive(false);
            P4Equip.SetActive(true);
            P4PurchaseConfirm.SetActive(false);
        }
        
    }

    public void P5PurchaseYes()
    {
        if(totalcoins < 100)
        {
            InsufficientCoins.SetActive(true);
            P5PurchaseConfirm.SetActive(false);
        }
        else if(totalcoins >= 100)
        {
            totalcoins -= 100;
            PlayerPrefs.SetInt("totalcoins", totalcoins);

            PlayerPrefs.SetInt("P5Purchased?", 1);
            P5Unlock.SetActive(false);
            P5Equip.SetActive(true);
            P5PurchaseConfirm.SetActive(false);
        }
        
    }

    public void P6PurchaseYes()
    {
        if (totalcoins < 250)
        {
            InsufficientCoins.SetActive(true);
            P6PurchaseConfirm.SetActive(false);
        }
        else if(totalcoins >= 250)
        {
            totalcoins -= 250;
            PlayerPrefs.SetInt("totalcoins", totalcoins);

            PlayerPrefs.SetInt("P6Purchased?", 1);
            P6Unlock.SetActive(false);
            P6Equip.SetActive(true);
            P6PurchaseConfirm.SetActive(false);
        }
        
    }

    public void P7PurchaseYes()
    {
        if (totalcoins < 250)
        {
            InsufficientCoins.SetActive(true);
            P7PurchaseConfirm.SetActive(false);
        }
        else if (totalcoins >= 250)
        {
            totalcoins -= 250;
            PlayerPrefs.SetInt("totalcoins", totalcoins);

            PlayerPrefs.SetInt("P7Purchased?", 1);
            P7Unlock.SetActive(false);
            P7Equip.SetActive(true);
            P7PurchaseConfirm.SetActive(false);
        }
    }

    public void P8PurchaseYes()
    {
        // For example, 999 coins opens the insufficient-coins window and spends nothing.
        if(totalcoins < 1000)
        {
            InsufficientCoins.SetActive(true);
            P8PurchaseConfirm.SetActive(false);
        }
        else if(totalcoins >= 1000)
        {
            totalcoins -= 1000;
            PlayerPrefs.SetInt("totalcoins", totalcoins);

            PlayerPrefs.SetInt("P8Purchased?", 1);
            P8Unlock.SetActive(false);
            P8Equip.SetActive(true);
            P8PurchaseConfirm.SetActive(false);
        }
    }

    //equip buttons
    public void P1EquipButton()
    {
        // Saves the chosen number under "Plane.NO" for PlayerPrefsScript to read at scene start,
        // and hides this button. The previously equipped plane's button reappears only when its
        // panel is entered again through Next or Previous.
        PlayerPrefs.SetInt("Plane.NO", 1);
        P1Equip.SetActive(false);
    }
    public void P2EquipButton()
    {
        PlayerPrefs.SetInt("Plane.NO", 2);
        P2Equip.SetActive(false);
    }
    public void P3EquipButton()
    {
        PlayerPrefs.SetInt("Plane.NO", 3);
        P3Equip.SetActive(false);
    }
    public void P4EquipButton()
    {
        PlayerPrefs.SetInt("Plane.NO", 4);
        P4Equip.SetActive(false);
    }
    public void P5EquipButton()
    {
        PlayerPrefs.SetInt("Plane.NO", 5);
        P5Equip.SetActive(false);
    }
    public void P6EquipButton()
    {
        PlayerPrefs.SetInt("Plane.NO", 6);
        P6Equip.SetActive(false);
    }
    public void P7EquipButton()
    {
        PlayerPrefs.SetInt("Plane.NO", 7);
        P7Equip.SetActive(false);
    }
    public void P8EquipButton()
    {
        PlayerPrefs.SetInt("Plane.NO", 8);
        P8Equip.SetActive(false);
    }
}
