/*
 * Runs the main menu as a set of pages, one panel each. A state number goes to
 * shiftToMenuForState, which records it, destroys the last page's rows, turns the page's panel on,
 * fills it from data the client already holds, then turns every other panel off. Buttons wired in
 * Awake either move to another state or build a JSON message with a "ty" code and send it through
 * the network manager. The public update... methods redraw a page from messages passed in or from
 * client lists. Custom-player edits and formation cells stay in this object until a save sends
 * them or the page is left.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// The main menu. Each menu state has one panel, shown by shiftToMenuForState; a page shows what the client
// already holds and its handle...Button methods start the server flows. States 1, 3, 7, 10, 11, 16 and
// EvvarexClient.menuStates are used by other files; the pages below are the menu's own.
public class PreGameMenu : MonoBehaviour {

	/// <summary>
	/// Page numbers that share one switch in shiftToMenuForState with the literal states and
	/// EvvarexClient.menuStates, so each value must differ from all of those; a duplicate case
	/// label does not compile.
	/// </summary>
	private const int POST_GAME_PAGE = 4;
	private const int SETTINGS_PAGE = 5;
	private const int STORE_PAGE = 6;
	private const int FORMATION_PAGE = 8;

	/// <summary>
	/// Inclusive bounds on the trimmed signup name: "ab" (2) is refused, "abc" (3) and a
	/// 15-character name pass, and a 16-character name is refused.
	/// </summary>
	public const int MIN_USERNAME_LENGTH = 3;
	public const int MAX_USERNAME_LENGTH = 15;
	/// <summary>
	/// Number of graphics levels; qualityLevel runs from 0 to 3 and indexes the four names in
	/// showQualityLevel, so this count and that array must agree.
	/// </summary>
	public const int QUALITY_LEVELS = 4;

	// The home side's kick-off cell: a "with ball" formation needs a player on it.
	public const int KICK_OFF_COL = 10;
	/// <summary>
	/// DEFAULT_CELLS_WITH_BALL starts with {10, 6}, this cell, so a team whose first field player
	/// has no stored cells and is not moved passes the kick-off check in handleSaveFormationButton.
	/// </summary>
	public const int KICK_OFF_ROW = 6;

	// Starting cells by field player index ({col, row}) when the team data holds none.
	private static readonly int[,] DEFAULT_CELLS_WITH_BALL = { { 10, 6 }, { 9, 9 }, { 7, 6 }, { 4, 3 }, { 4, 9 } };
	/// <summary>
	/// Five rows, one per field player slot. handleFormationButton clamps the slot to the last row,
	/// so a sixth field player would also get {4, 9} with and without the ball.
	/// </summary>
	private static readonly int[,] DEFAULT_CELLS_WITHOUT_BALL = { { 8, 6 }, { 8, 9 }, { 6, 6 }, { 4, 3 }, { 4, 9 } };

	public EvvarexClient client;
	public PopupManager popupManager;
	public TTSNetworkManager networkManager;
	public ClientGameProcessor gameProcessor;
	public TutorialGuide tutorialGuide;
	public BannedWordChecker bannedWordChecker;

	/// <summary>
	/// -1 until the first shiftToMenuForState call, and -1 again while a match hides the menu.
	/// handleBackButton and updatePostGameScreen read it to choose where to go.
	/// </summary>
	public int currentMenuState = -1;

	// The turn 0 message of the game on the pre-game screen; its start action begins it.
	public JSONObject gameStartMessage;
	/// <summary>
	/// Set by requestGameAgainstComputer and cleared when the state moves to -1 or 1.
	/// </summary>
	public bool showingPreSoloPopup = false;
	/// <summary>
	/// Only UpdatePendingGamesArea sets this, and only to true; nothing here sets it back, so that
	/// method dings at most once while this object lives.
	/// </summary>
	public bool resumableGameDingOccured = false;
	/// <summary>
	/// Index into storePurchaseTypeHighlights; showStorePage lights only that entry, and a value
	/// outside the list lights none.
	/// </summary>
	public int selectedPurchaseType = 0;
	/// <summary>
	/// handleCustomPlayersHelpButton sets this to 1 when it opens the first help text.
	/// </summary>
	public int customPlayersHelpTextLevel = 0;
	/// <summary>
	/// Must stay between 0 and QUALITY_LEVELS - 1, because showQualityLevel indexes its names with
	/// it; handleQualitySettingsButton clamps to that range.
	/// </summary>
	public int qualityLevel = EvvarexClient.STARTING_QUALITY_LEVEL;

	// Formation editing: the menu team stands on the grid and its players are dragged.
	public bool formationMode = false;
	/// <summary>
	/// Picks which cell pair, with or without the ball, the menu team stands on;
	/// handleFormationBallButton sets it.
	/// </summary>
	public bool formationModeWithBall = true;
	// Player id -> {col with ball, row with ball, col without ball, row without ball}.
	public Dictionary<int, int[]> formationPlayerChanges = new Dictionary<int, int[]>();
	/// <summary>
	/// Cleared by removeMyTeamFromMenu together with formationMode.
	/// </summary>
	public bool menuTeamMoving = false;
	/// <summary>
	/// handleFormationButton sets this to the first spawned field player; it is null when the team
	/// has none.
	/// </summary>
	public GameObject menuTeamMovingTrackPlayer;
	/// <summary>
	/// Player objects spawned for formation editing. This object owns them, and
	/// removeMyTeamFromMenu destroys them, including when the formation page is left.
	/// </summary>
	private List<GameObject> menuTeam = new List<GameObject>();
	/// <summary>
	/// Exists only while the with-ball formation is shown; switching to without-ball destroys it.
	/// </summary>
	private GameObject menuBall;

	// Custom players: the player being edited, its row and the points left to spend.
	public PlayerCustomizationData activePlayerCustomizationData;
	public PlayerNameBlock activePlayerNameBlock;
	/// <summary>
	/// Copy of client.upgradePoints taken when the custom players page opens; the sliders change
	/// it, and handleSaveCustomPlayersButton writes it back to the client.
	/// </summary>
	public int activeUpgradePoints;
	/// <summary>
	/// Parallel to customPlayerBlocks: entry i of both is the team's i-th player. clearRows empties
	/// only the blocks, and showCustomPlayersPage rebuilds both.
	/// </summary>
	private List<PlayerCustomizationData> customPlayers = new List<PlayerCustomizationData>();
	private List<PlayerNameBlock> customPlayerBlocks = new List<PlayerNameBlock>();

	// Row prefabs, copied under a page's panel for each entry of its list.
	public GameObject choiceButtonPrefab;
	/// <summary>
	/// Each prefab is copied into the row list; a null prefab makes addRow return null and that
	/// entry gets no row.
	/// </summary>
	public GameObject leaderboardRowPrefab;
	public GameObject playerNameBlockPrefab;
	/// <summary>
	/// Every row made for the current page. clearRows destroys them all on each page change or
	/// redraw.
	/// </summary>
	private List<GameObject> rows = new List<GameObject>();

	// One panel per page; titleText and backButton are shared by the pages.
	public GameObject connectingPanel, signupPanel, mainMenuPanel, myTeamPanel, preGamePanel, errorPanel, postGamePanel,
		resumableGamesPanel, watchableGamesPanel, leaderboardPanel, friendsPanel, recoverPanel, customPlayersPanel,
		settingsPanel, storePanel, formationPanel;
	/// <summary>
	/// May be null; changeTheLights checks before using it.
	/// </summary>
	public Light menuLight;
	public Text titleText;
	public Button backButton;

	// connecting (11), signup (10), error (16)
	public Text connectingText, loginError, signupNameText, signupErrorText, errorText;
	public Button createAccountButton, recoverAccountButton, retryButton;

	// main menu (1)
	public Text teamNameText, rankText, pointsText, pendingGamesText, onlineFriendsText;
	public GameObject pendingGamesArea;
	public Button playSoloButton, playOnlineButton, tutorialButton, resumableGamesButton, watchButton, leadersButton,
		friendsButton, myTeamButton, settingsButton, storeButton, quitButton;

	// finding game / pre-game (7) and post-game
	public Text homeTeamNameText, awayTeamNameText, homeTeamRankText, awayTeamRankText, preGamePointsText;
	public Image homeTeamColorImage, awayTeamColorImage;
	public Button startGameButton, cancelSearchButton;
	public Text postGameResultText, postGameScoreText, postGamePointsText;
	public Button postGameWatchReplayButton;
	/// <summary>
	/// Game id of the result page, filled by updatePostGameScreen; handleWatchReplayButton sends it
	/// when the replay list is not showing.
	/// </summary>
	private int postGameGameId = -1;

	// resumable games, replays, leaderboard
	public Text resumableGamesInfoText, rewatchableDetailsText, leaderDetailsText;
	public Button resumeGameButton, abandonGameButton, watchReplayButton;
	public Image topRewatchableHighlightIcon, topLeaderHighlightIcon;
	/// <summary>
	/// Index into client.resumableGamesList, or -1 when no game is picked. It is reset when the
	/// page opens and dropped when the list shrinks below it.
	/// </summary>
	private int selectedResumableIndex = -1;
	/// <summary>
	/// Holds the id between handleAbandonGameButton opening the popup and
	/// handleAbandonGameConfirmed removing that game locally.
	/// </summary>
	private int abandoningGameId = -1;
	/// <summary>
	/// Null means no replay is picked, and then the watch button does nothing on the replay page.
	/// </summary>
	private JSONObject selectedRewatchableGame;

	// friends
	public Text friendSearchText, friendSearchResultText, selectedFriendText;
	public Button searchFriendButton, addFriendButton, challengeFriendButton;
	/// <summary>
	/// -1 means there is no result that can be added; a search result that is the player's own id
	/// is also turned into -1.
	/// </summary>
	private int searchedFriendId = -1;
	/// <summary>
	/// Index into client.friends, or -1; the challenge button shows only when this is set.
	/// </summary>
	private int selectedFriendIndex = -1;

	// account recovery
	public Text recoverEmailText, recoverCodeText, recoverPageErrorMessage, recoverPageMessageSentText;
	/// <summary>
	/// showRecoverPage enables phase 1 and disables phase 2; this class does nothing else with
	/// them.
	/// </summary>
	public List<GameObject> recoverScreenPhase1, recoverScreenPhase2;
	public Button sendRecoverEmailButton, sendRecoverCodeButton;

	// my team (3), custom players, formation
	public Text myTeamText, customizePlayersPointsAvailableValue, customPlayerErrorText, customPlayerNameText, formationText;
	/// <summary>
	/// Only the first five (field player) or three (keeper) are shown, in skill order, by
	/// handleSelectCustomPlayerButton.
	/// </summary>
	public List<PlayerSkillSlider> skillSliders;
	public Button customizePlayersButton, formationButton, resetPointsButton, saveCustomPlayersButton,
		customPlayersHelpButton, customPlayerNameButton, customPlayerModelButton, customPlayerTokenButton,
		formationWithBallButton, formationWithoutBallButton, saveFormationButton;

	// settings and store
	public Text qualityText, languageText, scrollDirectionText, emailEntryText, emailInfoText, storeBoostsText;
	public Slider musicVolSlider, fxVolSlider;
	public Button qualityButton, nextLanguageButton, prevLanguageButton, tipsButton, saveEmailButton, scrollDirectionButton;
	/// <summary>
	/// One highlight per purchase type, indexed like selectedPurchaseType.
	/// </summary>
	public List<GameObject> storePurchaseTypeHighlights;

	/// <summary>
	/// Runs once before use, so every listener is added exactly once; adding them again elsewhere
	/// would make each press fire twice.
	/// </summary>
	void Awake() {
		// Each page's buttons start its handle...Button method.
		Button[] buttons = { backButton, createAccountButton, recoverAccountButton, retryButton, playSoloButton, tutorialButton,
			playOnlineButton, quitButton, startGameButton, cancelSearchButton, resumableGamesButton, resumeGameButton, abandonGameButton,
			watchButton, watchReplayButton, postGameWatchReplayButton, leadersButton, friendsButton, searchFriendButton, addFriendButton,
			challengeFriendButton, sendRecoverEmailButton, sendRecoverCodeButton, myTeamButton, customizePlayersButton, resetPointsButton,
			customPlayersHelpButton, saveCustomPlayersButton, customPlayerNameButton, customPlayerModelButton, customPlayerTokenButton,
			formationButton, saveFormationButton, settingsButton, nextLanguageButton, prevLanguageButton, tipsButton, saveEmailButton, storeButton,
			scrollDirectionButton };
		// Paired with buttons by position: buttons[i] gets actions[i]. Both arrays must keep the
		// same order and length; a surplus button throws IndexOutOfRangeException here, and a
		// surplus action is simply never wired. watchReplayButton and postGameWatchReplayButton
		// both get handleWatchReplayButton, which picks the game from the current state.
		UnityEngine.Events.UnityAction[] actions = { handleBackButton, handleCreateAccountButton, handleRecoverAccountButton, handleRetryButton,
			handlePlaySoloButton, handleTutorialButton, handlePlayOnlineButton, handleQuitButton, handleStartGameButton, handleCancelSearchButton,
			handleResumableGamesButton, handleResumeGameButton, handleAbandonGameButton, handleWatchMainButton, handleWatchReplayButton,
			handleWatchReplayButton, handleLeaderboardButton, handleFriendsButton, handleSearchFriendButton, handleAddFriendButton,
			handleChallengeFriendButton, handleSendRecoverEmailButton, handleSendRecoverCodeButton, handleMyTeamButton,
			handleCustomizePlayersButton, handleResetPointsButton, handleCustomPlayersHelpButton, handleSaveCustomPlayersButton,
			handleCustomPlayerNameButton, handleCustomPlayerModelButton, handleCustomPlayerTokenButton, handleFormationButton,
			handleSaveFormationButton, handleSettingsButton, handleNextLanguageButton, handlePrevLanguageButton, handleTipsButton,
			handleSaveEmailButton, HandleStorePageButton, handleScrollDirectionButton };
		for (int i = 0; i < buttons.Length; i++) {
			buttons[i].onClick.AddListener(actions[i]);
		}
		// Cycles through the levels with wrap-around: from 3 (best), (3 + 1) % 4 gives 0
		// (fastest).
		qualityButton.onClick.AddListener(delegate { handleQualitySettingsButton((qualityLevel + 1) % QUALITY_LEVELS); });
		// The two formation buttons share one handler and differ only in the fixed argument.
		formationWithBallButton.onClick.AddListener(delegate { handleFormationBallButton(true); });
		formationWithoutBallButton.onClick.AddListener(delegate { handleFormationBallButton(false); });
	}

	/// <summary>
	/// Looks a translation key up in the client's current language.
	/// </summary>
	private string T(string key) {
		return client.textTranslator.getTextForKey(key);
	}

	/// <summary>
	/// Sets a button's label from a translation key through the translator.
	/// </summary>
	private void label(Button button, string key) {
		client.textTranslator.SetTextForButton(button, key, true);
	}

	/// <summary>
	/// Every server request on these pages goes out through this helper.
	/// </summary>
	private void send(JSONObject message) {
		networkManager.SendMessageToServerAndReadyRecieve(message);
	}

	/// <summary>
	/// Starts a server message that holds only its type code in "ty"; callers add the other fields
	/// before send.
	/// </summary>
	private JSONObject request(string type) {
		JSONObject message = new JSONObject();
		message.AddField("ty", type);
		return message;
	}

	/// <summary>
	/// Numbers are read from the float value and cast to int, which truncates toward zero: 3.9
	/// gives 3 and -1.5 gives -1. A null object or a missing field gives the fallback.
	/// </summary>
	private static int intField(JSONObject data, string name, int fallback) {
		return data != null && data.HasField(name) ? (int)data.GetField(name).f : fallback;
	}

	/// <summary>
	/// The fallback also covers a field that is present but holds no string, such as a number.
	/// </summary>
	private static string strField(JSONObject data, string name, string fallback) {
		return data != null && data.HasField(name) && data.GetField(name).str != null ? data.GetField(name).str : fallback;
	}

	/****************************************** pages ******************************************/

	// Shows the page of a state, its panel on and the others off, and fills it from the client. -1 hides
	// the menu for a match. Popups are left as they are.
	public void shiftToMenuForState(int newState) {
		// Recorded first, so handlers called while the page fills already see the new state.
		currentMenuState = newState;
		clearRows();
		// Hidden for -1 (match), 1 (main menu), 7 (pre-game), 10 (signup), 11 (connecting) and 16
		// (error); shown on every other state.
		backButton.gameObject.SetActive(newState != -1 && newState != 1 && newState != 7 && newState != 10 && newState != 11 && newState != 16);
		label(backButton, "TK_BTN_BACK");
		// Stays null for -1 and for any state the switch does not list, so the loop at the end
		// then turns every panel off.
		GameObject activePanel = null;
		switch (newState) {
		// Leaving for a match turns the menu light off and shows no panel.
		case -1:
			showingPreSoloPopup = false;
			changeTheLights(false);
			break;
		case 1:
			activePanel = show(mainMenuPanel);
			showingPreSoloPopup = false;
			// Entering the main menu or the pre-game page clears replay mode, so a finished replay
			// does not carry into the next game.
			gameProcessor.replayMode = false;
			showMainMenu();
			break;
		case 3:
			activePanel = show(myTeamPanel);
			showMyTeamPage();
			break;
		case 7:
			activePanel = show(preGamePanel);
			gameProcessor.replayMode = false;
			showPreGamePage();
			break;
		case 10:
			activePanel = show(signupPanel);
			titleText.text = T("TK_BTN_CREATE_ACCOUNT");
			signupErrorText.text = T("TK_TYPE_USERNAME");
			label(createAccountButton, "TK_BTN_CREATE_ACCOUNT");
			label(recoverAccountButton, "TK_BTN_RECOVER_ACCOUNT");
			break;
		case 11:
			activePanel = show(connectingPanel);
			titleText.text = string.Empty;
			connectingText.text = T("TK_WAITING_ON_SERVER");
			loginError.text = string.Empty;
			break;
		case 16:
			activePanel = show(errorPanel);
			titleText.text = string.Empty;
			label(retryButton, "TK_BTN_RETRY");
			break;
		// Three post-game states share one panel. The watch-replay button shows only for the two
		// reached from a list; the plain page after a played match hides it.
		case POST_GAME_PAGE:
		case (int)EvvarexClient.menuStates.POST_GAME_SCREEN_FROM_REWATCHABLE:
		case (int)EvvarexClient.menuStates.POST_GAME_FOR_RESUMABLE_REPLAY_WATCH:
			activePanel = show(postGamePanel);
			titleText.text = T("TK_RECAP");
			label(postGameWatchReplayButton, "TK_BTN_WATCH_REPLAY");
			postGameWatchReplayButton.gameObject.SetActive(newState != POST_GAME_PAGE);
			break;
		case (int)EvvarexClient.menuStates.ONLINE_RESUMABLE_GAMES_PAGE:
			activePanel = show(resumableGamesPanel);
			// The selection is cleared before the redraw, so resume and abandon stay hidden until
			// a row is picked.
			selectedResumableIndex = -1;
			updateResumableGamesPage();
			break;
		case (int)EvvarexClient.menuStates.WATCHABLE_GAMES_PAGE:
			activePanel = show(watchableGamesPanel);
			updateRewatchableGamesListPanel();
			break;
		case (int)EvvarexClient.menuStates.LEADERS_BOARD_PAGE:
			activePanel = show(leaderboardPanel);
			updateLeaderboard();
			break;
		case (int)EvvarexClient.menuStates.FRIENDS_PAGE:
			activePanel = show(friendsPanel);
			// The friends page starts with no selection and no search result, with the add button
			// hidden until a search finds someone.
			selectedFriendIndex = -1;
			searchedFriendId = -1;
			friendSearchResultText.text = T("TK_ENTER_FRIEND_NAME");
			addFriendButton.gameObject.SetActive(false);
			updateFriendsPage();
			break;
		case (int)EvvarexClient.menuStates.RECOVER_PAGE:
			activePanel = show(recoverPanel);
			showRecoverPage();
			break;
		case (int)EvvarexClient.menuStates.CUSTOM_PLAYER_PAGE:
			activePanel = show(customPlayersPanel);
			showCustomPlayersPage();
			break;
		case SETTINGS_PAGE:
			activePanel = show(settingsPanel);
			showSettingsPage();
			break;
		case STORE_PAGE:
			activePanel = show(storePanel);
			showStorePage();
			break;
		case FORMATION_PAGE:
			activePanel = show(formationPanel);
			titleText.text = T("TK_TITLE_FORMATIONS_PAGE");
			formationText.text = T("TK_TEXT_FORMATIONS_PAGE");
			label(formationWithBallButton, "TK_BTN_FORMATION_WITH_BALL");
			label(formationWithoutBallButton, "TK_BTN_FORMATION_WITHOUT_BALL");
			label(saveFormationButton, "TK_BTN_SAVE");
			break;
		}
		// Every panel must be in this array. The page's panel was switched on by show, and this
		// loop switches all the others off; a panel left out of the array would stay visible
		// across pages.
		GameObject[] panels = { connectingPanel, signupPanel, mainMenuPanel, myTeamPanel, preGamePanel, errorPanel,
			postGamePanel, resumableGamesPanel, watchableGamesPanel, leaderboardPanel, friendsPanel, recoverPanel,
			customPlayersPanel, settingsPanel, storePanel, formationPanel };
		foreach (GameObject panel in panels) {
			panel.SetActive(panel == activePanel);
		}
	}

	// A page's panel shows before the page is filled: a button's label is set only while it shows.
	private GameObject show(GameObject panel) {
		panel.SetActive(true);
		return panel;
	}

	// Goes up one page: custom players and formation to my team, recovery to signup, the post-game page of
	// a listed game to its list, anything else to the main menu.
	public void handleBackButton() {
		// Leaving custom players or formation also puts the camera back to the menu view, because
		// both pages move it.
		switch (currentMenuState) {
		case (int)EvvarexClient.menuStates.CUSTOM_PLAYER_PAGE:
			// Unsaved points or looks open a confirm popup instead of leaving. The popup gets the
			// spent count, or -1 when only looks changed: 2 points spent gives 2, and a rename
			// alone gives -1. The save and discard handlers both dismiss it.
			if (pointsSpent() != 0 || appearanceChanged()) {
				popupManager.showCustomizePlayerBackConfirmPopup(pointsSpent() != 0 ? pointsSpent() : -1);
				return;
			}
			gameProcessor.masterCameraControls.setCamMode(V2CameraPosition.V2CameraPositionKey_MenuCam);
			shiftToMenuForState(3);
			break;
		case FORMATION_PAGE:
			// The spawned team and ball are destroyed before returning; cells already stored in
			// formationPlayerChanges are kept for the next visit.
			removeMyTeamFromMenu();
			gameProcessor.masterCameraControls.setCamMode(V2CameraPosition.V2CameraPositionKey_MenuCam);
			shiftToMenuForState(3);
			break;
		case (int)EvvarexClient.menuStates.RECOVER_PAGE:
			shiftToMenuForState(10);
			break;
		case (int)EvvarexClient.menuStates.POST_GAME_SCREEN_FROM_REWATCHABLE:
			// Returns to the replay list and requests it again, the same way the main menu's
			// replay button does.
			handleWatchMainButton();
			break;
		case (int)EvvarexClient.menuStates.POST_GAME_FOR_RESUMABLE_REPLAY_WATCH:
			// Returns to the resumable list and requests a fresh copy from the server.
			handleResumableGamesButton();
			break;
		case SETTINGS_PAGE:
			// The settings are kept by the server and come back at login.
			JSONObject volumes = request("CSA");
			volumes.AddField("mvl", client.musicManager.musicSource.volume);
			volumes.AddField("svl", client.musicManager.sfxSource.volume);
			volumes.AddField("lang", client.textTranslator.activeLangString);
			// qualityLevel goes as an index from 0 to 3; the volumes go as the audio sources'
			// current volumes.
			volumes.AddField("gl", qualityLevel);
			volumes.AddField("hts", client.showHelpTips);
			volumes.AddField("sd", client.scrollDirectionNormal);
			send(volumes);
			shiftToMenuForState(1);
			break;
		default:
			shiftToMenuForState(1);
			break;
		}
	}

	/// <summary>
	/// Destroy takes effect at the end of the frame, while the list is emptied at once, so a redraw
	/// in the same frame builds new rows next to old ones that are still going away.
	/// </summary>
	private void clearRows() {
		foreach (GameObject row in rows) {
			Destroy(row);
		}
		rows.Clear();
		// The blocks are rows destroyed above, so their list is emptied too; customPlayers is kept
		// and rebuilt by showCustomPlayersPage.
		customPlayerBlocks.Clear();
	}

	/// <summary>
	/// Returns null when the prefab is missing, so every caller checks before using the row.
	/// </summary>
	private GameObject addRow(GameObject prefab, GameObject panel) {
		if (prefab == null) {
			return null;
		}
		GameObject row = Instantiate(prefab) as GameObject;
		row.SetActive(true);
		// The row sits under the page's panel and hides along with it.
		row.transform.parent = panel.transform;
		rows.Add(row);
		return row;
	}

	// A list entry as a choice button that selects its index.
	private void addChoiceRow(GameObject panel, string text, int index, System.Action<int> select) {
		// When the prefab is missing, nothing is added and the entry cannot be selected.
		GameObject row = addRow(choiceButtonPrefab, panel);
		if (row == null) {
			return;
		}
		GenericChoiceButton choice = row.GetComponent<GenericChoiceButton>();
		choice.buttonText.text = text;
		// index is this call's parameter, so each button's delegate keeps its own entry rather
		// than a shared loop value.
		choice.button.onClick.AddListener(delegate { select(index); });
	}

	public void enableObjects(List<GameObject> objects) {
		foreach (GameObject o in objects) {
			o.SetActive(true);
		}
	}

	public void disableObjects(List<GameObject> objects) {
		foreach (GameObject o in objects) {
			o.SetActive(false);
		}
	}

	/// <summary>
	/// true lights the menu, false darkens it for a match; a missing light is skipped.
	/// </summary>
	public void changeTheLights(bool menu) {
		if (menuLight != null) {
			menuLight.enabled = menu;
		}
	}

	/****************************************** connecting, signup, error ******************************************/

	// Checks the name's length and words, then asks the server for a new account (CCR).
	public void handleCreateAccountButton() {
		// The name is trimmed first: "  ab " becomes "ab", which has length 2, fails the minimum,
		// and shows the message with its placeholder replaced by "3".
		string name = signupNameText.text.Trim();
		if (name.Length < MIN_USERNAME_LENGTH) {
			signupErrorText.text = T("TK_USERNAME_MIN_LENGTH").Replace("TKS_MIN_USERNAME_LENGTH", "" + MIN_USERNAME_LENGTH);
			return;
		}
		if (name.Length > MAX_USERNAME_LENGTH) {
			signupErrorText.text = T("TK_USERNAME_MAX_LENGTH").Replace("TKS_MAX_USERNAME_LENGTH", "" + MAX_USERNAME_LENGTH);
			return;
		}
		// Checks run in order (too short, too long, refused word); the first failure writes its
		// message and nothing is sent.
		if (!bannedWordChecker.validate(name)) {
			signupErrorText.text = T("TK_USERNAME_NOT_ALLOWED");
			return;
		}
		signupErrorText.text = string.Empty;

		// The Steam id and name stay empty when Steam is not initialized or a Steam call throws;
		// the exception is only logged and account creation goes ahead.
		string steamId = string.Empty;
		string steamName = string.Empty;
		try {
			if (SteamManager.Initialized) {
				steamId = Steamworks.SteamUser.GetSteamID().ToString();
				steamName = Steamworks.SteamFriends.GetPersonaName();
			}
		} catch (System.Exception e) {
			client.ttsLog(e.StackTrace);
		}
		networkManager.createAccountFor(client.uid, name, steamId, steamName);
	}

	public void handleRecoverAccountButton() {
		shiftToMenuForState((int)EvvarexClient.menuStates.RECOVER_PAGE);
	}

	// The retry button shows only when retrying can help (not for an out-of-date version).
	public void errorPageShowError(string text, bool canRetry) {
		errorText.text = text;
		retryButton.gameObject.SetActive(canRetry);
	}

	/// <summary>
	/// Retrying starts the whole launch sequence again through the client.
	/// </summary>
	public void handleRetryButton() {
		client.LaunchGame();
	}

	/****************************************** main menu ******************************************/

	private void showMainMenu() {
		// Labels go on while the panel shows; see show.
		titleText.text = T("TK_BTN_MAIN");
		teamNameText.text = client.teamName;
		rankText.text = client.rank;
		pointsText.text = T("TK_TITLE_POINTS") + ": " + client.prestiegePoints;
		// Buttons and keys are paired by index and must stay the same length and order.
		Button[] buttons = { playSoloButton, playOnlineButton, tutorialButton, resumableGamesButton, watchButton, leadersButton,
			friendsButton, myTeamButton, settingsButton, storeButton, quitButton };
		string[] keys = { "TK_BTN_PLAY_SOLO", "TK_BTN_PLAY_ONLINE", "TK_BTN_TUTORIAL", "TK_BTN_RESUMABLE", "TK_BTN_REPLAYS", "TK_BTN_LEADERS",
			"TK_BTN_FRIENDS", "TK_BTN_MANAGE", "TK_BTN_SETTINGS", "TK_BTN_BOOST_STORE", "TK_BTN_MM_QUIT" };
		for (int i = 0; i < buttons.Length; i++) {
			label(buttons[i], keys[i]);
		}
		UpdatePendingGamesArea();
		UpdateOnlineFriendsLabel();
	}

	/// <summary>
	/// Fields that are missing read as -1. Example with myHumanId 7: htpi 7 and hprt 0 gives true;
	/// htpi 7, hprt -1 and aprt 5 gives false; any game whose hprt and aprt are both -1 gives true,
	/// whichever side this player is on.
	/// </summary>
	private bool isWaitingOnMe(JSONObject game) {
		int htpi = intField(game, "htpi", -1);
		int atpi = intField(game, "atpi", -1);
		int hprt = intField(game, "hprt", -1);
		int aprt = intField(game, "aprt", -1);
		return (htpi == client.myHumanId && hprt != -1) || (atpi == client.myHumanId && aprt != -1) || (hprt == -1 && aprt == -1);
	}

	// Counts the resumable games waiting on this player, the same way as the pending-games popup, and
	// dings once when the count goes up.
	public void UpdatePendingGamesArea() {
		// With no list yet, the count is 0 and the area is hidden.
		int waiting = 0;
		if (client.resumableGamesList != null) {
			foreach (JSONObject game in client.resumableGamesList) {
				if (isWaitingOnMe(game)) {
					waiting++;
				}
			}
		}
		// The ding needs a rise over the count stored on the client, no earlier ding, and a known
		// player id. Example: stored 1, now 2, so it dings; a later rise to 3 does not, because
		// the flag is set.
		if (waiting > client.resumableGamesWaitingOnMe && !resumableGameDingOccured && client.myHumanId != -1) {
			resumableGameDingOccured = true;
			client.musicManager.playFX(MusicManager.SFX_BOOST_AVAILABLE);
		}
		// Stored on every call, so the next call compares against this count.
		client.resumableGamesWaitingOnMe = waiting;
		pendingGamesArea.SetActive(waiting > 0);
		pendingGamesText.text = T("TK_PENDING_GAME") + ": " + waiting;
	}

	public void UpdateOnlineFriendsLabel() {
		onlineFriendsText.text = T("TK_ONLINE_FRIENDS") + ": " + client.onlineFriends;
	}

	// Asks for a game against the computer (CSG); its SPT turn 0 opens the pre-game screen.
	public void handlePlaySoloButton() {
		requestGameAgainstComputer(false);
	}

	// The tutorial is a game against the computer with the guide from its first step.
	public void handleTutorialButton() {
		requestGameAgainstComputer(true);
		// Set after the request, because requestGameAgainstComputer clears tutorialMode; in the
		// reverse order the tutorial would run without the guide.
		gameProcessor.tutorialMode = true;
		tutorialGuide.setCurrentStep(-1);
	}

	/// <summary>
	/// Clears any start message left over and all three processor modes, so flags from a replay or
	/// a resumed game do not carry into the new match.
	/// </summary>
	private void requestGameAgainstComputer(bool tutorial) {
		gameStartMessage = null;
		gameProcessor.replayMode = false;
		gameProcessor.resumingGame = false;
		gameProcessor.tutorialMode = false;
		showingPreSoloPopup = true;
		// No live-challenge polls during the match: a poll's reply would clear the turn's queued messages.
		client.canRecieveChallenges = false;
		popupManager.showPopupWaitingForServer(true);
		// "tut" tells the server whether this is the tutorial; the popup waits for the reply.
		JSONObject message = request("CSG");
		message.AddField("tut", tutorial);
		send(message);
	}

	// Looks for an opponent online (PROGR, repeated on POGNR/PMB) on the finding-game page.
	public void handlePlayOnlineButton() {
		// At the limit of resumable games, only the warning shows and the page does not change.
		if (client.AmIAtLimitOfResumableGames()) {
			popupManager.showPopupGameLimitWarning();
			return;
		}
		gameStartMessage = null;
		// With gameStartMessage null, state 7 shows the finding-game layout with the cancel
		// button.
		shiftToMenuForState(7);
		pollForOnlineGame(-1);
	}

	/// <summary>
	/// friendId -1 searches for any opponent; a friend's id adds "fi", which makes the poll a
	/// challenge.
	/// </summary>
	private void pollForOnlineGame(int friendId) {
		gameProcessor.replayMode = false;
		gameProcessor.resumingGame = false;
		gameProcessor.tutorialMode = false;
		client.canRecieveChallenges = false;
		// The network manager sets up its polling before the first poll is sent.
		networkManager.createPollForOnlineGameReady(friendId);
		JSONObject poll = request("PROGR");
		if (friendId != -1) {
			poll.AddField("fi", friendId);
		}
		send(poll);
	}

	public void handleQuitButton() {
		popupManager.showExitConfirmPopup();
	}

	/****************************************** pre-game (7) and post-game ******************************************/

	private void showPreGamePage() {
		// A held turn 0 message switches the page from searching (cancel button) to ready (start
		// button).
		bool ready = gameStartMessage != null;
		titleText.text = T(ready ? "TK_TITLE_GAME_READY" : "TK_TITLE_FINDING_GAME");
		startGameButton.gameObject.SetActive(ready);
		cancelSearchButton.gameObject.SetActive(!ready);
		label(startGameButton, "TK_BTN_PLAY");
		label(cancelSearchButton, "TK_BTN_CANCEL");
		// While searching, the away side shows placeholders; once a game is matched,
		// updatePreGameScreen fills both sides.
		if (!ready) {
			homeTeamNameText.text = client.teamName;
			awayTeamNameText.text = T("TK_TITLE_SEARCHING_FOR_GAMES");
			homeTeamRankText.text = client.rank;
			awayTeamRankText.text = string.Empty;
			preGamePointsText.text = T("TK_WAITING_FOR_GAME_TIP");
		}
	}

	// The matched game's teams, colours, ranks and points; gameStartMessage holds its turn 0.
	public void updatePreGameScreen(string homeTeamName, string awayTeamName, int penaltiesToGo, int pointsForWin, int pointsForQuit,
	                                int homeColor, int awayColor, string homeRank, string awayRank) {
		// gameStartMessage must be set before this call, or the page keeps the cancel button while
		// showing a matched game.
		showPreGamePage();
		homeTeamNameText.text = homeTeamName + " (" + gameProcessor.getColorStringFor(homeColor) + ")";
		awayTeamNameText.text = awayTeamName + " (" + gameProcessor.getColorStringFor(awayColor) + ")";
		homeTeamColorImage.color = gameProcessor.getColorObjectFor(homeColor);
		awayTeamColorImage.color = gameProcessor.getColorObjectFor(awayColor);
		homeTeamRankText.text = homeRank;
		awayTeamRankText.text = awayRank;
		// Example: win 3, forfeit -2, penalties 0 shows "Points: Win +3, Forfeited -2" in the
		// current language; penalties 2 appends ", Penalties 2".
		preGamePointsText.text = T("TK_TITLE_POINTS") + ": " + T("TK_WIN") + " +" + pointsForWin + ", " + T("TK_FORFEITED") + " " + pointsForQuit
			+ (penaltiesToGo > 0 ? ", " + T("TK_PENALTYS") + " " + penaltiesToGo : string.Empty);
	}

	// Begins the matched game from its turn 0 message.
	public void handleStartGameButton() {
		if (gameStartMessage == null) {
			return;
		}
		// The field is cleared before the game begins, so a second press returns at once instead
		// of starting the match again.
		JSONObject message = gameStartMessage;
		gameStartMessage = null;
		client.musicManager.playFX(MusicManager.SFX_GAME_STARTING);
		// The turn 0 message and its "bd" field both go to the client.
		client.BeginNewGame(message, message.GetField("bd"));
	}

	// Stops looking for an opponent (CC) and goes back to the main menu.
	public void handleCancelSearchButton() {
		send(request("CC"));
		// Live challenges are allowed again once the search stops.
		client.canRecieveChallenges = true;
		shiftToMenuForState(1);
	}

	// The result page of a finished game (SGE), a quit one (SGQ) or a listed one (SPGDRG). Every field is
	// optional: res is this side's result (1 win, 0 loss, 2 draw, 3 forfeited), pts the points earned, names
	// and score fall back to the last match. A new rank key (rk) goes to client.setRank (level-up popup), the total to
	// client.prestiegePoints (the main menu's points).
	public void updatePostGameScreen(JSONObject message) {
		// The state that was showing picks the result page: the resumable list leads to its recap,
		// the replay list to its own, and anything else to the plain page. This must happen before
		// shiftToMenuForState overwrites currentMenuState.
		int state = POST_GAME_PAGE;
		if (currentMenuState == (int)EvvarexClient.menuStates.ONLINE_RESUMABLE_GAMES_PAGE) {
			state = (int)EvvarexClient.menuStates.POST_GAME_FOR_RESUMABLE_REPLAY_WATCH;
		} else if (currentMenuState == (int)EvvarexClient.menuStates.WATCHABLE_GAMES_PAGE) {
			state = (int)EvvarexClient.menuStates.POST_GAME_SCREEN_FROM_REWATCHABLE;
		}
		shiftToMenuForState(state);

		// Each missing field falls back to the processor's last match.
		string homeName = strField(message, "htn", gameProcessor.homeTeamName);
		string awayName = strField(message, "atn", gameProcessor.awayTeamName);
		int homeScore = intField(message, "hs", gameProcessor.homeTeamScore);
		int awayScore = intField(message, "as", gameProcessor.awayTeamScore);
		postGameGameId = intField(message, "gi", gameProcessor.gameId);
		// A quit message shows the opponent-forfeited text and ignores res.
		if (strField(message, "ty", string.Empty) == "SGQ") {
			postGameResultText.text = T("TK_OPPONENT_FORFIETED_SHORT");
		} else {
			// The side is chosen by comparing the home name with the client's team name; when it
			// does not match, the away score counts as this player's. Example: home is mine and
			// wins 2-1, so mine is 2, theirs is 1, and the default result is 1 (win) unless res
			// overrides it.
			int mine = homeName == client.teamName ? homeScore : awayScore;
			int theirs = homeName == client.teamName ? awayScore : homeScore;
			int result = intField(message, "res", mine > theirs ? 1 : mine < theirs ? 0 : 2);
			string[] results = { "TK_DEFEAT", "TK_YOU_WIN", "TK_DRAW", "TK_YOU_FORFEIT" };
			// A res outside 0..3 shows the draw text.
			postGameResultText.text = T(results[result < 0 || result > 3 ? 2 : result]);
		}
		// The penalty score is added only when "hps" is present, and "aps" defaults to 0: "Reds 1
		// - 1 Blues (4 - 3 Penalties)".
		postGameScoreText.text = homeName + " " + homeScore + " - " + awayScore + " " + awayName
			+ (message != null && message.HasField("hps") ? " (" + intField(message, "hps", 0) + " - " + intField(message, "aps", 0) + " " + T("TK_PENALTYS") + ")" : string.Empty);
		// The new total sits under a field named by the player's id: myHumanId 42 reads field
		// "42". When it is missing, the current points are kept.
		int total = intField(message, "" + client.myHumanId, client.prestiegePoints);
		client.prestiegePoints = total;
		postGamePointsText.text = T("TK_TITLE_POINTS_EARNED") + ": " + intField(message, "pts", 0) + "\n" + T("TK_TITLE_POINTS_TOTAL") + ": " + total;
		// Only a message that carries "rk" changes the rank.
		if (message != null && message.HasField("rk")) {
			client.setRank(message.GetField("rk").str);
		}
	}

	/****************************************** resumable games ******************************************/

	// Opens the resumable games and asks for the latest list (CRRG -> SRGI).
	public void handleResumableGamesButton() {
		shiftToMenuForState((int)EvvarexClient.menuStates.ONLINE_RESUMABLE_GAMES_PAGE);
		popupManager.showPopupWaitingForServer(true);
		networkManager.requestResumableGames();
	}

	/// <summary>
	/// A game without "fin" counts as unfinished.
	/// </summary>
	private bool isFinished(JSONObject game) {
		return game.HasField("fin") && game.GetField("fin").b;
	}

	/// <summary>
	/// Rows are rebuilt from the client's list on each call, so the page always shows the latest
	/// list.
	/// </summary>
	public void updateResumableGamesPage() {
		clearRows();
		titleText.text = T("TK_TITLE_RESUMABLE_GAMES");
		label(resumeGameButton, "TK_BTN_RESUME_NOW");
		label(abandonGameButton, "TK_BTN_ABANDON_GAME");
		List<JSONObject> games = client.resumableGamesList;
		for (int i = 0; i < games.Count; i++) {
			JSONObject game = games[i];
			// Finished is checked first, then waiting on this player, then still in progress.
			string status = isFinished(game) ? "TK_RECAP" : isWaitingOnMe(game) ? "TK_PENDING_GAME" : "TK_STILL_IN_PROGRESS";
			addChoiceRow(resumableGamesPanel, strField(game, "htn", "?") + " v " + strField(game, "atn", "?") + " - " + T(status), i, handleSelectResumableGameButton);
		}
		// Drops a selection beyond the new list: with index 2 selected and a list shrunk to 2
		// games, it becomes -1.
		if (selectedResumableIndex >= games.Count) {
			selectedResumableIndex = -1;
		}
		resumableGamesInfoText.text = games.Count == 0 ? T("TK_TITLE_NO_RESUMABLE_GAMES") : string.Empty;
		// A selection that survives the redraw keeps both buttons visible.
		resumeGameButton.gameObject.SetActive(selectedResumableIndex != -1);
		abandonGameButton.gameObject.SetActive(selectedResumableIndex != -1);
	}

	/// <summary>
	/// index comes from the row's own button, so it matches the list as it was drawn.
	/// </summary>
	public void handleSelectResumableGameButton(int index) {
		selectedResumableIndex = index;
		JSONObject game = client.resumableGamesList[index];
		resumableGamesInfoText.text = strField(game, "htn", "?") + " v " + strField(game, "atn", "?");
		resumeGameButton.gameObject.SetActive(true);
		// A finished game cannot be abandoned; its resume button opens the recap instead.
		abandonGameButton.gameObject.SetActive(!isFinished(game));
		label(resumeGameButton, isFinished(game) ? "TK_RECAP" : "TK_BTN_RESUME_NOW");
	}

	// Resumes the selected game (CRG -> SRGD), or for a finished one asks for its result (CGPGD ->
	// SPGDRG).
	public void handleResumeGameButton() {
		// Ignores a missing or stale selection, such as one left after the list shrank.
		if (selectedResumableIndex < 0 || selectedResumableIndex >= client.resumableGamesList.Count) {
			return;
		}
		JSONObject game = client.resumableGamesList[selectedResumableIndex];
		int gameId = intField(game, "gi", -1);
		popupManager.showPopupWaitingForServer(true);
		// For a finished game only the result is requested; the waiting popup stays up for the
		// reply.
		if (isFinished(game)) {
			networkManager.requestPostGameDataForCompletedResumableGame(gameId);
			return;
		}
		gameStartMessage = null;
		gameProcessor.replayMode = false;
		gameProcessor.tutorialMode = false;
		// Marks the next game start as a resume rather than a new game.
		gameProcessor.resumingGame = true;
		client.canRecieveChallenges = false;
		JSONObject message = request("CRG");
		message.AddField("gi", gameId);
		send(message);
	}

	// Asks to confirm; the popup sends the abandon request (CAG -> SRGI) and calls
	// handleAbandonGameConfirmed.
	public void handleAbandonGameButton() {
		if (selectedResumableIndex < 0 || selectedResumableIndex >= client.resumableGamesList.Count) {
			return;
		}
		// A game without "gi" gets id -1. The message goes to the popup unsent.
		abandoningGameId = intField(client.resumableGamesList[selectedResumableIndex], "gi", -1);
		JSONObject message = request("CAG");
		message.AddField("gi", abandoningGameId);
		popupManager.showAbandonGamePopup(message);
	}

	// Drops the abandoned game from the list at once; the server's SRGI brings the new list.
	public void handleAbandonGameConfirmed() {
		// A missing id reads as -2 here, so a game without an id never matches an abandoningGameId
		// of -1.
		client.resumableGamesList.RemoveAll(game => intField(game, "gi", -2) == abandoningGameId);
		abandoningGameId = -1;
		selectedResumableIndex = -1;
		// The pending count is recomputed, so the main menu's pending area follows the removal.
		UpdatePendingGamesArea();
		// The page is redrawn only if it is still showing.
		if (currentMenuState == (int)EvvarexClient.menuStates.ONLINE_RESUMABLE_GAMES_PAGE) {
			updateResumableGamesPage();
		}
	}

	/****************************************** replays ******************************************/

	// Opens the replays and asks for the latest list (CRGR -> SWRD). Also called when a replay ends,
	// before the menu goes back to the page it came from.
	public void handleWatchMainButton() {
		shiftToMenuForState((int)EvvarexClient.menuStates.WATCHABLE_GAMES_PAGE);
		networkManager.reqestRewatchableGames();
	}

	/// <summary>
	/// Each redraw clears the selection and hides the watch button until a row is picked.
	/// </summary>
	public void updateRewatchableGamesListPanel() {
		clearRows();
		titleText.text = T("TK_TITLE_REWATCHABLE_GAMES_TITLE");
		label(watchReplayButton, "TK_BTN_WATCH_REPLAY");
		List<JSONObject> games = client.rewatchableGameData;
		for (int i = 0; i < games.Count; i++) {
			addChoiceRow(watchableGamesPanel, gameLine(games[i]), i, handleSelectRewatchableGameButton);
		}
		selectedRewatchableGame = null;
		rewatchableDetailsText.text = string.Empty;
		watchReplayButton.gameObject.SetActive(false);
		topRewatchableHighlightIcon.gameObject.SetActive(false);
	}

	/// <summary>
	/// One line per game, with "?" for a missing name and 0 for a missing score, e.g. "Reds 2 - 1
	/// Blues".
	/// </summary>
	private string gameLine(JSONObject game) {
		return strField(game, "htn", "?") + " " + intField(game, "hs", 0) + " - " + intField(game, "as", 0) + " " + strField(game, "atn", "?");
	}

	public void updateSelectedRewatchableGameDeets(JSONObject game) {
		selectedRewatchableGame = game;
		rewatchableDetailsText.text = T("TK_TITLE_GAME_DETAILS") + "\n" + gameLine(game);
		watchReplayButton.gameObject.SetActive(true);
	}

	public void handleSelectRewatchableGameButton(int index) {
		updateSelectedRewatchableGameDeets(client.rewatchableGameData[index]);
		// The highlight shows only when the first entry is picked.
		topRewatchableHighlightIcon.gameObject.SetActive(index == 0);
	}

	// Watches the selected replay, or the game of the post-game page (CWG -> SWPD).
	public void handleWatchReplayButton() {
		// Off the replay page, the post-game page's game id is used.
		int gameId = postGameGameId;
		if (currentMenuState == (int)EvvarexClient.menuStates.WATCHABLE_GAMES_PAGE) {
			if (selectedRewatchableGame == null) {
				return;
			}
			gameId = intField(selectedRewatchableGame, "gi", -1);
		}
		gameProcessor.resumingGame = false;
		gameProcessor.tutorialMode = false;
		// Replay mode is set before the request so the coming game data is played back as a
		// replay.
		gameProcessor.replayMode = true;
		popupManager.showPopupWaitingForServer(true);
		JSONObject message = request("CWG");
		message.AddField("gi", gameId);
		send(message);
	}

	/****************************************** leaderboard ******************************************/

	// Opens the leaderboard and asks for the latest one (CRLB -> SL).
	public void handleLeaderboardButton() {
		shiftToMenuForState((int)EvvarexClient.menuStates.LEADERS_BOARD_PAGE);
		popupManager.showPopupWaitingForServer(true);
		send(request("CRLB"));
	}

	/// <summary>
	/// Each row's listener captures that iteration's leader, because a foreach variable is new on
	/// each pass in current C#.
	/// </summary>
	public void updateLeaderboard() {
		clearRows();
		titleText.text = T("TK_TITLE_LEADERBOARD_PAGE");
		foreach (JSONObject leader in client.leaderBoardData) {
			GameObject row = addRow(leaderboardRowPrefab, leaderboardPanel);
			if (row != null) {
				LeaderboardRow leaderRow = row.GetComponent<LeaderboardRow>();
				leaderRow.configureFor(strField(leader, "tmn", "?"), intField(leader, "w", 0),
					intField(leader, "l", 0), intField(leader, "d", 0), intField(leader, "p", 0));
				// A row's button shows that team's details.
				leaderRow.watchReplayButton.onClick.AddListener(delegate { updateSelectedLeaderDetails(leader); });
			}
		}
		// An empty leaderboard shows the top-teams title in the details area.
		leaderDetailsText.text = client.leaderBoardData.Count == 0 ? T("TK_TITLE_TOP_TEAMS") : string.Empty;
		topLeaderHighlightIcon.gameObject.SetActive(false);
	}

	/// <summary>
	/// The rank text is the team's "rk" key translated; the level 1 key is used when it is missing.
	/// </summary>
	public void updateSelectedLeaderDetails(JSONObject leader) {
		leaderDetailsText.text = strField(leader, "tmn", "?") + "\n" + T(strField(leader, "rk", "TK_PLAYER_LEVEL_1"))
			+ "\n" + T("TK_TITLE_POINTS") + ": " + intField(leader, "p", 0)
			+ "\n" + T("TK_TITLE_WINS") + ": " + intField(leader, "w", 0)
			+ "  " + T("TK_TITLE_LOSSES") + ": " + intField(leader, "l", 0)
			+ "  " + T("TK_TITLE_DRAWS") + ": " + intField(leader, "d", 0);
	}

	/****************************************** friends ******************************************/

	public void handleFriendsButton() {
		shiftToMenuForState((int)EvvarexClient.menuStates.FRIENDS_PAGE);
	}

	public void updateFriendsPage() {
		clearRows();
		titleText.text = T("TK_TITLE_ALL_FRIENDS");
		label(searchFriendButton, "TK_BTN_SEARCH");
		label(addFriendButton, "TK_BTN_ADD_FRIEND");
		label(challengeFriendButton, "TK_BTN_CHALLENGE_FRIEND");
		for (int i = 0; i < client.friends.Count; i++) {
			JSONObject friend = client.friends[i];
			// "on" marks a friend as online; a missing flag counts as offline.
			bool online = friend.HasField("on") && friend.GetField("on").b;
			addChoiceRow(friendsPanel, nameOf(friend) + (online ? " - " + T("TK_ONLINE_FRIENDS") : string.Empty), i, handleSelectFriendButton);
		}
		// Drops a selection beyond the new list, as on the resumable page.
		if (selectedFriendIndex >= client.friends.Count) {
			selectedFriendIndex = -1;
		}
		selectedFriendText.text = client.friends.Count == 0 ? T("TK_TITLE_NO_FRIENDS") : string.Empty;
		challengeFriendButton.gameObject.SetActive(selectedFriendIndex != -1);
	}

	public void handleSelectFriendButton(int index) {
		selectedFriendIndex = index;
		selectedFriendText.text = nameOf(client.friends[index]);
		challengeFriendButton.gameObject.SetActive(true);
	}

	// Looks a player up by name (CSFR -> SSR).
	public void handleSearchFriendButton() {
		string name = friendSearchText.text.Trim();
		// An empty search only prompts again and sends nothing.
		if (name.Length == 0) {
			friendSearchResultText.text = T("TK_ENTER_FRIEND_NAME");
			return;
		}
		friendSearchResultText.text = T("TK_TITLE_SEARCHING");
		// The add button stays hidden until updateFriendsPageWithSearchedResult decides.
		addFriendButton.gameObject.SetActive(false);
		JSONObject message = request("CSFR");
		message.AddField("n", name);
		send(message);
	}

	// A player as the server lists it (friends, search): hi, un (user name), tmn (team name).
	private static string nameOf(JSONObject player) {
		return strField(player, "un", "?") + " (" + strField(player, "tmn", "?") + ")";
	}

	// SSR: the player found (hi, un, tmn), or no hi when nobody has that name.
	public void updateFriendsPageWithSearchedResult(JSONObject message) {
		searchedFriendId = intField(message, "hi", -1);
		if (searchedFriendId == -1) {
			friendSearchResultText.text = T("TK_TITLE_FRIEND_NOT_FOUND");
		} else if (searchedFriendId == client.myHumanId) {
			friendSearchResultText.text = T("TK_TITLE_FRIEND_IS_YOU");
			searchedFriendId = -1;
		} else {
			friendSearchResultText.text = nameOf(message);
		}
		addFriendButton.gameObject.SetActive(searchedFriendId != -1);
	}

	// Adds the player found (CAF -> SRNFD).
	public void handleAddFriendButton() {
		if (searchedFriendId == -1) {
			return;
		}
		networkManager.sendAddFriendRequest(searchedFriendId);
		// Cleared after sending, so a second press does nothing until another search.
		searchedFriendId = -1;
		addFriendButton.gameObject.SetActive(false);
	}

	// Challenges the selected friend (PROGR with fi) and waits for the answer.
	public void handleChallengeFriendButton() {
		if (selectedFriendIndex < 0 || selectedFriendIndex >= client.friends.Count) {
			return;
		}
		JSONObject friend = client.friends[selectedFriendIndex];
		gameStartMessage = null;
		// The friend's "hi" becomes the poll's "fi"; the waiting popup shows the friend's user
		// name.
		pollForOnlineGame(intField(friend, "hi", -1));
		popupManager.showPopupWaitingForPlayer(strField(friend, "un", "?"));
	}

	/****************************************** account recovery ******************************************/

	private void showRecoverPage() {
		titleText.text = T("TK_BTN_RECOVER_ACCOUNT");
		// The page always opens on phase 1 (the email entry), with the sent message hidden.
		enableObjects(recoverScreenPhase1);
		disableObjects(recoverScreenPhase2);
		recoverPageErrorMessage.text = T("TK_TEXT_RECOVER_INTRO");
		recoverPageMessageSentText.text = T("TK_TEXT_RECOVER_CONFIRM");
		recoverPageMessageSentText.gameObject.SetActive(false);
		label(sendRecoverEmailButton, "TK_BTN_SEND_EMAIL");
		label(sendRecoverCodeButton, "TK_BTN_OK");
	}

	private static bool looksLikeEmail(string email) {
		int at = email.IndexOf('@');
		return at > 0 && email.LastIndexOf('.') > at + 1 && !email.EndsWith(".") && !email.Contains(" ");
	}

	// Sends the account's email (CRAE -> SCRAAS / SCRAAF).
	public void handleSendRecoverEmailButton() {
		string email = recoverEmailText.text.Trim();
		if (email.Length == 0) {
			recoverPageErrorMessage.text = T("TK_ERROR_NO_EMAIL_ENTERED");
			return;
		}
		if (!looksLikeEmail(email)) {
			recoverPageErrorMessage.text = T("TK_ERROR_INVALID_EMAIL_ENTERED");
			return;
		}
		recoverPageErrorMessage.text = T("TK_RECOVER_LOOKING_FOR_ACCOUNT");
		JSONObject message = request("CRAE");
		message.AddField("em", email);
		send(message);
	}

	// Sends the code from the email (CRAC -> SRAWCOK / SRAWCE).
	public void handleSendRecoverCodeButton() {
		string code = recoverCodeText.text.Trim();
		if (code.Length == 0) {
			recoverPageErrorMessage.text = T("TK_ERROR_NO_CODE_ENTERED");
			return;
		}
		JSONObject message = request("CRAC");
		// The code is sent with the address currently typed, not the one the earlier request used.
		message.AddField("em", recoverEmailText.text.Trim());
		message.AddField("cd", code);
		send(message);
	}

	/****************************************** my team (3), custom players, formation ******************************************/

	public void handleMyTeamButton() {
		shiftToMenuForState(3);
	}

	private void showMyTeamPage() {
		titleText.text = T("TK_TITLE_MANAGE_TEAM");
		// The upgrade-points label fills its placeholder with the client's unspent points.
		customizePlayersButton.GetComponentInChildren<Text>().text = client.textTranslator.getTextForKey("TK_BTN_UPGRADE_POINTS_AVAILABLE", true)
			.Replace("TKS_POINTS_USED", "" + client.upgradePoints);
		label(formationButton, "TK_BTN_CUSTOMIZE_FORMATION");
		label(resetPointsButton, "TK_BTN_RESET_POINTS");
		string text = client.teamName + "\n" + T("TK_TOTAL_POINTS") + " " + client.upgradePoints;
		if (client.myTeamInfo != null) {
			foreach (JSONObject player in client.myTeamInfo) {
				// One line per player: name, then "psptot" out of the per-player maximum, e.g.
				// "Ana 40/100".
				text += "\n" + strField(player, "n", "?") + " " + intField(player, "psptot", 0) + "/" + PlayerNameBlock.MAX_POINTS_PER_PLAYER;
			}
		}
		myTeamText.text = text;
	}

	// Fetches the latest custom player data (CRCP); its SCPCI opens the custom players page.
	public void handleCustomizePlayersButton() {
		popupManager.showWaitingForLatestCustomDataPopup();
		send(request("CRCP"));
	}

	public void handleResetPointsButton() {
		popupManager.showResetPlayerPointsPopup();
	}

	/// <summary>
	/// Each opening resets the editing state; sliders and edit buttons stay hidden until a player
	/// row is picked.
	/// </summary>
	private void showCustomPlayersPage() {
		titleText.text = T("TK_CUSTOMIZE_PLAYER_TITLE");
		label(saveCustomPlayersButton, "TK_BTN_SAVE");
		label(customPlayersHelpButton, "TK_BTN_HELP");
		label(customPlayerNameButton, "TK_BTN_OK");
		customPlayerErrorText.text = T("TK_CUSTOMIZE_PLAYER_SELECT_A_PLAYER");
		activeUpgradePoints = client.upgradePoints;
		customizePlayersPointsAvailableValue.text = "" + activeUpgradePoints;
		// Fresh copies of the team data are made below, so earlier unsaved edits are dropped.
		customPlayers.Clear();
		activePlayerCustomizationData = null;
		activePlayerNameBlock = null;
		foreach (PlayerSkillSlider slider in skillSliders) {
			slider.gameObject.SetActive(false);
		}
		customPlayerNameText.gameObject.SetActive(false);
		customPlayerNameButton.gameObject.SetActive(false);
		customPlayerModelButton.gameObject.SetActive(false);
		customPlayerTokenButton.gameObject.SetActive(false);
		// Without team data, the page shows no rows.
		if (client.myTeamInfo == null) {
			return;
		}
		for (int i = 0; i < client.myTeamInfo.Count; i++) {
			PlayerCustomizationData data = new PlayerCustomizationData();
			data.configureFromData(client.myTeamInfo[i], null);
			customPlayers.Add(data);
			GameObject row = addRow(playerNameBlockPrefab, customPlayersPanel);
			// A null block is still added so customPlayerBlocks stays aligned by index with
			// customPlayers.
			PlayerNameBlock block = row != null ? row.GetComponent<PlayerNameBlock>() : null;
			customPlayerBlocks.Add(block);
			if (block != null) {
				block.playerNumberText.text = "" + (i + 1);
				block.playerNameText.text = data.pName;
				block.playerPoints = pointsOf(data);
				block.setPointsUsed(block.playerPoints);
				// Copied so each listener keeps its own index; capturing the for loop's i would
				// give every button the final count.
				int index = i;
				block.btn.onClick.AddListener(delegate { handleSelectCustomPlayerButton(index); });
			}
		}
	}

	/// <summary>
	/// Sum of starting plus changed points over all skills: starting {20, 10, 0} with changed {5,
	/// 0, 0} gives 35.
	/// </summary>
	private static int pointsOf(PlayerCustomizationData data) {
		int points = 0;
		for (int k = 0; k < data.startingPoints.Count; k++) {
			points += data.startingPoints[k] + data.changedPoints[k];
		}
		return points;
	}

	// Edits one player: its name, model, token (a keeper has none) and its skills on the sliders (five for
	// a field player, three for a keeper).
	public void handleSelectCustomPlayerButton(int index) {
		activePlayerCustomizationData = customPlayers[index];
		activePlayerNameBlock = customPlayerBlocks[index];
		customPlayerErrorText.text = string.Empty;
		customPlayerNameText.gameObject.SetActive(true);
		customPlayerNameText.text = activePlayerCustomizationData.modifiedName;
		customPlayerNameButton.gameObject.SetActive(true);
		customPlayerModelButton.gameObject.SetActive(true);
		customPlayerTokenButton.gameObject.SetActive(activePlayerCustomizationData.regularPlayer);
		showModelAndToken();
		// The camera key is offset by the row index, capped at 5, so index 8 uses the same view as
		// index 5.
		gameProcessor.masterCameraControls.setCamMode(V2CameraPosition.V2CameraPositionKey_CustomPlayers1 + Mathf.Min(index, 5));

		// The label count sets how many sliders show, and the player's startingPoints and
		// changedPoints are read for each.
		string[] labels = activePlayerCustomizationData.regularPlayer
			? new string[] { "TK_SKILL_SHOOTING_SKILL", "TK_SKILL_TACKLING_SKILL", "TK_SKILL_PASS_ACCURACY_SKILL", "TK_SKILL_PASS_DISTANCE_SKILL", "TK_SKILL_RUNNING_SPEED_SKILL" }
			: new string[] { "TK_SKILL_GOAL_KEEPER_SAVING", "TK_SKILL_GOAL_KEEPER_THROWING_ACCURACY", "TK_SKILL_GOAL_KEEPER_THROWING_DISTANCE" };
		int total = pointsOf(activePlayerCustomizationData);
		// The static total is reset before the sliders are set, and each slider is given the
		// player's full total.
		PlayerSkillSlider.thisPlayersTotalPoints = 0;
		for (int k = 0; k < skillSliders.Count; k++) {
			PlayerSkillSlider slider = skillSliders[k];
			slider.gameObject.SetActive(k < labels.Length);
			if (k >= labels.Length) {
				continue;
			}
			slider.preGameMenu = this;
			slider.skillIndex = k;
			slider.labelText.text = T(labels[k]);
			slider.actualSlider.maxValue = 100;
			// Each slider gets the saved value, the unsaved change and the player's total.
			slider.setSliderValue(activePlayerCustomizationData.startingPoints[k], activePlayerCustomizationData.changedPoints[k], total);
		}
		checkAndHandleOutOfUpgradePoints();
	}

	// After a change of points every slider rechecks whether it can still add.
	public void checkAndHandleOutOfUpgradePoints() {
		customizePlayersPointsAvailableValue.text = "" + activeUpgradePoints;
		if (activePlayerCustomizationData == null) {
			return;
		}
		// Only the sliders in use recheck; hidden ones are skipped.
		int sliders = activePlayerCustomizationData.startingPoints.Count;
		for (int k = 0; k < skillSliders.Count && k < sliders; k++) {
			skillSliders[k].checkAndHandleOutOfUpgradePoints();
		}
		// The max message shows at 0 points left and is cleared only if it is the text showing, so
		// other errors, such as a refused name, stay.
		if (activeUpgradePoints == 0) {
			customPlayerErrorText.text = T("TK_MAX_POINTS_REACHED");
		} else if (customPlayerErrorText.text == T("TK_MAX_POINTS_REACHED")) {
			customPlayerErrorText.text = string.Empty;
		}
	}

	private void showModelAndToken() {
		int model = activePlayerCustomizationData.modifiedModel;
		// Models below MODEL_TYPE_FEMALE_1 show as male. The number is the remainder plus one, so
		// MODEL_TYPE_FEMALE_1 itself shows "female 1" and the one after it "female 2".
		customPlayerModelButton.GetComponentInChildren<Text>().text = T(model < ClientGameProcessor.MODEL_TYPE_FEMALE_1 ? "TK_SEX_MALE" : "TK_SEX_FEMALE")
			+ " " + (model % ClientGameProcessor.MODEL_TYPE_FEMALE_1 + 1);
		customPlayerTokenButton.GetComponentInChildren<Text>(true).text =
			TokenControl.getTextForTokenType(activePlayerCustomizationData.modifiedToken, client.textTranslator);
	}

	// Renames the player being edited; a name the banned-word check refuses is not taken.
	public void handleCustomPlayerNameButton() {
		string name = customPlayerNameText.text.Trim();
		// An empty name is ignored without any message.
		if (name.Length == 0) {
			return;
		}
		if (!bannedWordChecker.validate(name)) {
			customPlayerErrorText.text = T("TK_CUSTOM_PLAYER_NAME_NOT_ALLOWED");
			return;
		}
		customPlayerErrorText.text = string.Empty;
		activePlayerCustomizationData.modifiedName = name;
		activePlayerNameBlock.playerNameText.text = name;
	}

	// The next of the six models (ClientGameProcessor.MODEL_TYPE_*).
	public void handleCustomPlayerModelButton() {
		// Wraps after MODEL_TYPE_FEMALE_3 back to 0.
		activePlayerCustomizationData.modifiedModel = (activePlayerCustomizationData.modifiedModel + 1) % (ClientGameProcessor.MODEL_TYPE_FEMALE_3 + 1);
		showModelAndToken();
	}

	// The next token shape (TokenControl.TOKEN_TYPE_*: diamond, circle, square).
	public void handleCustomPlayerTokenButton() {
		// Wraps after TOKEN_TYPE_SQUARE back to 0.
		activePlayerCustomizationData.modifiedToken = (activePlayerCustomizationData.modifiedToken + 1) % (TokenControl.TOKEN_TYPE_SQUARE + 1);
		showModelAndToken();
	}

	public void handleCustomPlayersHelpButton() {
		// Marks that the first help text is showing.
		customPlayersHelpTextLevel = 1;
		popupManager.showGeneralTextPopup(T("TK_CUSTOM_PLAYERS_HELP_TEXT_1"));
	}

	/// <summary>
	/// Total of the unsaved point changes over all players; handleBackButton uses it to decide
	/// whether to ask before leaving.
	/// </summary>
	private int pointsSpent() {
		int spent = 0;
		foreach (PlayerCustomizationData data in customPlayers) {
			foreach (int change in data.changedPoints) {
				spent += change;
			}
		}
		return spent;
	}

	/// <summary>
	/// True at the first player whose name, model or token differs from its saved value.
	/// </summary>
	private bool appearanceChanged() {
		foreach (PlayerCustomizationData data in customPlayers) {
			if (data.modifiedName != data.pName || data.modifiedModel != data.modelType || data.modifiedToken != data.tokenType) {
				return true;
			}
		}
		return false;
	}

	// Saves every player's points, name, model and token (CSCP -> SCPFD); the sliders start again from the
	// saved values.
	public void handleSaveCustomPlayersButton() {
		popupManager.dismissCustomizePlayerBackConfirmPopup();
		JSONObject players = new JSONObject();
		// Stays true only while every player's JSON has "hmn".
		bool allRenamed = true;
		foreach (PlayerCustomizationData data in customPlayers) {
			JSONObject player = data.toJSONObject(client.username);
			// A player whose JSON carries "max" unlocks SUPERSTAR for a field player or
			// SUPERKEEPER for a keeper.
			if (player.HasField("max")) {
				client.steamAchievementManager.achieveAchievement(data.regularPlayer ? "SUPERSTAR" : "SUPERKEEPER");
			}
			allRenamed = allRenamed && player.HasField("hmn");
			players.Add(player);
		}
		if (allRenamed) {
			client.steamAchievementManager.achieveAchievement("MAKE_THEM_YOURS");
		}
		JSONObject message = request("CSCP");
		message.AddField("mti", players);
		popupManager.showWaitingForLatestCustomDataPopup();
		send(message);

		// The edits become the new saved values as soon as the message is sent, so pointsSpent
		// becomes 0 and appearanceChanged false, and the back button then leaves without the
		// popup.
		foreach (PlayerCustomizationData data in customPlayers) {
			for (int k = 0; k < data.changedPoints.Count; k++) {
				data.startingPoints[k] += data.changedPoints[k];
				data.changedPoints[k] = 0;
			}
			data.pName = data.modifiedName;
			data.modelType = data.modifiedModel;
			data.tokenType = data.modifiedToken;
		}
		// The client's unspent points take the page's count at the same time.
		client.upgradePoints = activeUpgradePoints;
		if (activePlayerCustomizationData != null) {
			// The selected player is picked again, redrawing its sliders from the new saved
			// values.
			handleSelectCustomPlayerButton(customPlayers.IndexOf(activePlayerCustomizationData));
		}
	}

	// Leaves the custom players page without saving (the confirm popup's other choice).
	public void handleDiscardCustomPlayersButton() {
		popupManager.dismissCustomizePlayerBackConfirmPopup();
		// Clearing the copies drops the edits; the next visit rebuilds them from
		// client.myTeamInfo.
		customPlayers.Clear();
		gameProcessor.masterCameraControls.setCamMode(V2CameraPosition.V2CameraPositionKey_MenuCam);
		shiftToMenuForState(3);
	}

	// Puts the team's field players on the grid to be dragged to their starting cells.
	public void handleFormationButton() {
		// Any earlier menu team is removed first, so repeated visits do not stack players.
		removeMyTeamFromMenu();
		shiftToMenuForState(FORMATION_PAGE);
		gameProcessor.masterCameraControls.setCamMode(V2CameraPosition.V2CameraPositionKey_FormationsCam);
		if (client.myTeamInfo == null) {
			return;
		}
		int index = 0;
		foreach (JSONObject player in client.myTeamInfo) {
			// Keepers ("gk") are skipped; only field players stand on the grid.
			if (player.HasField("gk") && player.GetField("gk").b) {
				continue;
			}
			int id = intField(player, "i", -1);
			// The slot counts field players only, and it is capped at the last default row.
			int slot = Mathf.Min(index, DEFAULT_CELLS_WITH_BALL.GetLength(0) - 1);
			// Cells are stored once per player id, taken from the team data or the defaults, and
			// kept across visits. Example: the second field player without stored cells gets {9,
			// 9} with the ball and {8, 9} without.
			if (!formationPlayerChanges.ContainsKey(id)) {
				formationPlayerChanges[id] = new int[] {
					intField(player, "cwb", DEFAULT_CELLS_WITH_BALL[slot, 0]), intField(player, "rwb", DEFAULT_CELLS_WITH_BALL[slot, 1]),
					intField(player, "cwob", DEFAULT_CELLS_WITHOUT_BALL[slot, 0]), intField(player, "rwob", DEFAULT_CELLS_WITHOUT_BALL[slot, 1]) };
			}
			GameObject playerObj = Instantiate(gameProcessor.soccerPlayerPrefab) as GameObject;
			PlayerControl pc = playerObj.GetComponent<PlayerControl>();
			pc.id = id;
			pc.setPlayerName(strField(player, "n", string.Empty));
			// A texture is applied only when a team colour is set (0 or more).
			if (client.teamPriColor >= 0) {
				gameProcessor.ApplyTextureForPlayer(playerObj, client.teamPriColor, intField(player, "mdt", 0), false);
			}
			menuTeam.Add(playerObj);
			index++;
		}
		if (menuTeam.Count > 0) {
			menuTeamMovingTrackPlayer = menuTeam[0];
		}
		formationMode = true;
		// The page opens on the with-ball view, which places the players and spawns the ball.
		handleFormationBallButton(true);
	}

	// Switches between the formation with the ball (kick-off) and without it.
	public void handleFormationBallButton(bool withBall) {
		// Switching the view is what places the players; nothing here moves them otherwise.
		formationModeWithBall = withBall;
		foreach (GameObject playerObj in menuTeam) {
			PlayerControl pc = playerObj.GetComponent<PlayerControl>();
			// Every spawned player has an entry, added in handleFormationButton before the player
			// is created, so this lookup finds one.
			int[] cells = formationPlayerChanges[pc.id];
			pc.startColWithBall = cells[0];
			pc.startRowWithBall = cells[1];
			pc.startColWithoutBall = cells[2];
			pc.startRowWithoutBall = cells[3];
			pc.setCurrentCol(withBall ? cells[0] : cells[2]);
			pc.setCurrentRow(withBall ? cells[1] : cells[3]);
			playerObj.transform.position = gameProcessor.gridManager.getPositionVectorForGrid(pc.currentCol, pc.currentRow);
		}
		// The ball is spawned once on the kick-off cell and kept while the with-ball view shows;
		// the without-ball view destroys it.
		if (withBall && menuBall == null) {
			menuBall = Instantiate(gameProcessor.soccerBallPrefab) as GameObject;
			menuBall.GetComponent<BallControl>().processor = gameProcessor;
			menuBall.transform.position = gameProcessor.gridManager.getPositionVectorForGrid(KICK_OFF_COL, KICK_OFF_ROW);
		} else if (!withBall && menuBall != null) {
			Destroy(menuBall);
			menuBall = null;
		}
	}

	// Saves both formations (CSFM). With the ball, a player must stand on the kick-off cell.
	public void handleSaveFormationButton() {
		// The check uses the with-ball cells of every stored entry, including players from earlier
		// visits.
		bool kickOffTaken = false;
		JSONObject cells = new JSONObject();
		foreach (KeyValuePair<int, int[]> entry in formationPlayerChanges) {
			// Any one entry on (10, 6) satisfies the check.
			kickOffTaken = kickOffTaken || (entry.Value[0] == KICK_OFF_COL && entry.Value[1] == KICK_OFF_ROW);
			JSONObject player = new JSONObject();
			player.AddField("i", entry.Key);
			player.AddField("cwb", entry.Value[0]);
			player.AddField("rwb", entry.Value[1]);
			player.AddField("cwob", entry.Value[2]);
			player.AddField("rwob", entry.Value[3]);
			cells.Add(player);
		}
		// Without a player on the kick-off cell, only the popup shows and nothing is sent.
		if (!kickOffTaken) {
			popupManager.showGeneralTextPopup(T("TK_FORMATION_INVALID"));
			return;
		}
		JSONObject message = request("CSFM");
		message.AddField("fpc", cells);
		send(message);
		client.steamAchievementManager.achieveAchievement("STRATEGIST");
		// Back from the formation state removes the team and returns to my team.
		handleBackButton();
	}

	// Takes the menu team and its ball off the grid and ends formation editing (every match start calls
	// this).
	public void removeMyTeamFromMenu() {
		// Leaves formationPlayerChanges as it is, so stored cells outlive the objects.
		foreach (GameObject playerObj in menuTeam) {
			Destroy(playerObj);
		}
		menuTeam.Clear();
		if (menuBall != null) {
			Destroy(menuBall);
			menuBall = null;
		}
		menuTeamMovingTrackPlayer = null;
		menuTeamMoving = false;
		// Ends formation editing; formationMode stays false until handleFormationButton runs
		// again.
		formationMode = false;
	}

	/****************************************** settings ******************************************/

	// Opens settings; they are sent (CSA) when the page is left with the back button.
	public void handleSettingsButton() {
		shiftToMenuForState(SETTINGS_PAGE);
	}

	/// <summary>
	/// Also called after each language or scroll change, so the whole page is redrawn in the
	/// current language.
	/// </summary>
	private void showSettingsPage() {
		titleText.text = T("TK_BTN_SETTINGS");
		label(backButton, "TK_BTN_BACK");
		// The rank and the boosts, translated at login, follow a language chosen here.
		client.rank = T(client.originalRankString);
		client.setBoostData(client.boostData);
		showQualityLevel();
		languageText.text = T("TK_TITLE_LANGUAGE") + ": " + T(client.textTranslator.activeLangString);
		scrollDirectionText.text = T("TK_TITLE_SCROLL_DIRECTION") + ": " + T(client.scrollDirectionNormal ? "TK_TITLE_SCROLL_DIRECTION_NORMAL" : "TK_TITLE_SCROLL_DIRECTION_REVERESED");
		musicVolSlider.value = client.musicManager.musicSource.volume;
		fxVolSlider.value = client.musicManager.sfxSource.volume;
		label(tipsButton, client.showHelpTips ? "TK_BTN_HIDE_TIPS" : "TK_BTN_SHOW_TIPS");
		label(saveEmailButton, "TK_BTN_SAVE");
		emailInfoText.text = T("TK_TEXT_OPTIONAL_EMAIL_SET") + "\n" + client.getEmailAddress();
	}

	/// <summary>
	/// Four names indexed by qualityLevel, from 0 (fastest) to 3 (best).
	/// </summary>
	private void showQualityLevel() {
		string[] names = { "TK_TITLE_GRAPHICS_LEVEL_FASTEST", "TK_TITLE_GRAPHICS_LEVEL_GOOD", "TK_TITLE_GRAPHICS_LEVEL_GREAT", "TK_TITLE_GRAPHICS_LEVEL_BEST" };
		qualityText.text = T("TK_TITLE_GRAPHICS") + ": " + T(names[qualityLevel]);
	}

	// Applies a graphics level (0 fastest to 3 best).
	public void handleQualitySettingsButton(int level) {
		// Clamps out-of-range input: -1 becomes 0 and 4 becomes 3.
		qualityLevel = level < 0 ? 0 : level >= QUALITY_LEVELS ? QUALITY_LEVELS - 1 : level;
		// Applies the level through Unity's QualitySettings by index.
		QualitySettings.SetQualityLevel(qualityLevel);
		showQualityLevel();
	}

	/// <summary>
	/// The language changes in the translator, then the page redraws.
	/// </summary>
	public void handleNextLanguageButton() {
		client.textTranslator.nextLangage();
		showSettingsPage();
	}

	public void handlePrevLanguageButton() {
		client.textTranslator.prevLangage();
		showSettingsPage();
	}

	// Reverses the camera's sideways panning (MasterCameraControl) or sets it back.
	public void handleScrollDirectionButton() {
		// Flips the setting on the client; it is sent with the others when the page is left.
		client.scrollDirectionNormal = !client.scrollDirectionNormal;
		showSettingsPage();
	}

	/// <summary>
	/// The volume handlers are not wired in Awake, unlike the buttons.
	/// </summary>
	public void handleMusicVolumeChanged() {
		client.musicManager.setMusicVol(musicVolSlider.value);
	}

	public void handleFxVolumeChanged() {
		client.musicManager.setFxVol(fxVolSlider.value);
	}

	public void handleTipsButton() {
		// The label flips with the setting, which is sent with the others when settings are left.
		client.showHelpTips = !client.showHelpTips;
		label(tipsButton, client.showHelpTips ? "TK_BTN_HIDE_TIPS" : "TK_BTN_SHOW_TIPS");
	}

	// Sets the account's email (CSEM); it comes back at login.
	public void handleSaveEmailButton() {
		string email = emailEntryText.text.Trim();
		if (email.Length == 0) {
			emailInfoText.text = T("TK_ERROR_NO_EMAIL_ENTERED");
			return;
		}
		if (!looksLikeEmail(email)) {
			emailInfoText.text = T("TK_ERROR_INVALID_EMAIL_ENTERED");
			return;
		}
		// Stored on the client before the request is sent; the info text shows the new address
		// right away.
		client.setEmailAddress(email);
		JSONObject message = request("CSEM");
		message.AddField("em", email);
		send(message);
		emailInfoText.text = T("TK_TEXT_OPTIONAL_EMAIL_SET") + "\n" + email;
	}

	/****************************************** store ******************************************/

	// The boosts the player holds, with the purchase type chosen by rank. There is no purchase path.
	public void HandleStorePageButton() {
		shiftToMenuForState(STORE_PAGE);
	}

	/// <summary>
	/// Opens the same store page as the store button.
	/// </summary>
	public void OpenPurchasePage() {
		shiftToMenuForState(STORE_PAGE);
	}

	/// <summary>
	/// One line per boost: name, "av" count and description, e.g. "Speed: 2 - Run faster".
	/// </summary>
	private void showStorePage() {
		titleText.text = T("TK_BTN_BOOST_STORE");
		string text = T("TK_BOOSTS");
		foreach (JSONObject boost in client.boostData) {
			text += "\n" + strField(boost, "n", "?") + ": " + intField(boost, "av", 0) + " - " + strField(boost, "description", string.Empty);
		}
		storeBoostsText.text = text;
		// Only the entry matching selectedPurchaseType is lit.
		for (int i = 0; i < storePurchaseTypeHighlights.Count; i++) {
			storePurchaseTypeHighlights[i].SetActive(i == selectedPurchaseType);
		}
	}
}
