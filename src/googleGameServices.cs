public static class googleGameServices {

    /// <summary>
    /// The package name from the google console
    /// </summary>
    public const string package_name = "com.ValvaLio.fingers";

#if UNITY_ANDROID

    public const string leaderboard_best_score = "CgkIvf27mvsUEAIQBw";


	public const string achievement_sooo_slooow = "CgkIvf27mvsUEAIQCA";
	public const string achievement_ = "CgkIvf27mvsUEAIQAg";
	public const string achievement_pull_together = "CgkIvf27mvsUEAIQCQ";
	public const string achievement__ = "CgkIvf27mvsUEAIQBg";

#endif
}
