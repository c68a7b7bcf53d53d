/*
 * Turns one turn's ball data, read from a JSON object, into ball movement, kick timing and
 * goalkeeper save outcomes. processTurnBallData reads the ball's cell, destination, speed and
 * movement type, sets flags on the shared ball control and picks the next kick animation. For
 * shots it hands off to HandleShootCase, which decides save, miss or goal up front and chooses the
 * keeper. kickingPlayerConnectedWithBall launches the ball once the kicker's animation reaches it,
 * and keeperCompletedSave resolves the shot once, guarded by saveEventHandeled. kickingPlayer,
 * which figureOutPossessingAndKickingPlayers sets, must be non-null before a pass or shot is
 * processed, and isBallProcessingCompleted reports when all of this has settled.
 */
using System;
using UnityEngine;

public class BallProcessingModule : MonoBehaviour
{
	/// <summary>
	/// Values of "kpid": -3 and -2 stand for the home and away keepers and -1 for nobody. Any other
	/// value is treated as a key into processor.allPlayersMap.
	/// </summary>
	public const int HOME_KEEPER_PLAYER_ID = -3;

	public const int AWAY_KEEPER_PLAYER_ID = -2;

	public const int NOBODY = -1;

	/// <summary>
	/// Values for nextAnimType. -1 means no kick is pending.
	/// </summary>
	public const int ANIM_TYPE_LOB = 1;

	public const int ANIM_TYPE_GROUND_KICK = 2;

	public const int ANIM_TYPE_THROW = 3;

	public const int ANIM_TYPE_SHOOT = 4;

	public ClientGameProcessor processor;

	/// <summary>
	/// Keeper taking part in the current shot or throw. HandleShootCase resets it and picks a new
	/// one for every shot, while figureOutPossessingAndKickingPlayers fills it only when it is
	/// still null.
	/// </summary>
	public KeeperControl savingKeeper;

	public bool currentShotKickSaved;

	public bool currentShotKickMissed;

	/// <summary>
	/// The WillBe flags are decided when the shot starts. keeperCompletedSave copies them into
	/// currentShotKickSaved and currentShotKickMissed when the outcome is shown.
	/// </summary>
	public bool currentShotKickWillBeSaved;

	public bool currentShotKickWillBeMissed;

	/// <summary>
	/// Ball data from the latest processTurnBallData call, read afterwards by HandleShootCase.
	/// </summary>
	public JSONObject currentTurnBallData;

	/// <summary>
	/// When set, keeperCompletedSave reports interceptingPlayerId as the goal status instead of a
	/// save, miss or goal.
	/// </summary>
	public bool ballIntercepted;

	public int ballMovementType = -1;

	public int nextAnimType = -1;

	/// <summary>
	/// Both distances are in grid steps and scale the flight time in
	/// kickingPlayerConnectedWithBall.
	/// </summary>
	public int currentShotDistanceToGoal = -1;

	public int currentPassDistance = -1;

	/// <summary>
	/// Starts true, so keeperCompletedSave does nothing until HandleShootCase clears it. It is set
	/// back once the outcome is handled, and isBallProcessingCompleted waits on it.
	/// </summary>
	public bool saveEventHandeled = true;

	public int interceptingPlayerId = -1;

	/// <summary>
	/// Sets the ball's kicking player from "kpid". A field player id is looked up in allPlayersMap,
	/// a keeper id makes a keeper the kicker and puts the ball in his hands, and -1 clears the
	/// kicker. When "kpid" is absent, nothing changes.
	/// </summary>
	public void figureOutPossessingAndKickingPlayers(JSONObject ballData)
	{
		if (!ballData.HasField("kpid"))
		{
			return;
		}
		int kickingPlayerId = (int)ballData.GetField("kpid").f;
		if (kickingPlayerId != NOBODY && kickingPlayerId != AWAY_KEEPER_PLAYER_ID && kickingPlayerId != HOME_KEEPER_PLAYER_ID)
		{
			processor.soccerBallControl.kickingPlayer = processor.allPlayersMap[kickingPlayerId].GetComponent<PlayerControl>();
			return;
		}
		// Both keepers let go first, so at most the keeper chosen below ends up holding the ball.
		processor.homeGoalKeeper().keeperHoldingBallForThrowIn = false;
		processor.awayGoalKeeper().keeperHoldingBallForThrowIn = false;
		if (kickingPlayerId == AWAY_KEEPER_PLAYER_ID || kickingPlayerId == HOME_KEEPER_PLAYER_ID)
		{
			// A keeper left over from the last shot is kept. Otherwise the home keeper id maps to
			// the left-side keeper and the away id to the right-side keeper.
			if (savingKeeper == null)
			{
				if (kickingPlayerId == HOME_KEEPER_PLAYER_ID)
				{
					savingKeeper = processor.leftSideGoalKeeper;
				}
				else
				{
					savingKeeper = processor.rightSideGoalKeeper;
				}
			}
			processor.soccerBallControl.kickingPlayer = savingKeeper;
			savingKeeper.setKeeperHoldingBallForThrowIn(true);
		}
		else
		{
			processor.soccerBallControl.kickingPlayer = null;
		}
	}

	/// <summary>
	/// Applies one turn of ball data. Each movement type sets its own flags, and a later branch can
	/// overwrite nextAnimType from an earlier one.
	/// </summary>
	public void processTurnBallData(JSONObject ballData)
	{
		currentTurnBallData = ballData;
		processor.soccerBallControl.pendingKick = false;
		nextAnimType = -1;
		int ballCol = processor.soccerBallControl.currentCol;
		int ballRow = processor.soccerBallControl.currentRow;
		// When resuming on the special edge case, the ball's current cell is kept. Otherwise it
		// comes from "c"/"r", unless forceBallToPlayer overrides it for this one call and is then
		// cleared.
		if (!processor.specialEdgeCaseResumingGameOnTurn16)
		{
			ballCol = (int)ballData.GetField("c").f;
			ballRow = (int)ballData.GetField("r").f;
			if (processor.forceBallToPlayer != null)
			{
				ballCol = processor.forceBallToPlayer.getCurrentCol();
				ballRow = processor.forceBallToPlayer.getCurrentRow();
				processor.forceBallToPlayer = null;
			}
		}
		int destinationCol = (int)ballData.GetField("dc").f;
		int destinationRow = (int)ballData.GetField("dr").f;
		int speed = (int)ballData.GetField("s").f;
		ballMovementType = (int)ballData.GetField("mt").f;
		// "idc" and "idr" replace the destination together; "idr" is read without its own check.
		if (ballData.HasField("idc"))
		{
			destinationCol = (int)ballData.GetField("idc").f;
			destinationRow = (int)ballData.GetField("idr").f;
		}
		processor.soccerBallControl.speed = speed;
		if (processor.soccerBallControl.isBallEnsuredToMoveForReplay())
		{
			processor.soccerBallControl.movingWithPlayer = true;
		}
		else
		{
			processor.soccerBallControl.movingWithPlayer = false;
		}
		processor.soccerBallControl.ensureBallIsMovedForFirstReplayTurn(false);
		processor.soccerBallControl.interceptable = false;
		// Only a stationary ball is interceptable; every other type leaves the false set just
		// above.
		if (ballMovementType == BallControl.MOVEMENT_TYPE_NOTMOVING)
		{
			processor.soccerBallControl.interceptable = true;
		}
		// A possessed ball with speed above zero travels with its player, so neither keeper keeps
		// holding it.
		if (ballMovementType == BallControl.MOVEMENT_TYPE_POSSESSED && speed > 0)
		{
			processor.homeGoalKeeper().keeperHoldingBallForThrowIn = false;
			processor.awayGoalKeeper().keeperHoldingBallForThrowIn = false;
			processor.soccerBallControl.movingWithPlayer = true;
		}
		if (ballMovementType == BallControl.MOVEMENT_TYPE_LOBPASS || ballMovementType == BallControl.MOVEMENT_TYPE_GROUNDPASS)
		{
			processor.soccerBallControl.setCurrentDestination(processor.gridManager.getPositionVectorForGrid(destinationCol, destinationRow));
			// A delayed kicker does not get a pending kick yet. Both pass types need kickingPlayer
			// to be non-null here.
			if (!processor.soccerBallControl.kickingPlayer.isPlayerDelayed())
			{
				processor.soccerBallControl.pendingKick = true;
			}
			else
			{
				processor.soccerBallControl.pendingKick = false;
			}
			processor.soccerBallControl.kickingPlayer.needsRotation = true;
			nextAnimType = ANIM_TYPE_LOB;
			if (ballMovementType == BallControl.MOVEMENT_TYPE_GROUNDPASS)
			{
				nextAnimType = ANIM_TYPE_GROUND_KICK;
			}
			// Manhattan distance in cells: from (3,4) to (7,2) it is 4 + 2 = 6.
			currentPassDistance = Mathf.Abs(ballCol - destinationCol) + Mathf.Abs(ballRow - destinationRow);
		}
		// This branch is also taken when the saving keeper is still holding the ball, whatever the
		// movement type. It then overrides any pass animation chosen above.
		if (ballMovementType == BallControl.MOVEMENT_TYPE_THROW_IN || (savingKeeper != null && savingKeeper.keeperHoldingBallForThrowIn))
		{
			processor.soccerBallControl.setCurrentDestination(processor.gridManager.getPositionVectorForGrid(destinationCol, destinationRow));
			nextAnimType = ANIM_TYPE_THROW;
			savingKeeper.performAThrowIn = true;
			if (savingKeeper == processor.homeGoalKeeper())
			{
				// Distance is measured from the middle of the keeper's goal line: column 0 for the
				// home keeper, GRID_SIZE_X for the away keeper, and row GRID_SIZE_Y / 2 (integer
				// division). With GRID_SIZE_Y at 10, destination column 4 and row 2 give 4 + 3 = 7
				// for the home keeper.
				currentPassDistance = Mathf.Abs(destinationCol) + Mathf.Abs(GridManager.GRID_SIZE_Y / 2 - destinationRow);
			}
			else
			{
				currentPassDistance = Mathf.Abs(GridManager.GRID_SIZE_X - destinationCol) + Mathf.Abs(GridManager.GRID_SIZE_Y / 2 - destinationRow);
			}
		}
		if (ballMovementType == BallControl.MOVEMENT_TYPE_SHOOT)
		{
			HandleShootCase();
		}
	}

	/// <summary>
	/// Sets up a shot from the stored ball data: it fixes the outcome, chooses the keeper and the
	/// target goal, starts the dive and points the camera.
	/// </summary>
	public void HandleShootCase()
	{
		int shootingHumanId = (int)currentTurnBallData.GetField("bsh").f;
		int saveDirection = (int)currentTurnBallData.GetField("bsad").f;
		int shotDirection = (int)currentTurnBallData.GetField("bsd").f;
		currentShotDistanceToGoal = (int)currentTurnBallData.GetField("dtg").f;
		Vector3 shotDestination = new Vector3(0f, 0f, 0f);
		currentShotKickMissed = false;
		bool shootingDriectlyAtPost = false;
		currentShotKickSaved = false;
		currentShotKickMissed = false;
		currentShotKickWillBeSaved = false;
		currentShotKickWillBeMissed = false;
		// The outcome is fixed now. A shot in the keeper's dive direction ("bsad") is saved.
		// Otherwise a direction of 3 or more misses, and anything else is a goal. For example, bsd
		// 1 with bsad 1 is saved, bsd 4 with bsad 1 misses, and bsd 2 with bsad 0 scores.
		if (shotDirection == saveDirection)
		{
			currentShotKickWillBeSaved = true;
		}
		else if (shotDirection >= 3)
		{
			currentShotKickWillBeMissed = true;
		}
		else
		{
			shootingDriectlyAtPost = true;
		}
		saveEventHandeled = false;
		bool enableBallCamTowardsNeutral = false;
		// The four cases cover every combination, so savingKeeper is never null afterwards. The
		// keeper is always the one opposite the shooter; for example, a viewer on the home side
		// shooting faces the right-side keeper.
		savingKeeper = null;
		if (shootingHumanId == processor.playingAsOrSpectatingAsHumanId && processor.isOnHomeSide)
		{
			savingKeeper = processor.rightSideGoalKeeper;
		}
		if (shootingHumanId == processor.playingAsOrSpectatingAsHumanId && !processor.isOnHomeSide)
		{
			savingKeeper = processor.leftSideGoalKeeper;
		}
		if (shootingHumanId != processor.playingAsOrSpectatingAsHumanId && processor.isOnHomeSide)
		{
			savingKeeper = processor.leftSideGoalKeeper;
		}
		if (shootingHumanId != processor.playingAsOrSpectatingAsHumanId && !processor.isOnHomeSide)
		{
			savingKeeper = processor.rightSideGoalKeeper;
		}
		// The shot is aimed at the chosen keeper's goal. The camera flag is true exactly when the
		// home shoot selector is the target.
		if (shootingHumanId == processor.playingAsOrSpectatingAsHumanId)
		{
			if (processor.isOnHomeSide)
			{
				shotDestination = processor.awayShootSelectorControl.getBallShootDestForDirection(shotDirection, shootingDriectlyAtPost, currentShotKickWillBeMissed);
				enableBallCamTowardsNeutral = false;
			}
			else
			{
				shotDestination = processor.homeShootSelectorControl.getBallShootDestForDirection(shotDirection, shootingDriectlyAtPost, currentShotKickWillBeMissed);
				enableBallCamTowardsNeutral = true;
			}
		}
		else if (processor.isOnHomeSide)
		{
			shotDestination = processor.homeShootSelectorControl.getBallShootDestForDirection(shotDirection, shootingDriectlyAtPost, currentShotKickWillBeMissed);
			enableBallCamTowardsNeutral = true;
		}
		else
		{
			shotDestination = processor.awayShootSelectorControl.getBallShootDestForDirection(shotDirection, shootingDriectlyAtPost, currentShotKickWillBeMissed);
			enableBallCamTowardsNeutral = false;
		}
		nextAnimType = ANIM_TYPE_SHOOT;
		processor.soccerBallControl.setCurrentDestination(shotDestination);
		processor.soccerBallControl.kickingPlayer.needsRotation = true;
		// The dive starts at once with the server's save direction, whatever the outcome.
		savingKeeper.PerformSave(saveDirection);
		processor.masterCameraControls.enableBallCamTowardsSide(enableBallCamTowardsNeutral);
		processor.goalRendered = true;
	}

	/// <summary>
	/// Resolves the current shot once, when the save animation ends or, for saved shots, when the
	/// ball arrives.
	/// </summary>
	public void keeperCompletedSave()
	{
		if (saveEventHandeled)
		{
			return;
		}
		saveEventHandeled = true;
		// Restores full-speed time after the shot.
		Time.timeScale = EvvarexClient.TimeScaleFullSpeed;
		bool interceptedByOtherThanComboShooter = false;
		if (processor.soccerBallControl.playerWaitingForComboShot != null && processor.soccerBallControl.playerWaitingForComboShot.id != interceptingPlayerId)
		{
			interceptedByOtherThanComboShooter = true;
		}
		// Put simply: the shot counts as intercepted unless a combo shot just happened and the
		// interceptor is the player waiting for the combo.
		if ((ballIntercepted && (!processor.soccerBallControl.comboShotJustHappenened || processor.soccerBallControl.playerWaitingForComboShot == null)) || (ballIntercepted && processor.soccerBallControl.comboShotJustHappenened && interceptedByOtherThanComboShooter))
		{
			processor.goalStatusCode = interceptingPlayerId;
			savingKeeper.keeperHoldingBallForThrowIn = false;
		}
		else
		{
			processor.goalStatusCode = -1;
			currentShotKickSaved = currentShotKickWillBeSaved;
			currentShotKickMissed = currentShotKickWillBeMissed;
			// After a save or a miss, the keeper takes the ball, except in a penalty shootout. The
			// throw-in control is queued only outside rewatching and replay, and only when the
			// local target selector is not this keeper's.
			if (currentShotKickSaved || currentShotKickMissed)
			{
				if (currentShotKickSaved)
				{
					processor.networkManager.evvarexClient.musicManager.playFX(MusicManager.SFX_GOAL_SAVED);
					processor.inGameMenu.displayIcon(InGameMenu.ICON_TYPE_SAVED, processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_GOAL_SAVED"));
				}
				else
				{
					processor.networkManager.evvarexClient.musicManager.playFX(MusicManager.SFX_GOAL_MISSED);
					processor.inGameMenu.displayIcon(InGameMenu.ICON_TYPE_MISS, processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_GOAL_MISSED"));
				}
				processor.soccerBallControl.ballMotionCompleted();
				if (!processor.masterCameraControls.penaltyShootoutInProgress)
				{
					savingKeeper.setKeeperHoldingBallForThrowIn(true);
				}
				processor.soccerBallControl.possessingPlayer = null;
				if (processor.myTargetShootSelectorControl != savingKeeper.shootSelectorControl && processor.rewatchingToTurn == null && !processor.replayMode)
				{
					processor.showGoalKeeperThrowInControlOnTurnStart = true;
				}
			}
			else
			{
				// Goal path. The score is raised here only during a penalty shootout.
				savingKeeper.keeperHoldingBallForThrowIn = false;
				savingKeeper.keeperHoldingBallForThrowIn = false;
				processor.inGameMenu.displayIcon(InGameMenu.ICON_TYPE_GOAL, processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_GOAL_SCORED"));
				processor.networkManager.evvarexClient.musicManager.playFX(26);
				if (processor.masterCameraControls.penaltyShootoutInProgress)
				{
					if (processor.penShootOutHomeTeamPlayer)
					{
						processor.homeTeamScore++;
					}
					else
					{
						processor.awayTeamScore++;
					}
				}
				processor.triggerConfettiForGoal();
			}
		}
		// Combo shot state and the server sync flag are reset on every path that gets past the
		// guard.
		processor.soccerBallControl.playerThatWasWaitingForComboShot = null;
		processor.soccerBallControl.playerWaitingForComboShot = null;
		processor.soccerBallControl.comboShotJustHappenened = false;
		processor.syncedGoalStatusWithServer = false;
	}

	/// <summary>
	/// Resolves saved shots when the ball arrives, except in a shootout. Repeat calls do nothing
	/// once saveEventHandeled is true.
	/// </summary>
	public void ballReachedDestination()
	{
		if (!saveEventHandeled && currentShotKickWillBeSaved && !processor.masterCameraControls.penaltyShootoutInProgress)
		{
			keeperCompletedSave();
		}
	}

	/// <summary>
	/// Launches the ball when the kicker's animation reaches it. It does nothing when no kick is
	/// pending.
	/// </summary>
	public void kickingPlayerConnectedWithBall()
	{
		int soundFxId = MusicManager.SFX_PLAYER_KICKING_SOUND;
		if (nextAnimType == -1)
		{
			return;
		}
		// Flight time in seconds: 2 for a lob, 0.2 per cell for a ground kick (0.4 per cell over 5
		// cells), 0.3 per cell for a throw and 0.16 per distance unit for a shot. All are capped
		// at 2 below; for example, a ground pass of 4 gives 0.8, a ground pass of 6 gives 2.4 (so
		// 2), and a shot of 10 gives 1.6.
		float flightTime = 2f;
		if (nextAnimType == ANIM_TYPE_GROUND_KICK)
		{
			soundFxId = MusicManager.SFX_PLAYER_KICKING_SOUND;
			flightTime = currentPassDistance * 0.2f;
			if (currentPassDistance > 5)
			{
				flightTime = currentPassDistance * 0.4f;
			}
		}
		if (nextAnimType == ANIM_TYPE_THROW)
		{
			soundFxId = MusicManager.SFX_PLAYER_KICKING_SOUND;
			flightTime = currentPassDistance * 0.3f;
		}
		if (nextAnimType == ANIM_TYPE_SHOOT)
		{
			flightTime = currentShotDistanceToGoal * 0.16f;
		}
		processor.homeGoalKeeper().keeperHoldingBallForThrowIn = false;
		processor.awayGoalKeeper().keeperHoldingBallForThrowIn = false;
		if (savingKeeper != null)
		{
			savingKeeper.keeperHoldingBallForThrowIn = false;
			if (processor.soccerBallControl.kickingPlayer != null)
			{
				processor.soccerBallControl.kickingPlayer.needsRotation = false;
			}
		}
		processor.soccerBallControl.movingWithPlayer = false;
		if (processor.soccerBallControl.possessingPlayer != null)
		{
			processor.soccerBallControl.possessingPlayer.canIntercept = false;
		}
		if (flightTime > 2f)
		{
			flightTime = 2f;
		}
		// If the kick speed calculation throws, the stack trace is logged. nextAnimType then stays
		// set and possessingPlayer is not cleared, so isBallProcessingCompleted keeps returning
		// false.
		try
		{
			Vector3 kickForce = BallControl.calculateBestKickSpeed(processor.soccerBallControl.transform.position, processor.soccerBallControl.currentDestination, flightTime);
			processor.soccerBallControl.possessingPlayer = null;
			nextAnimType = -1;
			processor.soccerBallControl.applyForceToBall(kickForce);
			if (soundFxId != -1)
			{
				processor.networkManager.evvarexClient.musicManager.playFX(soundFxId);
			}
		}
		catch (Exception ex)
		{
			processor.networkManager.evvarexClient.ttsLog(ex.StackTrace);
		}
	}

	/// <summary>
	/// True only when no kick is pending, the ball is at rest, the kicker has finished rotating,
	/// neither keeper is saving, a waiting combo shooter's team has finished moving and the save
	/// event has been handled.
	/// </summary>
	public bool isBallProcessingCompleted()
	{
		bool result = nextAnimType == -1 && !processor.soccerBallControl.inMotion;
		if (processor.soccerBallControl.kickingPlayer != null)
		{
			result = result && !processor.soccerBallControl.kickingPlayer.needsRotation;
		}
		result = result && !processor.homeGoalKeeper().performingSave;
		result = result && !processor.awayGoalKeeper().performingSave;
		if (processor.soccerBallControl.playerWaitingForComboShot != null && !processor.allPlayersDoneMoving)
		{
			result = false;
		}
		return result && saveEventHandeled;
	}
}
