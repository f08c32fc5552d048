// Stand-in for Unity's Social API (UnityEngine.Social and UnityEngine.SocialPlatforms): calls go to
// the platform that is active, which PlayGamesPlatform.Activate sets. Unity's own local platform
// is not stood in: before Activate the calls do nothing.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportScore(long score, string board, Action<bool> callback);
        void ShowLeaderboardUI();
    }
}

namespace UnityEngine
{
    public static class Social
    {
        public static ISocialPlatform Active;

        public static ILocalUser localUser => Active?.localUser;

        public static void ReportScore(long score, string board, Action<bool> callback) { Active?.ReportScore(score, board, callback); }

        public static void ShowLeaderboardUI() { Active?.ShowLeaderboardUI(); }
    }
}
