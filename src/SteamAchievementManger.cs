/*
 * Keeps local caches of Steam stats, achievements and leaderboard handles, and pushes changes to
 * Steam through SteamUserStats. OnEnable creates the CallResult objects.
 * updateStatsAndLeadboardData then requests the user's stats and looks up four leaderboards, and
 * their callbacks refresh the caches and record the leaderboard handles. Writes only accept keys
 * seeded in the constructor and call StoreStats when the Steam setter returns true. Each public
 * method checks SteamManager.Initialized and swallows any exception, so a failure leaves no trace
 * beyond an unchanged cache.
 */
using UnityEngine;
using System.Collections.Generic;
using Steamworks;

public class SteamAchievementManger : MonoBehaviour
{
    //stats
    public const string STAT_KEY_PLAYER_LEVEL = "PLAYER_LEVEL";
    public const string STAT_KEY_REPLAYS_WATCHED = "REPLAYS_WATCHED";
    public const string STAT_KEY_SOLO_WINS = "SOLO_WINS";
    public const string STAT_KEY_ONLINE_WINS = "ONLINE_WINS";
    public const string STAT_KEY_GOALS_SCORED = "GOALS_SCORED";
    public const string STAT_KEY_GAMES_WON = "GAMES_WON";


    //achievements
    public const string ACH_FORMATION_CHANGE = "STRATEGIST";
    public const string ACH_MAX_A_PLAYERS_STATS = "SUPERSTAR";
    public const string ACH_MAX_KEEPER = "SUPERKEEPER";
    public const string ACH_CHANGE_ALL_PLAYER_NAMES = "MAKE_THEM_YOURS";
    public const string ACH_PENALITIES_WIN = "PRESSURE_IS_NOTHING";

    //leaderboards
    public const string LEADER_BOARD_GAMES_WON = "GAMES_WON";
    public const string LEADER_BOARD_GOALS_SCORED = "GOALS_SCORED";
    public const string LEADER_BOARD_ONLINE_GAMES_WON = "ONLINE_GAMES_WON";
    public const string LEADER_BOARD_TOTAL_POINTS = "TOTAL_POINTS";

    /// <summary>
    /// Each CallResult ties one asynchronous Steam request to its handler; all are null until
    /// OnEnable runs with Steam initialized.
    /// </summary>
    private CallResult<UserStatsReceived_t> m_usersStatsRecieved;
    private CallResult<LeaderboardFindResult_t> m_leaderBoardReceivedGamesWon;
    private CallResult<LeaderboardFindResult_t> m_leaderBoardReceivedOnlineGamesWon;
    private CallResult<LeaderboardFindResult_t> m_leaderBoardReceivedGoalsScored;
    private CallResult<LeaderboardFindResult_t> m_leaderBoardReceivedTotalPoints;

    /// <summary>
    /// Only keys present here are accepted by incStatBy and setStat; other keys are ignored.
    /// </summary>
    private Dictionary<string, int> statMap = new Dictionary<string, int>();
    private Dictionary<string, bool> achMap = new Dictionary<string, bool>();
    /// <summary>
    /// Filled only by the leaderboard-find callbacks, so it is empty until they arrive and
    /// setLeaderBoardPoints uploads nothing before then.
    /// </summary>
    private Dictionary<string, SteamLeaderboard_t> leaderBoardDictionary = new Dictionary<string, SteamLeaderboard_t>();

    /// <summary>
    /// Seeds every known stat at 0 and every achievement at false, which fixes the set of keys the
    /// write methods accept.
    /// </summary>
    public SteamAchievementManger() {
        statMap.Add(SteamAchievementManger.STAT_KEY_GAMES_WON, 0);
        statMap.Add(STAT_KEY_GOALS_SCORED, 0);
        statMap.Add(STAT_KEY_ONLINE_WINS, 0);
        statMap.Add(STAT_KEY_PLAYER_LEVEL, 0);
        statMap.Add(STAT_KEY_REPLAYS_WATCHED, 0);
        statMap.Add(STAT_KEY_SOLO_WINS, 0);

        achMap.Add(ACH_FORMATION_CHANGE, false);
        achMap.Add(ACH_MAX_A_PLAYERS_STATS, false);
        achMap.Add(ACH_MAX_KEEPER, false);
        achMap.Add(ACH_CHANGE_ALL_PLAYER_NAMES, false);
        achMap.Add(ACH_PENALITIES_WIN, false);

    }

    /// <summary>
    /// Unknown keys are ignored. Once a key is cached as true, later calls make no Steam call at
    /// all. The cache is marked before SetAchievement, so it reads true even if that call returns
    /// false.
    /// </summary>
    public void achieveAchievement(string achKey) {
        try
        {
            if (SteamManager.Initialized)
            {
                if (achMap.ContainsKey(achKey))
                {
                    if (achMap[achKey] == false)
                    {
                        achMap[achKey] = true;
                        if (SteamUserStats.SetAchievement(achKey))
                        {
                            SteamUserStats.StoreStats();
                        }
                    }
                }
            }
        }
        catch {
        }
    }

    /// <summary>
    /// Same as incStatBy with an amount of 1.
    /// </summary>
    public void incStat(string statKey) {
        try
        {
            incStatBy(statKey, 1);
        }
        catch { 
        }
    }


    public void incStatBy(string statKey, int amount)
    {
        try
        {
            if (SteamManager.Initialized)
            {
                if (statMap.ContainsKey(statKey))
                {
                    // Player level never goes past 6: an increment that would take it past 6 is
                    // dropped, as setStat drops such a value.
                    if (statKey == STAT_KEY_PLAYER_LEVEL && statMap[statKey] + amount > 6)
                    {
                        return;
                    }
                    // The cache is updated before the Steam call, so it holds the new total even
                    // if SetStat returns false.
                    statMap[statKey] = statMap[statKey] + amount;
                    if (SteamUserStats.SetStat(statKey, statMap[statKey]))
                    {
                        SteamUserStats.StoreStats();
                    }
                }
            }
        }
        catch {
        }
    }
    /// <summary>
    /// For the player level, the value must lie between the cached level and 6: with the level at
    /// 3, 2 and 7 are dropped and 5 is stored. Other stats take any value, lower ones included.
    /// </summary>
    public void setStat(string statKey, int value)
    {
        try
        {
            if (SteamManager.Initialized)
            {
                if (statMap.ContainsKey(statKey))
                {
                    if (statKey == STAT_KEY_PLAYER_LEVEL)
                    {
                        if (value > 6 || value < statMap[statKey])
                        {
                            return;
                        }
                    }
                    statMap[statKey] = value;
                    if (SteamUserStats.SetStat(statKey, statMap[statKey]))
                    {
                        SteamUserStats.StoreStats();
                    }
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// If statKey is a tracked stat, its cached value replaces value, so value counts only for
    /// untracked keys. For example, with GAMES_WON cached at 12 and value 20, 12 is uploaded.
    /// ForceUpdate overwrites the board entry even when the new score is lower.
    /// </summary>
    public void setLeaderBoardPoints(string leaderBoardKey, string statKey, int value)
    {
        try
        {
            if (SteamManager.Initialized)
            {
                int newScore = value;
                if (statMap.ContainsKey(statKey))
                {
                    newScore = statMap[statKey];
                }
                if (leaderBoardDictionary.ContainsKey(leaderBoardKey))
                {
                    SteamUserStats.UploadLeaderboardScore(leaderBoardDictionary[leaderBoardKey], ELeaderboardUploadScoreMethod.k_ELeaderboardUploadScoreMethodForceUpdate, newScore, new int[0], 0);
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Needs OnEnable to have created the CallResult fields; otherwise the first Set call throws on
    /// null and the catch ends the method silently. Results arrive later through the callbacks, not
    /// on return.
    /// </summary>
    public void updateStatsAndLeadboardData()
    {
        try
        {
            if (SteamManager.Initialized)
            {
                SteamAPICall_t handle = SteamUserStats.RequestUserStats(SteamUser.GetSteamID());
                m_usersStatsRecieved.Set(handle);

                SteamAPICall_t handle2 = SteamUserStats.FindLeaderboard(LEADER_BOARD_GAMES_WON);
                m_leaderBoardReceivedGamesWon.Set(handle2);

                SteamAPICall_t handle3 = SteamUserStats.FindLeaderboard(SteamAchievementManger.LEADER_BOARD_ONLINE_GAMES_WON);
                m_leaderBoardReceivedOnlineGamesWon.Set(handle3);

                SteamAPICall_t handle4 = SteamUserStats.FindLeaderboard(LEADER_BOARD_GOALS_SCORED);
                m_leaderBoardReceivedGoalsScored.Set(handle4);

                SteamAPICall_t handle5 = SteamUserStats.FindLeaderboard(SteamAchievementManger.LEADER_BOARD_TOTAL_POINTS);
                m_leaderBoardReceivedTotalPoints.Set(handle5);
            }
        }
        catch {
        }
    }




    /// <summary>
    /// The CallResults are created only if Steam is already initialized when the component is
    /// enabled; otherwise they stay null.
    /// </summary>
    private void OnEnable() {
        try {
            if (SteamManager.Initialized)
            {
                m_usersStatsRecieved = CallResult<UserStatsReceived_t>.Create(OnUserStatsRecieved);
                m_leaderBoardReceivedGamesWon = CallResult<LeaderboardFindResult_t>.Create(OnLeaderBoardReceivedGamesWon);
                m_leaderBoardReceivedOnlineGamesWon = CallResult<LeaderboardFindResult_t>.Create(OnLeaderBoardReceivedOnlineGamesWon);
                m_leaderBoardReceivedGoalsScored = CallResult<LeaderboardFindResult_t>.Create(OnLeaderBoardReceivedGoalsScored);
                m_leaderBoardReceivedTotalPoints = CallResult<LeaderboardFindResult_t>.Create(OnLeaderBoardReceivedTotalPoints);
            }
        }
        catch {
        }
    }


    /// <summary>
    /// Only an explicit k_EResultFail stops the refresh; otherwise every seeded stat and
    /// achievement is re-read from Steam into the caches.
    /// </summary>
    private void OnUserStatsRecieved(UserStatsReceived_t pCallback, bool bIOFailure) {
        try
        {
            if (pCallback.m_eResult == EResult.k_EResultFail)
            {
                return;
            }

            updateStatInMap(SteamAchievementManger.STAT_KEY_GAMES_WON);
            updateStatInMap(STAT_KEY_GOALS_SCORED);
            updateStatInMap(STAT_KEY_ONLINE_WINS);
            updateStatInMap(STAT_KEY_PLAYER_LEVEL);
            updateStatInMap(STAT_KEY_REPLAYS_WATCHED);
            updateStatInMap(STAT_KEY_SOLO_WINS);

            updateAchInMap(ACH_PENALITIES_WIN);
            updateAchInMap(ACH_FORMATION_CHANGE);
            updateAchInMap(ACH_MAX_A_PLAYERS_STATS);
            updateAchInMap(ACH_MAX_KEEPER);
            updateAchInMap(ACH_CHANGE_ALL_PLAYER_NAMES);

        }
        catch
        {
        }
    }


    /// <summary>
    /// A found leaderboard's handle is stored under its key, replacing any earlier one. If not
    /// found, the dictionary is left as it was.
    /// </summary>
    private void OnLeaderBoardReceivedGamesWon(LeaderboardFindResult_t pCallback, bool bIOFailure)
    {
        try
        {
            if (pCallback.m_bLeaderboardFound == 0)
            {
                return;
            }

            leaderBoardDictionary[SteamAchievementManger.LEADER_BOARD_GAMES_WON] = pCallback.m_hSteamLeaderboard;
        }
        catch
        {
        }
    }


    /// <summary>
    /// Same handling as the games-won lookup, for the online games-won board.
    /// </summary>
    private void OnLeaderBoardReceivedOnlineGamesWon(LeaderboardFindResult_t pCallback, bool bIOFailure)
    {
        try
        {
            if (pCallback.m_bLeaderboardFound == 0)
            {
                return;
            }

            leaderBoardDictionary[SteamAchievementManger.LEADER_BOARD_ONLINE_GAMES_WON] = pCallback.m_hSteamLeaderboard;
        }
        catch
        {
        }
    }

    /// <summary>
    /// Same handling as the games-won lookup, for the goals-scored board.
    /// </summary>
    private void OnLeaderBoardReceivedGoalsScored(LeaderboardFindResult_t pCallback, bool bIOFailure)
    {
        try
        {
            if (pCallback.m_bLeaderboardFound == 0)
            {
                return;
            }

            leaderBoardDictionary[SteamAchievementManger.LEADER_BOARD_GOALS_SCORED] = pCallback.m_hSteamLeaderboard;
        }
        catch
        {
        }
    }

    /// <summary>
    /// Same handling as the games-won lookup, for the total-points board.
    /// </summary>
    private void OnLeaderBoardReceivedTotalPoints(LeaderboardFindResult_t pCallback, bool bIOFailure)
    {
        try
        {
            if (pCallback.m_bLeaderboardFound == 0)
            {
                return;
            }

            leaderBoardDictionary[SteamAchievementManger.LEADER_BOARD_TOTAL_POINTS] = pCallback.m_hSteamLeaderboard;
        }
        catch
        {
        }
    }

    private void updateStatInMap(string key) {
        try
        {
            if (SteamManager.Initialized)
            {
                // Reading the map throws for an unseeded key, which the catch swallows so that key
                // is skipped; for an out parameter the value read here is replaced by GetStat.
                int stat = statMap[key];
                SteamUserStats.GetStat(key, out stat);
                statMap[key] = stat;
            }
        }
        catch {
        }
    }

    private void updateAchInMap(string key)
    {
        try
        {
            if (SteamManager.Initialized)
            {
                // As with stats, an unseeded key throws here and is skipped; GetAchievement's out
                // parameter replaces the value read.
                bool ach = achMap[key];
                SteamUserStats.GetAchievement(key, out ach);
                achMap[key] = ach;
            }
        }
        catch {
        }
    }

}
