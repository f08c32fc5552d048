/// <summary>
/// Holds string constants that identify achievements and leaderboards for play-services calls,
/// including a best-score leaderboard and a leaderboard for the most UFOs in one session.
/// </summary>
public static class GooglePlayGamesFingers {

    public const string achievement__ = "CgkIvf27mvsUEAIQBQ";
    public const string leaderboard_best_score = "CgkIvf27mvsUEAIQBw";
    public const string leaderboard_maximum_ufos_in_session = "CgkIvf27mvsUEAIQCg";
    public const string achievement_____1 = "CgkIvf27mvsUEAIQBg";
    public const string achievement___ = "CgkIvf27mvsUEAIQAg";
}
