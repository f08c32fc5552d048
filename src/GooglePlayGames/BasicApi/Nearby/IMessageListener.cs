namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Nearby message callbacks. When isReliableMessage is false, handlers must not assume delivery
    /// or order. A disconnect carries only the endpoint id, so any per-endpoint state is cleared by
    /// id.
    /// </summary>
    public interface IMessageListener {
        /// <summary>
	/// Called when new message has been received from remote endpoint.
	/// </summary>
        /// <param name="remoteEndpointId">
	/// Identifier of endpoint that has sent this message.
	/// </param>
        /// <param name="data">
	/// Payload of the message.
	/// </param>
        /// <param name="isReliableMessage">
	/// True if message has been delivered reliably,
	/// false otherwise. Reliable messages are guaranteed
	/// to be delivered and in order they were sent.
	/// </param>
        void OnMessageReceived(string remoteEndpointId, byte[] data,
                               bool isReliableMessage);
        /// <summary>
	/// Called when remote endpoint has been disconnected.
	/// </summary>
        /// <param name="remoteEndpointId">
	/// Identifier of endpoint that has been disconnected.
	/// </param>
        void OnRemoteEndpointDisconnected(string remoteEndpointId);
    }
}
