/*
 * Where a leaderboard listing starts: at the top scores or around the player.
 */
namespace GooglePlayGames.BasicApi
{
    public enum LeaderboardStart {
        TopScores = 1, PlayerCentered = 2,
    }

}
