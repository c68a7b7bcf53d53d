using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using GameServer;
using UnityEngine;
using Xunit;

public class StartTests
{
	// The client's connections that the server has answered and closed, and the client not.
	static int LeftOpen() => IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpConnections()
		.Count(c => c.RemoteEndPoint.Port == Server.DefaultPort && c.State == TcpState.CloseWait);

	[Fact]
	public void KnownAccountLogsStraightInAndItsLogBeginsAfresh()
	{
		using Running server = Server.Start();
		string log = Application.dataPath + "/TTSOutput.txt";
		File.WriteAllText(log, string.Concat(Enumerable.Repeat("an earlier start's line\n", 5000)));
		int open = LeftOpen();
		Harness.LogIn(server, "5002");
		Assert.DoesNotContain("an earlier start's line", File.ReadAllText(log));
		// Each request's connection, the menu's polls' among them, is closed when the next one opens.
		EngineLoop.RunFor(10);
		Assert.InRange(LeftOpen(), 0, open + 1);
	}
}
