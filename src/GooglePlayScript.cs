/*
 * Connects to Google Play Games through Unity's Social API and runs a small error panel that shows
 * one of two messages. Start hides the panel, registers Play Games and tries a sign-in whose
 * result is ignored. SignIn and ShowLeaderboardsUI show the panel with a message when sign-in
 * fails or the user is not authenticated. UnableOk hides the panel and both messages.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;

public class GooglePlayScript : MonoBehaviour
{
    public GameObject unableToConnectScreen;

    public GameObject textSignInToViewLeaderboards;
    public GameObject textUnableToConnectToGoogle;


    // Start is called before the first frame update
    void Start()
    {
        DontDestroyOnLoad(this);
        unableToConnectScreen.SetActive(false);
        textSignInToViewLeaderboards.SetActive(false);
        textUnableToConnectToGoogle.SetActive(false);

        // Activate makes Play Games the platform behind Social, so it has to run before the Social
        // calls below.
        PlayGamesPlatform.Activate();

        AutoSignIn();
    }

    public void AutoSignIn()
    {
        Social.localUser.Authenticate((bool success) => {
        });
    }

    public void SignIn()
    {
        Social.localUser.Authenticate((bool success) => {
            if (!success)
            {
                unableToConnectScreen.SetActive(true);
                textUnableToConnectToGoogle.SetActive(true);
            }
        });
    }

    public void SignOut()
    {
        PlayGamesPlatform.Instance.SignOut();
    }

    /// <summary>
    /// This method is static, so it can be called without an instance. Its result callback is
    /// empty, so a failed report goes unnoticed.
    /// </summary>
    public static void AddScoreToLeaderboard(string leaderboardID, long score)
    {
        Social.ReportScore(score, leaderboardID, (bool success) =>
        {
        });
    }

    public void ShowLeaderboardsUI()
    {
        if (!Social.localUser.authenticated)
        {
            Debug.Log("unable to connect");
            unableToConnectScreen.SetActive(true);
            textSignInToViewLeaderboards.SetActive(true);
        }
        else
        {
            Social.ShowLeaderboardUI();
        }
    }

    public void UnableOk()
    {
        unableToConnectScreen.SetActive(false);
        textUnableToConnectToGoogle.SetActive(false);
        textSignInToViewLeaderboards.SetActive(false);
    }
}
