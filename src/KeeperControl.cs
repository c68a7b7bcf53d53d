/*
 * Drives a goalkeeper each frame. It faces the ball, or turns away while holding the ball for a
 * throw-in. PerformSave arms a save that starts once the ball comes within range; the save picks a
 * catch animation, target and sound, then lunges until the animator reports SaveComplete and
 * control returns to the ball processor. Outside a save the keeper is held at x 0 on its starting
 * z. Animator floats signal when a thrown ball leaves the hand, and IK pulls the catching hand
 * toward the ball.
 */
using UnityEngine;

public class KeeperControl : BasicPlayerControl {
	public GameObject metaRig;
	public WaypointPathRendererControl pathRenderer;
	public LineRenderer throwInDraggingLineRenderer;
	public Quaternion rotationConstant;

	float ballRangeForAnimsJumpingUpBase;
	float ballRangeForAnimsJumpingUpMultiplyer = 2.5f;
	float ballRangeForAnimsFarSidesMultiplyer = 2.5f;

	public Animator anim;
	public bool renderersReset;
	public bool postSaveGridsRendered;
	public Vector3 currentSaveDest;
	public GameObject myLeftHand;
	public GameObject myRightHand;
	public string playerName = string.Empty;
	public ShootSelectorControl shootSelectorControl;
	public float startingZVal;
	public bool waitingToStartSave;
	public bool performingSave;
	/// <summary>
	/// Holds the save direction set by PerformSave: 0 is left far, 1 is forward high and 2 is right
	/// far. -1 matches none of these.
	/// </summary>
	int savingDirection = -1;
	public bool performAThrowIn;

	/// <summary>
	/// Holds the IK weight for the catching hand. OnAnimatorIK raises it by ikMovementInc on each
	/// pass and sets it back to 0 when the save IK ends.
	/// </summary>
	float ikMovement = 0.0f;
	float ikMovementInc = 0.2f;

	public bool keeperHoldingBallForThrowIn;

	public void setKeeperHoldingBallForThrowIn(bool state) {
		keeperHoldingBallForThrowIn = state;
		// Taking the ball away from its possessing player lets the keeper hold it. While the flag
		// is set, Update turns the keeper instead of tracking the ball.
		if (state) {
			processor.soccerBallControl.forceBallOffPossessingPlayer();
		}
	}

	public int statPointsThrowDistance;
	public int throwingSkill;

	public int id;
	public int savingSkill;

	void Awake() {
		// Both the start and the end width are 0.4, and the line casts and receives no shadows.
		throwInDraggingLineRenderer.SetWidth(0.4f, 0.4f);
		throwInDraggingLineRenderer.receiveShadows = false;
		throwInDraggingLineRenderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;

		keeperHoldingBallForThrowIn = false;
	}

	void Update() {
		// The keeper only turns while it is idle, meaning no save is pending or running and no
		// movement grid or drag line is showing. Tracking also needs the ball to be more than 1
		// unit away, and the tilt is removed so the keeper only turns about y.
		if (!waitingToStartSave && !performingSave && !processor.soccerBallControl.isRenderingMovementGrid) {
			if (processor.soccerBallControl.possessingPlayer == null || !processor.soccerBallControl.possessingPlayer.displayDraggingLine) {
				if (!keeperHoldingBallForThrowIn && Vector3.Distance(transform.position, processor.soccerBallControl.gameObject.transform.position) > 1) {
					transform.LookAt(processor.soccerBallControl.gameObject.transform.position);
					transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
				} else if (keeperHoldingBallForThrowIn) {
					Vector3 otherEndOfPitch = new Vector3(0, 0, 0);
					transform.LookAt(otherEndOfPitch - transform.position);
					transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
				}
			}
		}

		if (waitingToStartSave) {
			if (processor.ballProcessor.nextAnimType == -1) {
				// The save stays armed until the animation type is -1 and the ball is within
				// range. After that it runs only once, because waitingToStartSave is cleared.
				if (IsBallCloseEnoughToStartSaveAnim()) {
					if (savingDirection == 0) {
						anim.SetBool("catchLeftFar", true);
						currentSaveDest = shootSelectorControl.leftSideTargetForSave.transform.position;
					}
					if (savingDirection == 1) {
						anim.SetBool("catchFwdHigh", true);
						currentSaveDest = shootSelectorControl.middleSideTargetForSave.transform.position;
					}
					if (savingDirection == 2) {
						anim.SetBool("catchRightFar", true);
						currentSaveDest = shootSelectorControl.rightSideTargetForSave.transform.position;
					}
					waitingToStartSave = false;
					performingSave = true;

					// True when this keeper belongs to the local side, either home or away. A
					// replay with no rewatchingToTurn counts as AI rewatching.
					bool isSimonOrOtherPlayerIfReplayMode = processor.isHomePlayer == true && processor.homeGoalKeeper().id == this.id || processor.isHomePlayer == false && processor.awayGoalKeeper().id == this.id;
                    bool aiIsRewatching = false;

                    if (processor.replayMode && processor.rewatchingToTurn == null) {
                        aiIsRewatching = true;
                    }

                    // The whew sound is the default; the saved and missed checks below override it, with
                    // missed applied last if both flags are set.
                    int soundIndex = MusicManager.SFX_GOAL_WHEW;
                    if (processor.ballProcessor.currentShotKickWillBeSaved) {
                        if (isSimonOrOtherPlayerIfReplayMode || aiIsRewatching)
                            soundIndex = MusicManager.SFX_GOAL_WHEW;
                        else
                            soundIndex = MusicManager.SFX_GOAL_NO;
                    }
                    if (processor.ballProcessor.currentShotKickWillBeMissed) {
                        if (isSimonOrOtherPlayerIfReplayMode == true && aiIsRewatching == false)
                            soundIndex = MusicManager.SFX_GOAL_WHEW;
                        else
                            soundIndex = MusicManager.SFX_GOAL_NO;
                    }

                    // When the shot is neither saved nor missed it is a goal. The local side's own
                    // keeper, outside AI rewatching, gets the no sound, and any other case gets
                    // yes.
                    if (processor.ballProcessor.currentShotKickWillBeSaved == false && processor.ballProcessor.currentShotKickWillBeMissed == false) {
                        if (isSimonOrOtherPlayerIfReplayMode == true && aiIsRewatching == false) {
                            soundIndex = MusicManager.SFX_GOAL_NO;
                        } else {
                            soundIndex = MusicManager.SFX_GOAL_YES;
                        }
                    }

					processor.networkManager.evvarexClient.musicManager.playFX(soundIndex);
				}
			}
		}

		if (performingSave) {
			// The side saves move toward the side target at 2.5 times PlayerControl.baseSpeed per
			// second. moveDir points from the target to the keeper, so subtracting it moves the
			// keeper toward the target. The forward high save stays in place.
			if (savingDirection != 1) {
				Vector3 newPos = transform.position;
				Vector3 moveDir = transform.position - currentSaveDest;
				moveDir.Normalize();
				newPos -= moveDir * (PlayerControl.baseSpeed * 2.5f) * Time.deltaTime;
				transform.position = newPos;
			}

			float saveAnimComplete = anim.GetFloat("SaveComplete");
			// When the animator float becomes positive, the save ends. All three catch bools are
			// cleared so none of the catches replays.
			if (saveAnimComplete > 0) {
				anim.SetBool("catchLeftFar", false);
				anim.SetBool("catchFwdHigh", false);
				anim.SetBool("catchRightFar", false);
				performingSave = false;
				processor.ballProcessor.keeperCompletedSave();
			}
		}

		// Whenever no save is running, the keeper is snapped to (0, 0, startingZVal) every frame.
		// This also undoes the lunge from the save that just ended.
		if (!performingSave) {
			transform.position = new Vector3(0, 0, startingZVal);
		}

		if (performAThrowIn) {
			performAThrowIn = false;
			showThrowInAnimation();
		}

		float ballThrownAnimComplete = anim.GetFloat("BallThrown");
		// This branch runs on every frame in which the BallThrown float stays above 0. On those
		// frames the waypoint is cleared, the ball processor is told the ball has left, and
		// ThrowingBall is turned off.
		if (ballThrownAnimComplete > 0) {
			clearCurrentWaypoint();
			processor.ballProcessor.kickingPlayerConnectedWithBall();
			anim.SetBool("ThrowingBall", false);
		}

		// The drag line runs from draggingLineOrigin at height 0.3 to the keeper at height 0.2.
		// renderersReset makes the clear run only once after the line stops showing.
		if (displayDraggingLine) {
			renderersReset = false;
			LineRenderer lineRenderer = throwInDraggingLineRenderer;
			lineRenderer.SetVertexCount(2);
			Vector3 lineStart = draggingLineOrigin;
			lineStart.y = 0.3f;
			lineRenderer.SetPosition(0, lineStart);
			Vector3 lineEnd = transform.position;
			lineEnd.y = 0.2f;
			lineRenderer.SetPosition(1, lineEnd);
		} else {
			if (!renderersReset) {
				resetAllRenderers();
			}
		}
	}

	public void LateUpdate() {
	}

	void OnAnimatorIK(int layerIndex) {
		// The hand IK only applies to a saved shot while the keeper is not yet holding the ball
		// for a throw-in.
		if (processor.ballProcessor.currentShotKickSaved && !keeperHoldingBallForThrowIn) {
			float saveIKActive = anim.GetFloat("SaveIKActive");

			if (saveIKActive > 0)
			{
				// catchLeftFar and catchFwdHigh use the left hand, and catchRightFar uses the
				// right hand.
				AvatarIKGoal modeIK = AvatarIKGoal.RightHand;
				if (anim.GetBool("catchLeftFar") || anim.GetBool("catchFwdHigh")) {
					modeIK = AvatarIKGoal.LeftHand;
				}

				// The weight ramps up by the increment each frame, up to 1.
				ikMovement += ikMovementInc;
				// With an increment of 0.2, the weight goes 0.2, 0.4, 0.6 and 0.8, and reaches 1
				// on the fifth pass.
				if (ikMovement > 1) {
					ikMovement = 1;
				}

				anim.SetIKPositionWeight(modeIK, ikMovement);
				anim.SetIKPosition(modeIK, processor.soccerBallControl.transform.position);
			}
			else if (ikMovement > 0)
			{
				// Once SaveIKActive drops to 0, the weight is set to 0 one time. This releases the
				// hand, and the ramp can then start again on the next save.
				ikMovement = 0;

				AvatarIKGoal modeIK = AvatarIKGoal.RightHand;
				if (anim.GetBool("catchLeftFar") || anim.GetBool("catchFwdHigh")) {
					modeIK = AvatarIKGoal.LeftHand;
				}
				anim.SetIKPositionWeight(modeIK, ikMovement);
				anim.SetIKPosition(modeIK, processor.soccerBallControl.transform.position);
			}
		}
	}

	public int getThrowInRange() {
		// The base range is 7 and each threshold adds 1. For example, 49 points gives 7, 50 gives
		// 8 and 100 or more gives 9.
		int _throwInRange = 7;
		if (statPointsThrowDistance >= 50) {
			_throwInRange++;
		}
		if (statPointsThrowDistance >= 100) {
			_throwInRange++;
		}
		return _throwInRange;
	}

	public void showThrowInAnimation() {
		// SavedBall is cleared here, which undoes the flag that PerformSave may have set.
		anim.SetBool("ThrowingBall", true);
		anim.SetBool("SavedBall", false);
	}

	public void setKeeperTransparent(bool trans) {
		// The whole object is deactivated, so Update and the IK also stop running while the keeper
		// is hidden.
		this.gameObject.SetActive(!trans);
	}

	public bool IsBallCloseEnoughToStartSaveAnim() {
		float dist = processor.ballProcessor.currentShotDistanceToGoal;
		dist *= 1.0f;
		// The range grows with the shot's distance to goal. For example, a distance of 4 with the
		// multiplier of 2.5 gives the base plus 10. The ball must then be within that range of the
		// keeper's z on either side.
		float ballRangeForAnims = ballRangeForAnimsJumpingUpBase + (ballRangeForAnimsFarSidesMultiplyer * dist);
		if (savingDirection == 1) {
			ballRangeForAnims = ballRangeForAnimsJumpingUpBase + (ballRangeForAnimsJumpingUpMultiplyer * dist);
		}
		Vector3 ballPos = processor.soccerBallControl.gameObject.transform.position;
		if (ballPos.z >= transform.position.z - ballRangeForAnims) {
			if (ballPos.z <= transform.position.z + ballRangeForAnims) {
				return true;
			}
		}
		return false;
	}

	public void PerformSave(int direction) {
		waitingToStartSave = true;
		savingDirection = direction;

		// SavedBall is set outside a penalty shootout, and only when the shot will be saved or
		// missed.
		if (!processor.masterCameraControls.penaltyShootoutInProgress) {
			if (processor.ballProcessor.currentShotKickWillBeSaved || processor.ballProcessor.currentShotKickWillBeMissed) {
				anim.SetBool("SavedBall", true);
			}
		}
	}

	public void resetAllRenderers() {
		throwInDraggingLineRenderer.SetVertexCount(0);
		renderersReset = true;
	}

	public void adjustStatsForAIPlayer(int humanPlayerPP, bool isAI) {
		// For a non-AI keeper the stats are left unchanged. For an AI keeper, each later threshold
		// overwrites the earlier ones. For example, 300 points passes 2, 40, 100 and 250, which
		// gives a throw distance of 100 and skills of 80. Points of 2 or less leave every stat at
		// 0.
		if (isAI == true) {
			statPointsThrowDistance = 0;
			savingSkill = 0;
			throwingSkill = 0;


			if (humanPlayerPP > 2) {
				statPointsThrowDistance = 0;
				savingSkill = 20;
				throwingSkill = 20;
			}
			if (humanPlayerPP > 40) {
				statPointsThrowDistance = 50;
				savingSkill = 40;
				throwingSkill = 40;
			}
			if (humanPlayerPP > 100) {
				statPointsThrowDistance = 50;
				savingSkill = 60;
				throwingSkill = 60;
			}
			if (humanPlayerPP > 250) {
				statPointsThrowDistance = 100;
				savingSkill = 80;
				throwingSkill = 80;
			}
			if (humanPlayerPP > 625) {
				statPointsThrowDistance = 100;
				savingSkill = 100;
				throwingSkill = 100;
			}
		}
	}
}
