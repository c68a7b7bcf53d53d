using System;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using GameServer;
using UnityEngine;
using Xunit;

/// <summary>The start's console as the user's screen and mouse: typed lines click, type and drag, and the screen is printed.</summary>
public class ConsoleTests
{
	[Fact]
	public void TypedLinesSignUpStartAGameMoveAPlayerAndEndTheTurn()
	{
		using Running server = Server.Start();
		StringWriter screen = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(TextWriter.Synchronized(screen));
		// The keyboard: lines written to a pipe that the console reads.
		using AnonymousPipeServerStream keys = new AnonymousPipeServerStream(PipeDirection.Out);
		Console.SetIn(new StreamReader(new AnonymousPipeClientStream(PipeDirection.In, keys.ClientSafePipeHandle)));
		StreamWriter keyboard = new StreamWriter(keys) { AutoFlush = true };
		try {
			Environment.SetEnvironmentVariable("STEAM_ID", "9001");
			Scene.Build();
			ConsoleScreen user = new GameObject("Console").AddComponent<ConsoleScreen>();
			EngineLoop.Begin();
			void Until(Func<bool> done) => Harness.Until(() => { user.BeforeFrame(); return done(); });
			void Type(string line, Func<bool> done)
			{
				keyboard.WriteLine(line);
				Until(done);
			}

			Until(() => screen.ToString().Contains("buttons: createAccountButton"));
			Type("signupNameText Rovers", () => Scene.preGameMenu.signupNameText.text == "Rovers");
			Type("createAccountButton", () => Scene.preGameMenu.currentMenuState == 1);
			Assert.Equal("Rovers", Scene.client.teamName);
			// The signup popup's tutorial: its guide asks for the camera's pan, then its zoom.
			Type("forcedTutorialPopupBtnStart", () => Scene.preGameMenu.startGameButton.gameObject.activeInHierarchy);
			Type("startGameButton", () => screen.ToString().Contains("[guide]\n  text: Pan The Camera"));
			Type("pan up", () => Scene.processor.tutorialGuide.getCurrentStep() == 1);
			Type("zoom in", () => Scene.processor.tutorialGuide.getCurrentStep() == 2);
			Type("endTutorialBtn", () => Scene.preGameMenu.currentMenuState == 1);
			Harness.UntilAnswered();
			Type("playSoloButton", () => Scene.preGameMenu.startGameButton.gameObject.activeInHierarchy);
			Assert.Contains("startGameButton (PLAY)", screen.ToString());
			Type("startGameButton", () => Scene.processor.humanTurnInProgress);
			PlayerControl mover = Scene.processor.allPlayersMap[Scene.processor.myPlayerIds[1]].GetComponent<PlayerControl>();
			int col = mover.getCurrentCol() + 2, row = mover.getCurrentRow();
			Assert.Contains(" " + mover.id + " (" + mover.getCurrentCol() + "," + row + ")", screen.ToString());

			// A misspelt name changes nothing; a drag plans a move; the held done button ends the turn.
			Type("playSoloButton", () => screen.ToString().Contains("nothing showing is called 'playSoloButton'"));
			Type("move " + mover.id + " " + col + " " + row, () => screen.ToString().Contains("planned: " + mover.id + " moves to (" + col + "," + row + ")"));
			Type("DoneButton", () => Scene.processor.turnNumber == 2 && Scene.processor.humanTurnInProgress);
			Assert.Equal((col, row), (mover.getCurrentCol(), mover.getCurrentRow()));
			Assert.Contains("turnCounter: 2 / 30", screen.ToString());
		} finally {
			Console.SetOut(console);
		}
	}
}
