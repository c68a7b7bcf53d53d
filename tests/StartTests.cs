using System.IO;
using System.Linq;
using GameServer;
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void KnownAccountLogsStraightInAndItsLogBeginsAfresh()
	{
		using Running server = Server.Start();
		string log = Application.dataPath + "/TTSOutput.txt";
		File.WriteAllText(log, string.Concat(Enumerable.Repeat("an earlier start's line\n", 5000)));
		Harness.LogIn(server, "5002");
		Assert.DoesNotContain("an earlier start's line", File.ReadAllText(log));
	}
}
