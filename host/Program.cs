// The start: builds the scene, then runs the frame loop in real time until Ctrl+C or SIGTERM.
using System;
using System.Runtime.InteropServices;
using System.Threading;
using UnityEngine;

public static class Program {
	public static void Main() {
		Scene.Build();
		EngineLoop.Begin();
		using CancellationTokenSource stop = new CancellationTokenSource();
		Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Cancel(); };
		using PosixSignalRegistration term = PosixSignalRegistration.Create(PosixSignal.SIGTERM, context => { context.Cancel = true; stop.Cancel(); });
		EngineLoop.RunRealtime(stop.Token);
	}
}
