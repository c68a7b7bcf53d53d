/*
 * Runs one match on the client: it builds the pitch objects from the server's start data, times
 * and sends the local side's moves, animates each turn the server resolves, and then reports the
 * rendering back or steps a replay forward. startGameProcessorWith must run first, because it
 * fills allPlayersMap, soccerBallControl and the two keepers, and nearly every other method reads
 * them. The loop is that Update ends the human turn and calls sendCurrentTurnToServer.
 * processTurnData then assigns destinations and hands ball data to the ball processor. Update
 * watches the movement until it finishes and calls renderingComplete. The class also orders the
 * penalty shootout and holds a rule-based move generator for a computer-controlled team.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Linq;

/// <summary>
/// One MonoBehaviour holds every piece of match state. Its public fields are read and written by
/// the ball, keeper, menu and network components that get a reference to it (for example
/// soccerBallControl.processor and keeper processor).
/// </summary>
public class ClientGameProcessor : MonoBehaviour {
	public bool gameInProgress = false;
	public bool tutorialMode = false;
	public bool replayMode = false;
	public bool replayModeForMyGame = false;
	/// <summary>
	/// When non-null, renderingComplete stops reporting to the server: it makes this message the
	/// current one and reprocesses it, then clears this field.
	/// </summary>
	public JSONObject rewatchingToTurn = null;
	/// <summary>
	/// Read by renderingComplete after a rewatch has caught up. When true it opens the penalty
	/// shootout popup instead of handing the latest message to the goal handler.
	/// </summary>
	public bool forcePenaltyDataCollectionAfterReplay = false;
	public int homeTeamScore = 0;
	public int awayTeamScore = 0;
	public int totalTurns = 0;

	public bool madeUpBool = false;


	/// <summary>
	/// The start message passed to startGameProcessorWith. It is also the first value of
	/// mostRecentServerMessage.
	/// </summary>
	private JSONObject gameData;
	public GameObject menuStuff;
	public GameObject soccerPlayerPrefab;
	public GameObject soccerBallPrefab;
	public GameObject goalKeeperPrefab;
	public GameObject tokenCirPrefab;
	public GameObject tokenSqrPrefab;
	public GridManager gridManager;
	public TTSNetworkManager networkManager;

	public ClientMoveCollector clientMoveCollector;
	public bool resumingGame = false;
	public SelectedManager selectedManager;

	/// <summary>
	/// Fixed for the whole match: true only when the server's home player id equals the id passed
	/// to startGameProcessorWith. Any other id, including a spectator's, makes the away team's
	/// players count as this client's.
	/// </summary>
	public bool isHomePlayer = false;
	/// <summary>
	/// Unlike isHomePlayer, this flips at half time
	/// (swapTeamSidesAndResetPlayersAndBallForHalfTime, or a resume after turn 15). It picks which
	/// shoot selector is the local target.
	/// </summary>
	public bool isOnHomeSide = false;
	/// <summary>
	/// Recomputed from firstHalf at the start of every processed turn. resetPlayersAndBall combines
	/// it with owningTeam to choose the kick-off side.
	/// </summary>
	public bool homeTeamShootingAway = false; //first half is true, second half is false;
	/// <summary>
	/// The selector for the goal the local side attacks: the away selector while isOnHomeSide is
	/// true, the home selector otherwise.
	/// </summary>
	public ShootSelectorControl myTargetShootSelectorControl = null;
	public ShootSelectorControl homeShootSelectorControl;
	public ShootSelectorControl awayShootSelectorControl;
	/// <summary>
	/// Ids of the outfield players this client controls, filled while players are spawned. Click
	/// colliders, marking waypoints and the marking string sent each turn are all driven by this
	/// list.
	/// </summary>
	public List<int> myPlayerIds;
	/// <summary>
	/// Mirrors the last argument given to lockOutPlayerClicks, so Update re-enables clicks only
	/// once per human turn.
	/// </summary>
	public bool playerCollidersDisabled = false;

	/// <summary>
	/// True only when a resumed game starts exactly on turn 16.
	/// </summary>
	public bool specialEdgeCaseResumingGameOnTurn16 = false;

	/// <summary>
	/// Change it through setHumanTurnInProgress, which also switches the ball's trail renderer.
	/// </summary>
	public bool humanTurnInProgress = false;
	public TurnTimerControl turnTimerControl;
	/// <summary>
	/// Accumulates frame time so the turn timer advances in fixed 0.1 second steps, not once per
	/// frame.
	/// </summary>
	private float timeSinceLastUpdate = 0.0f;

	public Light sun;

	/// <summary>
	/// Outfield players only, keyed by server id. Keepers are created separately and are never
	/// added, so lookups for keeper ids fail here.
	/// </summary>
	public Dictionary<int, GameObject> allPlayersMap;

	public bool turnRenderingInProgressNow = false;
	/// <summary>
	/// Seconds since the current turn started rendering. processTurnDataCore resets it, and Update
	/// compares it with maxRenderingTimeBeforeAutoCompleteIt.
	/// </summary>
	private float turnRenderingTime = 0.0f;

	public GameObject soccerBall;
	public BallControl soccerBallControl;
	/// <summary>
	/// While set, Update adds the default keeper throw-in move during the human turn and arms
	/// forceKeeperThrowInMoveIfNotFound. swapTeamSidesAndResetPlayersAndBallForHalfTime and
	/// startGameProcessorWith clear it.
	/// </summary>
	public bool showGoalKeeperThrowInControlOnTurnStart = false;

	/// <summary>
	/// Keepers are fixed to a physical end (left at z -33, right at z 33). homeGoalKeeper and
	/// awayGoalKeeper map them to teams depending on the half.
	/// </summary>
	public KeeperControl leftSideGoalKeeper;
	public KeeperControl rightSideGoalKeeper;

	public MasterCameraControl masterCameraControls;
	public BallProcessingModule ballProcessor;
	public GoalZone goalZone;
	public BoostManager boostManager;
	/// <summary>
	/// Sent with the rendering results and reset to false at the start of every processed turn.
	/// </summary>
	public bool goalRendered = false;

	public bool processGoal = false;
	public bool processHalfTime = false;

	//Used to Goal/Half-Time the game since we want to know it's starts of a turn so we can pause for fanfare text
	public int specialTurnEvent = 0;
	/// <summary>
	/// Set during replay when a turn's data has "gs" true and no special turn event.
	/// </summary>
	public bool processPlayerResetAndBallSwitch = false;
	/// <summary>
	/// The message that processTurnDataCore, movePlayersToTheirResetPos and createAIMoves read
	/// from. A rewatch replaces it with rewatchingToTurn.
	/// </summary>
	public JSONObject mostRecentServerMessage = null;
	public bool syncedGoalStatusWithServerConfirmed = false;

	public ConfettiControl confettiControl;
	public bool soloGame = false;
	public bool initialChallenge = false;
	public InGameMenu inGameMenu;
	public PreGameMenu preGameMenu;

	/// <summary>
	/// One of the POSSESSING_TEAM_* values, taken from the "pot" field of each turn.
	/// </summary>
	public int owningTeam = POSSESSING_TEAM_HOME;

	public Material blueTeamTokenMaterial;
	public Material redTeamTokenMaterial;
	public Material yellowTeamTokenMaterial;
	public Material tealTeamTokenMaterial;
	public Material tealMaterial;
	public Material blueMaterial;
	public Material redMaterial;
	public Material yellowMaterial;
	public Material whiteMaterial;

	public Material blueTransMaterial;
	public Material redTransMaterial;
	public Material yellowTransMaterial;
	public Material tealTransMaterial;

	public List<Material> modelTypeMale1UniformChoices;
	public List<Material> modelTypeMale2UniformChoices;
	public List<Material> modelTypeMale3UniformChoices;
	public List<Material> modelTypeFeMale1UniformChoices;
	public List<Material> modelTypeFeMale2UniformChoices;
	public List<Material> modelTypeFeMale3UniformChoices;

	/// <summary>
	/// Color fields hold COLOR_* values, and model fields hold MODEL_TYPE_* values. The away
	/// primary color is replaced by the secondary color when it clashes with the home primary.
	/// </summary>
	public int homeTeamPriColor;
	public int homeTeamSecColor;
	public int awayTeamPriColor;
	public int awayTeamSecColor;

	public int awayTeamPriModel = MODEL_TYPE_MALE_1;
	public int homeTeamPriModel = MODEL_TYPE_MALE_1;

	public string homeTeamName = "Home Team!";
	public string awayTeamName = "Away Team!";

	//Boosts Manager
	string boostsUsedByForReplayText = string.Empty;

	/// <summary>
	/// Filled by processTurnDataCore. Update shows each list once and then sets it to null, so the
	/// boost popup is not shown again on later frames of the same turn.
	/// </summary>
	List<JSONObject> boostsActivatedByOpponentThisTurn = null;
	List<JSONObject> allBoostsActivatedThisTurn = null;
	/// <summary>
	/// A count of boosts used, carried for a resumed game.
	/// </summary>
	public int resumingGameUsedBoostCount = 0;
	public PlayerControl forceBallToPlayer = null;

	public TutorialGuide tutorialGuide;

	public bool firstHalf = true;

	public int aiDifficulty = AI_LEVEL_MED;
	/// <summary>
	/// Counts AI sprints in a row. Sprint decisions check it against MAX_AI_CONSECUTIVE_SPRINTS, a
	/// completed pass resets it to 0, and so does a turn in which the AI has no ball.
	/// </summary>
	public int aiConsectiveSprints = 0;
	/// <summary>
	/// Armed when the default throw-in move is shown. sendCurrentTurnToServer checks the collected
	/// moves, adds the default throw-in if none is present, and clears the flag.
	/// </summary>
	public bool forceKeeperThrowInMoveIfNotFound = false;
	/// <summary>
	/// Set after a rewatch reprocesses its target turn. The next renderingComplete uses it up
	/// instead of sending results to the server.
	/// </summary>
	public bool justResetWatchingToTurn = false;

	/// <summary>
	/// The id passed to startGameProcessorWith. It is sent back as the human id in rendering
	/// results.
	/// </summary>
	public int playingAsOrSpectatingAsHumanId = -1;
	public int activeAwayTeamColor;
	public int activeHomeTeamColor;
	public int turnNumber = -1;
	public int gameId = -1;

	//for penalty shootouts
	public bool collectingShootoutData = false;
	/// <summary>
	/// Cleared at game start, reset and stop. selectPenaltyShootoutData also sets
	/// collectingShootoutData and starts a new list.
	/// </summary>
	public List<int> collectedPenaltyShootoutData = null;
	/// <summary>
	/// Counts penalty kicks taken. An even count means a home kicker, and the shootout ends when
	/// the count reaches 10.
	/// </summary>
	public int penShootOutPlayerCounter = 0;
	public int penShootOutPlayerIndex = 0;
	public KeeperControl penShootActiveKeeper = null;
	public int penShootActiveKeeperSaveDir;
	/// <summary>
	/// Per-kick directions indexed by penShootOutPlayerIndex, using the left/center/right ordering
	/// described above renderPenaltyShootout.
	/// </summary>
	List<int> penShootHomeShoots = null;
	List<int> penShootAwayShoots = null;
	List<int> penShootHomeSaves = null;
	List<int> penShootAwaySaves = null;

	public bool allPlayersDoneMoving = false;

	//Match Highlight UI Stuff
	public GameObject playerNameHolderPreFab;
	/// <summary>
	/// After 10 seconds of rendering, Update treats the turn as finished even if players or ball
	/// processing have not completed.
	/// </summary>
	float maxRenderingTimeBeforeAutoCompleteIt = 10.0f;
	public List<PlayerNameHolder> allNameHolders = null;
	public bool playerNamesShown = true;
	public bool penShootOutHomeTeamPlayer = true;

	public List<GameObject> homePlayerObjs = new List<GameObject>();
	public List<GameObject> awayPlayerObjs = new List<GameObject>();
	/// <summary>
	/// Name tags and both keepers are collected here so stopGame can destroy them along with the
	/// team lists.
	/// </summary>
	private List<GameObject> otherInstantiedObjs = new List<GameObject>();

	//For resuming a game at Turn 17
	public int activeGameAwayPlayerId = -1;
	/// <summary>
	/// Set from the start data's home and away "hi" fields, and reset to -1 by stopGame.
	/// </summary>
	public int activeGameHomePlayerId = -1;
	public int goalStatusCode = -1;
	/// <summary>
	/// processTurnDataCore sets this to true and sets syncedGoalStatusWithServerConfirmed to false
	/// at the start of each turn.
	/// </summary>
	public bool syncedGoalStatusWithServer = true;

	/// <summary>
	/// Sent as "dlp" with each submitted turn.
	/// </summary>
	public int delayedPlayerId = -1;

	/// <summary>
	/// Set by startGameProcessorWith when it replaces a possessing id that matched the intercepting
	/// id.
	/// </summary>
	public bool specialEdgeCaseToPreventResettingBallToAPP = false;

	public EffectsManager effectsManager;
	public AILogic aiLogic;

	#region LiveGame Constants
	/// <summary>
	/// Compared with a turn message's "se" field.
	/// </summary>
	public const int SPECIAL_EVENT_GOAL_ATTEMPT = 1;
	public const int SPECIAL_EVENT_RENDER_GOAL = 4;
	
	/// <summary>
	/// Compared with the "ste" field of each turn message.
	/// </summary>
	public const int SPECIAL_TURN_EVENT_NOTHING = 0;
	public const int SPECIAL_TURN_EVENT_HALF_TIME = 1;
	public const int SPECIAL_TURN_EVENT_FULL_TIME = 2;

	/// <summary>
	/// Game outcome codes.
	/// </summary>
	public const int GAME_RESULT_LOSS = 0;
	public const int GAME_RESULT_WIN = 1;
	public const int GAME_RESULT_DRAW = 2;
	public const int GAME_RESULT_FORFEIT = 3;

	//Not same as PlayerControl Colors
	public const int POSSESSING_TEAM_HOME = 0;
	/// <summary>
	/// Compared with owningTeam, which comes from "pot".
	/// </summary>
	public const int POSSESSING_TEAM_AWAY = 1;

	public const int FORMATION_TYPE_212 = 0;
	public const int FORMATION_TYPE_311 = 1;
	public const int FORMATION_TYPE_113 = 2;

	/// <summary>
	/// Values for aiDifficulty. Solo games are forced to MED and tutorials to TUTORIAL in
	/// startGameProcessorWith, and createAIMoves uses scripted moves only at TUTORIAL.
	/// </summary>
	public const int AI_LEVEL_EASY = 0;
	public const int AI_LEVEL_MED = 1;
	public const int AI_LEVEL_HARD = 2;
	public const int AI_LEVEL_PRACTICE_MODE = 3;
	public const int AI_LEVEL_TUTORIAL = 4;

	/// <summary>
	/// Also used as indexes into each uniform material list in getMaterialForModel, so every list
	/// needs an entry at each index passed in.
	/// </summary>
	public const int COLOR_RED = 0;
	public const int COLOR_BLUE = 1;
	public const int COLOR_YELLOW = 2;
	public const int COLOR_TEAL = 3;
	public const int COLOR_WHITE = 4;
	public const int CHECKERED_COLOR = 5;

	/// <summary>
	/// Select which uniform list getMaterialForModel uses.
	/// </summary>
	public const int MODEL_TYPE_MALE_1 = 0;
	public const int MODEL_TYPE_MALE_2 = 1;
	public const int MODEL_TYPE_MALE_3 = 2;
	public const int MODEL_TYPE_FEMALE_1 = 3;
	public const int MODEL_TYPE_FEMALE_2 = 4;
	public const int MODEL_TYPE_FEMALE_3 = 5;

	//-------------AI STUFF --------------->
	public const int MAX_AI_CONSECUTIVE_SPRINTS = 2;
	/// <summary>
	/// Results of getSectorBallIsIn, based on the ball's column.
	/// </summary>
	public const int AI_SECTOR_HOME = 0;
	public const int AI_SECTOR_AWAY = 1;
	public const int AI_SECTOR_MID = 2;

	/// <summary>
	/// Columns from a goal within which an AI attacker may shoot; half of it (4) is the
	/// always-shoot distance. The grid constants below are fixed target cells for AI sprints and
	/// support runs.
	/// </summary>
	public const int AI_SHOOT_RANGE = 8;
	public const int AI_GRID_SHOOT_HOME_COL = 3;
	public const int AI_GRID_SHOOT_HOME_ROW = 7;
	public const int AI_GRID_SHOOT_AWAY_COL = 18;
	public const int AI_GRID_SHOOT_AWAY_ROW = 6;

	public const int AI_GRID_CENTER_SUPPORT_HOME_COL = 4;
	public const int AI_GRID_CENTER_SUPPORT_HOME_ROW = 9;
	public const int AI_GRID_CENTER_SUPPORT_AWAY_COL = 17;
	public const int AI_GRID_CENTER_SUPPORT_AWAY_ROW = 9;



	#endregion

	// Returns true if Turn Rendering in progress
	public bool isTurnRenderingInProgress() {
		return this.turnRenderingInProgressNow;
	}

	/// <summary>
	/// Marks whether a turn is being animated. The in-game menu button is disabled while it is, and
	/// the camera switches mode, except that an active mode key of 11 is left alone when rendering
	/// starts.
	/// </summary>
	public void setTurnRenderingInProgress(bool state) {
		this.turnRenderingInProgressNow = state;
		inGameMenu.menuButtonActualButton.interactable = !state;
		if (state && masterCameraControls.getModeKey() != 11) {
			this.masterCameraControls.setCamMode(10);
		} else if (!state) {
			this.masterCameraControls.setCamMode(8);
		}
	}

	/// <summary>
	/// Teams switch ends at half time. The home keeper is the left-side keeper while firstHalf is
	/// true and the right-side one afterwards; awayGoalKeeper is the mirror image.
	/// </summary>
	public KeeperControl homeGoalKeeper() {
		if (firstHalf) {
			return leftSideGoalKeeper;
		}
		return rightSideGoalKeeper;
	}
	public KeeperControl awayGoalKeeper() {
		if (firstHalf) {
			return rightSideGoalKeeper;
		}
		return leftSideGoalKeeper;
	}
	
	/// <summary>
	/// Tears a match down and returns to the pre-game menu. It clears turn and rendering flags,
	/// destroys the ball, both team lists and the extra objects (name tags, keepers), resets the
	/// timer and game-type flags, hides both shoot selectors, and lets the client accept challenges
	/// again.
	/// </summary>
	public void stopGame() {
		allNameHolders.Clear();
		preGameMenu.changeTheLights(true);
		gameInProgress = false;
		activeGameAwayPlayerId = -1;
		activeGameHomePlayerId = -1;
		masterCameraControls.topDownCam.enabled = true;
		setSlowMotion(false);
		collectingShootoutData = false;
		collectedPenaltyShootoutData = new List<int>();
		setHumanTurnInProgress(false);
		setTurnRenderingInProgress(false);
		goalZone.hideGoalZone();
		rewatchingToTurn = null;
		Destroy(soccerBall);
		foreach(GameObject playerObj in homePlayerObjs) {
			Destroy(playerObj);
		}
		foreach(GameObject playerObj in awayPlayerObjs) {
			Destroy(playerObj);
		}
		foreach(GameObject otherObj in otherInstantiedObjs) {
			Destroy(otherObj);
		}
		turnTimerControl.Reset();
		inGameMenu.gameObject.SetActive(false);
		preGameMenu.gameObject.SetActive(true);
		resetGameTypeParams();
		awayShootSelectorControl.currentlyShowing = false;
		homeShootSelectorControl.currentlyShowing = false;
		networkManager.evvarexClient.canRecieveChallenges = true;
		preGameMenu.client.musicManager.musicModeMenu = true;
		masterCameraControls.setCamMode(0);

	}


	/// <summary>
	/// Builds a match from the server's start data. It reads team and ball fields, spawns outfield
	/// players and their tokens and name tags, places the ball, spawns and configures both keepers,
	/// sets the turn timer rate, and then either enters a resumed game's recap state or starts a
	/// fresh game or replay. playerId decides which side this client controls, and isResumableGame
	/// only changes the timer rate.
	/// </summary>
	public void startGameProcessorWith(JSONObject initGameData, TTSNetworkManager networkManager, GridManager gridManager, int playerId, JSONObject ballData, bool isResumableGame = false) {
		tutorialGuide.hideStuff();
		preGameMenu.removeMyTeamFromMenu();
		clientMoveCollector.resetPlayerMovesDict ();
		// Cleared here for the network client's reset handling in the new game.
		networkManager.evvarexClient.resetHandeled = false;
		showGoalKeeperThrowInControlOnTurnStart = false;

		//shootout data collection
		collectingShootoutData = false;
		collectedPenaltyShootoutData = new List<int>();

		//Match Highlight UI Stuff
		allNameHolders = new List<PlayerNameHolder>();
		madeUpBool = false;
		processGoal = false;
		processPlayerResetAndBallSwitch = false;
		isHomePlayer = false;
		isOnHomeSide = false;
		goalRendered = false;
		owningTeam = POSSESSING_TEAM_HOME;
		firstHalf = true;
		ballProcessor.ballMovementType = -1;
		ballProcessor.nextAnimType = -1;
		gameData = initGameData;
		this.gridManager = gridManager;
		this.networkManager = networkManager;
		mostRecentServerMessage = gameData;//always start with the initial valid data for most recent server message
		ballProcessor.saveEventHandeled = true;
		
		// The game id and turn number come first because the turn number decides the half: any
		// turn above 15 starts in the second half.
		gameId = (int)gameData.GetField("gi").f;
		turnNumber = (int)gameData.GetField("tn").f;

		if (turnNumber > 15){
			firstHalf = false;
		}

		playingAsOrSpectatingAsHumanId = playerId;
		int activeKickingPlayerId = -1;
		// Lookup of each player's last movement from "mo". A combo entry records its kicking
		// player instead of being stored. A second non-combo entry for the same player id would
		// make Dictionary.Add throw.
		Dictionary<int, JSONObject> mvmData = new Dictionary<int, JSONObject>();
		if(gameData.HasField("mo")){
			foreach(JSONObject movement in gameData.GetField("mo").list){ //generate a lookup table based on the array of available movement reset data
				int moveTypeCheck = (int)movement.GetField("mvt").f;
				if(moveTypeCheck == MoveIntention.MOVE_TYPE_COMBO){
					activeKickingPlayerId = (int)movement.GetField("pi").f;
				}else{
					mvmData.Add((int)movement.GetField("pi").f, movement);
				}
			}
		}
		// Solo games outside replay always use medium AI. Tutorial mode is checked afterwards, so
		// it overrides that.
		if(soloGame && !replayMode){
			aiDifficulty = AI_LEVEL_MED;
		}
		if(tutorialMode){
			aiDifficulty = AI_LEVEL_TUTORIAL;
		}
		myPlayerIds = new List<int>();
		totalTurns = (int)gameData.GetField("tt").f;

		JSONObject homeTeamData = gameData.GetField("ht");
		homeTeamName = homeTeamData.GetField("n").str;
		activeGameHomePlayerId = (int)homeTeamData.GetField("hi").f;
		// Local ownership is decided only here, by comparing the home team's "hi" field with the
		// caller's player id.
		if(homeTeamData.GetField("hi").f == playerId){
			isHomePlayer = true;
			isOnHomeSide = true;
		}
		homeTeamPriColor = (int)homeTeamData.GetField("pc").f;
		homeTeamSecColor = (int)homeTeamData.GetField("sc").f;
		activeHomeTeamColor = homeTeamPriColor;
		homeTeamPriModel = (int)homeTeamData.GetField("mdt").f;

		JSONObject awayTeamData = gameData.GetField("at");
		activeGameAwayPlayerId = (int)awayTeamData.GetField("hi").f;
		awayTeamName = awayTeamData.GetField("n").str;
		awayTeamPriColor = (int)awayTeamData.GetField("pc").f;
		awayTeamSecColor = (int)awayTeamData.GetField("sc").f;
		awayTeamPriModel = (int)awayTeamData.GetField("mdt").f;

		// Clash rule: when both primary colors are equal, the away team wears its secondary color.
		// For example, both red (0) means away uses its "sc" value.
		if(homeTeamPriColor == awayTeamPriColor) {
			awayTeamPriColor = awayTeamSecColor;
		}

		activeAwayTeamColor = awayTeamPriColor;

		List<JSONObject> homeTeamPlayers = homeTeamData.GetField("ps").list;
		List<JSONObject> awayTeamPlayers = awayTeamData.GetField("ps").list;
		allPlayersMap = new Dictionary<int, GameObject>();
		// Optional ball fields default to -1: kicking ("kpid"), intercepting ("ipid") and previous
		// possessor ("ippid").
		int ballsPossessingPlayerID = (int)ballData.GetField("ppid").f;
		int ballsKickingPlayerId = -1;
		if(ballData.HasField("kpid")){
			ballsKickingPlayerId = (int)ballData.GetField("kpid").f;
		}
		int ballsInterceptingPlayerId = -1;
		if(ballData.HasField("ipid")){
			ballsInterceptingPlayerId = (int)ballData.GetField("ipid").f;
		}
		int ballsPreviousPossessingPlayerId = -1;
		if(ballData.HasField("ippid")){
			ballsPreviousPossessingPlayerId = (int) ballData.GetField("ippid").f;
		}
		specialEdgeCaseToPreventResettingBallToAPP = false;

		// When the possessing id equals the intercepting id, possession is moved back to the
		// previous possessor, or else to the kicker, and the edge-case flag is set. Both ids
		// default to -1, so this also fires when nobody holds the ball and no interceptor is sent.
		// For example, ppid -1, no ipid, kpid 7 gives possession to 7 with the flag set.
		if (ballsPossessingPlayerID == ballsInterceptingPlayerId) {
			if(ballsPreviousPossessingPlayerId != -1) {
				ballsPossessingPlayerID = ballsPreviousPossessingPlayerId;
				specialEdgeCaseToPreventResettingBallToAPP = true;
			}
			else if (ballsKickingPlayerId != -1) {
				ballsPossessingPlayerID = ballsKickingPlayerId;
				specialEdgeCaseToPreventResettingBallToAPP = true;
			}
		}

		// No possessor but a known kicker: the kicker is treated as holding the ball.
		if (ballsPossessingPlayerID == -1  && ballsKickingPlayerId != -1) {
			ballsPossessingPlayerID = ballsKickingPlayerId;
		}

		// A keeper id as possessor is overridden when the kicker is a real outfield player, so the
		// ball starts with that kicker.
		if((ballsPossessingPlayerID == BallProcessingModule.AWAY_KEEPER_PLAYER_ID || ballsPossessingPlayerID == BallProcessingModule.HOME_KEEPER_PLAYER_ID) && ballsKickingPlayerId != BallProcessingModule.NOBODY && ballsKickingPlayerId != BallProcessingModule.AWAY_KEEPER_PLAYER_ID && ballsKickingPlayerId != BallProcessingModule.HOME_KEEPER_PLAYER_ID) {
			ballsPossessingPlayerID = ballsKickingPlayerId;
		}

		PlayerControl playerWithBallControlScript = null;

		soccerBall = Instantiate(soccerBallPrefab) as GameObject;
		soccerBallControl = soccerBall.GetComponent<BallControl>();
		soccerBallControl.inMotion = false;

		// Interception priorities are interleaved between teams: home players get 1, 3, 5 and away
		// players get 2, 4, 6, so no two players share a value.
		int teamCounter = 1;
		homePlayerObjs = new List<GameObject>();
		awayPlayerObjs = new List<GameObject>();
		// Stops one short of the list because the last entry of "ps" is the keeper, which is built
		// separately below.
		for(int i = 0; i < homeTeamPlayers.Count - 1; i++){ //Last one is goalie
			JSONObject playerStruct = homeTeamPlayers[i];
			GameObject newPlayer = Instantiate(soccerPlayerPrefab) as GameObject;
			int playeridNum = (int)playerStruct.GetField("i").f;
			homePlayerObjs.Add(newPlayer);
			PlayerControl currentPlayerControl = newPlayer.GetComponent<PlayerControl>();
			currentPlayerControl.interceptionPriority = teamCounter; //handed out all odds to home team here
			teamCounter += 2;
			currentPlayerControl.playerType = (int)playerStruct.GetField("pt").f;
			currentPlayerControl.setPlayerName(playerStruct.GetField("pnm").str);
			
			GameObject newNameHolder = Instantiate(playerNameHolderPreFab) as GameObject;
			PlayerNameHolder nameHolderHolder = newNameHolder.GetComponent<PlayerNameHolder>();
			nameHolderHolder.setPlayerControl( currentPlayerControl);
			allNameHolders.Add(nameHolderHolder);
			otherInstantiedObjs.Add(newNameHolder);

			// "ptt" decides the token shape below, while "pt" is stored as the PlayerControl's
			// playerType.
			int playerType = (int)playerStruct.GetField("ptt").f;
			currentPlayerControl.setCurrentCol((int)playerStruct.GetField("rc").f);
			currentPlayerControl.setCurrentRow((int)playerStruct.GetField("rr").f);
			if(mvmData.ContainsKey(playeridNum)){ //Last position before leaving the game is used to start the game here
				// Only a MOVE entry replaces the reset cell ("rc"/"rr") with its final cell
				// ("fc"/"fr"); other move types leave the reset cell.
				if(mvmData[playeridNum].GetField("mvt").f == MoveIntention.MOVE_TYPE_MOVE){
					currentPlayerControl.setCurrentCol((int)mvmData[playeridNum].GetField("fc").f);
					currentPlayerControl.setCurrentRow((int)mvmData[playeridNum].GetField("fr").f);
				}
			}
			newPlayer.transform.position = gridManager.getPositionVectorForGrid(currentPlayerControl.getCurrentCol(), currentPlayerControl.getCurrentRow());

			int modelType = (int)playerStruct.GetField("mdt").f;
			ApplyTextureForPlayer(newPlayer, homeTeamPriColor, modelType, false);

			currentPlayerControl.waypointRenderer.setMaterialBasedOnTeamColor(homeTeamPriColor);
			currentPlayerControl.id = playeridNum;

			currentPlayerControl.statPointsTackling = (int)playerStruct.GetField("pspt").f;

			// In a replay, stats recorded for this player replace the ones in the start data.
			// Tackling is keyed by the bare id, and the other stats by the id, a colon and the
			// stat's field name, for example "12:psps".
			if(networkManager.evvarexClient.replayStatsData != null){
				currentPlayerControl.statPointsTackling = (int)networkManager.evvarexClient.replayStatsData.GetField(""+playeridNum).f;
			}

			currentPlayerControl.statPointsShooting = (int)playerStruct.GetField("psps").f;

			if(networkManager.evvarexClient.replayStatsData != null && networkManager.evvarexClient.replayStatsData.HasField(playeridNum+":psps")){
				currentPlayerControl.statPointsShooting = (int)networkManager.evvarexClient.replayStatsData.GetField(""+playeridNum+":psps").f;
			}
			currentPlayerControl.statPointsPassAccuracy = (int)playerStruct.GetField("pspa").f;

			if(networkManager.evvarexClient.replayStatsData != null && networkManager.evvarexClient.replayStatsData.HasField(playeridNum+":pspa")){
				currentPlayerControl.statPointsPassAccuracy = (int)networkManager.evvarexClient.replayStatsData.GetField(""+playeridNum+":pspa").f;
			}
			currentPlayerControl.statPointsPassDistance = (int)playerStruct.GetField("pspd").f;

			if(networkManager.evvarexClient.replayStatsData != null && networkManager.evvarexClient.replayStatsData.HasField(playeridNum+":pspd")){
				currentPlayerControl.statPointsPassDistance = (int)networkManager.evvarexClient.replayStatsData.GetField(""+playeridNum+":pspd").f;
			}
			currentPlayerControl.statPointsRunningSpeed = (int)playerStruct.GetField("pspr").f;

			if(networkManager.evvarexClient.replayStatsData != null && networkManager.evvarexClient.replayStatsData.HasField(playeridNum+":pspr")){
				currentPlayerControl.statPointsRunningSpeed = (int)networkManager.evvarexClient.replayStatsData.GetField(""+playeridNum+":pspr").f;
			}

			//Apply Attributes

			if(tutorialMode){
				currentPlayerControl.statPointsRunningSpeed = 50;
				currentPlayerControl.statPointsPassDistance = 50;
			}else{

				currentPlayerControl.adjustStatsForAIPlayer(networkManager.evvarexClient.prestiegePoints);
			}
		
			// Defenders and attackers get a square token and centers a circle. The defender's
			// square is turned 45 degrees, and both square kinds are flagged for rotation fixing.
			GameObject playerToken = null;
			if(playerType == PlayerControl.PLAYER_TYPE_DEFENDER || playerType == PlayerControl.PLAYER_TYPE_ATTACKER){
				playerToken = Instantiate(tokenSqrPrefab) as GameObject;
			}
			if(playerType == PlayerControl.PLAYER_TYPE_CENTER){
				playerToken = Instantiate(tokenCirPrefab) as GameObject;
			}
			playerToken.transform.parent = newPlayer.transform;
			playerToken.transform.position = newPlayer.transform.position;

			TokenControl tokenControl = playerToken.GetComponent<TokenControl>();
			if(playerType == PlayerControl.PLAYER_TYPE_DEFENDER){
				tokenControl.yRot = 45.0f;
				tokenControl.needsRotFixed = true;
			}
			if(playerType == PlayerControl.PLAYER_TYPE_ATTACKER){
				tokenControl.needsRotFixed = true;
			}
			currentPlayerControl.tokenControl = tokenControl;
			currentPlayerControl.tokenControl.pc = currentPlayerControl;
			// The second argument is true only for the team named "Evil Machines". The same name
			// test is used for that team's keeper textures.
			currentPlayerControl.tokenControl.applyTeamColorMaterial(homeTeamPriColor, homeTeamName == "Evil Machines");
			// Local players are tagged and their tokens raised. In solo games every opposing
			// player is flagged as AI.
			if(isHomePlayer){
				myPlayerIds.Add((int)playerStruct.GetField("i").f);
				playerToken.gameObject.tag = "myTeamPlayer";
				tokenControl.moveToHigherLove(); 
			}else{
				playerToken.gameObject.tag = "otherTeamPlayer";
				if (soloGame) {
					currentPlayerControl.isAIPlayer = true;
				}
			}
			allPlayersMap[playeridNum] = newPlayer; 
			// The ball holder is the only player left without an interception range at kick-off.
			if(playeridNum == ballsPossessingPlayerID){
				playerWithBallControlScript = newPlayer.GetComponent<PlayerControl>();
			}else{
				currentPlayerControl.canIntercept = true; //this will make sure all teams have an intercept range when the game starts except our holder
			}
			// Runs after all stat overrides, so the collider is sized from final values.
			currentPlayerControl.adjustColliderBasedOnSkills();
		}

		teamCounter = 2;
		// Same build as the home loop, with three differences: players turn 180 degrees, the AI
		// texture depends on isThisPlayerAIPlayer, and ownership is reversed.
		for(int i = 0; i < awayTeamPlayers.Count - 1; i++){ //Last one is goalie
			JSONObject playerStruct = awayTeamPlayers[i];
			GameObject newPlayer = Instantiate(soccerPlayerPrefab) as GameObject;
			int playeridNum = (int)playerStruct.GetField("i").f;
			awayPlayerObjs.Add(newPlayer);
			PlayerControl currentPlayerControl = newPlayer.GetComponent<PlayerControl>();
			currentPlayerControl.interceptionPriority = teamCounter; //handed out even odds to Away team here
			teamCounter += 2;
			currentPlayerControl.playerType = (int)playerStruct.GetField("pt").f;
			currentPlayerControl.setPlayerName(playerStruct.GetField("pnm").str);
			GameObject newNameHolder = Instantiate(playerNameHolderPreFab) as GameObject;
			PlayerNameHolder nameHolderHolder = newNameHolder.GetComponent<PlayerNameHolder>();
			nameHolderHolder.setPlayerControl( currentPlayerControl);
			allNameHolders.Add(nameHolderHolder);
			otherInstantiedObjs.Add(newNameHolder);

			int playerType = (int)playerStruct.GetField("ptt").f;
			currentPlayerControl.setCurrentCol((int)playerStruct.GetField("rc").f);
			currentPlayerControl.setCurrentRow((int)playerStruct.GetField("rr").f);
			if(mvmData.ContainsKey(playeridNum)){ //corrections for last known position if player left the match
				if(mvmData[playeridNum].GetField("mvt").f == MoveIntention.MOVE_TYPE_MOVE){
					currentPlayerControl.setCurrentCol((int)mvmData[playeridNum].GetField("fc").f);
					currentPlayerControl.setCurrentRow((int)mvmData[playeridNum].GetField("fr").f);
				}
			}
			newPlayer.transform.position = gridManager.getPositionVectorForGrid(currentPlayerControl.getCurrentCol(), currentPlayerControl.getCurrentRow());

			int modelType = (int)playerStruct.GetField("mdt").f;
			ApplyTextureForPlayer(newPlayer, awayTeamPriColor, modelType, isThisPlayerAIPlayer(playeridNum));

			currentPlayerControl.waypointRenderer.setMaterialBasedOnTeamColor(awayTeamPriColor);
			newPlayer.transform.Rotate(0.0f, 180.0f, 0.0f);
			currentPlayerControl.id = playeridNum;

			currentPlayerControl.statPointsTackling = (int)playerStruct.GetField("pspt").f;

			if(networkManager.evvarexClient.replayStatsData != null){
				currentPlayerControl.statPointsTackling = (int)networkManager.evvarexClient.replayStatsData.GetField(""+playeridNum).f;
			}

			currentPlayerControl.statPointsShooting = (int)playerStruct.GetField("psps").f;

			if(networkManager.evvarexClient.replayStatsData != null && networkManager.evvarexClient.replayStatsData.HasField(playeridNum+":psps")){
				currentPlayerControl.statPointsShooting = (int)networkManager.evvarexClient.replayStatsData.GetField(""+playeridNum+":psps").f;
			}

			currentPlayerControl.statPointsPassAccuracy = (int)playerStruct.GetField("pspa").f;

			if(networkManager.evvarexClient.replayStatsData != null && networkManager.evvarexClient.replayStatsData.HasField(playeridNum+":pspa")){
				currentPlayerControl.statPointsPassAccuracy = (int)networkManager.evvarexClient.replayStatsData.GetField(""+playeridNum+":pspa").f;
			}

			currentPlayerControl.statPointsPassDistance = (int)playerStruct.GetField("pspd").f;

			if(networkManager.evvarexClient.replayStatsData != null && networkManager.evvarexClient.replayStatsData.HasField(playeridNum+":pspd")){
				currentPlayerControl.statPointsPassDistance = (int)networkManager.evvarexClient.replayStatsData.GetField(""+playeridNum+":pspd").f;
			}

			currentPlayerControl.statPointsRunningSpeed = (int)playerStruct.GetField("pspr").f;

			if(networkManager.evvarexClient.replayStatsData != null && networkManager.evvarexClient.replayStatsData.HasField(playeridNum+":pspr")){
				currentPlayerControl.statPointsRunningSpeed = (int)networkManager.evvarexClient.replayStatsData.GetField(""+playeridNum+":pspr").f;
			}

			if(tutorialMode){
				currentPlayerControl.statPointsRunningSpeed = 50;
				currentPlayerControl.statPointsPassDistance = 50;
			}else{
				
				currentPlayerControl.adjustStatsForAIPlayer(networkManager.evvarexClient.prestiegePoints);
			}

			GameObject playerToken = null;
			if(playerType == PlayerControl.PLAYER_TYPE_DEFENDER || playerType == PlayerControl.PLAYER_TYPE_ATTACKER){
				playerToken = Instantiate(tokenSqrPrefab) as GameObject;
			}
			if(playerType == PlayerControl.PLAYER_TYPE_CENTER){
				playerToken = Instantiate(tokenCirPrefab) as GameObject;
			}
			playerToken.transform.parent = newPlayer.transform;
			playerToken.transform.position = newPlayer.transform.position;
			TokenControl tokenControl = playerToken.GetComponent<TokenControl>();
			if(playerType == PlayerControl.PLAYER_TYPE_DEFENDER){
				tokenControl.yRot = 45.0f;
				tokenControl.needsRotFixed = true;
			}
			if(playerType == PlayerControl.PLAYER_TYPE_ATTACKER){
				tokenControl.needsRotFixed = true;
			}
			currentPlayerControl.tokenControl = tokenControl;
			currentPlayerControl.tokenControl.pc = currentPlayerControl;
			currentPlayerControl.tokenControl.applyTeamColorMaterial(awayTeamPriColor, awayTeamName == "Evil Machines");
			if(!isHomePlayer){ //Inverse here
				myPlayerIds.Add((int)playerStruct.GetField("i").f);
				playerToken.gameObject.tag = "myTeamPlayer";
				tokenControl.moveToHigherLove(); 
			}else{
				playerToken.gameObject.tag = "otherTeamPlayer";
				if (soloGame) {
					currentPlayerControl.isAIPlayer = true;
				}
			}
			allPlayersMap[playeridNum] = newPlayer;
			if(playeridNum == ballsPossessingPlayerID){
				playerWithBallControlScript = newPlayer.GetComponent<PlayerControl>();
			}else{
				currentPlayerControl.canIntercept = true; //this will make sure all teams have an intercept range when the game starts
			}
			currentPlayerControl.adjustColliderBasedOnSkills();
		}
		//Setup ComboMove Intent
		if(activeKickingPlayerId != -1){
			GameObject playerObj = allPlayersMap[activeKickingPlayerId];
			soccerBallControl.playerWaitingForComboShot =  playerObj.GetComponent<PlayerControl>();
		}


		// The grid takes the color of the team this client controls.
		if (isHomePlayer) {
			gridManager.setMaterialBasedOnTeamColor(homeTeamPriColor);
		} else {
			gridManager.setMaterialBasedOnTeamColor(awayTeamPriColor);
		}

		int ballCol = 10;
		int ballRow = 6;
		// A holder gets the ball half a unit in front of them at height 0.8. Otherwise the ball
		// sits on the grid cell from the ball data.
		if (playerWithBallControlScript != null) {
			ballCol = playerWithBallControlScript.getCurrentCol();
			ballRow = playerWithBallControlScript.getCurrentRow();
			Vector3 ballPosition = playerWithBallControlScript.transform.TransformPoint(Vector3.forward * 0.5f);
			ballPosition = new Vector3(ballPosition.x, 0.8f, ballPosition.z);
			soccerBall.transform.position = ballPosition;
		} else {
			ballCol = (int)ballData.GetField("c").f;
			ballRow = (int)ballData.GetField("r").f;
			soccerBall.transform.position = gridManager.getPositionVectorForGrid(ballCol, ballRow);
		}
		soccerBallControl.processor = this;
		soccerBallControl.currentCol = ballCol;
		soccerBallControl.currentRow = ballRow;
		masterCameraControls.ballControl = soccerBallControl;
		if (isHomePlayer) {
			myTargetShootSelectorControl = awayShootSelectorControl;
		} else {
			myTargetShootSelectorControl = homeShootSelectorControl;
		}
		// Replay stats are used only for this build and cleared, so a later game does not pick
		// them up.
		networkManager.evvarexClient.replayStatsData = null;

		//Last Players in each list are the goalies.
		JSONObject homeGk = homeTeamPlayers[homeTeamPlayers.Count-1];
		int homeGkModel = (int)homeGk.GetField("mdt").f;
		JSONObject awayGk = awayTeamPlayers[awayTeamPlayers.Count-1];
		int awayGkModel = (int)awayGk.GetField("mdt").f;
		GameObject leftSidePlayer = Instantiate(goalKeeperPrefab) as GameObject;
		otherInstantiedObjs.Add(leftSidePlayer);
		leftSideGoalKeeper = leftSidePlayer.GetComponent<KeeperControl>();
		leftSideGoalKeeper.transform.position = new Vector3(0, 0, -33);
		leftSideGoalKeeper.startingZVal = -33;
		leftSideGoalKeeper.transform.Rotate(0, 0, 0);
		leftSideGoalKeeper.rotationConstant = leftSideGoalKeeper.transform.rotation;
		leftSideGoalKeeper.statPointsThrowDistance = (int)homeGk.GetField("gstd").f;
		leftSideGoalKeeper.throwingSkill = (int)homeGk.GetField("gsta").f;
		leftSideGoalKeeper.savingSkill = (int)homeGk.GetField("gss").f;
		leftSideGoalKeeper.adjustStatsForAIPlayer(networkManager.evvarexClient.prestiegePoints, homeTeamName == "Evil Machines");
		leftSideGoalKeeper.id = (int)homeGk.GetField("i").f;
		leftSideGoalKeeper.playerName = homeGk.GetField("pnm").str;
		leftSideGoalKeeper.shootSelectorControl = homeShootSelectorControl;
		// For keepers, the AI flag passed to the texture lookup is the "Evil Machines" name test.
		ApplyTextureForPlayer(leftSidePlayer, homeTeamPriColor, homeGkModel, homeTeamName == "Evil Machines");
		leftSideGoalKeeper.processor = this;

		GameObject rightSidePlayer = Instantiate(goalKeeperPrefab) as GameObject;
		otherInstantiedObjs.Add(rightSidePlayer);
		rightSideGoalKeeper = rightSidePlayer.GetComponent<KeeperControl>();
		ApplyTextureForPlayer(rightSidePlayer, awayTeamPriColor, awayGkModel, awayTeamName == "Evil Machines");
		rightSideGoalKeeper.transform.position = new Vector3(0, 0, 33);
		rightSideGoalKeeper.startingZVal = 33;
		rightSideGoalKeeper.transform.Rotate(0, 180, 0);
		rightSideGoalKeeper.rotationConstant = rightSideGoalKeeper.transform.rotation;
		rightSideGoalKeeper.statPointsThrowDistance = (int)awayGk.GetField("gstd").f;
		rightSideGoalKeeper.throwingSkill = (int)awayGk.GetField("gsta").f;
		rightSideGoalKeeper.id = (int)awayGk.GetField("i").f;
		rightSideGoalKeeper.playerName = awayGk.GetField("pnm").str;
		rightSideGoalKeeper.savingSkill = (int)awayGk.GetField("gss").f;
		rightSideGoalKeeper.adjustStatsForAIPlayer(networkManager.evvarexClient.prestiegePoints, awayTeamName == "Evil Machines");
		rightSideGoalKeeper.shootSelectorControl = awayShootSelectorControl;
		rightSideGoalKeeper.processor = this;

		// Holding flags are cleared before the ball is positioned, so only the branch below can
		// give a keeper the ball.
		homeGoalKeeper().keeperHoldingBallForThrowIn = false;
		awayGoalKeeper().keeperHoldingBallForThrowIn = false;
		soccerBallControl.ensureBallIsMovedForFirstReplayTurn(false);//repositions the ball in a clean way first
		// When a keeper holds the ball, that keeper becomes the saving keeper and kicking player,
		// takes the ball at its position, and the ball's cell is set to 0,0.
		if (ballsPossessingPlayerID == BallProcessingModule.AWAY_KEEPER_PLAYER_ID || ballsPossessingPlayerID == BallProcessingModule.HOME_KEEPER_PLAYER_ID) {
			if(ballsPossessingPlayerID == BallProcessingModule.HOME_KEEPER_PLAYER_ID) {
				ballProcessor.savingKeeper = homeGoalKeeper();
			}else{
				ballProcessor.savingKeeper = awayGoalKeeper();
			}
			soccerBall.transform.position = ballProcessor.savingKeeper.transform.position;
			ballProcessor.savingKeeper.setKeeperHoldingBallForThrowIn(true);
			soccerBallControl.kickingPlayer = ballProcessor.savingKeeper;
			soccerBallControl.currentCol = 0;
			soccerBallControl.currentRow = 0;
		}else{
			soccerBallControl.setPossessingPlayerToPlayer(playerWithBallControlScript);
			if (this.resumingGame) {
				soccerBallControl.ensureBallIsMovedForFirstReplayTurn (true);
			}
		}

		// Timer rate: the server's "tl", or 0.25 for solo games with prestige below 3, or
		// INC_RESUMABLE for a resumed multiplayer game. The tutorial's 0.05 is applied last and
		// wins over all of them.
		turnTimerControl.inc = gameData.GetField("tl").f;
		if(soloGame && networkManager.evvarexClient.prestiegePoints < 3f){
			turnTimerControl.inc = 0.25f;
		}
		if(isResumableGame && !soloGame){ //compensate time for the resumed player, as the turn has been on already for an unknown amount of time
			turnTimerControl.inc = TurnTimerControl.INC_RESUMABLE;
		}

		// Core boosts are enabled in every mode except the tutorial.
		boostManager.selectingDelayedPlayer = false;
		if(tutorialMode){
			turnTimerControl.inc = 0.05f;
		}else{
			boostManager.enabledCoreBoosts();
		}

		updatePlayerHighlightColors();
		masterCameraControls.menuCamMode = false;
		inGameMenu.configureMenuForGame(this);
		turnTimerControl.setReplayMode(replayMode, inGameMenu);
		// Clicks are unlocked first, and the resume and replay branches below lock them again.
		lockOutPlayerClicks(false);
		tutorialGuide.gameObject.SetActive(false);

		specialEdgeCaseResumingGameOnTurn16 = false;

		// A resume past turn 15 lands in the second half. Keepers are repainted crosswise and the
		// local side and target selector are flipped, because startGameProcessorWith itself set
		// first-half sides. Turn 16 is also flagged.
		if(resumingGame){
			if (turnNumber > 15) {
				//perform the Half Time Switch here
				if(turnNumber == 16){
					specialEdgeCaseResumingGameOnTurn16 = true;
				}

				TogleTextureForPlayer (homeGoalKeeper(), false);
				TogleTextureForPlayer (awayGoalKeeper(), true);
				if (isHomePlayer) {
					isOnHomeSide = false;
				} else  {
					isOnHomeSide = true;
				}
				
				if(isOnHomeSide){
					myTargetShootSelectorControl = awayShootSelectorControl;
				}else{
					myTargetShootSelectorControl = homeShootSelectorControl;
				}
				
				masterCameraControls.centerCamOnField ();
			}
			lockOutPlayerClicks(true);
			inGameMenu.displayIcon(InGameMenu.ICON_TYPE_RECAP,networkManager.evvarexClient.textTranslator.getTextForKey("TK_RECAP"));
		} else {
			if (replayMode) {
				lockOutPlayerClicks (true);
				inGameMenu.displayIcon (InGameMenu.ICON_TYPE_REWATCH, networkManager.evvarexClient.textTranslator.getTextForKey ("TK_BTN_REPLAY"));
				inGameMenu.speedUpTimerTextTip.gameObject.SetActive(false);
			} else {
				inGameMenu.displayIcon (InGameMenu.ICON_TYPE_WHISTLE, networkManager.evvarexClient.textTranslator.getTextForKey ("TK_TITLE_KICK_OFF"));
			}
			renderingComplete(playingAsOrSpectatingAsHumanId, 0, gameId, -1, goalRendered);
			masterCameraControls.centerCamOnField ();
			networkManager.evvarexClient.musicManager.playFX (MusicManager.SFX_WHISTLE_SINGLE);
		}

	}

	/// <summary>
	/// Puts players back where a "ppo" array says. That is the same shape
	/// addFieldStateDataToMessage writes: id "i", cell "c"/"r", and euler angles under "1", "2",
	/// "3". Rotation is applied only when all three angles are present. Every id must be in
	/// allPlayersMap.
	/// </summary>
	public void ResetPlayerPostionsFromHTDS(JSONObject htd){
		List<JSONObject> moves = htd.GetField("ppo").list;
		
		foreach(JSONObject mv in moves){
			int playerId = (int)mv.GetField ("i").f;
			int playerCol = (int)mv.GetField ("c").f;
			int playerRow = (int)mv.GetField ("r").f;
			GameObject playerObj = allPlayersMap[playerId];
			PlayerControl pc = playerObj.GetComponent<PlayerControl> ();

			pc.setCurrentCol(playerCol);
			pc.setCurrentRow(playerRow);
			playerObj.transform.position = gridManager.getPositionVectorForGrid(playerCol, playerRow);
			
			if(mv.HasField ("1") && mv.HasField ("2") && mv.HasField ("3")){
				float p1 = mv.GetField ("1").f;
				float p2 = mv.GetField ("2").f;
				float p3 = mv.GetField ("3").f;
				
				playerObj.transform.eulerAngles = new Vector3(p1, p2, p3);
			}
		}
	}


	/// <summary>
	/// Called when a turn's animation ends, with three paths. A live game reports results to the
	/// server. A rewatch swaps in the saved target turn and reprocesses it. A replay feeds the next
	/// recorded turn. Both keepers always leave their save state first.
	/// </summary>
	void renderingComplete(int humanId,  int turnNumber, int gameId, int interceptingPlayerId, bool goalRenderered) {
		homeGoalKeeper().performingSave = false;
		awayGoalKeeper().performingSave = false;
		if(!replayMode && rewatchingToTurn == null){
			// The interception cell is the ball's current cell, sent only when there was an
			// interceptor; otherwise -1,-1.
			int intervceptionCol = -1;
			int intervceptionRow = -1;

			if (interceptingPlayerId != -1){
				intervceptionCol = soccerBallControl.currentCol;
				intervceptionRow = soccerBallControl.currentRow;
			}


			// After a rewatch has caught up, results are not sent again. The stored latest message
			// is handed straight to the goal handler and the rendering confirmation, unless a
			// penalty shootout popup is pending.
			if(!justResetWatchingToTurn){
				networkManager.SendRenderingResultsMessageToServer(humanId,  turnNumber,  gameId,  interceptingPlayerId, intervceptionCol, intervceptionRow, goalRenderered, justResetWatchingToTurn);
			}else{
				justResetWatchingToTurn = false;
				if(forcePenaltyDataCollectionAfterReplay){
					//force this to open the menu here now that we reverted and rewatched from the beginning
					preGameMenu.popupManager.showPenaltyShootoutPopup();
				}else{
					networkManager.HandleGoalProcessedData(mostRecentServerMessage);
					networkManager.evvarexClient.renderingConfirmedByServer(mostRecentServerMessage, false);
				}
			}
			
		}else if(rewatchingToTurn != null){
			// The ball is synced from the message being replaced. When its "gs" flag is set, the
			// field is reset before the target turn is swapped in.
			preGameMenu.client.updateBallPositionBasedOffServerMessage(mostRecentServerMessage);
			if(mostRecentServerMessage.GetField("gs").b){
				resetPlayersAndBall();
				masterCameraControls.centerCamOnField();
			}
			mostRecentServerMessage = rewatchingToTurn;
			rewatchingToTurn = null;
			justResetWatchingToTurn = true;

			this.turnNumber = (int)mostRecentServerMessage.GetField("tn").f;
			// Reaching turn 16 during a rewatch needs the half-time side switch before that turn
			// is reprocessed.
			if(this.turnNumber == 16){
				swapTeamSidesAndResetPlayersAndBallForHalfTime();
			}
			processTurnDataCore();
		}else{
			// replayCounter counts turns fed so far and indexes the turn list at counter minus 1.
			// With 30 recorded turns, counters 1 to 30 play entries 0 to 29, and the call that
			// reaches 30 ends the replay or starts the recorded shootout.
			preGameMenu.client.replayCounter++;

			if(preGameMenu.client.replayCounter >= preGameMenu.client.allreplayTurnData.Count){
				if(preGameMenu.client.replayPenaltyData == null){
					//stop From End of replay
					stopGame();
					preGameMenu.shiftToMenuForState(networkManager.evvarexClient.replayReturnToScreenState);
				}else{
					List<int> penaltyHomeShoots = new List<int>();
					List<int> penaltyAwayShoots = new List<int>();
					List<int> penaltyHomeSaves = new List<int>();
					List<int> penaltyAwaySaves = new List<int>();
					networkManager.extractPenaltyData(preGameMenu.client.replayPenaltyData, penaltyHomeShoots, penaltyAwayShoots, penaltyHomeSaves, penaltyAwaySaves);
					renderPenaltyShootout(penaltyHomeShoots, penaltyAwayShoots, penaltyHomeSaves, penaltyAwaySaves);
				}
			}else{
				// turnNumber here is the method's parameter, not the field. With 30 total turns
				// the second-half whistle plays when turn 15 finishes rendering.
				if(turnNumber == totalTurns/2){
					inGameMenu.displayIcon(InGameMenu.ICON_TYPE_WHISTLE, networkManager.evvarexClient.textTranslator.getTextForKey("TK_SECOND_HALF"));
					networkManager.evvarexClient.musicManager.playFX (MusicManager.SFX_WHISTLE_DOUBLE);
				}

				JSONObject turnData = preGameMenu.client.allreplayTurnData[preGameMenu.client.replayCounter - 1];

				if(turnData.GetField("gs").b && (int)turnData.GetField("ste").f == SPECIAL_TURN_EVENT_NOTHING){
					processPlayerResetAndBallSwitch = true;
				}
				homeTeamScore = (int)turnData.GetField("hs").f;
				awayTeamScore = (int)turnData.GetField("as").f;

				// The next turn's ball is flagged to fly freely when nobody currently holds it.
				bool forceBallFlyWeight = false;
				if (soccerBallControl.possessingPlayer == null){
					forceBallFlyWeight = true;
				}

				preGameMenu.client.renderingConfirmedByServer(turnData, forceBallFlyWeight);
			}
		}

	}

	/// <summary>
	/// Ids of 5 or less count as AI. The away texture choice and createAIMoves' search for human
	/// opponents both depend on this.
	/// </summary>
	private bool isThisPlayerAIPlayer(int playerID) {
		if (playerID <= 5) {
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// A keeper holding the ball for a throw-in stays where it is. Otherwise each keeper returns to
	/// the z position of its current team's end.
	/// </summary>
	public void moveKeepersBackToStartingPosition(){
		if(!homeGoalKeeper().keeperHoldingBallForThrowIn){
			homeGoalKeeper().transform.position = new Vector3(0, 0, -33);
		}
		if(!awayGoalKeeper().keeperHoldingBallForThrowIn){
			awayGoalKeeper().transform.position = new Vector3(0, 0, 33);
		}
	}

	/// <summary>
	/// Only child renderers tagged "soccerPlayerBody" are repainted, so tokens and other child
	/// meshes keep their materials.
	/// </summary>
	public void ApplyTextureForPlayer(GameObject gameObject, int color, int modelType,  bool isAIPlayer){
		Material material = getMaterialForModel(modelType, color, isAIPlayer);
		foreach(Renderer renderer in gameObject.GetComponentsInChildren<Renderer>()){
			if (renderer.CompareTag("soccerPlayerBody")){
				renderer.material = material;
			}
		}
	}

	/// <summary>
	/// Colors without a case, such as white, checkered or any other value, give the white texture.
	/// </summary>
	public Texture getSolidTextureColorFor(int color){
		switch(color){
			case COLOR_YELLOW:
				return yellowMaterial.mainTexture;
			case COLOR_BLUE:
				return blueMaterial.mainTexture;
			case COLOR_TEAL:
				return tealMaterial.mainTexture;
			case COLOR_RED:
				return redMaterial.mainTexture;
			default:
				return whiteMaterial.mainTexture;
		}
	}

	/// <summary>
	/// An unknown model falls back to the first male uniform list. The color is used directly as
	/// the list index, so for example COLOR_TEAL (3) needs at least four materials in the chosen
	/// list.
	/// </summary>
	public Material getMaterialForModel(int model, int color, bool isAIPlayer){
		List<Material> currentMaterialChoices = modelTypeMale1UniformChoices;
		switch(model){
		case MODEL_TYPE_MALE_1:
			currentMaterialChoices = modelTypeMale1UniformChoices;
			break;
		case MODEL_TYPE_MALE_2:
			currentMaterialChoices = modelTypeMale2UniformChoices;
			break;
		case MODEL_TYPE_MALE_3:
			currentMaterialChoices = modelTypeMale3UniformChoices;
			break;
		case MODEL_TYPE_FEMALE_1:
			currentMaterialChoices = modelTypeFeMale1UniformChoices;
			break;
		case MODEL_TYPE_FEMALE_2:
			currentMaterialChoices = modelTypeFeMale2UniformChoices;
			break;
		case MODEL_TYPE_FEMALE_3:
			currentMaterialChoices = modelTypeFeMale3UniformChoices;
			break;
		}
		return currentMaterialChoices[color];
	}

	/// <summary>
	/// Unknown colors return the red text, because the response starts with that value.
	/// </summary>
	public string getColorStringFor(int color){
		string response = networkManager.evvarexClient.textTranslator.getTextForKey("TK_COLOR_RED");
		switch(color){
		case COLOR_RED:
			response = networkManager.evvarexClient.textTranslator.getTextForKey("TK_COLOR_RED");
			break;
		case COLOR_YELLOW:
			response = networkManager.evvarexClient.textTranslator.getTextForKey("TK_COLOR_YELLOW");
			break;
		case COLOR_BLUE:
			response = networkManager.evvarexClient.textTranslator.getTextForKey("TK_COLOR_BLUE");
			break;
		case COLOR_TEAL:
			response = networkManager.evvarexClient.textTranslator.getTextForKey("TK_COLOR_TEAL");
			break;
		}
		return response;
	}
	/// <summary>
	/// Same color at half opacity.
	/// </summary>
	public Color getSlightlyTransparentColorObjectFor(int color){
		Color colorObject = getColorObjectFor(color);
		colorObject.a = 0.5f;
		return colorObject;
	}

	/// <summary>
	/// Starts from a zeroed Color with alpha set to 1, so any color without a case comes back
	/// opaque black.
	/// </summary>
	public Color getColorObjectFor(int color){
		Color colorObject = new Color();
		colorObject.a = 1.0f;
		switch(color){
		case COLOR_RED:
            colorObject.r = 1.0f;
			colorObject.g = 0.0f;
			colorObject.b = 0.0f;
			break;
		case COLOR_YELLOW:
			colorObject.r = 0.97f;
			colorObject.g = 1.0f;
			colorObject.b = 0.06f;
			break;
		case COLOR_BLUE:
			colorObject.r = 0.0f;
			colorObject.g = 0.27f;
			colorObject.b = 0.98f;
			break;
		case COLOR_TEAL:
			colorObject.r = 0.53f;
			colorObject.g = 1.0f;
			colorObject.b = 1.0f;
			break;
		}
		return colorObject;
	}

	/// <summary>
	/// Reports whether the pointer is over a UI element tagged "interfaceClick". The first touch is
	/// used when one exists, otherwise the mouse, and every UI hit is checked, not only the top
	/// one.
	/// </summary>
	public bool checkForInterfaceClick(){
		PointerEventData pointer = new PointerEventData(EventSystem.current);
		
		if(Input.touchCount >=1){
			Touch touch = Input.GetTouch(0);
			pointer.position = touch.position;
		}else{
			pointer.position = Input.mousePosition;
		}
		
		List<RaycastResult> raycastResultsList = new List<RaycastResult>();
		EventSystem.current.RaycastAll(pointer, raycastResultsList);
		
		if(raycastResultsList.Count  > 0){
			foreach(RaycastResult rr in raycastResultsList) {
				if(rr.gameObject.tag == "interfaceClick"){
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Repaints a keeper in one team's primary model and color. Keepers stay at their physical
	/// ends, so at half time each one takes the other team's look.
	/// </summary>
	public void TogleTextureForPlayer(KeeperControl keeperControl, bool toAwayTeamStyle){
		foreach(Renderer renderer in keeperControl.gameObject.GetComponentsInChildren<Renderer>()){
			if (renderer.CompareTag("soccerPlayerBody")){
				if (toAwayTeamStyle){
					renderer.material = getMaterialForModel(awayTeamPriModel, awayTeamPriColor, awayTeamName == "Evil Machines");
				}else{
					renderer.material = getMaterialForModel(homeTeamPriModel, homeTeamPriColor, homeTeamName == "Evil Machines");
				}
			}
		}
	}

	/// <summary>
	/// Locking disables every player's click collider and enables its trigger collider for
	/// rendering. Unlocking snaps players to height 0.25, disables triggers, and enables click
	/// colliders only on this client's players outside the tutorial.
	/// </summary>
	public void lockOutPlayerClicks(bool locking){
		playerCollidersDisabled = locking;
		if(locking){
			foreach(GameObject playerObj in allPlayersMap.Values){
				PlayerControl playerControl = playerObj.GetComponent<PlayerControl>();
				playerControl.clickCollider.enabled = false;
				playerControl.triggerCollider.enabled = true;
			}
		}else{
			foreach(GameObject playerObj in allPlayersMap.Values){
				playerObj.transform.position = new Vector3(playerObj.transform.position.x, 0.25f, playerObj.transform.position.z);
				PlayerControl playerControl = playerObj.GetComponent<PlayerControl>();
				playerControl.triggerCollider.enabled = false;
				if(myPlayerIds.Contains(playerControl.id) && !tutorialMode){
					playerControl.clickCollider.enabled = true;
					playerControl.adjustClickColliderSize(); 
				
				}
			}
			
		}

	}

	public void clearAllPlayerWaypointsAndResetControls(){
		foreach(GameObject playerObj in allPlayersMap.Values){
			PlayerControl playerControl = playerObj.GetComponent<PlayerControl>();
			playerControl.hasWaypoint = false;
		}
	}


	/// <summary>
	/// Queues the throw-in toward cell (7,7) by default. When the saving keeper uses the away
	/// selector, it targets the mirrored column GRID_SIZE_X - 1 - 7 at row 8. Needs
	/// ballProcessor.savingKeeper to be set.
	/// </summary>
	private void addDefaultKeeperThrowMove(){
		GridBlock gridBlock = gridManager.gridArray[7][7].GetComponentInChildren<GridBlock>(); //protect home by default
		if(ballProcessor.savingKeeper.shootSelectorControl == awayShootSelectorControl){
			gridBlock = gridManager.gridArray[GridManager.GRID_SIZE_X - 1 - 7][8].GetComponentInChildren<GridBlock>(); //protect away by default
		}
		clientMoveCollector.AddMoveTypeThrowInForPlayer(gridBlock);
	}
	/// <summary>
	/// Per frame, two independent jobs. During a live human turn it advances the timer and submits
	/// the turn when time runs out. While a turn is rendering it waits for all movement and ball
	/// processing, then finishes the turn.
	/// </summary>
	void Update () {
		if (humanTurnInProgress && !replayMode){ //on your turn
			if(playerCollidersDisabled){
				lockOutPlayerClicks(false);
			}

			if(showGoalKeeperThrowInControlOnTurnStart){
				addDefaultKeeperThrowMove();
				forceKeeperThrowInMoveIfNotFound = true; //if the player didn't add a move, then add it again
			}

			timeSinceLastUpdate += Time.deltaTime;
			// The timer ticks every 0.1 seconds, so at 60 frames per second there are about 6
			// frames per tick.
			if (timeSinceLastUpdate >= 0.10f) {

				timeSinceLastUpdate = 0.0f;//reset

				turnTimerControl.IncProgress();
				// Time running out does not end the turn while either shoot selector is open. The
				// turn ends on the first tick after it closes.
				if (turnTimerControl.complete && !homeShootSelectorControl.currentlyShowing && !awayShootSelectorControl.currentlyShowing){
					setHumanTurnInProgress(false);
					inGameMenu.updateTurnTimerTextForEndHumanTurn();
					soccerBallControl.isRenderingMovementGrid = false;
					// Half-finished input is cleaned up and selection cleared before the moves are
					// read and sent.
					foreach (GameObject playerObj in allPlayersMap.Values) {
						PlayerControl pc = playerObj.GetComponent<PlayerControl>();
						pc.CleanUpAnyMidMoveJunk();						
					}
					selectedManager.DeselectAll();


					sendCurrentTurnToServer();

				}
			}
		}

		if (isTurnRenderingInProgress()){
			turnRenderingTime = turnRenderingTime + Time.deltaTime;
			// The opponent's boosts pop up in live play. In replay mode the combined list with its
			// team text is shown instead. Each list is nulled after use so it appears once.
			if (boostsActivatedByOpponentThisTurn != null && boostsActivatedByOpponentThisTurn.Count > 0 && !replayMode){
				inGameMenu.displayOpponentsBoostUsed(boostsActivatedByOpponentThisTurn, networkManager.evvarexClient.textTranslator.getTextForKey("TK_OPPONENT_USED_BOOST"));
				boostsActivatedByOpponentThisTurn = null;
				
			}

			if (allBoostsActivatedThisTurn != null && allBoostsActivatedThisTurn.Count > 0 && replayMode){
				inGameMenu.hideAllBoostsUsedPopups();
				inGameMenu.displayOpponentsBoostUsed(allBoostsActivatedThisTurn, boostsUsedByForReplayText);
				allBoostsActivatedThisTurn = null;
			}
			goalZone.hideGoalZone();
			bool allPlayersAtDestination = true;
			allPlayersDoneMoving = true;
			// allPlayersDoneMoving covers players only. allPlayersAtDestination also needs the
			// ball processor to finish, or the 10 second timeout to pass.
			foreach(GameObject playerObj in allPlayersMap.Values){
				PlayerControl pc = playerObj.GetComponent<PlayerControl>();
				bool playerDone = (pc.needsMovement == false);
				allPlayersDoneMoving = allPlayersDoneMoving && playerDone;
				allPlayersAtDestination = allPlayersAtDestination && playerDone;
			}
			allPlayersAtDestination = allPlayersAtDestination && ballProcessor.isBallProcessingCompleted();

			if(turnRenderingTime > maxRenderingTimeBeforeAutoCompleteIt){
				allPlayersAtDestination = true;
			}

			if(allPlayersAtDestination){


				inGameMenu.ResetActiveBoostButtons();
				// The accuracy boost is offered only when one of this client's players holds the
				// ball after the turn.
				bool showAccuracyBoost = soccerBallControl.possessingPlayer != null && myPlayerIds.Contains(soccerBallControl.possessingPlayer.id);
				inGameMenu.showAccuracyBoost(showAccuracyBoost);

				inGameMenu.updateText();

				// Rendering is closed before renderingComplete, which may start the next turn or
				// replay step straight away.
				setTurnRenderingInProgress(false);
				soccerBallControl.MoveBallInFrontOfPlayer();
				updatePlayerHighlightColors();


				foreach(GameObject playerObj in allPlayersMap.Values){
					PlayerControl pc = playerObj.GetComponent<PlayerControl>();
					pc.MakePlayerStandFlat();
					pc.canIntercept = true;
				}
				homeGoalKeeper().MakePlayerStandFlat();
				awayGoalKeeper().MakePlayerStandFlat();
				renderingComplete(playingAsOrSpectatingAsHumanId, turnNumber, gameId, ballProcessor.interceptingPlayerId, goalRendered);
			}
		}
	}


	public void updatePlayerHighlightColors(){

	}

	/// <summary>
	/// A square test: both the row gap and the column gap must be at most range. With range 4, a
	/// gap of 4 rows and 3 columns passes, but a 5 column gap fails.
	/// </summary>
	public bool arePlayersWithinRange(PlayerControl p1, PlayerControl p2, int range){
		int rowDif = Mathf.Abs(p1.getCurrentRow() - p2.getCurrentRow());
		int colDif = Mathf.Abs(p1.getCurrentCol() - p2.getCurrentCol());
		if(rowDif <= range && colDif <= range){
			return true;
		}else{
			return false;
		}
	}

	/// <summary>
	/// Puts every outfield player back on its reset cell ("rc"/"rr") from the latest message,
	/// skipping entries flagged "gk". The ball goes to the home or away start cell, and the player
	/// standing on that cell, if any, gets possession; with nobody there possession is null.
	/// Keepers drop the ball, and name tags are shown when names are toggled on.
	/// </summary>
	public void movePlayersToTheirResetPos(bool ballStartingOnHomeSide){
		//display name
		if(playerNamesShown ){
			foreach(PlayerNameHolder nameHolder in allNameHolders){
				nameHolder.nameHolderText.gameObject.SetActive(true);
			}
			
		}


		leftSideGoalKeeper.setKeeperHoldingBallForThrowIn (false);
		rightSideGoalKeeper.setKeeperHoldingBallForThrowIn (false);

		
		JSONObject mostRecentHomeTeamData = mostRecentServerMessage.GetField("ht");
		
		JSONObject mostRecentAwayTeamData = mostRecentServerMessage.GetField("at");
		List<JSONObject> homeTeamPlayers = mostRecentHomeTeamData.GetField("ps").list;
		List<JSONObject> awayTeamPlayers = mostRecentAwayTeamData.GetField("ps").list;
		List<JSONObject> allPlayers = new List<JSONObject>();
		allPlayers.AddRange(homeTeamPlayers);
		allPlayers.AddRange(awayTeamPlayers);

		int ballCol = BallControl.BALL_START_POS_HOME_COL;
		int ballRow = BallControl.BALL_START_POS_HOME_ROW;

		if(!ballStartingOnHomeSide){
			ballCol = BallControl.BALL_START_POS_AWAY_COL;
			ballRow = BallControl.BALL_START_POS_AWAY_ROW;
		}

		PlayerControl possessionPlayer = null;

		foreach(JSONObject	player in allPlayers){
			bool goalKeeper = player.GetField ("gk").b;
			if(!goalKeeper){
				int playerId = (int)player.GetField ("i").f;
				PlayerControl pc = allPlayersMap[playerId].GetComponent<PlayerControl>();
				int playerCol = (int)player.GetField ("rc").f;
				int playerRow = (int)player.GetField ("rr").f;
				pc.transform.position = gridManager.getPositionVectorForGrid(playerCol, playerRow);
				pc.setCurrentRow(playerRow);
				pc.setCurrentCol(playerCol);
				if(playerRow == ballRow && playerCol == ballCol){//find if there is a player at the ball's new home
					possessionPlayer = pc;
				}

				// Each player is turned 180 degrees on every reset, relative to its current
				// facing.
				pc.transform.Rotate(0, 180,0);
			}
		}

		soccerBallControl.setPossessingPlayerToPlayer(possessionPlayer);
		soccerBallControl.currentCol = ballCol;
		soccerBallControl.currentRow = ballRow;
		soccerBallControl.MoveBallInFrontOfPlayer();
		forceBallToPlayer = possessionPlayer;
		masterCameraControls.forceCamToCenterBallPos = true;
	}

	/// <summary>
	/// Kick-off side rule: the ball starts on the home side when home owns it while shooting away,
	/// or away owns it while home is not shooting away. For example, in the first half (home
	/// shooting away) with home owning, the home start cell is used.
	/// </summary>
	public void resetPlayersAndBall(){
		//reset the goalies
		homeGoalKeeper().displayDraggingLine = false;
		homeGoalKeeper().keeperHoldingBallForThrowIn = false;
		homeGoalKeeper().resetAllRenderers();
		homeGoalKeeper().needsRotation = false;
		awayGoalKeeper().displayDraggingLine = false;
		awayGoalKeeper().needsRotation = false;
		awayGoalKeeper().keeperHoldingBallForThrowIn = false;
		awayGoalKeeper().resetAllRenderers();
		movePlayersToTheirResetPos(owningTeam == POSSESSING_TEAM_HOME && homeTeamShootingAway || owningTeam == POSSESSING_TEAM_AWAY && !homeTeamShootingAway);
		processGoal = false;

		//penshootout stuff
		collectingShootoutData = false;
		// A reset ends any penalty data collection.
		collectedPenaltyShootoutData = new List<int>();
	}

	/// <summary>
	/// Returns every mode flag to its default so the next startGameProcessorWith starts from a
	/// plain live game. Callers set soloGame, replayMode and the others afterwards.
	/// </summary>
	public void resetGameTypeParams(){
		inGameMenu.tickerTapeShowing = false;
		inGameMenu.tickerTapeText.text = string.Empty;
		inGameMenu.tickerTapeClear = true;
		clientMoveCollector.resetActiveComboMoveWaypointLine();
		soloGame = false;
		replayMode = false;
		resumingGame = false;
		tutorialMode = false;
		isHomePlayer = false;
		isOnHomeSide = false;
		playingAsOrSpectatingAsHumanId = -1;
		justResetWatchingToTurn = false;
		rewatchingToTurn = null;
		masterCameraControls.penaltyShootoutInProgress = false;
	}

	/// <summary>
	/// The shoot zone is shown only when an outfield player holds the ball, no keeper holds it, and
	/// the holder is on rows 3 to 10. With a shoot range of 8, columns 1 to 7 show the left zone;
	/// columns from GRID_SIZE_X - 8 up to GRID_SIZE_X - 2 show the right one.
	/// </summary>
	public void showShootZoneIfNeeded(){
		goalZone.hideGoalZone();
		if(soccerBallControl.possessingPlayer != null && ! leftSideGoalKeeper.keeperHoldingBallForThrowIn && ! rightSideGoalKeeper.keeperHoldingBallForThrowIn  && soccerBallControl.possessingPlayer.getCurrentRow() >= 3 && soccerBallControl.possessingPlayer.getCurrentRow() <= 10 ){
			if(soccerBallControl.possessingPlayer.getCurrentCol() < soccerBallControl.possessingPlayer.GetShootRange() && soccerBallControl.possessingPlayer.getCurrentCol() > 0){
				goalZone.showGoalZone(true);
			}
			if(soccerBallControl.possessingPlayer.getCurrentCol() >= GridManager.GRID_SIZE_X - soccerBallControl.possessingPlayer.GetShootRange() && soccerBallControl.possessingPlayer.getCurrentCol() < GridManager.GRID_SIZE_X - 1){
				goalZone.showGoalZone(false);
			}
		}
	}

	/// <summary>
	/// Half-time switch: keepers are reset and repainted crosswise, the local side flips, players
	/// return to their reset cells with the ball on the home start cell, and the target selector
	/// follows the new side.
	/// </summary>
	public void swapTeamSidesAndResetPlayersAndBallForHalfTime(){
		homeGoalKeeper().displayDraggingLine = false;
		homeGoalKeeper().keeperHoldingBallForThrowIn = false;
		homeGoalKeeper().resetAllRenderers();
		homeGoalKeeper().needsRotation = false;
		awayGoalKeeper().displayDraggingLine = false;
		awayGoalKeeper().needsRotation = false;
		awayGoalKeeper().keeperHoldingBallForThrowIn = false;
		awayGoalKeeper().resetAllRenderers();
		showGoalKeeperThrowInControlOnTurnStart = false;
		TogleTextureForPlayer (homeGoalKeeper(), false);
		TogleTextureForPlayer (awayGoalKeeper(), true);
		if (isHomePlayer) {
			isOnHomeSide = false;
		} else  {
			isOnHomeSide = true;
		}
		movePlayersToTheirResetPos(true);

		if(isOnHomeSide){
			myTargetShootSelectorControl = awayShootSelectorControl;
		}else{
			myTargetShootSelectorControl = homeShootSelectorControl;
		}


	}

	/// <summary>
	/// Sends the chosen shoot or defend direction as a CSGDC message. The matching PRGDC poll is
	/// stored on the network manager before the send. Both selectors and their cameras are closed,
	/// and the keepers made opaque, before anything is sent.
	/// </summary>
	public void userSelectedShootDefendDirection(int dir){
		homeShootSelectorControl.HideControls();
		homeShootSelectorControl.shootCamera.enabled = false;
		awayShootSelectorControl.HideControls();
		awayShootSelectorControl.shootCamera.enabled = false;
		homeGoalKeeper().setKeeperTransparent(false);
		awayGoalKeeper().setKeeperTransparent(false);
		goalZone.gameObject.SetActive(true);
		masterCameraControls.reenableActionCams();

		JSONObject message = new JSONObject();
		message.AddField("ty", "CSGDC");
		message.AddField ("tn", turnNumber);
		message.AddField ("syc", false);
		message.AddField ("gi", gameId);
		message.AddField ("sad", dir); //shootAndDefend
		
		JSONObject pollMsg = new JSONObject ();
		pollMsg.AddField ("ty", "PRGDC");
		pollMsg.AddField ("gi", gameId);
		pollMsg.AddField ("sg", soloGame);
		pollMsg.AddField ("tn", turnNumber);
		
		networkManager.pendingPoll = pollMsg;
		networkManager.SendMessageToServerAndReadyRecieve(message);
	}
	
	void setOffsideLimit(JSONObject message){
	}

	/// <summary>
	/// Entry point for a new turn from the server: it makes the message current, updates the turn
	/// text and camera, and runs the shared core.
	/// </summary>
	public void processTurnData(JSONObject message){ 
		mostRecentServerMessage = message;
		inGameMenu.speedUpTimerTextTip.gameObject.SetActive(false);
		inGameMenu.turnCounter.text = networkManager.evvarexClient.textTranslator.getTextForKey ("TK_PLAYERS_MOVING");
		masterCameraControls.setCamMode(8);
		processTurnDataCore();
	}

	/// <summary>
	/// Animates the turn in mostRecentServerMessage. It gathers boosts and delayed players, updates
	/// scores and possession, resets per-turn ball and selector state, assigns each mover's
	/// destination, hands ball data to the ball processor, and finally switches to rendering mode
	/// so Update can detect the end.
	/// </summary>
	public void processTurnDataCore() {
		inGameMenu.tickerTapeClear = true;
		soccerBallControl.playerThatWasWaitingForComboShot = null;
		soccerBallControl.playerWaitingForComboShot = null;
		boostsActivatedByOpponentThisTurn = null;
		allBoostsActivatedThisTurn = new List<JSONObject>();
		List<JSONObject> awayBoostsActivatedThisTurn = new List<JSONObject>();
		List<JSONObject> homeBoostsActivatedThisTurn = new List<JSONObject>();
		boostsUsedByForReplayText = string.Empty;
		if(mostRecentServerMessage.HasField("aba")){
			awayBoostsActivatedThisTurn = mostRecentServerMessage.GetField("aba").list;
		}

		if(mostRecentServerMessage.HasField("hba")){
			homeBoostsActivatedThisTurn = mostRecentServerMessage.GetField("hba").list;
		}

		// The opponent's boost list is picked by the fixed home/away ownership, not by the side of
		// the field.
		if(isHomePlayer){
			boostsActivatedByOpponentThisTurn = awayBoostsActivatedThisTurn;
		}else{
			boostsActivatedByOpponentThisTurn = homeBoostsActivatedThisTurn;
		}


		int homeDelayedPlayerId = -1;
		int awayDelayedPlayerId = -1;
		if(mostRecentServerMessage.HasField ("dlpa")) {
			awayDelayedPlayerId = (int)mostRecentServerMessage.GetField ("dlpa").f;
		}
		if(mostRecentServerMessage.HasField ("dlph")) {
			homeDelayedPlayerId = (int)mostRecentServerMessage.GetField ("dlph").f;
		}

		// Players named in "dlph" or "dlpa" are marked as delayed for this turn.
		if(homeDelayedPlayerId != -1 || awayDelayedPlayerId != -1) {
			foreach(GameObject playerObj in allPlayersMap.Values){
				PlayerControl pc = playerObj.GetComponent<PlayerControl>();
				if(pc.id == homeDelayedPlayerId || pc.id == awayDelayedPlayerId) {
					pc.markAsDelayed();
				}

			}

		}


		// A replay shows both teams' boosts. Away boosts whose type the home team also used are
		// skipped. The text ends as home-only, away-only or both. For example, home type 2 and
		// away types 2 and 5 add only away type 5, with the "both" text.
		if(replayMode){
			List<int> boostsUsed = new List<int>();
			foreach(JSONObject boost in homeBoostsActivatedThisTurn){
				int boostType = (int)boost.GetField ("bt").f;
				boostsUsed.Add (boostType);
				allBoostsActivatedThisTurn.Add (boost);

				if(boostType != -1){
					boostsUsedByForReplayText = networkManager.evvarexClient.textTranslator.getTextForKey ("TK_HOME_TEAM_USED_BOOSTS");
				}
			}

			foreach(JSONObject boost in awayBoostsActivatedThisTurn){
				if(!boostsUsed.Contains((int)boost.GetField("bt").f)){
					allBoostsActivatedThisTurn.Add (boost);
					int boostType = (int)boost.GetField ("bt").f;
					
					if(boostType != -1){
						if(boostsUsedByForReplayText == string.Empty){
							boostsUsedByForReplayText = networkManager.evvarexClient.textTranslator.getTextForKey ("TK_AWAY_TEAM_USED_BOOSTS");
						}else{
							boostsUsedByForReplayText = networkManager.evvarexClient.textTranslator.getTextForKey ("TK_BOTH_TEAM_USED_BOOSTS");
						}
						
					}
				}
			}

		}

		homeTeamScore = (int)mostRecentServerMessage.GetField ("hs").f;
		awayTeamScore = (int)mostRecentServerMessage.GetField ("as").f;
		

		JSONObject ballData = mostRecentServerMessage.GetField ("bd");
		owningTeam = (int)mostRecentServerMessage.GetField ("pot").f;
		ballProcessor.ballIntercepted = false;
		ballProcessor.interceptingPlayerId = -1;
		syncedGoalStatusWithServer = true;
		syncedGoalStatusWithServerConfirmed = false;
		homeShootSelectorControl.attackingChoice = true;
		homeShootSelectorControl.comboMove = false;
		awayShootSelectorControl.attackingChoice = true;
		awayShootSelectorControl.comboMove = false;

		bool animateOkay = true;
		processHalfTime = false;
		// Only the half-time event sets processHalfTime here.
		specialTurnEvent = (int)mostRecentServerMessage.GetField ("ste").f;
		if (specialTurnEvent == SPECIAL_TURN_EVENT_HALF_TIME) {
			processHalfTime = true;
		}
		soccerBallControl.movingWithPlayer = false;
		soccerBallControl.ballJustPickedUp = false;
		soccerBallControl.kickingPlayer = null;
		ballProcessor.currentShotKickSaved = false;
		goalRendered = false;
		homeTeamShootingAway = false; //if this is true we are supposed to shoot to the away side
		if (firstHalf){
			homeTeamShootingAway = true;
		}
		// Possession and kicker are worked out from the ball data before any movement is queued.
		ballProcessor.figureOutPossessingAndKickingPlayers(ballData);

		if(mostRecentServerMessage.HasField ("se") 
		   && ! leftSideGoalKeeper.keeperHoldingBallForThrowIn && ! rightSideGoalKeeper.keeperHoldingBallForThrowIn) {
			int specialEventCode = (int)mostRecentServerMessage.GetField ("se").f;
			if(specialEventCode == SPECIAL_EVENT_RENDER_GOAL) {
				soccerBallControl.movingWithPlayer = false;
			}
		}

		if(animateOkay){
			List<JSONObject> playersMoving = mostRecentServerMessage.GetField("mo").list;
			foreach(JSONObject movement in playersMoving){
				int moveType = (int)movement.GetField ("mvt").f;

				// A MOVE sets the player's speed and destination cell. A COMBO only marks the
				// player waiting for the combo shot. Other move types get no destination here.
				if(moveType == MoveIntention.MOVE_TYPE_MOVE){
					int col = (int)movement.GetField("tc").f;
					int row = (int)movement.GetField("tr").f;

					int playerId = (int)movement.GetField("pi").f;
					int speed = (int)movement.GetField("s").f;
					GameObject playerObj = allPlayersMap[playerId];
					PlayerControl pc = playerObj.GetComponent<PlayerControl>();
					pc.SetSpeed(speed);
					Vector3 endPos = gridManager.getPositionVectorForGrid(col, row);
					pc.setCurrentDestination(endPos, row, col);
				}
				if(moveType == MoveIntention.MOVE_TYPE_COMBO){
					int playerId = (int)movement.GetField("pi").f;
					GameObject playerObj = allPlayersMap[playerId];
					soccerBallControl.playerWaitingForComboShot = playerObj.GetComponent<PlayerControl>();
				}
			}
			// The ball is handed over, the human turn is closed and the render clock reset.
			// Rendering mode comes last, so Update's watcher starts only after every destination
			// is assigned.
			ballProcessor.processTurnBallData(ballData);

			setHumanTurnInProgress(false);
			turnRenderingTime = 0.0f;
			if (!playerCollidersDisabled) {
				lockOutPlayerClicks(true);
			}
			setTurnRenderingInProgress(true); 
		}

		// A "ctt" value of -1 means no commentary. Any other value is appended to the key prefix,
		// so code 4 gives "TK_COMMENTARY_TEXT_KEY4".
		int tickerTapCode = (int)mostRecentServerMessage.GetField ("ctt").f;
		int tickerTapPlayerId = (int)mostRecentServerMessage.GetField ("ctpi").f;
		if(tickerTapCode != -1) {
			string key = "TK_COMMENTARY_TEXT_KEY" + tickerTapCode;
			inGameMenu.showTickerText(key, tickerTapPlayerId);
		}


	}


	public void setSlowMotion(bool isSlowMotion){
		if(isSlowMotion){
			Time.timeScale = EvvarexClient.TimeScaleSlowSpeed;
		}else{
			Time.timeScale = EvvarexClient.TimeScaleFullSpeed;
		}
	}


	/// <summary>
	/// Each of this client's players that is marking someone gets a marking waypoint at that
	/// opponent's current position.
	/// </summary>
	public void addWaypointsForPlayersWhoAreMarking(){
		foreach(int playerId in myPlayerIds){
			PlayerControl pc = allPlayersMap[playerId].GetComponent<PlayerControl>();
			if(pc.getMarkingPlayer() != null){
				pc.setCurrenntWaypoint(pc.getMarkingPlayer().transform.position, MoveIntention.MOVE_TYPE_MARK);
			}
		}
	}

	/// <summary>
	/// Starts the next human turn after the server confirms rendering. It clears stale combo shots
	/// after turn 1, restores marking waypoints, and shows timed banners. With 30 total turns those
	/// are "almost half time" at turn 12, "second half" at 16 and "almost end" at 27. In the
	/// tutorial it also steps past end-of-turn guide steps.
	/// </summary>
	public void renderingConfirmedByServerCore() {
		if(tutorialMode && tutorialGuide.getCurrentStep() == -1){
			tutorialGuide.gameObject.SetActive(true);
			tutorialGuide.setCurrentStep(0);
			
		}

		if(turnNumber > 1){
			soccerBallControl.playerThatWasWaitingForComboShot = null;
			soccerBallControl.playerWaitingForComboShot = null;
		}

		addWaypointsForPlayersWhoAreMarking();
		clientMoveCollector.resetActiveComboMoveWaypointLine();
		masterCameraControls.setCamMode(8);
		setHumanTurnInProgress(true);
		foreach(PlayerNameHolder nameHolder in allNameHolders){
			nameHolder.hideDelayBoost();
		}
		if(turnNumber == totalTurns/2-3){
			inGameMenu.displayIcon(InGameMenu.ICON_TYPE_TIMER,networkManager.evvarexClient.textTranslator.getTextForKey("TK_ALMOST_HALF_TIME"));
		}
		if(turnNumber == totalTurns/2+1){
			inGameMenu.displayIcon(InGameMenu.ICON_TYPE_WHISTLE,networkManager.evvarexClient.textTranslator.getTextForKey("TK_SECOND_HALF"));
			networkManager.evvarexClient.musicManager.playFX (MusicManager.SFX_WHISTLE_DOUBLE);
		}
		if(turnNumber == totalTurns - 3){
			inGameMenu.displayIcon(InGameMenu.ICON_TYPE_TIMER,networkManager.evvarexClient.textTranslator.getTextForKey("TK_ALMOST_END_GAME"));
		}

		if(tutorialMode) {
			if(tutorialGuide.getCurrentStep() == TutorialGuide.STEP_6_END_TURN_1 || tutorialGuide.getCurrentStep() == TutorialGuide.STEP_13_END_TURN_2 || tutorialGuide.getCurrentStep() == TutorialGuide.STEP_15_END_TURN_3 || tutorialGuide.getCurrentStep() == TutorialGuide.STEP_19_END_TURN || tutorialGuide.getCurrentStep() == TutorialGuide.STEP_28_END_TURN){
				tutorialGuide.stepForward();
				
			}
		}
	}

	public void removeMenuStuff(){
		menuStuff.SetActive(false);
	}


	/// <summary>
	/// Moves may be made only during the human turn and before its timer completes.
	/// </summary>
	public bool arePlayerMovesAllowed(){
		return humanTurnInProgress && !turnTimerControl.complete;
	}

	/// <summary>
	/// Confetti goes to the left or right end depending on which keeper was beaten.
	/// </summary>
	public void triggerConfettiForGoal(){
		bool isLeftGoalKeeperControl = (ballProcessor.savingKeeper == leftSideGoalKeeper);
		confettiControl.triggerConfettiForGoal (isLeftGoalKeeperControl);
		inGameMenu.updateText ();
	}

	/// <summary>
	/// Builds this client's CSTE message: every collected move, any confirmed combo, marking moves
	/// for unmoved markers, boosts, field state and a marking string. It stores the PRTDR poll on
	/// the network manager. In solo games it also builds the AI team's CSTE from
	/// aiLogic.createMoves as pendingAiMessage, and then sends the human message.
	/// </summary>
	private void sendCurrentTurnToServer(){
		JSONObject message = new JSONObject();
		message.AddField("ty", "CSTE");
		message.AddField ("tn", turnNumber);
		message.AddField ("syc", false); 
		message.AddField ("hpi", networkManager.evvarexClient.myHumanId); //Player SYnc
		message.AddField ("gi", gameId); //Game SYnc
		message.AddField ("sg", soloGame);
		message.AddField ("dlp", delayedPlayerId);

		bool hasKickingMove = false;

		JSONObject movements = new JSONObject(JSONObject.Type.ARRAY);
		// A pending keeper throw-in is guaranteed: when no collected move is a throw-in, the
		// default one is added before the moves are read.
		if(forceKeeperThrowInMoveIfNotFound){ //if the player didn't make a keeper throw-in move, force add it
			bool noThrowInMoveTypeFound = true;
			foreach(MoveIntention moveIntent in clientMoveCollector.playerMoves.Values){
				if(moveIntent.moveType == MoveIntention.MOVE_TYPE_KEEPER_THROW_IN){
					noThrowInMoveTypeFound = false;
				}
			}
			if(noThrowInMoveTypeFound){
				addDefaultKeeperThrowMove();
			}
			forceKeeperThrowInMoveIfNotFound = false;
		}

		foreach(MoveIntention moveIntent in clientMoveCollector.playerMoves.Values){

			movements.Add(moveIntent.GetJSONForTransport());
			// "is" ends up true when any move is a shot or a combo is confirmed.
			if(moveIntent.moveType == MoveIntention.MOVE_TYPE_SHOOT){
				hasKickingMove = true;
			}
		}
		if(clientMoveCollector.activeComboMoveConfirmed){
			JSONObject comboMoveHolderJsonObj = new JSONObject();

			comboMoveHolderJsonObj.AddField("mvt", MoveIntention.MOVE_TYPE_COMBO);
			comboMoveHolderJsonObj.AddField("pi", clientMoveCollector.activeComboKickingPlayer);
			comboMoveHolderJsonObj.AddField("pt", clientMoveCollector.activeComboKickingPlayerType);
			comboMoveHolderJsonObj.AddField("dtg", clientMoveCollector.activeComboMoveDistanceToGoal);
			comboMoveHolderJsonObj.AddField("sd", clientMoveCollector.activeComboMoveShootDir);
			comboMoveHolderJsonObj.AddField("psps",  clientMoveCollector.activeComboKickingPlayerSkill);

			movements.Add(comboMoveHolderJsonObj);
			hasKickingMove = true;
		}

		// Players with no move of their own who are marking someone still send a MARK move, so
		// marking continues without input.
		foreach(int playerIdLookup in myPlayerIds){
			if(!clientMoveCollector.playerMoves.ContainsKey(playerIdLookup)){
				PlayerControl pc = allPlayersMap[playerIdLookup].GetComponent<PlayerControl>();
				if(pc.getMarkingPlayer() != null){
					MoveIntention mi= new MoveIntention();
					mi.player = pc;
					mi.moveType = MoveIntention.MOVE_TYPE_MARK;
					movements.Add(mi.GetJSONForTransport());
				}

			}
		}
		message.AddField("is",hasKickingMove);

		message.AddField ("mi", movements);

		boostManager.addBoostsActivatedThisTurnForTransport (message);
		addFieldStateDataToMessage(message);
		string markingData = string.Empty;

		// The marking string is "playerId:markedId" pairs joined by commas, with -1 for no mark,
		// for example "7:-1,8:3". The trailing comma is cut off below.
		foreach(int humanPlayerId in myPlayerIds){
			PlayerControl pc = allPlayersMap[humanPlayerId].GetComponent<PlayerControl>();
			int markingPlayer = -1;
			if(pc.getMarkingPlayer() != null){
				markingPlayer = pc.getMarkingPlayer().id;
			}
			markingData = markingData + pc.id + ":" + markingPlayer + ",";
		}
		markingData = markingData.Remove(markingData.LastIndexOf(","));
		message.AddField("mpd", markingData);

		JSONObject pollMsg = new JSONObject ();
		pollMsg.AddField ("ty", "PRTDR");
		pollMsg.AddField ("gi", gameId);
		pollMsg.AddField ("sg", soloGame);
		pollMsg.AddField ("tn", turnNumber);
		networkManager.pendingPoll = pollMsg;
		// The AI message reuses the CSTE layout with human id 1 and no delayed player. Its moves
		// and "mpd" string come from the "moves" and "autoTrackingData" fields of the AI result.
		if(soloGame){
			JSONObject aiMessage = new JSONObject();
			aiMessage.AddField("ty", "CSTE");
			aiMessage.AddField ("tn", turnNumber);
			aiMessage.AddField ("syc", false); 
			aiMessage.AddField ("hpi", 1); //Player SYnc
			aiMessage.AddField ("sg", soloGame);
			aiMessage.AddField ("gi", gameId); //Game SYnc
			aiMessage.AddField ("dlp", -1);
			JSONObject playerMovs = new JSONObject();
			JSONObject playerMov = new JSONObject("-1", -2, false, false);
			playerMovs.Add(playerMov);
			aiMessage.AddField ("a", playerMovs);
			
			
			JSONObject aiMessages = aiLogic.createMoves();
			JSONObject aiMovements = aiMessages.GetField("moves");
			hasKickingMove = false;
			foreach(JSONObject aiMov in aiMovements.list){
				if((int)aiMov.GetField("mvt").f == MoveIntention.MOVE_TYPE_SHOOT){
					hasKickingMove = true;
				}
			}
			aiMessage.AddField("is",hasKickingMove);

			aiMessage.AddField("mi", aiMovements);
			aiMessage.AddField("mpd",aiMessages.GetField("autoTrackingData").str);

			networkManager.pendingAiMessage = aiMessage;
		}
		networkManager.SendMessageToServer (message);
	}

	/// <summary>
	/// Writes each outfield player's id, cell and euler angles under "1", "2", "3" into "ppo", and
	/// the ball's cell into "bp". ResetPlayerPostionsFromHTDS reads the same "ppo" layout back.
	/// </summary>
	public void addFieldStateDataToMessage(JSONObject message){
		JSONObject players = new JSONObject();
		foreach(GameObject playerObj in allPlayersMap.Values){
			PlayerControl pc = playerObj.GetComponent<PlayerControl>();
			JSONObject player = new JSONObject();
			player.AddField("i", pc.id);
			player.AddField("c", pc.getCurrentCol());
			player.AddField("r", pc.getCurrentRow());
			player.AddField("1", pc.transform.eulerAngles.x);
			player.AddField("2", pc.transform.eulerAngles.y);
			player.AddField("3", pc.transform.eulerAngles.z);
			players.Add (player);
		}
		message.AddField("ppo", players);


		JSONObject ball = new JSONObject();
		ball.AddField("c", soccerBallControl.currentCol);
		ball.AddField("r", soccerBallControl.currentRow);
		message.AddField("bp", ball);
	}

	/// <summary>
	/// Rule-based moves for the team the local human does not control. The result has the same
	/// shape sendCurrentTurnToServer reads from aiLogic: a "moves" array and an "autoTrackingData"
	/// string of "aiId:targetId" pairs. Outside tutorial difficulty it branches on whether the AI
	/// holds the ball; at tutorial difficulty it emits fixed moves for turns 1 to 5. A keeper
	/// throw-in and a pass are appended last.
	/// </summary>
	private JSONObject createAIMoves() {
		JSONObject allMoves = new JSONObject(JSONObject.Type.ARRAY);

		string autoTrackingString = string.Empty;
		// The AI plays the side opposite the human and shoots toward the end the human is not
		// attacking.
		bool isAIOnHomeSide = !isHomePlayer;
		bool aiTeamShootingAway = !isOnHomeSide;

		string aiTeamSide = "ht";
		if (!isAIOnHomeSide){
			aiTeamSide = "at";
		}

		JSONObject mostRecentAITeamData = mostRecentServerMessage.GetField(aiTeamSide);
		List<JSONObject> aiTeamPlayers = mostRecentAITeamData.GetField("ps").list;
		//last one is the goalie
		aiTeamPlayers.RemoveAt(aiTeamPlayers.Count - 1);

		bool playerPossessingBall = false;
		// The ball's sector, computed once, drives the defensive and sprint choices below.
		int ballSector = getSectorBallIsIn(soccerBallControl.currentCol);

		foreach(JSONObject	player in aiTeamPlayers){

			PlayerControl pc = allPlayersMap[(int)player.GetField("i").f].GetComponent<PlayerControl>();
			if(soccerBallControl.possessingPlayer != null && pc.id == soccerBallControl.possessingPlayer.id){
				playerPossessingBall = true;
			}
		}

		PlayerControl midFielderToThrowBall = null;
		PlayerControl possessingPlayerControl = null;
		KeeperControl throwInKeeper = null;
		// Only the AI's own keeper counts. When the human is home, that is the away keeper;
		// otherwise it is the home keeper.
		if(isHomePlayer && awayGoalKeeper().keeperHoldingBallForThrowIn){
			throwInKeeper = awayGoalKeeper();
		}
		if(!isHomePlayer && homeGoalKeeper().keeperHoldingBallForThrowIn){
			throwInKeeper = homeGoalKeeper();
		}

		int throwTargetCol = -1;
		int throwTargetRow = -1;
		int throwForMidFielderIfExistsCol = -1;
		int throwForMidFielderIfExistsRow = -1;

		int throwActingPlayerId = -1;
		int kickingKeeperId = -1;
		int throwActingPlayerSkill = -1;
		int throwingKeeperId = -1;

		// For a throw-in, the receiver is the first AI defender (no reference player is given).
		// The keeper ids depend on the direction the AI shoots.
		if(throwInKeeper != null){
			PlayerControl receivingPlayer = getPlayerOfTYpe(PlayerControl.PLAYER_TYPE_DEFENDER, aiTeamPlayers, null);

			int throwKickingKeeperId = BallProcessingModule.AWAY_KEEPER_PLAYER_ID;
			throwingKeeperId = awayGoalKeeper().id;
			if(aiTeamShootingAway){
				throwKickingKeeperId = BallProcessingModule.HOME_KEEPER_PLAYER_ID;
				throwingKeeperId = homeGoalKeeper().id;
			}
			kickingKeeperId = throwKickingKeeperId;
			throwActingPlayerSkill = throwInKeeper.throwingSkill;
			throwActingPlayerId = receivingPlayer.id;
		}

		if(aiDifficulty != AI_LEVEL_TUTORIAL){
			// Without the ball, each AI player first drops any mark. Players within 4 cells of the
			// holder mark the holder, but only the first one does; the rest move near the ball
			// with a jitter of 2. On a loose ball, players within 7 Manhattan cells chase it.
			// Others mark the nearest unmarked human player under 7 cells away, or else act by
			// role.
			if(!playerPossessingBall){
				Dictionary<int, bool> markedPlayers = new Dictionary<int, bool>();
				int markCounter = 2;
				aiConsectiveSprints = 0;
				bool isThrowSupporterDefined = false;
				int ballChasersCount = 0;

				foreach(JSONObject	player in aiTeamPlayers){
					PlayerControl pc = allPlayersMap[(int)player.GetField("i").f].GetComponent<PlayerControl>();
					pc.setMarkingPlayer(null, true);

					if(soccerBallControl.possessingPlayer != null && arePlayersWithinRange(soccerBallControl.possessingPlayer, pc, 4)){
						if(!markedPlayers.ContainsKey(soccerBallControl.possessingPlayer.id)){
							autoTrackingString = autoTrackingString + pc.id + ":" + soccerBallControl.possessingPlayer.id + ",";
							markCounter--;
							pc.setMarkingPlayer(soccerBallControl.possessingPlayer, true);
							markedPlayers[soccerBallControl.possessingPlayer.id] = true;

							MoveIntention mi = new MoveIntention();
							mi.player = pc;
							mi.moveType = MoveIntention.MOVE_TYPE_MARK;
							allMoves.Add(mi.GetJSONForTransport());
						}else{
							MoveIntention mi2 = aiCreateMoveTowardsGrid(pc.getCurrentCol(), pc.getCurrentRow(), soccerBallControl.currentCol, soccerBallControl.currentRow, pc.GetMovementRange(), pc, 2, true, -1);
							allMoves.Add(mi2.GetJSONForTransport());
						}
					}else{
						//loose ball: close players chase it
						if(soccerBallControl.possessingPlayer == null && throwInKeeper == null){
							// A loose ball (no holder and no keeper throw-in) draws every AI
							// player within 7 Manhattan cells. Each chaser skips the role logic
							// below.
							int distanceToBall = System.Math.Abs(soccerBallControl.currentCol - pc.currentCol) + System.Math.Abs(soccerBallControl.currentRow - pc.currentRow);
							if(distanceToBall <= 7){
								MoveIntention chaseMove = aiCreateMoveTowardsGrid(pc.getCurrentCol(), pc.getCurrentRow(), soccerBallControl.currentCol, soccerBallControl.currentRow, pc.GetMovementRange(), pc, 0, true, -1);
								allMoves.Add(chaseMove.GetJSONForTransport());
								ballChasersCount++;
								continue;
							}
						}

						PlayerControl closestOpponent = null;
						int closestOpponentDist = 100;
						foreach(GameObject playerObj in allPlayersMap.Values){
							PlayerControl otherPc = playerObj.GetComponent<PlayerControl>();
							if(!isThisPlayerAIPlayer(otherPc.id)){
								int dist = System.Math.Abs(otherPc.currentCol - pc.currentCol) + System.Math.Abs(otherPc.currentRow - pc.currentRow);
								if(dist < closestOpponentDist){
									closestOpponent = otherPc;
									closestOpponentDist = dist;
								}
							}
						}

						// Each human player is marked by at most one AI player, which
						// markedPlayers records.
						if(closestOpponentDist < 7 && closestOpponent != null && !markedPlayers.ContainsKey(closestOpponent.id)){
							pc.setMarkingPlayer(closestOpponent, true);
							markedPlayers[closestOpponent.id] = true;

							MoveIntention mi = new MoveIntention();
							mi.player = pc;
							mi.moveType = MoveIntention.MOVE_TYPE_MARK;
							allMoves.Add(mi.GetJSONForTransport());
						}else{
							// Only the first unmarking attacker runs close to the ball (jitter 1).
							// Later attackers use jitter 4 and a random shorter step count.
							if(pc.playerType == PlayerControl.PLAYER_TYPE_ATTACKER){
								if(!isThrowSupporterDefined){
									isThrowSupporterDefined = true;
									MoveIntention mi2 = aiCreateMoveTowardsGrid(pc.getCurrentCol(), pc.getCurrentRow(), soccerBallControl.currentCol, soccerBallControl.currentRow, pc.GetMovementRange(), pc, 1, true, -1);
									allMoves.Add(mi2.GetJSONForTransport());
								}else{
									MoveIntention mi2 = aiCreateMoveTowardsGrid(pc.getCurrentCol(), pc.getCurrentRow(), soccerBallControl.currentCol, soccerBallControl.currentRow, pc.GetMovementRange(), pc, 4, false, -1);
									allMoves.Add(mi2.GetJSONForTransport());
								}
							}
							if(pc.playerType == PlayerControl.PLAYER_TYPE_CENTER){
								MoveIntention mi2 = aiCreateMoveTowardsGrid(pc.getCurrentCol(), pc.getCurrentRow(), soccerBallControl.currentCol, soccerBallControl.currentRow, pc.GetMovementRange(), pc, 1, true, -1);
								allMoves.Add(mi2.GetJSONForTransport());
							}
							if(pc.playerType == PlayerControl.PLAYER_TYPE_DEFENDER){
								int targetBlockCol = -1;
								int targetBlockRow = -1;
								bool rushingBall = false;
								// Defenders rush only when the ball is in the AI's own defending
								// sector and within 5 columns of a goal line. They mark the holder
								// unless they are the throw-in receiver or nobody holds the ball,
								// in which case they run at the ball.
								if((ballSector == AI_SECTOR_AWAY && !aiTeamShootingAway) || (ballSector == AI_SECTOR_HOME && aiTeamShootingAway)){
									if(isBallInDefenseRushingRange(soccerBallControl.currentCol)){
										if(pc.id != throwActingPlayerId && soccerBallControl.possessingPlayer != null){
											autoTrackingString = autoTrackingString + pc.id + ":" + soccerBallControl.possessingPlayer.id + ",";
											markCounter--;
											pc.setMarkingPlayer(soccerBallControl.possessingPlayer, true);

											MoveIntention mi = new MoveIntention();
											mi.player = pc;
											mi.moveType = MoveIntention.MOVE_TYPE_MARK;
											allMoves.Add(mi.GetJSONForTransport());
											continue;
										}
										MoveIntention rushMove = aiCreateMoveTowardsGrid(pc.getCurrentCol(), pc.getCurrentRow(), soccerBallControl.currentCol, soccerBallControl.currentRow, pc.GetMovementRange(), pc, 1, true, -1);
										allMoves.Add(rushMove.GetJSONForTransport());
										targetBlockCol = rushMove.finalCol;
										targetBlockRow = rushMove.finalRow;
										rushingBall = true;
									}
								}

								if(!rushingBall){
									//pick a default starting position on the field
									int defaultX = (int)player.GetField("rc").f;
									// A defender returns toward its reset cell only when both its
									// column and row differ from it. A player already matching
									// either coordinate stays put.
									int defaultY = (int)player.GetField("rr").f;
									if(pc.currentCol != defaultX && pc.currentRow != defaultY){
										MoveIntention mi = aiCreateMoveTowardsGrid(pc.getCurrentCol(), pc.getCurrentRow(), defaultX, defaultY, pc.GetMovementRange(), pc, 0, true, -1);
										allMoves.Add(mi.GetJSONForTransport());
										targetBlockCol = mi.finalCol;
										targetBlockRow = mi.finalRow;
									}
								}

								// The throw-in receiver's planned cell becomes the throw target.
								// It stays -1 when the defender made no move.
								if(pc.id == throwActingPlayerId){
									throwTargetCol = targetBlockCol;
									throwTargetRow = targetBlockRow;
								}
							}
						}
					}
				}
			}else{
				// With the ball, the holder acts by role and may pick a pass receiver
				// (midFielderToThrowBall). The support routine below then moves every other AI
				// player and records the receiver's planned cell as the pass target.
				possessingPlayerControl = allPlayersMap[soccerBallControl.possessingPlayer.id].GetComponent<PlayerControl>();
				PlayerControl pcKicking = possessingPlayerControl;
				switch(pcKicking.playerType){
				case PlayerControl.PLAYER_TYPE_ATTACKER:
					bool didFindTargetTarget = false;
					// Attackers shoot only from rows 3 to 10 and within AI_SHOOT_RANGE of the
					// target goal.
					if(pcKicking.getCurrentRow() >= 3 && pcKicking.getCurrentRow() <= 10 ){
						if(aiTeamShootingAway && pcKicking.getCurrentCol() > GridManager.GRID_SIZE_X - AI_SHOOT_RANGE - 1 && pcKicking.getCurrentCol() < GridManager.GRID_SIZE_X - 2){
							//prep close shot
							if(turnNumber == 15 || turnNumber >= 30 || pcKicking.getCurrentCol() > GridManager.GRID_SIZE_X - AI_SHOOT_RANGE/2 - 1){
								// A shot is certain on turn 15, on turn 30 or later, or within
								// half the shoot range. Otherwise Random.Range(0,100) returns 0 to
								// 99, and the test "at most 60" passes for 61 of those values,
								// about 61%.
								didFindTargetTarget = true;
							}else{
								if(Random.Range(0,100) <= 60){
									didFindTargetTarget = true;
								}
							}

						}
						if( ! aiTeamShootingAway ){ 
							if(pcKicking.getCurrentCol() < AI_SHOOT_RANGE && pcKicking.getCurrentCol() >= 1){
								if(turnNumber == 15 || turnNumber >= 30 || pcKicking.getCurrentCol() < AI_SHOOT_RANGE/2 ){
									didFindTargetTarget = true;
								}else{
									if(Random.Range(0,100) <= 60){
										didFindTargetTarget = true;
									}
								}
							}
						}
					}

					if(didFindTargetTarget){
						MoveIntention mi = new MoveIntention();
						mi.distanceToGoal = 0;
						if(aiTeamShootingAway){
							mi.distanceToGoal = Mathf.Abs(GridManager.GRID_SIZE_X - pcKicking.getCurrentCol());
						}else{
							mi.distanceToGoal = pcKicking.getCurrentCol() + 1;
						}
						mi.moveType = MoveIntention.MOVE_TYPE_SHOOT;
						mi.player = pcKicking;
						// Casting the float roll truncates it: 0 for values below 1, 1 for values
						// below 2, and 2 for 2.0 to 2.5. That gives roughly 40%, 40% and 20%
						// across the three directions.
						int shootDir = (int)Random.Range(0.0f,2.5f);
						mi.shootDirection = shootDir;
						allMoves.Add(mi.GetJSONForTransport());
					}else{
						// A roll at or below the chance cancels the sprint. With chance 50 the
						// attacker sprints 49% of the time, and only 29% on turns 0, 1 and 16.
						// Reaching the consecutive-sprint cap cancels it too, though the sector
						// test can still force a rush toward the goal.
						bool willSprintJunior = true; 
						int aiSprintChance = 50;
						if(turnNumber == 0 || turnNumber == 1 || turnNumber == 16){
							aiSprintChance = 70;
						}
						
						if( Random.Range(0,100) <= aiSprintChance || aiConsectiveSprints >= MAX_AI_CONSECUTIVE_SPRINTS){
							willSprintJunior = false;
						}
						if(willSprintJunior || (ballSector == AI_SECTOR_AWAY && aiTeamShootingAway) || (ballSector == AI_SECTOR_HOME && !aiTeamShootingAway)){ //Goal Rusher
							int sprintingTowardGridX = AI_GRID_SHOOT_HOME_COL;
							int sprintingTowardGridY = AI_GRID_SHOOT_HOME_ROW;
							if(aiTeamShootingAway){
								sprintingTowardGridX = AI_GRID_SHOOT_AWAY_COL;
								sprintingTowardGridY = AI_GRID_SHOOT_AWAY_ROW;
							}
							
							MoveIntention mi = aiCreateMoveTowardsGrid(pcKicking.getCurrentCol(), pcKicking.getCurrentRow(), sprintingTowardGridX, sprintingTowardGridY, pcKicking.GetMovementRange(), pcKicking, 1, true, -1);
							allMoves.Add(mi.GetJSONForTransport());
							aiConsectiveSprints++;
						}else{
							// The pass goes to the nearest attacker, or to a center on rolls of 25
							// or less (26%).
							int passToPlayerType = PlayerControl.PLAYER_TYPE_ATTACKER;
							if(Random.Range(0,100) <= 25){
								passToPlayerType = PlayerControl.PLAYER_TYPE_CENTER;
							}
							if(ballSector == AI_SECTOR_HOME && !aiTeamShootingAway && ballSector == AI_SECTOR_AWAY && aiTeamShootingAway){
								passToPlayerType = PlayerControl.PLAYER_TYPE_ATTACKER;
							}
							
							midFielderToThrowBall =  getPlayerOfTYpe(passToPlayerType, aiTeamPlayers, pcKicking);
						}
					}
					break;
				case PlayerControl.PLAYER_TYPE_CENTER:
					//mid fielder will always goal rush or pass to a forward
					bool willSprint = true; 
					// A center sprints only on rolls above 45 (54%) and under the sprint cap.
					// Otherwise it passes to the nearest attacker.
					int aiSprintChanceMid = 45;
					if( Random.Range(0,100) <= aiSprintChanceMid || aiConsectiveSprints >= MAX_AI_CONSECUTIVE_SPRINTS){
						willSprint = false;
					}
					if(willSprint){ //Goal Rusher
						int sprintingTowardGridX = AI_GRID_SHOOT_HOME_COL;
						int sprintingTowardGridY = AI_GRID_SHOOT_HOME_ROW;
						if(aiTeamShootingAway){
							sprintingTowardGridX = AI_GRID_SHOOT_AWAY_COL;
							sprintingTowardGridY = AI_GRID_SHOOT_AWAY_ROW;
						}
						
						MoveIntention mi = aiCreateMoveTowardsGrid(pcKicking.getCurrentCol(), pcKicking.getCurrentRow(), sprintingTowardGridX, sprintingTowardGridY, pcKicking.GetMovementRange(), pcKicking, 1, true, -1);
						allMoves.Add(mi.GetJSONForTransport());
						aiConsectiveSprints++;
					}else{
						int passToPlayerTypeMid = PlayerControl.PLAYER_TYPE_ATTACKER;
						midFielderToThrowBall =  getPlayerOfTYpe(passToPlayerTypeMid, aiTeamPlayers, pcKicking);
					}
					break;
				case PlayerControl.PLAYER_TYPE_DEFENDER:
					bool willSprintDefender = false; 
					// A defender with the ball in the AI's own defending sector sprints forward on
					// 61% of rolls, unless the sprint cap is reached. Otherwise it passes to the
					// nearest center.
					if(((ballSector == AI_SECTOR_HOME && aiTeamShootingAway) || (ballSector == AI_SECTOR_AWAY && !aiTeamShootingAway)) && Random.Range(0,100) <= 60){
						willSprintDefender = true;
					}
					if(aiConsectiveSprints >= MAX_AI_CONSECUTIVE_SPRINTS){
						willSprintDefender = false;
					}
					
					if(willSprintDefender){
						int sprintingTowardGridX = AI_GRID_SHOOT_HOME_COL;
						int sprintingTowardGridY = AI_GRID_SHOOT_HOME_ROW;
						if(aiTeamShootingAway){
							sprintingTowardGridX = AI_GRID_SHOOT_AWAY_COL;
							sprintingTowardGridY = AI_GRID_SHOOT_AWAY_ROW;
						}

						MoveIntention mi = aiCreateMoveTowardsGrid(pcKicking.getCurrentCol(), pcKicking.getCurrentRow(), sprintingTowardGridX, sprintingTowardGridY, pcKicking.GetMovementRange(), pcKicking, 1, true, -1);
						allMoves.Add(mi.GetJSONForTransport());
						aiConsectiveSprints++;
					}else{
						midFielderToThrowBall = getPlayerOfTYpe(PlayerControl.PLAYER_TYPE_CENTER, aiTeamPlayers, pcKicking);
					}
					
					break;
				}
				foreach(JSONObject	player in aiTeamPlayers){	
					PlayerControl pc = allPlayersMap[(int)player.GetField ("i").f].GetComponent<PlayerControl>();
					int targetBlockCol = -1;
					int targetBlockRow = -1;
					//Support Idle Player Routine:
					if (pc.id != possessingPlayerControl.id){
						
						// Support runs: attackers head for the shooting cell and centers for the
						// support cell, each pulled to within the holder's ground pass range.
						// Defenders head back to their reset cells.
						if(pc.playerType == PlayerControl.PLAYER_TYPE_ATTACKER){
							targetBlockCol = AI_GRID_SHOOT_HOME_COL;
							targetBlockRow = AI_GRID_SHOOT_HOME_ROW;
							if(aiTeamShootingAway){
								targetBlockCol = AI_GRID_SHOOT_AWAY_COL;
								targetBlockRow = AI_GRID_SHOOT_AWAY_ROW;
							}
							
							MoveIntention mi = aiCreateMoveTowardsGrid(pc.getCurrentCol(), pc.getCurrentRow(), targetBlockCol, targetBlockRow, pc.GetMovementRange(), pc, 1, true, possessingPlayerControl.GetGroundPassRange());
							allMoves.Add(mi.GetJSONForTransport());
							targetBlockCol = mi.finalCol;
							targetBlockRow = mi.finalRow;
							
						}
						if(pc.playerType == PlayerControl.PLAYER_TYPE_CENTER){
							targetBlockCol = AI_GRID_CENTER_SUPPORT_HOME_COL;
							targetBlockRow = AI_GRID_CENTER_SUPPORT_HOME_ROW;
							if(aiTeamShootingAway){
								targetBlockCol = AI_GRID_CENTER_SUPPORT_AWAY_COL;
								targetBlockRow = AI_GRID_CENTER_SUPPORT_AWAY_ROW;
							}
							
							MoveIntention mi = aiCreateMoveTowardsGrid(pc.getCurrentCol(), pc.getCurrentRow(), targetBlockCol, targetBlockRow, pc.GetMovementRange(), pc, 2, true, possessingPlayerControl.GetGroundPassRange());
							allMoves.Add(mi.GetJSONForTransport());
							targetBlockCol = mi.finalCol;
							targetBlockRow = mi.finalRow;
						}
						
						if(pc.playerType == PlayerControl.PLAYER_TYPE_DEFENDER){
							//pick a default starting position on the field
							targetBlockCol = (int)player.GetField("rc").f;
							targetBlockRow = (int)player.GetField("rr").f;

							if(pc.currentCol != targetBlockCol && pc.currentRow != targetBlockRow){
								
								MoveIntention mi = aiCreateMoveTowardsGrid(pc.getCurrentCol(), pc.getCurrentRow(), targetBlockCol, targetBlockRow, pc.GetMovementRange(), pc, 0, true, -1);
								allMoves.Add(mi.GetJSONForTransport());
								targetBlockCol = mi.finalCol;
								targetBlockRow = mi.finalRow;
							}
							if(pc.id == throwActingPlayerId){
								throwTargetCol = targetBlockCol;
								throwTargetRow =  targetBlockRow;
							}
						}

						// When this player is the chosen receiver, its planned cell becomes the
						// pass target for aiCreateMovePassToPlayer.
						if(midFielderToThrowBall != null && midFielderToThrowBall.id == pc.id){
							throwForMidFielderIfExistsCol = targetBlockCol;
							throwForMidFielderIfExistsRow = targetBlockRow;
						}
					}
				}
			}
		}else{ 
			// The tutorial script uses fixed ids 1 to 5 and fixed cell offsets per turn, and every
			// target cell must exist in gridArray. Turn 4 includes a ground pass from player 1 to
			// cell (11,10).
			inGameMenu.stopFlashingTurnTimer();
			if(turnNumber == 1){
				PlayerControl pc = allPlayersMap[1].GetComponent<PlayerControl>();
				int col = pc.currentCol - 2;
				int row = pc.currentRow;
				MoveIntention mi = new MoveIntention(MoveIntention.MOVE_TYPE_MOVE, pc, gridManager.gridArray[col][row].GetComponentInChildren<GridBlock>());
				mi.finalCol = col;
				mi.finalRow = row;
				allMoves.Add(mi.GetJSONForTransport());
				
				pc = allPlayersMap[2].GetComponent<PlayerControl>();
				col = pc.currentCol - 1;
				row = pc.currentRow;
				mi = new MoveIntention(MoveIntention.MOVE_TYPE_MOVE, pc, gridManager.gridArray[col][row].GetComponentInChildren<GridBlock>());
				mi.finalCol = col;
				mi.finalRow = row;
				allMoves.Add(mi.GetJSONForTransport());
				
				pc = allPlayersMap[3].GetComponent<PlayerControl>();
				col = pc.currentCol + 2;
				row = pc.currentRow - 2;
				mi = new MoveIntention(MoveIntention.MOVE_TYPE_MOVE, pc, gridManager.gridArray[col][row].GetComponentInChildren<GridBlock>());
				mi.finalCol = col;
				mi.finalRow = row;
				allMoves.Add(mi.GetJSONForTransport());
			}
			if(turnNumber == 2){
				PlayerControl pc = allPlayersMap[1].GetComponent<PlayerControl>();
				int col = pc.currentCol;
				int row = pc.currentRow + 3;
				MoveIntention mi = new MoveIntention(MoveIntention.MOVE_TYPE_MOVE, pc, gridManager.gridArray[col][row].GetComponentInChildren<GridBlock>());
				mi.finalCol = col;
				mi.finalRow = row;
				allMoves.Add(mi.GetJSONForTransport());
				
				pc = allPlayersMap[2].GetComponent<PlayerControl>();
				col = pc.currentCol;
				row = pc.currentRow - 2;
				mi = new MoveIntention(MoveIntention.MOVE_TYPE_MOVE, pc, gridManager.gridArray[col][row].GetComponentInChildren<GridBlock>());
				mi.finalCol = col;
				mi.finalRow = row;
				allMoves.Add(mi.GetJSONForTransport());
				
				pc = allPlayersMap[3].GetComponent<PlayerControl>();
				col = pc.currentCol - 2;
				row = pc.currentRow - 1;
				mi = new MoveIntention(MoveIntention.MOVE_TYPE_MOVE, pc, gridManager.gridArray[col][row].GetComponentInChildren<GridBlock>());
				mi.finalCol = col;
				mi.finalRow = row;
				allMoves.Add(mi.GetJSONForTransport());
				
				pc = allPlayersMap[4].GetComponent<PlayerControl>();
				col = pc.currentCol - 2;
				row = pc.currentRow;
				mi = new MoveIntention(MoveIntention.MOVE_TYPE_MOVE, pc, gridManager.gridArray[col][row].GetComponentInChildren<GridBlock>());
				mi.finalCol = col;
				mi.finalRow = row;
				allMoves.Add(mi.GetJSONForTransport());
				
				
				pc = allPlayersMap[5].GetComponent<PlayerControl>();
				col = pc.currentCol - 3;
				row = pc.currentRow;
				mi = new MoveIntention(MoveIntention.MOVE_TYPE_MOVE, pc, gridManager.gridArray[col][row].GetComponentInChildren<GridBlock>());
				mi.finalCol = col;
				mi.finalRow = row;
				allMoves.Add(mi.GetJSONForTransport());
			}
			
			
			if(turnNumber == 3){
				PlayerControl pc = allPlayersMap[4].GetComponent<PlayerControl>();
				int col = pc.currentCol + 4;
				int row = pc.currentRow;
				MoveIntention mi = new MoveIntention(MoveIntention.MOVE_TYPE_MOVE, pc, gridManager.gridArray[col][row].GetComponentInChildren<GridBlock>());
				mi.finalCol = col;
				mi.finalRow = row;
				allMoves.Add(mi.GetJSONForTransport());
				
				pc = allPlayersMap[5].GetComponent<PlayerControl>();
				col = pc.currentCol + 4;
				row = pc.currentRow;
				mi = new MoveIntention(MoveIntention.MOVE_TYPE_MOVE, pc, gridManager.gridArray[col][row].GetComponentInChildren<GridBlock>());
				mi.finalCol = col;
				mi.finalRow = row;
				allMoves.Add(mi.GetJSONForTransport());
			}
			
			if(turnNumber == 4){
				PlayerControl pc = allPlayersMap[1].GetComponent<PlayerControl>();
				
				int col = 11;
				int row = 10;
				MoveIntention mi = new MoveIntention(MoveIntention.MOVE_TYPE_GROUND_PASS, pc, gridManager.gridArray[col][row].GetComponentInChildren<GridBlock>());
				allMoves.Add(mi.GetJSONForTransport());
				
				pc = allPlayersMap[3].GetComponent<PlayerControl>();
				col = pc.currentCol + 1;
				row = pc.currentRow +2;
				mi = new MoveIntention(MoveIntention.MOVE_TYPE_MOVE, pc, gridManager.gridArray[col][row].GetComponentInChildren<GridBlock>());
				mi.finalCol = col;
				mi.finalRow = row;
				allMoves.Add(mi.GetJSONForTransport());
			}
			
			
			if(turnNumber == 5){
				PlayerControl pc = allPlayersMap[1].GetComponent<PlayerControl>();
				
				int col = pc.currentCol - 3;
				int row = pc.currentRow;
				MoveIntention mi = new MoveIntention(MoveIntention.MOVE_TYPE_MOVE, pc, gridManager.gridArray[col][row].GetComponentInChildren<GridBlock>());
				mi.finalCol = col;
				mi.finalRow = row;
				allMoves.Add(mi.GetJSONForTransport());
				
				
				pc = allPlayersMap[2].GetComponent<PlayerControl>();
				col = pc.currentCol - 3;
				row = pc.currentRow;
				mi = new MoveIntention(MoveIntention.MOVE_TYPE_MOVE, pc, gridManager.gridArray[col][row].GetComponentInChildren<GridBlock>());
				mi.finalCol = col;
				mi.finalRow = row;
				allMoves.Add(mi.GetJSONForTransport());
				
				
				pc = allPlayersMap[3].GetComponent<PlayerControl>();
				col = pc.currentCol - 1;
				row = pc.currentRow + 2;
				mi = new MoveIntention(MoveIntention.MOVE_TYPE_MOVE, pc, gridManager.gridArray[col][row].GetComponentInChildren<GridBlock>());
				mi.finalCol = col;
				mi.finalRow = row;
				allMoves.Add(mi.GetJSONForTransport());
			}
		}

		// The throw-in goes in after the other moves, with whatever target the receiving
		// defender's move produced.
		if(throwActingPlayerId != -1){
			MoveIntention mi = new ThrowInIntention(throwTargetCol, throwTargetRow, kickingKeeperId, throwActingPlayerSkill, throwingKeeperId);
			allMoves.Add(mi.GetJSONForTransport());
		}
		// The pass (or its fallback run) is built from the holder and the receiver's planned cell.
		if(midFielderToThrowBall != null){
			aiCreateMovePassToPlayer(possessingPlayerControl,  throwForMidFielderIfExistsCol , throwForMidFielderIfExistsRow, allMoves, aiTeamShootingAway);
		}
		JSONObject nestedMove = new JSONObject();
		nestedMove.AddField("moves", allMoves);
		// Drops the trailing comma from the tracking pairs. An empty string is left as it is.
		if(autoTrackingString.Length > 0){
			autoTrackingString = autoTrackingString.Remove(autoTrackingString.LastIndexOf(","));
		}
		nestedMove.AddField("autoTrackingData", autoTrackingString);
		return nestedMove;


	}

	/// <summary>
	/// Turns a planned pass into one move. A target beyond the ground pass range makes the passer
	/// run toward it. A target on the passer's own cell makes it rush the goal instead; the last
	/// parameter, given the AI's shooting direction, picks which shooting cell. Otherwise a ground
	/// pass is queued and the sprint count resets. For example, a pass from (10,5) to (13,7) is 5
	/// cells, so with range 6 it is a pass.
	/// </summary>
	private void aiCreateMovePassToPlayer(PlayerControl fromPlayer, int targetCol, int targetRow, JSONObject moveIntentions, bool isAIOnHomeSide){
		// dist is the Manhattan distance between the passer's cell and the pass target's.
		GridBlock gbTo = gridManager.gridArray[targetCol][targetRow].GetComponentInChildren<GridBlock>();
		GridBlock gbFrom = gridManager.gridArray[fromPlayer.getCurrentCol()][fromPlayer.getCurrentRow()].GetComponentInChildren<GridBlock>();
		int colDif = Mathf.Abs(gbTo.col - gbFrom.col);
		int rowDif = Mathf.Abs(gbTo.row - gbFrom.row);
		int dist = colDif + rowDif;
		int passingRange = fromPlayer.GetGroundPassRange();
		int passType = MoveIntention.MOVE_TYPE_GROUND_PASS;
		int finalTargetCol = gbTo.col;
		int finalTargetRow = gbTo.row;
		//sprint to targetPlayer if they are out of pass range
		if(dist > passingRange){ //out of range
			MoveIntention mi = aiCreateMoveTowardsGrid(fromPlayer.getCurrentCol(), fromPlayer.getCurrentRow(), targetCol, targetRow, fromPlayer.GetMovementRange(), fromPlayer, 2, true, -1);
			moveIntentions.Add(mi.GetJSONForTransport());
			aiConsectiveSprints++;
		}else if(dist < 1){ //target is in the same spot as the passer, so rush the goal instead
			int sprintingTowardGridX = AI_GRID_SHOOT_HOME_COL;
			int sprintingTowardGridY = AI_GRID_SHOOT_HOME_ROW;
			if(isAIOnHomeSide){
				sprintingTowardGridX = AI_GRID_SHOOT_AWAY_COL;
				sprintingTowardGridY = AI_GRID_SHOOT_AWAY_ROW;
			}
			MoveIntention mi = aiCreateMoveTowardsGrid(fromPlayer.getCurrentCol(), fromPlayer.getCurrentRow(), sprintingTowardGridX, sprintingTowardGridY, fromPlayer.GetMovementRange(), fromPlayer, 2, true, -1);
			moveIntentions.Add(mi.GetJSONForTransport());
			aiConsectiveSprints++;
		}else{
			GridBlock dest = gridManager.gridArray[finalTargetCol][finalTargetRow].GetComponentInChildren<GridBlock>();
			
			MoveIntention mi = new MoveIntention(passType, fromPlayer, dest);
			moveIntentions.Add(mi.GetJSONForTransport());
			aiConsectiveSprints = 0;
		}
	}

	/// <summary>
	/// Collects AI players of the given type. With no reference player, or exactly one match, the
	/// first match is returned, even if it is the reference player itself; that then gives
	/// aiCreateMovePassToPlayer a distance of 0. With several matches, the nearest one by Manhattan
	/// distance, excluding the reference player, is returned.
	/// </summary>
	private PlayerControl getPlayerOfTYpe(int playerType, List<JSONObject> aiPlayers, PlayerControl closestToThisPlayer){
		List<PlayerControl> pcsOfCorrectType = new List<PlayerControl>();
		foreach(JSONObject	player in aiPlayers){
			PlayerControl pc = allPlayersMap[(int)player.GetField("i").f].GetComponent<PlayerControl>();
			if(playerType == pc.playerType){
				pcsOfCorrectType.Add(pc);
			}
		}
		
		if(closestToThisPlayer == null || pcsOfCorrectType.Count == 1){
			return pcsOfCorrectType[0];
		}else if(pcsOfCorrectType.Count > 1){
			int smallestCurveDist = 999;
			PlayerControl pcClosest = null;
			
			foreach(PlayerControl tempPc in pcsOfCorrectType){
				if(tempPc.id != closestToThisPlayer.id){
					int distCol = tempPc.getCurrentCol() - closestToThisPlayer.getCurrentCol();
					int distRow = tempPc.getCurrentRow() - closestToThisPlayer.getCurrentRow();
					int curveDist = Mathf.Abs(distCol) + Mathf.Abs(distRow);
					if(curveDist < smallestCurveDist){
						smallestCurveDist = curveDist;
						pcClosest = tempPc;
					}
				}
			}
			
			return pcClosest;
		}else if(pcsOfCorrectType.Count > 0){
			return pcsOfCorrectType[0];
		}
		
		return null;
	}
	
	/// <summary>
	/// Columns 1 to 7 are the home sector, and columns above GRID_SIZE_X - 8 the away sector.
	/// Everything else, including column 0, is midfield.
	/// </summary>
	private int getSectorBallIsIn(int col){
		if(col > 0 && col < 8){
			return AI_SECTOR_HOME;
		}else if(col > GridManager.GRID_SIZE_X - 8){
			return AI_SECTOR_AWAY;
		}else{
			return AI_SECTOR_MID;
		}
	}
	
	/// <summary>
	/// True within five columns of either goal line: columns 1 to 5 and columns above GRID_SIZE_X -
	/// 6.
	/// </summary>
	private bool isBallInDefenseRushingRange(int col){
		if(col > 0 && col < 6){
			return true;
		}else if(col > GridManager.GRID_SIZE_X - 6){
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Builds a MOVE toward a target cell. The target is first jittered and optionally pulled
	/// toward the ball holder. Then a path of up to movementLimit single-cell steps is taken,
	/// clamped to the grid, forced off the start cell, and nudged off forbidden blocks. finalCol
	/// and finalRow are filled in for callers that chain targets.
	/// </summary>
	private MoveIntention aiCreateMoveTowardsGrid(int fromCol, int fromRow, int toCol, int toRow , int movementLimit, PlayerControl pc, int range, bool maxSpeed, int howTightToPossessingPlayer) {
		int actualCol = fromCol;
		int actualRow = fromRow;
		if(range > 0){
			// Integer Random.Range excludes its upper bound, so a range of 2 shifts each
			// coordinate by -2 to 1.
			toCol += Random.Range(0 - range, range);
			toRow += Random.Range(0 - range, range);
		}
		if((howTightToPossessingPlayer > -1) && soccerBallControl.possessingPlayer != null){
			//move the target rows and cols until the manhattan distance to possession is within howTightToPossessingPlayer
			int possessingPlayerCol =  soccerBallControl.possessingPlayer.currentCol;
			// The pull only runs when the target differs from the holder in both row and column.
			// It then steps the row, then the column, toward the holder until the Manhattan
			// distance is within the limit.
			int possessingPlayerRow =  soccerBallControl.possessingPlayer.currentRow;

			
			int colDif = Mathf.Abs(toCol - possessingPlayerCol);
			int rowDif = Mathf.Abs(toRow - possessingPlayerRow);
			int curveDist = colDif + rowDif;
			if(possessingPlayerRow != toRow && possessingPlayerCol != toCol){
				while(curveDist > howTightToPossessingPlayer){
					if(possessingPlayerRow != toRow){
						if(possessingPlayerRow > toRow){
							toRow++;
						}else{
							toRow--;
						}
						colDif = Mathf.Abs(toCol - possessingPlayerCol);
						rowDif = Mathf.Abs(toRow - possessingPlayerRow);
						curveDist = colDif + rowDif;
					}
					if(possessingPlayerCol != toCol && curveDist > howTightToPossessingPlayer){
						if(possessingPlayerCol > toCol){
							toCol ++;
						}else{
							toCol--;
						}
						colDif = Mathf.Abs(toCol - possessingPlayerCol);
						rowDif = Mathf.Abs(toRow - possessingPlayerRow);
						curveDist = colDif + rowDif;
					}
				}
			}
		}
		
		int colDiff = toCol - fromCol;
		int rowDiff = toRow - fromRow;
		
		// Full speed uses the whole movement limit. Otherwise the step count is random from 1 to
		// movementLimit - 1.
		int maxCycle = movementLimit;
		if(!maxSpeed){
			maxCycle = Random.Range(1, movementLimit);
		}
		// Even counters step the row when the rows differ; all others step the column in colDiff's
		// direction. For example, a limit of 4 from (5,5) toward (9,8) steps row, column, row,
		// column and ends at (7,7).
		for(int i = maxCycle; i > 0; i--){ 
			bool ignoreRow = true;
			
			if(i % 2 == 0 && toRow != fromRow){
				ignoreRow = false;
			}
			if(ignoreRow){
				if(colDiff > 0){ 
					actualCol ++;
				}
				if(colDiff < 0){ 
					actualCol --;
				}
			}
			if(!ignoreRow && toRow != fromRow){
				if(rowDiff > 0){ 
					actualRow ++;
				}
				if(rowDiff < 0){ 
					actualRow --;
				}
			}
		}
		
		if(actualCol < 0){
			actualCol = 0;
		}
		if(actualRow < 0){
			actualRow = 0;
		}
		
		if(actualCol >= GridManager.GRID_SIZE_X){
			actualCol = GridManager.GRID_SIZE_X - 1;
		}
		
		if(actualRow >= GridManager.GRID_SIZE_Y){
			actualRow = GridManager.GRID_SIZE_Y - 1;
		}
		
		// A move that would end on the player's own cell is pushed one column right. At the right
		// edge it goes one row down instead, and in the bottom-right corner one column left.
		if(actualCol == pc.getCurrentCol() && actualRow == pc.getCurrentRow()){ //if the player doesn't go anywhere, bump it over by one
			actualCol ++;
			if(actualCol >= GridManager.GRID_SIZE_X){
				actualCol = GridManager.GRID_SIZE_X - 1;
				actualRow ++;
				if(actualRow >= GridManager.GRID_SIZE_Y){
					actualRow = GridManager.GRID_SIZE_Y - 1;
					actualCol --;
				}
			}
		}

		bool isForbiddenBlock = gridManager.gridArray[actualCol][actualRow].GetComponentInChildren<GridBlock>().isForbidden();

		// A forbidden cell is left by one column, rightward from column 0 and leftward elsewhere.
		// If that lands back on the start cell, the row moves down one.
		if(isForbiddenBlock){
			if(actualCol == 0){
				actualCol ++;
			}else{
				actualCol --;
			}
			if(actualCol == pc.getCurrentCol() && actualRow == pc.getCurrentRow()){
				actualRow ++;
			}
		}

		return new MoveIntention(MoveIntention.MOVE_TYPE_MOVE, pc, gridManager.gridArray[actualCol][actualRow].GetComponentInChildren<GridBlock>()){finalCol = actualCol, finalRow = actualRow};
	}

	/// <summary>
	/// Starts gathering the local shootout choices with a new list. The camera mode comes from the
	/// target selector's v2CamModeKey, and its controls are shown.
	/// </summary>
	public void selectPenaltyShootoutData(){
		collectingShootoutData = true;
		collectedPenaltyShootoutData = new List<int>();

		masterCameraControls.setCamMode (myTargetShootSelectorControl.v2CamModeKey);
		myTargetShootSelectorControl.ShowControls(false);
	}
	//home shoots are in array list form ordering... index 0 is left(0), center(1), right(2) for shootOut index 0
	//home saves are in array list form ordering.. For saves at  shootOut index 0 away player)
	public void renderPenaltyShootout(List<int> homeShoots, List<int> awayShoots, List<int> homeSaves, List<int> awaySaves){
		// Both direction lists for each side are stored, counters start at the first home kick,
		// and the first kick is rendered. Menu controls are hidden for the whole shootout.
		homeGoalKeeper().keeperHoldingBallForThrowIn = false;
		awayGoalKeeper().keeperHoldingBallForThrowIn = false;
		networkManager.evvarexClient.musicManager.playFX (MusicManager.SFX_WHISTLE_PENALTIES);

		inGameMenu.directionToggleBtn.SetActive (false);
		inGameMenu.namesToggleButton.gameObject.SetActive(false);
		inGameMenu.menuButtonActualButton.gameObject.SetActive(false);
		inGameMenu.directionToggleBtn.SetActive (false);

		penShootHomeShoots = homeShoots;
		penShootAwayShoots = awayShoots;
		penShootHomeSaves = homeSaves;
		penShootAwaySaves = awaySaves;
		penShootOutPlayerCounter = 0;
		penShootOutPlayerIndex = 0;
		penShootOutHomeTeamPlayer = true; //home team by default
		renderCurrentPenaltyKick ();
	}

	/// <summary>
	/// Moves to the next kick. An even counter is a home kick and also advances the shared index:
	/// counter 1 is away kick 0, counter 2 home kick 1, up to counter 9 for away kick 4. Each list
	/// therefore needs five entries. Counter 10 ends the shootout: a replay returns to the menu,
	/// and a live game reports CCPSRC.
	/// </summary>
	public void prepNextPenaltyKick(){
		penShootOutPlayerCounter ++;
		if(penShootOutPlayerCounter == 0 ||penShootOutPlayerCounter % 2 == 0){
			penShootOutHomeTeamPlayer = true;
			penShootOutPlayerIndex ++;
		}else{
			penShootOutHomeTeamPlayer = false;
		}

		if(penShootOutPlayerCounter >= 10){
			masterCameraControls.penaltyShootoutInProgress = false;
			if(networkManager.evvarexClient.replayPenaltyData != null){
				stopGame();
				preGameMenu.shiftToMenuForState(networkManager.evvarexClient.replayReturnToScreenState);
		   }else{
				try{
					// The achievement goes to the local side when it is ahead on the score. Any
					// exception from the achievement call is swallowed so the result message is
					// still sent.
					if (homeTeamScore > awayTeamScore && isHomePlayer) {
						networkManager.evvarexClient.steamAchievementManager.achieveAchievement ("PRESSURE_IS_NOTHING");
					}

					if (awayTeamScore > homeTeamScore && !isHomePlayer) {
						networkManager.evvarexClient.steamAchievementManager.achieveAchievement ("PRESSURE_IS_NOTHING");
					}
				}catch{
					//just do nothing
			   }

					JSONObject message = new JSONObject();
					message.AddField("ty", "CCPSRC");
					message.AddField ("gi", gameId);
					
					networkManager.SendMessageToServer(message);
				}
		} else {
			renderCurrentPenaltyKick ();
		}
	}

	/// <summary>
	/// Sets up a single penalty. Names and every outfield player are hidden and both keepers shown.
	/// The kicker for the current index is placed on its team's spot, facing the keeper at the
	/// physical end used for that team's kicks. The shot is marked as saved exactly when the shot
	/// and save directions match, and the kick animation starts.
	/// </summary>
	public void renderCurrentPenaltyKick(){
		// Because forceOff is true, every name tag is hidden, though playerNamesShown still flips.
		togglePlayerNamesShown(true);
		masterCameraControls.penaltyShootoutInProgress = true;
		masterCameraControls.enableBallCamTowardsSide (penShootOutHomeTeamPlayer);
		ballProcessor.ballIntercepted = false;

		foreach(GameObject playerObj in awayPlayerObjs){
			playerObj.SetActive (false);
		}
		foreach(GameObject playerObj in homePlayerObjs){
			playerObj.SetActive (false);
		}
		homeGoalKeeper().gameObject.SetActive (true);
		awayGoalKeeper().gameObject.SetActive (true);

		List<GameObject> activePlayerObjs = homePlayerObjs;
		int shootingTargetCol = GridManager.PEN_SPOT_HOME_COL;
		int shootingTargetRow = GridManager.PEN_SPOT_HOME_ROW;
		ShootSelectorControl activeShootSelectorControl = homeShootSelectorControl;
		KeeperControl activeKeeperControl = leftSideGoalKeeper;
		List<int> activeHomeShots = penShootHomeShoots;
		List<int> activeAwaySaves = penShootAwaySaves;
		if(!penShootOutHomeTeamPlayer){
			activePlayerObjs = awayPlayerObjs;
			shootingTargetCol = GridManager.PEN_SPOT_AWAY_COL;
			shootingTargetRow = GridManager.PEN_SPOT_AWAY_ROW;
			activeShootSelectorControl = awayShootSelectorControl;
			activeKeeperControl = rightSideGoalKeeper;
			activeHomeShots = penShootAwayShoots;
			activeAwaySaves = penShootHomeSaves;
		}
		int shootDirAfterGoalieDecision = activeHomeShots[penShootOutPlayerIndex];
		int saveDir = activeAwaySaves[penShootOutPlayerIndex];
		penShootActiveKeeper = activeKeeperControl;
		penShootActiveKeeperSaveDir = saveDir;

		PlayerControl shootingPc = activePlayerObjs[penShootOutPlayerIndex].GetComponent<PlayerControl>();

		shootingPc.setCurrentCol(shootingTargetCol);
		shootingPc.setCurrentRow(shootingTargetRow);
		shootingPc.transform.position = gridManager.getPositionVectorForGrid(shootingPc.currentCol, shootingPc.currentRow);
		shootingPc.rotateTo(activeKeeperControl.gameObject);
		shootingPc.gameObject.SetActive(true);
		soccerBallControl.setPossessingPlayerToPlayer(shootingPc);
		ballProcessor.currentShotDistanceToGoal = 6;
		// The destination comes from the shot direction; the second argument is true only when the
		// keeper guessed wrong.
		soccerBallControl.currentDestination =activeShootSelectorControl.getBallShootDestForDirection(shootDirAfterGoalieDecision, !(shootDirAfterGoalieDecision == saveDir), false);

		ballProcessor.saveEventHandeled = false;
		shootingPc.performingPenaltyKick = true;
		ballProcessor.nextAnimType = -1;
		ballProcessor.currentShotKickSaved = false;
		ballProcessor.currentShotKickMissed = false;
		ballProcessor.currentShotKickWillBeMissed = false;

		if(shootDirAfterGoalieDecision == saveDir){
			ballProcessor.currentShotKickWillBeSaved = true;
			ballProcessor.currentShotKickSaved = true;
		}else{
			ballProcessor.currentShotKickSaved = false;
			ballProcessor.currentShotKickWillBeSaved = false;
		}
		ballProcessor.savingKeeper = activeKeeperControl;
		shootingPc.showLobAnimation();
		inGameMenu.showTickerText("TK_COMMENTARY_TEXT_KEY4", shootingPc.id); //static key code for this one
	}



	public void penaltyKickingPlayerConnectedWithBall(){
		networkManager.evvarexClient.musicManager.playFX (MusicManager.SFX_PLAYER_KICKING_SOUND);
		soccerBallControl.movingWithPlayer = false;
		// With the fixed distance of 6 set for penalties, flightTime is 0.96.
		float flightTime = ballProcessor.currentShotDistanceToGoal * 0.16f;
		Vector3 kickForce = BallControl.calculateBestKickSpeed(soccerBallControl.transform.position, soccerBallControl.currentDestination, flightTime);
		soccerBallControl.possessingPlayer = null;
		soccerBallControl.applyForceToBall(kickForce);
		penShootActiveKeeper.PerformSave(penShootActiveKeeperSaveDir);
	}

	/// <summary>
	/// Always flips playerNamesShown. With forceOff every tag is hidden; otherwise tags follow the
	/// new value.
	/// </summary>
	public void togglePlayerNamesShown(bool forceOff = false){
		playerNamesShown = !playerNamesShown; 
		foreach(PlayerNameHolder nameHolder in allNameHolders){
			if(forceOff){
				nameHolder.nameHolderText.gameObject.SetActive(false);
			}else{
				nameHolder.nameHolderText.gameObject.SetActive( playerNamesShown );
			}
		}
	}

	/// <summary>
	/// The ball trail is hidden while the human plans moves and shown otherwise. The null check
	/// allows calls before a ball exists or after one is destroyed.
	/// </summary>
	public void setHumanTurnInProgress(bool state) {
		humanTurnInProgress = state;
		if(soccerBallControl != null) {
			if(humanTurnInProgress) {
				soccerBallControl.trailRenderer.enabled = false;
			}else{
				soccerBallControl.trailRenderer.enabled = true;
			}
		}
	}

}
