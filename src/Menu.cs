/*
 * Main menu handlers: Start activates the Google Play Games platform and tries to sign in, Play
 * enables the first SoundManager audio source and loads the Soccer scene, Quit exits, and Score
 * shows the leaderboard, signing in first when needed.
 */
using System;
using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;

public class Menu : MonoBehaviour {

	// Use this for initialization
	void Start () {
        PlayGamesPlatform.Activate();
        Social.localUser.Authenticate((bool success) => {
        });
	}

	void Play () {
        SoundManager.instance.audio[0].GetComponent<AudioSource>().enabled = true;
        Application.LoadLevel("Soccer");
    }

	void Setting () {
  }

	void Quit () {
        Application.Quit();
	}

	void Facebook () {
  }

	void Score () {
    if (Social.localUser.authenticated)
        {
            ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI("LEADERBOARD_ID_PLACEHOLDER");
        }
        else
        {
            // Waits for the sign-in attempt to finish, then opens the leaderboard; the success
            // value is not read.
            Social.localUser.Authenticate((bool success) =>
            {
                ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI("LEADERBOARD_ID_PLACEHOLDER");
                return;
            });
        }


  }

}
