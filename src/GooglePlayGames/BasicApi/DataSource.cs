/*
 * Chooses where data is read from: cache or network, or the network only.
 */
namespace GooglePlayGames.BasicApi
{
    public enum DataSource {
        ReadCacheOrNetwork = 0,
        ReadNetworkOnly = 1,
    }

}
