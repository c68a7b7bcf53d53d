using UnityEngine;

/// <summary>
/// Drag handle for ground passes. Dragging shows the pass range, and releasing over a selectable
/// cell queues a ground pass to it.
/// </summary>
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
		GameObject obj = GameObject.Find("Code");
		processor = obj.GetComponent<ClientGameProcessor>();
	}

	/// <summary>
	/// The handle always snaps back and the highlights are cleared, even if no cell was chosen or
	/// moves are not allowed.
	/// </summary>
	private void OnMouseUp()
	{
		moveToResetPoint();
		masterMoveControl.playerControl.displayDraggingLine = false;
		masterMoveControl.playerControl.clearCurrentWaypoint();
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
		// Set up only on the first drag frame: earlier moves for this player are dropped and the
		// reachable cells are marked.
		if (!isRenderingMovementGrid)
		{
			processor.clientMoveCollector.removeMovesForPlayer(masterMoveControl.playerControl.id);
			masterMoveControl.playerControl.clearCurrentWaypoint();
			masterMoveControl.playerControl.waypointRenderer.resetAllRenderers();
			resetPoint = base.transform.position;
			resetPointSet = true;
			masterMoveControl.playerControl.displayDraggingLine = true;
			masterMoveControl.playerControl.draggingLineOrigin = masterMoveControl.playerControl.transform.position;
			masterMoveControl.playerControl.draggingLineMoveType = 3;
			isRenderingMovementGrid = true;
			processor.gridManager.makeAllGridsSelectableInRange(masterMoveControl.playerControl.getCurrentCol(), masterMoveControl.playerControl.getCurrentRow(), masterMoveControl.playerControl.GetGroundPassRange(), 0, false, true);
		}
		else
		{
			processor.gridManager.clearHighlightedGrid();
			hoveringOverGrid = null;
		}
		// Keeps the cursor's depth from the camera so the handle follows the mouse, then flattens
		// it onto the pitch at y=0.
		float z = processor.masterCameraControls.activeCam.WorldToScreenPoint(base.gameObject.transform.position).z;
		Vector3 vector = processor.masterCameraControls.activeCam.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, z));
		base.transform.position = new Vector3(vector.x, 0f, vector.z);
		Collider[] array = Physics.OverlapSphere(base.transform.position, 1f);
		bool flag = false;
		bool flag2 = false;
		Collider[] array2 = array;
		foreach (Collider collider in array2)
		{
			if (collider.tag == "selectablePlane")
			{
				GridBlockSelectablePlane component = collider.gameObject.GetComponent<GridBlockSelectablePlane>();
				if (!component.isUnselectable())
				{
					flag = true;
					hoveringOverGrid = component;
					hoveringOverGrid.markAsHighlight();
				}
				// Only the first selectable plane found is used, even if it cannot be selected.
				break;
			}
			if (collider.tag == "floor")
			{
				flag2 = true;
			}
		}
		// If the cursor is over the floor but outside the range, the nearest cell towards the
		// player is highlighted instead.
		if (!flag && flag2)
		{
			determineAndHighlightClosestGridSquare();
		}
	}

	public void moveToResetPoint()
	{
		if (resetPointSet)
		{
			base.transform.position = resetPoint;
			resetPointSet = false;
		}
	}

	/// <summary>
	/// Casts a ray from the handle back to the player and takes the closest selectable plane on
	/// that line.
	/// </summary>
	private void determineAndHighlightClosestGridSquare()
	{
		RaycastHit[] array;
		Vector3 vector = new Vector3(base.transform.position.x, 0.5f, base.transform.position.z);
		Vector3 vector2 = new Vector3(masterMoveControl.playerControl.transform.position.x, 0.5f, masterMoveControl.playerControl.transform.position.z);
		Vector3 vector3 = vector2 - vector;
		array = Physics.RaycastAll(vector, vector3);
		int num = array.Length - 1;
		float num2 = 10000f;
		int num3 = -1;
		while (num >= 0)
		{
			RaycastHit raycastHit = array[num];
			if (raycastHit.collider.tag == "selectablePlane" && (double)raycastHit.distance < (double)num2)
			{
				num2 = raycastHit.distance;
				num3 = num;
			}
			num--;
		}
		if (num3 > -1)
		{
			GridBlockSelectablePlane component = array[num3].collider.gameObject.GetComponent<GridBlockSelectablePlane>();
			if (!component.isUnselectable())
			{
				hoveringOverGrid = component;
				hoveringOverGrid.markAsHighlight();
			}
		}
	}
}
