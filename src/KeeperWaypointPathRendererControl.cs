/*
 * Draws a line from this object to the keeper's waypoint on a child line renderer tagged
 * throwInLineRenderer. It clears the line once when the keeper has no waypoint.
 */
using UnityEngine;

public class KeeperWaypointPathRendererControl : BasicWaypointPathRendererControl {
	LineRenderer throwInWpLineRenderer;
	public KeeperControl keeperControl;

	void Awake() {
		// Every child line renderer is set to width 0.4 with no shadows. If several children carry
		// the tag, the last one found is the one used.
		foreach (LineRenderer lineRenderer in gameObject.GetComponentsInChildren<LineRenderer>()) {
			if (lineRenderer.gameObject.tag == "throwInLineRenderer") {
				throwInWpLineRenderer = lineRenderer;
			}

			lineRenderer.SetWidth(0.4f, 0.4f);
			lineRenderer.receiveShadows = false;
			lineRenderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
		}
	}

	/// <summary>
	/// The team colour has no effect on this line.
	/// </summary>
	public override void setMaterialBasedOnTeamColor(int color) {
	}

	void Update() {
		// Both ends of the line are placed at height 0.3, so it sits just above the pitch.
		if (keeperControl.hasWaypoint) {
			renderersReset = false;
			LineRenderer lineRenderer = throwInWpLineRenderer;
			lineRenderer.SetVertexCount(2);
			Vector3 lineStart = gameObject.transform.position;
			lineStart.y = 0.3f;
			lineRenderer.SetPosition(0, lineStart);
			Vector3 lineEnd = keeperControl.waypointVector;
			lineEnd.y = 0.3f;
			lineRenderer.SetPosition(1, lineEnd);
		} else {
			if (!renderersReset) {
				throwInWpLineRenderer.SetVertexCount(0);
				renderersReset = true;
			}
		}
	}

	public override void resetAllRenderers() {
		throwInWpLineRenderer.SetVertexCount(0);
		renderersReset = true;
	}
}
