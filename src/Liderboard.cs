/*
 * Signs in to Google Play Games and reports the stored high score to a leaderboard, optionally
 * opening the leaderboard UI. The results of every callback are ignored.
 */
using System.Collections; using System.Collections.Generic;using
UnityEngine;using GooglePlayGames;using UnityEngine.SocialPlatforms;
public class Liderboard : MonoBehaviour{private static bool created = false;void Awake(){if (!created){
// The static flag keeps only the first instance alive across scene loads. Activation and sign-in
// run on every Awake.
DontDestroyOnLoad(this.gameObject);created = true;}PlayGamesPlatform.Activate();Social.localUser
.Authenticate((bool success) =>{;});}public void Lidertablogoster()
{Social.ReportScore(PlayerPrefs.GetInt("Highscore", 0),
GPGSIds.leaderboard_flippy_ballz, (bool success) =>{;});Social.ShowLeaderboardUI();} public void Liderskorgonder()          {Social.ReportScore(PlayerPrefs.GetInt(
"Highscore", 0), GPGSIds.leaderboard_flippy_ballz,(bool success) =>  {   ; });            }}
