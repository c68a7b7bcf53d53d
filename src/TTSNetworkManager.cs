/*
 * Queues JSON messages for a game server and sends at most one per frame, opening a fresh TCP
 * connection before each send. Any newline-delimited replies are read at the start of each Update
 * and dispatched by their "ty" field in processMessage. The builder methods add fields and hand
 * the object to SendMessageToServer, which fills in default fields, remembers it for resends and
 * appends it to outgoingMessages. Every incoming reply empties that queue and resets the polling
 * speeds before its handler updates client, menu and game-processor state, and a handler may queue
 * a follow-up such as pendingPoll or a resend. When the queue is idle and live polling is allowed,
 * Update queues a "PALG" poll, throttled by lastMessageSent and haveRecievedLivePollResponse.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Net.Sockets;

public class TTSNetworkManager : MonoBehaviour {

/// <summary>
/// Shared hub through which every handler reaches the game processor, menus, translator, music and
/// stats managers and the client's profile fields.
/// </summary>
public EvvarexClient evvarexClient;
/// <summary>
/// Limit for errorMsgsRec in processMessage: the first two consecutive "ERROR" replies resend
/// messageJustSent, and the third shows the server error popup. Any reply of another type resets
/// the count to zero.
/// </summary>
public const int MAX_SEQUENTIAL_ERRORS = 3;
/// <summary>
/// FIFO queue that Update drains from the head, one message per frame. processMessage clears it on
/// every incoming reply, so anything still queued when a reply arrives is dropped.
/// </summary>
public List<JSONObject> outgoingMessages = new List<JSONObject>();
/// <summary>
/// Replaced on every connectToServer call. It shares the NetworkStream with streamFromServer.
/// </summary>
public System.IO.StreamWriter streamToServer; 
System.IO.StreamReader streamFromServer;
/// <summary>
/// Null until the first send. Update checks it for null before reading, so nothing is read before a
/// connection exists.
/// </summary>
NetworkStream ns;
System.Net.Sockets.TcpClient tc;
public JSONObject latestPollSent;
/// <summary>
/// Holds the most recent "SGQ" reply, stored just before evvarexClient.handleGameWasQuitByOpponent
/// runs.
/// </summary>
public JSONObject recentQuitMessage;
/// <summary>
/// Set by a "PRNR" reply. While set, Update holds the queue until 1 second after lastMessageSent.
/// Any incoming reply clears it again.
/// </summary>
public bool slowerPolling = false;
/// <summary>
/// Set by a "POGNR" reply. While set, Update holds the queue until 1.25 seconds after
/// lastMessageSent. Any incoming reply clears it again.
/// </summary>
public bool reallySlowPolling = false;
/// <summary>
/// Minimum seconds between the last send (or the last PALG enqueue) and the next automatic "PALG"
/// poll.
/// </summary>
float POLL_LIVE_GAMES_AND_RESUMABLE_LIST_DELAY = 4f;
/// <summary>
/// While true, Update queues no automatic "PALG". Sending any other message type sets it, and most
/// replies clear it (see the end of processMessage), as does the server error popup.
/// </summary>
public bool dontPollForLiveChallenges = true;
/// <summary>
/// A "PTDR" poll built by SendRenderingResultsMessageToServer. The same object is queued again each
/// time an "SRRR", "SRATD", "SRGDC" or "NSCRTD" reply arrives.
/// </summary>
public JSONObject pendingPoll;
/// <summary>
/// Queued again, as it stands, whenever an "NSRAI" reply arrives.
/// </summary>
public JSONObject pendingAiMessage;


/// <summary>
/// Closes any previous TcpClient, then connects synchronously to EvvarexClient.activeIp on port
/// 12358. The writer and reader are built on the same NetworkStream. A failed connect throws, and
/// Update's catch turns that into the connection error page.
/// </summary>
public void connectToServer(bool forceConnection){
		// Closing the old client means later reads come only from the connection opened for the
		// most recent send.
		if (tc != null) {
			tc.Close();
			ns = null;
		}
		tc = new System.Net.Sockets.TcpClient(EvvarexClient.activeIp, 12358);
		ns = tc.GetStream();
		streamToServer = new System.IO.StreamWriter(ns);
		streamFromServer = new System.IO.StreamReader(ns);
}
	
/// <summary>
/// Queues a "CNT" message carrying the notification token in "t".
/// </summary>
public void sendNotificationTokenToServer(string token){
		JSONObject messObj = new JSONObject();
		messObj.AddField ("ty", "CNT");
		messObj.AddField ("t", token);
		SendMessageToServerAndReadyRecieve(messObj);
}

/// <summary>
/// Builds the "CRS" report of a rendered turn. It carries the intercept data, the goal flag and,
/// under "crd"."ppo", an {i, c, r} entry for every player in allPlayersMap. Solo or home clients
/// also report ball possession and position, and turn 0 adds the field state. The matching "PTDR"
/// poll is only stored in pendingPoll here, and is queued later when one of the server's
/// acknowledgement replies arrives.
/// </summary>
public void SendRenderingResultsMessageToServer(int humanPlayerId, int turnNumber, int gameId, int interceptingPlayerId, int interceptingPlayerCol, int interceptingPlayerRow, bool goalRendered, bool justResetWatchingToTurn) {

		JSONObject message = new JSONObject ();
        message.AddField("ty", "CRS");
        message.AddField("gi", gameId);
        message.AddField("tn", turnNumber);
        message.AddField("ipid", interceptingPlayerId);
        message.AddField("ipc", interceptingPlayerCol);
        message.AddField("ipr", interceptingPlayerRow);
        message.AddField("gr", goalRendered);
        message.AddField ("justResetWatchingToTurn", justResetWatchingToTurn);

        JSONObject playerPositionsOutcome = new JSONObject ();
        // Entries follow the dictionary's enumeration order. Each one records the player's backend
        // id and its current column and row.
        foreach (GameObject playerObj in evvarexClient.gameProcessor.allPlayersMap.Values) {
            PlayerControl playerControl = playerObj.GetComponent<PlayerControl>();
            JSONObject playerIdColRow = new JSONObject();
            playerIdColRow.AddField("i", playerControl.id); //player backend id
            playerIdColRow.AddField("c", playerControl.currentCol);
            playerIdColRow.AddField("r", playerControl.currentRow);
            playerPositionsOutcome.Add(playerIdColRow);
        }
        JSONObject gameRenderData = new JSONObject();
        gameRenderData.AddField ("ppo", playerPositionsOutcome);

        message.AddField ("crd", gameRenderData);

        // Only a solo game or the home side of an online game sends "cp" and the ball fields, so
        // an online away client reports player positions only.
        if (evvarexClient.gameProcessor.soloGame || evvarexClient.gameProcessor.isHomePlayer) {
            message.AddField("cp", true);
            // "acpp" is the possessing player's id, or -1 when nobody holds the ball.
            if (evvarexClient.gameProcessor.soccerBallControl.possessingPlayer != null) {
                message.AddField("acpp", evvarexClient.gameProcessor.soccerBallControl.possessingPlayer.id); // actual client id
            } else {
                message.AddField("acpp", -1);
            }
            message.AddField("acbc", evvarexClient.gameProcessor.soccerBallControl.currentCol);
            message.AddField("acbr", evvarexClient.gameProcessor.soccerBallControl.currentRow);
        }

        // Only the first turn's report carries the full field state, which
        // addFieldStateDataToMessage appends to the same message.
        if (turnNumber == 0) {
            evvarexClient.gameProcessor.addFieldStateDataToMessage(message);
        }

        // A new object replaces the previous pendingPoll on every rendering report, so later polls
        // always ask about this game id and turn number.
        pendingPoll = new JSONObject ();
        pendingPoll.AddField ("ty", "PTDR");
        pendingPoll.AddField ("gi", gameId);
        pendingPoll.AddField ("tn", turnNumber);
        pendingPoll.AddField ("sg", evvarexClient.gameProcessor.soloGame);
        pendingPoll.AddField ("gr", goalRendered);
        pendingPoll.AddField ("ic", evvarexClient.gameProcessor.initialChallenge);


        SendMessageToServerAndReadyRecieve(message);
    
	}

/// <summary>
/// Queues a "CGP" acknowledgement for a goal. The "SPGD" handler calls it with the game processor's
/// current turn number and game id.
/// </summary>
public void SendGoalProcessedMessageToServer(int turnNumber, int gameId) {

		JSONObject message = new JSONObject ();
        message.AddField("ty", "CGP");
        message.AddField("gi", gameId);
        message.AddField("tn", turnNumber);
        message.AddField("sg", evvarexClient.gameProcessor.soloGame);

        SendMessageToServer(message);
    
	}

/// <summary>
/// Queues a "CRRG" request with no extra fields. SendMessageToServer adds the defaults.
/// </summary>
public void requestResumableGames() {
    JSONObject messObj = new JSONObject ();
    messObj.AddField ("ty", "CRRG");
    SendMessageToServerAndReadyRecieve(messObj);
}

/// <summary>
/// Queues a "CRGR" request with no extra fields. SendMessageToServer adds the defaults.
/// </summary>
public void reqestRewatchableGames() {
    JSONObject messObj = new JSONObject ();
    messObj.AddField ("ty", "CRGR");
    SendMessageToServerAndReadyRecieve(messObj);
}

/// <summary>
/// Runs once per frame in three phases: read and dispatch all pending replies, send at most one
/// queued message, then possibly queue a "PALG" poll. Handlers run before the send, so a follow-up
/// queued by a reply can go out in the same frame.
/// </summary>
void Update() {
    //process incoming messages here first
    bool noMoreMessagesFromServer = false;
    // The flag turns true when there is nothing left to read, which ends the loop. ReadLine
    // blocks until a full line arrives, so a message split across packets can stall the frame
    // once DataAvailable is true.
    while(!noMoreMessagesFromServer){
        if(ns == null || !ns.DataAvailable) {
            noMoreMessagesFromServer = true;
        } else {
            // Each line is one complete JSON message. processMessage parses and handles it before
            // the next line is read.
            string message = streamFromServer.ReadLine();
            processMessage(message);  
        }
    }
    
    // The empty branch is the "hold" case: nothing is queued, or a slow-polling flag is set and
    // too little time has passed. Example: with slowerPolling and lastMessageSent = 10.0, at time
    // 10.6 the check 11.0 > 10.6 holds the queue; at 11.1 the message is sent.
    if(outgoingMessages.Count == 0 || 
        (outgoingMessages.Count > 0 && slowerPolling && lastMessageSent + 1f > Time.realtimeSinceStartup) ||
        (outgoingMessages.Count > 0 && reallySlowPolling && lastMessageSent + 1.25f > Time.realtimeSinceStartup)) {
    }
    else if(outgoingMessages.Count > 0){
        //drop queued "online ready" polls when other messages are waiting
        if (outgoingMessages.Count > 1) {
            // Removal is done after the scan so the list is not modified while it is indexed.
            // Every "PALG" is dropped, including one at the head, so the next message sent is of
            // another type.
            var messagesOfType = new List<JSONObject>();
            for (int index = 0; index < outgoingMessages.Count; index++) {
                JSONObject msg = outgoingMessages[index];
                string msgType = msg.GetField("ty").str;
                if (msgType == "PALG") {
                    messagesOfType.Add (msg);
                }
            }
            foreach (JSONObject m in messagesOfType) {
                outgoingMessages.Remove(m);
            }
        }

		// The message leaves the queue before the send is attempted, so a send that throws is not
		// retried.
		JSONObject message = outgoingMessages[0];
        outgoingMessages.Remove(message);

        try {
            // A non-PALG send blocks automatic PALG polling until a reply clears
            // dontPollForLiveChallenges. A PALG send instead waits for a poll answer ("SLAGP" or
            // "SRGIL") before another PALG can be queued.
            string ty = message.GetField ("ty").str;
            if (ty != "PALG") {
                dontPollForLiveChallenges = true;
            } else {
                haveRecievedLivePollResponse = false;
            }

            // A new connection is made for every message, and its replies are read by the loop
            // above in later frames.
            connectToServer(false);

		    streamToServer.WriteLine(message.ToString());
		    streamToServer.Flush();

            // Drives both the slow-polling holds above and the PALG delay below.
            lastMessageSent = Time.realtimeSinceStartup;

        }catch(System.Exception e){
            evvarexClient.ttsLog (e.StackTrace);
            evvarexClient.preGameMenu.shiftToMenuForState(16);
            evvarexClient.preGameMenu.errorPageShowError(evvarexClient.textTranslator.getTextForKey("TK_ERROR_SERVER_CONNECTION"), true);
        } finally {
        }
	}

        // All four gates must be open for a PALG: a poll answer received, polling not blocked,
        // challenges accepted, and at least POLL_LIVE_GAMES_AND_RESUMABLE_LIST_DELAY seconds since
        // lastMessageSent. Example: last send at 20.0 with the 4-second delay returns at 23.9
        // (24.0 > 23.9) and proceeds at 24.0.
        if (!haveRecievedLivePollResponse || dontPollForLiveChallenges || !evvarexClient.canRecieveChallenges ||
        (evvarexClient.canRecieveChallenges && lastMessageSent + POLL_LIVE_GAMES_AND_RESUMABLE_LIST_DELAY > Time.realtimeSinceStartup)) {
            //dont spam the server with "are you live" at the same moment this client has sent a message
            return;
        }
        // A PALG is queued only into an empty queue, so it never waits behind other messages.
        if(outgoingMessages.Count == 0) {
            // This poll gets "h" and "pl" here and goes straight onto the queue. Unlike
            // SendMessageToServer, it gets no "sva" and does not become messageJustSent.
            JSONObject messObj = new JSONObject ();
            messObj.AddField ("ty", "PALG");
            if (!messObj.HasField("h")) {
                messObj.AddField("h", evvarexClient.myHumanId);
            }
            if (!messObj.HasField("pl")) {
                messObj.AddField("pl", 1);
            }
            // Clearing the flag here keeps a second PALG from being queued before this one has
            // been answered.
            haveRecievedLivePollResponse = false;
            outgoingMessages.Add(messObj);
            lastMessageSent = Time.realtimeSinceStartup; // will be updated above if it's actually sent
        }
    }

/// <summary>
/// Stores a "PROGR" poll in onlineGamePollMessage, with "fi" only when a friend id other than -1 is
/// given. The "POGNR" and "PMB" handlers resend that stored object, and create one with no friend
/// id if none exists yet.
/// </summary>
public void createPollForOnlineGameReady(int challengeFriend = -1) {
    onlineGamePollMessage = new JSONObject ();
    if (challengeFriend != -1) {
        onlineGamePollMessage.AddField ("fi", challengeFriend);
    }
    onlineGamePollMessage.AddField ("ty", "PROGR");
}

/// <summary>
/// Queues a "CGPGD" request for one finished game's post-game data.
/// </summary>
public void requestPostGameDataForCompletedResumableGame(int gameId) {
    JSONObject messObj = new JSONObject ();
    messObj.AddField ("ty", "CGPGD");
    messObj.AddField ("gi", gameId);
    SendMessageToServer(messObj);
}

/// <summary>
/// Forwards to SendMessageToServer. Replies are handled whenever Update next reads them.
/// </summary>
public void SendMessageToServerAndReadyRecieve(JSONObject message) {
		SendMessageToServer (message);
}

/// <summary>
/// Adds "h", "pl" and "sva" only when they are absent, so values set by the caller survive.
/// Resending the same object adds nothing twice.
/// </summary>
public void SendMessageToServer(JSONObject message) {
        if (!message.HasField("h")) {
            message.AddField("h", evvarexClient.myHumanId);
        }
        if (!message.HasField("pl")) {
            message.AddField("pl", 1);
        }
        if (!message.HasField("sva")) {
            message.AddField("sva", 1);
        }
		// Kept so processMessage can queue the identical object again after an "ERROR" or "PRNR"
		// reply.
		messageJustSent = message;
		outgoingMessages.Add(message);
	}

    /// <summary>
    /// Like SendMessageToServer, but it adds no "sva" and leaves messageJustSent unchanged, so an
    /// error reply will not resend this message.
    /// </summary>
    public void SendMessageToServerDontStore(JSONObject message) {
        if (!message.HasField("h")) {
            message.AddField("h", evvarexClient.myHumanId);
        }
        if (!message.HasField("pl")) {
            message.AddField("pl", 1);
        }
        outgoingMessages.Add(message);
    }

    /// <summary>
    /// Forwards to SendMessageToServer, which also makes the poll the message that error replies
    /// resend.
    /// </summary>
    public void PollServerFor(JSONObject pollMessage) {
            SendMessageToServer(pollMessage);
        }

/// <summary>
/// Queues a "CARAPD" message with the purchased upgrade points in "upp" and the purchased resets in
/// "rpp".
/// </summary>
public void sendResetAndPointsData(int resetsPurchased, int upgradePointsPurchased) {
            JSONObject message = new JSONObject ();
            message.AddField ("ty", "CARAPD");
            message.AddField ("upp", upgradePointsPurchased);
            message.AddField ("rpp", resetsPurchased);
            SendMessageToServerAndReadyRecieve(message);
        }

/// <summary>
/// Reads the boolean "gs". When it is true, the four shot-outcome flags are cleared and a player
/// reset with ball switch is requested from the game processor. When it is false, nothing changes.
/// </summary>
public void HandleGoalProcessedData(JSONObject message) {
            bool goalScored = message.GetField("gs").b;

            if (goalScored) {
                evvarexClient.gameProcessor.ballProcessor.currentShotKickSaved = false;
                evvarexClient.gameProcessor.ballProcessor.currentShotKickMissed = false;
                evvarexClient.gameProcessor.ballProcessor.currentShotKickWillBeSaved = false;
                evvarexClient.gameProcessor.ballProcessor.currentShotKickWillBeMissed = false;
                evvarexClient.gameProcessor.processPlayerResetAndBallSwitch = true;
            } else {
            }
        }

/// <summary>
/// Queues a "CAF" friend request with the friend's id in "hf".
/// </summary>
public void sendAddFriendRequest(int friendId) {
    JSONObject message = new JSONObject();
    message.AddField("ty", "CAF");
    message.AddField("hf", friendId);
    SendMessageToServerAndReadyRecieve(message);
}


/// <summary>
/// Queues a "CLI" login carrying the uid in "kjigger", plus the Steam id and persona name when
/// SteamManager reports it is initialized. If Steam is not initialized, or its calls throw, the
/// exception is logged and the login still goes out with empty strings in "kjagger" and "sn".
/// </summary>
public void autoLoginToServer(string uid) {

        JSONObject message = new JSONObject();
        message.AddField("ty", "CLI");
        message.AddField("kjigger", uid);            


        string steamid = string.Empty;
        string steamname = string.Empty;

        try {
            if (SteamManager.Initialized) {
                steamid = Steamworks.SteamUser.GetSteamID().ToString();
                steamname = Steamworks.SteamFriends.GetPersonaName();
                }

        } catch (System.Exception e) {
            evvarexClient.ttsLog (e.StackTrace);
        }

        message.AddField("kjagger", steamid);
        message.AddField("sn", steamname);
        // Adds an "sf" list of Steam friends when there are any.
        addSteamFriendsInfo(message);

        SendMessageToServerAndReadyRecieve(message);
        }

/// <summary>
/// Queues a "CCR" account creation that carries the given ids and name with the platform code and
/// the active language string, plus any Steam friends list.
/// </summary>
public void createAccountFor(string uid, string username, string steamId, string steamName) {

        JSONObject message = new JSONObject();
        message.AddField("ty", "CCR");
        message.AddField("kjigger", uid);
        message.AddField("kjagger", steamId);
        message.AddField("sn", steamName);
        message.AddField("un", username);
        message.AddField("plat", EvvarexClient.platformCode);
    message.AddField("lang", evvarexClient.textTranslator.activeLangString);
    addSteamFriendsInfo(message);

        SendMessageToServerAndReadyRecieve(message);
    }

public void loginToServer(string username, string password) {
    }

/// <summary>
/// Applies a successful login to evvarexClient: it copies the profile and settings, applies vsync
/// and the quality level, and loads the resumable, friends, leaderboard, boost, rewatchable and
/// team lists. It then updates stats, switches to menu state 1, shows any pending-games popup, sets
/// the volumes and starts the music. Finally it marks a live-poll answer as received so automatic
/// PALG polling can begin.
/// </summary>
public void loginSuccess(int humanId, string teamName, int teamFormation, int prestiege, string rank, 
                         string teamIconUrl, int priColor, int secColor, int modelType, string usern, bool firstGame, List<JSONObject> resumableGames, 
	                     List<JSONObject> friends, List<JSONObject> leaderBoardData, List<JSONObject> boostData,
                         List<JSONObject> rewatchableGameData, int graphicsLevel, bool tipsState, string emailAddress, List<JSONObject> myTeamInfo,
                         int upgradePoints, int resetPoints, bool scrollDirection, int totalPlayerPointsInUse, float musicVol, float sfxVol, string lang, bool vsync) {
		evvarexClient.firstGame = firstGame;
		evvarexClient.myHumanId = humanId;
      evvarexClient.username = usern;
      evvarexClient.teamName = teamName;
		evvarexClient.teamPriColor = priColor;
		evvarexClient.teamSecColor = secColor;
		evvarexClient.teamModel = modelType;
		evvarexClient.teamFormation = teamFormation;
		evvarexClient.prestiegePoints = prestiege;
	    evvarexClient.textTranslator.SetLang(lang);
	    evvarexClient.setRank (rank);
        evvarexClient.setEmailAddress(emailAddress);
        evvarexClient.upgradePoints = upgradePoints;
        evvarexClient.totalUpgradePointsForAllPlayers = totalPlayerPointsInUse;
        evvarexClient.scrollDirectionNormal = scrollDirection;
        evvarexClient.showHelpTips = tipsState;
        evvarexClient.preGameMenu.handleQualitySettingsButton (graphicsLevel);
        evvarexClient.vsync = vsync;
        // Maps the server's flag onto Unity's vSyncCount: 1 waits for every vertical blank, and 0
        // turns syncing off.
        if (evvarexClient.vsync) {
            QualitySettings.vSyncCount = 1;
        } else {
            QualitySettings.vSyncCount = 0;
        }
    
    // A first game forces the tutorial popup before the rest of the login data is applied.
    if (firstGame) {
        evvarexClient.gameProcessor.preGameMenu.popupManager.showForcedTutorialPopup();
    }
    // Below the resumable-games limit, existing games raise the pending-games popup instead of
    // the limit warning, and only after the menu has switched.
    bool atResumableGamesLimit = evvarexClient.setResumableGamesList(resumableGames);
    evvarexClient.friends = friends;
    evvarexClient.setLeaderBoardData (leaderBoardData);
    evvarexClient.setBoostData(boostData);
    evvarexClient.setRewatchableGameData(rewatchableGameData);
    evvarexClient.setMyTeamInfo(myTeamInfo);
    if (teamIconUrl == string.Empty) {
        teamIconUrl = "0";
    }
    evvarexClient.steamAchievementManager.updateStatsAndLeadboardData();
	evvarexClient.gameProcessor.preGameMenu.shiftToMenuForState(1);

    if (!atResumableGamesLimit && resumableGames.Count > 0) {
        evvarexClient.gameProcessor.preGameMenu.popupManager.showPopupGamesPending();
    }

    evvarexClient.musicManager.setFxVol (sfxVol);
    evvarexClient.musicManager.setMusicVol(musicVol);
    evvarexClient.musicManager.playMusicTrack(true);
    // Without this, Update would never queue the first PALG after login.
    haveRecievedLivePollResponse = true;
}

/// <summary>
/// Clears both slow-polling flags, so Update sends the queue head as soon as it reaches it.
/// </summary>
public void setSendingPollingSpeedsBackToNormal() {
    slowerPolling = false;
    reallySlowPolling = false;
}

/// <summary>
/// Called at the start of every processMessage, so any queued but unsent messages are discarded
/// whenever a reply arrives.
/// </summary>
public void setSendingPollingSpeedsBackToNormalAndClear() {
    outgoingMessages.Clear();
    setSendingPollingSpeedsBackToNormal();
}

/// <summary>
/// Consecutive "ERROR" replies seen, compared against MAX_SEQUENTIAL_ERRORS.
/// </summary>
int errorMsgsRec = 0;
JSONObject messageJustSent;
float lastMessageSent;
JSONObject onlineGamePollMessage;
/// <summary>
/// True once a login or a PALG answer has arrived. Update needs it before queuing another PALG.
/// </summary>
bool haveRecievedLivePollResponse = false;


/// <summary>
/// Parses one reply and applies it. It clears the queue, shows any "gmc" text, handles error and
/// forced-logout replies, and stops on a newer server version. It then dispatches on "ty" and
/// finally clears dontPollForLiveChallenges for most types. The early returns (errors and version
/// mismatch) skip that final step.
/// </summary>
public void processMessage(string messageString){

	JSONObject message = new JSONObject(messageString, -2, false, false);

	string type = message.GetField("ty").str;
	// This runs before any handler, so follow-up messages queued by the handlers below start on an
	// empty queue at normal polling speed.
	setSendingPollingSpeedsBackToNormalAndClear();
	// Any reply may carry "gmc" text, shown with each "<BR>" turned into a line break. "gmc-ef"
	// also clears the stored email address.
	if (message.HasField("gmc")) {
		string textToShow = message.GetField("gmc").str;
		textToShow = textToShow.Replace ("<BR>", "\n");
		evvarexClient.gameProcessor.preGameMenu.popupManager.showGeneralTextPopup (textToShow);
		if (message.HasField ("gmc-ef")) {
			evvarexClient.setEmailAddress (string.Empty);
		}
	}
	
	// Example: the first and second "ERROR" replies raise the count to 1 and 2 and resend
	// messageJustSent, and the third reaches 3 and shows the server error popup. "I_ERROR" shows
	// the popup at once. Both paths return before the switch.
	if(message.GetField("ty").str == "ERROR" || message.GetField("ty").str == "I_ERROR") {
		errorMsgsRec++;
        if (errorMsgsRec >= MAX_SEQUENTIAL_ERRORS || message.GetField("ty").str == "I_ERROR") {
			//show server error
			evvarexClient.gameProcessor.preGameMenu.popupManager.hidePopups ();
			evvarexClient.gameProcessor.preGameMenu.popupManager.showServerErrorPopup ();
            dontPollForLiveChallenges = false;
        } else {
			SendMessageToServer(messageJustSent);
		}
		return;
	}
	errorMsgsRec = 0;
	
	// A forced logout stops the game, shows a text popup and then the error page in state 16.
	// There is no return, so the switch and the final polling reset still run for this type.
	if (message.GetField("ty").str == "FLO") {
		//force log out before trying to continue
        evvarexClient.gameProcessor.stopGame();
		evvarexClient.networkManager.setSendingPollingSpeedsBackToNormalAndClear();
		evvarexClient.gameProcessor.preGameMenu.popupManager.showGeneralTextPopup (
				"You have signed in from another device - this client is now logged out!");
		evvarexClient.gameProcessor.preGameMenu.shiftToMenuForState(16);
    evvarexClient.gameProcessor.preGameMenu.errorPageShowError(evvarexClient.textTranslator.getTextForKey("TK_ERROR_LOGGED_OUT"), true);
	}
	
	// "V" arrives as a number and is truncated to int. Only a server version above CURRENT_VERSION
	// blocks challenges and shows the update error; equal or lower versions continue.
	if (message.HasField("V")) {
		int srvVersion = (int)message.GetField ("V").f;
		if (srvVersion > EvvarexClient.CURRENT_VERSION) {
			evvarexClient.canRecieveChallenges = false;
			//bust out to page 16 and tell this user that they need to update their game
			evvarexClient.preGameMenu.shiftToMenuForState(16);
      evvarexClient.preGameMenu.errorPageShowError(evvarexClient.textTranslator.getTextForKey("TK_ERROR_WRONG_VERSION"), false);
			return;
		}
	}
	
	switch(type){
	    case "SOCKET_CLOSED": break;
        // Re-enables both automatic polling and incoming challenges.
        case "VOID":
            dontPollForLiveChallenges = false;
            evvarexClient.canRecieveChallenges = true;
            break;
        case "CNA" :
			evvarexClient.gameProcessor.preGameMenu.shiftToMenuForState(10);
			break;
		case "SCRE" :
            evvarexClient.gameProcessor.preGameMenu.signupErrorText.text = evvarexClient.textTranslator.getTextForKey("TK_SIGNUP_ERROR_EXISTING_NAME");
			break;
	    // Login reply. Only "ems" is optional, and every other field read here must be present.
	    // The team icon argument is always passed as "0".
	    case "CRLI":
	    string emailAddress = string.Empty;
          if (message.HasField("ems"))
	    {
		    emailAddress = message.GetField("ems").str;
	    
	    }
	    
            List<JSONObject> myTeamInfo = message.GetField("mti").list;
	    int upgradePoints = (int)message.GetField("up").f;
	    int resetPoints = (int)message.GetField("rp").f;
            int totalUp = (int)message.GetField("aup").f;
            bool scrollDir = message.GetField("sd").b;
            float masterVol = message.GetField("mvl").f;
            float sfxVol = message.GetField("svl").f;
            string lang = message.GetField("lang").str;
            bool vsync = message.GetField("vanu").b;

        loginSuccess((int)message.GetField("hi").f, message.GetField("tmn").str, (int)message.GetField("tf").f, (int)message.GetField("p").f, message.GetField("rk").str,
            "0", (int)message.GetField("pc").f, (int)message.GetField("sc").f, (int)message.GetField("mdt").f, message.GetField("un").str,
	    	message.GetField("fg").b, message.GetField("rg").list, message.GetField("fri").list, message.GetField("lds").list, 
	    	message.GetField("bod").list, message.GetField("rwg").list, (int)message.GetField("gl").f, message.GetField("hts").b, emailAddress, myTeamInfo,
	    	upgradePoints, resetPoints, scrollDir, totalUp, masterVol, sfxVol, lang, vsync);
        // Polling and challenges are both switched on after the login state is applied.
        dontPollForLiveChallenges = false;
        evvarexClient.canRecieveChallenges = true;
        break;
        case "CRLF" :
	  // Any exception while setting the login error text is logged and the reply is otherwise
	  // ignored.
	  try {
		evvarexClient.gameProcessor.preGameMenu.loginError.text = evvarexClient.textTranslator.getTextForKey("TK_ERROR_LOGIN_FAILED");
	  } catch(System.Exception e)  {
	  	evvarexClient.ttsLog (e.StackTrace);
	  }
    break;
	case "SGE" :
		evvarexClient.gameProcessor.preGameMenu.popupManager.hidePopups();
		// Read before stopGame resets them; the scores hold a shoot-out's goals, which decide the win.
		ClientGameProcessor ended = evvarexClient.gameProcessor;
		bool endedHome = ended.isHomePlayer, endedSolo = ended.soloGame;
		// Ties count as not won for either side. Example: home 2 and away 2 gives false whichever
		// side this client played.
		bool won = endedHome ? ended.homeTeamScore > ended.awayTeamScore : ended.awayTeamScore > ended.homeTeamScore;
        evvarexClient.gameProcessor.stopGame();
		// Prestige points come from the field named after this player's human id. For example,
		// human id 42 reads field "42".
		evvarexClient.prestiegePoints = (int)message.GetField (evvarexClient.myHumanId + "").f;

        // Stat and leaderboard calls are wrapped so a failure there is logged and still lets the
        // whistle and the post-game screen run.
        try {
            evvarexClient.steamAchievementManager.setLeaderBoardPoints("TOTAL_POINTS", "NO-STAT-TRACKED", evvarexClient.prestiegePoints);
            if (won) {
                evvarexClient.steamAchievementManager.incStat(endedSolo ? "SOLO_WINS" : "ONLINE_WINS");
                evvarexClient.steamAchievementManager.incStat("GAMES_WON");
            }
            evvarexClient.steamAchievementManager.setLeaderBoardPoints("GAMES_WON", "GAMES_WON", 0);
            evvarexClient.steamAchievementManager.setLeaderBoardPoints("ONLINE_GAMES_WON", "ONLINE_WINS", 0);
            // The game's own goals, without a shoot-out's.
            evvarexClient.steamAchievementManager.incStatBy("GOALS_SCORED", (int)message.GetField(endedHome ? "hs" : "as").f);
            evvarexClient.steamAchievementManager.setLeaderBoardPoints("GOALS_SCORED", "GOALS_SCORED", 0);
        } catch (System.Exception e) {
            evvarexClient.ttsLog (e.StackTrace);
            }
                evvarexClient.musicManager.playFX(MusicManager.SFX_WHISTLE_END_GAME);
		
		evvarexClient.gameProcessor.preGameMenu.updatePostGameScreen(message);
        evvarexClient.canRecieveChallenges = true;
		break; 
	case "SPT" :
        //this is the competition's next turn, or we have just joined a competition, or just fired our shot - take it from here.
        dontPollForLiveChallenges = false;
        if(evvarexClient.gameProcessor.preGameMenu.showingPreSoloPopup){
	               evvarexClient.gameProcessor.preGameMenu.shiftToMenuForState(7);
	        evvarexClient.gameProcessor.preGameMenu.popupManager.hidePopups();
	    }
	    evvarexClient.preGameMenu.popupManager.hidePopups();
	    evvarexClient.processTurn(message);    
		break;
		
		case "SRC" :
		evvarexClient.gameProcessor.preGameMenu.popupManager.hidePopups();
        // Only for the "all turns completed, goal scored" shot event is the goal applied and
        // mostRecentServerMessage replaced by the nested "fs" object. Otherwise the previous
        // mostRecentServerMessage is kept.
        if (message.HasField("se") && (int) message.GetField("se").f == (int) EvvarexClient.SHOT_EVENT_TYPE.VIRTUAL_GAME_ALL_TURNS_COMPLETED_SHOT_FIRED_GOAL_SCORED) {
            HandleGoalProcessedData(message);
            evvarexClient.gameProcessor.mostRecentServerMessage = message.GetField("fs");
        }

        // The scoreboard is refreshed from whichever object is now in mostRecentServerMessage, and
        // only when it has "hs". In that case "as" must also be present.
        if (evvarexClient.gameProcessor.mostRecentServerMessage.HasField("hs")) {
            evvarexClient.gameProcessor.homeTeamScore = (int) evvarexClient.gameProcessor.mostRecentServerMessage.GetField("hs").f;
            evvarexClient.gameProcessor.awayTeamScore = (int) evvarexClient.gameProcessor.mostRecentServerMessage.GetField("as").f;
            evvarexClient.gameProcessor.inGameMenu.updateText();
        }
        evvarexClient.renderingConfirmedByServer(message, false);
        
        break;

        case "SRRR":
            //the latest rendering results have been recieved - go back and ask for an update
            PollServerFor(pendingPoll);
            break;

        case "SGQ":
            // Stored so evvarexClient can read the quit details when handling the opponent's quit.
            recentQuitMessage = message;
            evvarexClient.handleGameWasQuitByOpponent();
            break;

        case "SGWFR":
            // Game-type parameters are reset before the resume is handled, and challenges are
            // accepted again.
            evvarexClient.gameProcessor.resetGameTypeParams();
            evvarexClient.handleGameWillBeResumedByOpponent();
            evvarexClient.canRecieveChallenges = true;
            break;

        case "SPGD":
            // The goal reply becomes the latest server message, the goal flags are applied, and a
            // "CGP" acknowledgement for the current turn and game id is queued.
            evvarexClient.gameProcessor.mostRecentServerMessage = message;
            HandleGoalProcessedData(message);
            SendGoalProcessedMessageToServer(evvarexClient.gameProcessor.turnNumber, evvarexClient.gameProcessor.gameId);
            break;

        case "PRNR":
            // The slow pace lasts only until the next reply arrives, since processMessage clears
            // it first.
            slowerPolling = true;
            SendMessageToServer(messageJustSent);
            break;

        case "POGNR":
            // Ignored while challenges are accepted. Otherwise it resends the online-ready poll at
            // the 1.25-second pace, building a poll with no friend id if none exists.
            if (!evvarexClient.canRecieveChallenges) {
                //online setting up game but not quite ready yet
                reallySlowPolling = true;
               
                if (onlineGamePollMessage == null) {
                    createPollForOnlineGameReady();
                }
                SendMessageToServer(onlineGamePollMessage);
            }
            break;
        case "SWPD":
            // Replay data is applied only from the four menus that offer replays, and other menu
            // states ignore it. The return screen is the current menu, except that the
            // resumable-replay post-game screen returns to state 1.
            bool inReasonableMenuState = evvarexClient.preGameMenu.currentMenuState == (int) EvvarexClient.menuStates.WATCHABLE_GAMES_PAGE ||
                evvarexClient.preGameMenu.currentMenuState == (int) EvvarexClient.menuStates.POST_GAME_SCREEN_FROM_REWATCHABLE || 
                evvarexClient.preGameMenu.currentMenuState == (int) EvvarexClient.menuStates.POST_GAME_FOR_RESUMABLE_REPLAY_WATCH ||
                evvarexClient.preGameMenu.currentMenuState == (int) EvvarexClient.menuStates.ONLINE_RESUMABLE_GAMES_PAGE;
            if (inReasonableMenuState) {
                evvarexClient.replayReturnToScreenState = evvarexClient.preGameMenu.currentMenuState;
                if (evvarexClient.preGameMenu.currentMenuState == (int) EvvarexClient.menuStates.POST_GAME_FOR_RESUMABLE_REPLAY_WATCH) {
                    evvarexClient.replayReturnToScreenState = 1;
                }

                evvarexClient.preGameMenu.popupManager.hidePopups();

                // "nga" means a text popup instead of a replay. Otherwise the turn list, optional
                // penalty data and stats are stored, the counter starts at 0, and the first turn
                // is processed.
                if (message.HasField("nga")) {
                    string noReplayDataMessageText = evvarexClient.textTranslator.getTextForKey("TK_REPLAY_NOT_CURRENTLY_AVAILABLE");
                    evvarexClient.preGameMenu.popupManager.showGeneralTextPopup(noReplayDataMessageText);
                } else {
                    evvarexClient.allreplayTurnData = message.GetField("atd").list;
                    if (message.HasField("rpd")) {
                        evvarexClient.replayPenaltyData = message.GetField("rpd");
                    } else {
                        evvarexClient.replayPenaltyData = null;
                    }
                    evvarexClient.replayStatsData = message.GetField("tsd");
                    evvarexClient.replayCounter = 0;
                    evvarexClient.steamAchievementManager.incStat("REPLAYS_WATCHED");
                    evvarexClient.gameProcessor.myPlayerIds = new List<int>();
                    evvarexClient.gameProcessor.resumingGame = false;

                    evvarexClient.processTurn(evvarexClient.allreplayTurnData[evvarexClient.replayCounter]);
                }
            }
            break;

        case "SWRD":
            // The list is stored whatever the menu, but the panel is redrawn and its first entry
            // selected only on the watchable games page.
            evvarexClient.setRewatchableGameData(message.GetField("rwgs").list);
            if (evvarexClient.preGameMenu.currentMenuState == (int) EvvarexClient.menuStates.WATCHABLE_GAMES_PAGE) {
                evvarexClient.preGameMenu.updateRewatchableGamesListPanel();
                evvarexClient.preGameMenu.popupManager.hidePopups();
                if (evvarexClient.rewatchableGameData.Count > 0) {
                    evvarexClient.preGameMenu.updateSelectedRewatchableGameDeets (evvarexClient.rewatchableGameData[0]);
                    evvarexClient.preGameMenu.topRewatchableHighlightIcon.gameObject.SetActive(true);
                }
            }
            break;

        case "SL":
            evvarexClient.preGameMenu.popupManager.hidePopups();
            // Popups close and the data is stored whatever the menu. The board is redrawn and its
            // first row selected only on the leaderboard page.
            evvarexClient.setLeaderBoardData(message.GetField("lds").list);
            if (evvarexClient.preGameMenu.currentMenuState == (int) EvvarexClient.menuStates.LEADERS_BOARD_PAGE) {
                evvarexClient.preGameMenu.updateLeaderboard();
                evvarexClient.preGameMenu.popupManager.hidePopups();
                if (evvarexClient.leaderBoardData.Count > 0) {
                    evvarexClient.preGameMenu.updateSelectedLeaderDetails (evvarexClient.leaderBoardData[0]);
                    evvarexClient.preGameMenu.topLeaderHighlightIcon.gameObject.SetActive(true);
                }
            }
            break;

        case "SRGI":
            // The resumable list is stored whatever the menu, and the page is redrawn only while
            // it is showing.
            evvarexClient.setResumableGamesList(message.GetField("rg").list);
            if (evvarexClient.preGameMenu.currentMenuState == (int) EvvarexClient.menuStates.ONLINE_RESUMABLE_GAMES_PAGE) {
	        evvarexClient.preGameMenu.updateResumableGamesPage();
			evvarexClient.preGameMenu.popupManager.hidePopups();
			}
            break;

        case "SRNFD":
            // The friends list is replaced whatever the menu, and the page is redrawn only while
            // it is showing.
            evvarexClient.friends = message.GetField("fri").list;
            if (evvarexClient.preGameMenu.currentMenuState == (int) EvvarexClient.menuStates.FRIENDS_PAGE) {
	        evvarexClient.preGameMenu.updateFriendsPage();
		evvarexClient.preGameMenu.popupManager.hidePopups();
		}
            break;

        case "SRATD":
            PollServerFor(pendingPoll);
            break;

        case "SRGDC":
            PollServerFor(pendingPoll);
            break;

        case "SSR":
            // Search results go straight to the friends page, and challenges are accepted again.
            evvarexClient.preGameMenu.updateFriendsPageWithSearchedResult(message);
            evvarexClient.canRecieveChallenges = true;
            break;

	case "SRGD":
	    // Resumes a saved game. Turn 0 starts afresh from the "ct" turn with the human's turn in
	    // progress. Any later turn starts from "pret", restores player positions from "phtd", and
	    // replays up to "ct" with human input off.
	    evvarexClient.gameProcessor.resumingGameUsedBoostCount = (int)message.GetField ("buc").f;

	    JSONObject priMoveJson = message.GetField("ct");

            	// Solo mode follows the "sg" flag of the "ct" turn.
            	if (priMoveJson.GetField("sg").b) 
            	{
            	    evvarexClient.gameProcessor.soloGame = true;
        	}
        	else
        	{
        	    evvarexClient.gameProcessor.soloGame = false;
        	}


       		int turnNumber = (int)message.GetField("tn").f;
            	evvarexClient.replayStatsData = message.GetField("tsd");


		JSONObject bd = message.GetField("rbd");
	    if (turnNumber == 0) {
                evvarexClient.gameProcessor.mostRecentServerMessage = priMoveJson;
                evvarexClient.gameProcessor.setTurnRenderingInProgress (false);
                evvarexClient.gameProcessor.setHumanTurnInProgress (true);
                evvarexClient.gameProcessor.resumingGame = false;
				evvarexClient.BeginNewGame (priMoveJson, bd, true);
            } else {
		//replay requested because this game has been played on another version of game
                //run them over the last few turns at slower speed from the original turn used to begin the game to the most recently saved turn
	            JSONObject preGameTurnData = message.GetField("pret");
	            
	            evvarexClient.BeginNewGame (preGameTurnData, bd, true);
	            
	            JSONObject HTDS = message.GetField("phtd");
	    		
                evvarexClient.gameProcessor.ResetPlayerPostionsFromHTDS(HTDS);
                
                evvarexClient.gameProcessor.inGameMenu.turnCounter.text = evvarexClient.textTranslator.getTextForKey(
                        "TK_REPLAYING_LAST_FEW_TURNS");
                evvarexClient.gameProcessor.inGameMenu.speedUpTimerTextTip.gameObject.SetActive(false);

                evvarexClient.gameProcessor.mostRecentServerMessage = preGameTurnData;
                evvarexClient.gameProcessor.setTurnRenderingInProgress (false);
                evvarexClient.gameProcessor.setHumanTurnInProgress(false);
                evvarexClient.gameProcessor.rewatchingToTurn = priMoveJson;

                // "rfpd" present forces penalty data to be collected after the replay, and its
                // absence turns that off.
                if (message.HasField("rfpd")) {
                    evvarexClient.gameProcessor.forcePenaltyDataCollectionAfterReplay = true;
                } else {
                    evvarexClient.gameProcessor.forcePenaltyDataCollectionAfterReplay = false;
                }

                evvarexClient.updateBallPositionBasedOffServerMessage(preGameTurnData);
                // Possession is restored only when "pret" has "bd". The data is taken from the
                // reply's own "bd", falling back to "rbd" when that comes back null. It is applied
                // only when the match type is not SETUP_NEW_TURN and "ippid" holds a positive
                // player id.
                if (preGameTurnData.HasField("bd")) {
                    JSONObject backendPossessionDataIn = message.GetField("bd");
                    if (backendPossessionDataIn == null) {
                        backendPossessionDataIn = bd;
                    }
                    int matchType = (int)backendPossessionDataIn.GetField("mt").f;
                    if (matchType != (int) EvvarexClient.MATCH_TYPE.SETUP_NEW_TURN && backendPossessionDataIn.HasField("ippid")) {
                        int currentPossessor = (int) backendPossessionDataIn.GetField("ippid").f;
                        if (currentPossessor > 0) {
                            PlayerControl thisPlayer = evvarexClient.gameProcessor.allPlayersMap[currentPossessor].GetComponent<PlayerControl>();
                            evvarexClient.gameProcessor.soccerBallControl.setPossessingPlayerToPlayer(thisPlayer);
                        }
                    }
                }
                // Runs after positions, ball and possession are set, so the replay starts from the
                // saved state.
                evvarexClient.gameProcessor.processTurnDataCore();
            }
            break;

	    case "SLAGP":
		// A challenge popup appears only while challenges are accepted, and further challenges are
		// then blocked until a later reply accepts them again. Either way, the reply counts as the
		// awaited poll answer.
		if (evvarexClient.canRecieveChallenges)
		{
		string displayName = message.GetField("ch").str;
            int friendId = (int) message.GetField("chi").f;
			evvarexClient.gameProcessor.preGameMenu.popupManager.showChallengedByPopup(displayName, friendId);
            evvarexClient.canRecieveChallenges = false;

		}
        haveRecievedLivePollResponse = true;
        break;

        case "SRGIL":
            // Updates the resumable list and, when present, the online-friends count from "of". It
            // also counts as a poll answer, so the next PALG may be queued.
            evvarexClient.setResumableGamesList(message.GetField("rg").list);
            if (evvarexClient.preGameMenu.currentMenuState == (int) EvvarexClient.menuStates.ONLINE_RESUMABLE_GAMES_PAGE) {
        evvarexClient.preGameMenu.popupManager.hidePopups();
        }

            evvarexClient.gameProcessor.preGameMenu.resumableGameDingOccured = false;

            if (message.HasField("of")) {
                evvarexClient.onlineFriends = (int) message.GetField("of").f;
                evvarexClient.gameProcessor.preGameMenu.UpdateOnlineFriendsLabel();
            }

            haveRecievedLivePollResponse = true;
            break;

        case "SLAGR":
		// Closes popups and accepts challenges again.
		evvarexClient.preGameMenu.popupManager.hidePopups();
                evvarexClient.canRecieveChallenges = true;
	break;

        

        case "NSCRTD":
            //polling server to discover when new turn data is ready
            PollServerFor(pendingPoll);
            break;

        case "NSRAI":
        //if so, you can re-request that all AIs in the game respond again as below:
            SendMessageToServer(pendingAiMessage);
            break;

        case "SROGP":
            // Returns to menu state 1 with a pending-game notice and marks the next online game as
            // the initial challenge.
            dontPollForLiveChallenges = false;
            evvarexClient.gameProcessor.initialChallenge = true;
            evvarexClient.gameProcessor.preGameMenu.shiftToMenuForState (1);
            evvarexClient.gameProcessor.preGameMenu.popupManager.showGeneralTextPopup (evvarexClient.textTranslator.getTextForKey("TK_ONLINE_RESUMABLE_GAME_PENDING"));
            evvarexClient.canRecieveChallenges = true;
            break;

        case "SPGDRG":
            // Plays the end whistle and fills the post-game screen from this reply before closing
            // popups.
            evvarexClient.musicManager.playFX (MusicManager.SFX_WHISTLE_END_GAME);
            evvarexClient.gameProcessor.preGameMenu.updatePostGameScreen(message);
            evvarexClient.gameProcessor.preGameMenu.popupManager.hidePopups();
            break;

        case "PMB":
            // Resends the online-ready poll without the challenge-state check that "POGNR"
            // applies.
            if (onlineGamePollMessage == null) {
                createPollForOnlineGameReady();
            }
            SendMessageToServer(onlineGamePollMessage);
            break;

        case "SCRAAS":
            // Recovery moves to phase 2, clears any error text and shows the sent notice, whatever
            // the menu state.
            evvarexClient.preGameMenu.disableObjects(evvarexClient.preGameMenu.recoverScreenPhase1);
            evvarexClient.preGameMenu.enableObjects(evvarexClient.preGameMenu.recoverScreenPhase2);
            evvarexClient.preGameMenu.recoverPageErrorMessage.text = string.Empty;
            evvarexClient.preGameMenu.recoverPageMessageSentText.gameObject.SetActive(true);
            break;

        case "SCRAAF":
            // On the recover page, returns to phase 1 with the email-not-found error. Other menus
            // ignore it.
            if (evvarexClient.preGameMenu.currentMenuState == (int) EvvarexClient.menuStates.RECOVER_PAGE) {
                evvarexClient.preGameMenu.disableObjects(evvarexClient.preGameMenu.recoverScreenPhase2);
                evvarexClient.preGameMenu.enableObjects(evvarexClient.preGameMenu.recoverScreenPhase1);
                evvarexClient.preGameMenu.recoverPageErrorMessage.text = evvarexClient.textTranslator.getTextForKey("TK_ERROR_EMAIL_NOT_FOUND");
            }
            break;

        case "SRAWCE":
            // On the recover page, stays in phase 2 with the key-not-found error. Other menus
            // ignore it.
            if (evvarexClient.preGameMenu.currentMenuState == (int) EvvarexClient.menuStates.RECOVER_PAGE) {
                evvarexClient.preGameMenu.enableObjects(evvarexClient.preGameMenu.recoverScreenPhase2);
                evvarexClient.preGameMenu.disableObjects(evvarexClient.preGameMenu.recoverScreenPhase1);
                evvarexClient.preGameMenu.recoverPageErrorMessage.text = evvarexClient.textTranslator.getTextForKey("TK_ERROR_RECOVERY_KEY_NOT_FOUND");
            }
            break;

        case "SRAWCOK":
            // Successful recovery moves to menu state 11 and logs in again with the stored uid.
            if (evvarexClient.preGameMenu.currentMenuState == (int) EvvarexClient.menuStates.RECOVER_PAGE) {
                evvarexClient.gameProcessor.preGameMenu.shiftToMenuForState(11);
                autoLoginToServer(evvarexClient.uid);
            }
            break;
        case "SPSOS":
            evvarexClient.gameProcessor.preGameMenu.popupManager.showPenaltyShootoutPopup();
            break;

        case "SMRPS":
            // Closes the waiting popup, reads five rounds of shoot-out data and hands the four
            // lists to the renderer.
            evvarexClient.gameProcessor.preGameMenu.popupManager.dismissGeneralTextPopup();

            List<int> hteamShootDataArr = new List<int>();
            List<int> ateamShootDataArr = new List<int>();
            List<int> hteamSaveDataArr = new List<int>();
            List<int> ateamSaveDataArr = new List<int>();
                    
            extractPenaltyData(message, hteamShootDataArr, ateamShootDataArr, hteamSaveDataArr, ateamSaveDataArr);
               
            evvarexClient.gameProcessor.renderPenaltyShootout(hteamShootDataArr, ateamShootDataArr, hteamSaveDataArr, ateamSaveDataArr);
            //now just sit here and don't poll the server for anything until the scene returns to the main menu after this penalty shootout
            break;

        case "SCPCI":
            // Updates points and team info. Whichever waiting popup is open is closed, and the
            // menu moves to the custom player page.
            evvarexClient.totalUpgradePointsForAllPlayers = (int) message.GetField("aup").f;
            evvarexClient.upgradePoints = (int) message.GetField("up").f;
            evvarexClient.setMyTeamInfo(message.GetField("mti").list);

            if (evvarexClient.preGameMenu.popupManager.waitingForLatestCustomDataPopup.activeSelf) {
                evvarexClient.preGameMenu.shiftToMenuForState((int) EvvarexClient.menuStates.CUSTOM_PLAYER_PAGE);
                evvarexClient.preGameMenu.popupManager.waitingForLatestCustomDataPopup.SetActive(false);
            }

            if (evvarexClient.preGameMenu.popupManager.waitingOnServerPopup.activeSelf) {
                evvarexClient.preGameMenu.popupManager.waitingOnServerPopup.SetActive(false);
                evvarexClient.preGameMenu.shiftToMenuForState((int) EvvarexClient.menuStates.CUSTOM_PLAYER_PAGE);
            }
            break;

        case "SCPFD":
            // Refreshes team info and closes the latest-data popup if it is open, without changing
            // the menu.
            evvarexClient.setMyTeamInfo(message.GetField("mti").list);

            if (evvarexClient.preGameMenu.popupManager.waitingForLatestCustomDataPopup.activeSelf) {
                evvarexClient.preGameMenu.popupManager.waitingForLatestCustomDataPopup.SetActive(false);
            }
            break;

        case "SMWPD":
            // Queues "CMILPD" with the game id, "aks" taken from homeGoalKeeper's savingSkill and
            // "hks" from awayGoalKeeper's, then shows the waiting-on-opponent popup.
            JSONObject pskdm = new JSONObject();
            pskdm.AddField("ty", "CMILPD");
            pskdm.AddField("gi", evvarexClient.gameProcessor.gameId);
            pskdm.AddField("aks", evvarexClient.gameProcessor.homeGoalKeeper().savingSkill);
            pskdm.AddField("hks", evvarexClient.gameProcessor.awayGoalKeeper().savingSkill);
            SendMessageToServer(pskdm);
            evvarexClient.gameProcessor.preGameMenu.popupManager.showGeneralTextPopup(evvarexClient.textTranslator.getTextForKey("TK_WAITING_ON_OPPOENT_PEN"));
            break;

        case "SMWFPD":
            // The same "CMILPD" message and popup as the "SMWPD" case.
            JSONObject pskdm2 = new JSONObject();
            pskdm2.AddField("ty", "CMILPD");
            pskdm2.AddField("gi", evvarexClient.gameProcessor.gameId);
            pskdm2.AddField("aks", evvarexClient.gameProcessor.homeGoalKeeper().savingSkill);
            pskdm2.AddField("hks", evvarexClient.gameProcessor.awayGoalKeeper().savingSkill);
            SendMessageToServer(pskdm2);
            evvarexClient.gameProcessor.preGameMenu.popupManager.showGeneralTextPopup(evvarexClient.textTranslator.getTextForKey("TK_WAITING_ON_OPPOENT_PEN"));
            break;

        case "WFPPPR":
            //waiting for opponents pen pairing response
            JSONObject waitingmesssage = new JSONObject();
            // Answers with "CCPSRC" for the current game id.
            waitingmesssage.AddField("ty", "CCPSRC");
            waitingmesssage.AddField("gi", evvarexClient.gameProcessor.gameId);
            SendMessageToServer(waitingmesssage);
            break;

	}

    // These eight types leave dontPollForLiveChallenges as it was. Every other reply that reaches
    // this point re-enables automatic PALG polling.
    if (type != "SLAGP" && type != "SRGIL" && type != "CNA" && type != "SCRAAF" && type != "SCRE" && type != "CRLF"
            && type != "SCRAAS" && type != "SRAWCE") {
        dontPollForLiveChallenges = false;
    }
	}

/// <summary>
/// Hides every home and away player object, then appends exactly five values from each of the four
/// lists in the message. The "save" lists receive the "psdhtsa" and "psdatsa" values. A list
/// shorter than five throws ArgumentOutOfRangeException from the indexer, and any entries past the
/// fifth are ignored.
/// </summary>
public void extractPenaltyData(JSONObject json, List<int> homeTeamShootDataArr, List<int> awayTeamShootDataArr, List<int> homeTeamSaveDataArr, List<int> awayTeamSaveDataArr) {
        foreach (GameObject playerObj in evvarexClient.gameProcessor.awayPlayerObjs) {
                playerObj.SetActive(false);
            }

            foreach (GameObject playerObj in evvarexClient.gameProcessor.homePlayerObjs) {
                playerObj.SetActive(false);
            }



        List<JSONObject> htses = json.GetField("psdhts").list; //home team shoot data
	List<JSONObject> ates = json.GetField("psdats").list; //away team shoot data (accuracy)
	List<JSONObject> htses_sa = json.GetField("psdhtsa").list; //home team shoot data (star player abilities)
	List<JSONObject> ates_sa = json.GetField("psdatsa").list; //away team shoot data (star player abilities)

	for(int i=0 ; i<5 ; i++)
	{
        homeTeamShootDataArr.Add((int) htses[i].f);
        awayTeamShootDataArr.Add((int) ates[i].f);
   
        homeTeamSaveDataArr.Add((int) htses_sa[i].f);
        awayTeamSaveDataArr.Add((int) ates_sa[i].f);
	}
}

/// <summary>
/// When SteamManager is initialized, adds "sf" as a list of {i: SteamID string} for each immediate
/// friend. "sf" is added only when at least one friend exists. Any Steam exception is logged and
/// the message is left without "sf".
/// </summary>
public void addSteamFriendsInfo(JSONObject message) {
     try {
        if (SteamManager.Initialized) {
                JSONObject steamFriendsOut = new JSONObject();
                int steamFriendCount = Steamworks.SteamFriends.GetFriendCount(Steamworks.EFriendFlags.k_EFriendFlagImmediate); // immediate friends only

                for (int index = 0; index < steamFriendCount; index++) {
                    Steamworks.CSteamID steamFriendId = Steamworks.SteamFriends.GetFriendByIndex(index, Steamworks.EFriendFlags.k_EFriendFlagImmediate);

                    JSONObject friendJson = new JSONObject();
                    friendJson.AddField("i", steamFriendId.ToString());
                    steamFriendsOut.Add(friendJson);
                }
                if (steamFriendCount > 0) {
                    message.AddField("sf", steamFriendsOut);
                }
        }

    } catch (System.Exception e) {
        evvarexClient.ttsLog (e.StackTrace);
    }
    }
}
