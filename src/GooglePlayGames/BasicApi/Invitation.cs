/*
 * A delegate that receives an invitation and whether it should be accepted automatically.
 */
using GooglePlayGames.BasicApi.Multiplayer;

namespace GooglePlayGames.BasicApi
{
    public delegate void InvitationReceivedDelegate(Invitation invitation, bool shouldAutoAccept);
}
