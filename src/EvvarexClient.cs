/*
 * Holds the signed-in player's profile, the lists the server sends and the game's tuning
 * constants, and turns server replies into calls on the game processor, grid and menus. Start
 * loads translations and picks an identifier: the Steam ID when Steam is up, otherwise the device
 * ID with "-steam" appended. It then builds the grid once and calls LaunchGame, which resets the
 * game and asks the network manager to log in. Turn replies enter through processTurn: turn 0 sets
 * up the pre-game screen or restarts a replay, and later turns go to the processor.
 * renderingConfirmedByServer then resyncs players, ball and marking and starts the next turn,
 * while quickResume and quickQuit each write one JSON line to the server stream.
 */
using System;
using UnityEngine;

using System.Collections.Generic;

using System.Net.Sockets;

using System.Diagnostics;


public class EvvarexClient : MonoBehaviour {

	public static readonly int BOOST_TYPE_SPEED = 0;
	public static readonly int BOOST_TYPE_ACCURACY = 1;
	public static readonly int BOOST_TYPE_MORETIME = 2;
	public static readonly int BOOST_TYPE_MARKING = 3;
	public static readonly int BOOST_TYPE_COMBOSHOT = 4;
	public static readonly int BOOST_TYPE_DELAY = 5;

	public static readonly int MAX_BOOSTS_PER_GAME = 8;

	public const string IAP_BOOST_PACK_1 = "tts_boost_pack_1";
	public const string IAP_BOOST_PACK_2 = "tts_boost_pack_2";
	public const string IAP_BOOST_PACK_3 = "tts_boost_pack_3";
	public const string IAP_BOOST_PACK_4 = "tts_boost_pack_4";

	public const string IAP_POINTS_PACK_1 = "tts_points_pack_1";
	public const string IAP_POINTS_PACK_2 = "tts_points_pack_2";
	public const string IAP_POINTS_PACK_3 = "tts_points_pack_3";

	public const string IAP_POINTS_RESET = "tts_points_reset";

	public const string AI_TEAM_NAME = "Evil Machines";

	public const int platformCode = 1;

	public int prestiegePoints;
        
	public static readonly float TimeScaleSlowSpeed = 0.7f;

	public static readonly float TimeScaleFullSpeed = 1.0f;

	public static readonly int COMBO_RANGE = 8;

	public static readonly float draggingOffset = 5.0f;

	/// <summary>
	/// AmIAtLimitOfResumableGames compares with &gt;=, so the limit counts as reached at 13 or more
	/// entries.
	/// </summary>
	public static readonly int MAX_RESUMABLE_GAMES_PERMITTED = 13;

	/// <summary>
	/// Assigned to Application.targetFrameRate in LaunchGame; in Unity, -1 means the platform's
	/// default rate.
	/// </summary>
	public static readonly int TARGET_FPS = -1;

	public static readonly float DELTA_CONSTANT = 0.025f;

	/// <summary>
	/// Passed to the pre-game menu's quality handler each time LaunchGame runs.
	/// </summary>
	public static readonly int STARTING_QUALITY_LEVEL = 3;

	public static readonly int CURRENT_VERSION = 40;

	public ClientGameProcessor gameProcessor;

	public GridManager gridManager;

	public TTSNetworkManager networkManager;

	public PreGameMenu preGameMenu;

	/// <summary>
	/// Replaced wholesale by setResumableGamesList; AmIAtLimitOfResumableGames treats null as under
	/// the limit.
	/// </summary>
	public List<JSONObject> resumableGamesList = new List<JSONObject>();

	/// <summary>
	/// During replay mode, renderingConfirmedByServer indexes this list with replayCounter to feed
	/// the next stored turn to the processor.
	/// </summary>
	public List<JSONObject> allreplayTurnData;

	public JSONObject replayPenaltyData;

	public JSONObject replayStatsData;

	public int replayCounter;

	public int replayReturnToScreenState = 1;

	/// <summary>
	/// Latched true the first time the limit popup shows, so later list updates at the limit don't
	/// show it again.
	/// </summary>
	private bool shownResumableGameLimitPopup = false;

	public bool showHelpTips = false;

	public bool resetHandeled = false;

	public TextTranslator textTranslator;

	/// <summary>
	/// Read once, when the class is first initialised, from the GAME_SERVER_IP environment
	/// variable, with a fixed fallback literal when it is unset; HandleIOSJustWokeUp uses it for
	/// the socket policy prefetch.
	/// </summary>
	public static readonly string activeIp = System.Environment.GetEnvironmentVariable("GAME_SERVER_IP") ?? "203.0.113.10";

	// Menu pages named by the network replies; apart from the literal states -1, 1, 3, 7, 10, 11 and 16.
	public enum menuStates { WATCHABLE_GAMES_PAGE = 20, POST_GAME_SCREEN_FROM_REWATCHABLE, POST_GAME_FOR_RESUMABLE_REPLAY_WATCH, ONLINE_RESUMABLE_GAMES_PAGE, LEADERS_BOARD_PAGE, FRIENDS_PAGE, RECOVER_PAGE, CUSTOM_PLAYER_PAGE }

	// Server "se" codes beside ClientGameProcessor's SPECIAL_EVENT_* (1, 4).
	public enum SHOT_EVENT_TYPE { VIRTUAL_GAME_ALL_TURNS_COMPLETED_SHOT_FIRED_GOAL_SCORED = 5 }

	// Ball data "mt" beside BallControl's MOVEMENT_TYPE_* (0-6).
	public enum MATCH_TYPE { SETUP_NEW_TURN = 7 }
		
	public bool purchaseStoreActivated = false;

	public bool justEmptiedABoostType = false;

	public bool firstGame = false;

	public bool justAwoken = false;

	public string emailAddressVal;

	public bool showAdvisePopopPostPurchase = false;

	public bool showAdvisePopupOnLevelUp = false;

	public List<JSONObject> myTeamInfo;

	public int upgradePoints;

	public int totalUpgradePointsForAllPlayers;

	public List<JSONObject> friends = new List<JSONObject>();

	public bool scrollDirectionNormal;

	public List<JSONObject> leaderBoardData = new List<JSONObject>();

	public List<JSONObject> boostData = new List<JSONObject>();

	/// <summary>
	/// Starts as "?"; setRank treats any rank containing "?" as not yet known and assigns the first
	/// real rank without a level-up popup.
	/// </summary>
	public string rank = "?";

	/// <summary>
	/// Keeps the untranslated key that setRank received, while rank holds its translated text.
	/// </summary>
	public string originalRankString = string.Empty;

	public int teamModel = -1;

	public string username = string.Empty;

	/// <summary>
	/// Sent as "h" in quick resume and quit requests, compared with "htpi" when picking marking
	/// data, and used as the home indicator in live games.
	/// </summary>
	public int myHumanId = -1;

	public string teamName = string.Empty;

	public int teamPriColor = -1;

	public int teamSecColor = -1;

	public int teamFormation = -1;

	public SteamAchievementManger steamAchievementManager;

	public string uid = string.Empty;

	public List<JSONObject> rewatchableGameData = new List<JSONObject>();

	/// <summary>
	/// getLocalizedCostFor indexes this map directly, so a product id with no entry throws
	/// KeyNotFoundException.
	/// </summary>
	public Dictionary<string, string> localizedCostMap = new Dictionary<string, string>();

	public MusicManager musicManager;

	private TTSLogger ttsLogger;

	public bool vsync = false;

	public int resumableGamesWaitingOnMe = 0;

	public int onlineFriends = 0;

	public bool canRecieveChallenges = false;

	public void setRank(string newRank)
	{
		this.originalRankString = newRank;

		newRank = textTranslator.getTextForKey(originalRankString);

		// A level-up needs three things: the translated rank is not "Noob", the current rank is
		// already known, and it differs from the new one. For example, going from "?" to any rank
		// skips this block and only the final assignment runs.
		if (newRank != "Noob" && !rank.Contains ("?") && rank != newRank) {
			
			rank = newRank;


			// Starts at 1 and is raised by comparing against the translated TK_PLAYER_LEVEL_2 to 6
			// texts in turn, so a rank matching none of them reports level 1 to the Steam stat.
			int levelInt = 1; 

			if(rank == textTranslator.getTextForKey("TK_PLAYER_LEVEL_2")){
				levelInt = 2; 
			}
			
			if(rank == textTranslator.getTextForKey("TK_PLAYER_LEVEL_3")){
				levelInt = 3; 
			}
			
			if(rank == textTranslator.getTextForKey("TK_PLAYER_LEVEL_4")){
				levelInt = 4; 
			}
			
			if(rank == textTranslator.getTextForKey("TK_PLAYER_LEVEL_5")){
				levelInt = 5; 
			}
			
			if(rank == textTranslator.getTextForKey("TK_PLAYER_LEVEL_6")){
				levelInt = 6; 
			}

			steamAchievementManager.setStat("PLAYER_LEVEL", levelInt);
			preGameMenu.popupManager.showLevelUpPopup(newRank);
			this.justEmptiedABoostType = false;
		
			// Only an exactly empty address sets the advise flag; a null address does not match
			// string.Empty.
			if(this.getEmailAddress() == string.Empty)
			{
				this.showAdvisePopupOnLevelUp = true;
			}
		}
		// Runs in every case, so rank always ends up as the translated text whether or not a popup
		// was shown.
		rank = newRank;
		
	}

	void Awake () {
		justAwoken = true;
		// Awake runs before Start, so the camera is already in mode 0 before LaunchGame sets it
		// again.
		gameProcessor.masterCameraControls.setCamMode(0);
	}

	public void setMyTeamInfo(List<JSONObject> list)
	{
		this.myTeamInfo = list;
	}

	public void setBoostData(List<JSONObject> list)
	{
		// Each server entry is rebuilt with translated long name, short name and description
		// looked up by its type number, keeping only "av" and "ty". For example, type 2 reads
		// TK_BOOST_DATA_NAME_TYPE_2; the float values are truncated to int.
		var result = new List<JSONObject>();

		foreach(var boost in list)
		{
			var boostType = (int)boost.GetField("ty").f;	

			var availableValue = (int)boost.GetField("av").f;	

			var newAttachment = new JSONObject();
				newAttachment.AddField("n", textTranslator.getTextForKey("TK_BOOST_DATA_NAME_TYPE_"+boostType));	
				newAttachment.AddField("shortName", textTranslator.getTextForKey("TK_BOOST_DATA_SHORT_NAME_TYPE_"+boostType));	
				newAttachment.AddField("description", textTranslator.getTextForKey("TK_BOOST_DATA_DESC_TYPE_"+boostType));	
				newAttachment.AddField("av", availableValue);	
				newAttachment.AddField("ty", boostType);	
			result.Add(newAttachment);

		}
		
		this.boostData = result;
	}


	public void setRewatchableGameData(List<JSONObject> list)
	{
		 rewatchableGameData = list;
	}

	public void setLeaderBoardData(List<JSONObject> list)
	{
		leaderBoardData = list;
	}

	public bool setResumableGamesList(List<JSONObject> list)
	{
		resumableGamesList = list;
		// The pending-games area is refreshed before the limit check, so it shows the new list
		// even when the warning follows.
		preGameMenu.UpdatePendingGamesArea ();

		if(AmIAtLimitOfResumableGames())
		{
			if (!shownResumableGameLimitPopup) {

				shownResumableGameLimitPopup = true;
				preGameMenu.popupManager.showPopupGameLimitWarning();
			}

			// Returns true on every call made at the limit, even after the popup has already been
			// shown once.
			return true;
		}
		return false;
		
	}

	void OnHideUnity(bool isGameShown)
	{
		if (isGameShown) { } else { }
	}


	// Use this for initialization
	void Start () {

		textTranslator.initTextTranslator();
		networkManager.dontPollForLiveChallenges = true;

		uid = SystemInfo.deviceUniqueIdentifier;

		ttsLogger = new TTSLogger();

		ttsLog("LumberJack Mode Enabled: @"+System.DateTime.Now,false);
		
		// The "-steam" suffix marks a device-based id, and it stays in place unless the Steam
		// block below replaces it.
		uid = uid+"-steam"; // hard coding for steam...

		// When Steam is initialised its user ID replaces the uid entirely; any exception is logged
		// and the suffixed device id is kept.
		try{
			if (SteamManager.Initialized) {
			    uid = Steamworks.SteamUser.GetSteamID().ToString();
			}
		}
		catch(System.Exception e){
			ttsLog(e.StackTrace);
		}
		
		// Only the two landscape orientations are allowed to autorotate.
		Screen.autorotateToLandscapeLeft = true;
		Screen.autorotateToLandscapeRight = true; 
		Screen.autorotateToPortrait = false;
		Screen.autorotateToPortraitUpsideDown = false;
		
		// The pitch is built once: LaunchGame runs again on the error page's retry.
		gridManager.createGrid ();
		LaunchGame ();
	}
	
	/// <summary>
	/// Every message goes to the Unity log; the conditional flag does not change the output.
	/// </summary>
	public void ttsLog(string msg, bool conditional = false) {
		UnityEngine.Debug.Log (msg);
	}
	
	public void LaunchGame(){

		try{

		// Restores the default frame rate and full-speed time scale, shows menu state 11 and stops
		// any game before quality and camera are reset.
		Application.targetFrameRate = TARGET_FPS;
		Time.timeScale = TimeScaleFullSpeed;

			preGameMenu.shiftToMenuForState(11);
		gameProcessor.stopGame ();

			preGameMenu.handleQualitySettingsButton(STARTING_QUALITY_LEVEL);

			gameProcessor.masterCameraControls.setCamMode(0);

		// Login is attempted last, after uid is set in Start and after every reset step above; an
		// exception anywhere in the block switches to menu state 16 with the connection error
		// text.
		HandleIOSJustWokeUp();
		}
		catch(System.Exception e){
			ttsLog(e.StackTrace);
			preGameMenu.shiftToMenuForState(16);
			preGameMenu.errorPageShowError(textTranslator.getTextForKey("TK_ERROR_SERVER_CONNECTION"),true);
		}
	}
	
	public bool AmIAtLimitOfResumableGames(){

		// For example, 12 stored games returns false and 13 returns true.
		if (this.resumableGamesList != null && this.resumableGamesList.Count >= MAX_RESUMABLE_GAMES_PERMITTED) {
			return true; 
		}

		return false;
	}

	public void updateBallPositionBasedOffServerMessage(JSONObject message)
	{
		// DONT CHANGE HOLDS ON THIS
		if(this.gameProcessor.specialEdgeCaseToPreventResettingBallToAPP)
		{
			return;
		}

		// dont force if being dragged
		if (this.gameProcessor.soccerBallControl.possessingPlayer != null && this.gameProcessor.soccerBallControl.possessingPlayer == this.gameProcessor.forceBallToPlayer) {
			return;
		}

		// A "ppid" of -2 or -3 in the ball data ends the update before anything moves; other
		// values are only read for this check.
		var exsistingPossessingPlayerIdValue = -1;

		if(message.GetField("bd"))
		{
			var ballData = message.GetField("bd");

			if(ballData.HasField("ppid"))
			{
				exsistingPossessingPlayerIdValue = (int)ballData.GetField("ppid").f;
				if(exsistingPossessingPlayerIdValue == -2 || exsistingPossessingPlayerIdValue == -3)
				{
					return;
				}
			}
		}

		var ballMovedOnKeeperSweep = false;
		
		// For goal-attempt or render-goal events, the update continues only when "bd" carries "dc"
		// and "dr" other than -1, -1; without "bd" or "dc", or with that target, the method
		// returns early.
		if(message.HasField("se"))
		{
			var se = (int)message.GetField("se").f; // server event
			
			if(se == ClientGameProcessor.SPECIAL_EVENT_GOAL_ATTEMPT || se == ClientGameProcessor.SPECIAL_EVENT_RENDER_GOAL)
			{
				if(se == ClientGameProcessor.SPECIAL_EVENT_GOAL_ATTEMPT || se == ClientGameProcessor.SPECIAL_EVENT_RENDER_GOAL)
				{
					if( ! message.HasField("bd")) return;
					var eventBallData = message.GetField("bd");
					
					if( ! eventBallData.HasField("dc")) return;
					
					var targetCol = (int)eventBallData.GetField("dc").f;
					var targetRow = (int)eventBallData.GetField("dr").f;
					
					if(targetRow == -1 && targetCol == -1) return;
					ballMovedOnKeeperSweep = true;
				}
			}
		}

		// Holder id before the update, or -1 for a loose ball; compared afterwards to pick the
		// conflict popup.
		var prexsistingPossessingPlayerIdValue = -1;
		if (this.gameProcessor.soccerBallControl.possessingPlayer != null)prexsistingPossessingPlayerIdValue =  this.gameProcessor.soccerBallControl.possessingPlayer.id;


		// An "app" of -1 means the message names no holder, and the loose-ball branch below then
		// takes its cell from "bc" and "br".
		var possessingPlayerId = (int)message.GetField("app").f;
		
		var ballCol = (int)message.GetField("acc").f;
		
		var ballRow = (int)message.GetField("acr").f;
		
		// THIS IS THE KEY HERE

		if (!this.gameProcessor.processHalfTime && ! this.gameProcessor.processPlayerResetAndBallSwitch) {
				// Skipped while half-time or a reset-and-switch is pending; in that case
				// renderingConfirmedByServer resets players and ball right after calling this
				// method.
				if(possessingPlayerId != -1)
				{
					// The id indexes allPlayersMap directly, so an id missing from the map throws.
					this.gameProcessor.soccerBallControl.setPossessingPlayerToPlayer(gameProcessor.allPlayersMap[possessingPlayerId].GetComponent<PlayerControl>());
				}
				else
				{
					ballCol = (int)message.GetField("bc").f;
					
					ballRow = (int)message.GetField("br").f;

					this.gameProcessor.soccerBallControl.currentCol = ballCol;
					this.gameProcessor.soccerBallControl.currentRow = ballRow;

					this.gameProcessor.soccerBallControl.possessingPlayer = null;

					// to help give a visual update even if not
					foreach(GameObject go in this.gameProcessor.allPlayersMap.Values)
					{
						// The first player standing on the ball's cell becomes the holder. For
						// example, a loose ball at (4,7) with a player on (4,7) is given to that
						// player even though the server named no holder.
						var pc = go.GetComponent<PlayerControl>();
						if(pc.getCurrentCol() == ballCol && pc.getCurrentRow() == ballRow)
						{
							this.gameProcessor.soccerBallControl.setPossessingPlayerToPlayer(pc);
							break;
						}
					}

						// A held ball is drawn in front of its holder; a loose one is placed at
						// the world position of its grid cell.
						if(this.gameProcessor.soccerBallControl.possessingPlayer != null)
						{
							this.gameProcessor.soccerBallControl.MoveBallInFrontOfPlayer ();
						}
						else
						{ 
							this.gameProcessor.soccerBall.transform.position = this.gridManager.getPositionVectorForGrid(this.gameProcessor.soccerBallControl.currentCol, this.gameProcessor.soccerBallControl.currentRow);
						}
				}
		}

		// Outside replays and rewatching, a change in holder shows a conflict popup: a different
		// holder gets the to-player text, and held-to-loose gets the to-grid text. For example,
		// holder 3 before and 5 after shows the to-player text.
		if (!this.gameProcessor.replayMode && this.gameProcessor.rewatchingToTurn == null) {
					if(this.gameProcessor.soccerBallControl.possessingPlayer != null && this.gameProcessor.soccerBallControl.possessingPlayer.id != prexsistingPossessingPlayerIdValue)
					{
						this.gameProcessor.preGameMenu.popupManager.showConflictPopup(textTranslator.getTextForKey("TK_BALL_CONFLICT_TO_PLAYER"));
					}
					
					if(this.gameProcessor.soccerBallControl.possessingPlayer == null && prexsistingPossessingPlayerIdValue != -1)
					{
						this.gameProcessor.preGameMenu.popupManager.showConflictPopup(textTranslator.getTextForKey("TK_BALL_CONFLICT_TO_GRID"));
					}
				}
	}

	public void updateMarkingPlayersDataFromServer(JSONObject message)
	{
		// Nothing happens without "htpi"; when it equals myHumanId the "htmd" string is used,
		// otherwise "atmd".
		var markingSectionString = string.Empty;

		if(message.HasField("htpi"))
		{
			var myHomeTeamIndicator = (int)message.GetField("htpi").f;
			if (myHomeTeamIndicator == this.myHumanId) {
				markingSectionString = message.GetField ("htmd").str;
			} else {
				markingSectionString = message.GetField ("atmd").str;
			}

			if( markingSectionString != null && markingSectionString != string.Empty)
			{
				// The string holds comma-separated marker:target pairs. For example, "4:9,5:-1"
				// makes player 4 mark player 9 and clears marking on 5; a pair without a colon, a
				// non-number or an unknown id throws.
				var markingObjList = markingSectionString.Split(new string[]{","}, System.StringSplitOptions.None);

				foreach(string s in markingObjList)
				{
					var markingNums = s.Split(new string[]{":"}, System.StringSplitOptions.None);
					
					var markerId = int.Parse(markingNums[0]);
					var targetId = int.Parse(markingNums[1]);

					var markerPC = this.gameProcessor.allPlayersMap[markerId].GetComponent<PlayerControl>();

					if(targetId == -1)
					{
						markerPC.setMarkingPlayer(null,false);
					}
					else
					{
						var targetPC = this.gameProcessor.allPlayersMap[targetId].GetComponent<PlayerControl>();

						markerPC.setMarkingPlayer(targetPC,false);
					}
				}
			}


		}
	}

	public void renderingConfirmedByServer(JSONObject message, bool replayBallWasLoose = false)
	{
		// "crd", when present, resets player positions before the ball and marking are synced
		// against them.
		if(message.HasField("crd")) { 
			this.gameProcessor.ResetPlayerPostionsFromHTDS(message.GetField("crd"));
		}

		// Callers pass true to leave the ball where it is and skip the ball resync.
		if(!replayBallWasLoose){
			this.updateBallPositionBasedOffServerMessage(message);
		}

		// make sure marking stuff is kept in sync
		this.updateMarkingPlayersDataFromServer(message);

		// resetHandeled stays true only for the middle of this method and is cleared again before
		// the turn advances.
		this.resetHandeled = true;

		// "pot" is read unconditionally, so a message without it fails here.
		gameProcessor.owningTeam = (int)message.GetField("pot").f;

		// Half-time wins over a plain reset. Either way both flags are cleared and the camera is
		// recentred, and the accuracy boost is then offered only if one of my players holds the
		// ball.
		if(this.gameProcessor.processHalfTime || this.gameProcessor.processPlayerResetAndBallSwitch)
		{
			if(this.gameProcessor.processHalfTime)
			{
				this.gameProcessor.firstHalf = false;
				this.gameProcessor.swapTeamSidesAndResetPlayersAndBallForHalfTime();
				this.gameProcessor.masterCameraControls.centerCamOnField();

				this.gameProcessor.processHalfTime = false;
				this.gameProcessor.processPlayerResetAndBallSwitch = false;	
			}
			else
			{
				this.gameProcessor.resetPlayersAndBall();
				this.gameProcessor.masterCameraControls.centerCamOnField();

				this.gameProcessor.processHalfTime = false;
				this.gameProcessor.processPlayerResetAndBallSwitch = false;	
			}

			var haveBall = (this.gameProcessor.soccerBallControl.possessingPlayer != null && this.gameProcessor.myPlayerIds.Contains( this.gameProcessor.soccerBallControl.possessingPlayer.id));

			this.gameProcessor.inGameMenu.showAccuracyBoost(haveBall);

		}
		

		resetHandeled = false;

		// Every confirmation advances the turn by one, restarts the timer and clears waypoints
		// before the next turn's input.
		gameProcessor.turnNumber++;
		
		gameProcessor.turnTimerControl.Reset (); // start the turn timer back up
		
		gameProcessor.clearAllPlayerWaypointsAndResetControls();
		
		gameProcessor.showShootZoneIfNeeded();
		
		gameProcessor.setTurnRenderingInProgress(false);
		
		// Replays feed the stored turn at replayCounter straight back into the processor, so
		// replayCounter must stay inside allreplayTurnData. Live games hand over to the processor
		// and switch the camera to mode 8.
		if (gameProcessor.replayMode) {
			var nextObjToProcess = this.allreplayTurnData[this.replayCounter];
			
			gameProcessor.mostRecentServerMessage = nextObjToProcess;
			
			gameProcessor.processTurnDataCore();
			
		} else {
			
			gameProcessor.renderingConfirmedByServerCore ();		
			gameProcessor.masterCameraControls.setCamMode(8);
		}
	}
	
	public void BeginNewGame (JSONObject message, JSONObject ballData, bool isResumableGame = false) {

		this.musicManager.playMusicTrack(false);
		this.preGameMenu.shiftToMenuForState(-1);
		
		// Live games use my id as the home indicator and mark the game as in progress. Replays
		// read "hi" from "ht" and reset both active player ids to -1.
		var homePlayerIdIndicator = this.myHumanId;
		
		if (gameProcessor.replayMode) {
			homePlayerIdIndicator = (int)message.GetField("ht").GetField("hi").f;
			gameProcessor.gameInProgress = false;
			gameProcessor.activeGameAwayPlayerId = -1;
			gameProcessor.activeGameHomePlayerId = -1;
		} else {
			gameProcessor.gameInProgress = true;	
		}
		
		gameProcessor.startGameProcessorWith (message, networkManager, gridManager, homePlayerIdIndicator, ballData, isResumableGame);
	}
	
	public void handleGameWasQuitByOpponent()
	{
	
		gameProcessor.inGameMenu.displayWasQuitMessage (textTranslator.getTextForKey("TK_OPPONENT_FORFIETED"));
	}
	
	public void handleGameWillBeResumedByOpponent()
	{
		gameProcessor.inGameMenu.displaygameWillBeResumedMessage (textTranslator.getTextForKey("TK_OPPONENT_IS_OFFLINE"));
	}
	
	// called when server returns request to "CTW"
	public void processTurn (JSONObject message) {
		
		gameProcessor.clientMoveCollector.resetPlayerMovesDict ();
		
		// Turn 0 starts a game: replays restart through BeginNewGame, and live games fill the
		// pre-game screen. Any other turn number goes to processTurnData.
		var turnNumber = (int)message.GetField("tn").f;
		
		if(turnNumber == 0)
		{
			// The mere presence of the field marks a solo game, whatever its value.
			if(message.HasField("autoStartedAIGame"))
			{
				gameProcessor.soloGame = true;
			}

			if (gameProcessor.replayMode) { // restart the replay next time
				
				gameProcessor.renderingConfirmedByServerCore();
				
				var ballData = message.GetField("bd");
				
				BeginNewGame(message, ballData);
			} else {
				
				preGameMenu.shiftToMenuForState(7);
				var homeTeamJson = message.GetField("ht");
				var homeTeamName = homeTeamJson.GetField("n").str;
				
				var awayTeamJson = message.GetField("at");
				var awayTeamName = awayTeamJson.GetField("n").str;
				
				var penaltiesToGo = (int)message.GetField("ppg").f;
				
				var firstToWin = (int)message.GetField("pfw").f;
				
				var firstToQuit = (int)message.GetField("pfq").f;
				
				var homeTeamRank = textTranslator.getTextForKey(message.GetField("htr").str);
				
				// The whole start message is kept on the pre-game menu alongside the values passed
				// below.
				this.preGameMenu.gameStartMessage = message;
								
				var homeScore = (int)homeTeamJson.GetField("pc").f;
				var awayScore = (int)awayTeamJson.GetField("pc").f;

				var companionScore = (int)awayTeamJson.GetField("sc").f;
				var companionRank = textTranslator.getTextForKey(message.GetField("atr").str);

				// When both "pc" values match, the away side shows its "sc" value instead; for
				// example, 3 and 3 with "sc" 12 shows 3 against 12.
				if(homeScore == awayScore)
				{
					awayScore = companionScore;
				}

				preGameMenu.updatePreGameScreen(homeTeamName,
				                         awayTeamName,
				                         penaltiesToGo,
				                         firstToWin,
				                         firstToQuit,
				                         homeScore,
				                         awayScore,
				                        homeTeamRank,
				                        companionRank);
			}
			
		} else {
			
			// The first non-zero turn clears the initial-challenge flag.
			if(gameProcessor.initialChallenge)
			{
				gameProcessor.initialChallenge = false;
			}
			
			gameProcessor.processTurnData (message);
		}
	}
	
	public void HandleIOSJustWokeUp()
	{
		// portal pre access
		Security.PrefetchSocketPolicy(EvvarexClient.activeIp, 12359);

		// Called last by LaunchGame, so uid has already been set by Start when auto-login starts.
		this.gameProcessor.preGameMenu.shiftToMenuForState(11);
		networkManager.autoLoginToServer (uid);
	}

	void OnApplicationFocus(bool state)
	{
	}
	// quick connect...
	public void quickResume()
	{
		// Builds a "CRLA" request with game id, current turn number and my id, and writes it as
		// one line over a connection opened with connectToServer(false).
		JSONObject quickResumeRequest = new JSONObject();
		quickResumeRequest.AddField("ty", "CRLA");
		quickResumeRequest.AddField("gi", gameProcessor.gameId);
		quickResumeRequest.AddField("turnId", gameProcessor.turnNumber);
		quickResumeRequest.AddField("h", myHumanId);
		
		networkManager.connectToServer(false);
		networkManager.streamToServer.WriteLine (quickResumeRequest.ToString());
		// Flushing pushes the line out before polling speeds are restored and the local game is
		// stopped.
		networkManager.streamToServer.Flush ();
		
		networkManager.setSendingPollingSpeedsBackToNormalAndClear();
		
		gameProcessor.stopGame();
	}
	
	public void quickQuit()
	{
		
		// Same sequence as quickResume, but of type "CQ" and without a turn id.
		JSONObject quickQuitRequest = new JSONObject();
		quickQuitRequest.AddField("ty", "CQ");
		quickQuitRequest.AddField("gi", gameProcessor.gameId);
		quickQuitRequest.AddField("h", myHumanId);
		
		networkManager.connectToServer(false);
		networkManager.streamToServer.WriteLine (quickQuitRequest.ToString());
		networkManager.streamToServer.Flush ();
		
		networkManager.setSendingPollingSpeedsBackToNormalAndClear();
		
		gameProcessor.stopGame();
	}

	public string getLocalizedCostFor(string productId)
	{
		return this.localizedCostMap[productId];
	}

	public void setEmailAddress(string newVal)
	{
		emailAddressVal = newVal;
		// Any value other than an empty string clears both advise flags, including null.
		if(emailAddressVal != string.Empty)
		{
			this.showAdvisePopopPostPurchase = false;
			this.showAdvisePopupOnLevelUp = false;
		}
	}

	public string getEmailAddress(){
		return this.emailAddressVal;
	}

}
