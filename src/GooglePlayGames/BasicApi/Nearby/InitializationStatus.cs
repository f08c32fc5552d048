namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Success is 0, the enum default, so an unassigned status reads as Success rather than as a
    /// failure.
    /// </summary>
    public enum InitializationStatus {
	/// <summary>
	/// Nearby connection successfully initialized.
	/// </summary>
	Success = 0,
	/// <summary>
	/// Application version has been updated on Google Play, but Nearby
	/// connections haven't been initialized with this new version.
	/// </summary>
	VersionUpdateRequired = 1,
	/// <summary>
	/// Internal error. Contact Google Play games services developer if
	/// problem persists.
	/// </summary>
	InternalError = 2,
    }
}
