/*
 * Selects the leaderboard collection, public or social, with values numbered from 1.
 */
namespace GooglePlayGames.BasicApi
{
    public enum LeaderboardCollection {
        Public = 1,
        Social = 2,
    }

}
