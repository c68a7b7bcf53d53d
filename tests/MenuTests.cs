/*
 * Drives the main menu the way a user would, by setting fields, pressing buttons and dragging
 * players through Harness, then checks menu fields, popups, the messages sent and the server's
 * state. Server state is shared with the server's own work, so every test reads or writes it under
 * lock(server.State). Replies arrive asynchronously, so Harness.Until polls for a condition
 * instead of asserting at once. Except in the retry test, the server is started before the client
 * launches, so login can succeed.
 */
using System.Linq;
using GameServer;
using UnityEngine;
using Xunit;

/// <summary>The main menu's pages (issue 3): each opened and used as a user's clicks, through the running program and the stand-in server.</summary>
public class MenuTests
{
	static PreGameMenu Menu => Scene.preGameMenu;
	static PopupManager Popups => Scene.popupManager;

	/// <summary>
	/// Expected texts go through the client's translator, so the assertions follow the active
	/// language rather than fixed strings.
	/// </summary>
	static string T(string key) => Scene.client.textTranslator.getTextForKey(key);

	[Fact]
	public void SignupRefusesBadNamesBeforeSendingAndShowsATakenOne()
	{
		using Running server = Server.Start();
		// Seeds a second account whose team name "Rovers" the signup below collides with.
		lock (server.State) server.State.CreateAccount("6002", "6002", "Rovers");
		Harness.Launch("6001");
		Harness.UntilMenu(10);

		Menu.signupNameText.text = "Big P.u T-a";
		Harness.Press(Menu.createAccountButton);
		Assert.Equal(T("TK_USERNAME_NOT_ALLOWED"), Menu.signupErrorText.text);
		Menu.signupNameText.text = " ab ";
		Harness.Press(Menu.createAccountButton);
		// " ab " has four characters with its spaces but two without, and the minimum-length
		// message is expected, so the spaces are not counted. The placeholder token is swapped for
		// 3 to match the shown text.
		Assert.Equal(T("TK_USERNAME_MIN_LENGTH").Replace("TKS_MIN_USERNAME_LENGTH", "3"), Menu.signupErrorText.text);
		Menu.signupNameText.text = "A Very Long Team Name";
		Harness.Press(Menu.createAccountButton);
		// This name has 21 characters, over the limit of 15.
		Assert.Equal(T("TK_USERNAME_MAX_LENGTH").Replace("TKS_MAX_USERNAME_LENGTH", "15"), Menu.signupErrorText.text);
		// None of the three refused names reached the server.
		Assert.False(Harness.Sent("CCR"));

		// A clean name goes to the server (CCR), which refuses one that is taken (SCRE).
		Menu.signupNameText.text = "rovers";
		// "rovers" differs from "Rovers" only in case, yet the existing-name error is expected.
		Harness.Press(Menu.createAccountButton);
		Assert.True(Harness.Sent("CCR"));
		Harness.Until(() => Menu.signupErrorText.text == T("TK_SIGNUP_ERROR_EXISTING_NAME"));
		// The refusal leaves the client on the signup page's state, 10.
		Assert.Equal(10, Menu.currentMenuState);
	}

	[Fact]
	public void GameAgainstTheComputerBeginsFromThePreGamePage()
	{
		using Running server = Server.Start();
		// Logs in with 12 points, which is expected to give the level-2 rank text.
		Harness.LogIn(server, "6101", 12);
		Assert.Equal("Team6101", Menu.teamNameText.text);
		Assert.Equal(T("TK_PLAYER_LEVEL_2"), Menu.rankText.text);
		Assert.EndsWith(": 12", Menu.pointsText.text);

		Harness.Press(Menu.playSoloButton);
		// Both popups are up while the game-start reply is pending, and the waiting popup closes
		// once it arrives.
		Assert.True(Menu.showingPreSoloPopup && Popups.waitingOnServerPopup.activeSelf);
		Harness.Until(() => Menu.gameStartMessage != null);
		Assert.Equal(7, Menu.currentMenuState);
		Assert.False(Popups.waitingOnServerPopup.activeSelf);
		Assert.True(Menu.startGameButton.gameObject.activeSelf);
		Assert.StartsWith("Team6101 (", Menu.homeTeamNameText.text);
		Assert.StartsWith(EvvarexClient.AI_TEAM_NAME + " (", Menu.awayTeamNameText.text);

		Harness.Press(Menu.startGameButton);
		Assert.Equal(-1, Menu.currentMenuState);
		Assert.True(Scene.processor.gameInProgress && Scene.processor.soloGame);
		// Waits for the first human turn, then checks that it is turn 1.
		Harness.Until(() => Scene.processor.humanTurnInProgress);
		Assert.Equal(1, Scene.processor.turnNumber);
	}

	[Fact]
	public void OnlineSearchWaitsOnThePreGamePageUntilCancelled()
	{
		using Running server = Server.Start();
		Account a = Harness.LogIn(server, "6201");
		// True while the server holds a challenge from this account.
		bool Waiting() { lock (server.State) return server.State.Challenges.Any(c => c.FromId == a.Id); }

		Harness.Press(Menu.playOnlineButton);
		Assert.Equal(7, Menu.currentMenuState);
		Assert.True(Menu.cancelSearchButton.gameObject.activeSelf);
		// While searching, only the cancel button is offered.
		Assert.False(Menu.startGameButton.gameObject.activeSelf);
		Assert.Equal(T("TK_TITLE_SEARCHING_FOR_GAMES"), Menu.awayTeamNameText.text);
		Harness.Until(Waiting);

		Harness.Press(Menu.cancelSearchButton);
		Assert.Equal(1, Menu.currentMenuState);
		// Cancelling must also remove the challenge on the server, not just change the page.
		Harness.Until(() => !Waiting());
	}

	[Fact]
	public void MyTeamPageListsThePlayersAndADraggedFormationIsSaved()
	{
		using Running server = Server.Start();
		Account a = Harness.LogIn(server, "6401");
		Harness.Press(Menu.myTeamButton);
		Assert.Contains("\nTeam6401 1 100/" + PlayerNameBlock.MAX_POINTS_PER_PLAYER, Menu.myTeamText.text);
		// The customize button's label is expected to show 50 points.
		Assert.Equal("50 POINTS AVAILABLE", Menu.customizePlayersButton.GetComponentInChildren<UnityEngine.UI.Text>().text);

		Harness.Press(Menu.formationButton);
		// Runs two engine seconds so that the formation's players exist before one is fetched.
		EngineLoop.RunFor(2);
		PlayerControl first = Menu.menuTeamMovingTrackPlayer.GetComponent<PlayerControl>();
		// With the ball, nobody left on the kick-off cell: refused before sending.
		Harness.Drag(first.gameObject, Scene.processor.gridManager.getPositionVectorForGrid(9, 6));
		Harness.Press(Menu.saveFormationButton);
		Assert.Equal(T("TK_FORMATION_INVALID"), Popups.generalTextPopupText.text);
		Assert.False(Harness.Sent("CSFM"));
		// A refused save must not grant the achievement.
		Assert.False(Steamworks.SteamUserStats.GetAchievement("STRATEGIST", out _));

		// Back on it, and without the ball from (8, 3) to (5, 3).
		Harness.Drag(first.gameObject, Scene.processor.gridManager.getPositionVectorForGrid(10, 6));
		Harness.Press(Menu.formationWithoutBallButton);
		Harness.Drag(first.gameObject, Scene.processor.gridManager.getPositionVectorForGrid(5, 3));
		// Records the with-ball cell (10, 6) followed by the without-ball cell (5, 3).
		Assert.Equal(new[] { 10, 6, 5, 3 }, Menu.formationPlayerChanges[first.id]);
		Harness.Press(Menu.saveFormationButton);
		Assert.True(Harness.Sent("CSFM"));
		Assert.True(Steamworks.SteamUserStats.GetAchievement("STRATEGIST", out bool achieved) && achieved);
		Assert.Equal(3, Menu.currentMenuState);
		Assert.False(Menu.formationMode);
		// The saved without-ball column reaches the server's account asynchronously.
		Harness.Until(() => a.Players[0].Cwob == 5);
	}

	[Fact]
	public void StoreListsTheBoostsHeld()
	{
		using Running server = Server.Start();
		Account a = Harness.LogIn(server, "6501");
		Harness.Press(Menu.storeButton);
		// Types 0 to 5, with each boost expected to be held 5 times.
		foreach (int type in Enumerable.Range(0, 6)) {
			Assert.Contains("\n" + T("TK_BOOST_DATA_NAME_TYPE_" + type) + ": 5 - " + T("TK_BOOST_DATA_DESC_TYPE_" + type), Menu.storeBoostsText.text);
		}
		Assert.True(Menu.storePurchaseTypeHighlights[0].activeSelf);
		Assert.False(Menu.storePurchaseTypeHighlights[1].activeSelf);

		// Each language (the account's, at login) names and tells every boost.
		foreach (string lang in new[] { TextTranslator.TK_ENGLISH, TextTranslator.TK_GERMAN, TextTranslator.TK_SPANISH, TextTranslator.TK_FRENCH,
			TextTranslator.TK_ITALIAN, TextTranslator.TK_DUTCH, TextTranslator.TK_PORTUGUESE, TextTranslator.TK_RUSSIAN }) {
			// The language is read at login, so each pass relaunches the client.
			lock (server.State) a.Lang = lang;
			Harness.Launch("6501");
			Harness.UntilMenu(1);
			Harness.Press(Menu.storeButton);
			// Checks the store text and every boost's short name for the missing-translation
			// marker.
			Assert.DoesNotContain("NO_TRANS_FOUND", Menu.storeBoostsText.text + string.Concat(Scene.client.boostData.Select(b => b.GetField("shortName").str)));
		}
	}

	[Fact]
	public void ErrorPageRetryConnectsOnceTheServerIsUp()
	{
		// No server is running yet, so launching ends on the error page, state 16.
		Harness.Launch("6601");
		Harness.UntilMenu(16);
		Assert.Equal(T("TK_ERROR_SERVER_CONNECTION"), Menu.errorText.text);
		Assert.True(Menu.retryButton.gameObject.activeSelf);

		using Running server = Server.Start();
		lock (server.State) server.State.CreateAccount("6601", "6601", "Late");
		Harness.Press(Menu.retryButton);
		Harness.UntilMenu(1);
		Assert.Equal("Late", Scene.client.teamName);
		// After a retry, the grid holds one block per cell.
		Assert.Equal(GridManager.GRID_SIZE_X * GridManager.GRID_SIZE_Y, Scene.processor.gridManager.gridBag.GetComponentsInChildren<GridBlock>().Length);

		// The server stops during the session: a click that sends opens the error page, and RETRY connects again once it is back.
		server.Stop();
		// The press sends a request to the stopped server, which leads to the error page.
		Harness.Press(Menu.settingsButton);
		Harness.UntilMenu(16);
		using Running restarted = Server.Start();
		// The restarted server begins empty, so the account is created again.
		lock (restarted.State) restarted.State.CreateAccount("6601", "6601", "Late");
		Harness.Press(Menu.retryButton);
		Harness.UntilMenu(1);
	}
}
