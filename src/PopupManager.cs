/*
 * Shows, fills and dismisses the game's modal popups, and runs the timed animations some of them
 * need. Each show method turns a popup GameObject on and fills its text and button labels through
 * client.textTranslator, often swapping TKS_ placeholders in a translated string for live values.
 * The dismiss and handle methods hide the popup and hand control to other parts of the client:
 * they send server messages, move the pre-game menu, or resume a turn timer that the matching show
 * method paused. Update runs three things each frame: it reveals the cancel button on a
 * waiting-for-server popup that was opened without one, it reveals queued boost unlocks one at a
 * time, and it counts purchased points and resets up on their labels. Fields written by the show
 * methods and read by Update or the handlers link each pair, so the show call must come before its
 * handler.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class PopupManager : MonoBehaviour
{
    public const int POPUP_CHALLENGED_BY_PLAYER = 0;
    public const int POPUP_WAIITING_FOR_PLAYER = 1;
    public const int POPUP_WAIITING_FOR_SERVER = 2;

    /// <summary>
    /// Running count per boost type, indexed by the EvvarexClient.BOOST_TYPE_* value that Update
    /// takes from the unlock queue. The array has five slots, so a type outside 0 to 4 would throw
    /// IndexOutOfRangeException. Each revealed unlock adds one, and its label shows the new count
    /// as "+n".
    /// </summary>
    public int[] boostsUnlockedTally = new int[5];

    public EvvarexClient client;
    public GameObject challengedPopup;
    public GameObject gameLimitPopup;
    public GameObject waitingOnPlayerPopup;
    public GameObject waitingOnServerPopup;
    public GameObject gamesPendingPopup;
    public GameObject serverErrorPopup;
    public GameObject boostsUnlockedPopup;
    public GameObject abandonGameConfirmPopup;
    public GameObject notificationsPopup;
    public GameObject generalTextPopup;

    public Text generalTextPopupText;

    public GameObject conflictPopup;
    public Text conflictPopupText;
    public GameObject levelUpPopup;

    public GameObject boostFirstUsePopup;
    public Text firstUseBoostText;

    public Text levelUpPopupText;

    public Text gamesPendingPopupText;
    public Button waitingOnServerCancelButton;
    public Text waitingOnServerText;
    public Text challengedPopupByName;
    public Text waitingForPlayerText;

    /// <summary>
    /// Queue of boost types that Update reveals front first, one per interval, while the unlock
    /// popup is active. boostsJustAddedTotal sets the interval as 3 / total seconds, so it must be
    /// positive while the list has entries: at zero the float division gives infinity and the timer
    /// never reaches it.
    /// </summary>
    private List<int> boostsUnlocked;
    private int boostsJustAddedTotal;

    public Text boostsUnlockedTextHeader;
    public Text boostsUnlockedSpeedAddedText;
    public Text boostsUnlockedPowerAddedText;
    public Text boostsUnlockedTimeAddedText;
    public Text boostsUnlockedMarkingAddedText;
    public Text boostsUnlockedComboAddedText;
    public GameObject boostsUnlockCloseBtn;

    public float boostsUpdateTimerDelay = 0.5f;
    /// <summary>
    /// Seconds since the last unlock was revealed. Update adds Time.deltaTime to it and sets it
    /// back to 0 after each reveal.
    /// </summary>
    public float boostsUpdateUpdateTimer = 0;

    public SocialManager socialManger;

    /// <summary>
    /// Message held between showAbandonGamePopup and the user's choice. Confirm sends it, cancel
    /// drops it, and both set it back to null.
    /// </summary>
    public JSONObject pendingAbondonGameMsg;

    public Button gamesPendingButtonOK;
    public Button gamesPendingButtonViewNow;
    public Text serverErrorText;
    public Button serverErrorButtonOK;
    public Text gameLimitPopupText;
    public Button gameLimitPopupButtonOK;
    public Button conflictPopupButtonOK;
    public Button challengedPopupByButtonAccept;
    public Button challengedPopupByButtonDecline;

    public Button levelUpPopupButtonOK;
    public Button levelUpPopupButtonShare;

    public Button firstUseBoostButtonOK;
    public Button boostsUnlockedButtonOK;
    public Button generalTextPopupButtonOK;

    public Text notificationPopupText;
    public Button notificationPopupButtonOK;

    public Text abandonGameText;
    public Button abandonGameButtonAbandon;
    public Button abandonGameButtonCancel;

    public Button waitingForPlayerButtonCancel;

    public GameObject helpTipsIntroPopup;
    public Text helpTipsIntroPopupTitleText;
    public Text helpTipsIntroPopupMainText;
    public Button helpTipsIntroPopupOKButton;

    public GameObject boostsConsumedPopup;
    public Button boostsConsumedShowStoreBtn;
    public Button boostsConsumedOKBtn;
    public Text boostsConsumedText;

    public GameObject forcedTutorialPopup;
    public Text forcedTutorialPopupText;
    public Button forcedTutorialPopupBtnStart;
    public Button forcedTutorialPopupBtnLater;

    public GameObject adviseAddEmailPopup;
    public Text adviseAddEmailPopupText;
    public Button adviseAddEmailPopupBtnYes;
    public Button adviseAddEmailPopupBtnNo;

    public GameObject penaltyShootoutPopup;
    public Text penaltyShootoutPopupText;
    public Button penaltyShootoutPopupOKBtn;

    public GameObject customizePlayersBackConfirmPopup;
    public Text customizePlayersBackConfirmPopupText;
    public Button customizePlayersBackConfirmPopupBackBtn;
    public Button customizePlayersBackConfirmPopupSaveBtn;

    public GameObject waitingForLatestCustomDataPopup;
    public Button waitingForLatestCustomDataPopupCancelButton;
    public Text waitingForLatestCustomDataPopupText;

    public GameObject resetPlayerPointsPopup;
    public Text resetPlayerPointsPopupText;
    public Button resetPlayerPointsPopupCancelButton;
    public Button resetPlayerPointsPopupResetButton;

    public GameObject purchasedPointsPopup;
    public Text purchasedPointsText;
    public Text purchasedPointsTotalPointsLabel;
    public Text purchasedPointsTotalPointsVal;
    public Text purchasedPointsTotalResetsLabel;
    public Text purchasedPointsTotalResetsVal;
    public Button purchasedPointsMyTeamButton;

    private int totalPointsPurchased;
    /// <summary>
    /// State for the purchased-points count-up in Update: points still to add, resets still to add,
    /// whether the animation runs, and how many points one frame adds.
    /// </summary>
    private int pointsWaitingToBeAdded;
    private int resetsWaitingToBeAdded;
    private bool pointsPurchased;
    private int pointsAddingInc;

    public GameObject exitPopup;
    public Text exitPopupText;
    public Button exitPopupConfirm;
    public Button exitPopupCancel;

    public GameObject reportPlayerPopup;
    public Text reportPlayerText;
    public Button reportPlayerReportButton;
    public Button reportPlayerCancelButton;

    public GameObject reportPlayerConfirmedPopup;
    public Text reportPlayerConfirmedText;
    public Button reportPlayerConfirmedOKButton;

    public GameObject reportBugPopup;
    public Text reportBugIntroText;
    public Text reportBugPlaceholderText;
    public RectTransform reportBugScrollRect;
    public Text reportBugEnteredText;
    public Button reportBugReportBtn;
    public Button reportBugCancelBtn;

    public void shareLevelUp()
    {
        this.socialManger.shareLevelUp();
    }

    /// <summary>
    /// Counts the resumable games that are waiting on someone and names up to four of the distinct
    /// opponents in the games-pending popup. If no game qualifies, nothing is shown.
    /// </summary>
    public void showPopupGamesPending()
    {
        List<string> diffPlayerNames = new List<string>();
        List<string> AllPlayerNames = new List<string>();
        int gamesLeft = 0;
        // A game counts when the local player is home and hprt is not -1, or the local player is
        // away and aprt is not -1, or both hprt and aprt are -1. The JSON numbers come back as
        // floats and are cast to int before comparing.
        foreach (JSONObject game in this.client.resumableGamesList)
        {
            int htpi = (int)game.GetField("htpi").f;
            int atpi = (int)game.GetField("atpi").f;
            int hprt = (int)game.GetField("hprt").f;
            int aprt = (int)game.GetField("aprt").f;
            if ((htpi == this.client.myHumanId && hprt != -1) || (atpi == this.client.myHumanId && aprt != -1) || (hprt == -1 && aprt == -1))
            {
                gamesLeft++;
                // Takes the opponent's name: atn by default, htn when the local player is not the
                // home side.
                string name = game.GetField("atn").str;
                if (htpi != this.client.myHumanId)
                {
                    name = game.GetField("htn").str;
                }
                // AllPlayerNames removes duplicates. diffPlayerNames takes a new name while it
                // holds three or fewer, so it keeps at most four names, while gamesLeft still
                // counts every game that qualifies.
                if (!AllPlayerNames.Contains(name))
                {
                    AllPlayerNames.Add(name);
                    if (diffPlayerNames.Count <= 3)
                    {
                        diffPlayerNames.Add(name);
                    }
                }
            }
        }
        if (gamesLeft > 0)
        {
            // Reading index 0 is safe here, because the first game that qualifies always adds its
            // name to the empty lists. With several names they are joined with ", ", so
            // ["A","B","C"] becomes "A, B, C".
            string pnsString = diffPlayerNames[0];
            if (diffPlayerNames.Count > 1)
            {
                pnsString = string.Empty;
                for (int i = 0; i < diffPlayerNames.Count; i++)
                {
                    pnsString = pnsString + diffPlayerNames[i];
                    if (i < diffPlayerNames.Count - 1)
                    {
                        pnsString = pnsString + ", ";
                    }
                }
            }
            this.gamesPendingPopup.SetActive(true);
            string gamesPendingPopupTextTxt = this.client.textTranslator.getTextForKey("TK_RESUMABLE_GAMES_PENDING", false);
            // string.Empty + gamesLeft turns the count into text for the placeholder.
            gamesPendingPopupTextTxt = gamesPendingPopupTextTxt.Replace("TKS_WAITING_ON_GAMES_COUNT", string.Empty + gamesLeft);
            gamesPendingPopupTextTxt = gamesPendingPopupTextTxt.Replace("TKS_WAITING_ON_GAMES_WITH", pnsString);
            this.gamesPendingPopupText.text = gamesPendingPopupTextTxt;
            this.client.textTranslator.SetTextForButton(this.gamesPendingButtonOK, "TK_BTN_OK", false);
            this.client.textTranslator.SetTextForButton(this.gamesPendingButtonViewNow, "TK_BTN_VIEW_NOW", false);
        }
    }

    public void handleResumableGamesPopupViewButton()
    {
        this.gamesPendingPopup.SetActive(false);
        this.client.preGameMenu.handleResumableGamesButton();
    }

    public void showServerErrorPopup()
    {
        this.serverErrorPopup.SetActive(true);
        this.serverErrorText.text = this.client.textTranslator.getTextForKey("TK_SERVER_ERROR", false);
        this.client.textTranslator.SetTextForButton(this.serverErrorButtonOK, "TK_BTN_OK", false);
    }

    /// <summary>
    /// Sends the client back to the main menu before hiding the error popup.
    /// </summary>
    public void dismissServerErrorPopup()
    {
        this.client.gameProcessor.inGameMenu.returnToMainMenu(false, false, true);
        this.serverErrorPopup.SetActive(false);
    }

    public void hidePopupGamePending()
    {
        this.gamesPendingPopup.SetActive(false);
    }

    public void showPopupGameLimitWarning()
    {
        this.gameLimitPopup.SetActive(true);
        this.gameLimitPopupText.text = this.client.textTranslator.getTextForKey("TK_GAME_LIMIT_WARNING", false);
        this.client.textTranslator.SetTextForButton(this.gameLimitPopupButtonOK, "TK_BTN_OK", false);
    }

    public void hidePopupGameLimitWarning()
    {
        this.gameLimitPopup.SetActive(false);
    }

    /// <summary>
    /// Pauses the turn timer with the conflict pause so the turn does not run out while the message
    /// is shown. dismissConflictPopup resumes it.
    /// </summary>
    public void showConflictPopup(string message)
    {
        this.client.gameProcessor.turnTimerControl.pauseForConflict();
        this.conflictPopup.SetActive(true);
        this.conflictPopupText.text = message;
        this.client.textTranslator.SetTextForButton(this.conflictPopupButtonOK, "TK_BTN_OK", false);
    }

    public void dismissConflictPopup()
    {
        this.conflictPopup.SetActive(false);
        this.client.gameProcessor.turnTimerControl.resume();
    }

    public void showChallengedByPopup(string challengedByName, int challengedById)
    {
        this.challengedPopup.SetActive(true);
        string challengedByNameTxt = this.client.textTranslator.getTextForKey("TK_CHALLENGED_BY", false);
        challengedByNameTxt = challengedByNameTxt.Replace("TKS_CHALLENGED_BY_NAME", challengedByName);
        this.challengedPopupByName.text = challengedByNameTxt;
        this.client.textTranslator.SetTextForButton(this.challengedPopupByButtonAccept, "TK_BTN_ACCEPT", false);
        this.client.textTranslator.SetTextForButton(this.challengedPopupByButtonDecline, "TK_BTN_DECLINE", false);
    }

    public void showPopupWaitingForPlayer(string playerName)
    {
        this.waitingOnPlayerPopup.SetActive(true);
        string waitingForPlayerTextTxt = this.client.textTranslator.getTextForKey("TK_WAITING_FOR_PLAYER", false);
        waitingForPlayerTextTxt = waitingForPlayerTextTxt.Replace("TKS_PLAYER_NAME", playerName);
        this.waitingForPlayerText.text = waitingForPlayerTextTxt;
        this.client.textTranslator.SetTextForButton(this.waitingForPlayerButtonCancel, "TK_BTN_CANCEL", false);
    }

    /// <summary>
    /// Shows the waiting-for-server popup. With a cancel button it can be dismissed at once.
    /// Without one, it starts the five-second timer that Update checks, and the button appears when
    /// the timer runs out.
    /// </summary>
    public void showPopupWaitingForServer(bool withCancel)
    {
        // Each waiting popup starts with no timeout; only its own wait can set one.
        this.popupWithOutCancelTimedOut = false;
        this.waitingOnServerPopup.SetActive(true);
        this.waitingOnServerText.text = this.client.textTranslator.getTextForKey("TK_WAITING_ON_DATA_FROM_SERVER", false);
        if (withCancel)
        {
            this.waitingOnServerCancelButton.gameObject.SetActive(true);
            this.client.textTranslator.SetTextForButton(this.waitingOnServerCancelButton, "TK_BTN_CANCEL", false);
        }
        else
        {
            // Time.fixedTime is recorded as the start point, and Update compares it against the
            // same clock.
            this.popupWithOutCancelActivatedTime = Time.fixedTime;
            this.popupWithOutCancelActivated = true;
            this.waitingOnServerCancelButton.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Clearing the flag stops Update from showing the cancel button on a popup that is already
    /// hidden. popupWithOutCancelTimedOut stays as it is, so a caller can still read it after this
    /// call.
    /// </summary>
    public void hidePopups()
    {
        this.popupWithOutCancelActivated = false;
        this.challengedPopup.SetActive(false);
        this.waitingOnPlayerPopup.SetActive(false);
        this.waitingOnServerPopup.SetActive(false);
    }

    /// <summary>
    /// Sends "CC" to the server, closes the live-challenge popups, and lets new challenges arrive
    /// again.
    /// </summary>
    public void handleCancelLiveChallengeButton()
    {
        JSONObject message = new JSONObject();
        message.AddField("ty", "CC");
        this.client.networkManager.SendMessageToServer(message);
        this.hidePopups();
        this.client.canRecieveChallenges = true;
    }

    /// <summary>
    /// Same steps as the cancel handler, but the server message type is "CDLC".
    /// </summary>
    public void handleDeclineLiveChallengeButton()
    {
        JSONObject message = new JSONObject();
        message.AddField("ty", "CDLC");
        this.client.networkManager.SendMessageToServer(message);
        this.hidePopups();
        this.client.canRecieveChallenges = true;
    }

    /// <summary>
    /// hidePopups must run before the waiting popup is shown, because it hides waitingOnServerPopup
    /// and clears the timer flag. The opposite order would hide the popup that was just opened. The
    /// waiting popup has no cancel button at first, then the accept is sent and the pre-game menu
    /// moves to state 7.
    /// </summary>
    public void handleAcceptLiveChallengeButton()
    {
        JSONObject message = new JSONObject();
        message.AddField("ty", "CALC");
        this.hidePopups();
        this.showPopupWaitingForServer(false);

        client.networkManager.SendMessageToServerAndReadyRecieve(message);
        client.preGameMenu.shiftToMenuForState(7);
    }

    /// <summary>
    /// Closes the waiting popups. If the five-second timeout had fired before this cancel, it also
    /// shows the server error popup.
    /// </summary>
    public void handleWaitingOnServerCancelButton()
    {
        this.hidePopups();
        // This flag is only set in Update, once a popup without a cancel button has waited five
        // seconds. Each new waiting popup clears it, so only a cancel of that popup shows the
        // server error.
        if (this.popupWithOutCancelTimedOut)
        {
            this.showServerErrorPopup();
        }
    }

    /// <summary>
    /// Fills the rank into the translated level-up text. The share button is hidden every time this
    /// popup opens.
    /// </summary>
    public void showLevelUpPopup(string newRank)
    {
        this.levelUpPopup.gameObject.SetActive(true);
        string levelUpPopupTextStr = this.client.textTranslator.getTextForKey("TK_LEVELLED_UP", false);
        levelUpPopupTextStr = levelUpPopupTextStr.Replace("TKS_NEW_RANK", newRank);
        this.levelUpPopupText.text = levelUpPopupTextStr;
        this.client.textTranslator.SetTextForButton(this.levelUpPopupButtonOK, "TK_BTN_OK", false);
        this.levelUpPopupButtonShare.gameObject.SetActive(false);
    }

    /// <summary>
    /// Picks the purchase type from the player's rank: 0 by default, 1 for level 4 or 5, and 2 for
    /// level 6. The rank is compared against translated level names, so client.rank must hold the
    /// text in the current language for a match.
    /// </summary>
    public void dismissLevelUpPopup()
    {
        this.levelUpPopup.gameObject.SetActive(false);
        this.client.gameProcessor.preGameMenu.selectedPurchaseType = 0;
        if (client.rank == client.textTranslator.getTextForKey("TK_PLAYER_LEVEL_4", false) || this.client.rank == this.client.textTranslator.getTextForKey("TK_PLAYER_LEVEL_5", false))
        {
            this.client.gameProcessor.preGameMenu.selectedPurchaseType = 1;
        }
        if (this.client.rank == this.client.textTranslator.getTextForKey("TK_PLAYER_LEVEL_6", false))
        {
            this.client.gameProcessor.preGameMenu.selectedPurchaseType = 2;
        }
        if (this.client.showAdvisePopupOnLevelUp)
        {
            this.showAdviseEmailPopup();
        }
    }

    /// <summary>
    /// The comboshot type returns at once. Other types show a popup only in tutorial mode, and the
    /// popup pauses the turn timer until dismissFirstUsedBoostsPopup resumes it. A type that
    /// matches no branch keeps whatever text the label last had.
    /// </summary>
    public void showFirstUsedBoostsPopup(int type)
    {
        if (type == EvvarexClient.BOOST_TYPE_COMBOSHOT)
        {
            return;
        }

        if (client.gameProcessor.tutorialMode)
        {
            this.boostFirstUsePopup.gameObject.SetActive(true);
            this.client.gameProcessor.turnTimerControl.pause();
            if (type == EvvarexClient.BOOST_TYPE_ACCURACY)
            {
                this.firstUseBoostText.text = client.textTranslator.getTextForKey("TK_FIRST_USE_POWER_BOOST", false);
            }
            if (type == EvvarexClient.BOOST_TYPE_MARKING)
            {
                this.firstUseBoostText.text = client.textTranslator.getTextForKey("TK_FIRST_USE_MARKING_MODE", false);
            }
            if (type == EvvarexClient.BOOST_TYPE_MORETIME)
            {
                this.firstUseBoostText.text = client.textTranslator.getTextForKey("TK_FIRST_USE_TIME_BOOST", false);
            }
            if (type == EvvarexClient.BOOST_TYPE_SPEED)
            {
                this.firstUseBoostText.text = client.textTranslator.getTextForKey("TK_FIRST_USE_SPEED_BOOST", false);
            }
            this.client.textTranslator.SetTextForButton(this.firstUseBoostButtonOK, "TK_BTN_OK", false);
        }
    }

    public void dismissFirstUsedBoostsPopup()
    {
        this.boostFirstUsePopup.gameObject.SetActive(false);
        this.client.gameProcessor.turnTimerControl.resume();
    }

    /// <summary>
    /// Challenges are turned back on either here or, when the advise-email popup is shown instead,
    /// by that popup's dismiss or accept handler.
    /// </summary>
    public void dismissBoostBagOpenedPopup()
    {
        this.boostsUnlockedPopup.gameObject.SetActive(false);
        if (this.client.showAdvisePopopPostPurchase)
        {
            this.showAdviseEmailPopup();
        }
        else
        {
            client.canRecieveChallenges = true;
        }
    }

    /// <summary>
    /// Pauses the turn timer while the text is shown. dismissGeneralTextPopup resumes it.
    /// </summary>
    public void showGeneralTextPopup(string text)
    {
        this.client.gameProcessor.turnTimerControl.pause();
        this.generalTextPopup.SetActive(true);
        this.generalTextPopupText.text = text;
        this.client.textTranslator.SetTextForButton(this.generalTextPopupButtonOK, "TK_BTN_OK", false);
    }

    /// <summary>
    /// The resume at the start of this method pairs with the pause in showGeneralTextPopup,
    /// including when the method opens the next help text in the chain below.
    /// </summary>
    public void dismissGeneralTextPopup()
    {
        this.client.gameProcessor.turnTimerControl.resume();
        this.generalTextPopup.SetActive(false);
        // Both shoot selectors' choose time is set back, each from the away selector's
        // TIME_TO_CHOOSE_DEFAULT.
        this.client.gameProcessor.awayShootSelectorControl.TIME_TO_CHOOSE = this.client.gameProcessor.awayShootSelectorControl.TIME_TO_CHOOSE_DEFAULT;
        this.client.gameProcessor.homeShootSelectorControl.TIME_TO_CHOOSE = this.client.gameProcessor.awayShootSelectorControl.TIME_TO_CHOOSE_DEFAULT;
        if (this.client.gameProcessor.tutorialMode)
        {
            if (this.client.gameProcessor.tutorialGuide.waitingForPopupDismiss)
            {
                this.client.gameProcessor.tutorialGuide.stepForward();
            }
        }
        // A level above zero means a chain of custom-players help texts is in progress. Each
        // dismiss moves it on by one. For example, level 1 goes to 2 and shows
        // TK_CUSTOM_PLAYERS_HELP_TEXT_2, and at 4 the next step is 5, which ends the chain by
        // setting the level to 0.
        if (this.client.gameProcessor.preGameMenu.customPlayersHelpTextLevel > 0)
        {
            this.client.gameProcessor.preGameMenu.customPlayersHelpTextLevel++;
            if (this.client.gameProcessor.preGameMenu.customPlayersHelpTextLevel > 4)
            {
                this.client.gameProcessor.preGameMenu.customPlayersHelpTextLevel = 0;
            }
            else
            {
                this.showGeneralTextPopup(this.client.textTranslator.getTextForKey("TK_CUSTOM_PLAYERS_HELP_TEXT_" + this.client.gameProcessor.preGameMenu.customPlayersHelpTextLevel, false));
            }
        }
    }

    public void showNotificationsRequestPopup()
    {
        this.notificationsPopup.SetActive(true);
        this.notificationPopupText.text = this.client.textTranslator.getTextForKey("TK_NOTIFICATIONS_REQUEST", false);
        this.client.textTranslator.SetTextForButton(this.notificationPopupButtonOK, "TK_BTN_OK", false);
    }

    public void dissmissNotificationsRequestPopup()
    {
        this.notificationsPopup.SetActive(false);
    }

    /// <summary>
    /// Waiting-for-server timer state: whether a no-cancel popup is waiting, when it started (-1
    /// when idle), and whether its five seconds have run out.
    /// </summary>
    private bool popupWithOutCancelActivated = false;
    private float popupWithOutCancelActivatedTime = -1;
    private bool popupWithOutCancelTimedOut = false;

    public void Update()
    {
        // After five seconds on the fixed-time clock, the timer stops, the cancel button is shown,
        // and the timeout is recorded so that cancelling brings up the server error popup.
        if (this.popupWithOutCancelActivated && Time.fixedTime >= this.popupWithOutCancelActivatedTime + 5f)
        {
            this.popupWithOutCancelActivated = false;
            this.waitingOnServerCancelButton.gameObject.SetActive(true);
            this.client.textTranslator.SetTextForButton(this.waitingOnServerCancelButton, "TK_BTN_CANCEL", true);
            this.popupWithOutCancelActivatedTime = -1;
            this.popupWithOutCancelTimedOut = true;
        }
        // The boost reveal runs only while a queue exists and its popup is active. Time spent with
        // the popup inactive is not counted.
        if (this.boostsUnlocked != null && this.boostsUnlockedPopup.activeSelf)
        {
            this.boostsUpdateUpdateTimer += Time.deltaTime;

            // An empty queue ends the reveal: labels go back to black, the close button appears,
            // and the list is set to null so this branch stops.
            if (this.boostsUnlocked.Count == 0)
            {
                this.boostsUnlockedSpeedAddedText.color = Color.black;
                this.boostsUnlockedPowerAddedText.color = Color.black;
                this.boostsUnlockedTimeAddedText.color = Color.black;
                this.boostsUnlockedMarkingAddedText.color = Color.black;
                this.boostsUnlockedComboAddedText.color = Color.black;
                this.boostsUnlockCloseBtn.SetActive(true);
                this.boostsUnlocked = null;
            }
            // Checked again because the branch above may have just set the list to null.
            if (this.boostsUnlocked != null)
            {
                // The interval spreads the reveal over about three seconds. For example, a total
                // of 6 gives 3 / 6 = 0.5 seconds between entries.
                if (this.boostsUpdateUpdateTimer >= (3f / this.boostsJustAddedTotal))
                {
                    // All labels go back to black first, so only the newest unlock is highlighted.
                    this.boostsUnlockedSpeedAddedText.color = Color.black;
                    this.boostsUnlockedPowerAddedText.color = Color.black;
                    this.boostsUnlockedTimeAddedText.color = Color.black;
                    this.boostsUnlockedMarkingAddedText.color = Color.black;
                    this.boostsUnlockedComboAddedText.color = Color.black;
                    this.boostsUpdateUpdateTimer = 0;
                    // Takes the front entry off the queue and adds one to its tally.
                    int nextBoost = this.boostsUnlocked[0];
                    this.boostsUnlocked.RemoveAt(0);
                    this.boostsUnlockedTally[nextBoost] = this.boostsUnlockedTally[nextBoost] + 1;
                    Text selectedText = null;
                    if (nextBoost == EvvarexClient.BOOST_TYPE_ACCURACY)
                    {
                        selectedText = this.boostsUnlockedPowerAddedText;
                    }
                    if (nextBoost == EvvarexClient.BOOST_TYPE_COMBOSHOT)
                    {
                        selectedText = this.boostsUnlockedComboAddedText;
                    }
                    if (nextBoost == EvvarexClient.BOOST_TYPE_MARKING)
                    {
                        selectedText = this.boostsUnlockedMarkingAddedText;
                    }
                    if (nextBoost == EvvarexClient.BOOST_TYPE_MORETIME)
                    {
                        selectedText = this.boostsUnlockedTimeAddedText;
                    }
                    if (nextBoost == EvvarexClient.BOOST_TYPE_SPEED)
                    {
                        selectedText = this.boostsUnlockedSpeedAddedText;
                    }

                    // Each entry must be one of the five boost types, or selectedText stays null
                    // and this line throws.
                    selectedText.text = "+" + this.boostsUnlockedTally[nextBoost];
                    selectedText.color = Color.yellow;
                    selectedText.color = new Color(selectedText.color.r, selectedText.color.g, selectedText.color.b, selectedText.color.a);
                }
            }
        }
        // The count-up runs while pointsPurchased is true and moves the label values toward their
        // targets one frame at a time.
        if (this.pointsPurchased)
        {
            // The current total is read back from the label, so that text must parse as an int or
            // int.Parse throws.
            int totalPoints = int.Parse(this.purchasedPointsTotalPointsVal.text);
            // The count-up stops once the shown total reaches 1800 or nothing is left to add. It
            // then drops any remainder and shows the My Team button. The check comes before the
            // add, so a frame can push the total past 1800, for example 1795 + 10 = 1805, and the
            // stop happens on the next frame.
            if (totalPoints >= 1800 || pointsWaitingToBeAdded == 0 && this.resetsWaitingToBeAdded == 0)
            {
                this.pointsWaitingToBeAdded = 0;
                this.resetsWaitingToBeAdded = 0;
                this.pointsPurchased = false;
                this.purchasedPointsMyTeamButton.gameObject.SetActive(true);
            }
            if (this.pointsWaitingToBeAdded > 0 || this.resetsWaitingToBeAdded > 0)
            {
                if (this.pointsWaitingToBeAdded > 0)
                {
                    // The step is capped at what is left. For example, 25 waiting with a step of
                    // 10 adds 10, 10, then 5.
                    if (this.pointsAddingInc > this.pointsWaitingToBeAdded)
                    {
                        pointsAddingInc = pointsWaitingToBeAdded;
                    }
                    this.purchasedPointsTotalPointsVal.text = string.Empty + (totalPoints + this.pointsAddingInc);
                    this.purchasedPointsTotalPointsVal.color = Color.yellow;
                    this.pointsWaitingToBeAdded -= this.pointsAddingInc;
                }
                // Resets go up by one per frame, alongside the points.
                if (this.resetsWaitingToBeAdded > 0)
                {
                    int totalResets = int.Parse(this.purchasedPointsTotalResetsVal.text);
                    this.purchasedPointsTotalResetsVal.text = string.Empty + (totalResets + 1);
                    this.purchasedPointsTotalResetsVal.color = Color.yellow;
                    this.resetsWaitingToBeAdded = this.resetsWaitingToBeAdded - 1;
                }
            }
        }
    }

    /// <summary>
    /// Keeps the message for confirmation and shows the abandon prompt.
    /// </summary>
    public void showAbandonGamePopup(JSONObject message)
    {
        this.pendingAbondonGameMsg = message;
        this.abandonGameConfirmPopup.SetActive(true);
        this.abandonGameText.text = this.client.textTranslator.getTextForKey("TK_CONFIRM_ABANDON", false);
        this.client.textTranslator.SetTextForButton(this.abandonGameButtonAbandon, "TK_BTN_ABANDON", false);
        this.client.textTranslator.SetTextForButton(this.abandonGameButtonCancel, "TK_BTN_CANCEL", false);
    }

    public void handleCancelAbandonGamePopup()
    {
        this.pendingAbondonGameMsg = null;
        this.abandonGameConfirmPopup.SetActive(false);
    }

    /// <summary>
    /// Sends the stored message and clears it. It then shows the waiting popup with a cancel
    /// button, so the five-second timer is not started, and tells the pre-game menu.
    /// </summary>
    public void handleConfirmAbandonGamePopup()
    {
        this.client.networkManager.SendMessageToServer(this.pendingAbondonGameMsg);
        this.pendingAbondonGameMsg = null;
        this.abandonGameConfirmPopup.SetActive(false);
        this.showPopupWaitingForServer(true);
        this.client.preGameMenu.handleAbandonGameConfirmed();
    }

    /// <summary>
    /// Resumes the turn timer, then shows the whistle icon with the kick-off title and plays the
    /// single-whistle sound.
    /// </summary>
    public void dismissHelpTipsIntro()
    {
        this.client.gameProcessor.turnTimerControl.resume();
        this.helpTipsIntroPopup.SetActive(false);
        this.client.gameProcessor.inGameMenu.displayIcon(InGameMenu.ICON_TYPE_WHISTLE, client.textTranslator.getTextForKey("TK_TITLE_KICK_OFF", false));
        client.musicManager.playFX(MusicManager.SFX_WHISTLE_SINGLE);
    }

    /// <summary>
    /// Closes the boosts-consumed popup and opens the purchase page.
    /// </summary>
    public void openBoostsStore()
    {
        this.boostsConsumedPopup.SetActive(false);
        this.client.preGameMenu.OpenPurchasePage();
    }

    public void showForcedTutorialPopup()
    {
        this.forcedTutorialPopup.SetActive(true);
        this.client.textTranslator.SetTextForButton(this.forcedTutorialPopupBtnStart, "TK_BTN_TUTORIAL", true);
        this.client.textTranslator.SetTextForButton(this.forcedTutorialPopupBtnLater, "TK_BTN_LATER", false);
        this.forcedTutorialPopupText.text = this.client.textTranslator.getTextForKey("TK_START_TUTORIAL_POPUP_TEXT", false);
    }

    /// <summary>
    /// The pre-game menu's tutorial handler is called only when startTutorial is true. Otherwise
    /// the popup just closes.
    /// </summary>
    public void dismissForcedTutorialPopup(bool startTutorial)
    {
        this.forcedTutorialPopup.SetActive(false);
        if (startTutorial)
        {
            this.client.gameProcessor.preGameMenu.handleTutorialButton();
        }
    }

    public void showAdviseEmailPopup()
    {
        this.adviseAddEmailPopup.SetActive(true);
        this.adviseAddEmailPopupText.text = this.client.textTranslator.getTextForKey("TK_TEXT_SUGGEST_ADD_EMAIL", false);
        this.client.textTranslator.SetTextForButton(this.adviseAddEmailPopupBtnNo, "TK_BTN_LATER", false);
        this.client.textTranslator.SetTextForButton(this.adviseAddEmailPopupBtnYes, "TK_BTN_SETTINGS", false);
    }

    /// <summary>
    /// Both ways of closing the advise-email popup turn challenges back on. Accepting also opens
    /// settings.
    /// </summary>
    public void dismissAdviseEmailPopup()
    {
        this.adviseAddEmailPopup.SetActive(false);
        this.client.canRecieveChallenges = true;
    }

    public void handleAcceptAddEmail()
    {
        this.adviseAddEmailPopup.SetActive(false);
        this.client.preGameMenu.handleSettingsButton();
        this.client.canRecieveChallenges = true;
    }

    public void showPenaltyShootoutPopup()
    {
        this.penaltyShootoutPopup.SetActive(true);
        this.penaltyShootoutPopupText.text = this.client.textTranslator.getTextForKey("TK_TEXT_PENALTY_SHOOTOUT_STARTED", false);
        this.client.textTranslator.SetTextForButton(this.penaltyShootoutPopupOKBtn, "TK_BTN_OK", false);
        client.musicManager.playFX(MusicManager.SFX_PENALTY_SHOOTOUT);
    }

    /// <summary>
    /// Penalty shootout data is selected only after the popup is hidden.
    /// </summary>
    public void dismissPenaltyShootoutPopup()
    {
        this.penaltyShootoutPopup.SetActive(false);
        this.client.gameProcessor.selectPenaltyShootoutData();
    }

    /// <summary>
    /// Fills in the points used. A pointsUsed of -1 means a different text is shown instead, the
    /// one about model or name changes.
    /// </summary>
    public void showCustomizePlayerBackConfirmPopup(int pointsUsed)
    {
        this.customizePlayersBackConfirmPopup.SetActive(true);
        string text = this.client.textTranslator.getTextForKey("TK_CUSTOMIZE_PLAYER_CONFIRM_BACK_TEXT", false);
        text = text.Replace("TKS_POINTS_USED", string.Empty + pointsUsed);
        if (pointsUsed == -1)
        {
            text = this.client.textTranslator.getTextForKey("TK_CUSTOMIZE_PLAYER_CONFIRM_BACK_WITH_MODEL_OR_NAME_CHANGES_TEXT", false);
        }
        this.customizePlayersBackConfirmPopupText.text = text;
        this.client.textTranslator.SetTextForButton(this.customizePlayersBackConfirmPopupBackBtn, "TK_BTN_NO", false);
        this.client.textTranslator.SetTextForButton(this.customizePlayersBackConfirmPopupSaveBtn, "TK_BTN_SAVE", false);
    }

    public void dismissCustomizePlayerBackConfirmPopup()
    {
        this.customizePlayersBackConfirmPopup.SetActive(false);
    }

    public void showWaitingForLatestCustomDataPopup()
    {
        this.waitingForLatestCustomDataPopup.SetActive(true);
        this.client.textTranslator.SetTextForButton(this.waitingForLatestCustomDataPopupCancelButton, "TK_BTN_CANCEL", false);
        this.waitingForLatestCustomDataPopupText.text = this.client.textTranslator.getTextForKey("TK_WAITING_ON_SERVER", false);
    }

    /// <summary>
    /// Hides the popup and moves the pre-game menu to state 3.
    /// </summary>
    public void handleCancelWaitingForLatestCustomDataPopup()
    {
        this.waitingForLatestCustomDataPopup.SetActive(false);
        this.client.preGameMenu.shiftToMenuForState(3);
    }

    public void showResetPlayerPointsPopup()
    {
        this.resetPlayerPointsPopup.SetActive(true);
        string text = this.client.textTranslator.getTextForKey("TK_TEXT_RESET_POINTS", false);
        this.resetPlayerPointsPopupText.text = text;
        this.client.textTranslator.SetTextForButton(this.resetPlayerPointsPopupCancelButton, "TK_BTN_CANCEL", false);
        this.client.textTranslator.SetTextForButton(this.resetPlayerPointsPopupResetButton, "TK_BTN_RESET", false);
        this.resetPlayerPointsPopupResetButton.gameObject.SetActive(true);
    }

    public void handleResetPlayerPointsCancel()
    {
        this.resetPlayerPointsPopup.SetActive(false);
    }

    /// <summary>
    /// Sends the "CRTP" reset request and shows the waiting popup without a cancel button. If the
    /// server does not answer within five seconds, cancelling then shows the server error popup.
    /// </summary>
    public void handleResetPlayerPointsReset()
    {
        this.resetPlayerPointsPopup.SetActive(false);
        JSONObject message = new JSONObject();
        message.AddField("ty", "CRTP");
        this.client.networkManager.SendMessageToServer(message);
        this.showPopupWaitingForServer(false);
    }

    public void handleResetPlayerPointsStore()
    {
        this.resetPlayerPointsPopup.SetActive(false);
        this.client.preGameMenu.HandleStorePageButton();
    }

    public void handlePurchasedPointsMyTeamButton()
    {
        this.purchasedPointsPopup.SetActive(false);
        this.client.preGameMenu.handleCustomizePlayersButton();
    }

    public void showExitConfirmPopup()
    {
        this.exitPopup.SetActive(true);
        string text = this.client.textTranslator.getTextForKey("TK_EXIT_CONFIRM", false);
        this.exitPopupText.text = text;
        this.client.textTranslator.SetTextForButton(this.exitPopupConfirm, "TK_BTN_QUIT", true);
        this.client.textTranslator.SetTextForButton(this.exitPopupCancel, "TK_BTN_CANCEL", true);
    }

    public void handleExistPopupCancel()
    {
        this.exitPopup.SetActive(false);
    }

    /// <summary>
    /// Application.Quit ends the player application. In the Unity editor it has no effect.
    /// </summary>
    public void handleExistPopupConfirm()
    {
        Application.Quit();
    }

    public void showReportPlayerPopup()
    {
        this.reportPlayerPopup.SetActive(true);
        string text = this.client.textTranslator.getTextForKey("TK_REPORT_PLAYER", false);
        this.reportPlayerText.text = text;
        this.client.textTranslator.SetTextForButton(this.reportPlayerReportButton, "TK_BTN_REPORT", true);
        this.client.textTranslator.SetTextForButton(this.reportPlayerCancelButton, "TK_BTN_CANCEL", true);
    }

    /// <summary>
    /// The report is sent only when both sides' ids are known, with -1 meaning not set. It names
    /// the opponent: the away id, unless the local player is away, in which case the home id. The
    /// confirmation appears either way.
    /// </summary>
    public void handleReportPlayerReportButton()
    {
        this.reportPlayerPopup.SetActive(false);
        if (this.client.gameProcessor.activeGameAwayPlayerId != -1 && this.client.gameProcessor.activeGameHomePlayerId != -1)
        {
            int playerId = this.client.gameProcessor.activeGameAwayPlayerId;
            if (this.client.gameProcessor.activeGameAwayPlayerId == this.client.myHumanId)
            {
                playerId = this.client.gameProcessor.activeGameHomePlayerId;
            }
            JSONObject message = new JSONObject();
            message.AddField("ty", "RP");
            message.AddField("dp", playerId);
            message.AddField("dg", this.client.gameProcessor.gameId);
            message.AddField("dt", this.client.gameProcessor.turnNumber);
            this.client.networkManager.SendMessageToServer(message);
        }
        this.showReportPlayerConfirmedPopup();
    }

    public void handleReportPlayerCancelButton()
    {
        this.reportPlayerPopup.SetActive(false);
    }

    public void showReportPlayerConfirmedPopup()
    {
        this.reportPlayerConfirmedPopup.SetActive(true);
        string text = this.client.textTranslator.getTextForKey("TK_REPORT_PLAYER_CONFIRMED", false);
        this.reportPlayerConfirmedText.text = text;
        this.client.textTranslator.SetTextForButton(this.reportPlayerConfirmedOKButton, "TK_BTN_OK", true);
    }

    public void handleReportPlayerConfirmedOKButton()
    {
        this.reportPlayerConfirmedPopup.SetActive(false);
    }

    /// <summary>
    /// Opens the bug report with localized texts and empties any earlier entry.
    /// </summary>
    public void handleReportBugButton()
    {
        this.reportBugPopup.SetActive(true);
        this.reportBugPlaceholderText.text = this.client.textTranslator.getTextForKey("TK_REPORT_BUG_DESC", false);
        this.reportBugIntroText.text = this.client.textTranslator.getTextForKey("TK_REPORT_BUG_INTRO", false);
        this.client.textTranslator.SetTextForButton(this.reportBugReportBtn, "TK_BTN_REPORT_BUG", true);
        this.client.textTranslator.SetTextForButton(this.reportBugCancelBtn, "TK_BTN_CANCEL", true);
        this.reportBugEnteredText.text = string.Empty;
    }

    /// <summary>
    /// Only non-empty text is sent as an "RB" message. The closing text is shown through the
    /// general popup either way, which pauses the turn timer until that popup is dismissed.
    /// </summary>
    public void handleReportBugReportButton()
    {
        string theBugReport = this.reportBugEnteredText.text;
        if (theBugReport.Length > 0)
        {
            JSONObject message = new JSONObject();
            message.AddField("ty", "RB");
            message.AddField("d", theBugReport);
            this.client.networkManager.SendMessageToServer(message);
        }
        this.reportBugPopup.SetActive(false);
        this.showGeneralTextPopup(this.client.textTranslator.getTextForKey("TK_REPORT_BUG_OUTRO", false));
    }

    public void handleReportBugCancelButton()
    {
        this.reportBugPopup.SetActive(false);
    }
}
