/*
 * A Result that also exposes the loaded player statistics through getPlayerStats.
 */
using UnityEngine;

namespace Com.Google.Android.Gms.Games.Stats
{
    public interface Stats_LoadPlayerStatsResult : global::Com.Google.Android.Gms.Common.Api.Result
    {
        global::Com.Google.Android.Gms.Games.Stats.PlayerStats getPlayerStats();
    }
}
