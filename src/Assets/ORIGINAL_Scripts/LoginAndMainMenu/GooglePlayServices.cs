/*
 * Connects the main menu to Google Play Games. Start activates the platform and reports the best
 * of four stored high scores to a leaderboard. Update shows the connected, disconnected or
 * first-time-login UI based on the saved FirstTimeLogin flag and the current sign-in state, and
 * the click handlers sign in or open the leaderboard. The FirstTimeLogin value written by
 * OnConnectionResponse decides whether Update attempts sign-in on later runs.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi.SavedGame;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms.GameCenter;

public class GooglePlayServices : MonoBehaviour
{
    public GameObject connectedMenu;
    public GameObject disconnectedMenu;

    public float SEscore;
    public float VCscore;
    public float SEEndlessScore;
    public float VCEndlessScore;
    public float finalScore;
    public bool RunOnceOnly;
    /// <summary>
    /// Set before the first automatic sign-in request and never cleared here, so Update asks at
    /// most once per instance even though it runs every frame while signed out.
    /// </summary>
    private bool authRequested;

    public string currentScene;
    public string storeScene;

    public GameObject FirstTimeLoginButton;

    void Start()
    {
        GooglePlayGames.PlayGamesPlatform.Activate();

        // Each missing score key counts as 0, so a player with no saved scores reports 0.
        if (PlayerPrefs.HasKey("SEHighestScoreCount"))
        {
            SEscore = PlayerPrefs.GetFloat("SEHighestScoreCount");
        }
        else
        {
            SEscore = 0f;
        }

       
        if (PlayerPrefs.HasKey("VCHighestScoreCount"))
        {
            VCscore = PlayerPrefs.GetFloat("VCHighestScoreCount");
        }
        else
        {
            VCscore = 0f;
        }

        if (PlayerPrefs.HasKey("SEEndlessHighestScoreCount"))
        {
            SEEndlessScore = PlayerPrefs.GetFloat("SEEndlessHighestScoreCount");
        }
        else
        {
            SEEndlessScore = 0f;
        }

        if (PlayerPrefs.HasKey("VCEndlessHighestScoreCount"))
        {
            VCEndlessScore = PlayerPrefs.GetFloat("VCEndlessHighestScoreCount");
        }
        else
        {
            VCEndlessScore = 0f;
        }

        // Example: 120.5, 300.9, 250 and 0 give 300.9, which the int cast truncates to 300.
        finalScore = Mathf.Max(SEscore, VCscore, SEEndlessScore, VCEndlessScore);
        ReportScore((int)finalScore);
    }

    void Update()
    {
        // A missing key reads as 0, so only a player who earlier got FirstTimeLogin set to 1 by
        // OnConnectionResponse gets an automatic sign-in attempt.
        if (PlayerPrefs.GetInt("FirstTimeLogin")==1)
        {
            if (GooglePlayGames.PlayGamesPlatform.Instance.localUser.authenticated==false)
            {
                if (authRequested) return;
                authRequested = true;
                GooglePlayGames.PlayGamesPlatform.Instance.Authenticate((bool success) =>
                {
                    if (success)
                    {
                        FirstTimeLoginButton.SetActive(false);
                        connectedMenu.SetActive(true);
                        disconnectedMenu.SetActive(false);
                        // Writes FirstTimeLogin as 1, so the next launch tries to sign in again
                        // automatically.
                        OnConnectionResponse(GooglePlayGames.PlayGamesPlatform.Instance.localUser.authenticated);
                    }
                    else
                    {
                        FirstTimeLoginButton.SetActive(true);
                        connectedMenu.SetActive(false);
                        disconnectedMenu.SetActive(true);
                    }
                }, true);
            }
            else
            {
                // Already signed in.
                Debug.Log("We're already signed in");
                connectedMenu.SetActive(true);
                disconnectedMenu.SetActive(false);
                FirstTimeLoginButton.SetActive(false);
            }
        }

        else
        {
            // Runs every frame while FirstTimeLogin is not 1, keeping the first-time button and
            // the disconnected menu on.
            FirstTimeLoginButton.SetActive(true);
            connectedMenu.SetActive(false);
            disconnectedMenu.SetActive(true);
        }
    }

    void OnConnectionResponse(bool authenticated)
    {
        if (authenticated)
        {
            connectedMenu.SetActive(true);
            disconnectedMenu.SetActive(false);
            PlayerPrefs.SetInt("FirstTimeLogin", 1);
        }
        else
        {
            connectedMenu.SetActive(false);
            disconnectedMenu.SetActive(true);
            PlayerPrefs.SetInt("FirstTimeLogin", 0);
        }
    }

    public void OnConnectClick()
    {
        // Manual sign-in through Unity's Social API; the result sets FirstTimeLogin, which Update
        // reads from the next frame on.
        Social.localUser.Authenticate((bool success) =>
        {
            OnConnectionResponse(success); //This will check if we're connected or not.
        });
    }

    public void OnLeaderboardClick()
    {
        // Does nothing while the player is signed out.
        if (Social.localUser.authenticated)
        {
            GooglePlayGames.PlayGamesPlatform.Instance.ShowLeaderboardUI("LEADERBOARD_ID_PLACEHOLDER");
        }
    }

    public void ReportScore(int score)
    {
        Social.ReportScore(score, "LEADERBOARD_ID_PLACEHOLDER", (bool success) =>
        {
            Debug.Log("Reported score to leaderboard" + success);
        });
    }
}
