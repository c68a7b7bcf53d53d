// Stands in for the Steamworks.NET wrapper of the Steam client: one local user, no friends, stats, achievements and leaderboards kept in memory.
using System;
using System.Collections.Generic;

namespace Steamworks {
    public enum EResult { k_EResultOK = 1, k_EResultFail = 2 }
    public enum EFriendFlags { k_EFriendFlagImmediate = 4 }
    public enum ELeaderboardUploadScoreMethod { k_ELeaderboardUploadScoreMethodForceUpdate = 2 }

    public struct CSteamID {
        public ulong m_SteamID;
        public CSteamID(ulong id) { m_SteamID = id; }
        public override string ToString() { return m_SteamID.ToString(); }
    }

    public struct SteamAPICall_t { public ulong m_SteamAPICall; }
    public struct SteamLeaderboard_t { public ulong m_SteamLeaderboard; }

    public struct UserStatsReceived_t { public EResult m_eResult; }

    public struct LeaderboardFindResult_t {
        public SteamLeaderboard_t m_hSteamLeaderboard;
        public byte m_bLeaderboardFound;
    }

    public static class SteamUser {
        /// <summary>From the setting STEAM_ID, default 1000.</summary>
        public static CSteamID GetSteamID() {
            return new CSteamID(ulong.TryParse(Environment.GetEnvironmentVariable("STEAM_ID"), out ulong id) ? id : 1000);
        }
    }

    public static class SteamFriends {
        /// <summary>From the setting STEAM_NAME, default "Player".</summary>
        public static string GetPersonaName() {
            string name = Environment.GetEnvironmentVariable("STEAM_NAME");
            return string.IsNullOrEmpty(name) ? "Player" : name;
        }
        public static int GetFriendCount(EFriendFlags flags) { return 0; }
        public static CSteamID GetFriendByIndex(int index, EFriendFlags flags) { throw new ArgumentOutOfRangeException(nameof(index), "no friends"); }
    }

    public static class SteamUserStats {
        static readonly Dictionary<string, int> stats = new Dictionary<string, int>();
        static readonly Dictionary<string, bool> achievements = new Dictionary<string, bool>();
        static readonly List<string> leaderboards = new List<string>();
        static readonly Dictionary<string, int> scores = new Dictionary<string, int>();

        public static bool SetStat(string name, int value) { stats[name] = value; return true; }
        public static bool GetStat(string name, out int value) { return stats.TryGetValue(name, out value); }
        public static bool SetAchievement(string name) { achievements[name] = true; return true; }
        public static bool GetAchievement(string name, out bool achieved) { return achievements.TryGetValue(name, out achieved); }
        public static bool StoreStats() { return true; }

        public static SteamAPICall_t RequestUserStats(CSteamID user) {
            return CallResults.Post(new UserStatsReceived_t { m_eResult = EResult.k_EResultOK });
        }

        /// <summary>Every board exists; its handle is its position in the order of first lookup, from 1.</summary>
        public static SteamAPICall_t FindLeaderboard(string name) {
            if (!leaderboards.Contains(name)) leaderboards.Add(name);
            SteamLeaderboard_t board = new SteamLeaderboard_t { m_SteamLeaderboard = (ulong)(leaderboards.IndexOf(name) + 1) };
            return CallResults.Post(new LeaderboardFindResult_t { m_hSteamLeaderboard = board, m_bLeaderboardFound = 1 });
        }

        /// <summary>Keeps the score. Nothing in the game reads the call's result.</summary>
        public static SteamAPICall_t UploadLeaderboardScore(SteamLeaderboard_t board, ELeaderboardUploadScoreMethod method, int score, int[] details, int detailCount) {
            string name = leaderboards[(int)board.m_SteamLeaderboard - 1];
            scores[name] = score;
            return new SteamAPICall_t();
        }

        /// <summary>For tests: the score last kept on the board of that name, or null.</summary>
        public static int? GetUploadedScore(string leaderboardName) {
            return scores.TryGetValue(leaderboardName, out int score) ? score : (int?)null;
        }
    }

    /// <summary>Results of the asynchronous calls, waiting for the CallResult that is Set to their handle.</summary>
    static class CallResults {
        static ulong last;
        static readonly Dictionary<ulong, object> pending = new Dictionary<ulong, object>();

        public static SteamAPICall_t Post(object result) {
            pending[++last] = result;
            return new SteamAPICall_t { m_SteamAPICall = last };
        }

        public static bool Take(SteamAPICall_t call, out object result) {
            return pending.Remove(call.m_SteamAPICall, out result);
        }
    }

    /// <summary>Delivers the result of a call at once when Set to the call's handle.</summary>
    public sealed class CallResult<T> {
        public delegate void APIDispatchDelegate(T result, bool ioFailure);
        readonly APIDispatchDelegate func;

        CallResult(APIDispatchDelegate func) { this.func = func; }
        public static CallResult<T> Create(APIDispatchDelegate func) { return new CallResult<T>(func); }

        public void Set(SteamAPICall_t call) {
            if (CallResults.Take(call, out object result) && result is T r) func(r, false);
        }
    }
}
