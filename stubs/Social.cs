// Stand-in for the Unity engine's social API and Google Play Games sign-in, which cannot run
// here: one local player signs in, and each leaderboard keeps that player's best score.
using System;
using System.Collections.Generic;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine
{
    // Goes to the platform that PlayGamesPlatform.Activate made active.
    public static class Social
    {
        internal static PlayGamesPlatform Active;

        public static ILocalUser localUser => Active;
        public static void ReportScore(long score, string board, Action<bool> callback) => callback(Active.ReportScore(score, board));
        public static void ShowLeaderboardUI() => Active.ShowLeaderboardUI();
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ILocalUser
    {
        public static readonly PlayGamesPlatform Instance = new PlayGamesPlatform();
        internal readonly Dictionary<string, long> best = new Dictionary<string, long>();

        public bool authenticated { get; internal set; }

        public static void Activate() => Social.Active = Instance;

        public void Authenticate(Action<bool> callback)
        {
            if (!authenticated) Console.WriteLine("signed in");
            authenticated = true;
            callback(true);
        }

        public void SignOut()
        {
            authenticated = false;
            Console.WriteLine("signed out");
        }

        // Answers whether someone is signed in; prints the board and score when it is a new best.
        internal bool ReportScore(long score, string board)
        {
            if (!authenticated) return false;
            if (!best.TryGetValue(board, out long old) || score > old)
            {
                best[board] = score;
                Console.WriteLine(board + " best " + score);
            }
            return true;
        }

        internal void ShowLeaderboardUI()
        {
            Console.WriteLine("leaderboards open: " + string.Join(", ", best.Select(b => b.Key + " " + b.Value)));
        }
    }
}
