namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Nearby discovery callbacks. Found and lost arrive separately, and a loss carries only the
    /// endpoint id.
    /// </summary>
    public interface IDiscoveryListener {
	/// <summary>
	/// Called when endpoint has been discovered. Connection can now be
	/// initiated via SendConnection method.
	/// discoveredEndpoint defines endpoint that has been discovered.
	/// </summary>
	void OnEndpointFound(EndpointDetails discoveredEndpoint);

	/// <summary>
	/// Called when previously discovered endpoint has been lost.
	///
	/// <param name="lostEndpointId">
	/// lostEndpointId defines id of endpoint that had been discovered and
	/// which is now lost.
	/// </param>
	/// </summary>
	void OnEndpointLost(string lostEndpointId);
}
}
