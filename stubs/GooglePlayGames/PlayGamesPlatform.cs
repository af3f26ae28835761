// Stand-in for Google Play Games (GooglePlayGames.PlayGamesPlatform), a sign-in service that can't be had here.
// Not Google's code: Activate makes it Unity's Social platform; sign-in and reports work as the engine
// stand-in's Social service does (signed in while online), logged under the name "Play Games".
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : SocialService
    {
        public static bool DebugLogEnabled;

        public static PlayGamesPlatform Instance { get; private set; }

        PlayGamesPlatform() : base("Play Games")
        {
        }

        public static PlayGamesPlatform Activate()
        {
            if (Social.Active != Instance)
            {
                Instance = new PlayGamesPlatform();
                Social.Active = Instance;
                Debug.Log("Play Games activated as the Social platform");
            }
            return Instance;
        }
    }
}
