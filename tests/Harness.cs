using System;
using System.Runtime.CompilerServices;
using UnityEngine;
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

	public static void Until(Func<bool> done, float gameSeconds = 30)
	{
		Assert.True(EngineLoop.RunUntil(done, gameSeconds));
	}

	public static void UntilMenu(int state)
	{
		Until(() => Scene.preGameMenu.currentMenuState == state);
	}

	public static bool Sent(string type)
	{
		return Scene.networkManager.outgoingMessages.Exists(m => m.GetField("ty").str == type);
	}
}
