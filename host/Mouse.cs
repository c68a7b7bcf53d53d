// The user's mouse on the pitch: where a click on an object lands, and the frames of a click or a drag (a world point under the mouse, button held).
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Mouse {
	/// <summary>A point on top of target that the camera's ray reaches first (where the user would click), or null when it is hidden.</summary>
	public static Vector3? Visible(GameObject target) {
		Bounds b = target.GetComponent<Collider>().bounds;
		float[] at = { 0.5f, 0.25f, 0.75f, 0.05f, 0.95f };
		foreach (float x in at) {
			foreach (float z in at) {
				Vector3 p = new Vector3(b.min.x + b.size.x * x, b.max.y, b.min.z + b.size.z * z);
				RaycastHit[] hits = Physics.RaycastAll(Camera.main.ScreenPointToRay(Camera.main.WorldToScreenPoint(p)));
				if (hits.Length > 0 && hits.OrderBy(h => h.distance).First().collider.gameObject == target) {
					return p;
				}
			}
		}
		return null;
	}

	public static List<(Vector3 at, bool held)> Click(Vector3 at) {
		return new List<(Vector3, bool)> { (at, true), (at, false) };
	}

	/// <summary>Presses at from, moves to to over ten frames and lets go.</summary>
	public static List<(Vector3 at, bool held)> Drag(Vector3 from, Vector3 to) {
		List<(Vector3, bool)> frames = new List<(Vector3, bool)> { (from, true) };
		for (int i = 1; i <= 10; i++) {
			frames.Add((Vector3.Lerp(from, to, i / 10f), true));
		}
		frames.Add((to, false));
		return frames;
	}

	/// <summary>Puts the mouse over a frame's point; the engine sends the mouse messages in the next frame.</summary>
	public static void Apply((Vector3 at, bool held) frame) {
		Input.mousePosition = Camera.main.WorldToScreenPoint(frame.at);
		Input.SetMouseButton(0, frame.held);
	}
}
