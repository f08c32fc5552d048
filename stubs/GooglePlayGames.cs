// Stand-in for the Google Play Games plug-in. No Play Games account exists here: sign-in answers
// false, and scores and the leaderboard screen are printed. The empty types are those that the
// plug-in's files in src/ name and nothing calls.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        public ILocalUser localUser { get; } = new PlayGamesLocalUser();

        public static void Activate() { Social.Active = new PlayGamesPlatform(); }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            Console.WriteLine("PlayGames: ReportScore " + score + " to " + board);
            callback(false);
        }

        public void ShowLeaderboardUI() { Console.WriteLine("PlayGames: ShowLeaderboardUI"); }
    }

    public class PlayGamesLocalUser : ILocalUser
    {
        public void Authenticate(Action<bool> callback)
        {
            Console.WriteLine("PlayGames: Authenticate (no account here)");
            callback(false);
        }

        public class PlayerStats { }
    }

    public class TokenClient { }
}

namespace GooglePlayGames.Native.PInvoke { public class PlatformConfiguration { } }
namespace GooglePlayGames.BasicApi { public enum CommonStatusCodes { } }
namespace GooglePlayGames.BasicApi.Events { public enum ResponseStatus { } public interface IEvent { } }
namespace GooglePlayGames.BasicApi.Multiplayer { public class Invitation { } public class TurnBasedMatch { } }
namespace GooglePlayGames.BasicApi.Nearby { public struct EndpointDetails { } }
namespace Com.Google.Android.Gms.Common.Api { public class Status { } public class PendingResult<R> { } public class GoogleApiClient { } }
namespace Com.Google.Android.Gms.Games.Stats { public class PlayerStats { } public class Stats_LoadPlayerStatsResultObject { } }
