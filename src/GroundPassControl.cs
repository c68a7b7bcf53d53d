/*
 * Drag handle for choosing a ground-pass target. On the first drag frame it clears the player's
 * queued moves, remembers where it started, shows the dragging line and makes cells in pass range
 * selectable. Each frame it follows the pointer on the ground plane and highlights the cell under
 * it. When only floor is hit, it falls back to the nearest cell on a line toward the player. On
 * release it snaps back, queues a ground pass to the highlighted cell when moves are allowed, and
 * clears highlights and selection.
 */
using UnityEngine;

public class GroundPassControl : MonoBehaviour
{
	private bool selected;

	private ClientGameProcessor processor;

	public MasterMovesControl masterMoveControl;

	private bool isRenderingMovementGrid;

	private Vector3 resetPoint;

	public bool resetPointSet;

	private GridBlockSelectablePlane hoveringOverGrid;

	private void Awake()
	{
		// Needs a scene object named "Code" carrying the game processor.
		processor = GameObject.Find("Code").GetComponent<ClientGameProcessor>();
	}

	private void OnMouseUp()
	{
		// The handle snaps back before anything else, even if no pass is queued.
		moveToResetPoint();
		masterMoveControl.playerControl.displayDraggingLine = false;
		masterMoveControl.playerControl.clearCurrentWaypoint();
		// hoveringOverGrid is set only for selectable cells, so releasing over nothing valid
		// queues no move.
		if (processor.arePlayerMovesAllowed() && hoveringOverGrid != null)
		{
			processor.clientMoveCollector.AddMoveTypeGroundPassForPlayer(hoveringOverGrid.gridBlock, masterMoveControl.playerControl);
			hoveringOverGrid = null;
		}
		processor.gridManager.resetGridHighlights();
		processor.selectedManager.DeselectAll();
		isRenderingMovementGrid = false;
	}

	private void OnMouseDrag()
	{
		if (!processor.arePlayerMovesAllowed())
		{
			return;
		}
		// First drag frame: any earlier moves for this player are dropped before a new target is
		// chosen.
		if (!isRenderingMovementGrid)
		{
			processor.clientMoveCollector.removeMovesForPlayer(masterMoveControl.playerControl.id);
			masterMoveControl.playerControl.clearCurrentWaypoint();
			masterMoveControl.playerControl.waypointRenderer.resetAllRenderers();
			resetPoint = transform.position;
			resetPointSet = true;
			masterMoveControl.playerControl.displayDraggingLine = true;
			masterMoveControl.playerControl.draggingLineOrigin = masterMoveControl.playerControl.transform.position;
			masterMoveControl.playerControl.draggingLineMoveType = MoveIntention.MOVE_TYPE_GROUND_PASS;
			isRenderingMovementGrid = true;
			processor.gridManager.makeAllGridsSelectableInRange(masterMoveControl.playerControl.getCurrentCol(), masterMoveControl.playerControl.getCurrentRow(), masterMoveControl.playerControl.GetGroundPassRange(), 0, false, true);
		}
		else
		{
			// Later frames clear the previous highlight, so only the cell under the pointer stays
			// lit.
			processor.gridManager.clearHighlightedGrid();
			hoveringOverGrid = null;
		}
		// Keeps the handle's screen depth, so the pointer maps to a world point at that depth; the
		// height is then flattened to 0.
		float z = processor.masterCameraControls.activeCam.WorldToScreenPoint(gameObject.transform.position).z;
		Vector3 mouseWorldPos = processor.masterCameraControls.activeCam.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, z));
		transform.position = new Vector3(mouseWorldPos.x, 0f, mouseWorldPos.z);
		Collider[] hitColliders = Physics.OverlapSphere(transform.position, 1f);
		bool foundSelectable = false;
		bool foundFloor = false;
		// The loop stops at the first selectablePlane, usable or not. Floor only counts if it is
		// seen before any plane.
		foreach (Collider collider in hitColliders)
		{
			if (collider.tag == "selectablePlane")
			{
				GridBlockSelectablePlane plane = collider.gameObject.GetComponent<GridBlockSelectablePlane>();
				if (!plane.isUnselectable())
				{
					foundSelectable = true;
					hoveringOverGrid = plane;
					hoveringOverGrid.markAsHighlight();
				}
				break;
			}
			if (collider.tag == "floor")
			{
				foundFloor = true;
			}
		}
		if (!foundSelectable && foundFloor)
		{
			determineAndHighlightClosestGridSquare();
		}
	}

	public void moveToResetPoint()
	{
		if (resetPointSet)
		{
			transform.position = resetPoint;
			resetPointSet = false;
		}
	}

	/// <summary>
	/// Casts a ray at height 0.5 from the handle toward the player and highlights the nearest
	/// selectable cell it crosses. RaycastAll gives no order, so the loop searches for the smallest
	/// distance. If no plane is hit, nothing changes.
	/// </summary>
	private void determineAndHighlightClosestGridSquare()
	{
		RaycastHit[] hits;
		Vector3 origin = new Vector3(transform.position.x, 0.5f, transform.position.z);
		Vector3 target = new Vector3(masterMoveControl.playerControl.transform.position.x, 0.5f, masterMoveControl.playerControl.transform.position.z);
		Vector3 direction = target - origin;
		hits = Physics.RaycastAll(origin, direction);
		int index = hits.Length - 1;
		float minLength = 10000f;
		int minIndex = -1;
		while (index >= 0)
		{
			RaycastHit hit = hits[index];
			if (hit.collider.tag == "selectablePlane" && hit.distance < minLength)
			{
				minLength = hit.distance;
				minIndex = index;
			}
			index--;
		}
		if (minIndex > -1)
		{
			GridBlockSelectablePlane plane = hits[minIndex].collider.gameObject.GetComponent<GridBlockSelectablePlane>();
			if (!plane.isUnselectable())
			{
				hoveringOverGrid = plane;
				hoveringOverGrid.markAsHighlight();
			}
		}
	}
}
