using GameServer;
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void NewDeviceSignsUpAndReachesTheMainMenu()
	{
		using Running server = Server.Start();
		Harness.Launch("5001");
		Harness.UntilMenu(10);

		Scene.preGameMenu.signupNameText.text = "Rovers";
		Harness.Press(Scene.preGameMenu.createAccountButton);
		Harness.UntilMenu(1);
		Assert.Equal("Rovers", Scene.client.teamName);
		Assert.NotEqual(-1, Scene.client.myHumanId);
	}

	[Fact]
	public void KnownAccountLogsStraightIn()
	{
		using Running server = Server.Start();
		Harness.LogIn(server, "5002");
	}
}
