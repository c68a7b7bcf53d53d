using System;
using System.Net.Sockets;
using GameServer;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>The program as the start joins it (host/Scene), against the stand-in server on loopback.</summary>
static class Harness
{
	[ModuleInitializer]
	internal static void PointAtThisMachine()
	{
		Environment.SetEnvironmentVariable("GAME_SERVER_IP", "127.0.0.1");
	}

	public static void Launch(string steamId)
	{
		Environment.SetEnvironmentVariable("STEAM_ID", steamId);
		Scene.Build();
		EngineLoop.Begin();
	}

	/// <summary>Steps the frames as fast as possible until done, but a frame waits for the server's reply to the
	/// client's last message, as real frames would: the client reads it in the next frame, whatever the machine's load.</summary>
	public static void Until(Func<bool> done, float gameSeconds = 60)
	{
		Assert.True(EngineLoop.RunUntil(() => {
			if (Scene.networkManager.streamToServer?.BaseStream is NetworkStream stream && stream.CanRead) stream.Socket.Poll(5_000_000, SelectMode.SelectRead);
			return done();
		}, gameSeconds));
	}

	public static void UntilMenu(int state)
	{
		Until(() => Scene.preGameMenu.currentMenuState == state);
	}

	public static bool Sent(string type)
	{
		return Scene.networkManager.outgoingMessages.Exists(m => m.GetField("ty").str == type);
	}

	public static Account NewAccount(Running server, string steamId, int points = 0)
	{
		lock (server.State) {
			Account a = server.State.CreateAccount(steamId, steamId, "Team" + steamId);
			a.Points = points;
			return a;
		}
	}

	public static Account LogIn(Running server, string steamId, int points = 0)
	{
		Account a = NewAccount(server, steamId, points);
		Launch(steamId);
		UntilMenu(1);
		return a;
	}

	/// <summary>Until the client has read the reply to its last request (which would drop anything queued before it).</summary>
	public static void UntilAnswered()
	{
		Until(() => Scene.networkManager.outgoingMessages.Count == 0 && !Scene.networkManager.dontPollForLiveChallenges);
	}

	/// <summary>A user's click: only a button that is showing and enabled can be clicked, and the click starts its OnClick.</summary>
	public static void Press(Button button)
	{
		Assert.True(button.gameObject.activeInHierarchy && button.interactable, button.name + " can't be clicked");
		button.onClick.Invoke();
	}

	/// <summary>A press on a held button (the in-game done button), kept down.</summary>
	public static void Hold(Button button)
	{
		Assert.True(button.gameObject.activeInHierarchy, button.name + " can't be clicked");
		button.GetComponent<EventTrigger>().OnPointerDown(new PointerEventData(EventSystem.current));
	}

	/// <summary>A Steam stat as the Steam stand-in holds it (0 if never set); tests compare it before and after.</summary>
	public static int Stat(string name)
	{
		Steamworks.SteamUserStats.GetStat(name, out int value);
		return value;
	}

	/// <summary>The button of row index of a menu page's list.</summary>
	public static Button Row(GameObject panel, int index)
	{
		return panel.GetComponentsInChildren<GenericChoiceButton>()[index].button;
	}

	/// <summary>The mouse's frames of a click or a drag, one a frame (host/Mouse).</summary>
	static void Run(System.Collections.Generic.List<(Vector3 at, bool held)> frames)
	{
		foreach (var frame in frames) {
			Mouse.Apply(frame);
			EngineLoop.Step();
		}
	}

	public static void Click(GameObject target) => Run(Mouse.Click(Mouse.Visible(target) ?? throw new Exception(target.name + " is hidden")));

	/// <summary>Presses the mouse on the object, drags it to a world point over a few frames and lets go.</summary>
	public static void Drag(GameObject target, Vector3 to) => Run(Mouse.Drag(Mouse.Visible(target) ?? throw new Exception(target.name + " is hidden"), to));
}
