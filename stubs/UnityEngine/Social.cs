// Stand-in for Unity's Social API (sign-in and leaderboards), not the service: the local user signs in at once, reported
// scores are kept in memory (the best per leaderboard), and showing the leaderboard prints them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class LocalUser
    {
        public bool authenticated;
        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            Console.WriteLine("[Social] signed in");
            callback(true);
        }
    }

    public static class Social
    {
        static readonly Dictionary<string, long> best = new Dictionary<string, long>();
        public static LocalUser localUser = new LocalUser();

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            bool ok = localUser.authenticated;
            if (ok && (!best.ContainsKey(board) || score > best[board])) best[board] = score;
            Console.WriteLine("[Social] report " + score + " to " + board + (ok ? "" : " refused: not signed in"));
            callback(ok);
        }

        public static void ShowLeaderboardUI()
        {
            Console.WriteLine("[Social] leaderboard" + string.Concat(best.Select(b => " " + b.Key + " " + b.Value)));
        }

        internal static void Reset() { best.Clear(); localUser = new LocalUser(); }
    }
}
