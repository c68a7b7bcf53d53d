/*
 * Picks the computer-controlled team's actions for one turn of a grid-based soccer game and
 * returns them as a JSON object with a "moves" array and an "autoTrackingData" string. Each
 * createMoves call rebuilds the team lists from the processor's player map, with ids up to 5 on
 * the AI side. It then copies reset cells from the last server message and pairs each opponent
 * with a nearby AI marker. Finally it classifies who holds the ball and lets that case emit move,
 * mark, shoot, throw-in and pass intentions. Target cells become one-turn moves through
 * aiCreateMoveTowardsGrid, which jitters the target, can pull it toward the ball carrier, spends a
 * step budget and clamps to the board. A keeper throw or a pass is recorded during the case and
 * emitted after it, aimed at the cell the receiver's own move ends on, while tutorial difficulty
 * bypasses all of this for a fixed script per turn.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The list and map fields below are rebuilt at the start of every non-tutorial createMoves call
/// and are read by the helper methods, so those helpers only give meaningful results during or
/// after that call.
/// </summary>
public class AILogic : MonoBehaviour {
    /// <summary>
    /// Source of every piece of game state read here: players, ball, keepers, grid, turn number,
    /// difficulty and the last server message. It is dereferenced at once, so it has to be assigned
    /// before createMoves runs.
    /// </summary>
    public ClientGameProcessor processor;

    /// <summary>
    /// AI side holds players whose id is 5 or less and humanTeamPlayers holds all others. These
    /// lists and allPlayers follow the enumeration order of processor.allPlayersMap.Values.
    /// </summary>
    private List<PlayerControl> aiTeamPlayers;
    private List<PlayerControl> humanTeamPlayers;
    /// <summary>
    /// Opponents already claimed by a marker in the human-has-ball case, checked so that a second
    /// AI player in the same turn does not mark the same one.
    /// </summary>
    private List<PlayerControl> playersBeingTracked;
    private List<PlayerControl> allPlayers;

    /// <summary>
    /// For each AI player, its Manhattan distance in cells to every human player, filled by
    /// setupDistanceMap.
    /// </summary>
    private Dictionary<PlayerControl, Dictionary<PlayerControl, int>> playerDistancesMap;
    /// <summary>
    /// Keyed by AI player, holding the single human player it should mark; the pairing in
    /// setupDistanceMap lets each human appear at most once as a value.
    /// </summary>
    private Dictionary<PlayerControl, PlayerControl> bestTrackingCanidateMap;

    /// <summary>
    /// Sector codes returned by getVerticalSectorBallIsIn, relative to the AI team: ATTACK is the
    /// column band at the goal the AI shoots at, DEFEND the band at its own goal.
    /// </summary>
    public const int AI_SECTOR_ATTACK = 0;
    public const int AI_SECTOR_DEFEND = 1;
    public const int AI_SECTOR_MID = 2;

    /// <summary>
    /// Row halves from getHorizontalSectionForRow; TOP covers the lower row numbers.
    /// </summary>
    public const int HORIZONTAL_SECTION_BOTTOM = 0;
    public const int HORIZONTAL_SECTION_TOP = 1;

    /// <summary>
    /// Shooting-approach cells. The HOME pair sits near column 0 and is chosen when the AI is not
    /// on the home side; the AWAY pair is chosen when it is.
    /// </summary>
    public const int AI_GRID_SHOOT_HOME_COL = 3;
    public const int AI_GRID_SHOOT_HOME_ROW = 7;
    public const int AI_GRID_SHOOT_AWAY_COL = 18;
    public const int AI_GRID_SHOOT_AWAY_ROW = 6;

    /// <summary>
    /// AI_GRID_CENTER_SUPPORT_HOME_COL minus one, that is 3, serves as a tightness argument in the
    /// defender-carrier branch of createMoves.
    /// </summary>
    public const int AI_GRID_CENTER_SUPPORT_HOME_COL = 4;
    public const int AI_GRID_CENTER_SUPPORT_HOME_ROW = 9;
    public const int AI_GRID_CENTER_SUPPORT_AWAY_COL = 17;
    public const int AI_GRID_CENTER_SUPPORT_AWAY_ROW = 9;

    /// <summary>
    /// Ball-state cases for the switch in createMoves; when several flags hold, the one assigned
    /// later in the priority block wins, in the order listed here.
    /// </summary>
    public const int AI_TYPE_AI_KEEPER_HAS_BALL = 0;
    public const int AI_TYPE_HUMAN_KEEPER_HAS_BALL = 1;
    public const int AI_TYPE_AI_HAS_BALL = 2;
    public const int AI_TYPE_HUMAN_HAS_BALL = 3;
    public const int AI_TYPE_LOOSE_BALL = 4;

    /// <summary>
    /// Defensive slots for players 4 and 5. HOME cells are used when the AI is on the home side and
    /// AWAY cells otherwise, which keeps both slots at the AI team's own end.
    /// </summary>
    public const int AI_GRID_DEFENSIVE_GRID_HOME_TOP_COL = 3;
    public const int AI_GRID_DEFENSIVE_GRID_HOME_TOP_ROW = 5;
    public const int AI_GRID_DEFENSIVE_GRID_HOME_BOTTOM_COL = 3;
    public const int AI_GRID_DEFENSIVE_GRID_HOME_BOTTOM_ROW = 9;
    public const int AI_GRID_DEFENSIVE_GRID_AWAY_TOP_COL = 19;
    public const int AI_GRID_DEFENSIVE_GRID_AWAY_TOP_ROW = 5;
    public const int AI_GRID_DEFENSIVE_GRID_AWAY_BOTTOM_COL = 19;
    public const int AI_GRID_DEFENSIVE_GRID_AWAY_BOTTOM_ROW = 9;

    /// <summary>
    /// Attack destinations by row half. getDestForAttackingPlayer picks the AWAY cells when the AI
    /// is on the home side and the HOME cells otherwise.
    /// </summary>
    public const int AI_DEST_GRID_ATTACK_TOP_HOME_COL = 3;
    public const int AI_DEST_GRID_ATTACK_TOP_HOME_ROW = 5;
    public const int AI_DEST_GRID_ATTACK_BOTTOM_HOME_COL = 4;
    public const int AI_DEST_GRID_ATTACK_BOTTOM_HOME_ROW = 8;
    public const int AI_DEST_GRID_ATTACK_TOP_AWAY_COL = 18;
    public const int AI_DEST_GRID_ATTACK_TOP_AWAY_ROW = 5;
    public const int AI_DEST_GRID_ATTACK_BOTTOM_AWAY_COL = 19;
    public const int AI_DEST_GRID_ATTACK_BOTTOM_AWAY_ROW = 8;

    /// <summary>
    /// Builds one turn of AI intentions. The lists and maps are recreated on every call so no
    /// pairing or distance data carries over from the previous turn; each case adds JSON for the AI
    /// players it handles, and the pending throw-in and pass are appended last so they can use the
    /// receiver's final cell.
    /// </summary>
    public JSONObject createMoves() {
        if (processor.aiDifficulty == ClientGameProcessor.AI_LEVEL_TUTORIAL) {
            return tutorialMode();
        }

        aiTeamPlayers = new List<PlayerControl>();
        humanTeamPlayers = new List<PlayerControl>();
        allPlayers = new List<PlayerControl>();
        playerDistancesMap = new Dictionary<PlayerControl, Dictionary<PlayerControl, int>>();
        bestTrackingCanidateMap = new Dictionary<PlayerControl, PlayerControl>();
        playersBeingTracked = new List<PlayerControl>();

        // The AI is on the home side when the local player is not. The code treats true as "the
        // AI attacks toward the high-column goal".
        bool aiOnHomeSide = !processor.isOnHomeSide;
        // These flags select exactly one case in the switch below, since looseBall covers the
        // state where every other flag is false.
        bool aiHasBall = false;
        bool humanTeamHasBall = false;
        bool looseBall = false;
        bool aiKeeperHasBall = false;
        bool humanKeeperHasBall = false;

        // Whichever keeper holds the ball for a throw, of either team; it is read only when the AI
        // side throws.
        KeeperControl keeperHoldingBallForThrow = null;

        // Throw-in data, filled only when the AI keeper holds the ball. -1 means unset, and a
        // receiver id other than -1 is what makes a ThrowInIntention get added after the switch.
        int throwInPlayerIdToReceive = -1;
        int throwInColToThrowTo = -1;
        int throwInRowToThrowTo = -1;
        int throwInType = -1;

        // Set when the AI side decides to pass; after the switch it triggers
        // aiCreateMovePassToPlayer, aimed at passColToThrowTo and passRowToThrowTo.
        PlayerControl passingMoveIntoThisPlayer = null;
        string autoTracking = string.Empty;

        PlayerControl playerWithBallObject = null;

        int passColToThrowTo = -1;
        int passRowToThrowTo = -1;

        // The left keeper belongs to the AI when the AI is on the home side, the right keeper
        // otherwise. If both flags were set, the right keeper ends up in keeperHoldingBallForThrow
        // because it is checked second.
        if (processor.leftSideGoalKeeper.keeperHoldingBallForThrowIn) {
            keeperHoldingBallForThrow = processor.leftSideGoalKeeper;
            if (aiOnHomeSide) {
                aiKeeperHasBall = true;
            } else {
                humanKeeperHasBall = true;
            }
        }
        if (processor.rightSideGoalKeeper.keeperHoldingBallForThrowIn) {
            keeperHoldingBallForThrow = processor.rightSideGoalKeeper;
            if (!aiOnHomeSide) {
                aiKeeperHasBall = true;
            } else {
                humanKeeperHasBall = true;
            }
        }

        // Splits players by id and finds the carrier by comparing ids with the ball's
        // possessingPlayer; a null possessingPlayer leaves both possession flags false.
        foreach (GameObject playerObj in processor.allPlayersMap.Values) {
            PlayerControl p = playerObj.GetComponent<PlayerControl>();
            allPlayers.Add(p);
            if (p.id <= 5) {
                aiTeamPlayers.Add(p);
                if (processor.soccerBallControl.possessingPlayer != null
                    && p.id == processor.soccerBallControl.possessingPlayer.id) {
                    aiHasBall = true;
                    playerWithBallObject = p;
                }
            }
            else {
                humanTeamPlayers.Add(p);
                if (processor.soccerBallControl.possessingPlayer != null
                    && p.id == processor.soccerBallControl.possessingPlayer.id) {
                    humanTeamHasBall = true;
                    playerWithBallObject = p;
                }
            }
        }

        // A loose ball means neither an outfield player nor a keeper of either team holds it.
        if (!humanTeamHasBall && !aiHasBall && !aiKeeperHasBall && !humanKeeperHasBall) {
            looseBall = true;
        }

        // The sector comes from the ball's column, which is also what decides the defensive setup
        // when an opponent holds the ball.
        int verticalSectorBallIsIn = getVerticalSectorBallIsIn(processor.soccerBallControl.currentCol, aiOnHomeSide);

        // Both calls read the team lists filled above, so they must come after that loop. The
        // reset cells feed the return-to-position moves, and the distance map fills
        // bestTrackingCanidateMap for every marking branch.
        setupResetPositionsOnPlayers();
        setupDistanceMap();

        JSONObject moveIntentions = new JSONObject(JSONObject.Type.ARRAY);
        // With no reference player, getPlayerOfTYpe returns the first defender in list order as
        // receiver. throwInType holds the BallProcessingModule keeper id constant for the AI's
        // side.
        if (aiKeeperHasBall) {
            PlayerControl receivingPlayer = getPlayerOfTYpe(PlayerControl.PLAYER_TYPE_DEFENDER, null);
            throwInType = BallProcessingModule.AWAY_KEEPER_PLAYER_ID;
            if (aiOnHomeSide) {
                throwInType = BallProcessingModule.HOME_KEEPER_PLAYER_ID;
            }
            throwInPlayerIdToReceive = receivingPlayer.id;
        }
        // Later checks overwrite earlier ones, so human possession beats AI possession and a human
        // keeper beats the AI keeper.
        int pieceOfPlayType = -1;
        if (aiKeeperHasBall) {
            pieceOfPlayType = AI_TYPE_AI_KEEPER_HAS_BALL;
        }
        if (humanKeeperHasBall) {
            pieceOfPlayType = AI_TYPE_HUMAN_KEEPER_HAS_BALL;
        }
        if (aiHasBall) {
            pieceOfPlayType = AI_TYPE_AI_HAS_BALL;
        }
        if (humanTeamHasBall) {
            pieceOfPlayType = AI_TYPE_HUMAN_HAS_BALL;
        }
        if (looseBall) {
            pieceOfPlayType = AI_TYPE_LOOSE_BALL;
        }

        switch (pieceOfPlayType) {
            case AI_TYPE_AI_KEEPER_HAS_BALL:

                // Every AI player drifts back toward its reset cell with a jitter of 1, and the
                // receiver's final cell becomes the throw target, so the keeper throws to where
                // the receiver's move ends rather than where it stands now.
                foreach (PlayerControl p in aiTeamPlayers) {
                    MoveIntention mi  = aiCreateMoveTowardsGrid(p.currentCol, p.currentRow, p.resetCol, p.resetRow, p.GetMovementRange(), p, 1, true, -1, aiOnHomeSide, -1, -1);
                    moveIntentions.Add(mi.GetJSONForTransport());
                    if (throwInPlayerIdToReceive == p.id) {
                        throwInColToThrowTo = mi.finalCol;
                        throwInRowToThrowTo = mi.finalRow;
                    }
                }

                break;

            case AI_TYPE_HUMAN_KEEPER_HAS_BALL:

                foreach (PlayerControl p in aiTeamPlayers) {
                    // Players 4 and 5 return to their reset cells with no jitter (range 0), while
                    // all others mark the opponent paired with them in bestTrackingCanidateMap.
                    if (p.id == 4 || p.id == 5) {
                        MoveIntention mi  = aiCreateMoveTowardsGrid(p.currentCol, p.currentRow, p.resetCol, p.resetRow, p.GetMovementRange(), p, 0, true, -1, aiOnHomeSide, -1, -1);
                        moveIntentions.Add(mi.GetJSONForTransport());
                    }
                    else {
                        // A mark intention carries only the player and the move type; the marked
                        // opponent is stored on the player by setMarkingPlayer.
                        PlayerControl playerToTrack = bestTrackingCanidateMap[p];
                        p.setMarkingPlayer(playerToTrack, true);
                        MoveIntention mi = new MoveIntention();
                        mi.player = p;
                        mi.moveType = MoveIntention.MOVE_TYPE_MARK;
                        moveIntentions.Add(mi.GetJSONForTransport());
                    }
                }

                break;

            case AI_TYPE_AI_HAS_BALL:

                // When a defensive player has the ball, they look for the nearest type-1 and type-2
                // players. The pass target is the nearer one, and it counts as open when it is 6 or
                // more cells away. If it is open, the pass goes to the type-0 player instead.
                if (playerWithBallObject.id == 4 || playerWithBallObject.id == 5) {
                    // Both searches skip the carrier and return the nearest player of each type by
                    // Manhattan distance.
                    PlayerControl targetPlayerToPassTo = getPlayerOfTYpe(PlayerControl.PLAYER_TYPE_CENTER, playerWithBallObject);
                    PlayerControl otherForward = getPlayerOfTYpe(PlayerControl.PLAYER_TYPE_ATTACKER, playerWithBallObject);
                    int distToMid = getDistanceBetweenPlayers(playerWithBallObject, targetPlayerToPassTo);
                    int distToFore = getDistanceBetweenPlayers(playerWithBallObject, otherForward);

                    bool forwardIsOpen = distToMid >= 6;
                    passingMoveIntoThisPlayer = targetPlayerToPassTo;
                    if (distToFore < distToMid) {
                        passingMoveIntoThisPlayer = otherForward;
                        forwardIsOpen = distToFore >= 6;
                    }

                    // When the nearer option is open, the pass goes to the nearest defender, and
                    // in the loop below any center that is not the receiver moves in toward the
                    // carrier.
                    if (forwardIsOpen) {
                        passingMoveIntoThisPlayer = getPlayerOfTYpe(PlayerControl.PLAYER_TYPE_DEFENDER, playerWithBallObject);
                    }

                    // The carrier gets no move of its own in this branch; its action is the pass
                    // added after the switch.
                    foreach (PlayerControl p in aiTeamPlayers) {
                        if (p.id != playerWithBallObject.id) {
                            if (p.id == passingMoveIntoThisPlayer.id) {
                                // The receiver heads for the attack cell of its current row half,
                                // with a jitter of 4 and a tightness of 3 that pulls its target to
                                // within 3 cells of the carrier. Its final cell becomes the pass
                                // target.
                                int[] movementCoords = getDestForAttackingPlayer(getHorizontalSectionForRow(p.currentRow), aiOnHomeSide);
                                MoveIntention mi  = aiCreateMoveTowardsGrid(p.currentCol, p.currentRow, movementCoords[0], movementCoords[1], p.GetMovementRange(), p, 4, true, AI_GRID_CENTER_SUPPORT_HOME_COL-1, aiOnHomeSide, -1, -1);
                                moveIntentions.Add(mi.GetJSONForTransport());
                                passColToThrowTo = mi.finalCol;
                                passRowToThrowTo = mi.finalRow;
                            } else if (forwardIsOpen && p.playerType == PlayerControl.PLAYER_TYPE_CENTER) {
                                // Each such center aims at the carrier's own cell with a jitter of
                                // 2 and stays within 3 cells of it.
                                MoveIntention mi  = aiCreateMoveTowardsGrid(p.currentCol, p.currentRow, playerWithBallObject.currentCol, playerWithBallObject.currentRow, p.GetMovementRange(), p, 
                                    2, true, AI_GRID_CENTER_SUPPORT_HOME_COL-1, aiOnHomeSide, -1, -1);
                                moveIntentions.Add(mi.GetJSONForTransport());
                            } else {
                                // All remaining players, apart from the carrier and receiver, mark
                                // their paired opponents.
                                PlayerControl playerToTrack = bestTrackingCanidateMap[p];
                                p.setMarkingPlayer(playerToTrack, true);
                                MoveIntention mi = new MoveIntention();
                                mi.player = p;
                                mi.moveType = MoveIntention.MOVE_TYPE_MARK;
                                moveIntentions.Add(mi.GetJSONForTransport());
                            }
                        }
                    }

                }
                else {
                    // Players 4 and 5 keep to their reset cells whatever the carrier does.
                    foreach (PlayerControl p in aiTeamPlayers) {
                        if (p.id == 4 || p.id == 5) {
                            MoveIntention mi = aiCreateMoveTowardsGrid(p.currentCol, p.currentRow, p.resetCol, p.resetRow, p.GetMovementRange(), p, 0, true, -1, aiOnHomeSide, -1, -1);
                            moveIntentions.Add(mi.GetJSONForTransport());
                        }
                    }

                    bool playerWillPass = false;
                    bool playerWillShoot = false;

                    // Check to see if player wants to shoot
                    if (playerWithBallObject.getCurrentRow() >= 3 && playerWithBallObject.getCurrentRow() <= 10) {
                        if (aiOnHomeSide && playerWithBallObject.getCurrentCol() > GridManager.GRID_SIZE_X-playerWithBallObject.GetShootRange()-1
                            && playerWithBallObject.getCurrentCol() <= GridManager.GRID_SIZE_X-2)  {
                            // On turn 15 and on every turn from 30 on, a carrier of any type in
                            // this zone shoots.
                            if (processor.turnNumber == 15 || processor.turnNumber >= 30) {
                                playerWillShoot = true;
                            }
                            else if (playerWithBallObject.playerType == PlayerControl.PLAYER_TYPE_ATTACKER && playerWithBallObject.getCurrentCol() > GridManager.GRID_SIZE_X-playerWithBallObject.GetShootRange()-1) {
                                // The chance drops 4 points per column away from the last column.
                                // At GRID_SIZE_X-3 the multiple is 8, so rolls 0 to 92 shoot, 93
                                // of the 100 values. The roll also needs at most one player in the
                                // surrounding cells.
                                int multiple = (GridManager.GRID_SIZE_X-1-playerWithBallObject.getCurrentCol())*4;
                                if (Random.Range(0,100) <= 100-multiple && adjacentPlayersCount(playerWithBallObject) <= 1) {
                                    playerWillShoot = true;
                                }
                                // In this home-side branch an attacker at column GRID_SIZE_X-3 or
                                // beyond shoots whatever the roll or the crowding.
                                if ((aiOnHomeSide && playerWithBallObject.currentCol >= GridManager.GRID_SIZE_X-3)
                                    || (!aiOnHomeSide && playerWithBallObject.currentCol <= 3)) {
                                    playerWillShoot = true;
                                }
                            } 
                        }

                        if (!aiOnHomeSide && playerWithBallObject.getCurrentCol() < playerWithBallObject.GetShootRange() && playerWithBallObject.getCurrentCol() >= 1) {
                            if (processor.turnNumber == 15 || processor.turnNumber >= 30) {
                                playerWillShoot = true;
                            }
                            else if (playerWithBallObject.playerType == PlayerControl.PLAYER_TYPE_ATTACKER && playerWithBallObject.getCurrentCol() < playerWithBallObject.GetShootRange()) {
                                // Mirrors the home-side roll using the column itself: at column 2
                                // the multiple is 8 and rolls 0 to 92 shoot.
                                int multiple = playerWithBallObject.getCurrentCol()*4;
                                if (Random.Range(0,100) <= 100-multiple && adjacentPlayersCount(playerWithBallObject) <= 1) {
                                    playerWillShoot = true;
                                }
                            } 
                        }
                    }

                    if (playerWillShoot) {
                        MoveIntention mi = new MoveIntention();
                        // The home side measures GRID_SIZE_X minus the column and the away side
                        // the column plus one, so an away carrier at column 2 has a distanceToGoal
                        // of 3.
                        int distanceToGoal = 0;
                        if (aiOnHomeSide) {
                            distanceToGoal = Mathf.Abs(GridManager.GRID_SIZE_X-playerWithBallObject.getCurrentCol());
                        } else {
                            distanceToGoal = playerWithBallObject.getCurrentCol()+1;
                        }
                        mi.distanceToGoal = distanceToGoal;
                        mi.moveType = MoveIntention.MOVE_TYPE_SHOOT;
                        mi.player = playerWithBallObject;
                        // Float Random.Range includes both ends, and truncating a value in 0 to
                        // 2.5 gives 0 or 1 about 40% of the time each and 2 about 20%.
                        int shootDirection = (int)Random.Range(0f, 2.5f);
                        mi.shootDirection = shootDirection;
                        moveIntentions.Add(mi.GetJSONForTransport());
                    }  else {

                        // Only attackers and centers have a case here; a carrier of any other type
                        // adds no move and no pass.
                        switch (playerWithBallObject.playerType) {
                            case PlayerControl.PLAYER_TYPE_ATTACKER:
                                bool shouldPassCenterMid = false;
                                // Rolls 0 to 45, 46 of 100, lead to a pass when at most one player
                                // is adjacent. The pass is called off in the AI's defending band,
                                // where the attacker dribbles instead.
                                if (Random.Range(0,100) <= 45 && adjacentPlayersCount(playerWithBallObject) <= 1) {
                                    shouldPassCenterMid = true;
                                }
                                if (getVerticalSectorBallIsIn(playerWithBallObject.currentCol, aiOnHomeSide) == AI_SECTOR_DEFEND) {
                                    shouldPassCenterMid = false;
                                }
                                if (shouldPassCenterMid) {
                                    playerWillPass = true;
                                    passingMoveIntoThisPlayer = pickPlayerToPassTo(playerWithBallObject);
                                } else {
                                    // The dribble side is fixed by id, not by the current row:
                                    // player 1 goes for the top attack cell and every other
                                    // attacker for the bottom one.
                                    int horizontalSector = getHorizontalSectionForAttacker(playerWithBallObject.id);
                                    int[] dest = getDestForAttackingPlayer(horizontalSector, aiOnHomeSide);

                                    MoveIntention mi  = aiCreateMoveTowardsGrid(playerWithBallObject.currentCol, playerWithBallObject.currentRow, dest[0], dest[1], 
                                        playerWithBallObject.GetMovementRange(), playerWithBallObject, 1, true, -1, aiOnHomeSide, -1, -1);
                                    moveIntentions.Add(mi.GetJSONForTransport());
                                }
                                break;
                            case PlayerControl.PLAYER_TYPE_CENTER:

                                bool shouldPassForward = false;
                                // A center passes on rolls 0 to 65, 66 of 100, but only when no
                                // player is adjacent. Otherwise it dribbles toward the shoot cell
                                // with a jitter of 3, held 5 columns short of the goal-end edge by
                                // minDistFromGoal.
                                if (Random.Range(0,100) <= 65 && adjacentPlayersCount(playerWithBallObject) == 0) {
                                    shouldPassForward = true;
                                }
                                if (shouldPassForward) {
                                    playerWillPass = true;
                                    passingMoveIntoThisPlayer = pickPlayerToPassTo(playerWithBallObject);
                                }
                                else {
                                    int targetCol = AI_GRID_SHOOT_HOME_COL;
                                    int targetRow = AI_GRID_SHOOT_HOME_ROW;
                                    if (aiOnHomeSide) {
                                        targetCol = AI_GRID_SHOOT_AWAY_COL;
                                        targetRow = AI_GRID_SHOOT_AWAY_ROW;
                                    }
                                    MoveIntention mi = aiCreateMoveTowardsGrid(playerWithBallObject.currentCol, playerWithBallObject.currentRow, targetCol, 
                                        targetRow, playerWithBallObject.GetMovementRange(), playerWithBallObject, 3, true, -1, aiOnHomeSide, 5, -1);
                                    moveIntentions.Add(mi.GetJSONForTransport());
                                }
                                break;

                        }

                    }

                    // Supporting players exclude 4, 5 and the carrier, and when the carrier shoots
                    // none of them gets a move. A pass receiver is pulled to within ground pass
                    // range minus one of the carrier and, through minDistToDest 1, stepped off its
                    // target's exact row and column.
                    foreach (PlayerControl p in aiTeamPlayers) {
                        if (p.id != 4 && p.id != 5 && p.id != playerWithBallObject.id) {
                            if (p.playerType == PlayerControl.PLAYER_TYPE_ATTACKER) {
                                if (playerWillPass && passingMoveIntoThisPlayer.id == p.id) {
                                    int[] movementCoords = getDestForAttackingPlayer(getHorizontalSectionForAttacker(p.id), aiOnHomeSide);
                                    MoveIntention mi  = aiCreateMoveTowardsGrid(p.currentCol, p.currentRow, movementCoords[0], movementCoords[1], p.GetMovementRange(), p, 
                                        2, true, (playerWithBallObject.GetGroundPassRange()-1), aiOnHomeSide, -1, 1);
                                    moveIntentions.Add(mi.GetJSONForTransport());
                                    passColToThrowTo = mi.finalCol;
                                    passRowToThrowTo = mi.finalRow;
                                }  else if (!playerWillShoot) {
                                    int horizontalSector = getHorizontalSectionForAttacker(p.id);
                                    int[] movementCoords = getDestForAttackingPlayer(horizontalSector, aiOnHomeSide);
                                    MoveIntention mi  = aiCreateMoveTowardsGrid(p.currentCol, p.currentRow, movementCoords[0], 
                                        movementCoords[1], p.GetMovementRange(), p, 3, true, -1, aiOnHomeSide, -1, -1);
                                    moveIntentions.Add(mi.GetJSONForTransport());
                                }
                            }
                            else {
                                // Non-attackers aim at the shoot cell and are kept 5 columns short
                                // of the goal-end edge.
                                int targetCol = AI_GRID_SHOOT_HOME_COL;
                                int targetRow = AI_GRID_SHOOT_HOME_ROW;
                                if (aiOnHomeSide) {
                                    targetCol = AI_GRID_SHOOT_AWAY_COL;
                                    targetRow = AI_GRID_SHOOT_AWAY_ROW;
                                }
                                if (playerWillPass && passingMoveIntoThisPlayer.id == p.id) {
                                    MoveIntention mi  = aiCreateMoveTowardsGrid(p.currentCol, p.currentRow, targetCol,
                                        targetRow, p.GetMovementRange(), p, 2, true, (playerWithBallObject.GetGroundPassRange()-1), aiOnHomeSide, 5, 1);
                                    moveIntentions.Add(mi.GetJSONForTransport()); 
                                    passColToThrowTo = mi.finalCol;
                                    passRowToThrowTo = mi.finalRow;
                                } else if (!playerWillShoot) {
                                    MoveIntention mi  = aiCreateMoveTowardsGrid(p.currentCol, p.currentRow, targetCol, targetRow, p.GetMovementRange(), 
                                        p, 2, true, -1, aiOnHomeSide, 5, -1);
                                    moveIntentions.Add(mi.GetJSONForTransport());
                                }
                            }
                        }
                    }
                }
                break;

            case AI_TYPE_HUMAN_HAS_BALL:

                // Player 4 writes otherDefenderTakesBottom and player 5 reads it, so the split
                // relies on 4 coming before 5 in aiTeamPlayers; if 5 is visited first it sees
                // false and takes the top slot. aiPlayerControlCount counts the players sent to
                // press the carrier.
                bool otherDefenderTakesBottom = false;
                int aiPlayerControlCount = 0;
                foreach (PlayerControl p in aiTeamPlayers) {
                    if (p.id == 4 || p.id == 5) {
                        if (verticalSectorBallIsIn == AI_SECTOR_DEFEND) {
                            if (p.id == 4) {
                                int col = -1;
                                int row = -1;
                                // Player 4 takes the slot in the half opposite its current row.
                                // From the top half it drops to the bottom slot and leaves the top
                                // for player 5, and from the bottom half it is the other way
                                // round.
                                if (getHorizontalSectionForRow(p.currentRow) == HORIZONTAL_SECTION_TOP) {
                                    otherDefenderTakesBottom = false;
                                    col = AI_GRID_DEFENSIVE_GRID_HOME_BOTTOM_COL;
                                    row = AI_GRID_DEFENSIVE_GRID_HOME_BOTTOM_ROW;
                                    if (!aiOnHomeSide) {
                                        col = AI_GRID_DEFENSIVE_GRID_AWAY_BOTTOM_COL;
                                        row = AI_GRID_DEFENSIVE_GRID_AWAY_BOTTOM_ROW;
                                    }
                                } else {
                                    otherDefenderTakesBottom = true;
                                    col = AI_GRID_DEFENSIVE_GRID_HOME_TOP_COL;
                                    row = AI_GRID_DEFENSIVE_GRID_HOME_TOP_ROW;
                                    if (!aiOnHomeSide) {
                                        col = AI_GRID_DEFENSIVE_GRID_AWAY_TOP_COL;
                                        row = AI_GRID_DEFENSIVE_GRID_AWAY_TOP_ROW;
                                    }
                                }
                                MoveIntention mi  = aiCreateMoveTowardsGrid(p.currentCol, p.currentRow, col, row, p.GetMovementRange(), p, 1, true, -1, aiOnHomeSide, -1, -1);
                                moveIntentions.Add(mi.GetJSONForTransport());
                            } else {
                                // Create row based on where other defensive mid made it
                                int col = -1;
                                int row = -1;
                                if (otherDefenderTakesBottom) {
                                    col = AI_GRID_DEFENSIVE_GRID_HOME_BOTTOM_COL;
                                    row = AI_GRID_DEFENSIVE_GRID_HOME_BOTTOM_ROW;
                                    if (!aiOnHomeSide) {
                                        col = AI_GRID_DEFENSIVE_GRID_AWAY_BOTTOM_COL;
                                        row = AI_GRID_DEFENSIVE_GRID_AWAY_BOTTOM_ROW;
                                    }
                                } else {
                                    col = AI_GRID_DEFENSIVE_GRID_HOME_TOP_COL;
                                    row = AI_GRID_DEFENSIVE_GRID_HOME_TOP_ROW;
                                    if (!aiOnHomeSide) {
                                        col = AI_GRID_DEFENSIVE_GRID_AWAY_TOP_COL;
                                        row = AI_GRID_DEFENSIVE_GRID_AWAY_TOP_ROW;
                                    }
                                }
                                MoveIntention mi  = aiCreateMoveTowardsGrid(p.currentCol, p.currentRow, col, row, p.GetMovementRange(), p, 1, true, -1, aiOnHomeSide, -1, -1);
                                moveIntentions.Add(mi.GetJSONForTransport());
                            }
                        } else {
                            // Outside the AI's defending band, players 4 and 5 go back to their
                            // reset cells with no jitter.
                            MoveIntention mi  = aiCreateMoveTowardsGrid(p.currentCol, p.currentRow, p.resetCol, p.resetRow, p.GetMovementRange(), p, 0, true, -1, aiOnHomeSide, -1, -1);
                            moveIntentions.Add(mi.GetJSONForTransport());
                        }
                    }
                    else {
                        bool shouldAttackPossessionCenter = false;
                        // The first player within 5 cells of the carrier always presses. After one
                        // has, the next needs a roll of 0 to 50, 51 of 100, and once two press
                        // nobody else does; players more than 5 cells away never press.
                        if (aiPlayerControlCount == 0 || (aiPlayerControlCount == 1 && Random.Range(0,100) <= 50)) {
                            if (getDistanceBetweenPlayers(p, playerWithBallObject) <= 5) {
                                shouldAttackPossessionCenter = true;
                            }
                        }

                        if (shouldAttackPossessionCenter) {
                            aiPlayerControlCount += 1;
                            // Pressing aims at the carrier's cell with a jitter of 1 and a
                            // tightness of 1, so the target ends at most one cell from the
                            // carrier.
                            MoveIntention mi  = aiCreateMoveTowardsGrid(p.getCurrentCol(), p.getCurrentRow(), playerWithBallObject.currentCol, playerWithBallObject.currentRow, 
                                p.GetMovementRange(), p, 1, true, 1, aiOnHomeSide, -1, -1);
                            moveIntentions.Add(mi.GetJSONForTransport());
                        } else {
                            PlayerControl opponentPlayer = bestTrackingCanidateMap[p];

                            // A player whose opponent is already taken, or who stands in the band
                            // opposite the ball (ball in the AI's defending band and player in its
                            // attacking band, or the reverse), closes on the carrier to within 2
                            // cells instead of marking.
                            if (playersBeingTracked.Contains(opponentPlayer) || (verticalSectorBallIsIn == AI_SECTOR_DEFEND 
                                && getVerticalSectorBallIsIn(p.currentCol, aiOnHomeSide) == AI_SECTOR_ATTACK) || (verticalSectorBallIsIn == AI_SECTOR_ATTACK && getVerticalSectorBallIsIn(p.currentCol, aiOnHomeSide) == AI_SECTOR_DEFEND)) {
                                MoveIntention mi  = aiCreateMoveTowardsGrid(p.getCurrentCol(), p.getCurrentRow(), playerWithBallObject.currentCol, playerWithBallObject.currentRow, 
                                    p.GetMovementRange(), p, 1, true, 2, aiOnHomeSide, -1, -1);
                                moveIntentions.Add(mi.GetJSONForTransport());
                            } else {
                                // Recording the opponent keeps later players in this loop from
                                // marking the same one.
                                playersBeingTracked.Add(opponentPlayer);
                                p.setMarkingPlayer(opponentPlayer, true);
                                MoveIntention mi = new MoveIntention();
                                mi.player = p;
                                mi.moveType = MoveIntention.MOVE_TYPE_MARK;
                                moveIntentions.Add(mi.GetJSONForTransport());
                            }
                        }
                    }

                }

                break;

            case AI_TYPE_LOOSE_BALL:

                // Reads the first five AI players by index, so the team needs at least five. Only
                // a strictly smaller distance replaces the best, so ties keep the earlier player
                // in list order.
                int distanceFirst = getDistanceToBallFor(aiTeamPlayers[0]);
                int distanceSecond = getDistanceToBallFor(aiTeamPlayers[1]);
                int distanceThird = getDistanceToBallFor(aiTeamPlayers[2]);
                int distanceFourth = getDistanceToBallFor(aiTeamPlayers[3]);
                int distanceFifth = getDistanceToBallFor(aiTeamPlayers[4]);
                int closestDistance = distanceFirst;
                int closestPlayerId = aiTeamPlayers[0].id;
                if (distanceSecond < closestDistance) {
                    closestDistance = distanceSecond;
                    closestPlayerId = aiTeamPlayers[1].id;
                }
                if (distanceThird < closestDistance) {
                    closestDistance = distanceThird;
                    closestPlayerId = aiTeamPlayers[2].id;
                }
                if (distanceFourth < closestDistance) {
                    closestDistance = distanceFourth;
                    closestPlayerId = aiTeamPlayers[3].id;
                }
                if (distanceFifth < closestDistance) {
                    closestPlayerId = aiTeamPlayers[4].id;
                }

                // The closest player runs straight at the ball's cell with no jitter, even if it
                // is player 4 or 5. Otherwise player 4 takes the bottom defensive slot, player 5
                // the top one, and the rest mark.
                foreach (PlayerControl p in aiTeamPlayers) {
                    if (p.id == closestPlayerId) {
                        MoveIntention mi = aiCreateMoveTowardsGrid(p.currentCol, p.currentRow, processor.soccerBallControl.currentCol, processor.soccerBallControl.currentRow, 
                            p.GetMovementRange(), p, 0, true, -1, aiOnHomeSide, -1, -1);
                        moveIntentions.Add(mi.GetJSONForTransport());
                    } else if (p.id == 4 || p.id == 5) {
                        if (p.id == 4) {
                            int col = AI_GRID_DEFENSIVE_GRID_HOME_BOTTOM_COL;
                            int row = AI_GRID_DEFENSIVE_GRID_HOME_BOTTOM_ROW;
                            if (!aiOnHomeSide) {
                                col = AI_GRID_DEFENSIVE_GRID_AWAY_BOTTOM_COL;
                                row = AI_GRID_DEFENSIVE_GRID_AWAY_BOTTOM_ROW;
                            }
                            MoveIntention mi = aiCreateMoveTowardsGrid(p.currentCol, p.currentRow, col, row, p.GetMovementRange(), p, 0, true, -1, aiOnHomeSide, -1, -1);
                            moveIntentions.Add(mi.GetJSONForTransport());
                        }
                        if (p.id == 5) {
                            int col = AI_GRID_DEFENSIVE_GRID_HOME_TOP_COL;
                            int row = AI_GRID_DEFENSIVE_GRID_HOME_TOP_ROW;
                            if (!aiOnHomeSide) {
                                col = AI_GRID_DEFENSIVE_GRID_AWAY_TOP_COL;
                                row = AI_GRID_DEFENSIVE_GRID_AWAY_TOP_ROW;
                            }
                            MoveIntention mi = aiCreateMoveTowardsGrid(p.currentCol, p.currentRow, col, row, p.GetMovementRange(), p, 0, true, -1, aiOnHomeSide, -1, -1);
                            moveIntentions.Add(mi.GetJSONForTransport());
                        }
                    } else {
                        PlayerControl playerToTrack = bestTrackingCanidateMap[p];
                        p.setMarkingPlayer(playerToTrack, true);
                        MoveIntention mi = new MoveIntention();
                        mi.player = p;
                        mi.moveType = MoveIntention.MOVE_TYPE_MARK;
                        moveIntentions.Add(mi.GetJSONForTransport());
                    }
                }

                break;
        }

        // Added after the switch so the receiver's final cell from the keeper case is known; the
        // keeper's throwingSkill and id travel with the throw.
        if (throwInPlayerIdToReceive != -1) {
            MoveIntention throwInMove = new ThrowInIntention(throwInColToThrowTo, throwInRowToThrowTo, throwInType, 
                keeperHoldingBallForThrow.throwingSkill, keeperHoldingBallForThrow.id);
            moveIntentions.Add(throwInMove.GetJSONForTransport());
        }

        // passColToThrowTo and passRowToThrowTo come from the receiver's move above, so the pass
        // aims where the receiver ends up.
        if (passingMoveIntoThisPlayer != null) {
            aiCreateMovePassToPlayer(playerWithBallObject, passColToThrowTo, passRowToThrowTo, moveIntentions, aiOnHomeSide);
        }

        JSONObject response = new JSONObject();
        response.AddField("moves", moveIntentions);
        // Remove cuts from the last comma to the end, so text built as "a,b," is sent as "a,b".
        if (autoTracking.Length > 0) {
            autoTracking = autoTracking.Remove(autoTracking.LastIndexOf(","));
        } 
        response.AddField("autoTrackingData", autoTracking);
        return response;
    }

    /// <summary>
    /// Candidates are the other attackers and centers. Those within the passer's ground pass range
    /// by Manhattan distance are preferred, and if none is in range all candidates are used. One
    /// candidate is returned directly; otherwise one is drawn at random, since the integer
    /// Random.Range excludes its maximum and gives an index from 0 to Count-1.
    /// </summary>
    private PlayerControl pickPlayerToPassTo(PlayerControl playerPassing) {
        List<PlayerControl> offensivePlayers = new List<PlayerControl>();
        foreach (PlayerControl p in aiTeamPlayers) {
            if (p.id != playerPassing.id) {
                if (p.playerType == PlayerControl.PLAYER_TYPE_ATTACKER || p.playerType == PlayerControl.PLAYER_TYPE_CENTER) {
                    offensivePlayers.Add(p);
                }
            }
        }

        List<PlayerControl> passableOffensivePlayers = new List<PlayerControl>();
        foreach (PlayerControl p in offensivePlayers) {
            if (getDistanceBetweenPlayers(playerPassing, p) <= playerPassing.GetGroundPassRange()) {
                passableOffensivePlayers.Add(p);
            }
        }

        if (passableOffensivePlayers.Count == 0) {
            passableOffensivePlayers.AddRange(offensivePlayers);
        }

        if (passableOffensivePlayers.Count == 1) {
            return passableOffensivePlayers[0];
        }

        return passableOffensivePlayers[Random.Range(0,passableOffensivePlayers.Count)];
    }

    /// <summary>
    /// Counts every other player on either team whose column and row are each within one of pc's,
    /// that is the eight neighbouring cells plus anyone sharing pc's cell; players are told apart
    /// by id.
    /// </summary>
    private int adjacentPlayersCount(PlayerControl pc) {
        int count = 0;
        foreach (PlayerControl p in allPlayers) {
            if (p.id != pc.id) {
                if (p.currentCol >= pc.currentCol-1 && p.currentCol <= pc.currentCol+1 && p.currentRow >= pc.currentRow-1 && p.currentRow <= pc.currentRow+1) {
                    count += 1;
                }
            }
        }
        return count;
    }

    /// <summary>
    /// Returns {col, row}. The AI on the home side attacks the high columns and so gets the AWAY
    /// cells: top half on the home side gives (18, 5), bottom half on the away side gives (4, 8).
    /// </summary>
    private int[] getDestForAttackingPlayer(int horizontalSection, bool aiOnHomeSide) {
        if (horizontalSection == HORIZONTAL_SECTION_TOP) {
            if (aiOnHomeSide) {
                return new int[]{AI_DEST_GRID_ATTACK_TOP_AWAY_COL, AI_DEST_GRID_ATTACK_TOP_AWAY_ROW};
            } else {
                return new int[]{AI_DEST_GRID_ATTACK_TOP_HOME_COL, AI_DEST_GRID_ATTACK_TOP_HOME_ROW};
            }
        } else {
            if (aiOnHomeSide) {
                return new int[]{AI_DEST_GRID_ATTACK_BOTTOM_AWAY_COL, AI_DEST_GRID_ATTACK_BOTTOM_AWAY_ROW};
            } else {
                return new int[]{AI_DEST_GRID_ATTACK_BOTTOM_HOME_COL, AI_DEST_GRID_ATTACK_BOTTOM_HOME_ROW};
            }
        }
    }

    /// <summary>
    /// Manhattan distance in cells from pc to the ball, the measure used to choose the loose-ball
    /// chaser.
    /// </summary>
    private int getDistanceToBallFor(PlayerControl pc) {
        return Mathf.Abs(pc.currentCol-processor.soccerBallControl.currentCol)+Mathf.Abs(pc.currentRow-processor.soccerBallControl.currentRow);
    }

    /// <summary>
    /// Copies each outfield player's reset cell ("rc", "rr") from the last server message onto the
    /// PlayerControl with the matching id ("i"), skipping entries flagged "gk". Numbers arrive as
    /// floats and are truncated to int, and players absent from the message keep their earlier
    /// reset cell.
    /// </summary>
    private void setupResetPositionsOnPlayers() {
        JSONObject homeTeamData = processor.mostRecentServerMessage.GetField("ht");
        List<JSONObject> homeTeamList = homeTeamData.GetField("ps").list;
        JSONObject awayTeamData = processor.mostRecentServerMessage.GetField("at");
        List<JSONObject> awayTeamList = awayTeamData.GetField("ps").list;

        List<JSONObject> allPlayersFromServer = new List<JSONObject>();
        allPlayersFromServer.AddRange(homeTeamList);
        allPlayersFromServer.AddRange(awayTeamList);
        foreach (JSONObject playerData in allPlayersFromServer) {
          if (!playerData.GetField("gk").b) {
            int position_col = (int) playerData.GetField("rc").f;
            int position_row = (int) playerData.GetField("rr").f;
            int id = (int) playerData.GetField("i").f;

            foreach (PlayerControl p in humanTeamPlayers) {
                if (p.id == id) {
                    p.resetCol = position_col;
                    p.resetRow = position_row;
                }
            }
            foreach (PlayerControl p in aiTeamPlayers) {
                if (p.id == id) {
                    p.resetCol = position_col;
                    p.resetRow = position_row;
                }
            }
          }
        }
    }

    /// <summary>
    /// Manhattan distance between the two players' cells: (2,3) to (5,1) is 3 + 2 = 5.
    /// </summary>
    public int getDistanceBetweenPlayers(PlayerControl p1, PlayerControl p2) {
        return Mathf.Abs(p1.currentCol-p2.currentCol)+Mathf.Abs(p1.currentRow-p2.currentRow);
    }

    /// <summary>
    /// Works in two passes. The first fills a full AI-by-human distance table, and the second
    /// greedily gives each human, in list order, the nearest AI player not yet paired. Human order
    /// can change the result: if A is 2 from H1 and 1 from H2 and B is 5 from both, H1 takes A
    /// first and H2 gets B.
    /// </summary>
    public void setupDistanceMap() {
        foreach (PlayerControl aiPlayer in aiTeamPlayers) {
            Dictionary<PlayerControl, int> distancesMap = new Dictionary<PlayerControl, int>();
            foreach (PlayerControl humanPlayer in humanTeamPlayers) {
                int score = getDistanceBetweenPlayers(aiPlayer, humanPlayer);
                distancesMap.Add(humanPlayer, score);
            }
            playerDistancesMap.Add(aiPlayer, distancesMap);
        }

        foreach (PlayerControl humanPlayer in humanTeamPlayers) {
            // Starting at 100 means an AI player 100 or more cells away is never chosen; equal
            // scores keep the earlier AI player.
            int minDistance = 100;
            PlayerControl minAiPlayer = null;
            foreach (PlayerControl aiPlayer in aiTeamPlayers) {
                if (!bestTrackingCanidateMap.ContainsKey(aiPlayer)) {
                    Dictionary<PlayerControl, int> distancesMap = playerDistancesMap[aiPlayer];
                    int score = distancesMap[humanPlayer];
                    if (score < minDistance && !bestTrackingCanidateMap.ContainsValue(humanPlayer)) {
                        minAiPlayer = aiPlayer;
                        minDistance = score;
                    }
                }   
            }
            // Keyed by the AI player, so each AI player is paired at most once, and an AI player
            // that no human picked has no entry in the map.
            bestTrackingCanidateMap.Add(minAiPlayer, humanPlayer);
        }
    }

    /// <summary>
    /// Fixed by id: player 1 is the top-half attacker and every other id counts as bottom.
    /// </summary>
    private int getHorizontalSectionForAttacker(int playerId) {
        if (playerId == 1) {
            return HORIZONTAL_SECTION_TOP;
        } else {
            return HORIZONTAL_SECTION_BOTTOM;
        }
    }

    /// <summary>
    /// Integer division sets the split: rows numbered GRID_SIZE_Y/2 and higher are BOTTOM, lower
    /// rows are TOP.
    /// </summary>
    private int getHorizontalSectionForRow(int row) {
        if (row >= GridManager.GRID_SIZE_Y / 2) {
            return HORIZONTAL_SECTION_BOTTOM;
        } else {
            return HORIZONTAL_SECTION_TOP;
        }
    }

    /// <summary>
    /// Columns 1 to 10 form the low band and columns above GRID_SIZE_X-11 the high band; the low
    /// band is tested first, so it wins if the two ever overlap. Column 0 and everything between
    /// the bands count as MID, and the home-side AI defends the low band.
    /// </summary>
    private int getVerticalSectorBallIsIn(int col, bool isAiOnHomeSide) {
        if (col > 0 && col < 11) {
            if (isAiOnHomeSide) {
                return AI_SECTOR_DEFEND;
            } else {
                return AI_SECTOR_ATTACK;
            }
        } else if (col > GridManager.GRID_SIZE_X-11) {
            if (isAiOnHomeSide) {
                return AI_SECTOR_ATTACK;
            } else {
                return AI_SECTOR_DEFEND;
            }
        } else {
            return AI_SECTOR_MID;
        }
    }

    /// <summary>
    /// With no reference player, or only one of the type, the first of that type is returned.
    /// Otherwise the function returns the player of that type, other than the reference, with the
    /// smallest grid distance. It returns null when no player of that type exists.
    /// </summary>
    private PlayerControl getPlayerOfTYpe(int playerType, PlayerControl closestToThisPlayer) {
        List<PlayerControl> typePlayers = new List<PlayerControl>();

        foreach (PlayerControl p in aiTeamPlayers) {
            if (playerType == p.playerType) {
                typePlayers.Add(p);
            }
        }

        if ((closestToThisPlayer == null) || typePlayers.Count == 1) {
            return typePlayers[0];
        } else if (typePlayers.Count > 1) {
            // Find closest player, for just 2 at this point so just do not to that one
            int shortestDistance = 999;
            PlayerControl closestPlayer = null;
            // Only distances under 999 can be chosen, and equally close players keep the earlier
            // one in list order.
            foreach (PlayerControl p in typePlayers) {
                if (p.id != closestToThisPlayer.id) {
                    int x = p.getCurrentCol() - closestToThisPlayer.getCurrentCol();
                    int y = p.getCurrentRow() - closestToThisPlayer.getCurrentRow();
                    int distance = Mathf.Abs(x)+Mathf.Abs(y); 
                    if (distance < shortestDistance) {
                        shortestDistance = distance;
                        closestPlayer = p;
                    }
                } 
            }
            return closestPlayer;
        } else if (typePlayers.Count > 0) {
            return typePlayers[0];
        }

        return null;
    }

    /// <summary>
    /// Turns a target cell into a one-turn move. It jitters the target by up to range and may pull
    /// it toward the ball carrier. It then walks up to movementLimit single-cell steps, clamps to
    /// the board, and applies the goal-distance, destination-distance, no-standstill and
    /// forbidden-cell rules in that order. Passing -1 turns an optional rule off, and
    /// finalCol/finalRow on the result are read by callers as pass and throw targets.
    /// </summary>
    private MoveIntention aiCreateMoveTowardsGrid(int fromCol, int fromRow, int toCol, int toRow, int movementLimit, PlayerControl pc, 
        int range, bool maxSpeed, int howTightToPossessingPlayer, bool isAiOnHomeSide, int minDistFromGoal = -1, int minDistToDest = -1) {
        int desCol = fromCol;
        int desRow = fromRow;

        if (range > 0) {
            // Integer Random.Range excludes its maximum, so the column offset lies in -range to
            // range-1 and the test below holds for every value drawn. The row offset uses what is
            // left of range: with range 2 and a column offset of -1, rowDist is 1 and the row
            // offset is -1 or 0.
            int rangeColMod = Random.Range(0-range, range);
            toCol += rangeColMod;
            if (rangeColMod < range) {
                int rowDist = range-Mathf.Abs(rangeColMod);
                toRow += Random.Range(0-rowDist, rowDist);
            }
        }

        // The pull uses whoever holds the ball, on either team, and does nothing while nobody
        // does.
        if (howTightToPossessingPlayer > -1 && processor.soccerBallControl.possessingPlayer != null) {
            int possessingPlayerCol = processor.soccerBallControl.possessingPlayer.currentCol;
            int possessingPlayerRow = processor.soccerBallControl.possessingPlayer.currentRow;
            int possessingPlayerColDiff = Mathf.Abs(toCol-possessingPlayerCol);
            int possessingPlayerRowDiff = Mathf.Abs(toRow-possessingPlayerRow);
            int possessingPlayerRangeDiff = possessingPlayerColDiff+possessingPlayerRowDiff;

            // The pull is skipped only when the target is on the carrier's cell. For example,
            // carrier at (10,5), target (14,9) and tightness 2: the loop moves the target to
            // (11,6), a distance of 2.
            if (possessingPlayerRow != toRow || possessingPlayerCol != toCol) {
                // Each pass moves one row step toward the carrier, then one column step if still
                // too far, recomputing the distance after each, so the target slides diagonally
                // until it is within the tightness.
                while (possessingPlayerRangeDiff > howTightToPossessingPlayer) {
                    if (possessingPlayerRow != toRow) {
                        if (possessingPlayerRow > toRow) {
                            toRow++;
                        }
                        else {
                            toRow--;
                        }
                        possessingPlayerColDiff = Mathf.Abs(toCol-possessingPlayerCol);
                        possessingPlayerRowDiff = Mathf.Abs(toRow-possessingPlayerRow);
                        possessingPlayerRangeDiff = possessingPlayerColDiff+possessingPlayerRowDiff;
                    }
                    if (possessingPlayerCol != toCol && possessingPlayerRangeDiff > howTightToPossessingPlayer) {
                        if (possessingPlayerCol > toCol) {
                            toCol++;
                        } else {
                            toCol--;
                        }
                        possessingPlayerColDiff = Mathf.Abs(toCol-possessingPlayerCol);
                        possessingPlayerRowDiff = Mathf.Abs(toRow-possessingPlayerRow);
                        possessingPlayerRangeDiff = possessingPlayerColDiff+possessingPlayerRowDiff;
                    }
                }
            }
        }

        // The offsets are taken once from the adjusted target and never reduced, so every step
        // keeps the same direction until the budget is spent.
        int offsetCol = toCol - fromCol;
        int offsetRow = toRow - fromRow;
        int movementAmt = movementLimit;

        // Integer Random.Range(1, movementLimit) gives between 1 and movementLimit-1 steps.
        if (!maxSpeed) {
            movementAmt = Random.Range(1,movementLimit);
        }

        // Even-numbered steps move a row when any row offset exists, all other steps move a
        // column, and a zero offset on the chosen axis means no move for that step. Offset (0,5)
        // with 4 steps moves rows on steps 4 and 2 only, giving +2 rows; offset (1,3) with 4 steps
        // gives +2 columns and +2 rows, one column past the target.
        for (int i = movementAmt; i > 0; i--) {
            bool colMove = true;
            if (i % 2 == 0) {
                if (offsetRow != 0) {
                    colMove = false;
                }
            }

            if (colMove) {
                if (offsetCol > 0) {
                    desCol += 1;
                }
                if (offsetCol < 0) {
                    desCol -= 1;
                }
            }
            if (!colMove) {
                if (offsetRow != 0) {
                    if (offsetRow > 0) {
                        desRow += 1;
                    }
                    if (offsetRow < 0) {
                        desRow -= 1;
                    }
                }
            }
        }

        // Clamped to the board before the goal-distance and destination-distance rules run.
        if (desCol < 0) {
            desCol = 0;
        }
        if (desRow < 0) {
            desRow = 0;
        }
        if (desCol >= GridManager.GRID_SIZE_X) {
            desCol = GridManager.GRID_SIZE_X-1;
        }
        if (desRow >= GridManager.GRID_SIZE_Y) {
            desRow = GridManager.GRID_SIZE_Y-1;
        }
        // Keeps the cell minDistFromGoal columns short of the goal-end edge. On the home side a
        // column at or above GRID_SIZE_X-1-minDist is set to it; on the away side a lower column
        // is raised, so minDist 5 gives at least column 5.
        if (minDistFromGoal > -1) {
            if (isAiOnHomeSide) {
                if (desCol >= GridManager.GRID_SIZE_X-1-minDistFromGoal) {
                    desCol = GridManager.GRID_SIZE_X-1-minDistFromGoal;
                }
            } else if (desCol < minDistFromGoal) {
                desCol = minDistFromGoal;
            }
        }

        // Measured against the jittered and pulled target. A cell on the target's column (offset
        // 0, below 1) steps one column higher, because toCol is then not greater than desCol; a
        // shared row likewise steps one row higher, and the board clamp is applied again.
        if (minDistToDest > -1) {
            int destColOffset = Mathf.Abs(toCol-desCol);
            int destRowOffset = Mathf.Abs(toRow-desRow);
            if (destColOffset < minDistToDest) {
                if (toCol > desCol) {
                    desCol--;
                } else {
                    desCol++;
                }
            }
            if (destRowOffset < minDistToDest) {
                if (toRow > desRow) {
                    desRow--;
                } else {
                    desRow++;
                }
            }
            if (desRow < 0) {
                desRow = 0;
            }
            if (desRow >= GridManager.GRID_SIZE_Y) {
                desRow = GridManager.GRID_SIZE_Y-1;
            }
            if (desCol < 0) {
                desCol = 0;
            }
            if (desCol >= GridManager.GRID_SIZE_X) {
                desCol = GridManager.GRID_SIZE_X-1;
            }
        }

        // Keeps the result off the player's current cell: it shifts one column higher, at the last
        // column one row higher instead, and at the bottom-right corner one column lower.
        if (desCol == pc.getCurrentCol() && desRow == pc.getCurrentRow()) {
            desCol += 1;
            if (desCol >= GridManager.GRID_SIZE_X) {
                desCol = GridManager.GRID_SIZE_X-1;
                desRow += 1;
                if (desRow >= GridManager.GRID_SIZE_Y) {
                    desRow = GridManager.GRID_SIZE_Y-1;
                    desCol -= 1;
                }
            }
        }

        // A forbidden cell is swapped for its lower-column neighbour, or the higher one at column
        // 0; if that is the player's own cell, the row moves one higher.
        if (processor.gridManager.gridArray[desCol][desRow].GetComponentInChildren<GridBlock>().isForbidden()) {
            if (desCol == 0) {
                desCol += 1;
            } else {
                desCol -= 1;
            }
            if (desCol == pc.getCurrentCol() && desRow == pc.getCurrentRow()) {
                desRow += 1;
            }
        }

        return new MoveIntention(MoveIntention.MOVE_TYPE_MOVE, pc, processor.gridManager.gridArray[desCol][desRow].GetComponentInChildren<GridBlock>()) {finalRow=desRow, finalCol=desCol};
    }

    /// <summary>
    /// Chooses between a ground pass and a dribble. A target on the passer's or the ball's cell is
    /// first moved two rows higher, or two lower if that would leave the board. The Manhattan
    /// distance between the two GridBlocks decides: up to ground pass range plus one passes, beyond
    /// that the passer dribbles toward the target with a jitter of 2, and at zero it dribbles
    /// toward the shoot cell. With a pass range of 5, distance 6 passes and 7 dribbles.
    /// </summary>
    private void aiCreateMovePassToPlayer(PlayerControl fromPlayer, int targetCol, int targetRow, JSONObject moveIntentions, bool isAIOnHomeSide) {
        if ((targetRow == fromPlayer.currentRow && targetCol == fromPlayer.currentCol) || (targetRow == processor.soccerBallControl.currentRow && targetCol == processor.soccerBallControl.currentCol)) {
            if (targetRow + 2 > GridManager.GRID_SIZE_Y-1) {
                targetRow -= 2;
            } else {
                targetRow += 2;
            }
        }

        GridBlock gbTo = processor.gridManager.gridArray[targetCol][targetRow].GetComponentInChildren<GridBlock>();
        GridBlock gbFrom = processor.gridManager.gridArray[fromPlayer.getCurrentCol()][fromPlayer.getCurrentRow()].GetComponentInChildren<GridBlock>();
        int colDiff = Mathf.Abs(gbTo.col-gbFrom.col);
        int rowDiff = Mathf.Abs(gbTo.row-gbFrom.row);
        int range = colDiff+rowDiff;
        int maxPassRange = fromPlayer.GetGroundPassRange();
        int passType = MoveIntention.MOVE_TYPE_GROUND_PASS;
        int finalCol = gbTo.col;
        int finalRow = gbTo.row;

        if (range > maxPassRange+1) {
            // Maybe dribble to get into better position, random
            MoveIntention mi  = aiCreateMoveTowardsGrid(fromPlayer.getCurrentCol(), fromPlayer.getCurrentRow(), targetCol, targetRow, fromPlayer.GetMovementRange(), fromPlayer, 2, true, -1, isAIOnHomeSide, -1, -1);
            moveIntentions.Add(mi.GetJSONForTransport());
        } else if (range < 1) {
            // Dribble away, random
            int targetColGoal = AI_GRID_SHOOT_HOME_COL;
            int targetRowGoal = AI_GRID_SHOOT_HOME_ROW;
            if (isAIOnHomeSide) {
                targetColGoal = AI_GRID_SHOOT_AWAY_COL;
                targetRowGoal = AI_GRID_SHOOT_AWAY_ROW;
            }
            MoveIntention mi  = aiCreateMoveTowardsGrid(fromPlayer.getCurrentCol(), fromPlayer.getCurrentRow(), targetColGoal, targetRowGoal, fromPlayer.GetMovementRange(), fromPlayer, 2, true, -1, isAIOnHomeSide, -1, -1);
            moveIntentions.Add(mi.GetJSONForTransport());
        }
        else {
            // Pass the ball
            GridBlock dest = processor.gridManager.gridArray[finalCol][finalRow].GetComponentInChildren<GridBlock>();
            MoveIntention mi = new MoveIntention(passType, fromPlayer, dest);

            moveIntentions.Add(mi.GetJSONForTransport());
        }
    }

    /// <summary>
    /// Scripted opponent for the tutorial: turns 1 to 5 move fixed player ids by fixed offsets from
    /// their current cells, and turn 4 also makes a pass. Any other turn returns an empty move
    /// list. Each call stops the turn timer flashing, and the response has the same two fields as
    /// createMoves with autoTrackingData empty.
    /// </summary>
    public JSONObject tutorialMode() {
        JSONObject moveIntentions = new JSONObject(JSONObject.Type.ARRAY);
        processor.inGameMenu.stopFlashingTurnTimer();

        // Turn 1 moves players 1 and 2 toward lower columns and player 3 two columns higher and
        // two rows lower.
        if (processor.turnNumber == 1) {
            PlayerControl player = processor.allPlayersMap[1].GetComponent<PlayerControl>();
            int desCol = player.currentCol - 2;
            int desRow = player.currentRow;
            MoveIntention m = new MoveIntention(MoveIntention.MOVE_TYPE_MOVE, player, processor.gridManager.gridArray[desCol][desRow].GetComponentInChildren<GridBlock>());
            m.finalCol = desCol;
            m.finalRow = desRow;
            moveIntentions.Add(m.GetJSONForTransport());

            player = processor.allPlayersMap[2].GetComponent<PlayerControl>();
            desCol = player.currentCol-1;
            desRow = player.currentRow;
            m = new MoveIntention(MoveIntention.MOVE_TYPE_MOVE, player, processor.gridManager.gridArray[desCol][desRow].GetComponentInChildren<GridBlock>());
            m.finalCol = desCol;
            m.finalRow = desRow;
            moveIntentions.Add(m.GetJSONForTransport());

            player = processor.allPlayersMap[3].GetComponent<PlayerControl>();
            desCol = player.currentCol + 2;
            desRow = player.currentRow-2;
            m = new MoveIntention(MoveIntention.MOVE_TYPE_MOVE, player, processor.gridManager.gridArray[desCol][desRow].GetComponentInChildren<GridBlock>());
            m.finalCol = desCol;
            m.finalRow = desRow;
            moveIntentions.Add(m.GetJSONForTransport());
        }

        // Turn 2 moves all five players: 1 three rows higher, 2 two rows lower, 3 diagonally back,
        // and 4 and 5 two and three columns lower.
        if (processor.turnNumber == 2) {    
            PlayerControl player = processor.allPlayersMap[1].GetComponent<PlayerControl>();
            int desCol = player.currentCol;
            int desRow = player.currentRow + 3;
            MoveIntention m = new MoveIntention(MoveIntention.MOVE_TYPE_MOVE, player, processor.gridManager.gridArray[desCol][desRow].GetComponentInChildren<GridBlock>());
            m.finalCol = desCol;
            m.finalRow = desRow;
            moveIntentions.Add(m.GetJSONForTransport());

            player = processor.allPlayersMap[2].GetComponent<PlayerControl>();
            desCol = player.currentCol;
            desRow = player.currentRow - 2;
            m = new MoveIntention(MoveIntention.MOVE_TYPE_MOVE, player, processor.gridManager.gridArray[desCol][desRow].GetComponentInChildren<GridBlock>());
            m.finalCol = desCol;
            m.finalRow = desRow;
            moveIntentions.Add(m.GetJSONForTransport());

            player = processor.allPlayersMap[3].GetComponent<PlayerControl>();
            desCol = player.currentCol-2;
            desRow = player.currentRow-1;
            m = new MoveIntention(MoveIntention.MOVE_TYPE_MOVE, player, processor.gridManager.gridArray[desCol][desRow].GetComponentInChildren<GridBlock>());
            m.finalCol = desCol;
            m.finalRow = desRow;
            moveIntentions.Add(m.GetJSONForTransport());

            player = processor.allPlayersMap[4].GetComponent<PlayerControl>();
            desCol = player.currentCol-2;
            desRow = player.currentRow;
            m = new MoveIntention(MoveIntention.MOVE_TYPE_MOVE, player, processor.gridManager.gridArray[desCol][desRow].GetComponentInChildren<GridBlock>());
            m.finalCol = desCol;
            m.finalRow = desRow;
            moveIntentions.Add(m.GetJSONForTransport());

            player = processor.allPlayersMap[5].GetComponent<PlayerControl>();
            desCol = player.currentCol-3;
            desRow = player.currentRow;
            m = new MoveIntention(MoveIntention.MOVE_TYPE_MOVE, player, processor.gridManager.gridArray[desCol][desRow].GetComponentInChildren<GridBlock>());
            m.finalCol = desCol;
            m.finalRow = desRow;
            moveIntentions.Add(m.GetJSONForTransport());
        }

        // Turn 3 sends players 4 and 5 four columns higher each.
        if (processor.turnNumber == 3) {    
            PlayerControl player = processor.allPlayersMap[4].GetComponent<PlayerControl>();
            int desCol = player.currentCol+4;
            int desRow = player.currentRow;
            MoveIntention m = new MoveIntention(MoveIntention.MOVE_TYPE_MOVE, player, processor.gridManager.gridArray[desCol][desRow].GetComponentInChildren<GridBlock>());
            m.finalCol = desCol;
            m.finalRow = desRow;
            moveIntentions.Add(m.GetJSONForTransport());

            player = processor.allPlayersMap[5].GetComponent<PlayerControl>();
            desCol = player.currentCol+4;
            desRow = player.currentRow;
            m = new MoveIntention(MoveIntention.MOVE_TYPE_MOVE, player, processor.gridManager.gridArray[desCol][desRow].GetComponentInChildren<GridBlock>());
            m.finalCol = desCol;
            m.finalRow = desRow;
            moveIntentions.Add(m.GetJSONForTransport());
        }

        if (processor.turnNumber == 4) {
            PlayerControl player = processor.allPlayersMap[1].GetComponent<PlayerControl>();
            // This is the scripted ground pass to a fixed cell.
            MoveIntention m = new MoveIntention(MoveIntention.MOVE_TYPE_GROUND_PASS, player, processor.gridManager.gridArray[11][10].GetComponentInChildren<GridBlock>());
            moveIntentions.Add(m.GetJSONForTransport());

            // Player 3 moves one column and two rows higher alongside the pass.
            player = processor.allPlayersMap[3].GetComponent<PlayerControl>();
            int desCol = player.currentCol + 1;
            int desRow = player.currentRow + 2;
            m = new MoveIntention(MoveIntention.MOVE_TYPE_MOVE, player, processor.gridManager.gridArray[desCol][desRow].GetComponentInChildren<GridBlock>());
            m.finalCol = desCol;
            m.finalRow = desRow;
            moveIntentions.Add(m.GetJSONForTransport());
        }

        // Turn 5 moves players 1 and 2 three columns lower and player 3 one column lower and two
        // rows higher.
        if (processor.turnNumber == 5) {
            PlayerControl player = processor.allPlayersMap[1].GetComponent<PlayerControl>();
            int desCol = player.currentCol-3;
            int desRow = player.currentRow;
            MoveIntention m = new MoveIntention(MoveIntention.MOVE_TYPE_MOVE, player, processor.gridManager.gridArray[desCol][desRow].GetComponentInChildren<GridBlock>());
            m.finalCol = desCol;
            m.finalRow = desRow;
            moveIntentions.Add(m.GetJSONForTransport());

            player = processor.allPlayersMap[2].GetComponent<PlayerControl>();
            desCol = player.currentCol-3;
            desRow = player.currentRow;
            m = new MoveIntention(MoveIntention.MOVE_TYPE_MOVE, player, processor.gridManager.gridArray[desCol][desRow].GetComponentInChildren<GridBlock>());
            m.finalCol = desCol;
            m.finalRow = desRow;
            moveIntentions.Add(m.GetJSONForTransport());

            player = processor.allPlayersMap[3].GetComponent<PlayerControl>();
            desCol = player.currentCol-1;
            desRow = player.currentRow+2;
            m = new MoveIntention(MoveIntention.MOVE_TYPE_MOVE, player, processor.gridManager.gridArray[desCol][desRow].GetComponentInChildren<GridBlock>());
            m.finalCol = desCol;
            m.finalRow = desRow;
            moveIntentions.Add(m.GetJSONForTransport());
        }

        JSONObject response = new JSONObject();
        response.AddField("moves", moveIntentions);
        response.AddField("autoTrackingData", string.Empty);
        return response;
    }
}
