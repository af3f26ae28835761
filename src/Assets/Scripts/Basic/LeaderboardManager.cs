/*
 * Wraps Unity's Social API for Game Center. One call signs the local user in. The others report
 * achievement progress, report a score or open the leaderboard UI, and each does so only once that
 * user is authenticated. Each callback's result is written to the log.
 */
using UnityEngine;

public class LeaderboardManager
{
    public static void AuthenticateToGameCenter()
    {
        Social.localUser.Authenticate((bool success) =>
        {
            if (success)
            {
                Debug.Log("Game Center: authenticated");
            }
            else
            {
                Debug.Log("Game Center: authentication failed");
            }
        });
    }

    public static void ReportProgress(string achievementId, double progress)
    {
        // Reports made before sign-in succeeds are dropped, not queued, so
        // AuthenticateToGameCenter must have succeeded first.
        if (Social.localUser.authenticated)
        {
            Social.ReportProgress(achievementId, progress, (bool success) =>
            {
                Debug.Log("Game Center: achievement " + achievementId + (success ? " reported" : " not reported"));
            });
        }
    }

    public static void ReportScore(long score, string leaderboardId)
    {
        if (Social.localUser.authenticated)
        {
            Social.ReportScore(score, leaderboardId, (bool success) =>
            {
                Debug.Log("Game Center: score " + score + (success ? " reported" : " not reported"));
            });
        }
    }

    public static void ShowLeaderboard()
    {
        if (Social.localUser.authenticated)
        {
            Social.ShowLeaderboardUI();
        }
    }
}
