/*
 * Shows a tutorial label at a world point: updateFor sets the text, stores the point at height 0.5
 * and activates the label, and Update keeps it there.
 */
using UnityEngine;
using UnityEngine.UI;

public class InlineTutorialText : MonoBehaviour {
	public Text text;
	Vector3 fixedTo;

	public void updateFor(string newText, Vector3 newPos) {
		text.text = newText;

		fixedTo = newPos;
		fixedTo.y = 0.5f;

		this.gameObject.SetActive(true);
	}

	public void disableText() {
		text.text = string.Empty;
		this.gameObject.SetActive(false);
	}

	void Update() {
		if (transform.position != fixedTo) {
			transform.position = fixedTo;
		}
	}
}
