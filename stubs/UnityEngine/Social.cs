// Stand-in for Unity's Social API and the sign-in and leaderboard service behind it (Game Center by default).
// Not a real service: sign-in succeeds while the device is online and fails offline; reports made while
// signed in are kept (the last score of each board, the progress of each achievement) and logged.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    /// <summary>
    /// Declares only a few of the members of Unity's ISocialPlatform. Loading scores, achievements,
    /// users and friends are left out, and ILocalUser likewise carries no profile members.
    /// </summary>
    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void ReportScore(long score, string board, Action<bool> callback);
        void ShowAchievementsUI();
        void ShowLeaderboardUI();
    }

    public class SocialService : ISocialPlatform, ILocalUser
    {
        readonly string service;
        public readonly Dictionary<string, long> Scores = new Dictionary<string, long>();
        public readonly Dictionary<string, double> Progress = new Dictionary<string, double>();

        public SocialService(string service)
        {
            this.service = service;
        }

        public bool authenticated { get; private set; }

        public ILocalUser localUser
        {
            get { return this; }
        }

        /// <summary>
        /// Sign-in here finishes before this method returns and calls back at once, succeeding
        /// whenever the device reports any network reachability; in Unity, Game Center sign-in
        /// completes asynchronously.
        /// </summary>
        public void Authenticate(Action<bool> callback)
        {
            authenticated = Application.internetReachability != NetworkReachability.NotReachable;
            Debug.Log(service + " sign-in: " + (authenticated ? "signed in" : "failed"));
            callback(authenticated);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (authenticated)
            {
                Progress[achievementID] = progress;
                Debug.Log(service + " achievement " + achievementID + ": " + progress + "%");
            }
            callback(authenticated);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (authenticated)
            {
                Scores[board] = score;
                Debug.Log(service + " score " + score + " on " + board);
            }
            callback(authenticated);
        }

        public void ShowAchievementsUI()
        {
            Debug.Log(service + " achievements shown");
        }

        public void ShowLeaderboardUI()
        {
            Debug.Log(service + " leaderboard shown");
        }
    }
}

namespace UnityEngine
{
    public static class Social
    {
        public static ISocialPlatform Active { get; set; } = new SocialService("Game Center");

        public static ILocalUser localUser
        {
            get { return Active.localUser; }
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Active.ReportProgress(achievementID, progress, callback);
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Active.ReportScore(score, board, callback);
        }

        public static void ShowAchievementsUI()
        {
            Active.ShowAchievementsUI();
        }

        public static void ShowLeaderboardUI()
        {
            Active.ShowLeaderboardUI();
        }
    }
}
