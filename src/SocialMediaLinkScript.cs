/*
 * Grants a one-time reward of 50 coins for opening each of two social pages. The flags stored
 * under "facebook" and "twitter" (0 by default, 1 once rewarded) are reread every frame to show or
 * hide each coin badge. The coin total is also reread every frame, so a reward is added to the
 * latest saved value. After a reward, a coroutine shows the earned-coins panel half a second
 * later; earnedCoinsOk hides it again.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SocialMediaLinkScript : MonoBehaviour
{

	public GameObject coinFacebook;
	public GameObject coinTwitter;

	public GameObject earnedCoins;

	private int isFacebookViewed;
	private int isTwitterViewed;

	private int totalCoins;

	// Use this for initialization
	void Start()
	{
		isFacebookViewed = PlayerPrefs.GetInt("facebook");
		isTwitterViewed = PlayerPrefs.GetInt("twitter");

		if (isFacebookViewed == 0)
        {
            coinFacebook.SetActive(true);
        }
        else if(isFacebookViewed == 1)
        {
            coinFacebook.SetActive(false);
        }

		if (isTwitterViewed == 0) 
		{
			coinTwitter.SetActive (true);
		} 
		else if (isTwitterViewed == 1)
        {
            coinTwitter.SetActive(false);
        }
			
	}
	
	// Update is called once per frame
	void Update()
	{
		// Rereading here keeps totalCoins in step with coins spent by PlaneSelectScreenScript
		// before a reward is added.
		totalCoins = PlayerPrefs.GetInt("totalcoins");
		isFacebookViewed = PlayerPrefs.GetInt("facebook");
		isTwitterViewed = PlayerPrefs.GetInt("twitter");

		if (isFacebookViewed == 0)
		{
			coinFacebook.SetActive(true);
		}
		else if (isFacebookViewed == 1)
		{
			coinFacebook.SetActive(false);
		}

		if (isTwitterViewed == 0)
		{
			coinTwitter.SetActive(true);
		}
		else if (isTwitterViewed == 1)
		{
			coinTwitter.SetActive(false);
		}
	}

	//Facebbok Url
	public void facebook()
	{
		Application.OpenURL("https://www.facebook.com/sample.studio.page");

        if(isFacebookViewed == 0)
        {
            PlayerPrefs.SetInt("facebook", 1);
            totalCoins = totalCoins + 50;
            PlayerPrefs.SetInt("totalcoins", totalCoins);
            // The wait uses real time, so the panel still appears when timeScale is 0.
            StartCoroutine(wait());
            
        }

	}

	//Twitter Url
	public void twitter()
	{
		Application.OpenURL("https://twitter.com/SampleStudio");

		if (isTwitterViewed == 0)
		{
			PlayerPrefs.SetInt("twitter", 1);
			totalCoins = totalCoins + 50;
			PlayerPrefs.SetInt("totalcoins", totalCoins);
            StartCoroutine(wait());
		}

	}

	public void earnedCoinsOk(){
		earnedCoins.SetActive (false);
	}

    IEnumerator wait()
    {
        yield return new WaitForSecondsRealtime(0.5f);

        earnedCoins.SetActive(true);
    }
		
}
