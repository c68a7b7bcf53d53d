/*
 * Abstract base for waypoint path renderers: resetting their renderers and choosing a team-colour
 * material.
 */
using UnityEngine;

public abstract class BasicWaypointPathRendererControl : MonoBehaviour
{
	public bool renderersReset = true;

	public abstract void resetAllRenderers();

	public abstract void setMaterialBasedOnTeamColor(int color);
}
