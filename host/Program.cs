// The start: builds the scene, then runs the frame loop in real time until Ctrl+C or SIGTERM.
using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using System.Threading;
using UnityEngine;

public static class Program {
	public static void Main() {
		Scene.Build();
		new GameObject("Console").AddComponent<ConsoleScreen>();
		EngineLoop.Begin();
		using CancellationTokenSource stop = new CancellationTokenSource();
		Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Cancel(); };
		using PosixSignalRegistration term = PosixSignalRegistration.Create(PosixSignal.SIGTERM, context => { context.Cancel = true; stop.Cancel(); });
		EngineLoop.RunRealtime(stop.Token);
	}
}

// The console as the screen and keyboard: each menu page is printed as it opens, and a line typed on the signup page is the team's name, sent with its button.
public class ConsoleScreen : MonoBehaviour {
	readonly ConcurrentQueue<string> typed = new ConcurrentQueue<string>();
	int shownState = int.MinValue;

	void Start() {
		new Thread(() => { string line; while ((line = Console.ReadLine()) != null) typed.Enqueue(line); }) { IsBackground = true }.Start();
	}

	void Update() {
		PreGameMenu menu = Scene.preGameMenu;
		if (menu.currentMenuState != shownState) {
			shownState = menu.currentMenuState;
			Console.WriteLine("menu page " + shownState + ": " + menu.titleText.text + (shownState == 1 ? " " + menu.teamNameText.text : "") + (shownState == 16 ? " " + menu.errorText.text : ""));
		}
		if (menu.signupErrorText.text != "") {
			Console.WriteLine(menu.signupErrorText.text);
			menu.signupErrorText.text = "";
		}
		while (typed.TryDequeue(out string line)) {
			if (shownState == 10) {
				menu.signupNameText.text = line;
				menu.createAccountButton.onClick.Invoke();
			}
		}
	}
}
