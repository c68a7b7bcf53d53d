// The start: builds the scene, then runs the frame loop in real time until Ctrl+C or SIGTERM.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Program {
	public static void Main() {
		Scene.Build();
		ConsoleScreen console = new GameObject("Console").AddComponent<ConsoleScreen>();
		EngineLoop.Begin();
		using CancellationTokenSource stop = new CancellationTokenSource();
		Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Cancel(); };
		using PosixSignalRegistration term = PosixSignalRegistration.Create(PosixSignal.SIGTERM, context => { context.Cancel = true; stop.Cancel(); });
		EngineLoop.RunRealtime(stop.Token, console.BeforeFrame);
	}
}

// The console as the screen and the mouse. It prints each page, popup and panel as it opens or changes: its texts, list rows, sliders
// and the names of its showing buttons; in a match, at each turn, the time left and where the players and the ball stand; the tutorial
// guide's text and the square it points at. A typed line is a showing button's name (a click), a text field's or a slider's name and a
// value, one of the mouse's actions on the pitch: move <id> <col> <row>, mark <id> <opponent's id>, pass <col> <row> (without the cell,
// a press held until release <col> <row>), shoot, then left, middle or right, or the camera's pan (the arrow keys) and zoom (the scroll
// wheel): pan up, down, left or right, zoom in or out. The done button is held until the turn ends.
public class ConsoleScreen : MonoBehaviour {
	readonly ConcurrentQueue<string> typed = new ConcurrentQueue<string>();
	readonly Queue<Action> input = new Queue<Action>();
	readonly Dictionary<string, string> shown = new Dictionary<string, string>();
	Dictionary<string, Component> showing = new Dictionary<string, Component>();
	static readonly string[] verbs = { "moves", "lobs", "", "passes", "shoots", "throws", "marks", "shoots at once" };
	// The camera's typed lines: the axis held for a fifth of a second, as an arrow key or the scroll wheel.
	static readonly Dictionary<string, (string axis, float value)> camera = new Dictionary<string, (string, float)> {
		["pan up"] = ("Vertical", 1), ["pan down"] = ("Vertical", -1), ["pan left"] = ("Horizontal", -1), ["pan right"] = ("Horizontal", 1),
		["zoom in"] = ("Mouse ScrollWheel", 0.1f), ["zoom out"] = ("Mouse ScrollWheel", -0.1f) };
	EventTrigger held;
	string guideShown, blinking;
	Vector3? pressed;
	Vector3 lift;
	bool turnShown, formationShown, showPlayers;

	void Start() {
		// The end of the input (Ctrl+D, or the end of a piped session) quits, as a console program does.
		new Thread(() => { string line; while ((line = Console.ReadLine()) != null) Type(line); Type(null); }) { IsBackground = true }.Start();
	}

	void Type(string line) {
		typed.Enqueue(line);
	}

	void Update() {
		ClientGameProcessor game = Scene.processor;
		PreGameMenu menu = Scene.preGameMenu;
		showing = new Dictionary<string, Component>();
		Show("menu", menu.currentMenuState == -1 ? null : Describe("page " + menu.currentMenuState, menu.transform));
		foreach (Transform popup in Scene.popupManager.transform) {
			Show(popup.name, popup.gameObject.activeInHierarchy ? Describe(popup.name, popup) : null);
		}
		Show("match", Scene.inGameMenu.gameObject.activeInHierarchy ? Describe("match", Scene.inGameMenu.transform) : null);
		// The tutorial guide's text, and the square that its arrow points at, which blinks purple on the pitch.
		string guide = Describe("guide", game.tutorialGuide.textPanel.transform);
		if (guide != guideShown) {
			guideShown = guide;
			blinking = "";
		}
		GridBlock lit = guide != null && blinking == "" ? FindObjectsOfType<GridBlock>().FirstOrDefault(cell => cell.flashRenderer.gameObject.activeInHierarchy) : null;
		if (lit != null) {
			blinking = "  the purple square: (" + lit.col + "," + lit.row + ")\n";
		}
		Show("guide", guide == null ? null : guide + blinking);
		ShootSelectorControl shot = game.myTargetShootSelectorControl;
		Show("shoot", game.gameInProgress && shot != null && shot.currentlyShowing ? "the shot: left, middle or right\n" : null);

		// The players at each turn's start and on the formation page, and again after each drag.
		showPlayers |= game.humanTurnInProgress && !turnShown || menu.formationMode && !formationShown;
		turnShown = game.humanTurnInProgress;
		formationShown = menu.formationMode;
		if (held != null && !game.humanTurnInProgress) {
			held.OnPointerUp(new PointerEventData(EventSystem.current));
			held = null;
		}
		if (input.Count > 0) {
			showPlayers |= input.Count == 1;
		} else if (typed.TryDequeue(out string line)) {
			if (line == null) {
				Application.Quit();
				return;
			}
			string answer = Do(line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries));
			if (answer != null) {
				Console.WriteLine(answer);
			}
		} else if (showPlayers) {
			showPlayers = false;
			if (game.humanTurnInProgress || menu.formationMode) {
				Console.Write(Players());
			}
		}
	}

	/// <summary>The next frame of a click, a drag or a held key, as the engine reads input before a frame.</summary>
	public void BeforeFrame() {
		if (input.Count > 0) {
			input.Dequeue()();
		}
	}

	void Enqueue(List<(Vector3 at, bool held)> frames) {
		frames.ForEach(frame => input.Enqueue(() => Mouse.Apply(frame)));
	}

	// Prints a part of the screen when it opens or changes.
	void Show(string key, string text) {
		shown.TryGetValue(key, out string was);
		if (text != was) {
			Console.Write(text ?? "");
			shown[key] = text;
		}
	}

	// The showing texts, list rows (row0, row1, ...), sliders that the user moves and buttons under root; the names are kept for typed lines.
	string Describe(string title, Transform root) {
		StringBuilder text = new StringBuilder("[" + title + "]\n");
		List<string> buttons = new List<string>();
		int rows = 0;
		void Walk(Transform t, List<string> row) {
			if (!t.gameObject.activeInHierarchy) {
				return;
			}
			if (row == null && t.name.EndsWith("(Clone)")) {
				List<string> texts = new List<string>();
				string name = "row" + rows++;
				foreach (Transform child in t.Cast<Transform>()) {
					Walk(child, texts);
				}
				Button button = t.GetComponentInChildren<Button>();
				if (button != null && button.interactable) {
					showing[name] = button;
					buttons.Add(name);
				}
				text.Append("  " + name + ": " + string.Join(" | ", texts) + "\n");
				return;
			}
			Button b = t.GetComponent<Button>();
			Text label = t.GetComponent<Text>();
			Slider slider = t.GetComponent<Slider>();
			if (b != null) {
				string name = t.name == "button" ? t.parent.name : t.name;
				string shows = t.GetComponentInChildren<Text>()?.text;
				if (row == null && b.interactable) {
					showing[name] = b;
					buttons.Add(name + (string.IsNullOrEmpty(shows) ? "" : " (" + shows + ")"));
				}
				return;
			} else if (label != null && (label.text != "" || Scene.textFields.Contains(label))) {
				if (row != null) {
					row.Add(label.text);
				} else if (Scene.textFields.Contains(label)) {
					showing[t.name] = label;
					text.Append("  " + t.name + " (text field): " + label.text + "\n");
				} else {
					text.Append("  " + t.name + ": " + label.text.Replace("\n", "\n    ") + "\n");
				}
			} else if (slider != null && row == null && slider.interactable) {
				showing[t.name] = slider;
				text.Append("  " + t.name + ": " + slider.value + "\n");
			}
			foreach (Transform child in t.Cast<Transform>()) {
				Walk(child, row);
			}
		}
		Walk(root, null);
		if (buttons.Count == 0 && text.Length == title.Length + 3) {
			return null;
		}
		return text + (buttons.Count > 0 ? "  buttons: " + string.Join(", ", buttons) + "\n" : "");
	}

	// Where his players (or the formation's), the opponents and the ball stand, and the moves planned this turn.
	static string Players() {
		ClientGameProcessor game = Scene.processor;
		string mine = "", theirs = "";
		PlayerControl[] players = FindObjectsOfType<PlayerControl>();
		foreach (PlayerControl player in players) {
			string at = " " + player.id + " (" + player.getCurrentCol() + "," + player.getCurrentRow() + ")";
			if (!game.gameInProgress || game.myPlayerIds.Contains(player.id)) {
				mine += at;
			} else {
				theirs += at;
			}
		}
		string text = "  yours:" + mine + "\n";
		if (game.gameInProgress) {
			text = "time left " + Math.Round(game.turnTimerControl.turnProgressSlider.value * 100) + "%\n" + text;
			BallControl ball = game.soccerBallControl;
			text += "  theirs:" + theirs + "\n  ball: (" + ball.currentCol + "," + ball.currentRow + ")"
				+ (ball.possessingPlayer != null ? " held by " + ball.possessingPlayer.id : "") + "\n";
			foreach (PlayerControl marker in players.Where(p => p.getMarkingPlayer() != null && game.myPlayerIds.Contains(p.id))) {
				text += "  planned: " + marker.id + " marks " + marker.getMarkingPlayer().id + "\n";
			}
			foreach (MoveIntention move in game.clientMoveCollector.playerMoves.Values) {
				text += "  planned: " + (move.player != null ? "" + move.player.id : "keeper") + " " + verbs[move.moveType] + (move.dest != null ? " to (" + move.dest.col + "," + move.dest.row + ")" : "") + "\n";
			}
		}
		return text;
	}

	// One typed line: a click, a typed text or slider value, or a mouse action; the answer is a line for what was not done.
	string Do(string[] words) {
		ClientGameProcessor game = Scene.processor;
		if (words.Length == 0) {
			return null;
		}
		showing.TryGetValue(words[0], out Component widget);
		if (widget is Button button && words.Length == 1) {
			// A button with a press and a release (the done button) is held until the turn ends.
			held = button.GetComponent<EventTrigger>() ?? held;
			button.GetComponent<EventTrigger>()?.OnPointerDown(new PointerEventData(EventSystem.current));
			button.onClick.Invoke();
			return null;
		}
		if (widget is Text field) {
			field.text = string.Join(" ", words.Skip(1));
			return null;
		}
		if (widget is Slider slider && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float value)) {
			slider.value = value;
			return null;
		}
		int[] numbers = words.Skip(1).Select(w => int.TryParse(w, out int n) ? n : int.MinValue).ToArray();
		PlayerControl Player(int id) => FindObjectsOfType<PlayerControl>().FirstOrDefault(p => p.id == id);
		Vector3? from = null, to = null;
		Vector3 Cell(int at) => game.gridManager.getPositionVectorForGrid(numbers[at], numbers[at + 1]);
		switch (words[0]) {
		case "move" when (numbers.Length == 1 || numbers.Length == 3) && Player(numbers[0]) != null:
			from = Mouse.Visible(Player(numbers[0]).gameObject);
			lift = Vector3.up;
			to = numbers.Length == 3 ? Cell(1) + lift : null;
			break;
		case "mark" when numbers.Length == 2 && Player(numbers[0]) != null && Player(numbers[1]) != null:
			to = Mouse.Visible(Player(numbers[1]).gameObject);
			from = to != null ? Mouse.Visible(Player(numbers[0]).gameObject) : null;
			break;
		case "pass" when (numbers.Length == 0 || numbers.Length == 2) && game.humanTurnInProgress:
			from = Mouse.Visible(GameObject.Find("MagicPassSelector"));
			lift = Vector3.zero;
			to = numbers.Length == 2 ? Cell(0) : null;
			if (from != null) {
				Enqueue(Mouse.Click(from.Value));
			}
			break;
		case "release" when numbers.Length == 2 && pressed != null:
			from = pressed;
			to = Cell(0) + lift;
			break;
		case "shoot" when numbers.Length == 0:
			GameObject shootButton = new[] { game.goalZone.homeShootButton, game.goalZone.awayShootButton }.FirstOrDefault(b => b.activeInHierarchy);
			return Click(shootButton) ? null : "no shot to take";
		case "left" or "middle" or "right" when game.myTargetShootSelectorControl?.currentlyShowing == true:
			ShootSelectorControl shot = game.myTargetShootSelectorControl;
			return Click(words[0] == "left" ? shot.leftSideControl : words[0] == "middle" ? shot.middleSideControl : shot.rightSideControl) ? null : "not showing";
		case "pan" or "zoom" when camera.TryGetValue(string.Join(" ", words), out (string axis, float value) key):
			for (int i = 0; i < 10; i++) {
				input.Enqueue(() => Input.SetAxis(key.axis, key.value));
			}
			input.Enqueue(() => Input.SetAxis(key.axis, 0));
			return null;
		}
		if (from == null) {
			return "nothing showing is called '" + string.Join(" ", words) + "'";
		}
		// Without a cell, the mouse is pressed and held there until a release drags it to a cell.
		pressed = to == null ? from : null;
		Enqueue(to == null ? new List<(Vector3, bool)> { (from.Value, true) } : Mouse.Drag(from.Value, to.Value));
		return null;
	}

	bool Click(GameObject target) {
		Vector3? at = target != null ? Mouse.Visible(target) : null;
		if (at != null) {
			Enqueue(Mouse.Click(at.Value));
		}
		return at != null;
	}
}
