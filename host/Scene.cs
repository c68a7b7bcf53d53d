// The scene the editor would load: the objects the scripts reference, wired as the editor would, and the prefabs (UI and art are left to EngineLoop.Begin's blanks).
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Builds the whole scene in one call: Build resets EngineLoop, creates each object with Make,
/// fills the public statics that ConsoleScreen and other code read, and assigns serialized fields
/// by plain assignment where an editor scene would hold them. It then runs EngineLoop.FillBlanks,
/// GroupWidgets and WireControls, in that order. The last two read panel and widget fields that
/// nothing in Build assigns, so they must follow FillBlanks. GroupWidgets finds fields by their
/// names through reflection, so a renamed field fails only when Build runs, not at compile time.
/// The statics, textFields among them, stay null until Build has run.
/// </summary>
public static class Scene {
	/// <summary>
	/// Filled once by Build; ConsoleScreen reads processor, preGameMenu, popupManager and
	/// inGameMenu on every frame, so any read before Build throws on null.
	/// </summary>
	public static Camera mainCamera;
	public static ClientGameProcessor processor;
	public static EvvarexClient client;
	public static TTSNetworkManager networkManager;
	public static PreGameMenu preGameMenu;
	public static PopupManager popupManager;
	public static InGameMenu inGameMenu;
	public static MasterCameraControl cameraControl;
	public static MusicManager musicManager;
	// In-game controls that no script holds a Button for.
	public static Button doneButton, cameraButton, tipsButton;
	// The texts a user types into (the editor's input fields).
	public static HashSet<Text> textFields;

	/// <summary>Forgets any earlier scene (EngineLoop.Reset) and builds this one; EngineLoop.Begin() starts it.</summary>
	public static void Build() {
		EngineLoop.Reset();
		mainCamera = Make<Camera>("Main Camera");
		// Camera.main looks up the camera by this tag, and Mouse.Visible and Mouse.Apply both go
		// through Camera.main; without the tag they would get null.
		mainCamera.tag = "MainCamera";

		processor = Make<ClientGameProcessor>("Code");
		// The grid manager and the move collector share the processor's GameObject, so a
		// GetComponent on that object finds them as well as the field wiring below.
		GridManager grid = processor.gameObject.AddComponent<GridManager>();
		ClientMoveCollector moves = processor.gameObject.AddComponent<ClientMoveCollector>();
		SelectedManager selected = Make<SelectedManager>("SelectedManager");

		// The menu comes before the client, so its Awake and Start run first.
		popupManager = Make<PopupManager>("PopupManager");
		preGameMenu = Make<PreGameMenu>("PreGameMenu");
		// The name checker sits on the menu's own object and reaches the menu through the
		// bannedWordChecker field assigned further down.
		BannedWordChecker names = preGameMenu.gameObject.AddComponent<BannedWordChecker>();
		preGameMenu.skillSliders = new List<PlayerSkillSlider>();
		// Five rows with skillIndex 0 to 4; WireControls later appends that index to each row's
		// widget names so the console can tell the rows apart.
		for (int i = 0; i < 5; i++) {
			PlayerSkillSlider slider = Make<PlayerSkillSlider>("SkillSlider" + i, preGameMenu);
			slider.preGameMenu = preGameMenu;
			slider.skillIndex = i;
			preGameMenu.skillSliders.Add(slider);
		}
		// Three null slots until FillBlanks; GroupWidgets then moves them under storePanel.
		preGameMenu.storePurchaseTypeHighlights = Sized<GameObject>(3);

		client = Make<EvvarexClient>("EvvarexClient");
		// The network manager, translator and social manager ride on the client's object; each is
		// also handed over by field below.
		networkManager = client.gameObject.AddComponent<TTSNetworkManager>();
		TextTranslator translator = client.gameObject.AddComponent<TextTranslator>();
		SocialManager social = client.gameObject.AddComponent<SocialManager>();
		musicManager = Make<MusicManager>("MusicManager");
		// Each Sized list has its final Count now, with null entries, so index lookups by type or
		// colour stay in range once they are filled.
		musicManager.gameMusic = Sized<AudioClip>(3);
		musicManager.boostUsedFx = Sized<AudioClip>(6); // indexed by boost type 0-5
		musicManager.menuButtonsFx = Sized<AudioClip>(4);
		musicManager.whistleFx = Sized<AudioClip>(4);
		SteamAchievementManger steam = Make<SteamAchievementManger>("Steam");
		// The Steam manager shares the achievement manager's object, which
		// client.steamAchievementManager points at.
		steam.gameObject.AddComponent<SteamManager>();

		inGameMenu = Make<InGameMenu>("InGameMenu");
		inGameMenu.allBoostButtons = new List<BoostButtonGroup>();
		// The loop runs from 0 through BOOST_TYPE_DELAY inclusive, so each list index equals its
		// boost type; the comboBoostBtn and accuracyBoostBtn lookups just below rely on that.
		for (int type = 0; type <= EvvarexClient.BOOST_TYPE_DELAY; type++) {
			BoostButtonGroup boost = Make<BoostButtonGroup>("Boost" + type, inGameMenu);
			boost.boostType = type;
			boost.client = client;
			inGameMenu.allBoostButtons.Add(boost);
		}
		inGameMenu.comboBoostBtn = inGameMenu.allBoostButtons[EvvarexClient.BOOST_TYPE_COMBOSHOT];
		inGameMenu.accuracyBoostBtn = inGameMenu.allBoostButtons[EvvarexClient.BOOST_TYPE_ACCURACY];
		// One image slot per boost type, the same count as the loop above.
		inGameMenu.opponentUsedBoostsImages = Sized<UnityEngine.UI.Image>(EvvarexClient.BOOST_TYPE_DELAY + 1);
		// Sized so that every icon index up to ICON_TYPE_REWATCH is in range.
		inGameMenu.iconMap = Sized<Sprite>(InGameMenu.ICON_TYPE_REWATCH + 1);

		// Camera presets, indexed by key (V2CameraPosition's constants); the turn and rendering views look down on the pitch.
		cameraControl = Make<MasterCameraControl>("MasterCameraControl");
		cameraControl.topDownCam = mainCamera;
		cameraControl.v2CamPositions = new List<V2CameraPosition>();
		// Every preset first gets the default overhead view: 70 units up, pitched 90 degrees to
		// look straight down, field of view 55. The keys below then override theirs. List index
		// equals key, as the lookups by key constant need.
		for (int key = 0; key <= V2CameraPosition.V2CameraPositionKey_InGameShootAwayCam; key++) {
			V2CameraPosition preset = Make<V2CameraPosition>("CamPosition" + key, cameraControl);
			preset.key = key;
			Place(preset, new Vector3(0, 70, 0), new Vector3(90, 0, 0), 55);
			cameraControl.v2CamPositions.Add(preset);
		}
		// The menu view sits low beside the pitch at (-25, 8, -15), turned 45 degrees and tilted
		// 15 down.
		Place(cameraControl.v2CamPositions[V2CameraPosition.V2CameraPositionKey_MenuCam], new Vector3(-25, 8, -15), new Vector3(15, 45, 0), 60);
		// Covers every key constant from CustomPlayers1 to CustomPlayers6, so those constants must
		// be consecutive.
		for (int key = V2CameraPosition.V2CameraPositionKey_CustomPlayers1; key <= V2CameraPosition.V2CameraPositionKey_CustomPlayers6; key++) {
			Place(cameraControl.v2CamPositions[key], new Vector3(-20, 3, -8), new Vector3(10, 0, 0), 40);
		}
		// Yaw 180 faces negative z, so the home shot camera at z -20 looks toward the home goal at
		// z -33, tilted 10 down; the away camera mirrors it at z 20 facing positive z.
		Place(cameraControl.v2CamPositions[V2CameraPosition.V2CameraPositionKey_InGameShootHomeCam], new Vector3(0, 5, -20), new Vector3(10, 180, 0), 55);
		Place(cameraControl.v2CamPositions[V2CameraPosition.V2CameraPositionKey_InGameShootAwayCam], new Vector3(0, 5, 20), new Vector3(10, 0, 0), 55);
		// Copies preset 0's pose after the overrides, so the first frame renders from whatever
		// view key 0 ended with.
		mainCamera.transform.position = cameraControl.v2CamPositions[0].transform.position;
		mainCamera.transform.rotation = cameraControl.v2CamPositions[0].transform.rotation;

		GoalZone goalZone = Make<GoalZone>("GoalZone");
		// The shoot buttons stand 7 units out from the goals at z -33 and 33, on the pitch side.
		goalZone.homeShootButton = ShootButton("HomeShootButton", -26);
		goalZone.awayShootButton = ShootButton("AwayShootButton", 26);

		BoxCollider floor = Make<BoxCollider>("Floor");
		floor.tag = "floor";
		// The pitch floor is 80 by 100 and 0.1 thick around y 0, so its top is at y 0.05.
		floor.size = new Vector3(80, 0.1f, 100);
		// The hard floor ends a falling ball's motion; its top lies below a ball resting on a cell, which it would snap to the last kick's destination.
		BoxCollider hardFloor = Make<BoxCollider>("HardFloor");
		hardFloor.tag = "hardFloor";
		// A centre of -0.6 and a height of 1 make it span y -1.1 to -0.1, so its top is 0.1 below
		// the pitch level.
		hardFloor.center = new Vector3(0, -0.6f, 0);
		hardFloor.size = new Vector3(80, 1, 100);
		// Double click on the pitch, then drag: the ball holder's pass (or the keeper's throw).
		MagicPassSelector magic = Clickable<MagicPassSelector>("MagicPassSelector", null, new Vector3(0, 0.1f, 0), new Vector3(48, 0.2f, 72));

		TurnTimerControl timer = Make<TurnTimerControl>("TurnTimerControl");
		BallProcessingModule ballProcessor = Make<BallProcessingModule>("BallProcessingModule");
		BoostManager boosts = Make<BoostManager>("BoostManager");
		AILogic ai = Make<AILogic>("AILogic");
		EffectsManager effects = Make<EffectsManager>("EffectsManager");
		ConfettiControl confetti = Make<ConfettiControl>("ConfettiControl");
		TutorialGuide tutorial = Make<TutorialGuide>("TutorialGuide");

		// Prefabs sit under an inactive holder: no callbacks, not found, and their clones are active at the root.
		Transform prefabs = Make<Transform>("Prefabs");
		// Deactivated before any prefab is made: Make parents a new object before adding its
		// component, so each prefab's component is added while already under this inactive holder.
		prefabs.gameObject.SetActive(false);
		effects.kickEffectPrefab = Make<ParticleSystem>("KickEffect", prefabs).gameObject;
		effects.interceptEffectPrefab = Make<ParticleSystem>("InterceptEffect", prefabs).gameObject;
		processor.soccerPlayerPrefab = SoccerPlayer(prefabs);
		processor.goalKeeperPrefab = Keeper(prefabs);
		processor.soccerBallPrefab = Ball(prefabs);
		processor.tokenSqrPrefab = Token("TokenSquare", prefabs).gameObject;
		// The square token's box is 1.2 by 1.2 and 0.1 thick; the circle's sphere below has radius
		// 0.6, the same 1.2 across.
		processor.tokenSqrPrefab.AddComponent<BoxCollider>().size = new Vector3(1.2f, 0.1f, 1.2f);
		processor.tokenCirPrefab = Token("TokenCircle", prefabs).gameObject;
		processor.tokenCirPrefab.AddComponent<SphereCollider>().radius = 0.6f;
		processor.playerNameHolderPreFab = Make<PlayerNameHolder>("PlayerNameHolder", prefabs).gameObject;
		grid.gridPrefab = GridCell(prefabs);
		// Instantiated rows get names ending in "(Clone)", which ConsoleScreen.Describe turns into
		// row0, row1, and so on.
		preGameMenu.choiceButtonPrefab = Make<GenericChoiceButton>("ChoiceRow", prefabs).gameObject;
		preGameMenu.leaderboardRowPrefab = Make<LeaderboardRow>("LeaderboardRow", prefabs).gameObject;
		preGameMenu.playerNameBlockPrefab = Make<PlayerNameBlock>("PlayerNameRow", prefabs).gameObject;

		// Home defends the goal at z -33 (the left keeper in the first half), away the one at z 33.
		ShootSelectorControl homeShoot = ShootSelector("HomeShootSelector", -1, V2CameraPosition.V2CameraPositionKey_InGameShootHomeCam);
		ShootSelectorControl awayShoot = ShootSelector("AwayShootSelector", 1, V2CameraPosition.V2CameraPositionKey_InGameShootAwayCam);

		// The references, as the editor would wire them.
		processor.gridManager = grid;
		processor.networkManager = networkManager;
		processor.clientMoveCollector = moves;
		processor.selectedManager = selected;
		processor.homeShootSelectorControl = homeShoot;
		processor.awayShootSelectorControl = awayShoot;
		processor.turnTimerControl = timer;
		processor.masterCameraControls = cameraControl;
		processor.ballProcessor = ballProcessor;
		processor.goalZone = goalZone;
		processor.boostManager = boosts;
		processor.confettiControl = confetti;
		processor.inGameMenu = inGameMenu;
		processor.preGameMenu = preGameMenu;
		processor.tutorialGuide = tutorial;
		processor.effectsManager = effects;
		processor.aiLogic = ai;
		// Six uniform lists, one per body model, each with four colour slots.
		processor.modelTypeMale1UniformChoices = Sized<Material>(4); // indexed by team colour 0-3
		processor.modelTypeMale2UniformChoices = Sized<Material>(4);
		processor.modelTypeMale3UniformChoices = Sized<Material>(4);
		processor.modelTypeFeMale1UniformChoices = Sized<Material>(4);
		processor.modelTypeFeMale2UniformChoices = Sized<Material>(4);
		processor.modelTypeFeMale3UniformChoices = Sized<Material>(4);
		// The grid bag is a new object at the scene root.
		grid.gridBag = Make<Transform>("GridBag").gameObject;
		grid.selectedManager = selected;

		client.gameProcessor = processor;
		client.gridManager = grid;
		client.networkManager = networkManager;
		client.preGameMenu = preGameMenu;
		client.textTranslator = translator;
		client.steamAchievementManager = steam;
		client.musicManager = musicManager;
		// The network manager and the client point at each other, so both sides of the pair are
		// set here.
		networkManager.evvarexClient = client;
		social.client = client;
		popupManager.client = client;
		popupManager.socialManger = social;
		preGameMenu.client = client;
		preGameMenu.popupManager = popupManager;
		preGameMenu.networkManager = networkManager;
		preGameMenu.gameProcessor = processor;
		preGameMenu.tutorialGuide = tutorial;
		preGameMenu.bannedWordChecker = names;

		// Both selectors share the one processor and move collector; only the side and camera key
		// differ between them.
		foreach (ShootSelectorControl selector in new[] { homeShoot, awayShoot }) {
			selector.processor = processor;
			selector.clientMoveCollector = moves;
		}
		// Each in-game helper gets the same processor, since they all reach game state through it.
		magic.processor = processor;
		goalZone.processor = processor;
		inGameMenu.processor = processor;
		tutorial.processor = processor;
		cameraControl.processor = processor;
		timer.processor = processor;
		ballProcessor.processor = processor;
		boosts.processor = processor;
		ai.processor = processor;
		confetti.processor = processor;

		// The in-game overlay shows only in a match; its controls without a Button field are the scene's own.
		inGameMenu.gameObject.SetActive(false);
		// Made after the overlay was deactivated, so these buttons are inactive in the hierarchy
		// until a match shows it; Describe skips inactive objects, so they reach the console only
		// during a match.
		doneButton = Make<Button>("DoneButton", inGameMenu);
		cameraButton = Make<Button>("CameraButton", inGameMenu);
		tipsButton = Make<Button>("TipsButton", inGameMenu);
		Button arrows = Make<Button>("DirectionToggleButton", inGameMenu);
		inGameMenu.directionToggleBtn = arrows.gameObject;
		// The toggle's label is a child of its button, so Describe reads it as the text shown on
		// that button.
		inGameMenu.directionToggleBtnText = Make<Text>("DirectionToggleButtonText", arrows);
		// Runs before GroupWidgets and WireControls because both read panel and widget fields that
		// nothing above assigns; Group would throw on a null one.
		EngineLoop.FillBlanks();
		GroupWidgets();
		WireControls();
	}

	// The canvases' hierarchy: each page, popup and panel holds its widgets, which show only while it does.
	static void GroupWidgets() {
		// Each Group call names a panel field and the widget fields that go under it, so the
		// console describes a widget only while its panel is active.
		PreGameMenu g = preGameMenu;
		Group(g, "connectingPanel", "connectingText loginError");
		Group(g, "signupPanel", "signupNameText signupErrorText createAccountButton recoverAccountButton");
		Group(g, "errorPanel", "errorText retryButton");
		Group(g, "pendingGamesArea", "pendingGamesText");
		// pendingGamesArea already holds its text and is then moved whole under the main menu, so
		// that text shows only while both are active.
		Group(g, "mainMenuPanel", "teamNameText rankText pointsText pendingGamesArea onlineFriendsText playSoloButton playOnlineButton tutorialButton "
			+ "resumableGamesButton watchButton leadersButton friendsButton myTeamButton settingsButton storeButton quitButton");
		Group(g, "preGamePanel", "homeTeamNameText awayTeamNameText homeTeamRankText awayTeamRankText preGamePointsText homeTeamColorImage "
			+ "awayTeamColorImage startGameButton cancelSearchButton");
		Group(g, "postGamePanel", "postGameResultText postGameScoreText postGamePointsText postGameWatchReplayButton");
		Group(g, "resumableGamesPanel", "resumableGamesInfoText resumeGameButton abandonGameButton");
		Group(g, "watchableGamesPanel", "rewatchableDetailsText watchReplayButton topRewatchableHighlightIcon");
		Group(g, "leaderboardPanel", "leaderDetailsText topLeaderHighlightIcon");
		Group(g, "friendsPanel", "friendSearchText friendSearchResultText selectedFriendText searchFriendButton addFriendButton challengeFriendButton");
		Group(g, "recoverPanel", "recoverEmailText recoverCodeText recoverPageErrorMessage recoverPageMessageSentText sendRecoverEmailButton sendRecoverCodeButton");
		Group(g, "myTeamPanel", "myTeamText customizePlayersButton formationButton resetPointsButton");
		Group(g, "customPlayersPanel", "customizePlayersPointsAvailableValue customPlayerErrorText customPlayerNameText saveCustomPlayersButton customPlayersHelpButton "
			+ "customPlayerNameButton customPlayerModelButton customPlayerTokenButton");
		Group(g, "formationPanel", "formationText formationWithBallButton formationWithoutBallButton saveFormationButton");
		Group(g, "settingsPanel", "qualityText languageText scrollDirectionText emailEntryText emailInfoText musicVolSlider fxVolSlider qualityButton "
			+ "nextLanguageButton prevLanguageButton tipsButton saveEmailButton scrollDirectionButton");
		Group(g, "storePanel", "storeBoostsText");
		// The skill rows go under the custom players page, so they show only with it.
		foreach (PlayerSkillSlider slider in g.skillSliders) {
			slider.transform.SetParent(g.customPlayersPanel.transform, false);
		}
		// The store's highlight slots, filled with blanks earlier, show only with the store page.
		foreach (GameObject highlight in g.storePurchaseTypeHighlights) {
			highlight.transform.SetParent(g.storePanel.transform, false);
		}

		PopupManager p = popupManager;
		// One group per popup: its text and buttons follow that popup's activation.
		Group(p, "challengedPopup", "challengedPopupByName challengedPopupByButtonAccept challengedPopupByButtonDecline");
		Group(p, "gameLimitPopup", "gameLimitPopupText gameLimitPopupButtonOK");
		Group(p, "waitingOnPlayerPopup", "waitingForPlayerText waitingForPlayerButtonCancel");
		Group(p, "waitingOnServerPopup", "waitingOnServerText waitingOnServerCancelButton");
		Group(p, "gamesPendingPopup", "gamesPendingPopupText gamesPendingButtonOK gamesPendingButtonViewNow");
		Group(p, "serverErrorPopup", "serverErrorText serverErrorButtonOK");
		Group(p, "boostsUnlockedPopup", "boostsUnlockedTextHeader boostsUnlockedSpeedAddedText boostsUnlockedPowerAddedText boostsUnlockedTimeAddedText "
			+ "boostsUnlockedMarkingAddedText boostsUnlockedComboAddedText boostsUnlockCloseBtn boostsUnlockedButtonOK");
		Group(p, "abandonGameConfirmPopup", "abandonGameText abandonGameButtonAbandon abandonGameButtonCancel");
		Group(p, "notificationsPopup", "notificationPopupText notificationPopupButtonOK");
		Group(p, "generalTextPopup", "generalTextPopupText generalTextPopupButtonOK");
		Group(p, "conflictPopup", "conflictPopupText conflictPopupButtonOK");
		Group(p, "levelUpPopup", "levelUpPopupText levelUpPopupButtonOK levelUpPopupButtonShare");
		Group(p, "boostFirstUsePopup", "firstUseBoostText firstUseBoostButtonOK");
		Group(p, "helpTipsIntroPopup", "helpTipsIntroPopupTitleText helpTipsIntroPopupMainText helpTipsIntroPopupOKButton");
		Group(p, "boostsConsumedPopup", "boostsConsumedText boostsConsumedShowStoreBtn boostsConsumedOKBtn");
		Group(p, "forcedTutorialPopup", "forcedTutorialPopupText forcedTutorialPopupBtnStart forcedTutorialPopupBtnLater");
		Group(p, "adviseAddEmailPopup", "adviseAddEmailPopupText adviseAddEmailPopupBtnYes adviseAddEmailPopupBtnNo");
		Group(p, "penaltyShootoutPopup", "penaltyShootoutPopupText penaltyShootoutPopupOKBtn");
		Group(p, "customizePlayersBackConfirmPopup", "customizePlayersBackConfirmPopupText customizePlayersBackConfirmPopupBackBtn customizePlayersBackConfirmPopupSaveBtn");
		Group(p, "waitingForLatestCustomDataPopup", "waitingForLatestCustomDataPopupText waitingForLatestCustomDataPopupCancelButton");
		Group(p, "resetPlayerPointsPopup", "resetPlayerPointsPopupText resetPlayerPointsPopupCancelButton resetPlayerPointsPopupResetButton");
		Group(p, "purchasedPointsPopup", "purchasedPointsText purchasedPointsTotalPointsLabel purchasedPointsTotalPointsVal purchasedPointsTotalResetsLabel "
			+ "purchasedPointsTotalResetsVal purchasedPointsMyTeamButton");
		Group(p, "exitPopup", "exitPopupText exitPopupConfirm exitPopupCancel");
		Group(p, "reportPlayerPopup", "reportPlayerText reportPlayerReportButton reportPlayerCancelButton");
		Group(p, "reportPlayerConfirmedPopup", "reportPlayerConfirmedText reportPlayerConfirmedOKButton");
		Group(p, "reportBugPopup", "reportBugIntroText reportBugPlaceholderText reportBugEnteredText reportBugReportBtn reportBugCancelBtn");

		InGameMenu m = inGameMenu;
		// Names such as minuMenuResumeGameLaterBtn are the menu's own field names; Group finds
		// them by these exact strings.
		Group(m, "miniMenuPanel", "minuMenuResumeGameLaterBtn minuMenuBackToGameBtn minuMenuForfeitBtn minuMenuReportBug minuMenuReportPlayer minuMenuAudioBtn");
		Group(m, "quitConfirmPanel", "quitConfirmText quitConfirmConfirmBtn quitConfirmCancelBtn");
		Group(m, "miniMenuSoundPanel", "miniMenuSoundPanelMusicTitle miniMenuSoundPanelFXTitle miniMenuSoundPanelMusicVolSlider miniMenuSoundPanelFxVolSlider "
			+ "miniMenuSoundPanelBackButton");
		Group(m, "boostsPanel", "boostsRemainingLabel");
		Group(m, "gameWillBeResumedPanel", "gameWillBeResumedText");
		Group(m, "gameWasQuitPanel", "gameWasQuitText");
		Group(m, "iconImage", "iconText");
		Group(m, "helpTips", "helpTipsLeftText helpTipsRightText helpTipsBoostsText helpTipsBoostsImage");
		// The guide's text goes under textPanel, which is the root ConsoleScreen describes as the
		// guide.
		Group(processor.tutorialGuide, "textPanel", "text");
		// The boost buttons follow the boosts panel, so they disappear when it hides.
		foreach (BoostButtonGroup boost in m.allBoostButtons) {
			boost.transform.SetParent(m.boostsPanel.transform, false);
		}
	}

	// Puts the named widgets of owner (its fields) under its panel field (or widget).
	static void Group(Component owner, string panel, string widgets) {
		// GetField without flags sees only public fields. A misspelt name gives null, and the
		// GetValue call then throws; a field that is still null throws on the cast or the
		// transform access below.
		object holder = owner.GetType().GetField(panel).GetValue(owner);
		// The panel may be a GameObject or any Component; any other field type throws an
		// InvalidCastException.
		Transform under = holder is GameObject o ? o.transform : ((Component)holder).transform;
		// SetParent with false keeps each widget's local position, rotation and scale rather than
		// its world ones.
		foreach (string name in widgets.Split(' ')) {
			object widget = owner.GetType().GetField(name).GetValue(owner);
			(widget is GameObject w ? w.transform : ((Component)widget).transform).SetParent(under, false);
		}
	}

	// Each button's OnClick and each slider's OnValueChanged, as the editor's scene holds them (PreGameMenu hooks its own page buttons).
	static void WireControls() {
		PopupManager p = popupManager;
		// Each On adds one onClick listener; Build makes fresh buttons each time, so a listener is
		// never added twice to the same button.
		On(p.waitingOnServerCancelButton, p.handleWaitingOnServerCancelButton);
		On(p.gamesPendingButtonOK, p.hidePopupGamePending);
		On(p.gamesPendingButtonViewNow, p.handleResumableGamesPopupViewButton);
		On(p.serverErrorButtonOK, p.dismissServerErrorPopup);
		On(p.gameLimitPopupButtonOK, p.hidePopupGameLimitWarning);
		On(p.conflictPopupButtonOK, p.dismissConflictPopup);
		On(p.challengedPopupByButtonAccept, p.handleAcceptLiveChallengeButton);
		On(p.challengedPopupByButtonDecline, p.handleDeclineLiveChallengeButton);
		On(p.levelUpPopupButtonOK, p.dismissLevelUpPopup);
		On(p.levelUpPopupButtonShare, p.shareLevelUp);
		On(p.firstUseBoostButtonOK, p.dismissFirstUsedBoostsPopup);
		On(p.boostsUnlockedButtonOK, p.dismissBoostBagOpenedPopup);
		On(p.generalTextPopupButtonOK, p.dismissGeneralTextPopup);
		On(p.notificationPopupButtonOK, p.dissmissNotificationsRequestPopup);
		On(p.abandonGameButtonAbandon, p.handleConfirmAbandonGamePopup);
		On(p.abandonGameButtonCancel, p.handleCancelAbandonGamePopup);
		On(p.waitingForPlayerButtonCancel, p.handleCancelLiveChallengeButton);
		On(p.helpTipsIntroPopupOKButton, p.dismissHelpTipsIntro);
		On(p.boostsConsumedShowStoreBtn, p.openBoostsStore);
		// This popup has no dismiss method to bind, so the OK button hides it directly.
		On(p.boostsConsumedOKBtn, delegate { p.boostsConsumedPopup.SetActive(false); });
		// Start and Later share one handler and differ only in the flag they pass.
		On(p.forcedTutorialPopupBtnStart, delegate { p.dismissForcedTutorialPopup(true); });
		On(p.forcedTutorialPopupBtnLater, delegate { p.dismissForcedTutorialPopup(false); });
		On(p.adviseAddEmailPopupBtnYes, p.handleAcceptAddEmail);
		On(p.adviseAddEmailPopupBtnNo, p.dismissAdviseEmailPopup);
		On(p.penaltyShootoutPopupOKBtn, p.dismissPenaltyShootoutPopup);
		// These two popup buttons call the menu's handlers, not the popup manager's.
		On(p.customizePlayersBackConfirmPopupBackBtn, preGameMenu.handleDiscardCustomPlayersButton);
		On(p.customizePlayersBackConfirmPopupSaveBtn, preGameMenu.handleSaveCustomPlayersButton);
		On(p.waitingForLatestCustomDataPopupCancelButton, p.handleCancelWaitingForLatestCustomDataPopup);
		On(p.resetPlayerPointsPopupCancelButton, p.handleResetPlayerPointsCancel);
		On(p.resetPlayerPointsPopupResetButton, p.handleResetPlayerPointsReset);
		On(p.purchasedPointsMyTeamButton, p.handlePurchasedPointsMyTeamButton);
		On(p.exitPopupConfirm, p.handleExistPopupConfirm);
		On(p.exitPopupCancel, p.handleExistPopupCancel);
		On(p.reportPlayerReportButton, p.handleReportPlayerReportButton);
		On(p.reportPlayerCancelButton, p.handleReportPlayerCancelButton);
		On(p.reportPlayerConfirmedOKButton, p.handleReportPlayerConfirmedOKButton);
		On(p.reportBugReportBtn, p.handleReportBugReportButton);
		On(p.reportBugCancelBtn, p.handleReportBugCancelButton);

		InGameMenu m = inGameMenu;
		On(m.menuButtonActualButton, m.handleMenuButton);
		On(m.minuMenuBackToGameBtn, m.handleMiniMenuBackButton);
		On(m.minuMenuResumeGameLaterBtn, m.handleMiniMenuResumeLaterButton);
		On(m.minuMenuForfeitBtn, m.handleQuitButton);
		m.quitButton.gameObject.SetActive(false); // src never shows it: the forfeit is the in-game menu's minuMenuForfeitBtn
		On(m.quitConfirmConfirmBtn, m.handleQuitConfirmButton);
		On(m.quitConfirmCancelBtn, m.handleQuitCancelButton);
		On(m.minuMenuAudioBtn, m.handleMiniMenuAudioButton);
		On(m.miniMenuSoundPanelBackButton, m.handleAudioPanelBackBtn);
		// The mini menu's report buttons open popups, so they go to the popup manager.
		On(m.minuMenuReportBug, p.handleReportBugButton);
		On(m.minuMenuReportPlayer, p.showReportPlayerPopup);
		On(m.namesToggleButton, m.handleToggleShowNamesButton);
		On(m.backButton, m.handleBackButton);
		On(m.endTutorialBtn, m.handleEndTutorialButton);
		// directionToggleBtn is held as a GameObject, so its Button is fetched for the listener.
		On(m.directionToggleBtn.GetComponent<Button>(), m.handleToggleShowArrows);
		On(cameraButton, m.handleCameraButton);
		On(tipsButton, m.handleToggleShowTips);
		// These OK buttons have no fields; they are made here under their panels after grouping,
		// and only their listeners refer to them.
		On(Make<Button>("GameWillBeResumedOKButton", m.gameWillBeResumedPanel.transform), m.confirmGameWillBeResumedByOpponent);
		On(Make<Button>("GameWasQuitOKButton", m.gameWasQuitPanel.transform), m.confirmWasQuit);
		// The done button works by press and release, not by click. ConsoleScreen.Do keeps its
		// EventTrigger and calls OnPointerDown, and Update sends OnPointerUp once the human turn
		// ends, which calls handleDoneButtonUp.
		EventTrigger hold = doneButton.gameObject.AddComponent<EventTrigger>();
		Hold(hold, EventTriggerType.PointerDown, m.handleDoneButtonDown);
		Hold(hold, EventTriggerType.PointerUp, m.handleDoneButtonUp);
		// The listeners drop the float that onValueChanged passes, since the handlers take no
		// argument.
		m.miniMenuSoundPanelMusicVolSlider.onValueChanged.AddListener(delegate { m.handleMusicVolAdjust(); });
		m.miniMenuSoundPanelFxVolSlider.onValueChanged.AddListener(delegate { m.handleFXVolAdjust(); });

		foreach (PlayerSkillSlider slider in preGameMenu.skillSliders) {
			// Each skill's widgets are named by its row; its slider only shows the points that its buttons set.
			foreach (Component part in new Component[] { slider.labelText, slider.pointText, slider.addPointsButton, slider.decPointsButton }) {
				// Component.name renames the whole object, so a widget named X in row 2 becomes
				// X2.
				part.name += slider.skillIndex;
			}
			// Describe lists only interactable sliders, so the console cannot set a skill directly
			// and the user goes through the add and remove buttons.
			slider.actualSlider.interactable = false;
			On(slider.addPointsButton, slider.incSlider);
			On(slider.decPointsButton, slider.decSlider);
			// Any change to the slider's value, however it is made, calls sliderValueChanged.
			slider.actualSlider.onValueChanged.AddListener(delegate { slider.sliderValueChanged(); });
		}
		preGameMenu.musicVolSlider.onValueChanged.AddListener(delegate { preGameMenu.handleMusicVolumeChanged(); });
		preGameMenu.fxVolSlider.onValueChanged.AddListener(delegate { preGameMenu.handleFxVolumeChanged(); });
		// Describe prints these texts as text fields, and Do writes typed words into them; the set
		// is built here, so it is null until the first Build.
		textFields = new HashSet<Text> { preGameMenu.signupNameText, preGameMenu.friendSearchText, preGameMenu.emailEntryText, preGameMenu.recoverEmailText,
			preGameMenu.recoverCodeText, preGameMenu.customPlayerNameText, p.reportBugEnteredText };
		// The recover page's two steps: the email, then the code from it.
		preGameMenu.recoverScreenPhase1.AddRange(new[] { preGameMenu.recoverEmailText.gameObject, preGameMenu.sendRecoverEmailButton.gameObject });
		// AddRange appends to the lists the menu already holds, each with its input and its send
		// button.
		preGameMenu.recoverScreenPhase2.AddRange(new[] { preGameMenu.recoverCodeText.gameObject, preGameMenu.sendRecoverCodeButton.gameObject });
	}

	static void On(Button button, UnityAction action) {
		// Adds a listener, so a button can hold several actions.
		button.onClick.AddListener(action);
	}

	static void Hold(EventTrigger trigger, EventTriggerType type, UnityAction action) {
		EventTrigger.Entry entry = new EventTrigger.Entry { eventID = type };
		// The callback drops the event data it receives, so the handler sees only that the event
		// happened.
		entry.callback.AddListener(data => action());
		trigger.triggers.Add(entry);
	}

	// The one helper: an object named name under parent, carrying a new T (or just its Transform).
	static T Make<T>(string name, Component parent = null) where T : Component {
		// The object is created active at the root, then moved under the parent before
		// AddComponent, so the component's Awake follows the parent's activation.
		GameObject go = new GameObject(name);
		if (parent != null) {
			go.transform.SetParent(parent.transform, false);
		}
		// Every GameObject already has a Transform, so that one is returned instead of adding a
		// second.
		return typeof(T) == typeof(Transform) ? (T)(Component)go.transform : go.AddComponent<T>();
	}

	// A list of count unassigned entries, which Begin fills with blanks.
	static List<T> Sized<T>(int count) {
		// Copying an array sets Count, not just capacity: Sized<AudioClip>(4) has Count 4, all
		// null.
		return new List<T>(new T[count]);
	}

	static void Place(V2CameraPosition preset, Vector3 position, Vector3 euler, float fieldOfView) {
		// Sets the world pose the camera moves to for this key, together with its field of view.
		preset.transform.position = position;
		preset.transform.rotation = Quaternion.Euler(euler);
		preset.targetFieldOfView = fieldOfView;
	}

	// A box the mouse can click, carrying T.
	static T Clickable<T>(string name, Component parent, Vector3 position, Vector3 size) where T : Component {
		// The position is in world space, and the box is centred on the object. For the pass
		// selector at y 0.1 with height 0.2, the bounds span y 0 to 0.2, so Mouse.Visible samples
		// its points at y 0.2, above the floor's top at 0.05.
		T clickable = Make<T>(name, parent);
		clickable.transform.position = position;
		clickable.gameObject.AddComponent<BoxCollider>().size = size;
		return clickable;
	}

	// The shoot button in front of a goal; the tutorial flashes its material.
	static GameObject ShootButton(string name, float z) {
		// A box 6 by 3 and 0.5 high centred at y 1 spans y 0.75 to 1.25.
		ShootControl button = Clickable<ShootControl>(name, null, new Vector3(0, 1, z), new Vector3(6, 0.5f, 3));
		button.gameObject.AddComponent<MeshRenderer>();
		return button.gameObject;
	}

	static GameObject Marker(string name, Component parent, Vector3 position) {
		// Sets the world position after parenting; under a prefab root at the origin, that is also
		// its local offset.
		Transform marker = Make<Transform>(name, parent);
		marker.position = position;
		return marker.gameObject;
	}

	// side -1: the home goal at z -33, 1: the away goal at z 33; left is the shooter's left as he faces the goal.
	static ShootSelectorControl ShootSelector(string name, int side, int camKey) {
		ShootSelectorControl selector = Make<ShootSelectorControl>(name);
		selector.v2CamModeKey = camKey;
		selector.shootCamera = Make<Camera>("ShootCamera", selector);
		float left = -side, line = 33 * side, front = line - 2 * side, back = line + 2 * side;
		GameObject[] choices = new GameObject[3];
		// The array of three and the choices[0] to [2] reads below take dir as an index from 0 to
		// 2. The x of 4·left·(1−dir) puts the middle choice at 0, with the left and right choices
		// 4 units out on opposite sides.
		for (int dir = ShootSelectorChoiceButton.DIRECTION_LEFT; dir <= ShootSelectorChoiceButton.DIRECTION_RIGHT; dir++) {
			ShootSelectorChoiceButton choice = Clickable<ShootSelectorChoiceButton>("Choice" + dir, selector, new Vector3(4 * left * (1 - dir), 1.5f, front), new Vector3(3, 2, 0.5f));
			choice.shootControl = selector;
			choice.dir = dir;
			// Choices start hidden; ConsoleScreen's left, middle and right commands click them
			// through Mouse.Visible only while the selector is showing.
			choice.gameObject.SetActive(false);
			choices[dir] = choice.gameObject;
		}
		selector.leftSideControl = choices[0];
		selector.middleSideControl = choices[1];
		selector.rightSideControl = choices[2];
		selector.leftSideTargetForSave = Marker("LeftSave", selector, new Vector3(3 * left, 1, line));
		selector.middleSideTargetForSave = Marker("MiddleSave", selector, new Vector3(0, 1.5f, line));
		selector.rightSideTargetForSave = Marker("RightSave", selector, new Vector3(-3 * left, 1, line));
		selector.leftSideTargetForGoal = Marker("LeftGoal", selector, new Vector3(3.5f * left, 1, back));
		selector.middleSideTargetForGoal = Marker("MiddleGoal", selector, new Vector3(0, 1.5f, back));
		selector.rightSideTargetForGoal = Marker("RightGoal", selector, new Vector3(-3.5f * left, 1, back));
		selector.leftSideTargetForMiss = Marker("LeftMiss", selector, new Vector3(9 * left, 1, back));
		selector.middleSideTargetForMiss = Marker("MiddleMiss", selector, new Vector3(0, 4.5f, back));
		selector.rightSideTargetForMiss = Marker("RightMiss", selector, new Vector3(-9 * left, 1, back));
		return selector;
	}

	static GameObject SoccerPlayer(Transform prefabs) {
		PlayerControl player = Make<PlayerControl>("SoccerPlayer", prefabs);
		GameObject root = player.gameObject;
		// The root and its Body child carry the tags that tag lookups use to find players and
		// their bodies.
		root.tag = "soccerPlayer";
		player.anim = root.AddComponent<Animator>();
		player.anim.AddCurve("lobPass", "KickingBall", 0.4f, 0.1f);
		player.anim.AddCurve("groundPass", "KickingBall", 0.4f, 0.1f);
		// Both capsules have identical bounds, so a GetComponent<Collider> lookup on the player
		// gets the same box whichever one it returns.
		player.triggerCollider = Capsule(root, true);
		player.clickCollider = Capsule(root, false);
		WaypointPathRendererControl path = root.AddComponent<WaypointPathRendererControl>();
		path.playerControl = player;
		path.cylinderLine = Make<MeshRenderer>("CylinderLine", root.transform).gameObject;
		path.cylinderPoint = Make<MeshRenderer>("CylinderPoint", root.transform).gameObject;
		player.waypointRenderer = path;
		Make<MeshRenderer>("Body", root.transform).tag = "soccerPlayerBody";
		return root;
	}

	/// <summary>
	/// Centre y 1, height 2 and radius 1 make a capsule from y 0 to 2 and 2 units across.
	/// </summary>
	static CapsuleCollider Capsule(GameObject root, bool trigger) {
		CapsuleCollider capsule = root.AddComponent<CapsuleCollider>();
		capsule.isTrigger = trigger;
		capsule.center = new Vector3(0, 1, 0);
		capsule.height = 2;
		capsule.radius = 1;
		return capsule;
	}

	static GameObject Keeper(Transform prefabs) {
		KeeperControl keeper = Make<KeeperControl>("GoalKeeper", prefabs);
		GameObject root = keeper.gameObject;
		keeper.anim = root.AddComponent<Animator>();
		foreach (string dive in new[] { "catchLeftFar", "catchFwdHigh", "catchRightFar" }) {
			// The three dives share the same two curves and their timings.
			keeper.anim.AddCurve(dive, "SaveIKActive", 0.3f, 0.5f);
			keeper.anim.AddCurve(dive, "SaveComplete", 1.0f, 0.1f);
		}
		keeper.anim.AddCurve("ThrowingBall", "BallThrown", 0.5f, 0.1f);
		// The hands are empty markers 1.2 up and 0.5 to each side, at the same offsets that Marker
		// sets in world space while the prefab root is at the origin.
		keeper.myLeftHand = Marker("LeftHand", root.transform, new Vector3(-0.5f, 1.2f, 0.3f));
		keeper.myRightHand = Marker("RightHand", root.transform, new Vector3(0.5f, 1.2f, 0.3f));
		KeeperWaypointPathRendererControl path = root.AddComponent<KeeperWaypointPathRendererControl>();
		path.keeperControl = keeper;
		// The throw-in line is tagged so that a tag lookup finds it.
		Make<LineRenderer>("ThrowInLine", root.transform).tag = "throwInLineRenderer";
		keeper.waypointRenderer = path;
		Make<MeshRenderer>("Body", root.transform).tag = "soccerPlayerBody";
		return root;
	}

	static GameObject Ball(Transform prefabs) {
		BallControl ball = Make<BallControl>("SoccerBall", prefabs);
		// A trigger contact needs a Rigidbody on one side; a kinematic one moves only when code
		// sets its position, not under physics.
		ball.gameObject.AddComponent<Rigidbody>().isKinematic = true;
		SphereCollider trigger = ball.gameObject.AddComponent<SphereCollider>();
		trigger.isTrigger = true;
		// A radius of 0.25 gives a ball 0.5 across.
		trigger.radius = 0.25f;
		ball.myCollider = trigger;
		return ball.gameObject;
	}

	static TokenControl Token(string name, Transform prefabs) {
		TokenControl token = Make<TokenControl>(name, prefabs);
		// The token's renderer is added and kept in a field, so the token code can reach it
		// directly.
		token.meshRenderer = token.gameObject.AddComponent<MeshRenderer>();
		return token;
	}

	// One pitch cell: the block and its selectable plane (a collider around y 0.5, hidden until highlighted).
	static GameObject GridCell(Transform prefabs) {
		// The plane is a child of the block, so it moves with the block.
		GridBlock block = Make<GridBlock>("GridCell", prefabs);
		GridBlockSelectablePlane plane = Make<GridBlockSelectablePlane>("SelectablePlane", block);
		plane.tag = "selectablePlane";
		plane.gridBlock = block;
		plane.mesh = plane.gameObject.AddComponent<MeshRenderer>();
		BoxCollider area = plane.gameObject.AddComponent<BoxCollider>();
		// Relative to the plane, the box spans y 0.2 to 0.4 over a 3 by 3 area.
		area.center = new Vector3(0, 0.3f, 0);
		area.size = new Vector3(3, 0.2f, 3);
		// The plane starts inactive, so its collider takes no clicks until the plane is activated.
		plane.gameObject.SetActive(false);
		block.selectablePlane = plane;
		return block.gameObject;
	}
}
