/*
 * Sets whether reads may use the cache or must go to the network.
 */
using GooglePlayGames.Native.PInvoke;

namespace GooglePlayGames.BasicApi
{
    public enum DataSource
    {
        ReadCacheOrNetwork,
        ReadNetworkOnly
    }
}
