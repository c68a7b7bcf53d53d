/*
 * Drives the in-match HUD: team names and scores, turn counter, boost buttons, the pause mini-menu
 * with its quit and audio panels, fading result icons, opponent-boost popups, help tips, the
 * turn-timer flash and a scrolling commentary ticker. configureMenuForGame must run first, because
 * it stores the ClientGameProcessor that nearly every other method reads and builds the localized
 * tip list. Update then fades and hides the icon, the opponent-boost popup and the tips each
 * frame, flashes the timer and scrolls the ticker. The button handlers pause or resume the turn
 * timer, send JSON messages through the processor's network manager and return to the pre-game
 * menu through returnToMainMenu.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class InGameMenu : MonoBehaviour {
	public const int TIME_FOR_MESSAGE_DISPLAY = 4;
	/// <summary>
	/// Each TIP_ value is an index into tipText, so it must match the position where
	/// configureMenuForGame adds that tip's text.
	/// </summary>
	private readonly int TIP_MOVE = 0;
	private readonly int TIP_PASS = 1;
	private readonly int TIP_TIMER = 2;
	private readonly int TIP_SPEED_TIMER = 3;
	private readonly int TIP_STEAL = 4;
	private readonly int TIP_CAM_PAN = 5;
	private readonly int TIP_CAM_ZOOM = 6;
	private readonly int TIP_BOOSTS_TOTAL = 7;
	private readonly int TIP_BOOSTS_TIME = 8;
	private readonly int TIP_BOOSTS_SPEED = 9;
	private readonly int TIP_BOOSTS_POWER = 10;
	private readonly int TIP_SHOOT = 11;
	private readonly int TIP_SHOOT_DISTANCE = 12;
	private readonly int TIP_BOOSTS_INFO = 13;
	private readonly int TIP_SHOOT_DISTANCE_WARN = 14;
	private readonly int TIP_BOOSTS_LEARN_MORE = 15;
	private readonly int TIP_PLAYER_ATTACKERS = 16;
	private readonly int TIP_PLAYER_DEFENDERS = 17;
	private readonly int TIP_PLAYER_CENTERS = 18;
	private readonly int TIP_BOOSTS_MARKING = 19;
	private readonly int TIP_BOOSTS_COMBO = 20;
	private readonly int TIP_RESUME_LATER = 21;
	private readonly int TIP_CUSTOM_GOOD_LUCK = 22;
	private readonly int TIP_DIR_ARROW = 23;
	private readonly int TIP_REPLAY_LEADERBOARD = 24;

	/// <summary>
	/// Icon styles are indexes into iconMap. ICON_NONE shows only the text and leaves the image
	/// fully transparent.
	/// </summary>
	public const int ICON_NONE = -1;
	public const int ICON_TYPE_WHISTLE = 0;
	public const int ICON_TYPE_TIMER = 1;
	public const int ICON_TYPE_SAVED = 2;
	public const int ICON_TYPE_GOAL = 3;
	public const int ICON_TYPE_MISS = 4;
	public const int ICON_TYPE_RECAP = 5;
	public const int ICON_TYPE_REWATCH = 6;

	/// <summary>
	/// Indexed by the ICON_TYPE_ values, so it needs an entry at every style passed to displayIcon.
	/// </summary>
	public List<Sprite> iconMap;

	public ClientGameProcessor processor;

	public Text homeTeamName;
	public Text awayTeamName;

	public Text homeTeamScore;
	public Text awayTeamScore;

	public Text turnCounter;

	public Button quitButton;

	/// <summary>
	/// The combo button is kept disabled at game start and re-enabled only through
	/// enableComboButton.
	/// </summary>
	public BoostButtonGroup comboBoostBtn;
	public BoostButtonGroup accuracyBoostBtn;

	public GameObject quitConfirmPanel;
	public Button quitConfirmConfirmBtn;
	public Button quitConfirmCancelBtn;
	public Text quitConfirmText;

	public GameObject miniMenuPanel;
	public Button minuMenuResumeGameLaterBtn;
	public Button minuMenuBackToGameBtn;
	public Button minuMenuForfeitBtn;
	public Button minuMenuReportBug;
	public Button minuMenuReportPlayer;

	public GameObject boostsPanel;
	public Button menuButtonActualButton;
	public Button backButton;
	public Button endTutorialBtn;
	/// <summary>
	/// Every boost button on the panel. configureMenuForGame rewires each button's click listener,
	/// and ResetActiveBoostButtons clears their active state.
	/// </summary>
	public List<BoostButtonGroup> allBoostButtons;

	public Text boostsRemainingLabel;


	public Image iconImage;
	public Text iconText;
	public Text opponentUsedBoostsText;
	/// <summary>
	/// Indexed by the numeric boost type read from each used-boost JSON entry, so the list order
	/// must follow those type numbers.
	/// </summary>
	public List<Image> opponentUsedBoostsImages;

	public GameObject iconPopup;

	public GameObject helpTips;
	public Text helpTipsLeftText;
	public Text helpTipsRightText;
	public Text helpTipsBoostsText;
	public Image helpTipsBoostsImage;

	public Text gameWillBeResumedText;
	public GameObject gameWillBeResumedPanel;

	public Text gameWasQuitText;
	public GameObject gameWasQuitPanel;

	/// <summary>
	/// Each flag records whether its tip has been shown in the current game. updateTipsForTurn
	/// reads them to pick at most one new tip step per turn.
	/// </summary>
	bool shownTipPassBall = false;
	bool shownTipStealBall = false;
	bool shownTipCamera = false;
	bool shownTipBoostsTotal = false;
	bool shownTipBoostsSpeed = false;
	bool shownTipBoostsTime = false;
	bool shownTipBoostsPower = false;
	bool shownTipShoot = false;
	bool shownTipShootDistance = false;
	bool shownTipSpeedTimer = false;

	bool shownTipDirArrow = false;

	bool shownTipSpeedCombo = false;
	bool shownTipSpeedMarking = false;

	bool shownTipPlayerTypeAtt = false;
	bool shownTipPlayerTypeCen = false;
	bool shownTipPlayerTypeDef = false;

	bool shownTipBoostsLearnMore = false;
	bool shownTipResume = false;
	bool shownTipCustomize = false;
	bool shownTipsReplayLeaderboard = false;

	/// <summary>
	/// Localized tip strings in TIP_ index order, filled by configureMenuForGame.
	/// </summary>
	List<string> tipText;

	public Sprite boostTipSpeedIcon;
	public Sprite boostTipTimeIcon;
	public Sprite boostTipPowerIcon;
	public Sprite boostTipMarkingIcon;
	public Sprite boostTipComboIcon;

	public GameObject directionArrowPanel;
	public GameObject directionArrowToHome;
	public GameObject directionArrowToAway;
	public Text directionToggleBtnText;
	public GameObject directionToggleBtn;

	/// <summary>
	/// The result icon starts at 0.85 alpha and loses 0.3 alpha per second, so an icon that is
	/// allowed to fade disappears after roughly 2.8 seconds.
	/// </summary>
	private float iconStartingAlpha = .85f;
	private float iconAlpha = .85f;
	private float fadeMultiplier = .3f;

	/// <summary>
	/// The opponent-boost popup loses 0.1 alpha per second. From its 0.85 start it is hidden after
	/// about 8.5 seconds.
	/// </summary>
	private float boostsUsedAlpha = .8f;
	private float boostsUsedfadeMultiplier = .1f;

	/// <summary>
	/// Tips fade slowly at 1/15 alpha per second from 0.9 down to 0.6, which takes 4.5 seconds,
	/// then fast at 0.4 per second from 0.6 down to zero, which takes 1.5 seconds, for about 6
	/// seconds in all.
	/// </summary>
	private float tipsSpeedupAlpha = .6f;
	private float tipsAlphaMultiplier = 1f / 15f;
	private float tipsAlphaMultiplierSpeedUp = .4f;
	private float tipsAlpha = .9f;

	/// <summary>
	/// When true, the icon text holds its alpha until clearCurrentIcon allows the fade to resume.
	/// </summary>
	bool dontFade = false;
	public Text speedUpTimerTextTip;
	public bool flashSpeedUpTimer;
	public Color flashSpeedUpTimerColor;
	public Image turnTimerFillImage;
	public Color timerFillColorGreen;

	//tickertape
	public RectTransform tickerTapeRectTransform;
	public Text tickerTapeText;
	/// <summary>
	/// Ticker scroll speed in local units per second, set by showTickerText from the text width.
	/// </summary>
	public float tickerInc = 0f;
	public bool tickerTapeShowing = false;
	public bool tickerTapeClear = true;


	public Button namesToggleButton;
	public Text penaltyTextMain;

	public GameObject miniMenuSoundPanel;
	public Button minuMenuAudioBtn;
	public Text miniMenuSoundPanelMusicTitle;
	public Text miniMenuSoundPanelFXTitle;
	public Slider miniMenuSoundPanelMusicVolSlider;
	public Slider miniMenuSoundPanelFxVolSlider;
	public Button miniMenuSoundPanelBackButton;


	/// <summary>
	/// Remembered so that Update knows, when the icon disappears, whether it was a goal, miss or
	/// save during a penalty shootout.
	/// </summary>
	int currentIconStyle = ICON_NONE;
	/// <summary>
	/// The timer fill color toggles once per interval while flashing, about three times a second.
	/// </summary>
	float secondsPerFlash = .33f;
	public float flashStarted = 0f;


	/// <summary>
	/// Resets the fade to its starting alpha and shows the icon object. The Update loop then fades
	/// it out and hides it.
	/// </summary>
	public void displayIcon(int iconStyle, string text) {
		dontFade = false;
		iconText.text = text;
		iconAlpha = iconStartingAlpha;
		currentIconStyle = iconStyle;
		// For a real style the image takes the sprite and starting alpha. ICON_NONE makes the
		// image transparent and stops the fade, so the text stays until clearCurrentIcon is
		// called.
		if (iconStyle != ICON_NONE) {
			iconImage.sprite = iconMap[iconStyle];
			iconImage.color = new Color(iconImage.color.r, iconImage.color.g, iconImage.color.b, iconAlpha);
		} else {
			dontFade = true;
			iconImage.color = new Color(iconImage.color.r, iconImage.color.g, iconImage.color.b, 0f);
		}
		iconImage.gameObject.SetActive(true);
	}

	/// <summary>
	/// Each entry's boost type selects the image to show. The shared caption appears only if at
	/// least one entry has a type other than -1. An empty list changes nothing, including the fade
	/// alpha.
	/// </summary>
	public void displayOpponentsBoostUsed(List<JSONObject> used, string text) {
		if (used.Count > 0) {
			boostsUsedAlpha = iconStartingAlpha;
			foreach (JSONObject usedBoost in used) {
				int boostType = (int)usedBoost.GetField("bt").f;
				// A type of -1 is skipped and lights no image.
				if (boostType != -1) {
					opponentUsedBoostsText.text = text;
					opponentUsedBoostsText.gameObject.SetActive(true);
					opponentUsedBoostsImages[boostType].gameObject.SetActive(true);
				}
			}
		}
	}



	/// <summary>
	/// Setting the alpha just above zero and allowing the fade means the next frame or two drop it
	/// below zero. Update then hides the icon and runs its penalty follow-up.
	/// </summary>
	public void clearCurrentIcon() {
		iconAlpha = 0.01f;
		dontFade = false;
	}


	/// <summary>
	/// Prepares the HUD for a new or resumed game. It must be called before the other handlers,
	/// because they read the processor stored here.
	/// </summary>
	public void configureMenuForGame(ClientGameProcessor processor) {
		this.processor = processor;

		// Team names and colors

		Color homeColor = processor.getColorObjectFor(processor.homeTeamPriColor);
		Color awayColor = processor.getColorObjectFor(processor.awayTeamPriColor);

		homeTeamName.color = homeColor;
		homeTeamScore.color = homeColor;

		awayTeamName.color = awayColor;
		awayTeamScore.color = awayColor;

		//Text
		homeTeamScore.text = "0";
		awayTeamScore.text = "0";

		resetArrowsButtonAndPanel();

		// The order of these additions defines the TIP_ indexes. Inserting or reordering a key
		// shifts every later tip to the wrong text.
		tipText = new List<string>();
		tipText.Add(processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_HELP_TIP_MOVE", false));
		tipText.Add(processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_HELP_TIP_PASS", false));
		tipText.Add(processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_HELP_TIP_TIMER", false));
		tipText.Add(processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_HELP_TIP_SPEED_TIMER", false));
		tipText.Add(processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_HELP_TIP_STEAL", false));
		tipText.Add(processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_HELP_TIP_CAM_PAN", false));
		tipText.Add(processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_HELP_TIP_CAM_ZOOM", false));

		string boostsTotal = processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_HELP_TIP_BOOSTS_TOTAL", false);
		// The placeholder token is replaced with the per-game boost limit, so the tip shows the
		// actual number.
		boostsTotal = boostsTotal.Replace("TKS_MAX_BOOSTS", "" + EvvarexClient.MAX_BOOSTS_PER_GAME);
		tipText.Add(boostsTotal);

		tipText.Add(processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_HELP_TIP_BOOSTS_TIME", false));
		tipText.Add(processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_HELP_TIP_BOOSTS_SPEED", false));
		tipText.Add(processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_HELP_TIP_BOOSTS_POWER", false));
		tipText.Add(processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_HELP_TIP_SHOOT", false));
		tipText.Add(processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_HELP_TIP_SHOOT_DISTANCE", false));
		tipText.Add(processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_HELP_TIP_BOOSTS_INFO", false));
		tipText.Add(processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_HELP_TIP_SHOOT_DISTANCE_WARN", false));
		tipText.Add(processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_HELP_TIP_BOOSTS_LEARN_MORE", false));

		tipText.Add(processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_HELP_TIP_PLAYER_ATTACKERS", false));
		tipText.Add(processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_HELP_TIP_PLAYER_DEFENDERS", false));
		tipText.Add(processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_HELP_TIP_PLAYER_CENTERS", false));
		tipText.Add(processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_HELP_TIP_BOOSTS_MARKING", false));
		tipText.Add(processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_HELP_TIP_BOOSTS_COMBO", false));
		tipText.Add(processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_HELP_TIP_RESUME_LATER", false));
		tipText.Add(processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_HELP_TIP_CUSTOM_GOOD_LUCK", false));
		tipText.Add(processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_HELP_TIP_DIR_ARROW", false));
		tipText.Add(processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_HELP_TIP_REPLAY_LEADERBOARD", false));
		
		// Sets names, scores and the turn counter from the processor. This overwrites the zero
		// scores above with any resumed score.
		updateText();

		// Outside replays and rewatches, the turn counter is replaced with a waiting message until
		// the first turn begins.
		if (processor.replayMode == false && processor.rewatchingToTurn == null) {
			if (processor.soloGame) {
				turnCounter.text = processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_WAITING_ON_SERVER", false);
			} else {
				turnCounter.text = processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_WAITING_FOR_OPPONENT", false);
			}
		}


		// Turns off any timer flash left over from a previous game and restores the green fill.
		stopFlashingTurnTimer();

		//Boost Buttons
		bool allBoostsUsed = false;
		// This flag is true when the resumed game has already used every boost, and in that case
		// every button is disabled below.
		if (processor.resumingGameUsedBoostCount == EvvarexClient.MAX_BOOSTS_PER_GAME) {
			allBoostsUsed = true;
		}
		// The boost manager is told how many boosts the resumed game has already used, so its
		// remaining count continues from there.
		processor.boostManager.resetBoostManagerForNewGame(processor.resumingGameUsedBoostCount);

		//deal with covering extra boosts with X when they have alreayd used their limit... basically if they're resuming a match at max boosts. 
		//the ui and everything needs to be maintained so that it doesn't disable them
		foreach (BoostButtonGroup thisBoostButton in allBoostButtons) {
			// Each listener captures its own button through this local, so a click acts on the
			// button that was pressed.
			BoostButtonGroup tempThisBoostButton = thisBoostButton;

			thisBoostButton.setStateActive(false);
			if (allBoostsUsed == true) {
				thisBoostButton.disableButton();
			}
			// Clearing old listeners first keeps listeners from piling up when the menu is
			// configured again for a later game.
			thisBoostButton.button.onClick.RemoveAllListeners();
			thisBoostButton.button.onClick.AddListener(delegate {
				// Clicks do nothing unless the human turn is in progress.
				if (processor.humanTurnInProgress == true) {
					// A second click on an already active combo button cancels it: the combo move
					// and its waypoint line are reset and the button is disabled again.
					if (tempThisBoostButton.boostType == EvvarexClient.BOOST_TYPE_COMBOSHOT && tempThisBoostButton.stateActive == true) {
						//if we are hitting the combo button and it is already on, turn it off
						tempThisBoostButton.setStateActive(false);
						processor.clientMoveCollector.resetActiveComboMove();
						processor.clientMoveCollector.resetActiveComboMoveWaypointLine();
						tempThisBoostButton.disableButton();
					} else if (tempThisBoostButton.stateActive == false) {
						tempThisBoostButton.setStateActive(true);

						processor.boostManager.handleBoostButtonClick(tempThisBoostButton.boostType);
						if (tempThisBoostButton.boostType == EvvarexClient.BOOST_TYPE_COMBOSHOT) {
							processor.clientMoveCollector.activeComboMoveGrid.SetAsForbidden(true);
							processor.clientMoveCollector.HandleComboButtonShootDirSelection();
						}
						// After this boost, if the game's boost limit is reached, every boost
						// button is disabled at once.
						if (processor.boostManager.canUseBoostsInThisGame() == false) {
							foreach (BoostButtonGroup bb in allBoostButtons) {
								bb.disableButton();
							}
						}
					}
				}
			});
			// Accuracy starts disabled when the ball is held by a player who is not one of mine.
			// With no possessor, it keeps its current state.
			if (thisBoostButton.boostType == EvvarexClient.BOOST_TYPE_ACCURACY) {
				if (processor.soccerBallControl.possessingPlayer != null && (processor.myPlayerIds.Contains(processor.soccerBallControl.possessingPlayer.id)) == false) {
					thisBoostButton.disableButton();
				}
			}
			if (thisBoostButton.boostType == EvvarexClient.BOOST_TYPE_COMBOSHOT) {
				thisBoostButton.disableButton();
			}
		}
		// Replays hide the boost panel, the arrow toggle and the menu button, and show the back
		// button. Tutorial mode then overrides these settings below.
		boostsPanel.SetActive(processor.replayMode == false);

		namesToggleButton.gameObject.SetActive(true);

		directionToggleBtn.SetActive(processor.replayMode == false);

		menuButtonActualButton.gameObject.SetActive((processor.replayMode == false));
		backButton.gameObject.SetActive(processor.replayMode == true);
		endTutorialBtn.gameObject.SetActive(false);
		if (processor.tutorialMode) {
			namesToggleButton.gameObject.SetActive(false);
			menuButtonActualButton.gameObject.SetActive(false);
			backButton.gameObject.SetActive(false);
			directionToggleBtn.SetActive(false);
			endTutorialBtn.gameObject.SetActive(true);

		}

		//reset help tips to only show when they are in actual games
		shownTipPassBall = processor.replayMode;
		shownTipStealBall = processor.replayMode;
		shownTipCamera = processor.replayMode;
		shownTipBoostsTotal = processor.replayMode;
		shownTipBoostsSpeed = processor.replayMode;
		shownTipBoostsTime = processor.replayMode;
		shownTipBoostsPower = processor.replayMode;
		shownTipShoot = processor.replayMode;
		shownTipShootDistance = processor.replayMode;
		shownTipSpeedTimer = processor.replayMode;

		shownTipPlayerTypeAtt = processor.replayMode;
		shownTipPlayerTypeCen = processor.replayMode;
		shownTipPlayerTypeDef = processor.replayMode;
		shownTipBoostsLearnMore = processor.replayMode;

		shownTipSpeedCombo = processor.replayMode;
		shownTipSpeedMarking = processor.replayMode;

		shownTipResume = processor.replayMode;
		shownTipCustomize = processor.replayMode;

		shownTipDirArrow = processor.replayMode;

		shownTipsReplayLeaderboard = processor.replayMode;
		// The menu object is activated before the text setup that follows.
		this.gameObject.SetActive(true);

		//Forfeit Confirm Panel

		processor.networkManager.evvarexClient.textTranslator.SetTextForButton(menuButtonActualButton, "TK_BTN_MENU");
		processor.networkManager.evvarexClient.textTranslator.SetTextForButton(backButton, "TK_BTN_BACK");
		processor.networkManager.evvarexClient.textTranslator.SetTextForButton(namesToggleButton, "TK_BTN_HIDE_NAMES");
		speedUpTimerTextTip.text = processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_SPEED_UP_TIMER_TIP_TEXT", false);
		speedUpTimerTextTip.gameObject.SetActive(false);
		if (processor.tutorialMode) {
			processor.networkManager.evvarexClient.textTranslator.SetTextForButton(endTutorialBtn, "TK_BTN_QUIT");
		}
		if (processor.tutorialMode) {
			boostsPanel.SetActive(false);
		}

		// Each panel is switched on while its labels are set and switched off again, so it starts
		// hidden with its text already filled in.
		quitConfirmPanel.SetActive(true);
		processor.networkManager.evvarexClient.textTranslator.SetTextForButton(quitConfirmConfirmBtn, "TK_BTN_FORFEIT");
		processor.networkManager.evvarexClient.textTranslator.SetTextForButton(quitConfirmCancelBtn, "TK_BTN_CANCEL");
		quitConfirmText.text = processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_FORFEIT_CONFIRM", false);
		quitConfirmPanel.SetActive(false);

		// The mini-menu labels are set the same way and the panel ends hidden until
		// handleMenuButton opens it.
		miniMenuPanel.SetActive(true);
		processor.networkManager.evvarexClient.textTranslator.SetTextForButton(minuMenuAudioBtn, "TK_BTN_AUDIO", true);
		processor.networkManager.evvarexClient.textTranslator.SetTextForButton(minuMenuResumeGameLaterBtn, "TK_BTN_RESUME_LATER", true);
		processor.networkManager.evvarexClient.textTranslator.SetTextForButton(minuMenuBackToGameBtn, "TK_BTN_BACK_TO_GAME", true);
		processor.networkManager.evvarexClient.textTranslator.SetTextForButton(minuMenuForfeitBtn, "TK_BTN_FORFEIT", true);
		processor.networkManager.evvarexClient.textTranslator.SetTextForButton(minuMenuReportBug, "TK_BTN_REPORT_BUG", true);
		processor.networkManager.evvarexClient.textTranslator.SetTextForButton(minuMenuReportPlayer, "TK_BTN_REPORT_PLAYER", true);

		miniMenuPanel.SetActive(false);
	}

	/// <summary>
	/// Clears the active state of every boost button and returns the combo button to disabled. It
	/// also turns off the boost manager's marking and delayed-player selection modes.
	/// </summary>
	public void ResetActiveBoostButtons() {
		foreach (BoostButtonGroup thisBoostButton in allBoostButtons) {
			thisBoostButton.setStateActive(false);
			if (thisBoostButton.boostType == EvvarexClient.BOOST_TYPE_COMBOSHOT) {
				thisBoostButton.disableButton();
			}
			processor.boostManager.markingModeActive = false;
			processor.boostManager.selectingDelayedPlayer = false;
		}
	}

	/// <summary>
	/// Refreshes names, scores and the turn counter from the processor. The counter is one-based,
	/// so turnNumber 0 with totalTurns 20 shows "1 / 20".
	/// </summary>
	public void updateText() {
		// Team names and colors

		homeTeamName.text = processor.homeTeamName;
		awayTeamName.text = processor.awayTeamName;

		//Text
		homeTeamScore.text = "" + processor.homeTeamScore;
		awayTeamScore.text = "" + processor.awayTeamScore;

		turnCounter.text = (processor.turnNumber + 1) + " / " + processor.totalTurns;
	}


	//MESSAGE POPUPS
	public void displaygameWillBeResumedMessage(string message) {
		gameWillBeResumedText.text = message;
		gameWillBeResumedPanel.SetActive(true);
	}

	public void displayWasQuitMessage(string message) {
		gameWasQuitText.text = message;
		gameWasQuitPanel.SetActive(true);
	}

	/// <summary>
	/// Hides the notice, stops the game and goes straight back to the main menu.
	/// </summary>
	public void confirmGameWillBeResumedByOpponent() {
		gameWillBeResumedPanel.SetActive(false);
		processor.stopGame();
		processor.inGameMenu.returnToMainMenu(false, false, true);
	}
	public void confirmWasQuit() {
		// If any step throws, for example while building the post-game screen, the catch falls
		// back to menu state 1.
		try {
			gameWasQuitPanel.SetActive(false);
			processor.stopGame();
			processor.preGameMenu.updatePostGameScreen(processor.networkManager.recentQuitMessage);
		} catch (System.Exception) {
			processor.preGameMenu.shiftToMenuForState(1);
		}
	}
	/// <summary>
	/// Opens the pause mini-menu and hides the bottom buttons until a back or cancel handler
	/// restores them.
	/// </summary>
	public void handleMenuButton() {
		bool showResumeLaterBtn = true;
		//hide the ability to resume the game if they 
		showResumeLaterBtn = !processor.networkManager.evvarexClient.AmIAtLimitOfResumableGames();
		// Resuming later also requires turnNumber above 1, so on turn 0 or 1 the button stays
		// non-interactable even below the limit.
		showResumeLaterBtn = (showResumeLaterBtn && processor.turnNumber > 1);

		minuMenuResumeGameLaterBtn.interactable = showResumeLaterBtn;

		miniMenuPanel.SetActive(true);
		// Reporting a player is disabled in solo games.
		if (processor.soloGame) {
			minuMenuReportPlayer.interactable = false;
		} else {
			minuMenuReportPlayer.interactable = true;
		}

		backButton.gameObject.SetActive(false);
		menuButtonActualButton.gameObject.SetActive(false);
		namesToggleButton.gameObject.SetActive(false);
		directionToggleBtn.gameObject.SetActive(false);
		// The panel was just activated, so in solo games this pauses the turn timer. The mini-menu
		// back, quit cancel and audio back handlers resume it.
		if (processor.soloGame) {
			if (miniMenuPanel.activeSelf) {
				processor.turnTimerControl.pause();
			} else {
				processor.turnTimerControl.resume();
			}
		}
	}

	/// <summary>
	/// Leaves a replay. It resets the camera mode, stops the game and returns to the screen stored
	/// in replayReturnToScreenState.
	/// </summary>
	public void handleBackButton() {
		processor.masterCameraControls.setCamMode(0);
		processor.stopGame();
		processor.preGameMenu.handleWatchMainButton();
		// An unset value of -1 defaults to menu state 1.
		if (processor.networkManager.evvarexClient.replayReturnToScreenState == -1)
			processor.networkManager.evvarexClient.replayReturnToScreenState = 1;
		processor.preGameMenu.shiftToMenuForState(processor.networkManager.evvarexClient.replayReturnToScreenState);

	}
	public void handleCamButton() {

	}

	/// <summary>
	/// Restores the bottom buttons that handleMenuButton hid. The back button is not included.
	/// </summary>
	public void showBottomButtons() {

		menuButtonActualButton.gameObject.SetActive(true);
		namesToggleButton.gameObject.SetActive(true);
		directionToggleBtn.gameObject.SetActive(true);
	}


	/// <summary>
	/// Closes the mini-menu, restores the bottom buttons and resumes the timer paused when the menu
	/// opened.
	/// </summary>
	public void handleMiniMenuBackButton() {
		showBottomButtons();
		miniMenuPanel.SetActive(false);
		processor.turnTimerControl.resume();
	}

	/// <summary>
	/// Swaps the mini-menu for the sound panel and fills its labels. The sliders are set from the
	/// current music and effects source volumes.
	/// </summary>
	public void handleMiniMenuAudioButton() {
		miniMenuPanel.SetActive(false);

		miniMenuSoundPanel.SetActive(true);
		miniMenuSoundPanelMusicTitle.text = processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_TITLE_MUSIC_VOLUME", false);
		miniMenuSoundPanelFXTitle.text = processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_TITLE_SOUNDFX_VOLUME", false);
		processor.networkManager.evvarexClient.textTranslator.SetTextForButton(miniMenuSoundPanelBackButton, "TK_BTN_BACK", false);
		// Setting the slider values may raise their change callbacks, which write the same volumes
		// back through handleMusicVolAdjust and handleFXVolAdjust.
		miniMenuSoundPanelMusicVolSlider.value = processor.networkManager.evvarexClient.musicManager.musicSource.volume;
		miniMenuSoundPanelFxVolSlider.value = processor.networkManager.evvarexClient.musicManager.sfxSource.volume;
	}

	/// <summary>
	/// Sends the server a JSON message carrying the game id and current turn number, then returns
	/// to the main menu.
	/// </summary>
	public void handleMiniMenuResumeLaterButton() {
		JSONObject rlMessage = new JSONObject();
		rlMessage.AddField("ty", "CRLA");

		rlMessage.AddField("gi", processor.gameId);
		rlMessage.AddField("turnId", processor.turnNumber);

		processor.networkManager.SendMessageToServer(rlMessage);

		returnToMainMenu(true, true, true);
	}



	/// <summary>
	/// Replaces the mini-menu with the forfeit confirmation and hides the ticker text while it is
	/// shown.
	/// </summary>
	public void handleQuitButton() {
		miniMenuPanel.SetActive(false);
		tickerTapeText.gameObject.SetActive(false);
		quitConfirmPanel.SetActive(true);
	}

	/// <summary>
	/// Undoes handleQuitButton: it resumes the timer, shows the ticker text again, hides the
	/// confirmation and restores the bottom buttons.
	/// </summary>
	public void handleQuitCancelButton() {
		processor.turnTimerControl.resume();
		tickerTapeText.gameObject.SetActive(true);
		quitConfirmPanel.SetActive(false);
		showBottomButtons();
	}

	/// <summary>
	/// Closes the sound panel and sends the final music and effects volumes to the server in one
	/// message, then resumes the timer.
	/// </summary>
	public void handleAudioPanelBackBtn() {
		showBottomButtons();
		miniMenuSoundPanel.SetActive(false);
		JSONObject mvMessage = new JSONObject();
		mvMessage.AddField("ty", "CSA");

		mvMessage.AddField("mvl", processor.networkManager.evvarexClient.musicManager.musicSource.volume);
		mvMessage.AddField("svl", processor.networkManager.evvarexClient.musicManager.sfxSource.volume);

		processor.networkManager.SendMessageToServer(mvMessage);
		processor.turnTimerControl.resume();
	}

	/// <summary>
	/// Forfeits: it hides the confirmation, sends the server a JSON message with the game id, then
	/// leaves to the main menu.
	/// </summary>
	public void handleQuitConfirmButton() {
		quitConfirmPanel.SetActive(false);
		tickerTapeText.gameObject.SetActive(true);

		JSONObject quitMessage = new JSONObject();
		quitMessage.AddField("ty", "CQ");
		quitMessage.AddField("gi", processor.gameId);
		processor.networkManager.SendMessageToServer(quitMessage);

		returnToMainMenu(true, false, false);
	}

	/// <summary>
	/// Hides this HUD, shows the pre-game menu, stops and resets the game, switches to menu state 1
	/// and allows challenges again.
	/// </summary>
	public void returnToMainMenu(bool playerIsBigFatQuitterPhoney, bool resumingLater, bool straightToMainMenu) {
		try {
			this.gameObject.SetActive(false); //this screen
			processor.preGameMenu.gameObject.SetActive(true);

			processor.stopGame();
			processor.resetGameTypeParams();

			processor.preGameMenu.shiftToMenuForState(1);
			processor.networkManager.evvarexClient.canRecieveChallenges = true;
		} catch (Exception e) {
			// Any exception is only logged with its stack trace. Steps after the one that threw
			// are skipped, so the screen can end up partly switched.
			processor.networkManager.evvarexClient.ttsLog(e.StackTrace);
		}
	}

	/// <summary>
	/// Holding the done button speeds the turn timer up to its maximum and plays the timer click.
	/// handleDoneButtonUp undoes both, so the two must stay paired.
	/// </summary>
	public void handleDoneButtonDown() {
		processor.turnTimerControl.increaseSpeedToMax();
		processor.networkManager.evvarexClient.musicManager.playFX(MusicManager.SFX_TIMER_CLICK);
	}


	/// <summary>
	/// Called when the human turn ends. It hides the speed-up tip and shows a waiting message,
	/// worded for the AI in solo games and for the opponent otherwise.
	/// </summary>
	public void updateTurnTimerTextForEndHumanTurn() {
		speedUpTimerTextTip.gameObject.SetActive(false);
		if (processor.soloGame) {
			turnCounter.text = "Evil Machines " + processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_WAITING_FOR_AI_TO_BE_DONE", false);
		} else {
			turnCounter.text = processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_WAITING_FOR_OPPONENT_TO_BE_DONE", false);
		}
	}

	/// <summary>
	/// Stops the timer click sound, then returns the timer to normal speed, undoing
	/// handleDoneButtonDown.
	/// </summary>
	public void handleDoneButtonUp() {
		processor.networkManager.evvarexClient.musicManager.stopFxOfType(MusicManager.SFX_TIMER_CLICK);
		processor.turnTimerControl.decreaseSpeedToNormal();
	}

	public void handleCameraButton() {

	}

	/// <summary>
	/// The label is chosen from the state before the toggle: if names are hidden now, they are
	/// about to be shown, so the button switches to "hide".
	/// </summary>
	public void handleToggleShowNamesButton() {
		if (processor.playerNamesShown == false) {
			processor.networkManager.evvarexClient.textTranslator.SetTextForButton(namesToggleButton, "TK_BTN_HIDE_NAMES");
		} else {
			processor.networkManager.evvarexClient.textTranslator.SetTextForButton(namesToggleButton, "TK_BTN_SHOW_NAMES");
		}
		processor.togglePlayerNamesShown(false);
	}

	/// <summary>
	/// Hides both direction arrows and resets the toggle label to "show".
	/// </summary>
	public void resetArrowsButtonAndPanel() {
		directionToggleBtnText.text = processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_BTN_SHOW_ARROW", false);
		directionArrowToAway.SetActive(false);
		directionArrowToHome.SetActive(false);
	}

	/// <summary>
	/// If either arrow is visible, both are hidden. Otherwise only the arrow toward the opposing
	/// side is shown.
	/// </summary>
	public void handleToggleShowArrows() {
		if (directionArrowToAway.activeSelf || directionArrowToHome.activeSelf) {
			//hide
			directionToggleBtnText.text = processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_BTN_SHOW_ARROW", false);
			directionArrowToAway.SetActive(false);
			directionArrowToHome.SetActive(false);
		} else {
			//show
			directionToggleBtnText.text = processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_BTN_HIDE_ARROW", false);
			// A player on the home side gets the arrow toward the away side, and the other way
			// round.
			if ((processor.isOnHomeSide)) {
				directionArrowToAway.SetActive(true);
			} else {
				directionArrowToHome.SetActive(true);
			}
		}
	}

	public void handleToggleShowTips() {
	}

	/// <summary>
	/// The availability sound plays only when the button goes from non-interactable to enabled, so
	/// repeated calls do not replay it.
	/// </summary>
	public void enableComboButton() {
		if (comboBoostBtn.button.interactable == false) {
			processor.networkManager.evvarexClient.musicManager.playFX(MusicManager.SFX_BOOST_AVAILABLE);
		}
		comboBoostBtn.enableButton();
	}

	/// <summary>
	/// An active combo stays enabled so the player can still click it to cancel.
	/// </summary>
	public void disableComboButton() {
		if (comboBoostBtn.stateActive == false) {
			comboBoostBtn.disableButton();
		}
	}

	/// <summary>
	/// Accuracy is enabled only when the caller reports holding the ball and the boost manager
	/// still allows boosts.
	/// </summary>
	public void showAccuracyBoost(bool haveBall) {
		if (haveBall && processor.boostManager.canUseBoostsInThisGame()) {
			accuracyBoostBtn.enableButton();
		} else {
			accuracyBoostBtn.disableButton();
		}
	}

	/// <summary>
	/// Runs once per frame. It fades and hides the result icon, the opponent-boost popup and the
	/// help tips, toggles the timer flash and scrolls the ticker.
	/// </summary>
	void Update() {
		if (iconImage.gameObject.activeSelf && iconAlpha > 0f) {
			// The image alpha is only refreshed while above zero, so an ICON_NONE image stays
			// invisible while its text fades.
			if (iconImage.color.a > 0f) {
				iconImage.color = new Color(iconImage.color.r, iconImage.color.g, iconImage.color.b, iconAlpha);
			}
			iconText.color = new Color(iconText.color.r, iconText.color.g, iconText.color.b, iconAlpha);

			// The alpha drop scales with frame time, so the fade lasts the same number of seconds
			// at any frame rate.
			if (dontFade == false) {
				iconAlpha -= fadeMultiplier * Time.deltaTime;
			}
		} else if (iconImage.gameObject.activeSelf) {
			iconImage.gameObject.SetActive(false);
			iconAlpha = 0f;
			// During a penalty shootout, the end of a goal, miss or save icon starts the next
			// kick, so the icon's fade time sets the pace between kicks.
			if (processor.masterCameraControls.penaltyShootoutInProgress) {
				if (currentIconStyle == ICON_TYPE_GOAL || currentIconStyle == ICON_TYPE_MISS || currentIconStyle == ICON_TYPE_SAVED) {
					processor.prepNextPenaltyKick();
				}
			}
		}

		// Fades the caption and only the active boost images together, then hides all of them once
		// the alpha reaches zero.
		if (boostsUsedAlpha > 0f) {
			opponentUsedBoostsText.color = new Color(opponentUsedBoostsText.color.r, opponentUsedBoostsText.color.g, opponentUsedBoostsText.color.b, boostsUsedAlpha);
			foreach (Image im in opponentUsedBoostsImages) {
				if (im.gameObject.activeSelf) {
					im.color = new Color(im.color.r, im.color.g, im.color.b, boostsUsedAlpha);
				}
			}
			boostsUsedAlpha -= boostsUsedfadeMultiplier * Time.deltaTime;
		} else {
			hideAllBoostsUsedPopups();
		}

		if (tipsAlpha > 0f) {
			helpTipsLeftText.color = new Color(helpTipsLeftText.color.r, helpTipsLeftText.color.g, helpTipsLeftText.color.b, tipsAlpha);
			helpTipsRightText.color = new Color(helpTipsRightText.color.r, helpTipsRightText.color.g, helpTipsRightText.color.b, tipsAlpha);
			helpTipsBoostsImage.color = new Color(helpTipsBoostsImage.color.r, helpTipsBoostsImage.color.g, helpTipsBoostsImage.color.b, tipsAlpha);
			helpTipsBoostsText.color = new Color(helpTipsBoostsText.color.r, helpTipsBoostsText.color.g, helpTipsBoostsText.color.b, tipsAlpha);
			// Below the 0.6 threshold the tips switch to the faster fade rate.
			if (tipsAlpha <= tipsSpeedupAlpha) {
				tipsAlpha -= tipsAlphaMultiplierSpeedUp * Time.deltaTime;
			} else {
				tipsAlpha -= tipsAlphaMultiplier * Time.deltaTime;
			}
		} else {
			tipsAlpha = 0f;
			helpTipsLeftText.gameObject.SetActive(false);
			helpTipsRightText.gameObject.SetActive(false);
			helpTipsBoostsImage.gameObject.SetActive(false);
			helpTipsBoostsText.gameObject.SetActive(false);
		}


		//Flash the speed timer
		if (flashSpeedUpTimer == true && Time.fixedTime >= flashStarted + (secondsPerFlash)) {
			flashStarted = Time.fixedTime;
			if (turnTimerFillImage.color == flashSpeedUpTimerColor) {
				turnTimerFillImage.color = timerFillColorGreen;
			} else {
				turnTimerFillImage.color = flashSpeedUpTimerColor;
			}
		}

		//Tickertape
		if (tickerTapeShowing == true) {
			// Moves the ticker left by tickerInc per second. When its x position reaches zero the
			// scroll ends and the text is cleared.
			tickerTapeRectTransform.localPosition = new Vector3(tickerTapeRectTransform.localPosition.x - (tickerInc * Time.deltaTime), tickerTapeRectTransform.localPosition.y);
			if (tickerTapeRectTransform.localPosition.x <= 0f) {
				tickerTapeShowing = false;
				tickerTapeText.text = string.Empty;
			}
		}
	}

	/// <summary>
	/// Zeroes the fade alpha and hides the caption and every boost image.
	/// </summary>
	public void hideAllBoostsUsedPopups() {
		boostsUsedAlpha = 0f;
		opponentUsedBoostsText.gameObject.SetActive(false);
		foreach (Image im in opponentUsedBoostsImages) {
			im.gameObject.SetActive(false);
		}
	}



	/// <summary>
	/// Shows at most one tip step per call, and only in live non-tutorial games with help tips
	/// enabled. Turns 1 and 2 have fixed tips, and later turns follow a priority chain guarded by
	/// the shownTip flags.
	/// </summary>
	public void updateTipsForTurn() {
		if (processor.networkManager.evvarexClient.showHelpTips == true && processor.replayMode == false & processor.tutorialMode == false) //only show the tips in a game
		{
			// On turn 1 the home side is taught passing and the away side stealing, each alongside
			// the move tip.
			if (processor.turnNumber == 1) {
				if (processor.isHomePlayer) {
					showHelpTips(new int[] { TIP_MOVE, TIP_PASS });
					shownTipPassBall = true;
				} else {
					showHelpTips(new int[] { TIP_MOVE, TIP_STEAL });
					shownTipStealBall = true;
				}
			} else if (processor.turnNumber == 2) {
				if (processor.isHomePlayer) {
					showHelpTips(new int[] { TIP_TIMER, TIP_SHOOT_DISTANCE });
					shownTipShootDistance = true;
				} else {
					showHelpTips(new int[] { TIP_TIMER });
				}
			} else {
				// The pass tip waits until one of my players holds the ball, then also covers the
				// direction arrow.
				if (!shownTipPassBall) {
					bool pickedPlayerUp = (processor.soccerBallControl.possessingPlayer != null && processor.myPlayerIds.Contains(processor.soccerBallControl.possessingPlayer.id));

					if (pickedPlayerUp) {
						showHelpTips(new int[] { TIP_PASS, TIP_DIR_ARROW });
						shownTipPassBall = true;
						shownTipDirArrow = true;
						return;
					}
				}
				// Until the shoot tip has appeared, every later turn stops here, whether or not a
				// shoot button is visible. The shoot tip counts as visible when the shoot button
				// on the opponent's goal is active.
				if (!shownTipShoot) {
					bool valid = false;
					if (processor.isOnHomeSide && processor.goalZone.awayShootButton.activeSelf) {
						valid = true;
					}
					if (!processor.isOnHomeSide && processor.goalZone.homeShootButton.activeSelf) {
						valid = true;
					}

					if (valid) {
						showHelpTips(new int[] { TIP_SHOOT });
						shownTipShoot = true;
					}
					return;
				}
				// The steal tip appears on the first later turn when my team does not hold the
				// ball.
				if (!shownTipStealBall) {
					bool stillHasBall = (processor.soccerBallControl.possessingPlayer != null && processor.myPlayerIds.Contains(processor.soccerBallControl.possessingPlayer.id));

					if (!stillHasBall) {
						showHelpTips(new int[] { TIP_STEAL, TIP_DIR_ARROW });
						shownTipStealBall = true;
						shownTipDirArrow = true;
						return;
					}
				}
				// This is reached only after the shoot tip has been shown; the shoot-distance tip
				// follows it.
				if (shownTipShoot && !shownTipShootDistance) {
					showHelpTips(new int[] { TIP_SHOOT_DISTANCE, TIP_SHOOT_DISTANCE_WARN });
					shownTipShootDistance = true;
				} else if (!shownTipCamera) {
					showHelpTips(new int[] { TIP_CAM_PAN, TIP_CAM_ZOOM });
					shownTipCamera = true;
				} else if (!shownTipSpeedTimer) {
					showHelpTips(new int[] { TIP_SPEED_TIMER });
					shownTipSpeedTimer = true;

				} else if (!shownTipDirArrow || !shownTipsReplayLeaderboard) {
					int[] tips = new int[] { TIP_REPLAY_LEADERBOARD };
					if (!shownTipDirArrow) {
						tips = new int[] { TIP_REPLAY_LEADERBOARD, TIP_DIR_ARROW };
					}
					showHelpTips(tips);
					shownTipDirArrow = true;
					shownTipsReplayLeaderboard = true;
				} else if (!shownTipPlayerTypeAtt) {
					showHelpTips(new int[] { TIP_PLAYER_ATTACKERS });
					shownTipPlayerTypeAtt = true;

				} else if (!shownTipPlayerTypeDef) {
					showHelpTips(new int[] { TIP_PLAYER_DEFENDERS });
					shownTipPlayerTypeDef = true;

				} else if (!shownTipPlayerTypeCen) {
					showHelpTips(new int[] { TIP_PLAYER_CENTERS });
					shownTipPlayerTypeCen = true;

				} else if (!shownTipBoostsTotal) {
					// The boost tips below set their flag before showing, one per turn: info with
					// total, then speed, power, time, marking, combo and learn-more.
					shownTipBoostsTotal = true;
					showHelpTips(new int[] { TIP_BOOSTS_INFO, TIP_BOOSTS_TOTAL });
				} else if (!shownTipBoostsSpeed) {
					shownTipBoostsSpeed = true;
					showBoostTip(TIP_BOOSTS_SPEED, boostTipSpeedIcon);
				} else if (!shownTipBoostsPower) {
					shownTipBoostsPower = true;
					showBoostTip(TIP_BOOSTS_POWER, boostTipPowerIcon);
				} else if (!shownTipBoostsTime) {
					shownTipBoostsTime = true;
					showBoostTip(TIP_BOOSTS_TIME, boostTipTimeIcon);
				} else if (!shownTipSpeedMarking) {
					shownTipSpeedMarking = true;
					showBoostTip(TIP_BOOSTS_MARKING, boostTipMarkingIcon);
				} else if (!shownTipSpeedCombo) {
					shownTipSpeedCombo = true;
					showBoostTip(TIP_BOOSTS_COMBO, boostTipComboIcon);
				} else if (!shownTipBoostsLearnMore) {
					shownTipBoostsLearnMore = true;
					showBoostTip(TIP_BOOSTS_LEARN_MORE, null);
				} else if (!shownTipResume) {
					shownTipResume = true;
					showHelpTips(new int[] { TIP_RESUME_LATER });
				} else if (!shownTipCustomize) {
					shownTipCustomize = true;
					showHelpTips(new int[] { TIP_CUSTOM_GOOD_LUCK });
				} else if (helpTipsLeftText.gameObject.activeSelf) {
					helpTipsLeftText.gameObject.SetActive(false);
					helpTipsRightText.gameObject.SetActive(false);
					helpTipsBoostsImage.gameObject.SetActive(false);
					helpTipsBoostsText.gameObject.SetActive(false);
				}



			}
		}
	}


	void showHelpTips(int[] tipsToDisplay) {
	}

	void showBoostTip(int justTheTip, Sprite image) {
	}

	/// <summary>
	/// Shows the speed-up tip and starts the flash cycle from the current fixed time. Update then
	/// toggles the fill color.
	/// </summary>
	public void startFlashSpeedUpTimer() {
		speedUpTimerTextTip.gameObject.SetActive(true);
		flashStarted = Time.fixedTime;
		flashSpeedUpTimer = true;
	}

	/// <summary>
	/// Stops the flash and restores the white tip text, the hidden tip and the green fill.
	/// </summary>
	public void stopFlashingTurnTimer() {
		speedUpTimerTextTip.color = Color.white;
		flashSpeedUpTimer = false;
		speedUpTimerTextTip.gameObject.SetActive(false);
		turnTimerFillImage.color = timerFillColorGreen;
	}

	/// <summary>
	/// Hands the exit to the tutorial guide.
	/// </summary>
	public void handleEndTutorialButton() {
		processor.tutorialGuide.quitTutorial();
	}

	/// <summary>
	/// Shows a localized commentary line with the player's name in place of its token, then scrolls
	/// it from right to left.
	/// </summary>
	public void showTickerText(string commentaryKey, int commentaryTextPlayerId) {
		string text = processor.networkManager.evvarexClient.textTranslator.getTextForKey(commentaryKey, false);

		string playerName = string.Empty;
		// Ids not found in the player map are treated as goalkeepers: the name defaults to the
		// home keeper unless the id matches the away keeper.
		if (processor.allPlayersMap.ContainsKey(commentaryTextPlayerId)) {
			playerName = processor.allPlayersMap[commentaryTextPlayerId].GetComponent<PlayerControl>().getPlayerName();
		} else {
			playerName = processor.homeGoalKeeper().playerName;
			if (processor.awayGoalKeeper().id == commentaryTextPlayerId) {
				playerName = processor.awayGoalKeeper().playerName;
			}
		}

		text = text.Replace("TKS_COMMENTARY_PLAYER_ID", playerName);
		tickerTapeText.text = text;
		tickerTapeClear = false;
		float textWidth = tickerTapeRectTransform.rect.width;
		// Speed is width/3 per second, so the ticker starts one width to the right and reaches
		// zero in 3 seconds. A 600-unit-wide ticker moves at 200 units per second.
		tickerInc = ((textWidth * 2.5f) / (7.5f));
		tickerTapeRectTransform.localPosition = new Vector3(0f + textWidth, tickerTapeRectTransform.localPosition.y);
		tickerTapeShowing = true;
	}

	/// <summary>
	/// Applies the slider value to the music volume at once. The value reaches the server only when
	/// the audio panel's back button is pressed.
	/// </summary>
	public void handleMusicVolAdjust() {
		float newVol = miniMenuSoundPanelMusicVolSlider.value;
		processor.networkManager.evvarexClient.musicManager.setMusicVol(newVol);
	}

	public void handleFXVolAdjust() {
		float newVol = miniMenuSoundPanelFxVolSlider.value;
		processor.networkManager.evvarexClient.musicManager.setFxVol(newVol);
	}
}
