/*
 * Swaps the ring's material between enemy and friendly colours. Each frame it also resets the
 * rotation to yRot about the vertical axis alone.
 */
using UnityEngine;

public class KeeperRingControl : MonoBehaviour {
	public Material enemyPlayerColor;
	public Material friendlyPlayerColor;
	public MeshRenderer meshRenderer;
	public float yRot;

	public void applyEnemyPlayerMaterial() {
		meshRenderer.material = enemyPlayerColor;
	}
	public void applyFriendlyPlayerMaterial() {
		meshRenderer.material = friendlyPlayerColor;
	}

	void Update() {
		transform.rotation = Quaternion.Euler(0, yRot, 0);
	}
}
