/*
 * Drives one soccer player piece on a grid pitch. Mouse handlers turn drags into highlighted grid
 * cells. During a human turn those cells become queued move or marking intentions; before the
 * match they become new formation positions. FixedUpdate acts on flags set from outside: it steps
 * the player toward the target from setCurrentDestination at the speed from SetSpeed, finishes
 * rotations before passes, and fires a pending shot once movement ends, with a delay countdown
 * able to hold each of these back. The range getters derive movement and pass distances from stat
 * points and boosts, and the AI helpers fill those stat points from a human player's point total.
 * Most shared state lives on the processor found in Awake.
 */
using UnityEngine;

public class PlayerControl : BasicPlayerControl {

    /// <summary>
    /// Values for playerType. Only PLAYER_TYPE_CENTER changes anything here, adding
    /// CENTER_PLAYER_PASSING_BOOST in GetLobPassRange.
    /// </summary>
    public const int PLAYER_TYPE_DEFENDER = 0;
    public const int PLAYER_TYPE_CENTER = 1;
    public const int PLAYER_TYPE_ATTACKER = 2;
	
	/// <summary>
	/// Fixed y that a dragged piece is pinned to, so it stays on the pitch whatever depth the mouse
	/// projection gives.
	/// </summary>
	public const float PLAYER_GROUND_LEVEL = 0.25f;
	
	/// <summary>
	/// Base ranges in grid cells. The getters further down show how movement, lob and ground-pass
	/// ranges grow; SHOOT_RANGE is returned unchanged.
	/// </summary>
	public const int MOVEMENT_RANGE = 3;
	public const int LOB_RANGE = 7;
	public const int GROUND_PASS_RANGE = 5;
	
	public const int CENTER_PLAYER_PASSING_BOOST = 2;
	public const int SHOOT_RANGE = 8;

    public const int SHORT_PASS_MAX_DIST = 5;

    public TokenControl tokenControl;
	public int id;
	public int interceptionPriority;

	/// <summary>
	/// Grid cell the player occupies, -1 until set. The movement step copies destRow/destCol here
	/// only on arrival, so during a run these still name the starting cell.
	/// </summary>
	public int currentRow = -1;
	public int currentCol = -1;
	
	public int resetRow = -1;
	public int resetCol = -1;

    public bool canIntercept = true;
	
	public Animator anim;
    /// <summary>
    /// World point the movement step steers toward and snaps to on arrival. setCurrentDestination
    /// sets it together with the matching grid cell.
    /// </summary>
    private Vector3 currentDestination;
	/// <summary>
	/// Set by setCurrentDestination and cleared on arrival. While it is true, FixedUpdate runs the
	/// movement step, and the rotation and shooting stages wait.
	/// </summary>
	public bool needsMovement = false;
	public int playerType;
	/// <summary>
	/// Stored speed, at most MAX_SPEED_ALLOWED after SetSpeed clamps it. Movement only advances
	/// while it is positive.
	/// </summary>
	private int playerSpeed;
	
	private int MAX_SPEED_ALLOWED = 4;
	
	
	/// <summary>
	/// triggerCollider grows with tackling points in adjustColliderBasedOnSkills. clickCollider
	/// shrinks in adjustClickColliderSize when it overlaps a teammate's.
	/// </summary>
	public CapsuleCollider triggerCollider;
	public CapsuleCollider clickCollider;
	
	public Vector3 screenPoint;
	public Vector3 offset;

    public bool isAIPlayer = false;

    /// <summary>
    /// True while a human-turn drag is in progress. Mouse-up and CleanUpAnyMidMoveJunk clear it.
    /// </summary>
    public bool beingDragged = false;

    /// <summary>
    /// False marks the first frame of a drag. HandleOnMouseDrag and HandleFormationDrag do their
    /// one-time setup and then set it; mouse-up and CleanUpAnyMidMoveJunk clear it for the next
    /// drag.
    /// </summary>
    private bool isRenderingMovementGrid = false;
    /// <summary>
    /// Grid plane under the dragged piece in the latest drag frame. Mouse-up reads it and clears it
    /// to decide the move or formation cell.
    /// </summary>
    public GridBlockSelectablePlane hoveringOverGrid = null;

    public GameObject playerHeadMeshRenderer;
    public GameObject playerBodyMeshRenderer;
    public GameObject metaRig;

    /// <summary>
    /// Player the piece is over: an opponent to mark in marking mode, or another player whose cell
    /// blocks a formation drop.
    /// </summary>
    public GameObject hoveringOverPlayer = null;

    /// <summary>
    /// One-shot flag. The next kick contact seen in FixedUpdate takes the penalty path and clears
    /// it.
    /// </summary>
    public bool performingPenaltyKick = false;

    /// <summary>
    /// Skill points. Running speed and pass distance are tested against 50 and 100 in the range
    /// getters, tackling scales the trigger radius, and adjustStatsForAIPlayer fills these for AI
    /// players.
    /// </summary>
    public int statPointsShooting = 0;
    public int statPointsTackling = 0;
    public int statPointsPassAccuracy = 0;
    public int statPointsPassDistance = 0;
    public int statPointsRunningSpeed = 0;

    public int modelType;

    public int startColWithBall;
    public int startRowWithBall;

    public int startColWithoutBall;
    public int startRowWithoutBall;

    /// <summary>
    /// When set, FixedUpdate calls HandleShootCase once movement is over and any delay has run out.
    /// While it is set, the movement step reports itself unfinished.
    /// </summary>
    public bool waitingToShoot;

    /// <summary>
    /// Raised by SetSpeed for a positive speed, so the animator Speed is written on the first
    /// movement step instead of at once.
    /// </summary>
    private bool needsRunningAnim = false;

    private string playerName = string.Empty;
    public PlayerNameHolder nameHolderText;
	

    private void Awake ()
    {
        // Looks up the scene object named Code. The handlers and updates below go through this
        // processor, so the lookup has to succeed before they run.
        this.processor = GameObject.Find("Code").GetComponent<ClientGameProcessor>();
    }

	
    /// <summary>
    /// Factor applied to playerSpeed in the movement step.
    /// </summary>
    public static float baseSpeed = 1.25f;
    /// <summary>
    /// Half-width of the square around a destination inside which IsWithinMovementTolerance counts
    /// the player as arrived.
    /// </summary>
    static float movementTolerance = 0.2f;

    /// <summary>
    /// Clamps to MAX_SPEED_ALLOWED, so 6 becomes 4. A positive speed only raises needsRunningAnim
    /// and leaves the animator untouched until the next movement step. Zero or less writes Speed to
    /// the animator at once, which is how arrival stops the run animation.
    /// </summary>
    public void SetSpeed(int newSpeed)
	{
        if (newSpeed > MAX_SPEED_ALLOWED)
        {
            newSpeed = MAX_SPEED_ALLOWED;
        }
        this.playerSpeed = newSpeed;
		if (newSpeed > 0)
		{
			needsRunningAnim = true;
		} else
		{
			this.anim.SetFloat("Speed",newSpeed);
		}
	}

    /// <summary>
    /// Aborts a drag in progress. If the drag line is showing, the piece snaps to the world
    /// position of its current cell and the ball is placed in front again if this player holds it.
    /// Unlike mouse-up, it queues no move and leaves grid highlights as they are.
    /// </summary>
    public void CleanUpAnyMidMoveJunk()
    {
        if (this.displayDraggingLine == true)
        {
            this.displayDraggingLine = false;
            this.transform.position = this.processor.gridManager.getPositionVectorForGrid(currentCol, currentRow);
            if(this.processor.soccerBallControl.possessingPlayer == this)
                this.processor.soccerBallControl.MoveBallInFrontOfPlayer();
        }
        this.beingDragged = false;
        this.isRenderingMovementGrid = false;
    }

    /// <summary>
    /// Mouse-up is routed by game phase, to the human-turn handler or to the pre-match formation
    /// handler; at other times nothing happens.
    /// </summary>
    void OnMouseUp()
    {
        if (this.processor.humanTurnInProgress)
            HandleOnMouseUp();
        else if (this.processor.preGameMenu.formationMode)
            HandleFormationMouseUp();
    }

    /// <summary>
    /// Ends a human-turn drag. For an own player while moves are allowed, the piece goes back to
    /// the drag origin, so the drag only records intentions: a move to the hovered cell and a
    /// marking target if one was hovered. Tutorial checks then run. Highlights, the first-frame
    /// flag and the selection are reset for any player.
    /// </summary>
    public void HandleOnMouseUp()
    {
        this.beingDragged = false;
        this.processor.masterCameraControls.draggingPlayer = false;

        if (this.processor.selectedManager.IsPlayerOnMyTeam(this.gameObject) &&
            this.processor.arePlayerMovesAllowed() == true)
        {
            // The piece followed the cursor during the drag. Moving it back to draggingLineOrigin
            // leaves it on its current cell rather than where it was dropped, and the ball follows
            // if this player holds it.
            if (this.displayDraggingLine)
            {
                this.transform.position = this.draggingLineOrigin;
                if (this.processor.soccerBallControl.possessingPlayer == this)
                    this.processor.soccerBallControl.MoveBallInFrontOfPlayer();
                this.displayDraggingLine = false;
                this.clearCurrentWaypoint();
            }

            if(hoveringOverGrid != null)
            {
                this.processor.networkManager.evvarexClient.musicManager.playFX(MusicManager.SFX_PLAYER_MOVE_DROP);

                // Dropping back onto the starting cell plays the sound but records no move.
                if(this.hoveringOverGrid.gridBlock.col != this.currentCol ||
                   this.hoveringOverGrid.gridBlock.row != this.currentRow)
                    this.processor.clientMoveCollector.AddMoveTypeMoveForPlayer(this.hoveringOverGrid.gridBlock, this);
                this.hoveringOverGrid = null;
            }

            if (this.hoveringOverPlayer != null)
            {
                PlayerControl otherPC = this.hoveringOverPlayer.GetComponentInParent<PlayerControl>();
                // Marks the hovered opponent, then lets the boost manager check its marking limit.
                this.setMarkingPlayer(otherPC, false);
                this.processor.boostManager.disableMarkingModeActiveIfLimitHit();
                this.hoveringOverPlayer = null;

                this.processor.networkManager.evvarexClient.musicManager.playFX(MusicManager.SFX_PLAYER_INTERCEPT_SOUND);
            }

            // These tutorial steps wait for a move onto one fixed grid cell. Each case scans every
            // collected intention for a MOVE_TYPE_MOVE whose dest is the GridBlock under a given
            // gridArray entry. Steps 5 and 10 step back when none matches, while steps 17, 18 and
            // 25 simply stay where they are.
            if (this.processor.tutorialMode == true)
            {
                switch (this.processor.tutorialGuide.getCurrentStep())
                {
                    case TutorialGuide.STEP_5_MOVE_PLAYER_TO_GET_BALL:
                        bool alertConditionsMet = false;
                        foreach (MoveIntention mi in this.processor.clientMoveCollector.playerMoves.Values)
                        {
                            if (mi.moveType == MoveIntention.MOVE_TYPE_MOVE &&
                                mi.dest == this.processor.gridManager.gridArray[8][7].GetComponentInChildren<GridBlock>())
                            {
                                alertConditionsMet = true;
                            }
                        }

                        if (alertConditionsMet == true)
                        {
                            this.processor.tutorialGuide.stepForward();
                        } else
                        {
                            this.processor.tutorialGuide.stepBack();
                        }

                        break;
                    case TutorialGuide.STEP_10_RELEASE_PLAYER:
                        bool alertConditionsMetAlsoAgain = false;
                        foreach (MoveIntention mi in this.processor.clientMoveCollector.playerMoves.Values)
                        {
                            if (mi.moveType == MoveIntention.MOVE_TYPE_MOVE &&
                                mi.dest == this.processor.gridManager.gridArray[14][6].GetComponentInChildren<GridBlock>())
                            {
                                alertConditionsMetAlsoAgain = true;
                            }
                        }

                        if (alertConditionsMetAlsoAgain == true)
                        {
                            this.processor.tutorialGuide.stepForward();
                        } else
                        {
                            this.processor.tutorialGuide.stepBack();
                        }

                        break;
                    case TutorialGuide.STEP_17_STEAL_MOVE_PLAYER_1:
                        bool alertConditionsMetOnceAgain = false;
                        foreach (MoveIntention mi in this.processor.clientMoveCollector.playerMoves.Values)
                        {
                            if (mi.moveType == MoveIntention.MOVE_TYPE_MOVE &&
                                mi.dest == this.processor.gridManager.gridArray[12][3].GetComponentInChildren<GridBlock>())
                            {
                                alertConditionsMetOnceAgain = true;
                            }
                        }

                        if (alertConditionsMetOnceAgain == true)
                        {
                            this.processor.tutorialGuide.stepForward();
                        }

                        break;
                    case TutorialGuide.STEP_18_STEAL_MOVE_PLAYER_2:
                        bool alertConditionsMetOnceMore = false;
                        foreach (MoveIntention mi in this.processor.clientMoveCollector.playerMoves.Values)
                        {
                            if (mi.moveType == MoveIntention.MOVE_TYPE_MOVE &&
                                mi.dest == this.processor.gridManager.gridArray[12][10].GetComponentInChildren<GridBlock>())
                            {
                                alertConditionsMetOnceMore = true;
                            }
                        }

                        if (alertConditionsMetOnceMore == true)
                        {
                            this.processor.tutorialGuide.stepForward();
                        }

                        break;
                    case TutorialGuide.STEP_25_MOVE_PLAYER:

                        bool alertConditionsMetOnceFinal = false;
                        foreach (MoveIntention mi in this.processor.clientMoveCollector.playerMoves.Values)
                        {
                            if (mi.moveType == MoveIntention.MOVE_TYPE_MOVE &&
                                mi.dest == this.processor.gridManager.gridArray[15][6].GetComponentInChildren<GridBlock>())
                            {
                                alertConditionsMetOnceFinal = true;
                            }
                        }

                        if (alertConditionsMetOnceFinal == true)
                        {
                            this.processor.tutorialGuide.stepForward();
                        }

                        break;
                    default:
                        break;
                }
            }
        }

        // Runs on every mouse-up, own player or not, so any release clears highlights, the
        // first-frame flag and the selection.
        this.processor.gridManager.resetGridHighlights();
        this.isRenderingMovementGrid = false;
        this.processor.selectedManager.DeselectAll();
    }

    void OnMouseDown()
    {
        if (this.processor.humanTurnInProgress)
            HandleOnMouseDown();
    }

    /// <summary>
    /// Handles a press at the start of a drag. It plays the pickup sound and drops any marking
    /// target this player held, for either team. If the delay boost is waiting for a choice and
    /// this is an own player, the press also picks this player as the delayed one: the selection
    /// mode ends, the id goes to the processor, and the icon shows.
    /// </summary>
    public void HandleOnMouseDown()
    {
        // Clicks that land on interface elements are ignored entirely.
        if (this.processor.checkForInterfaceClick() == true)
            return;

        this.processor.networkManager.evvarexClient.musicManager.playFX(MusicManager.SFX_PLAYER_MOVE_PICKUP);

        if (this.getMarkingPlayer() != null)
            this.setMarkingPlayer(null, false);

        if (this.processor.selectedManager.IsPlayerOnMyTeam(this.gameObject) &&
            this.processor.boostManager.isSelectingDelayedPlayer())
        {
            this.processor.boostManager.selectingDelayedPlayer = false;
            this.processor.delayedPlayerId = this.id;
            this.nameHolderText.showDelayBoost();
        }
    }

    void OnMouseDrag()
    {
        if (this.processor.humanTurnInProgress)
            HandleOnMouseDrag();
        else if (this.processor.preGameMenu.formationMode)
            HandleFormationDrag();
    }

    /// <summary>
    /// Runs every frame of a human-turn drag. Past the interface and multi-touch guards, a player
    /// moves only if it is on the own team, moves are allowed, and it is neither the kicker nor the
    /// passer of a confirmed combo move.
    /// </summary>
    public void HandleOnMouseDrag()
    {
        if (this.processor.checkForInterfaceClick()) return;
        if (Input.touchCount > 1) return;
        if (this.processor.arePlayerMovesAllowed() && this.processor.selectedManager.IsPlayerOnMyTeam(this.gameObject))
        {
            // A confirmed combo locks its kicker and passer in place; every other player stays
            // draggable.
            if (this.processor.clientMoveCollector.activeComboMoveConfirmed == false ||
                (this.processor.clientMoveCollector.activeComboMoveConfirmed == true &&
                    (this.processor.clientMoveCollector.activeComboKickingPlayer != this.id &&
                        this.processor.clientMoveCollector.activeComboPassingPlayer != this.id)))
            {
                if (this.processor.selectedManager.selectedPlayerControl != null)
                {
                    this.processor.selectedManager.DeselectAll();
                }

                this.processor.masterCameraControls.draggingPlayer = true;
                this.beingDragged = true;

                // First frame of this drag. Earlier moves and waypoints for the player are
                // dropped, and the origin is saved for the mouse-up snap-back and for the raycast
                // fallback. Cells within GetMovementRange of the current cell become selectable.
                if (!this.isRenderingMovementGrid)
                {
                    this.processor.clientMoveCollector.removeMovesForPlayer(this.id);
                    this.clearCurrentWaypoint();
                    this.waypointRenderer.resetAllRenderers();
                    
                    this.draggingLineOrigin = this.transform.position;
                    this.displayDraggingLine = true;
                    this.draggingLineMoveType = MoveIntention.MOVE_TYPE_MOVE;

                    this.isRenderingMovementGrid = true;
                    this.processor.gridManager.makeAllGridsSelectableInRange(this.currentCol, this.currentRow, this.GetMovementRange(), 0, false, false, true);
                }
                else
                {
                    // Later frames clear the previous highlight and hover targets, so the overlap
                    // test below sets them afresh.
                    this.processor.gridManager.clearHighlightedGrid();
                    this.hoveringOverGrid = null;
                    this.hoveringOverPlayer = null;
                }

                // Projects the mouse onto the screen depth the player already has, so the piece
                // stays under the cursor; y is then pinned to PLAYER_GROUND_LEVEL.
                float z = this.processor.masterCameraControls.activeCam.WorldToScreenPoint(this.gameObject.transform.position).z;
                Vector3 pos_move = this.processor.masterCameraControls.activeCam.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, z));

                pos_move = addOffsetForPlayerDragging(pos_move);

                this.transform.position = new Vector3(pos_move.x, PLAYER_GROUND_LEVEL, pos_move.z);
                if (this.processor.soccerBallControl.possessingPlayer == this)
                    this.processor.soccerBallControl.MoveBallInFrontOfPlayer();

                // Colliders within one unit of the piece decide the hover target.
                Collider[] hitColliders = Physics.OverlapSphere(this.transform.position, 1.0f);
                bool foundSelectable = false;
                bool foundFloor = false;
                bool foundMarkingTarget = false;

                // In marking mode, an opponent in range takes priority over grid cells. With
                // several opponents, the last one in the array wins.
                if (this.processor.boostManager.isMarkingModeActive())
                {
                    foreach (Collider hitCollider in hitColliders)
                    {
                        if (hitCollider.tag == "otherTeamPlayer")
                        {
                            foundMarkingTarget = true;
                            this.hoveringOverPlayer = hitCollider.gameObject;
                        }
                    }
                }

                if (foundMarkingTarget == false)
                {
                    foreach (Collider hitCollider in hitColliders)
                    {
                        // The loop stops at the first plane, whether or not it is selectable; an
                        // unselectable plane is not highlighted.
                        if (hitCollider.tag == "selectablePlane")
                        {
                            GridBlockSelectablePlane gbsp = hitCollider.gameObject.GetComponent<GridBlockSelectablePlane>();
                            if (!gbsp.isUnselectable())
                            {
                                foundSelectable = true;
                                this.hoveringOverGrid = gbsp;
                                this.hoveringOverGrid.markAsHighlight();
                            }

                            break;
                        }
                        else if (hitCollider.tag == "floor")
                        {
                            foundFloor = true;
                        }
                    }

                    // Over floor with no selectable plane found, the nearest plane back toward the
                    // drag origin is highlighted instead.
                    if (!foundSelectable && foundFloor)
                    {
                        determineAndHighlightClosestGridSquare();
                    }
                }

                ///Tutorial
                if (this.processor.tutorialMode == true)
                {
                    // Step 4 advances on any drag. Step 9 tests currentCol 10 and currentRow 6,
                    // which still hold the starting cell during a drag.
                    switch (this.processor.tutorialGuide.getCurrentStep())
                    {
                        case TutorialGuide.STEP_4_MOVE_PLAYER_TO_GET_BALL:
                            this.processor.tutorialGuide.stepForward();
                            break;
                        case TutorialGuide.STEP_9_MOVE_PLAYER_FORWARD:
                            if (this.currentCol == 10 && this.currentRow == 6)
                                this.processor.tutorialGuide.stepForward();
                            break;
                        default:
                            break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Pre-match form of the drag. It has no team or moves-allowed check, and on the first frame
    /// the selectable cells come from the formation rules for the with-ball or without-ball layout.
    /// It also notes another player under the piece, by its soccerPlayer collider, so mouse-up can
    /// refuse that cell.
    /// </summary>
    public void HandleFormationDrag()
    {
        float z = this.processor.masterCameraControls.activeCam.WorldToScreenPoint(this.gameObject.transform.position).z;
        Vector3 pos_move = this.processor.masterCameraControls.activeCam.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, z));

        pos_move = addOffsetForPlayerDragging(pos_move);

        this.transform.position = new Vector3(pos_move.x, PLAYER_GROUND_LEVEL, pos_move.z);



        if (!this.isRenderingMovementGrid)
        {
            this.isRenderingMovementGrid = true;
            this.processor.gridManager.makeGridsSelectableForFormationMode(this.processor.preGameMenu.formationModeWithBall);
        }
        else
        {
            this.processor.gridManager.clearHighlightedGrid();
            this.hoveringOverGrid = null;
            this.hoveringOverPlayer = null;
        }

        Collider[] hitColliders = Physics.OverlapSphere(this.transform.position, 1.0f);
        bool foundSelectable = false;
        bool foundFloor = false;

        foreach (Collider hitCollider in hitColliders)
        {
            if (hitCollider.tag == "selectablePlane")
            {
                GridBlockSelectablePlane gbsp = hitCollider.gameObject.GetComponent<GridBlockSelectablePlane>();
                if (!gbsp.isUnselectable())
                {
                    foundSelectable = true;
                    this.hoveringOverGrid = gbsp;
                    this.hoveringOverGrid.markAsHighlight();
                }

                break;
            }
            else if (hitCollider.tag == "floor")
            {
                foundFloor = true;
            }

            else if(hitCollider.tag == "soccerPlayer")
            {
                // The piece's own soccerPlayer collider is also in range, so it is skipped by
                // comparing the parent PlayerControl.
                PlayerControl pc = hitCollider.gameObject.GetComponentInParent<PlayerControl>();
                if (pc != this)
                    this.hoveringOverPlayer = pc.gameObject;
            }
        }

        if (!foundSelectable && foundFloor)
        {
            determineAndHighlightClosestGridSquare();
        }
    }

    /// <summary>
    /// Commits a formation drop. The hovered player's col and row stay -1 when nobody is hovered,
    /// so any highlighted cell is accepted. A cell equal to the hovered player's is refused and the
    /// old cell is kept. Either way the piece then snaps to its cell.
    /// </summary>
    public void HandleFormationMouseUp()
    {
        int overPlayerCol = -1;
        int overPlayerRow = -1;

        if (this.hoveringOverPlayer != null)
        {
            PlayerControl overPC = this.hoveringOverPlayer.GetComponentInParent<PlayerControl>();
            overPlayerCol = overPC.currentCol;
            overPlayerRow = overPC.currentRow;
        }

        if (hoveringOverGrid != null)
        {
            if(overPlayerCol != this.hoveringOverGrid.gridBlock.col ||
               overPlayerRow != this.hoveringOverGrid.gridBlock.row)
            {
                this.currentCol = this.hoveringOverGrid.gridBlock.col;
                this.currentRow = this.hoveringOverGrid.gridBlock.row;
            }
        }

        this.hoveringOverGrid = null;
        this.hoveringOverPlayer = null;
        this.processor.gridManager.resetGridHighlights();
        this.isRenderingMovementGrid = false;

        // Snaps from the free drag position to the centre of the cell just kept or chosen.
        this.transform.position = this.processor.gridManager.getPositionVectorForGrid(this.currentCol, this.currentRow);

        int[] coords = new int[4];
        // The array stored in formationPlayerChanges for this id is written in place. Entries 0
        // and 1 hold col and row for the with-ball formation, and entries 2 and 3 hold them for
        // the without-ball one.
        coords = this.processor.preGameMenu.formationPlayerChanges[this.id];
        if (this.processor.preGameMenu.formationModeWithBall)
        {
            coords[0] = this.currentCol;
            coords[1] = this.currentRow;
        } else {
            coords[2] = this.currentCol;
            coords[3] = this.currentRow;
        }
    }

    /// <summary>
    /// Subtracts xOffset from x and keeps y and z; with xOffset at 0, the point comes back
    /// unchanged.
    /// </summary>
    private Vector3 addOffsetForPlayerDragging(Vector3 pos_move)
    {
        float xOffset = 0.0f;
        return new Vector3(pos_move.x - xOffset, pos_move.y, pos_move.z);
    }

    /// <summary>
    /// Fallback hover target. It casts a ray at height 0.5 from the piece toward draggingLineOrigin
    /// and takes the selectablePlane hit with the smallest distance, since RaycastAll results come
    /// in no set order. If no plane is hit, or the nearest one is unselectable, nothing is
    /// highlighted.
    /// </summary>
    void determineAndHighlightClosestGridSquare()
    {
        Vector3 origin = new Vector3(this.transform.position.x, 0.5f, this.transform.position.z);
        Vector3 target = new Vector3(this.draggingLineOrigin.x, 0.5f, this.draggingLineOrigin.z);
        Vector3 dir = target - origin;
        RaycastHit[] hits = Physics.RaycastAll(origin, dir);

        int i = hits.Length - 1;
        // Start value larger than any hit distance, so the first plane found always replaces it.
        float closestGridFound = 10000f;
        int closestGridIndex = -1;

        while (i >= 0)
        {
            RaycastHit rh = hits[i];
            if (rh.collider.tag == "selectablePlane" && rh.distance < closestGridFound)
            {
                closestGridFound = rh.distance;
                closestGridIndex = i;
            }
            --i;
        }

        if (closestGridIndex > -1)
        {
            RaycastHit rh = hits[closestGridIndex];
            GridBlockSelectablePlane gbsp = rh.collider.gameObject.GetComponent<GridBlockSelectablePlane>();
            if (!gbsp.isUnselectable())
            {
                this.hoveringOverGrid = gbsp;
                this.hoveringOverGrid.markAsHighlight();
            }
        }
    }

	/// <summary>
	/// Physics-step driver with four stages: kick contact read from the animator, the movement
	/// step, a rotation that comes before a pass, and a pending shot. A set isDelayed turns each of
	/// the last three into a countdown of delayedFrameCount; reaching 0 releases the player and
	/// sets delayedPlayerId on the processor back to -1.
	/// </summary>
	void FixedUpdate()
	{
		// A player with id 0 or no Animator removes this component on its first step; the return
		// keeps the missing Animator from being used.
		if (id == 0 || this.anim == null)
		{
			Destroy(this);
            return;
        }

        // While the KickingBall animator float is above zero, one of two things happens. The
        // penalty handler runs once, guarded by the flag it clears, and slow motion starts.
        // Otherwise the ball processor is told of the contact and both pass bools are switched
        // off.
        float kickingBall = anim.GetFloat("KickingBall");
        if (kickingBall > 0.0f)
        {
            if (performingPenaltyKick)
            {
                performingPenaltyKick = false;
                this.processor.setSlowMotion(true);
                this.processor.penaltyKickingPlayerConnectedWithBall();
            }
            else 
            {
                this.processor.ballProcessor.kickingPlayerConnectedWithBall();
                anim.SetBool("lobPass", false);
                anim.SetBool("groundPass", false);
            }
        }

        if (needsMovement)
        {
            if (isDelayed)
            {
                --this.delayedFrameCount;
                if (this.delayedFrameCount == 0)
                {
                    this.isDelayed = false;
                    this.processor.delayedPlayerId = -1;
                }
            }
            else
            {
                updatePositionConfirmIfFinished();
            }
        }
        // Rotation waits until movement is over. During it, the ball is kept in front of the
        // kicking player and marked interceptable.
        if (this.needsRotation && !this.needsMovement)
        {
            if (this.isDelayed)
            {
                --this.delayedFrameCount;
                if (this.delayedFrameCount == 0)
                {
                    this.isDelayed = false;
                    this.processor.delayedPlayerId = -1;
                }
            }
            else
            {
                bool rotationFinished = updateRotationOnlyConfirmWhenFinished();
                this.processor.soccerBallControl.MoveBallInFrontOfKickingPlayer();
                this.processor.soccerBallControl.interceptable = true;

                if (rotationFinished)
                {
                    this.needsRotation = false;
                    // After the turn, a lob or a shot plays the lob animation, a shot also switching
                    // on slow motion; a ground kick plays a ground pass.
                    if (this.processor.ballProcessor.nextAnimType == BallProcessingModule.ANIM_TYPE_LOB ||
                        this.processor.ballProcessor.nextAnimType == BallProcessingModule.ANIM_TYPE_SHOOT)
                    {
                        this.showLobAnimation();
                        if (this.processor.ballProcessor.nextAnimType == BallProcessingModule.ANIM_TYPE_SHOOT)
                            this.processor.setSlowMotion(true);
                    }

                    if (this.processor.ballProcessor.nextAnimType == BallProcessingModule.ANIM_TYPE_GROUND_KICK)
                    {
                        this.showGroundPassAnimation();
                    }
                }
            }
        }

        // The shot fires only once movement has ended and any delay has counted down.
        if (!this.needsMovement && this.waitingToShoot)
        {
            if (this.isDelayed)
            {
                --this.delayedFrameCount;
                if (this.delayedFrameCount == 0)
                {
                    this.isDelayed = false;
                    this.processor.delayedPlayerId = -1;
                }
            }
            else
            {
                this.waitingToShoot = false;
                this.processor.ballProcessor.HandleShootCase();
            }
        }
		

	}

    public void setPlayerHighlightType(int highlightType)
    {
        
    }

    /// <summary>
    /// Clears HasBall and sets lobPass. FixedUpdate clears lobPass and groundPass again when
    /// KickingBall goes positive outside a penalty.
    /// </summary>
    public void showLobAnimation()
    {
        this.anim.SetBool("HasBall", false);
        this.anim.SetBool("lobPass", true);
    }

    public void showGroundPassAnimation()
    {
        this.anim.SetBool("HasBall", false);
        this.anim.SetBool("groundPass", true);
    }

    public void showInterceptionAnimation()
    {
        this.anim.SetBool("Interception", true);
    }
	
	/// <summary>
	/// Only queues the target. The player stays put until SetSpeed gives a positive speed, because
	/// the movement step skips zero speed. destRow/destCol become the current cell on arrival.
	/// </summary>
	public void setCurrentDestination(Vector3 dest, int destRow, int destCol)
	{
        this.currentDestination = dest;
        this.destRow = destRow;
		this.destCol = destCol;
		this.needsMovement = true;
	}

	/// <summary>
	/// Advances one physics step and reports whether the player is done. On the destination cell
	/// with zero speed, it stops at once and returns true. Otherwise it moves only while speed is
	/// positive and, when the ball control exists, only while no kick is pending. Arrival snaps to
	/// the exact point, adopts the destination cell and stops. Apart from the first case, a player
	/// still waitingToShoot is reported unfinished.
	/// </summary>
	public bool updatePositionConfirmIfFinished()
	{

        if (this.needsMovement && this.playerSpeed == 0 && this.currentCol == this.destCol && this.currentRow == this.destRow)
        {
            this.needsMovement = false;
            this.SetSpeed(0);
            this.clearCurrentWaypoint();

            return true;
        }

        if (this.processor.soccerBallControl == null)
        {
            if (this.needsMovement && this.playerSpeed > 0)
            {
                if (this.needsRunningAnim)
                {
                    this.needsRunningAnim = false;
                    // Writing Speed on the first step, not in SetSpeed, starts the run animation
                    // together with the motion.
                    this.anim.SetFloat("Speed", this.playerSpeed);
                }

                // HasBall shows only for the ball holder, and not while ballJustPickedUp is set.
                if (this.processor.soccerBallControl != null && this.processor.soccerBallControl.possessingPlayer == this && !this.processor.soccerBallControl.ballJustPickedUp)
                {
                    this.anim.SetBool("HasBall", true);
                } else
                {
                    this.anim.SetBool("HasBall", false);
                }

                Vector3 pos, moveDirection;
                pos = this.transform.position;
                // The vector points from the destination to the player, so subtracting it below
                // moves the player toward the destination.
                moveDirection = this.transform.position - this.currentDestination;
                moveDirection.Normalize();
                // Moves playerSpeed * 1.25 * EvvarexClient.DELTA_CONSTANT per call toward the
                // destination; speed 4 gives 5 * DELTA_CONSTANT. The direction is recomputed each
                // call, so an overshoot turns back rather than running on.
                pos -= moveDirection * (this.playerSpeed * baseSpeed) * EvvarexClient.DELTA_CONSTANT;
                this.transform.position = pos;

                Quaternion q = Quaternion.LookRotation(this.currentDestination - this.transform.position);
                float angleLeft = Quaternion.Angle(this.transform.rotation, q);
                float timeToTurn = angleLeft / this.playerRotationSpeed;
                // The fraction reduces to DELTA_CONSTANT times playerRotationSpeed times
                // fixedAngle over angleLeft squared, capped at 1. For example, if speed were 360,
                // fixedAngle 90 and DELTA_CONSTANT 0.02, then 90 degrees left gives 0.08 of the
                // remaining turn and 30 degrees left gives 0.72, so the turn closes faster near
                // its end.
                float turnFraction = Mathf.Min(1.0f, EvvarexClient.DELTA_CONSTANT / timeToTurn * (this.fixedAngle / angleLeft));
                this.transform.rotation = Quaternion.Slerp(this.transform.rotation, q, turnFraction);

                // On arrival the piece is set to the exact destination point, and only now does it
                // take the destination cell as currentCol and currentRow.
                if (IsWithinMovementTolerance(this.transform.position, this.currentDestination))
                {
                    this.needsMovement = false;
                    pos = this.currentDestination;
                    this.transform.position = pos;
                    this.currentCol = this.destCol;
                    this.currentRow = this.destRow;
                    this.SetSpeed(0);
                    clearCurrentWaypoint();

                    return !waitingToShoot;
                }
                else
                {
                    return false;
                }
            }
        } else if (this.processor.soccerBallControl != null && !this.processor.soccerBallControl.pendingKick)
        {
            // Same step as the branch above, run when the ball control exists; while a kick is
            // pending this branch is skipped and the player holds position.
            if (this.needsMovement && this.playerSpeed > 0)
            {
                if (this.needsRunningAnim)
                {
                    this.needsRunningAnim = false;
                    this.anim.SetFloat("Speed", this.playerSpeed);
                }

                if (this.processor.soccerBallControl != null && this.processor.soccerBallControl.possessingPlayer == this && !this.processor.soccerBallControl.ballJustPickedUp)
                {
                    this.anim.SetBool("HasBall", true);
                }
                else
                {
                    this.anim.SetBool("HasBall", false);
                }



                Vector3 pos, moveDirection;
                pos = this.transform.position;
                moveDirection = this.transform.position - this.currentDestination;
                moveDirection.Normalize();
                pos -= moveDirection * (this.playerSpeed * baseSpeed) * EvvarexClient.DELTA_CONSTANT;
                this.transform.position = pos;

                Quaternion q = Quaternion.LookRotation(this.currentDestination - this.transform.position);
                float angleLeft = Quaternion.Angle(this.transform.rotation, q);
                float timeToTurn = angleLeft / this.playerRotationSpeed;
                float turnFraction = Mathf.Min(1.0f, EvvarexClient.DELTA_CONSTANT / timeToTurn * (this.fixedAngle / angleLeft));
                this.transform.rotation = Quaternion.Slerp(this.transform.rotation, q, turnFraction);

                if (IsWithinMovementTolerance(this.transform.position, this.currentDestination))
                {
                    this.needsMovement = false;
                    pos = this.currentDestination;
                    this.transform.position = pos;
                    this.currentCol = this.destCol;
                    this.currentRow = this.destRow;
                    this.SetSpeed(0);
                    clearCurrentWaypoint();

                    return !waitingToShoot;
                }
                else
                {
                    return false;
                }
            }
        }
        // Reached when no step ran: zero speed away from the target, or a pending kick.
        return !waitingToShoot;
	}
	
	/// <summary>
	/// Starts at MOVEMENT_RANGE and adds one cell at 50 running-speed points and another at 100.
	/// Carrying the ball costs a cell unless a keeper holds it for a throw-in. Human players add
	/// the boost manager's movement bonus, which is also one lower while carrying. Example: 100
	/// points, carrying, bonus 2 gives 3 + 2 - 1 + (2 - 1) = 5.
	/// </summary>
	public int GetMovementRange()
	{
		int range = PlayerControl.MOVEMENT_RANGE;
        if (this.statPointsRunningSpeed >= 50)
        {
            ++range;
            if(this.statPointsRunningSpeed >= 100)
            {
                ++range;
            }
        }

        if(this.processor.leftSideGoalKeeper.keeperHoldingBallForThrowIn == false &&
           this.processor.rightSideGoalKeeper.keeperHoldingBallForThrowIn == false &&
           this.processor.soccerBallControl.possessingPlayer == this)
        {
            --range;
        }

        if (this.isAIPlayer)
        {
            //nothing for now
        }
        else
        {
            int boost = this.processor.boostManager.areThereAnyMovementRangeBonuses();

            if(boost > 0 && this.processor.leftSideGoalKeeper.keeperHoldingBallForThrowIn == false &&
               this.processor.rightSideGoalKeeper.keeperHoldingBallForThrowIn == false &&
               this.processor.soccerBallControl.possessingPlayer == this)
            {
                --boost;
            }

            range += boost;
        }

        return range;
	}
	
	/// <summary>
	/// LOB_RANGE plus CENTER_PLAYER_PASSING_BOOST for centre players, so 9 for a centre and 7
	/// otherwise. Human players then add passing bonuses. Stat points play no part here.
	/// </summary>
	public int GetLobPassRange()
	{
		int range = PlayerControl.LOB_RANGE;
		if (playerType == PlayerControl.PLAYER_TYPE_CENTER)
		{
			range += PlayerControl.CENTER_PLAYER_PASSING_BOOST;
		}

        if (this.isAIPlayer)
        {

        }
        else
        {
            range += this.processor.boostManager.areThereAnyPassingRangeBonuses();
        }

		return range;
	}
	
	/// <summary>
	/// GROUND_PASS_RANGE grows by 2 at 50 pass-distance points and by 2 more at 100, so 5, 7 or 9,
	/// before passing bonuses for human players.
	/// </summary>
	public int GetGroundPassRange()
	{
		int range = PlayerControl.GROUND_PASS_RANGE;

        if (this.statPointsPassDistance >= 50)
        {
            range += 2;
            if (this.statPointsPassDistance >= 100)
            {
                range += 2;
            }
        }

        if (this.isAIPlayer)
        {

        }
        else
        {
            range += this.processor.boostManager.areThereAnyPassingRangeBonuses();
        }

		return range;
	}
	
	public int GetShootRange()
	{
		return PlayerControl.SHOOT_RANGE;
	}

    /// <summary>
    /// Tests an axis-aligned square of half-width movementTolerance on x and z; y is ignored. With
    /// dest x 3 and z 5, a position at 3.15, 4.85 counts as arrived, but one at 3.25, 5 does not.
    /// </summary>
    public static bool IsWithinMovementTolerance(Vector3 newPos, Vector3 dest)
    {
       
			if (newPos.x >= dest.x - movementTolerance &&
			newPos.x <= dest.x + movementTolerance &&
			newPos.z >= dest.z - movementTolerance &&
			newPos.z <= dest.z + movementTolerance)
			{
				return true;
			}

        return false;
    }

    public int getCurrentCol()
    {
        return currentCol;
    }

    public int getCurrentRow()
    {
        return currentRow;
    }

    public void setCurrentRow(int row)
    {
        this.currentRow = row;
    }

    public void setCurrentCol(int col)
    {
        this.currentCol = col;
    }

    /// <summary>
    /// Tackling points scale the trigger radius linearly at 0.8 / 100 per point. So 50 points give
    /// 1.4, 100 give 1.8, and zero or negative points keep 1.0.
    /// </summary>
    public void adjustColliderBasedOnSkills()
    {
        float adjustedRadius = 1.0f;
        float maxAdjustedRadiusPower = adjustedRadius - 0.2f;
        float adjustment = 0.0f;

        if (this.statPointsTackling > 0.0f)
            adjustment = maxAdjustedRadiusPower / 100.0f * this.statPointsTackling;

        this.triggerCollider.radius = 1.0f + adjustment;
    }

    /// <summary>
    /// Each call starts at 3.5 and drops to 2.0 if the bounds overlap any teammate's click collider
    /// as that collider is sized at that moment, so the result can depend on the order teammates
    /// were sized in. Once dropped, it stays at 2.0 for the rest of the loop.
    /// </summary>
    public void adjustClickColliderSize()
    {
        this.clickCollider.radius = 3.5f;
        foreach (int id in this.processor.myPlayerIds)
        {
            if (id != this.id)
            {
                PlayerControl teammate = this.processor.allPlayersMap[id].GetComponent<PlayerControl>();

                if (this.clickCollider.bounds.Intersects(teammate.clickCollider.bounds))
                {
                    this.clickCollider.radius = 2.0f;
                }
            }
        }
    }

    /// <summary>
    /// Turns instantly toward obj, with none of the gradual slerp used in the movement step.
    /// </summary>
    public void rotateTo(GameObject obj)
    {
        Quaternion q = Quaternion.LookRotation(obj.transform.position - this.transform.position);
        this.transform.rotation = q;
    }

    public void setPlayerName(string name)
    {
        this.playerName = name;
    }

    public string getPlayerName()
    {
        return this.playerName;
    }

    /// <summary>
    /// Ids up to 5 get running speed from the advanced table. Ids 1 and 2 also get shooting, id 3
    /// pass accuracy and pass distance, and ids 4 and 5 tackling; higher ids keep their points.
    /// With humanPlayerPP 300, id 3 gets 100 running speed, 70 pass accuracy and 100 pass distance,
    /// which the getters turn into 2 extra movement cells and 4 extra ground-pass cells.
    /// </summary>
    public void adjustStatsForAIPlayer(int humanPlayerPP)
    {
        if (this.id <= 5)
        {
            this.statPointsRunningSpeed = getAIPointsForAdvancedSkill(humanPlayerPP);


            if (this.id == 1 || this.id == 2)
            {
                this.statPointsShooting = getAIPointsForBaseSkill(humanPlayerPP);
            }

            if (this.id == 3)
            {
                this.statPointsPassAccuracy = getAIPointsForBaseSkill(humanPlayerPP);
                this.statPointsPassDistance = getAIPointsForAdvancedSkill(humanPlayerPP);
            }

            if (this.id == 4 || this.id == 5)
            {
                this.statPointsTackling = getAIPointsForBaseSkill(humanPlayerPP);
            }
        }
    }

    /// <summary>
    /// Each check overwrites the last, so the highest threshold passed wins: 0 up to 2, 10 from 3,
    /// 30 from 41, 50 from 101, 70 from 251, 90 from 626.
    /// </summary>
    public int getAIPointsForBaseSkill(int humanPlayerPP)
    {
        int pointsSetting = 0;
        if (humanPlayerPP > 2)
            pointsSetting = 10;
        if (humanPlayerPP > 40)
            pointsSetting = 30;
        if (humanPlayerPP > 100)
            pointsSetting = 50;
        if (humanPlayerPP > 250)
            pointsSetting = 70;
        if (humanPlayerPP > 625)
            pointsSetting = 90;
        return pointsSetting;
    }

    /// <summary>
    /// 0 up to 40, 50 from 41, 100 from 251. These are the values the 50 and 100 thresholds in the
    /// range getters test.
    /// </summary>
    public int getAIPointsForAdvancedSkill(int humanPlayerPP)
    {
        int pointsSetting = 0;
        if (humanPlayerPP > 40)
            pointsSetting = 50;
        if (humanPlayerPP > 250)
            pointsSetting = 100;
        return pointsSetting;
    }

}
