// Stand-in for the Play Games plug-in: a signed-in player and a leaderboard kept in memory; the other types are empty.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        static readonly PlayGamesPlatform instance = new PlayGamesPlatform();
        readonly Dictionary<string, long> best = new Dictionary<string, long>();

        public static PlayGamesPlatform Activate()
        {
            Social.Active = instance;
            return instance;
        }

        public ILocalUser localUser { get { return this; } }

        public void Authenticate(Action<bool> callback)
        {
            // Sign-in always succeeds at once in this stub; the real plug-in reports false when
            // sign-in fails.
            callback(true);
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (!best.TryGetValue(board, out long old) || score > old)
            {
                best[board] = score;
            }
            callback(true);
        }

        public void ShowLeaderboardUI()
        {
            // Prints each board's best score in this stub, where the real plug-in opens the
            // leaderboard screen.
            foreach (KeyValuePair<string, long> board in best)
            {
                Console.WriteLine("leaderboard " + board.Key + ": " + board.Value);
            }
        }
    }
}

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
    }

    public enum CommonStatusCodes
    {
    }

    public class PlayerStats
    {
    }

    public enum ResponseStatus
    {
    }
}

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEvent
    {
    }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Invitation
    {
    }

    public class TurnBasedMatch
    {
    }
}

namespace GooglePlayGames.BasicApi.Nearby
{
    public class EndpointDetails
    {
    }
}

namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration
    {
    }

    public class TokenClient
    {
    }
}
