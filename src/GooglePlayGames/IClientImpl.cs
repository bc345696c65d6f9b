/*
 * Platform-specific operations: building a platform configuration from client settings, creating a
 * token client, and fetching player stats through a callback. It also sets popup gravity, using a
 * native API client pointer.
 */
using System;
using GooglePlayGames.BasicApi;
using GooglePlayGames.Native.PInvoke;

namespace GooglePlayGames
{
    internal interface IClientImpl
    {
        PlatformConfiguration CreatePlatformConfiguration(PlayGamesClientConfiguration clientConfig);

        TokenClient CreateTokenClient(bool reset);

        void GetPlayerStats(IntPtr apiClientPtr,
                            Action<CommonStatusCodes, PlayerStats> callback);

        void SetGravityForPopups (IntPtr apiClient, Gravity gravity);
    }
}
