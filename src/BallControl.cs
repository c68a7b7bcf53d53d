using UnityEngine;
using UnityEngine.UI;

public class BallControl : MonoBehaviour {
	
	public const int MOVEMENT_TYPE_NOTMOVING = 0;
	public const int MOVEMENT_TYPE_POSSESSED = 1;
	public const int MOVEMENT_TYPE_GROUNDPASS = 2;
	public const int MOVEMENT_TYPE_LOBPASS = 3;
	public const int MOVEMENT_TYPE_SHOOT = 4;
	public const int MOVEMENT_TYPE_THROW_IN = 5;
	public const int MOVEMENT_TYPE_FREEMOVING = 6;

	public const int BALL_START_POS_HOME_COL = 10;
	public const int BALL_START_POS_HOME_ROW = 6;
	public const int BALL_START_POS_AWAY_COL= 11;
	public const int BALL_START_POS_AWAY_ROW = 6;


	public ClientGameProcessor processor;
	
	public int speed;
	
	// mouse
	public bool isRenderingMovementGrid;
	public GridBlockSelectablePlane hoveringOverGrid;
	public bool resetPointSet;
	public Vector3 resetPoint;

	public Collider myCollider;

	// combo
	public PlayerControl playerWaitingForComboShot;
	public PlayerControl playerThatWasWaitingForComboShot;
	public bool comboShotJustHappenened;

	// grid stuff
	public bool inMotion;
	public int currentCol;
	public int currentRow;
	public int destCol;
	public int destRow;
	public Vector3 currentDestination;

	// player control stuff
	public PlayerControl possessingPlayer;		// the oppo pc who would be "left" possessing
												// the ball in the case when this client is SERVER

	public BasicPlayerControl kickingPlayer;
	public bool movingWithPlayer;
	public bool ballJustPickedUp;

	// Interceptions
	public bool interceptable;
	public float timeBallIntercepted;

	public bool pendingKick;

	private bool manualOverrideBallToMoveWithPlayer;
	
	private bool playedPickupSound;

	public TrailRenderer trailRenderer;
	
	// other
	private float stoppingTolerance = .5f;
	
	// ball reset to formation position
	public void forceBallOffPossessingPlayer () {
		possessingPlayer = null;
	}
	
	public void setCurrentDestination (Vector3 dest) {
		currentDestination = dest;
	}
	
	// Update is called once per frame
	void Update () {

		if(!processor.preGameMenu.formationMode) {
			if(movingWithPlayer) {
				if (processor.isTurnRenderingInProgress()) {
					MoveBallInFrontOfPlayer();
				}
			}

			if(processor.isTurnRenderingInProgress()) {
				if(!inMotion)
				{
					if(possessingPlayer == null) {
						// ball is freemoving (post-lob)
						transform.Translate(0, 0, 0);
					} else if(ballJustPickedUp || possessingPlayer != null) {
						// ball is possessable by player
						transform.Translate(0, 0, 0);
					}
				}
			}

			// some movement intention was set
			if(inMotion && isBallCloseEnoughToDestinationYet()) {
				ballMotionCompleted();
			} 

			// must be a throw-in, pre-thrown, keeper holds ball
			if(processor.ballProcessor.savingKeeper != null && processor.ballProcessor.savingKeeper.keeperHoldingBallForThrowIn &&
			   !processor.ballProcessor.savingKeeper.waitingToStartSave && !isRenderingMovementGrid) {

				// Right or left hand
				GameObject keeperHand;

				// The right hand is the default; these two catch animations hold the ball in the
				// left hand.
				keeperHand = processor.ballProcessor.savingKeeper.myRightHand;
			
				if(processor.ballProcessor.savingKeeper.anim.GetBool("catchRightFar") || processor.ballProcessor.savingKeeper.anim.GetBool("catchFwdHigh")) {
					keeperHand = processor.ballProcessor.savingKeeper.myLeftHand;
				}

				// One unit along the hand's local up axis, so the ball sits off the hand rather
				// than inside it.
				Vector3 pos = keeperHand.transform.TransformPoint((Vector3.up * 1));

				this.transform.position = pos;
			}
			
			// The collider is off during the human turn so it does not interfere with dragging;
			// replay mode keeps it on.
			if(processor.humanTurnInProgress && myCollider.enabled && !processor.replayMode) {
				myCollider.enabled = false;
			}
			
			if(!processor.humanTurnInProgress && !myCollider.enabled) {
				myCollider.enabled = true;
			}

		}
	}

	/************************************** motion *****************************************/	
	public void ballMotionCompleted() {
		inMotion = false;

		// Velocities are zeroed only on a non-kinematic body.
		if(!GetComponent<Rigidbody>().isKinematic) {
			GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
			GetComponent<Rigidbody>().velocity = Vector3.zero;
		}
		// Kinematic stops physics from moving the ball again until the next kick.
		GetComponent<Rigidbody>().isKinematic=true;
		
		// The ball is snapped to a fixed height of 0.4 at the destination, whatever height it
		// arrived at.
		currentDestination = new Vector3(currentDestination.x, 0.4f, currentDestination.z);
		transform.position = currentDestination;

		processor.ballProcessor.ballReachedDestination();
	
		if(kickingPlayer!=null) kickingPlayer.clearCurrentWaypoint();
		// A pending combo shot is dropped when someone other than the waiting player ends up
		// holding the ball.
		if (possessingPlayer != null && playerWaitingForComboShot != null && possessingPlayer.id != playerWaitingForComboShot.id)
			playerWaitingForComboShot = null;
		
	}
	
	public void applyForceToBall (Vector3 forceToApplyToBall) 
	{
		inMotion = true;
		pendingKick = false;

		processor.effectsManager.showEffect(EffectsManager.EFFECT_KEY_PASS, transform.position);

		showLobEffect();

		// The body must be non-kinematic before AddForce, otherwise the force has no effect.
		processor.soccerBallControl.GetComponent<Rigidbody>().isKinematic=false;
		// VelocityChange ignores mass, so the vector is applied directly as the new velocity
		// change.
		GetComponent<Rigidbody>().AddForce(forceToApplyToBall, ForceMode.VelocityChange);
	}

	/************************************** interceptions *****************************************/
	void OnTriggerEnter (Collider other) 
	{
		HandleOnTriggerEnter(other);
	}
	
	public void HandleOnTriggerEnter (Collider other) {
	
		// we want to allow the other client's rendering to trigger ball motion completeness
		if(processor.isTurnRenderingInProgress()) {	
			// Hitting the hard floor ends the ball's motion at once, even before it is inside the
			// stopping tolerance.
			if(other.tag == "hardFloor") {
				ballMotionCompleted();
			}
			// Interception
			// 1: A (different) player on either side can *intercept the ball and 
			//    possess himself by colliding with the ball* 
			else if(other.tag == "soccerPlayer" || other.tag == "otherTeamSoccerPlayer") {
				PlayerControl pc = other.gameObject.GetComponent<PlayerControl>();

				// The current holder cannot re-intercept, and a player whose canIntercept was
				// cleared by losing the ball is skipped.
				if (pc != possessingPlayer && pc.canIntercept)
				{
					// A re-intercept within 0.15 s of the last one is allowed only for a strictly
					// higher interceptionPriority than the current holder; otherwise any player
					// may take the ball.
					bool wasEligible = ( (possessingPlayer != null) && (Time.time - timeBallIntercepted<=0.15f) ) ;
					bool isEligible = (!wasEligible)|| (wasEligible && pc.interceptionPriority>possessingPlayer.interceptionPriority);
					if (isEligible) {
						//	Ignore the kick (yourself) for the time being...
						if(pc != kickingPlayer)
						{
							// tickertext
							processor.inGameMenu.showTickerText("TK_COMMENTARY_INTERCEPT_FIRST", pc.id);
							
							// Show "INTERCEPTION" Text
							processor.effectsManager.showEffect(EffectsManager.EFFECT_KEY_INTERCEPT, pc.transform.position);

							if(inMotion) {
								if(!GetComponent<Rigidbody>().isKinematic) {
									GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
									GetComponent<Rigidbody>().velocity = Vector3.zero;
								}
								GetComponent<Rigidbody>().isKinematic=true;
								inMotion = false;
							}
							
							processor.networkManager.evvarexClient.musicManager.playFX(MusicManager.SFX_PLAYER_INTERCEPT_SOUND);

							if(possessingPlayer != null) {
								// The player who just lost the ball cannot immediately take it
								// back.
								possessingPlayer.canIntercept = false;
							}

							setPossessingPlayerToPlayer(pc);
							// A kick the interceptor took first will not come; PlayerControl holds everyone while it is pending.
							pendingKick = false;
							
							// Starts the 0.15 s window used by the priority check above.
							timeBallIntercepted = Time.time;
							processor.homeGoalKeeper().keeperHoldingBallForThrowIn = false;
							processor.awayGoalKeeper().keeperHoldingBallForThrowIn = false;
							movingWithPlayer = true;
							processor.ballProcessor.nextAnimType = -1; 
							if(kickingPlayer != null) kickingPlayer.clearCurrentWaypoint();

							// a better way to do this would be to have the grid positions updated 
							// when the ball is kicked.  but for now we can manually do it when the
							// pc possesses the ball
							currentCol = possessingPlayer.getCurrentCol();
							currentRow = possessingPlayer.getCurrentRow();
							
							//need to override if the player is already moving
							if (possessingPlayer.destCol != -1 && possessingPlayer.destRow != -1) {
								currentCol = possessingPlayer.destCol;
								currentRow = possessingPlayer.destRow;
							} 
							
							processor.ballProcessor.interceptingPlayerId = pc.id;
							
							processor.ballProcessor.ballIntercepted = true;
							
							// An intercepted shot is closed as a save; any other ball movement is
							// closed as reaching its destination.
							if (processor.ballProcessor.ballMovementType == MOVEMENT_TYPE_SHOOT) {
								processor.ballProcessor.keeperCompletedSave();
							} else {
								processor.ballProcessor.ballReachedDestination();
							}




							// The interceptor is the combo shooter: he shoots now, or after his
							// movement finishes.
							if (playerWaitingForComboShot != null) {

								if(pc.id == playerWaitingForComboShot.id) {

									processor.soccerBallControl.kickingPlayer = possessingPlayer;

									// only perform the animation if we don't have to do a player movement first.
									if (!possessingPlayer.needsMovement) {
										processor.ballProcessor.HandleShootCase();
									} else {
										possessingPlayer.waitingToShoot = true;
									}

								} else {

									// it is assumed that the ball always bounces back off the interceptor if the pendingComboShot's 
									// pc is not intercepting it
									if (playerThatWasWaitingForComboShot == null) {
										processor.soccerBallControl.playerWaitingForComboShot.needsRotation = false;
										processor.soccerBallControl.playerWaitingForComboShot.waitingToShoot = false;
										processor.soccerBallControl.playerThatWasWaitingForComboShot = processor.soccerBallControl.playerWaitingForComboShot;
									}

									processor.soccerBallControl.kickingPlayer = null;
									processor.soccerBallControl.playerWaitingForComboShot = null;
									processor.goalRendered = false;

								}

								comboShotJustHappenened = true;

							}
							
							// The former combo shooter collecting the rebound shoots after
							// rotating to face the goal.
							if (playerThatWasWaitingForComboShot != null && pc.id == playerThatWasWaitingForComboShot.id) {
								processor.soccerBallControl.kickingPlayer = possessingPlayer;
								possessingPlayer.needsRotation = true;
								processor.ballProcessor.HandleShootCase();
							}
						}
					}
				}
			}
		}
		
		// Outside a penalty shootout, a saved shot not held for a throw-in ends the ball's motion
		// on any trigger, even when no turn is rendering.
		if (!processor.masterCameraControls.penaltyShootoutInProgress && processor.ballProcessor.currentShotKickSaved && processor.ballProcessor.savingKeeper != null &&
		    !processor.ballProcessor.savingKeeper.keeperHoldingBallForThrowIn)
			ballMotionCompleted();
	}

	public void showLobEffect() {
	}
	
	// aligns the ball with the "front" of the player possessing the ball
	public void MoveBallInFrontOfPlayer () {
		if (possessingPlayer!=null) {
	
			// 0.7 units in front of the player in his local frame, lifted to height 0.8.
			Vector3 p = possessingPlayer.transform.TransformPoint((Vector3.forward*.7f));
			p = new Vector3(p.x, .8f, p.z);
			transform.position = p;
			movingWithPlayer = true;

			currentCol = possessingPlayer.getCurrentCol();
			currentRow = possessingPlayer.getCurrentRow();
		}
	}
	
	public void MoveBallInFrontOfKickingPlayer () {
		if (kickingPlayer != null) {
			
			// Uses 0.6 rather than the 0.7 used for the possessing player.
			Vector3 p = kickingPlayer.transform.TransformPoint((Vector3.forward*.6f));
			p = new Vector3(p.x, .8f, p.z);
			transform.position = p;
		}
		
	}
	
	// ------------------------ HELPERS -------------------------
	private bool isBallCloseEnoughToDestinationYet () {
		// Only x and z are compared, within 0.5 either way, so height does not delay completion.
		if (transform.position.x >= currentDestination.x-stoppingTolerance && transform.position.x <= currentDestination.x+stoppingTolerance &&
			 transform.position.z >= currentDestination.z-stoppingTolerance && transform.position.z <= currentDestination.z+stoppingTolerance)
			  	return true;

		return false;
	}
	
	/// <summary>
	/// Returns a launch velocity, not a force; it suits AddForce with ForceMode.VelocityChange as
	/// used in applyForceToBall. A timeToTarget of zero divides by zero.
	/// </summary>
	public static Vector3 calculateBestKickSpeed (Vector3 origin, Vector3 target, float timeToTarget) {
		// calculate the delta
		Vector3 toTarget = target - origin;
		
		// calculate the best throw speed
		Vector3 toTargetXZ = toTarget;
		toTargetXZ.y = 0;
		
		float y = toTarget.y;			// target is lower than us
		// Horizontal distance only; height is handled separately through y so the arc comes from
		// gravity.
		float xz = toTargetXZ.magnitude;// target is this far, side to side
		
		float t = timeToTarget;			// this is the time you want it to take to get there
										//  the higher this is the more arch you'll get
		
		// v0 is the velocity we need to throw it at, component wise.
		// * add the acceleration the ball gets pulled down each second
		float v0y = y / t + 0.5f * Physics.gravity.magnitude * t;
		// Worked example: y=0, xz=10, t=1, gravity 9.81 gives v0xz=10 and v0y=4.905, so the ball
		// rises and lands back at the same height after one second.
		float v0xz = xz / t;
		
		Vector3 result = toTargetXZ.normalized;		
		result *= v0xz;
		result.y = v0y;
		return result;
		
	}
	
	/*********************** control handling *************************/
	public void HandleOnMouseUp () {
		
		bool throwInScenario = (processor.homeGoalKeeper().keeperHoldingBallForThrowIn ||
			processor.awayGoalKeeper().keeperHoldingBallForThrowIn);
		
		// make sure there is someone with possession of the ball
		if (processor.humanTurnInProgress && possessingPlayer != null && processor.selectedManager.IsPlayerOnMyTeam(possessingPlayer) || throwInScenario &&
			( (processor.isHomePlayer && processor.homeGoalKeeper().keeperHoldingBallForThrowIn) ||
			 (!processor.isHomePlayer && processor.awayGoalKeeper().keeperHoldingBallForThrowIn) )) {

			// A player already in a confirmed combo cannot have his ball move replaced by a drag.
			if (!processor.clientMoveCollector.activeComboMoveConfirmed || processor.soccerBallControl.possessingPlayer == null ||
			    (processor.clientMoveCollector.activeComboKickingPlayer != processor.soccerBallControl.possessingPlayer.id &&
				 processor.clientMoveCollector.activeComboPassingPlayer != processor.soccerBallControl.possessingPlayer.id)) {

				// Puts the dragged ball back where the drag started, so only the planned move
				// remains.
				if (resetPointSet) {
					transform.position = resetPoint;
					resetPointSet = false;
				}
			
				BasicPlayerControl bpc = processor.soccerBallControl.possessingPlayer;

				
				// When the away keeper holds the ball for a throw-in he overrides the home keeper.
				if (throwInScenario) {
					bpc = processor.homeGoalKeeper();

					if (processor.awayGoalKeeper().keeperHoldingBallForThrowIn)
						bpc = processor.awayGoalKeeper();

				}
				
				if (possessingPlayer != null && possessingPlayer.getMarkingPlayer() != null)
					possessingPlayer.setMarkingPlayer(null, false);
				
				playedPickupSound = false;
				bpc.displayDraggingLine = false;
				bpc.clearCurrentWaypoint();
				
				// A move is stored only if the drag ended over a selectable grid block.
				if (processor.arePlayerMovesAllowed() && hoveringOverGrid != null) {
					processor.networkManager.evvarexClient.musicManager.playFX(MusicManager.SFX_PLAYER_MOVE_DROP);
						
					if (throwInScenario) {
						processor.clientMoveCollector.AddMoveTypeThrowInForPlayer(hoveringOverGrid.gridBlock);
					} else {
						processor.clientMoveCollector.AddMoveTypeGroundPassForPlayer(hoveringOverGrid.gridBlock, processor.soccerBallControl.possessingPlayer);

					}
					
					hoveringOverGrid = null;
				}
				
				processor.gridManager.resetGridHighlights();
				processor.selectedManager.DeselectAll();
				
				isRenderingMovementGrid = false;

				// =================================================================
				// ================= Tutorial Mode actions =========================
				// =================================================================
				if (processor.tutorialMode) {
					// Each case advances the tutorial only if a ground pass to the named grid block
					// was stored; cases 4 and 12 step back otherwise, case 22 waits.
					switch(processor.tutorialGuide.getCurrentStep()) {
					case TutorialGuide.STEP_2_PASS_BALL_RELEASE:
						bool pass11atArchIn = false;
						foreach (MoveIntention mi in processor.clientMoveCollector.playerMoves.Values) {
							if (mi.moveType == MoveIntention.MOVE_TYPE_GROUND_PASS && mi.dest == processor.gridManager.gridArray[8][7].GetComponentInChildren<GridBlock>()) {
								pass11atArchIn = true;
							}
						}

						if (pass11atArchIn) {
							processor.tutorialGuide.stepForward();
						} else {
							processor.tutorialGuide.stepBack();
						}
						break;
					case TutorialGuide.STEP_12_RELEASE_BALL:
						bool theLobBallTutorialAssignment = false;
						foreach (MoveIntention mi in processor.clientMoveCollector.playerMoves.Values) {
							if (mi.moveType == MoveIntention.MOVE_TYPE_GROUND_PASS && mi.dest == processor.gridManager.gridArray[14][6].GetComponentInChildren<GridBlock>()) {
								theLobBallTutorialAssignment = true;
							}
						}
						
						if (theLobBallTutorialAssignment) {
							processor.tutorialGuide.stepForward();
						} else {
							processor.tutorialGuide.stepBack();
						}
						break;
					case TutorialGuide.STEP_22_PASS_THE_BALL:
						bool toCross = false;
						foreach (MoveIntention mi in processor.clientMoveCollector.playerMoves.Values) {
							if (mi.moveType == MoveIntention.MOVE_TYPE_GROUND_PASS && mi.dest == processor.gridManager.gridArray[15][6].GetComponentInChildren<GridBlock>()) {
								toCross = true;
							}
						}
						
						if (toCross) {
							processor.tutorialGuide.stepForward();
						}
						break;
					default:
						break;
					}
				}
				// =================================================================
				// =================================================================
				// =================================================================
			}
		}
	}
	
	public void HandleOnMouseDrag () {
		if(processor.arePlayerMovesAllowed()) {
			bool throwInScenario = (processor.homeGoalKeeper().keeperHoldingBallForThrowIn ||
				 					processor.awayGoalKeeper().keeperHoldingBallForThrowIn);
			
			// make sure there is someone with possession of the ball
			if ((processor.soccerBallControl.possessingPlayer != null && processor.selectedManager.IsPlayerOnMyTeam(processor.soccerBallControl.possessingPlayer.gameObject)) || throwInScenario) {
				
				if (!processor.clientMoveCollector.activeComboMoveConfirmed || processor.soccerBallControl.possessingPlayer == null ||
				    (processor.clientMoveCollector.activeComboKickingPlayer != processor.soccerBallControl.possessingPlayer.id &&
					 processor.clientMoveCollector.activeComboPassingPlayer != processor.soccerBallControl.possessingPlayer.id)) {
					

					if (!playedPickupSound)
						processor.networkManager.evvarexClient.musicManager.playFX(MusicManager.SFX_BALL_PICKUP);
					
					playedPickupSound = true;
					
					if (processor.selectedManager.selectedPlayerControl != null)
						processor.selectedManager.DeselectAll();
					
					// First drag frame: remembers the start position and clears the player's
					// earlier moves and waypoints.
					if(!isRenderingMovementGrid) {

						resetPoint = transform.position;
						resetPointSet = true;

						BasicPlayerControl bpc = processor.soccerBallControl.possessingPlayer;

						int playerId = 0;
						if (throwInScenario) {
							bpc = processor.homeGoalKeeper();
							// Throw-ins use -3 for the home keeper and -2 for the away keeper in
							// place of a player id.
							playerId = BallProcessingModule.HOME_KEEPER_PLAYER_ID;

							if (processor.awayGoalKeeper().keeperHoldingBallForThrowIn) {
								bpc = processor.awayGoalKeeper();
								playerId = BallProcessingModule.AWAY_KEEPER_PLAYER_ID;
							}
						} else {
							playerId = processor.soccerBallControl.possessingPlayer.id;
						}

						// clear any set waypoints
						processor.clientMoveCollector.removeMovesForPlayer(playerId);

						bpc.clearCurrentWaypoint();
						bpc.waypointRenderer.resetAllRenderers();

						bpc.draggingLineOrigin = resetPoint;
						bpc.displayDraggingLine = true;
						bpc.draggingLineMoveType = BallControl.MOVEMENT_TYPE_POSSESSED;

						isRenderingMovementGrid = true;
						
						// Tutorial mode actions
						if (processor.tutorialMode) {
							switch(processor.tutorialGuide.getCurrentStep()) {
							case TutorialGuide.STEP_1_PASS_BALL_DRAG:
								// advance to next step after pick up ball for first time
								processor.tutorialGuide.stepForward();
								break;
							case TutorialGuide.STEP_11_PASS_BALL:
								// advance to next step after pick up ball for first time
								processor.tutorialGuide.stepForward();
								break;
							default:
								break;
							}
						}
					
					} else {
						// Later frames clear the previous highlight before a new one is found.
						processor.gridManager.clearHighlightedGridWithExtraGrids(hoveringOverGrid);	
						hoveringOverGrid = null;
					}
				
					if(processor.boostManager.isSelectingDelayedPlayer()) {
						processor.boostManager.selectingDelayedPlayer = false;
						processor.delayedPlayerId = processor.soccerBallControl.possessingPlayer.id;
						processor.soccerBallControl.possessingPlayer.nameHolderText.showDelayBoost();
					}
					
				
					if (!throwInScenario) {
						
						int range = processor.soccerBallControl.possessingPlayer.GetGroundPassRange();
						processor.gridManager.makeAllGridsSelectableInRange(currentCol, currentRow, range, 1, false, true, false);
						
					} else {
						processor.gridManager.updateGridForMoveType (MoveIntention.MOVE_TYPE_KEEPER_THROW_IN);
					}
					
					// Keeping the ball's screen depth maps the mouse onto a world point at the
					// ball's distance from the camera.
					float zDepth =  processor.masterCameraControls.activeCam.WorldToScreenPoint (gameObject.transform.position).z;
					Vector3 pos_move = processor.masterCameraControls.activeCam.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, zDepth));			
					
					pos_move = addOffsetForPlayerDragging(pos_move);
	
					transform.position = new Vector3(pos_move.x, 0, pos_move.z);
					
					Collider[] hitColliders = Physics.OverlapSphere(transform.position, 1f);
					
					bool plane_hit = false;
					bool floorCollider = false;
				
					foreach (Collider c in hitColliders) {
						
						if (c.tag == "selectablePlane") {
							
							GridBlockSelectablePlane gbsp = c.gameObject.GetComponent<GridBlockSelectablePlane>();

							if( !gbsp.isUnselectable() ) {
								plane_hit = true;
								hoveringOverGrid = gbsp;
								hoveringOverGrid.markAsHighlight();
							}
							
							// Stops at the first selectable plane found, even when it is
							// unselectable, so later planes are not checked.
							break;
						} else if(c.tag == "floor") {
							floorCollider = true;
						} 
					}
					
					// Falls back to a raycast when the ball is over the floor but no selectable
					// plane is within 1 unit.
					if (!plane_hit && floorCollider) {

						// use this to determine the closest grid block
						// i have to do it this way because the ball travels through other 
						// objects faster than the unity physics update time

						if(throwInScenario) {

							KeeperControl kc = processor.homeGoalKeeper();

							if (processor.awayGoalKeeper().keeperHoldingBallForThrowIn)
								kc = processor.awayGoalKeeper();

							determineAndHighlightClosestGridSquare (kc);

						} else {
							determineAndHighlightClosestGridSquare (processor.soccerBallControl.possessingPlayer);
						}
					
					
					}

					if (hoveringOverGrid != null) {

						int possessingPlayerCenterCol = -1;
						int possessingPlayerCenterRow = -1;

						if (possessingPlayer != null) {
			
							possessingPlayerCenterCol = processor.soccerBallControl.possessingPlayer.currentCol;
							possessingPlayerCenterRow = processor.soccerBallControl.possessingPlayer.currentRow;

						} else {

							KeeperControl kc = processor.homeGoalKeeper();
							if (processor.awayGoalKeeper().keeperHoldingBallForThrowIn)
								kc = processor.awayGoalKeeper();

							// A holding keeper counts as sitting at row 7 on the first or last
							// column of his side.
							if (kc == processor.leftSideGoalKeeper) {
								possessingPlayerCenterCol = 0;
								possessingPlayerCenterRow = 7;
							} else {
								possessingPlayerCenterCol = GridManager.GRID_SIZE_X-1;
								possessingPlayerCenterRow = 7;
							}
						}
						
						// Manhattan distance in grid cells; e.g. 4 columns and 2 rows away gives
						// 6, which is far enough to widen the highlight.
						int dist = Mathf.Abs (hoveringOverGrid.gridBlock.col - possessingPlayerCenterCol) +
							Mathf.Abs (hoveringOverGrid.gridBlock.row - possessingPlayerCenterRow);

						// only attempt to highlight things more than a certain distance
						if (dist > 5) {
							
							// left, right, up, down
							int left   = hoveringOverGrid.gridBlock.col - 1;
							left = enforceBoundsOnLargeHighlightArea(left, true);

							int right  = hoveringOverGrid.gridBlock.col + 1;
							right = enforceBoundsOnLargeHighlightArea(right, true);

							int front  = hoveringOverGrid.gridBlock.row - 1;
							front = enforceBoundsOnLargeHighlightArea(front, false);

							int back   = hoveringOverGrid.gridBlock.row + 1;
							back = enforceBoundsOnLargeHighlightArea(back, false);

							// Highlights the 3x3 block around the hovered cell, clamped at the
							// pitch edges, skipping the centre, which is already highlighted.
							for (int i=left; i<=right; ++i) {
								for (int j=front; j<=back; ++j) {

									if (i==hoveringOverGrid.gridBlock.col && j==hoveringOverGrid.gridBlock.row)
										continue;

									processor.gridManager.gridArray[i][j].GetComponentInChildren<GridBlock>().selectablePlane.markAsHighlight();
								}
							}

						}
					}
				}
			}
			
		}
	}

	/// <summary>
	/// Clamps an index into 0..GRID_SIZE_X-1 for columns or 0..GRID_SIZE_Y-1 for rows.
	/// </summary>
	private int enforceBoundsOnLargeHighlightArea (int val, bool isCol) {
		if (val<0)
			val = 0;

		if (isCol && val>=GridManager.GRID_SIZE_X)
			val = GridManager.GRID_SIZE_X-1;

		if (!isCol && val>=GridManager.GRID_SIZE_Y)
			val = GridManager.GRID_SIZE_Y-1;

		return val;
	}

	private Vector3 addOffsetForPlayerDragging (Vector3 pos_move) {
        float xOffset = 0;

		
		return new Vector3(pos_move.x-xOffset, pos_move.y, pos_move.z);
	}
	
	// find the closest grid square in the direction from the player to the ball
	// and "select" it
	private void determineAndHighlightClosestGridSquare (BasicPlayerControl pc) {
		// find the point on the line formed by x=transform.position.x
		RaycastHit[] hits;
		Vector3 ballBackUpPos = new Vector3(transform.position.x, .5f, transform.position.z);
		Vector3 pos = new Vector3(pc.transform.position.x, .5f, pc.transform.position.z);
		
		Vector3 dir = pos - ballBackUpPos;
		float pcBallDist = Vector3.Distance (pos, ballBackUpPos);
		
		// why is this needed? my guess is that this is here to help with the area closest
		// to the possessingPlayer when in the center field. (it was way off when i got rid of this.)
		if (pcBallDist < 10) {
			dir = ballBackUpPos - pos;
		}
		
		hits = Physics.RaycastAll(ballBackUpPos, dir);
		
		int count = hits.Length-1;
		float curDist = 10000;
		int savIndex = -1;
		
		// Keeps the nearest selectable plane; RaycastAll returns hits in no guaranteed order.
		for(; count>=0; count--) {
			
			if (hits[count].collider.tag == "selectablePlane"){
				if (hits[count].distance < curDist) {
					curDist = hits[count].distance;
					savIndex = count;
				}
			}
		}
		
		// for some reason trying to fix the issue above fucks things up if 
		// we execute this logic all the time.
		if(savIndex > -1) {
			GridBlockSelectablePlane gbsp = hits[savIndex].collider.gameObject.GetComponent<GridBlockSelectablePlane>();

			if( !gbsp.isUnselectable()) {
				hoveringOverGrid = gbsp;
				hoveringOverGrid.markAsHighlight();
			}
		}
	}
	
	/************************* host control **************************/
	public void setPossessingPlayerToPlayer (PlayerControl pc) {
		possessingPlayer = pc;
		// Restarts the token flash timer so the new holder is marked.
		pc.tokenControl.flashStarted = Time.fixedTime;

		MoveBallInFrontOfPlayer();
	}
	
	// influences whether or not the shadow clone ball needs to
	// move with the movementCollector.player when this client is
	// the server.
	public void ensureBallIsMovedForFirstReplayTurn (bool state) {
		manualOverrideBallToMoveWithPlayer = state;
	}
	
	public bool isBallEnsuredToMoveForReplay () {
		return manualOverrideBallToMoveWithPlayer;
	}
}
