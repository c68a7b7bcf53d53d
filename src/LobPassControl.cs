/*
 * Lets the player drag a lob-pass handle from a player onto a pitch square and records a lob pass
 * to that square when released. The first drag frame clears the player's queued move and
 * waypoints, saves the handle's start point and highlights squares in lob range. Every later frame
 * clears the last highlight, moves the handle under the mouse and finds a square under or near it.
 * OnMouseUp returns the handle to its start, hides the dragging line and, if moves are allowed and
 * a square was found, adds the lob pass before clearing highlights and selection.
 */
using UnityEngine;

public class LobPassControl : MonoBehaviour {
    bool selected = false;
    ClientGameProcessor processor;
    public MasterMovesControl masterMoveControl;
    /// <summary>
    /// True from the first drag frame until release, so the one-time drag setup does not run again
    /// on later frames.
    /// </summary>
    bool isRenderingMovementGrid = false;
    private Vector3 resetPoint;
    public bool resetPointSet = false;
    private GridBlockSelectablePlane hoveringOverGrid;

    void Awake() {
		processor = GameObject.Find("Code").GetComponent<ClientGameProcessor> ();
    }
    
    void OnMouseUp() {
        // The handle goes back to where the drag started whether or not a move is recorded.
        moveToResetPoint();
        masterMoveControl.playerControl.displayDraggingLine = false;
        masterMoveControl.playerControl.clearCurrentWaypoint();

        if (processor.arePlayerMovesAllowed ()) {
            if(hoveringOverGrid != null) {
                processor.clientMoveCollector.AddMoveTypeLobPassForPlayer(hoveringOverGrid.gridBlock, masterMoveControl.playerControl);
                // Cleared so a later release with no new hover does not add the same move again.
                hoveringOverGrid = null;
            }
        }
        
        processor.gridManager.resetGridHighlights();
        processor.selectedManager.DeselectAll();

        isRenderingMovementGrid = false;
    }

    void OnMouseDrag()
    {
        if (processor.arePlayerMovesAllowed ()) {
            if(!isRenderingMovementGrid) {
                // Starting a drag drops whatever move this player already had queued, so each drag
                // replaces it.
                processor.clientMoveCollector.removeMovesForPlayer(masterMoveControl.playerControl.id);
				masterMoveControl.playerControl.clearCurrentWaypoint();
                masterMoveControl.playerControl.waypointRenderer.resetAllRenderers();
                // Saved once per drag; moveToResetPoint uses it to put the handle back on release.
                resetPoint = transform.position;
                resetPointSet = true;


                masterMoveControl.playerControl.displayDraggingLine = true;
                masterMoveControl.playerControl.draggingLineOrigin = masterMoveControl.playerControl.transform.position;
                masterMoveControl.playerControl.draggingLineMoveType = MoveIntention.MOVE_TYPE_LOB_PASS;

                isRenderingMovementGrid = true;
                processor.gridManager.makeAllGridsSelectableInRange(masterMoveControl.playerControl.getCurrentCol(),
				                                                    masterMoveControl.playerControl.getCurrentRow(),
				                                                    masterMoveControl.playerControl.GetLobPassRange(),
				                                                    2,
				                                                    false,true,false);
            } else {
                processor.gridManager.clearHighlightedGrid();
                hoveringOverGrid = null;
            }                    

            // The mouse is unprojected at the handle's own screen depth, then flattened to y = 0
            // so the handle stays on the pitch plane.
            float screenPosZ = processor.masterCameraControls.activeCam.WorldToScreenPoint(this.gameObject.transform.position).z;
            Vector3 tempMovePos = processor.masterCameraControls.activeCam.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,  Input.mousePosition.y, screenPosZ));
            transform.position = new Vector3(tempMovePos.x, 0, tempMovePos.z);
            
            //check if were hover
            Collider[] hitColliders = Physics.OverlapSphere(transform.position, 1);
            bool foundSelectable = false;
            bool foundFloor = false;
            foreach (Collider col in hitColliders) {
                if(col.tag == "selectablePlane") {
                    GridBlockSelectablePlane ob = col.gameObject.GetComponent<GridBlockSelectablePlane>();
                    if(!ob.isUnselectable()) {
                        foundSelectable = true;
                        hoveringOverGrid = ob;
                        hoveringOverGrid.markAsHighlight();
                    }
                    break;
                }
                if(col.tag == "floor") {
                    foundFloor = true;
                }
            }
            
            //if we didnt find a unique grid to transistion too, then get closest available grid to our move
            if(!foundSelectable && foundFloor) {
                determineAndHighlightClosestGridSquare();
            }
        }
    }

    public void moveToResetPoint() {
        if (resetPointSet) {
            transform.position = resetPoint;
            resetPointSet = false;
        }
    }

    /// <summary>
    /// Casts a ray at height 0.5 from the handle toward the player, not stopping at the player, and
    /// makes the nearest selectablePlane hit the hovered square.
    /// </summary>
    private void determineAndHighlightClosestGridSquare() {
        RaycastHit[] hits;
        Vector3 origin = new Vector3(transform.position.x, 0.5f, transform.position.z);
        Vector3 target = new Vector3(masterMoveControl.playerControl.transform.position.x, 0.5f, masterMoveControl.playerControl.transform.position.z);
        Vector3 direction = target - origin;
        
        hits = Physics.RaycastAll(origin, direction);
        
        // RaycastAll returns hits in no set order, so every hit is compared by distance; a hit
        // 10000 units or more away is never picked.
        int index = hits.Length-1;
        float minLength = 10000;
        int minIndex = -1;
        while(index >= 0) {
            RaycastHit hit = hits[index];
            if(hit.collider.tag == "selectablePlane" && hit.distance < minLength) {
                minLength = hit.distance;
                minIndex = index;
            }
            
            index--;
        }
        
        if(minIndex > -1) {
            GridBlockSelectablePlane ob = hits[minIndex].collider.gameObject.GetComponent<GridBlockSelectablePlane>();
            // If the nearest plane is unselectable, no farther plane is tried and the hover is
            // left as it was.
            if(!ob.isUnselectable()) {
                hoveringOverGrid = ob;
                hoveringOverGrid.markAsHighlight();
            }
        }
    }
}
