using System;
using System.Linq;
using System.Text.Json.Nodes;
using GameServer;
using UnityEngine;
using Xunit;

/// <summary>A match against the computer from the main menu, through the host's scene and the stand-in server on loopback.</summary>
public class MatchTests
{
	static ClientGameProcessor Game => Scene.processor;

	// From the main menu to the pre-game screen's start; report edits the kick-off's rendering report on the server before it is confirmed.
	static Game StartSolo(Running server, string steamId, bool tutorial = false, Action<Game, JsonObject> report = null)
	{
		lock (server.State) server.State.CreateAccount(steamId, steamId, "Rovers");
		Harness.Launch(steamId);
		Harness.Until(() => Scene.preGameMenu.currentMenuState == 1);
		if (tutorial) Harness.Press(Scene.preGameMenu.tutorialButton); else Harness.Press(Scene.preGameMenu.playSoloButton);
		Harness.Until(() => Scene.preGameMenu.gameStartMessage != null);
		Game g;
		lock (server.State) g = server.State.Games.Values.Single();
		Harness.Press(Scene.preGameMenu.startGameButton);
		if (report != null) {
			Harness.Until(() => { lock (server.State) return g.Crs[0] != null; });
			lock (server.State) report(g, g.Crs[0]);
		}
		Harness.Until(() => Game.humanTurnInProgress);
		return g;
	}

	// The done button (held) runs the turn's timer out; the computer answers, the turn renders and is confirmed.
	static void EndTurn()
	{
		int tn = Game.turnNumber;
		Harness.Hold(Scene.doneButton);
		Harness.Until(() => Game.humanTurnInProgress && Game.turnNumber == tn + 1);
	}

	// Plays (pressing done) up to the last turn, then sets the score the last turn ends with; no shot scores in it.
	static void PlayToTheLastTurn(Running server, Game g, int hs, int @as)
	{
		while (Game.turnNumber < 30) EndTurn();
		lock (server.State) { g.Hs = hs; g.As = @as; g.Rng = new Draws(0); }
		Harness.Hold(Scene.doneButton);
	}

	static PlayerControl Player(int id) => Game.allPlayersMap[id].GetComponent<PlayerControl>();
	static Vector3 Cell(int col, int row) => Game.gridManager.getPositionVectorForGrid(col, row);

	/// <summary>Draws every number as the same value: 0 misses every shot and saves every penalty, 0.99 scores them all, 0.2 lets the keeper save a near shot.</summary>
	class Draws : System.Random
	{
		readonly double value;
		public Draws(double value) { this.value = value; }
		protected override double Sample() { return value; }
	}

	[Fact]
	public void ATurnAgainstTheComputerRendersAndTheNextTurnStarts()
	{
		using Running server = Server.Start();
		Game g = StartSolo(server, "6101");
		Assert.Equal(1, Game.turnNumber);
		// The holder's token flashes white rather than turning see-through.
		Material token = Game.soccerBallControl.possessingPlayer.tokenControl.meshRenderer.material;
		Harness.Until(() => token.color.a != 0.5f, 2);
		Assert.Equal(1f, token.color.a);
		PlayerControl mover = Player(g.HomePlayers[1].I);
		int col = mover.getCurrentCol(), row = mover.getCurrentRow();
		Harness.Drag(mover.gameObject, Cell(col + 2, row) + Vector3.up);
		Assert.True(Game.clientMoveCollector.playerMoves.ContainsKey(mover.id));

		EndTurn();
		Assert.Equal(2, Game.turnNumber);
		Assert.Equal(new[] { col + 2, row }, new[] { mover.getCurrentCol(), mover.getCurrentRow() });
		lock (server.State) {
			Assert.Equal(1, g.Tn);
			Assert.Contains(g.Turns[1]["mo"].AsArray(), m => (int)m["pi"] <= 5);
		}
		Assert.False(Game.turnTimerControl.complete);
	}

	[Fact]
	public void TheInGameMenuTogglesNamesArrowsAndAudioReportsABugPausesAndQuits()
	{
		using Running server = Server.Start();
		Game g = StartSolo(server, "6109");
		InGameMenu menu = Scene.inGameMenu;
		Harness.Press(menu.namesToggleButton);
		Assert.False(Game.playerNamesShown);
		Harness.Press(menu.directionToggleBtn.GetComponent<UnityEngine.UI.Button>());
		Assert.True(menu.directionArrowToAway.activeSelf || menu.directionArrowToHome.activeSelf);
		Harness.Press(menu.directionToggleBtn.GetComponent<UnityEngine.UI.Button>());
		Assert.False(menu.directionArrowToAway.activeSelf || menu.directionArrowToHome.activeSelf);

		Harness.Press(menu.menuButtonActualButton);
		Assert.True(Game.turnTimerControl.paused);
		Harness.Press(menu.minuMenuAudioBtn);
		Assert.True(menu.miniMenuSoundPanel.activeSelf);
		menu.miniMenuSoundPanelMusicVolSlider.value = 0.25f;
		Harness.Press(menu.miniMenuSoundPanelBackButton);
		Assert.False(menu.miniMenuSoundPanel.activeSelf);
		Assert.False(Game.turnTimerControl.paused);
		Harness.UntilAnswered();

		Harness.Press(menu.menuButtonActualButton);
		Harness.Press(menu.minuMenuReportBug);
		Scene.popupManager.reportBugEnteredText.text = "ball stuck";
		Harness.Press(Scene.popupManager.reportBugReportBtn);
		Harness.Press(Scene.popupManager.generalTextPopupButtonOK);
		Harness.UntilAnswered();
		Harness.Press(menu.minuMenuForfeitBtn);
		Harness.Press(menu.quitConfirmConfirmBtn);
		Harness.UntilMenu(1);
		Harness.UntilAnswered();
		lock (server.State) {
			Assert.Equal(0.25, server.State.Accounts.Single().Mvl, 3);
			Assert.Equal("bug: ball stuck", server.State.Accounts.Single().Reports.Single());
			Assert.Equal(g.HomeId, g.QuitBy);
		}
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void AShotEndsInTheGoalOrTheKeepersHandsAsTheServerDecided(bool goal)
	{
		using Running server = Server.Start();
		int shooter = 0;
		// The kick-off taker stands at column 18, four cells from the computer's goal, with the ball.
		Game g = StartSolo(server, "6102", report: (game, crs) => {
			shooter = game.Holder;
			foreach (JsonNode p in crs["crd"]["ppo"].AsArray()) if ((int)p["i"] == shooter) p["c"] = 18;
			game.Rng = new Draws(goal ? 0.99 : 0.2);
		});
		Assert.Equal(shooter, Game.soccerBallControl.possessingPlayer.id);
		Assert.Equal(18, Player(shooter).getCurrentCol());
		// The keepers face the ball.
		foreach (KeeperControl keeper in new[] { Game.homeGoalKeeper(), Game.awayGoalKeeper() }) {
			Vector3 toBall = Game.soccerBall.transform.position - keeper.transform.position;
			toBall.y = 0;
			Assert.True(Vector3.Dot(keeper.transform.forward, toBall.normalized) > 0.9999f, keeper.name);
		}

		Harness.Click(Game.goalZone.awayShootButton);
		Assert.True(Game.myTargetShootSelectorControl.currentlyShowing);
		Harness.Click(Game.myTargetShootSelectorControl.leftSideControl);
		Assert.Equal(MoveIntention.MOVE_TYPE_SHOOT, Game.clientMoveCollector.playerMoves[shooter].moveType);
		EndTurn();

		Assert.Equal(goal ? 1 : 0, Game.homeTeamScore);
		Assert.Equal(0, Game.awayTeamScore);
		lock (server.State) Assert.Equal(goal ? 1 : 0, g.Hs);
		Assert.Equal(1, Game.owningTeam);
		if (goal) {
			// The computer kicks off from the centre.
			PlayerControl taker = Game.soccerBallControl.possessingPlayer;
			Assert.Equal(new[] { 1, 11, 6 }, new[] { taker.id, taker.getCurrentCol(), taker.getCurrentRow() });
		} else {
			Assert.True(Game.awayGoalKeeper().keeperHoldingBallForThrowIn);
		}
	}

	[Fact]
	public void AnOpponentOnThePassersCellTakesTheBallBeforeTheKickAndTheTurnsMovesHappen()
	{
		using Running server = Server.Start();
		int kicker = 0, thief = 0;
		// A computer's player stands on the kick-off taker's cell.
		Game g = StartSolo(server, "6107", report: (game, crs) => {
			kicker = game.Holder;
			thief = game.AwayPlayers[0].I;
			JsonArray ppo = crs["crd"]["ppo"].AsArray();
			JsonNode at = ppo.Single(p => (int)p["i"] == kicker), on = ppo.Single(p => (int)p["i"] == thief);
			on["c"] = (int)at["c"]; on["r"] = (int)at["r"];
		});
		// The taker passes back; another player runs two cells.
		GameObject pitch = GameObject.Find("MagicPassSelector");
		Harness.Click(pitch);
		Harness.Drag(pitch, Cell(8, 7));
		PlayerControl runner = Player(g.HomePlayers[1].I);
		int col = runner.getCurrentCol(), row = runner.getCurrentRow();
		Harness.Drag(runner.gameObject, Cell(col - 2, row) + Vector3.up);
		Assert.Equal(MoveIntention.MOVE_TYPE_GROUND_PASS, Game.clientMoveCollector.playerMoves[kicker].moveType);
		EndTurn();

		Assert.Same(Player(thief), Game.soccerBallControl.possessingPlayer);
		Assert.Equal(new[] { col - 2, row }, new[] { runner.getCurrentCol(), runner.getCurrentRow() });
	}

	[Fact]
	public void HalfTimeSwapsTheSides()
	{
		using Running server = Server.Start();
		Game g = StartSolo(server, "6103");
		while (Game.turnNumber <= 15) EndTurn();

		Assert.False(Game.firstHalf);
		Assert.False(Game.isOnHomeSide);
		Assert.Same(Game.homeShootSelectorControl, Game.myTargetShootSelectorControl);
		Assert.All(Game.myPlayerIds, id => Assert.True(Player(id).getCurrentCol() >= 11));
		// The computer kicks off the second half from the centre, now on the left.
		PlayerControl taker = Game.soccerBallControl.possessingPlayer;
		Assert.Equal(new[] { 1, 10, 6 }, new[] { taker.id, taker.getCurrentCol(), taker.getCurrentRow() });

		// The user's player gets the ball at (10,6), teammates standing nine and eight columns from the computer's goal on the left
		// and the computer's field players at the far end: a ground pass to the first is no combo, to the second it is.
		int tn = Game.turnNumber, holder = g.HomePlayers[0].I, far = g.HomePlayers[1].I, near = g.HomePlayers[2].I;
		Harness.Hold(Scene.doneButton);
		Harness.Until(() => { lock (server.State) return g.Crs[0] != null && (int)g.Crs[0]["tn"] == tn; });
		lock (server.State) {
			g.Crs[0]["acpp"] = holder;
			foreach (JsonNode p in g.Crs[0]["crd"]["ppo"].AsArray()) {
				int i = (int)p["i"];
				int[] cell = i == holder ? new[] { 10, 6 } : i == far ? new[] { 8, 4 } : i == near ? new[] { 7, 8 } : null;
				if (cell == null && g.HomePlayers.Concat(g.AwayPlayers).Any(x => x.I == i && !x.Gk)) cell = new[] { 21, (int)p["r"] };
				if (cell != null) { p["c"] = cell[0]; p["r"] = cell[1]; }
			}
		}
		Harness.Until(() => Game.humanTurnInProgress && Game.turnNumber == tn + 1);
		Harness.Until(() => Scene.popupManager.conflictPopup.activeSelf);
		Harness.Press(Scene.popupManager.conflictPopupButtonOK);
		Assert.Equal(holder, Game.soccerBallControl.possessingPlayer.id);
		GameObject pitch = GameObject.Find("MagicPassSelector");
		Harness.Click(pitch);
		Harness.Drag(pitch, Cell(8, 4));
		Assert.False(Scene.inGameMenu.comboBoostBtn.button.interactable);
		Harness.Click(pitch);
		Harness.Drag(pitch, Cell(7, 8));
		Assert.True(Scene.inGameMenu.comboBoostBtn.button.interactable);
	}

	[Fact]
	public void TheComputersDefenderOnTheBallPassesToTheNearerOfItsMidfielderAndForwards()
	{
		using Running server = Server.Start();
		// The computer's defender 4 holds the ball at (17,6); its midfielder 3 stands five cells away, forward 1 two and forward 2,
		// up and left, nine.
		Game g = StartSolo(server, "6110", report: (game, crs) => {
			crs["acpp"] = 4;
			foreach (JsonNode p in crs["crd"]["ppo"].AsArray()) {
				int[] cell = (int)p["i"] switch { 4 => new[] { 17, 6 }, 3 => new[] { 17, 11 }, 1 => new[] { 15, 6 }, 2 => new[] { 12, 2 }, _ => null };
				if (cell != null) { p["c"] = cell[0]; p["r"] = cell[1]; }
			}
		});
		Harness.Until(() => Scene.popupManager.conflictPopup.activeSelf);
		Harness.Press(Scene.popupManager.conflictPopupButtonOK);
		Assert.Equal(4, Game.soccerBallControl.possessingPlayer.id);
		EndTurn();
		lock (server.State) {
			JsonNode turn = g.Turns[1], run = turn["mo"].AsArray().Single(m => (int)m["pi"] == 1);
			Assert.Equal(((int)run["tc"], (int)run["tr"]), ((int)turn["bd"]["dc"], (int)turn["bd"]["dr"]));
			Assert.Equal(4, (int)turn["bd"]["kpid"]);
		}
	}

	[Fact]
	public void FullTimeReachesThePostGameScreenWithThePointsAdded()
	{
		using Running server = Server.Start();
		Game g = StartSolo(server, "6104");
		lock (server.State) server.State.Accounts.Single(a => a.SteamId == "6104").Points = 8;
		int wins = Harness.Stat("SOLO_WINS"), won = Harness.Stat("GAMES_WON"), goals = Harness.Stat("GOALS_SCORED");
		PlayToTheLastTurn(server, g, 2, 0);
		Harness.Until(() => Scene.preGameMenu.currentMenuState == 4);

		Assert.False(Game.gameInProgress);
		Assert.Equal(11, Scene.client.prestiegePoints);
		lock (server.State) Assert.Equal(11, server.State.Accounts.Single(a => a.SteamId == "6104").Points);
		Assert.Equal("Rovers 2 - 0 " + EvvarexClient.AI_TEAM_NAME, Scene.preGameMenu.postGameScoreText.text);
		Assert.Equal(11, Steamworks.SteamUserStats.GetUploadedScore("TOTAL_POINTS"));
		// 11 points is the second level: the new rank goes to Steam.
		Assert.True(Steamworks.SteamUserStats.GetStat("PLAYER_LEVEL", out int level));
		Assert.Equal(2, level);
		// The win and its two goals are counted, and the boards take the counts.
		Assert.Equal(new[] { wins + 1, won + 1, goals + 2 }, new[] { Harness.Stat("SOLO_WINS"), Harness.Stat("GAMES_WON"), Harness.Stat("GOALS_SCORED") });
		Assert.Equal(new int?[] { won + 1, Harness.Stat("ONLINE_WINS"), goals + 2 }, new[] { "GAMES_WON", "ONLINE_GAMES_WON", "GOALS_SCORED" }.Select(Steamworks.SteamUserStats.GetUploadedScore));
	}

	[Fact]
	public void AReplayAfterAGameWonOnItsLastTurnPlaysThrough()
	{
		using Running server = Server.Start();
		Game g = StartSolo(server, "6108");
		// The first turn from 27 on with no shot and no keeper's throw ends level, with a player who never had the ball on it,
		// six cells from the computer's goal (on the left in the second half), and the computer's field players at the far end.
		int shooter = g.HomePlayers[1].I;
		for (bool done = false; !done; ) {
			int tn = Game.turnNumber;
			Harness.Hold(Scene.doneButton);
			Harness.Until(() => { lock (server.State) return g.Crs[0] != null && (int)g.Crs[0]["tn"] == tn; });
			lock (server.State) {
				done = tn >= 27 && (int)g.Turns[tn]["bd"]["mt"] < 4;
				if (done) {
					JsonObject crs = g.Crs[0];
					crs["acpp"] = shooter;
					foreach (JsonNode p in crs["crd"]["ppo"].AsArray()) {
						if ((int)p["i"] == shooter) { p["c"] = 6; p["r"] = 6; }
						if (g.AwayPlayers.Any(x => x.I == (int)p["i"] && !x.Gk)) p["c"] = 21;
					}
					g.Hs = g.As = 0;
					g.Rng = new Draws(0.99);
				}
			}
			Harness.Until(() => Game.humanTurnInProgress && Game.turnNumber == tn + 1);
		}
		Harness.Until(() => Scene.popupManager.conflictPopup.activeSelf);
		Harness.Press(Scene.popupManager.conflictPopupButtonOK);
		while (Game.turnNumber < 30) EndTurn();
		Assert.Equal(shooter, Game.soccerBallControl.possessingPlayer.id);
		Harness.Until(() => Game.goalZone.homeShootButton.activeSelf);
		Harness.Click(Game.goalZone.homeShootButton);
		Harness.Click(Game.myTargetShootSelectorControl.leftSideControl);
		Harness.Hold(Scene.doneButton);
		Harness.Until(() => Scene.preGameMenu.currentMenuState == 4);
		Assert.Equal("Rovers 1 - 0 " + EvvarexClient.AI_TEAM_NAME, Scene.preGameMenu.postGameScoreText.text);

		Harness.Press(Scene.preGameMenu.backButton);
		Harness.Press(Scene.preGameMenu.watchButton);
		Harness.Until(() => Scene.client.rewatchableGameData.Count == 1 && Scene.preGameMenu.watchReplayButton.gameObject.activeSelf);
		Harness.Press(Scene.preGameMenu.watchReplayButton);
		// The replay plays its 30 turns and returns to the list.
		Harness.Until(() => Scene.preGameMenu.currentMenuState == (int)EvvarexClient.menuStates.WATCHABLE_GAMES_PAGE, 600);
	}

	[Fact]
	public void ADrawnMatchGoesToPenaltiesAndEndsWithTheShootOutsResult()
	{
		using Running server = Server.Start();
		Game g = StartSolo(server, "6105");
		PlayToTheLastTurn(server, g, 1, 1);
		Harness.Until(() => Scene.popupManager.penaltyShootoutPopup.activeSelf);
		// Every kick scores; the server breaks the level shoot-out on the computer's last kick.
		lock (server.State) g.Rng = new Draws(0.99);
		Harness.Press(Scene.popupManager.penaltyShootoutPopupOKBtn);
		for (int kick = 0; kick < 5; kick++) {
			Harness.Until(() => Game.myTargetShootSelectorControl.currentlyShowing);
			Harness.Click(Game.myTargetShootSelectorControl.rightSideControl);
		}
		Harness.Until(() => Scene.preGameMenu.currentMenuState == 4);

		Assert.Equal("Rovers 1 - 1 " + EvvarexClient.AI_TEAM_NAME + " (5 - 4 " + Scene.client.textTranslator.getTextForKey("TK_PENALTYS") + ")", Scene.preGameMenu.postGameScoreText.text);
		Assert.Equal(Scene.client.textTranslator.getTextForKey("TK_YOU_WIN"), Scene.preGameMenu.postGameResultText.text);
		Assert.Equal(2, Scene.client.prestiegePoints);
		Assert.True(Steamworks.SteamUserStats.GetAchievement("PRESSURE_IS_NOTHING", out bool achieved) && achieved);
	}

	[Fact]
	public void TheTutorialsFirstStepsAdvanceAsTheUserFollowsThem()
	{
		using Running server = Server.Start();
		StartSolo(server, "6106", tutorial: true);
		TutorialGuide guide = Game.tutorialGuide;
		Assert.Equal(0, guide.getCurrentStep());

		// Pan the camera up the pitch, then zoom in.
		Input.SetAxis("Vertical", 1);
		Harness.Until(() => guide.getCurrentStep() == 1);
		Input.SetAxis("Vertical", 0);
		Input.SetAxis("Mouse ScrollWheel", 1);
		Harness.Until(() => guide.getCurrentStep() == 2);
		Input.SetAxis("Mouse ScrollWheel", 0);
		Harness.Press(Scene.popupManager.generalTextPopupButtonOK);
		Assert.Equal(3, guide.getCurrentStep());
		EngineLoop.Step(); // the guide sets a step up in its next frame

		// A double click on the pitch and a drag: the ball holder passes back to (8,7); the player at (6,6) runs there to meet it.
		GameObject pitch = GameObject.Find("MagicPassSelector");
		Harness.Click(pitch);
		Harness.Drag(pitch, Cell(8, 7));
		Assert.Equal(5, guide.getCurrentStep());
		PlayerControl runner = Game.myPlayerIds.Select(Player).Single(p => p.getCurrentCol() == 6 && p.getCurrentRow() == 6);
		Harness.Drag(runner.gameObject, Cell(8, 7) + Vector3.up);
		Assert.Equal(7, guide.getCurrentStep());
		Harness.Press(Scene.popupManager.generalTextPopupButtonOK);
		Assert.Equal(8, guide.getCurrentStep());

		EndTurn();
		Assert.Equal(9, guide.getCurrentStep());
		Assert.Same(runner, Game.soccerBallControl.possessingPlayer);
		Assert.Equal(new[] { 8, 7 }, new[] { runner.getCurrentCol(), runner.getCurrentRow() });
	}
}
