/*
 * Collects the local side's move intentions for a turn and detects a two-player combo. Every Add…
 * method inserts or replaces the player's entry and sets that player's waypoint. Ground passes and
 * moves also re-run checkIfComboMoveReady, which turns the in-game combo button on or off. A combo
 * is a ground pass landing on the same square as a teammate's move, or on an unmoved teammate,
 * close enough to the goal. Its state lives in the activeCombo* fields and
 * playersInValidComboMove; resetActiveComboMove clears it and userSelectedComboShootDirection
 * confirms it. The processor is fetched in Awake, so the "Code" object must exist first.
 */
using UnityEngine;
using System.Collections.Generic;

public class ClientMoveCollector : MonoBehaviour {

    private ClientGameProcessor processor;

    /// <summary>
    /// Holds at most one intention per key, because each Add method overwrites an existing entry.
    /// Keys are player ids, except throw-ins, which use a keeper constant.
    /// </summary>
    public Dictionary<int, MoveIntention> playerMoves = new Dictionary<int, MoveIntention>();
    public GameObject waypointMarkerPrefab;

    /// <summary>
    /// Passing half of the detected combo. activeComboMoveMovingMove stays null when the receiver
    /// is a teammate who has not moved, as set from the pass-onto-player path in
    /// checkIfComboMoveReady.
    /// </summary>
    public MoveIntention activeComboMovePassingMove;
    public MoveIntention activeComboMoveMovingMove;
    /// <summary>
    /// -1 means no combo kicker; isComboWithinRange sets it to the receiving player's id.
    /// </summary>
    public int activeComboKickingPlayer = -1;
    public int activeComboKickingPlayerSkill = -1;
    public int activeComboKickingPlayerType = -1;
    public int activeComboPassingPlayer = -1;
    public bool activeComboMoveConfirmed = false;
    /// <summary>
    /// The pass destination square of the detected combo, compared by reference when a third player
    /// moves.
    /// </summary>
    public GridBlock activeComboMoveGrid;
    public int activeComboMoveDistanceToGoal = -1;
    public int activeComboMoveShootDir = -1;
    public LineRenderer comboMoveLineRenderer;
    /// <summary>
    /// After a combo is found it holds exactly two ids, passer first and receiver second. It is
    /// emptied on reset and on confirmation. Clear is called without a null check, so it must be
    /// assigned before any reset.
    /// </summary>
    public List<int> playersInValidComboMove;

    /// <summary>
    /// Find returns null if no object named "Code" exists, so the GetComponent call would then
    /// throw.
    /// </summary>
    void Awake() {
        GameObject Code = GameObject.Find("Code");
        processor = Code.GetComponent<ClientGameProcessor>();
    }

    public void resetPlayerMovesDict() {

        // Builds a new dictionary instead of clearing the old one, so a reference held elsewhere
        // still sees the previous turn's moves.
        playerMoves = new Dictionary<int, MoveIntention>();
        resetActiveComboMove();

    }

    public void resetActiveComboMove() {

        // Un-forbids the combo square before dropping the reference, so it does not stay forbidden
        // after the combo is gone.
        if (activeComboMoveGrid != null) {
            if (activeComboMoveGrid.isForbidden()) {
                activeComboMoveGrid.SetAsForbidden(false);
            }
        }
        activeComboMoveGrid = null;
        activeComboMovePassingMove = null;
        activeComboMoveMovingMove = null;
        activeComboKickingPlayer = -1;
        activeComboKickingPlayerSkill = 0;
        activeComboPassingPlayer = -1;
        activeComboMoveConfirmed = false;
        activeComboMoveDistanceToGoal = -1;
        activeComboMoveShootDir = -1;
        // Ball control may not exist yet, hence the guard.
        if (processor.soccerBallControl != null) {
            processor.soccerBallControl.comboShotJustHappenened = false;
        }
        activeComboKickingPlayerType = -1;
        playersInValidComboMove.Clear();

    }

    public void resetActiveComboMoveWaypointLine() {

        // A vertex count of zero makes the line renderer draw nothing.
        comboMoveLineRenderer.SetVertexCount(0);

    }

    public void removeMovesForPlayer(int playerId) {

        playerMoves.Remove(playerId);

    }

    public void AddMoveTypeLobPassForPlayer(GridBlock gridBlock, PlayerControl playerControl) {

        MoveIntention newLobPassMove = new MoveIntention(MoveIntention.MOVE_TYPE_LOB_PASS, playerControl, gridBlock);

        if (playerMoves.ContainsKey(playerControl.id)) {
            playerMoves[playerControl.id] = newLobPassMove;
        } else {
            playerMoves.Add(playerControl.id, newLobPassMove);
        }

        // Lob passes skip the combo check entirely, so they neither enable nor tear down a combo.
        playerControl.setCurrenntWaypoint(gridBlock.row, gridBlock.col, MoveIntention.MOVE_TYPE_LOB_PASS);

    }

    public void AddMoveTypeGroundPassForPlayer(GridBlock gridBlock, PlayerControl playerControl) {

        MoveIntention newGroundPassMove = new MoveIntention(MoveIntention.MOVE_TYPE_GROUND_PASS, playerControl, gridBlock);

        if (playerMoves.ContainsKey(playerControl.id)) {
            playerMoves[playerControl.id] = newGroundPassMove;
        } else {
            playerMoves.Add(playerControl.id, newGroundPassMove);
        }

        playerControl.setCurrenntWaypoint(gridBlock.row, gridBlock.col, MoveIntention.MOVE_TYPE_GROUND_PASS);

        // If the check fails and this player was one of the two combo players, their pass or move
        // has changed, so the whole combo and its line are discarded.
        if (checkIfComboMoveReady(newGroundPassMove)) {
            processor.inGameMenu.enableComboButton();
        } else {
            // Only players still listed trigger the teardown. After
            // userSelectedComboShootDirection clears the list, later edits by the two players
            // leave the confirmed combo fields in place.
            if (playersInValidComboMove.Contains(newGroundPassMove.player.id)) {
                resetActiveComboMove();
                resetActiveComboMoveWaypointLine();
            }

            processor.inGameMenu.disableComboButton();
        }

    }

    public void AddMoveTypeMoveForPlayer(GridBlock block, PlayerControl selectedPlayer) {

        MoveIntention newMoveTypeMove = new MoveIntention(MoveIntention.MOVE_TYPE_MOVE, selectedPlayer, block);

        if (playerMoves.ContainsKey(selectedPlayer.id)) {
            playerMoves[selectedPlayer.id] = newMoveTypeMove;
        } else {
            playerMoves.Add(selectedPlayer.id, newMoveTypeMove);
        }

        selectedPlayer.setCurrenntWaypoint(block.row, block.col, MoveIntention.MOVE_TYPE_MOVE);

        if (checkIfComboMoveReady(newMoveTypeMove)) {
            processor.inGameMenu.enableComboButton();
        } else {
            if (playersInValidComboMove.Contains(newMoveTypeMove.player.id)) {
                resetActiveComboMove();
                resetActiveComboMoveWaypointLine();
            }

            processor.inGameMenu.disableComboButton();
        }
    }

    /// <summary>
    /// The destination is resolved to a world position and set on the keeper with move type -1. The
    /// intention is keyed by the keeper constant, while the keeper's own id travels inside
    /// ThrowInIntention. Since the dictionary holds MoveIntention values, ThrowInIntention must
    /// derive from it.
    /// </summary>
    public void AddMoveTypeThrowInForPlayer(GridBlock block) {

        Vector3 pos = processor.gridManager.getPositionVectorForGrid(block.col, block.row);
        processor.showGoalKeeperThrowInControlOnTurnStart = false;
        // Starts as the away keeper constant and is switched only for a home player.
        int teamPlayerId = BallProcessingModule.AWAY_KEEPER_PLAYER_ID;
        int throwingSkill = -1;

        int playerId = 0;
        if (processor.isHomePlayer) {
            teamPlayerId = BallProcessingModule.HOME_KEEPER_PLAYER_ID;
            processor.homeGoalKeeper().setCurrenntWaypoint(pos, -1);
            throwingSkill = processor.homeGoalKeeper().throwingSkill;
            playerId = processor.homeGoalKeeper().id; 
        } else {
            //away player
            processor.awayGoalKeeper().setCurrenntWaypoint(pos, -1);
            throwingSkill = processor.awayGoalKeeper().throwingSkill;
            playerId = processor.awayGoalKeeper().id;
        }
        ThrowInIntention throwIn = new ThrowInIntention(block.col, block.row, teamPlayerId, throwingSkill, playerId);

        if (playerMoves.ContainsKey(teamPlayerId)) {
            playerMoves[teamPlayerId] = throwIn;
        } else {
            playerMoves.Add(teamPlayerId, throwIn);
        }
    }

    /// <summary>
    /// Puts the shot selector into combo mode; the chosen direction is expected back through
    /// userSelectedComboShootDirection.
    /// </summary>
    public void HandleComboButtonShootDirSelection() {
        
        processor.networkManager.evvarexClient.musicManager.playFX(MusicManager.SFX_PLAYER_SHOOTING_MOVE);
        processor.masterCameraControls.setCamMode(processor.myTargetShootSelectorControl.v2CamModeKey);
        processor.myTargetShootSelectorControl.comboMove = true;
        processor.myTargetShootSelectorControl.ShowControls(true);

    }

    /// <summary>
    /// Starting a normal shot discards any pending combo and its line, and switches the selector
    /// out of combo mode.
    /// </summary>
    public void HandleShootClick() {

        processor.networkManager.evvarexClient.musicManager.playFX(MusicManager.SFX_PLAYER_SHOOTING_MOVE);
        processor.inGameMenu.comboBoostBtn.setStateActive(false);
        processor.clientMoveCollector.resetActiveComboMove();
        processor.clientMoveCollector.resetActiveComboMoveWaypointLine();
        processor.masterCameraControls.setCamMode(processor.myTargetShootSelectorControl.v2CamModeKey);
        processor.myTargetShootSelectorControl.comboMove = false;
        processor.myTargetShootSelectorControl.ShowControls(false);

        if (processor.tutorialMode) {
            processor.tutorialGuide.hideStuff();
        }

    }

    /// <summary>
    /// Confirms the combo without adding anything to playerMoves; the shot is recorded only in the
    /// activeCombo* fields. It relies on activeComboKickingPlayer having been set by
    /// isComboWithinRange.
    /// </summary>
    public void userSelectedComboShootDirection(int dir) {

        processor.myTargetShootSelectorControl.HideControls();
        processor.myTargetShootSelectorControl.shootCamera.enabled = false;
        processor.homeGoalKeeper().setKeeperTransparent(false);
        processor.awayGoalKeeper().setKeeperTransparent(false);
        PlayerControl shootingPlayer = processor.allPlayersMap[activeComboKickingPlayer].GetComponent<PlayerControl>();
        int distanceToGoal = 0;
        int curCol = shootingPlayer.getCurrentCol();

        // A moving receiver shoots from its destination square, not from where it stands now.
        if (activeComboMoveMovingMove != null) {
            curCol = activeComboMoveMovingMove.dest.col;
        }

        // Example: on the home side a kicker at column 20 gives |22 - 20| = 2. On the other side a
        // kicker at column 1 gives 1 + 1 = 2.
        if (processor.isOnHomeSide) {
            distanceToGoal = Mathf.Abs(GridManager.GRID_SIZE_X - curCol);
        } else {
            distanceToGoal = (curCol + 1);
        }

        activeComboMoveConfirmed = true;
        activeComboMoveDistanceToGoal = distanceToGoal;
        activeComboMoveShootDir = dir;

        Vector3 pos = getDestPosFromShootChoice(dir);
        Vector3 playerPos = shootingPlayer.transform.position;

        if (activeComboMoveMovingMove != null) {
            playerPos = activeComboMoveMovingMove.dest.transform.position;
        }

        comboMoveLineRenderer.SetVertexCount(2);

        // Both endpoints are flattened to y = 0.1 so the line lies just above the pitch.
        playerPos.y = 0.1f;
        comboMoveLineRenderer.SetPosition(0, playerPos);

        pos.y = 0.1f;
        comboMoveLineRenderer.SetPosition(1, pos);

        processor.masterCameraControls.reenableActionCams();
        playersInValidComboMove.Clear();

        if (processor.tutorialMode && processor.tutorialGuide.getCurrentStep() == TutorialGuide.STEP_27_FLASH_COMBO_BOOST) {
            processor.tutorialGuide.stepForward();
        }
    }

    /// <summary>
    /// A plain shot by whoever has the ball replaces that player's stored move with a
    /// MOVE_TYPE_SHOOT intention. possessingPlayer must be non-null. The distance uses the player's
    /// current column.
    /// </summary>
    public void userSelectedShootDirection(int dir) {

        PlayerControl shootingPlayer = processor.soccerBallControl.possessingPlayer;

        processor.myTargetShootSelectorControl.HideControls();

        MoveIntention shootMove = new MoveIntention();
        int distanceToGoal = 0;

        if (processor.isOnHomeSide) {
            distanceToGoal = Mathf.Abs(GridManager.GRID_SIZE_X - shootingPlayer.getCurrentCol());
        } else {
            distanceToGoal = (shootingPlayer.getCurrentCol() + 1);
        }

        shootMove.distanceToGoal = distanceToGoal;

        shootMove.moveType = MoveIntention.MOVE_TYPE_SHOOT;
        shootMove.player = shootingPlayer;
        shootMove.shootDirection = dir;

        if (playerMoves.ContainsKey(shootingPlayer.id)) {
            playerMoves[shootingPlayer.id] = shootMove;
        } else {
            playerMoves.Add(shootingPlayer.id, shootMove);
        }
        
        Vector3 pos = getDestPosFromShootChoice(dir);
        // The waypoint is the chosen goal target's world position, not a grid square.
        shootingPlayer.setCurrenntWaypoint(pos, MoveIntention.MOVE_TYPE_SHOOT);

        processor.myTargetShootSelectorControl.shootCamera.enabled = false;
        processor.homeGoalKeeper().setKeeperTransparent(false);
        processor.awayGoalKeeper().setKeeperTransparent(false);

        processor.masterCameraControls.reenableActionCams();

        if (processor.tutorialMode && processor.tutorialGuide.getCurrentStep() == TutorialGuide.STEP_14_SLAP_SHOT) {
            processor.tutorialGuide.stepForward();
        }
    }

    /// <summary>
    /// Directions 0, 1 and 2 map to the left, middle and right targets. Any other value returns the
    /// world origin.
    /// </summary>
    private Vector3 getDestPosFromShootChoice(int dir) {

        // A reference comparison: any selector other than the home one reads the away selector's
        // targets.
        if (processor.myTargetShootSelectorControl == processor.homeShootSelectorControl) {
            if (dir == 0) {
                return processor.homeShootSelectorControl.leftSideTargetForGoal.transform.position;
            } else if (dir == 1) {
                return processor.homeShootSelectorControl.middleSideTargetForGoal.transform.position;
            } else if (dir == 2) {
                return processor.homeShootSelectorControl.rightSideTargetForGoal.transform.position;
            }
        } else {
            if (dir == 0) {
                return processor.awayShootSelectorControl.leftSideTargetForGoal.transform.position;
            } else if (dir == 1) {
                return processor.awayShootSelectorControl.middleSideTargetForGoal.transform.position;
            } else if (dir == 2) {
                return processor.awayShootSelectorControl.rightSideTargetForGoal.transform.position;
            }
        }

        return new Vector3(0f, 0f, 0f);
    }

    /// <summary>
    /// Outside a human turn the click does nothing. Otherwise it drops highlighting, the pending
    /// move type and the current selection.
    /// </summary>
    public void HandleNonSelectableGridBlockClick(GridBlock block) {
        if (processor.humanTurnInProgress) {
            processor.gridManager.highlightActive = false;
            processor.gridManager.currentMoveType = -1;
            processor.gridManager.resetGridHighlights();
            processor.selectedManager.DeselectAll();
        }
    }

    /// <summary>
    /// Only the pass destination column is checked. On the home side 22 - col must be at most
    /// COMBO_RANGE; otherwise col + 1 must be. For example, column 18 gives 4 on the home side, and
    /// column 3 gives 4 on the other. On success every combo field is filled; on failure the fields
    /// are left untouched.
    /// </summary>
    private bool isComboWithinRange(MoveIntention passingMove, MoveIntention movingMove, PlayerControl playerThatWouldKick) {

        bool validCombo = false;
        int passingMoveCol = passingMove.dest.col;

        if (processor.isOnHomeSide) {
            if ((GridManager.GRID_SIZE_X - passingMoveCol) <= EvvarexClient.COMBO_RANGE) {
                validCombo = true;
            }
        } else {
            if (passingMoveCol + 1 <= EvvarexClient.COMBO_RANGE) {
                validCombo = true;
            }
        }

        if (validCombo) {
            activeComboMovePassingMove = passingMove;
            activeComboMoveMovingMove = movingMove;
            activeComboPassingPlayer = passingMove.player.id;
            activeComboKickingPlayer = playerThatWouldKick.id;
            activeComboKickingPlayerType = playerThatWouldKick.playerType;
            activeComboKickingPlayerSkill = playerThatWouldKick.statPointsShooting;
            activeComboMoveGrid = passingMove.dest;
        }

        return validCombo;
    }

    /// <summary>
    /// Works in three stages, and all of them require boosts to be usable in this game. The first
    /// stage keeps an existing combo valid when a third player moves elsewhere. The second pairs
    /// the new move with another player's stored move of the complementary type on the same square.
    /// The third pairs a ground pass with an unmoved teammate standing on its destination.
    /// </summary>
    private bool checkIfComboMoveReady(MoveIntention newMove) {
        if (processor.boostManager.canUseBoostsInThisGame()) {

            // Here a combo already exists and the new move belongs to neither of its players. It
            // stays ready unless that move ends on the combo square, which would put three players
            // there.
            if (playersInValidComboMove.Count == 2 && !playersInValidComboMove.Contains(newMove.player.id)) {
                if (newMove.dest == activeComboMoveGrid) {
                    //three players on one square is not a valid combo
                    return false;
                }
                return true;
            }

            // The first complementary pair found decides the result, even when it fails the range
            // check. Other players are not examined after it.
            foreach (int myPlayerId in processor.myPlayerIds) {
                if (playerMoves.ContainsKey(myPlayerId)) {
                    MoveIntention existingMove = playerMoves[myPlayerId];

                    if (newMove.player.id != myPlayerId) {

                        // Only a move paired with a ground pass, in either order, counts; lob
                        // passes, shots and throw-ins never pair.
                        if ((existingMove.moveType == MoveIntention.MOVE_TYPE_MOVE && newMove.moveType == MoveIntention.MOVE_TYPE_GROUND_PASS) || (existingMove.moveType == MoveIntention.MOVE_TYPE_GROUND_PASS && newMove.moveType == MoveIntention.MOVE_TYPE_MOVE)) {
                            
                            // Squares are compared by coordinates here, not by GridBlock
                            // reference.
                            if (existingMove.dest.col == newMove.dest.col && existingMove.dest.row == newMove.dest.row) {
                                
                                MoveIntention passingMove = newMove;
                                MoveIntention movingMove = existingMove;
                                PlayerControl playerThatWouldKick = existingMove.player;

                                // The passer supplies the pass, and the other player is the kicker
                                // who receives it.
                                if (existingMove.moveType == MoveIntention.MOVE_TYPE_GROUND_PASS) {
                                    passingMove = existingMove;
                                    movingMove = newMove;
                                    playerThatWouldKick = newMove.player;
                                }
                                bool result = isComboWithinRange(passingMove, movingMove, playerThatWouldKick);

                                if (result) {
                                    playersInValidComboMove.Clear();
                                    playersInValidComboMove.Add(passingMove.player.id);
                                    playersInValidComboMove.Add(movingMove.player.id);
                                }
                                return result;
                            }

                        }
                    }
                }
            }

            // Reached only when no stored move paired up; a ground pass may still target a
            // teammate who has not been given any move.
            if (newMove.moveType == MoveIntention.MOVE_TYPE_GROUND_PASS) {
                foreach (int myPlayerId in processor.myPlayerIds) {
                    PlayerControl pc = processor.allPlayersMap[myPlayerId].GetComponent<PlayerControl>();
                    if (pc.id != newMove.player.id) {
                        bool playerHasMoved = false;
                        // Any stored intention for the teammate counts as having moved, whatever
                        // its type.
                        foreach (MoveIntention mi in playerMoves.Values) {
                            if (mi.player.id == myPlayerId) {
                                playerHasMoved = true;
                            }
                        }
                        if (!playerHasMoved) {
                            // Uses the teammate's current square because it has no destination.
                            if (pc.getCurrentCol() == newMove.dest.col && pc.getCurrentRow() == newMove.dest.row) {
                                bool result = isComboWithinRange(newMove, null, pc);
                                if (result) {
                                    playersInValidComboMove.Clear();
                                    playersInValidComboMove.Add(newMove.player.id);
                                    playersInValidComboMove.Add(pc.id);
                                }
                                return result;
                            }
                        }
                    }
                }
            }
        }
        // Also reached when boosts are not usable in this game.
        return false;
    }
}
