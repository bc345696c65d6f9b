/*
 * Selects the public or social leaderboard collection, numbered from 1.
 */
namespace GooglePlayGames.BasicApi
{
    public enum LeaderboardCollection
    {
        Public = 1,
        Social = 2,
    }
}
