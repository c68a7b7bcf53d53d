/*
 * Shared state and helpers for a player on the grid. It holds the player's waypoint (a grid cell
 * or a free position) with its move type, a dragging-line display, the player being marked and a
 * delay flag. It also turns the player in steps toward the ball's current destination.
 */
using UnityEngine;

public class BasicPlayerControl : MonoBehaviour
{
	public const int framesToDelay = 65;

	public ClientGameProcessor processor;

	public BasicWaypointPathRendererControl waypointRenderer;

	public int draggingLineMoveType;

	public bool displayDraggingLine;

	public Vector3 draggingLineOrigin;

	public bool needsRotation;

	public Vector3 waypointVector;

	public bool hasWaypoint;

	/// <summary>
	/// Degrees per second used to estimate the time left to turn.
	/// </summary>
	protected float playerRotationSpeed = 350f;

	public float fixedAngle = 180f;

	/// <summary>
	/// Maximum angle, in degrees, still counted as lined up.
	/// </summary>
	private float rotationTolerance = 2f;

	public int waypointRow = -1;

	public int waypointCol = -1;

	public int moveType = -1;

	public int destRow = -1;

	public int destCol = -1;

	protected bool isDelayed;

	protected int delayedFrameCount;

	private PlayerControl markingPlayer;

	/// <summary>
	/// Turns one step toward the ball's destination. It returns whether the player was already
	/// lined up before this step, so callers see true on the frame after the turn finishes.
	/// </summary>
	public bool updateRotationOnlyConfirmWhenFinished()
	{
		Quaternion wantedRotation = Quaternion.LookRotation(processor.soccerBallControl.currentDestination - transform.position);
		bool result = IsThisLinedUpCorrectly(wantedRotation);
		if (!result)
		{
			float angleLeft = Quaternion.Angle(transform.rotation, wantedRotation);
			float timeToTurn = angleLeft / playerRotationSpeed;
			// Works out as t = DELTA_CONSTANT × 350 × fixedAngle / angleLeft², capped at 1, so
			// smaller remaining angles take larger fractions. At 90° with the default fixedAngle,
			// t ≈ DELTA_CONSTANT × 7.8.
			float t = Mathf.Min(1f, EvvarexClient.DELTA_CONSTANT / timeToTurn * (fixedAngle / angleLeft));
			transform.rotation = Quaternion.Slerp(transform.rotation, wantedRotation, t);
		}
		return result;
	}

	public PlayerControl getMarkingPlayer()
	{
		return markingPlayer;
	}

	/// <summary>
	/// For human (non-AI) use, it also sets a mark waypoint at the target's current position, or
	/// clears the waypoint when pc is null.
	/// </summary>
	public void setMarkingPlayer(PlayerControl pc, bool isForAi = false)
	{
		if (!isForAi)
		{
			if (pc != null)
			{
				setCurrenntWaypoint(pc.transform.position, MoveIntention.MOVE_TYPE_MARK);
			}
			else
			{
				clearCurrentWaypoint();
			}
		}
		markingPlayer = pc;
	}

	/// <summary>
	/// Takes row before column but passes column first to the grid, matching
	/// getPositionVectorForGrid(col, row).
	/// </summary>
	public void setCurrenntWaypoint(int destRow, int destCol, int moveType)
	{
		waypointRow = destRow;
		waypointCol = destCol;
		waypointVector = processor.gridManager.getPositionVectorForGrid(destCol, destRow);
		waypointRenderer.resetAllRenderers();
		hasWaypoint = true;
		this.moveType = moveType;
	}

	public void setCurrenntWaypoint(Vector3 waypoint, int moveType)
	{
		// Row and column of -1 mark a free-position waypoint rather than a grid cell.
		waypointRow = -1;
		waypointCol = -1;
		waypointVector = waypoint;
		waypointRenderer.resetAllRenderers();
		hasWaypoint = true;
		this.moveType = moveType;
	}

	/// <summary>
	/// Leaves waypointVector and moveType as they were.
	/// </summary>
	public void clearCurrentWaypoint()
	{
		hasWaypoint = false;
		waypointRow = -1;
		waypointCol = -1;
	}

	public bool IsThisLinedUpCorrectly(Quaternion wantedRotation)
	{
		if (Mathf.Abs(Quaternion.Angle(transform.rotation, wantedRotation)) > rotationTolerance)
		{
			return false;
		}
		return true;
	}

	public void MakePlayerStandFlat()
	{
		// Keeps only the yaw, removing any tilt.
		transform.rotation = Quaternion.Euler(0f, transform.eulerAngles.y, 0f);
	}

	/// <summary>
	/// The delay lasts framesToDelay (65) frames.
	/// </summary>
	public void markAsDelayed()
	{
		isDelayed = true;
		delayedFrameCount = framesToDelay;
	}

	public bool isPlayerDelayed()
	{
		return isDelayed;
	}
}
