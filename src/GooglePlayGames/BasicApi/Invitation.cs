/*
 * Delegate for a received invitation, with a flag saying whether to accept it automatically.
 */
namespace GooglePlayGames.BasicApi
{
    using GooglePlayGames.BasicApi.Multiplayer;

    public delegate void InvitationReceivedDelegate(Invitation invitation, bool shouldAutoAccept);
}
