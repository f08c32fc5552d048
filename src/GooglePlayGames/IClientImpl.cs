/*
 * Platform hooks that build the platform configuration and a token client, which can be reset, and
 * fetch player stats for a native API client pointer through a callback.
 */
using System;
namespace GooglePlayGames
{
	internal interface IClientImpl
	{ 
		Native.PInvoke.PlatformConfiguration CreatePlatformConfiguration();
		TokenClient CreateTokenClient (bool reset);
		void GetPlayerStats(System.IntPtr apiClient,System.Action<GooglePlayGames.BasicApi.CommonStatusCodes,PlayGamesLocalUser.PlayerStats> callback);
	}
}
