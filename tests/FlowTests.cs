using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using GameServer;
using UnityEngine;
using Xunit;

/// <summary>The menu's server flows (issue 7): the host's scene against the stand-in server; a second player speaks the protocol's lines in-process.</summary>
public class FlowTests
{
	static PreGameMenu Menu => Scene.preGameMenu;
	static EvvarexClient Client => Scene.client;
	static PopupManager Popups => Scene.popupManager;

	static JsonNode Ask(State state, string line)
	{
		lock (state) return JsonNode.Parse(state.Handle(line));
	}

	static string T(string key) => Client.textTranslator.getTextForKey(key);

	static bool Waiting => Popups.waitingOnServerPopup.activeSelf;

	/// <summary>A game against the computer played to the given turn by the protocol's lines, the ball kept by the kick-off player; mi the player's move intents.</summary>
	static int PlaySolo(State s, Account a, int turns, string mi = "")
	{
		int gi = (int)Ask(s, $$"""{"ty":"CSG","h":{{a.Hi}}}""")["gi"];
		for (int tn = 0; tn <= turns; tn++) PlayTurn(s, a, gi, tn, mi, a.Id * 10 + 1);
		return gi;
	}

	/// <summary>One turn: the player's intents mi (the computer has none), then the rendering report naming the ball's holder acpp.</summary>
	static void PlayTurn(State s, Account a, int gi, int tn, string mi, int acpp)
	{
		int h = a.Hi;
		if (tn > 0) {
			Ask(s, $$"""{"ty":"CSTE","gi":{{gi}},"tn":{{tn}},"hpi":{{h}},"h":{{h}},"mi":[{{mi}}]}""");
			Ask(s, $$"""{"ty":"CSTE","gi":{{gi}},"tn":{{tn}},"hpi":1,"h":{{h}},"mi":[]}""");
			Ask(s, $$"""{"ty":"PRTDR","gi":{{gi}},"tn":{{tn}},"h":{{h}}}""");
		}
		Ask(s, $$"""{"ty":"CRS","gi":{{gi}},"tn":{{tn}},"h":{{h}},"acpp":{{acpp}}}""");
		Ask(s, $$"""{"ty":"PTDR","gi":{{gi}},"tn":{{tn}},"h":{{h}}}""");
	}

	static void OpenResumableGames(int count)
	{
		Harness.Press(Menu.resumableGamesButton);
		Harness.Until(() => Client.resumableGamesList.Count == count && !Waiting);
	}

	/// <summary>The custom players page, opened from the team page once the server has sent the latest data.</summary>
	static void OpenCustomPlayers()
	{
		Harness.Press(Menu.myTeamButton);
		Harness.Press(Menu.customizePlayersButton);
		Harness.UntilMenu((int)EvvarexClient.menuStates.CUSTOM_PLAYER_PAGE);
	}

	[Fact]
	public void ResumedGameGoesOnFromItsSavedTurnAndCanBePutOffAgain()
	{
		using Running server = Server.Start();
		Account a = Harness.LogIn(server, "7001");
		int runner = a.Id * 10 + 2;
		int gi = PlaySolo(server.State, a, 1, $$"""{"mvt":0,"pi":{{runner}},"dc":9,"dr":11}""");
		OpenResumableGames(1);
		Harness.Press(Harness.Row(Menu.resumableGamesPanel, 0));
		Harness.Press(Menu.resumeGameButton);

		// Put off at turn 2: the kick-off and turn 1 are played again, then the player's turn 2 begins where turn 1 left him, and is sent.
		Harness.Until(() => Scene.processor.humanTurnInProgress);
		Assert.Equal(2, Scene.processor.turnNumber);
		PlayerControl p = Scene.processor.allPlayersMap[runner].GetComponent<PlayerControl>();
		Assert.Equal(new[] { 9, 11 }, new[] { p.getCurrentCol(), p.getCurrentRow() });
		Harness.Hold(Scene.doneButton);
		Harness.Until(() => server.State.Games[gi].Tn == 2);

		Harness.Until(() => Scene.processor.humanTurnInProgress);
		Harness.Press(Scene.inGameMenu.menuButtonActualButton);
		Harness.Press(Scene.inGameMenu.minuMenuResumeGameLaterBtn);
		Assert.Equal(1, Menu.currentMenuState);
		Harness.Until(() => Client.resumableGamesList[0].GetField("tn").f == 2);
	}

	[Fact]
	public void AGamePutOffTwoTurnsAfterAPassThatNobodyTookReplaysThemAsPlayedAndGoesOn()
	{
		using Running server = Server.Start();
		Account a = Harness.LogIn(server, "7002");
		int runner = a.Id * 10 + 2;
		int gi = PlaySolo(server.State, a, 0);
		// In turn 1 a pass that nobody takes; another player moves in turn 2; in turn 3 one runs over the ball, where it lay since turn 1, and takes it.
		PlayTurn(server.State, a, gi, 1, $$"""{"mvt":1,"pi":{{a.Id * 10 + 1}},"dc":8,"dr":9}""", -1);
		PlayTurn(server.State, a, gi, 2, $$"""{"mvt":0,"pi":{{a.Id * 10 + 4}},"dc":5,"dr":4}""", -1);
		PlayTurn(server.State, a, gi, 3, $$"""{"mvt":0,"pi":{{runner}},"dc":8,"dr":8}""", runner);
		OpenResumableGames(1);
		Harness.Press(Harness.Row(Menu.resumableGamesPanel, 0));
		Harness.Press(Menu.resumeGameButton);

		// Turns 2 and 3 are played again from the loose ball, and come out as they were played: no conflict to show.
		Harness.Until(() => Scene.processor.humanTurnInProgress);
		Assert.Equal(4, Scene.processor.turnNumber);
		Assert.Same(Scene.processor.allPlayersMap[runner].GetComponent<PlayerControl>(), Scene.processor.soccerBallControl.possessingPlayer);
		Assert.False(Popups.conflictPopup.activeSelf);
		Harness.Hold(Scene.doneButton);
		Harness.Until(() => server.State.Games[gi].Tn == 4);
	}

	[Fact]
	public void AResumedGameTakesNoLiveChallenge()
	{
		using Running server = Server.Start();
		Account b = Harness.NewAccount(server, "7012");
		Account a = Harness.LogIn(server, "7011");
		PlaySolo(server.State, a, 3);
		OpenResumableGames(1);
		Harness.Press(Harness.Row(Menu.resumableGamesPanel, 0));
		Harness.Press(Menu.resumeGameButton);
		Harness.Until(() => Scene.processor.humanTurnInProgress);
		Ask(server.State, $$"""{"ty":"PROGR","fi":{{a.Hi}},"h":{{b.Hi}}}""");
		Harness.Until(() => Popups.challengedPopup.activeSelf || !Scene.processor.humanTurnInProgress);
		Assert.False(Popups.challengedPopup.activeSelf);
	}

	[Fact]
	public void FinishedGameShowsItsResultAndAnAbandonedGameEnds()
	{
		using Running server = Server.Start();
		Account a = Harness.LogIn(server, "7101"), b = Harness.NewAccount(server, "7102");
		// An online game that the opponent forfeited at once, and an unfinished game against the computer.
		Ask(server.State, $$"""{"ty":"PROGR","h":{{a.Hi}}}""");
		int quit = (int)Ask(server.State, $$"""{"ty":"PROGR","h":{{b.Hi}}}""")["gi"];
		Ask(server.State, $$"""{"ty":"CQ","gi":{{quit}},"h":{{b.Hi}}}""");
		int open = PlaySolo(server.State, a, 0);
		OpenResumableGames(2);

		int finished = Client.resumableGamesList.FindIndex(g => (int)g.GetField("gi").f == quit);
		Harness.Press(Harness.Row(Menu.resumableGamesPanel, finished));
		Assert.False(Menu.abandonGameButton.gameObject.activeSelf);
		Harness.Press(Menu.resumeGameButton);
		Harness.UntilMenu((int)EvvarexClient.menuStates.POST_GAME_FOR_RESUMABLE_REPLAY_WATCH);
		Assert.Equal(T("TK_YOU_WIN"), Menu.postGameResultText.text);
		Assert.StartsWith(T("TK_TITLE_POINTS_EARNED") + ": 3\n", Menu.postGamePointsText.text);

		// It ended before a turn was played: there is nothing to watch.
		Harness.Press(Menu.postGameWatchReplayButton);
		Harness.Until(() => Popups.generalTextPopup.activeSelf);
		Assert.Equal(T("TK_REPLAY_NOT_CURRENTLY_AVAILABLE"), Popups.generalTextPopupText.text);

		// Back on the list the seen result is gone; abandoning the other game ends it for this account.
		Harness.Press(Menu.backButton);
		Harness.Until(() => Client.resumableGamesList.Count == 1 && !Waiting);
		Harness.Press(Harness.Row(Menu.resumableGamesPanel, 0));
		Harness.Press(Menu.abandonGameButton);
		Assert.True(Popups.abandonGameConfirmPopup.activeSelf);
		Harness.Press(Popups.abandonGameButtonAbandon);
		Harness.Until(() => server.State.Games[open].Phase == 2 && !Waiting);
		Assert.Empty(Client.resumableGamesList);
		Assert.Equal(a.Id, server.State.Games[open].QuitBy);
		// The main menu shows the new total.
		Harness.Press(Menu.backButton);
		Assert.Equal(T("TK_TITLE_POINTS") + ": 3", Menu.pointsText.text);
	}

	[Fact]
	public void ReplayPlaysThroughAndReturnsToItsPage()
	{
		using Running server = Server.Start();
		Account a = Harness.LogIn(server, "7201");
		int gi = PlaySolo(server.State, a, 3);
		Ask(server.State, $$"""{"ty":"CQ","gi":{{gi}},"h":{{a.Hi}}}""");
		int watched = Harness.Stat("REPLAYS_WATCHED");

		Harness.Press(Menu.watchButton);
		Harness.Until(() => Client.rewatchableGameData.Count == 1 && Menu.watchReplayButton.gameObject.activeSelf);
		Harness.Press(Menu.watchReplayButton);
		int lastTurn = 0;
		Harness.Until(() => Scene.processor.replayMode && Menu.currentMenuState == -1);
		Harness.Until(() => {
			lastTurn = Math.Max(lastTurn, Scene.processor.turnNumber);
			return Menu.currentMenuState == (int)EvvarexClient.menuStates.WATCHABLE_GAMES_PAGE;
		}, 120);
		Assert.Equal(3, lastTurn);
		Assert.Equal(watched + 1, Harness.Stat("REPLAYS_WATCHED"));
	}

	[Fact]
	public void LeaderboardListsTheAccountsByPoints()
	{
		using Running server = Server.Start();
		Harness.NewAccount(server, "7302", 5);
		Harness.NewAccount(server, "7303", 40);
		Harness.NewAccount(server, "7304", 12);
		Harness.LogIn(server, "7301");
		Harness.Press(Menu.leadersButton);
		Assert.True(Waiting);
		Harness.Until(() => !Waiting);
		Assert.Equal(new[] { "Team7303", "Team7304", "Team7302", "Team7301" }, Client.leaderBoardData.Select(l => l.GetField("tmn").str));
		Assert.StartsWith("Team7303\n", Menu.leaderDetailsText.text);
		Harness.Press(Menu.leaderboardPanel.GetComponentsInChildren<LeaderboardRow>()[2].watchReplayButton);
		Assert.StartsWith("Team7302\n", Menu.leaderDetailsText.text);
	}

	[Fact]
	public void FriendsAreFoundByNameAddedAndCountedOnline()
	{
		using Running server = Server.Start();
		Account b = Harness.NewAccount(server, "7402");
		Account a = Harness.LogIn(server, "7401");
		Harness.Press(Menu.friendsButton);

		Menu.friendSearchText.text = "Nobody";
		Harness.Press(Menu.searchFriendButton);
		Harness.Until(() => Menu.friendSearchResultText.text == T("TK_TITLE_FRIEND_NOT_FOUND"));
		Assert.False(Menu.addFriendButton.gameObject.activeSelf);

		Menu.friendSearchText.text = "team7402";
		Harness.Press(Menu.searchFriendButton);
		Harness.Until(() => Menu.addFriendButton.gameObject.activeSelf);
		Harness.Press(Menu.addFriendButton);
		Harness.Until(() => Client.friends.Count == 1);
		Assert.Equal("Team7402", Client.friends[0].GetField("tmn").str);
		Assert.Contains(a.Id, b.Friends);

		// The live poll (PALG) counts the friends seen lately.
		Harness.Until(() => Client.onlineFriends == 1);
		Assert.EndsWith(": 1", Menu.onlineFriendsText.text);
	}

	[Fact]
	public void FriendChallengeIsDeclinedOrAccepted()
	{
		using Running server = Server.Start();
		Account b = Harness.NewAccount(server, "7502");
		Account a = Harness.NewAccount(server, "7501");
		a.Friends.Add(b.Id);
		b.Friends.Add(a.Id);
		Harness.Launch("7501");
		Harness.UntilMenu(1);

		// The friend challenges the player, whose live poll shows the challenge; the player declines.
		Ask(server.State, $$"""{"ty":"PROGR","fi":{{a.Hi}},"h":{{b.Hi}}}""");
		Harness.Until(() => Popups.challengedPopup.activeSelf);
		Assert.Contains("Team7502", Popups.challengedPopupByName.text);
		Harness.Press(Popups.challengedPopupByButtonDecline);
		Harness.UntilAnswered();
		Assert.Equal("SLAGR", (string)Ask(server.State, $$"""{"ty":"PROGR","fi":{{a.Hi}},"h":{{b.Hi}}}""")["ty"]);

		// The player challenges its friend, who sees it on the next live poll and accepts: both get the online game's start.
		Harness.Press(Menu.friendsButton);
		Harness.Press(Harness.Row(Menu.friendsPanel, 0));
		Harness.Press(Menu.challengeFriendButton);
		Assert.True(Popups.waitingOnPlayerPopup.activeSelf);
		Harness.Until(() => { lock (server.State) return server.State.Challenges.Any(c => c.FromId == a.Id && c.ToId == b.Id); });
		JsonNode seen = Ask(server.State, $$"""{"ty":"PALG","h":{{b.Hi}}}""");
		Assert.Equal(("SLAGP", a.Hi), ((string)seen["ty"], (int)seen["chi"]));
		JsonNode start = Ask(server.State, $$"""{"ty":"CALC","h":{{b.Hi}}}""");
		Assert.Equal(0, (int)start["tn"]);
		Assert.Null(start["autoStartedAIGame"]);
		Harness.Until(() => Menu.gameStartMessage != null);
		Assert.Equal(7, Menu.currentMenuState);
		Assert.Equal((int)start["gi"], (int)Menu.gameStartMessage.GetField("gi").f);
		Assert.StartsWith("Team7502", Menu.awayTeamNameText.text);
	}

	[Fact]
	public void AFriendsChallengeIsAcceptedFromItsPopup()
	{
		using Running server = Server.Start();
		Account b = Harness.NewAccount(server, "7512");
		Account a = Harness.NewAccount(server, "7511");
		Harness.Launch("7511");
		Harness.UntilMenu(1);
		Ask(server.State, $$"""{"ty":"PROGR","fi":{{a.Hi}},"h":{{b.Hi}}}""");
		Harness.Until(() => Popups.challengedPopup.activeSelf);
		Harness.Press(Popups.challengedPopupByButtonAccept);
		Harness.Until(() => Menu.gameStartMessage != null);
		Assert.Equal(7, Menu.currentMenuState);
		Assert.StartsWith("Team7512", Menu.homeTeamNameText.text);
	}

	[Fact]
	public void OnlineGameWaitsForBothSidesAndEndsWhenTheOpponentQuits()
	{
		using Running server = Server.Start();
		Account b = Harness.NewAccount(server, "7602");
		Account a = Harness.LogIn(server, "7601");
		State s = server.State;

		// The player waits for anyone (POGNR) until a second player asks too: the game starts for both, the waiting one at home.
		Harness.Press(Menu.playOnlineButton);
		Harness.Until(() => { lock (s) return s.Challenges.Any(c => c.FromId == a.Id); });
		int gi = (int)Ask(s, $$"""{"ty":"PROGR","h":{{b.Hi}}}""")["gi"];
		Harness.Until(() => Menu.gameStartMessage != null);
		Harness.Press(Menu.startGameButton);
		Assert.False(Scene.processor.soloGame);

		// Turn 0 is confirmed once both sides have reported; the home side's report decides who holds the ball.
		Harness.Until(() => s.Games[gi].Crs[0] != null);
		EngineLoop.RunFor(1);
		Assert.False(Scene.processor.humanTurnInProgress);
		Ask(s, $$"""{"ty":"CRS","gi":{{gi}},"tn":0,"h":{{b.Hi}},"cp":true,"acpp":{{b.Id * 10 + 1}}}""");
		JsonNode src = Ask(s, $$"""{"ty":"PTDR","gi":{{gi}},"tn":0,"h":{{b.Hi}}}""");
		Assert.Equal(a.Id * 10 + 1, (int)src["app"]);
		Harness.Until(() => Scene.processor.humanTurnInProgress);
		Assert.Equal(a.Id * 10 + 1, Scene.processor.soccerBallControl.possessingPlayer.id);

		// Turn 1 comes once both sides' intents are in, the same data for both.
		Harness.Hold(Scene.doneButton);
		Harness.Until(() => s.Games[gi].Cste[0] != null);
		EngineLoop.RunFor(1);
		Assert.Equal(0, Scene.processor.mostRecentServerMessage.GetField("tn").f);
		Ask(s, $$"""{"ty":"CSTE","gi":{{gi}},"tn":1,"hpi":{{b.Hi}},"h":{{b.Hi}},"mi":[]}""");
		JsonNode turn = Ask(s, $$"""{"ty":"PRTDR","gi":{{gi}},"tn":1,"h":{{b.Hi}}}""");
		Harness.Until(() => Scene.processor.mostRecentServerMessage.GetField("tn").f == 1);
		Assert.Equal((int)turn["bd"]["dc"], (int)Scene.processor.mostRecentServerMessage.GetField("bd").GetField("dc").f);

		// The opponent forfeits: the player's next poll gets SGQ, and the result page shows the forfeit.
		Ask(s, $$"""{"ty":"CQ","gi":{{gi}},"h":{{b.Hi}}}""");
		Harness.Until(() => Scene.inGameMenu.gameWasQuitPanel.activeSelf);
		Harness.Press(Scene.inGameMenu.gameWasQuitPanel.GetComponentInChildren<UnityEngine.UI.Button>());
		Assert.Equal(T("TK_OPPONENT_FORFIETED_SHORT"), Menu.postGameResultText.text);
		Assert.Equal(3, a.Points);
	}

	[Fact]
	public void CustomPlayersAreSavedAndTheirPointsReset()
	{
		using Running server = Server.Start();
		Account a = Harness.LogIn(server, "7701");
		// All six named by the user before; the first player two points short of the most, the keeper at it.
		lock (server.State) {
			foreach (Player p in a.Players) p.N = "Own " + p.I;
			a.Players[0].Psps = 58;
			a.Players[0].Pspt = a.Players[0].Pspa = a.Players[0].Pspd = a.Players[0].Pspr = 60;
			a.Players[5].Gss = a.Players[5].Gsta = a.Players[5].Gstd = 100;
		}
		OpenCustomPlayers();

		Harness.Press(Menu.customPlayersPanel.GetComponentInChildren<PlayerNameBlock>().btn);
		Harness.Press(Menu.skillSliders[0].addPointsButton);
		Harness.Press(Menu.skillSliders[0].addPointsButton);
		Harness.Press(Menu.saveCustomPlayersButton);
		Harness.Until(() => !Popups.waitingForLatestCustomDataPopup.activeSelf);
		Assert.Equal(60, a.Players[0].Psps);
		Assert.Equal((48, 2), (a.Up, a.Aup));
		Assert.Equal(60, (int)Client.myTeamInfo[0].GetField("psps").f);
		Assert.All(new[] { "SUPERSTAR", "SUPERKEEPER", "MAKE_THEM_YOURS" }, k => Assert.True(Steamworks.SteamUserStats.GetAchievement(k, out bool done) && done, k));
		// The saved points are the slider's start now: they can't be taken back.
		Assert.False(Menu.skillSliders[0].decPointsButton.gameObject.activeSelf);

		// From the team page, a reset gives the spent points back (CRTP -> SCPCI) and reopens the custom players page.
		Harness.Press(Menu.backButton);
		Harness.Press(Menu.resetPointsButton);
		// The server is slow to answer: five seconds on, the waiting popup offers its cancel button.
		lock (server.State) {
			Harness.Press(Popups.resetPlayerPointsPopupResetButton);
			EngineLoop.RunFor(6);
			Assert.True(Popups.waitingOnServerCancelButton.gameObject.activeSelf);
		}
		Harness.Until(() => !Waiting);
		Assert.Equal(50, Client.upgradePoints);
		Assert.Equal(State.BaseSkill, a.Players[0].Psps);
		Assert.Equal("50", Menu.customizePlayersPointsAvailableValue.text);

		// A later wait, cancelled at once, is no server error.
		Harness.Press(Menu.backButton);
		Harness.Press(Menu.backButton);
		Harness.Press(Menu.leadersButton);
		Harness.Press(Popups.waitingOnServerCancelButton);
		Assert.False(Popups.serverErrorPopup.activeSelf);
	}

	[Fact]
	public void CustomPlayersAreRenamedRestyledAndKept()
	{
		using Running server = Server.Start();
		Account a = Harness.LogIn(server, "7711");
		OpenCustomPlayers();
		PlayerNameBlock row = Menu.customPlayersPanel.GetComponentInChildren<PlayerNameBlock>();
		Harness.Press(row.btn);

		Menu.customPlayerNameText.text = "Moby Dick";
		Harness.Press(Menu.customPlayerNameButton);
		Assert.Equal(T("TK_CUSTOM_PLAYER_NAME_NOT_ALLOWED"), Menu.customPlayerErrorText.text);
		Assert.Equal("Team7711 1", row.playerNameText.text);
		Menu.customPlayerNameText.text = "Speedy";
		Harness.Press(Menu.customPlayerNameButton);
		Assert.Equal("Speedy", row.playerNameText.text);
		Harness.Press(Menu.customPlayerModelButton);
		Harness.Press(Menu.customPlayerModelButton);
		Harness.Press(Menu.customPlayerModelButton);
		Harness.Press(Menu.customPlayerTokenButton);
		Assert.Equal((T("TK_SEX_FEMALE") + " 1", T("TK_TOKEN_TYPE_DIAMOND")),
			(Menu.customPlayerModelButton.GetComponentInChildren<UnityEngine.UI.Text>().text, Menu.customPlayerTokenButton.GetComponentInChildren<UnityEngine.UI.Text>().text));

		// Leaving asks to save the changes; saved, they come back at the next login.
		Harness.Press(Menu.backButton);
		Assert.Equal(T("TK_CUSTOMIZE_PLAYER_CONFIRM_BACK_WITH_MODEL_OR_NAME_CHANGES_TEXT"), Popups.customizePlayersBackConfirmPopupText.text);
		Harness.Press(Popups.customizePlayersBackConfirmPopupSaveBtn);
		Harness.Until(() => !Popups.waitingForLatestCustomDataPopup.activeSelf);
		Assert.Equal(("Speedy", ClientGameProcessor.MODEL_TYPE_FEMALE_1, TokenControl.TOKEN_TYPE_DIAMOND), (a.Players[0].N, a.Players[0].Mdt, a.Players[0].Ptt));
		Harness.Launch("7711");
		Harness.UntilMenu(1);
		JSONObject player = Client.myTeamInfo[0];
		Assert.Equal(("Speedy", 3, 0), (player.GetField("n").str, (int)player.GetField("mdt").f, (int)player.GetField("ptt").f));
	}

	[Fact]
	public void TheKeepersSkillIsRaisedAndSaved()
	{
		using Running server = Server.Start();
		Account a = Harness.LogIn(server, "7721");
		OpenCustomPlayers();
		Harness.Press(Menu.customPlayersPanel.GetComponentsInChildren<PlayerNameBlock>()[5].btn);
		Harness.Press(Menu.skillSliders[0].addPointsButton);
		Harness.Press(Menu.saveCustomPlayersButton);
		Harness.Until(() => !Popups.waitingForLatestCustomDataPopup.activeSelf);
		Assert.Equal((State.BaseSkill + 1, 49), (a.Players[5].Gss, a.Up));
	}

	[Fact]
	public void AccountIsRecoveredOnANewDeviceWithTheRightCode()
	{
		using Running server = Server.Start();
		Account a = Harness.NewAccount(server, "7801");
		a.Email = "keeper@example.com";
		Harness.Launch("7802");
		Harness.UntilMenu(10);
		Harness.Press(Menu.recoverAccountButton);
		Assert.False(Menu.sendRecoverCodeButton.gameObject.activeSelf);

		Harness.Press(Menu.sendRecoverEmailButton);
		Assert.Equal(T("TK_ERROR_NO_EMAIL_ENTERED"), Menu.recoverPageErrorMessage.text);
		Menu.recoverEmailText.text = "nobody@example.com";
		Harness.Press(Menu.sendRecoverEmailButton);
		Harness.Until(() => Menu.recoverPageErrorMessage.text == T("TK_ERROR_EMAIL_NOT_FOUND"));

		// The stand-in shows the code in a notice (gmc) instead of an email.
		Menu.recoverEmailText.text = "keeper@example.com";
		Harness.Press(Menu.sendRecoverEmailButton);
		Harness.Until(() => Menu.recoverPageMessageSentText.gameObject.activeSelf);
		Assert.False(Menu.sendRecoverEmailButton.gameObject.activeSelf);
		Assert.True(Popups.generalTextPopup.activeSelf);
		Assert.Contains(a.RecoveryCode + "\n", Popups.generalTextPopupText.text);

		Menu.recoverCodeText.text = a.RecoveryCode == "1000" ? "1001" : "1000";
		Harness.Press(Menu.sendRecoverCodeButton);
		Harness.Until(() => Menu.recoverPageErrorMessage.text == T("TK_ERROR_RECOVERY_KEY_NOT_FOUND"));
		Menu.recoverCodeText.text = a.RecoveryCode;
		Harness.Press(Menu.sendRecoverCodeButton);
		Harness.UntilMenu(1);
		Assert.Equal("Team7801", Client.teamName);
		Assert.Equal("7802", a.Device);
	}

	[Fact]
	public void SettingsAreKept()
	{
		using Running server = Server.Start();
		Harness.NewAccount(server, "7901").Tips = false;
		Harness.Launch("7901");
		Harness.UntilMenu(1);
		Harness.Press(Menu.settingsButton);
		Harness.Press(Menu.saveEmailButton);
		Assert.Equal(T("TK_ERROR_NO_EMAIL_ENTERED"), Menu.emailInfoText.text);
		Menu.emailEntryText.text = "striker@example.com";
		Harness.Press(Menu.saveEmailButton);
		Harness.UntilAnswered();
		// The volumes, language, quality, tips and camera panning are sent (CSA) on leaving the page.
		Menu.musicVolSlider.value = 0.25f;
		Menu.fxVolSlider.value = 0.5f;
		Harness.Press(Menu.nextLanguageButton);
		Harness.Press(Menu.nextLanguageButton);
		Harness.Press(Menu.prevLanguageButton);
		Harness.Press(Menu.qualityButton);
		Assert.EndsWith(T("TK_TITLE_GRAPHICS_LEVEL_FASTEST"), Menu.qualityText.text);
		Harness.Press(Menu.tipsButton);
		Harness.Press(Menu.scrollDirectionButton);
		Assert.Equal((0, true, false), (Menu.qualityLevel, Client.showHelpTips, Client.scrollDirectionNormal));
		Assert.EndsWith(": " + T("TK_TITLE_SCROLL_DIRECTION_REVERESED"), Menu.scrollDirectionText.text);
		Harness.Press(Menu.backButton);
		Harness.UntilAnswered();

		// All come back at the next login (CRLI).
		Harness.Launch("7901");
		Harness.UntilMenu(1);
		Assert.Equal("striker@example.com", Client.getEmailAddress());
		Assert.Equal((0.25f, 0.5f), (Scene.musicManager.musicSource.volume, Scene.musicManager.sfxSource.volume));
		Assert.Equal((TextTranslator.TK_SPANISH, 0, true, false), (Client.textTranslator.activeLangString, Menu.qualityLevel, Client.showHelpTips, Client.scrollDirectionNormal));
	}

	[Fact]
	public void ServerErrorsAreRetriedThenShownAndALogoutOrANewerVersionStopsTheClient()
	{
		using Running server = Server.Start();
		Account a = Harness.LogIn(server, "8001");
		lock (server.State) a.Email = "back@example.com";

		// The server no longer knows the client's id: each request gets ERROR, resent twice, then the popup.
		StringWriter transcript = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(TextWriter.Synchronized(transcript));
		Environment.SetEnvironmentVariable("GAME_SERVER_VERBOSE", "1");
		int hi = a.Hi;
		lock (server.State) a.Hi = 999;
		try {
			Harness.Press(Menu.leadersButton);
			Harness.Until(() => Popups.serverErrorPopup.activeSelf);
		} finally {
			Environment.SetEnvironmentVariable("GAME_SERVER_VERBOSE", null);
			Console.SetOut(console);
		}
		Assert.Equal(3, transcript.ToString().Split("\"ty\":\"CRLB\"").Length - 1);
		Assert.Equal(3, transcript.ToString().Split("\"ty\":\"ERROR\"").Length - 1);
		lock (server.State) a.Hi = hi;
		Harness.Press(Popups.serverErrorButtonOK);

		// The account is recovered on another device: this client's next request is logged out (FLO).
		Ask(server.State, """{"ty":"CRAE","em":"back@example.com"}""");
		Ask(server.State, $$"""{"ty":"CRAC","em":"back@example.com","cd":"{{a.RecoveryCode}}"}""");
		Ask(server.State, """{"ty":"CLI","kjigger":"other-device","kjagger":""}""");
		Harness.Press(Menu.leadersButton);
		Harness.UntilMenu(16);
		Assert.Equal(T("TK_ERROR_LOGGED_OUT"), Menu.errorText.text);

		// Its retry logs in by its own ids, no longer the account's: the signup page.
		Harness.Press(Menu.retryButton);
		Harness.UntilMenu(10);

		// A server newer than the client: the out-of-date page, without a retry.
		server.State.Version = EvvarexClient.CURRENT_VERSION + 1;
		Menu.signupNameText.text = "Newcomers";
		Harness.Press(Menu.createAccountButton);
		Harness.Until(() => Menu.errorText.text == T("TK_ERROR_WRONG_VERSION"));
		Assert.Equal(16, Menu.currentMenuState);
		Assert.False(Menu.retryButton.gameObject.activeSelf);
	}
}
