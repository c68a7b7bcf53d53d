/*
 * Moves the match camera between preset views and steers it each frame. Callers request a view by
 * setting v2ModeKey. Update sees that the key differs from the active preset, snaps activeCam to
 * that preset's position, rotation and field of view, and hides or shows players, ball, names and
 * panels on entering or leaving a shoot view. The active view then drives the camera each frame.
 * The lobby view follows a moving team member, and the turn views take keyboard, mouse and touch
 * zoom, with the main turn view also panning. The ball view chases the ball until a save is
 * handled, then hands control back to the turn view.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MasterCameraControl : MonoBehaviour {
	public Camera topDownCam;
	public BallControl ballControl;
	public ClientGameProcessor processor;

	//start as default
	private	float zoomSpeed = 2f;
	/// <summary>
	/// Field of view limits in degrees; each zoom step of 2 is clamped into 40 to 70.
	/// </summary>
	private float zoomMax = 70f;
	private float zoomMin = 40f;
    private bool ballCamFacingHomeGoal;

    private float DEFAULT_ZOOM_PC = 55f;

	//touch stuff
	private float touchPanMoveMinThreshold = 1f;
	public float menuCamMovementStartSpeed = 75;
	public float menuCamMovementCurrentSpeed = 75;
	private float minPinchSpeed = 0.5f;
	/// <summary>
	/// Pinch slack: the spacing change must exceed 0.9 pixels to count as spreading.
	/// </summary>
	private float varianceInDistances = 0.1f;

    public Transform markerForMenuCamStartPoint;
    public Transform markerForMenuCamEndPointHome;
    public Transform markerForMenuCamEndPointAway;
    public bool movingMenuCam;

    public bool draggingPlayer;
    /// <summary>
    /// Touch pans are divided by this while a player is dragged, so a 30-pixel swipe pans like a
    /// 10-pixel one.
    /// </summary>
    public float dragginPlayerCamDivider = 3;

    public int actionCamStyle = -1;
    /// <summary>
    /// Lerp factors for the ball view, multiplied each frame by EvvarexClient.DELTA_CONSTANT.
    /// </summary>
    public float heightDamping = 2f;
    public float rotationDamping = 0.6f;

    public float perspectiveZoomSpeed = 0.5f;    // The rate of change of the field of view in perspective mode.
    public float orthoZoomSpeed = 0.5f;        // The rate of change of the orthographic size in orthographic mode.

    public Camera activeCam;

    private Vector3 menuCamDestPos;
    private Quaternion menuCamDestRot;
    public bool menuCamMode = true;

    private void Awake() {
        topDownCam.enabled = true;
        activeCam = topDownCam;
        menuCamMode = true;
        // v2CamPositions must have at least one entry; element 0 is the starting view.
        v2ModeActiveCam = v2CamPositions[0];
    }

    public bool penaltyShootoutInProgress;
    private int v2ModeKey;
    private V2CameraPosition v2ModeActiveCam;
    public List<V2CameraPosition> v2CamPositions;

    private void Update() {
        // A one-shot request, turned into the flag that recentres the turn view on the ball once.
        if(forceCamToCenterBallPos) {
            this.justSwitchedCamToInGameTurnCam = true;
            forceCamToCenterBallPos = false;
        }

        // A switch happens when the requested key differs from the active preset's key. Leaving a
        // shoot view first brings back what was hidden on entry.
        if(v2ModeActiveCam.key != v2ModeKey) {
            if(v2ModeActiveCam.key == (int)Constants.CAMERA_POSITIONS_ID.shootCam || v2ModeActiveCam.key == (int)Constants.CAMERA_POSITIONS_ID.tttShootCam) {
                handleSwitchingForShootCam(true);
            }

            // Presets are looked up by index. The entry at index v2ModeKey must carry that same
            // key, otherwise this comparison fires again every frame.
            V2CameraPosition newPos = v2CamPositions[v2ModeKey];
            v2ModeActiveCam = newPos;
            activeCam.transform.rotation = newPos.transform.rotation;
            activeCam.transform.position = newPos.transform.position;
            activeCam.fieldOfView = newPos.targetFieldOfView;
            if(v2ModeKey == (int)Constants.CAMERA_POSITIONS_ID.inGameTurn) {
                justSwitchedCamToInGameTurnCam = true;
                // Each switch to the turn view resets its stored zoom to 55, which the zoom
                // handling below applies this frame, so every turn opens at the default zoom.
                v2ModeActiveCam.targetFieldOfView = DEFAULT_ZOOM_PC;
            }

            // Objects are hidden for a shoot view only after the camera has been placed there.
            if(v2ModeKey == (int)Constants.CAMERA_POSITIONS_ID.shootCam || v2ModeKey == (int)Constants.CAMERA_POSITIONS_ID.tttShootCam) {
                handleSwitchingForShootCam(false);
            }
        }

        switch (v2ModeActiveCam.key) {
            case (int)Constants.CAMERA_POSITIONS_ID.lobby:
                if(processor.preGameMenu.menuTeamMoving) {
                    float newCamPosition = this.activeCam.transform.position.x;
                    // The camera x only ever decreases, so it stays at least 15 units behind the
                    // tracked player. For example, a player at x 40 pulls a camera at 30 to 25,
                    // while a player at 50 leaves it at 30.
                    if((processor.preGameMenu.menuTeamMovingTrackPlayer.transform.position.x - 15) < newCamPosition) {
                        newCamPosition = processor.preGameMenu.menuTeamMovingTrackPlayer.transform.position.x - 15;
                    }
                    activeCam.transform.position = new Vector3(
                        newCamPosition,
                        activeCam.transform.position.y,
                        processor.preGameMenu.menuTeamMovingTrackPlayer.transform.position.z - 10
                    );
                }
                break;
            case (int)Constants.CAMERA_POSITIONS_ID.inGameTurn:
                // Right after a switch, the camera moves over the ball in x and z, keeps its
                // height, and is clamped to the field range once.
                if(justSwitchedCamToInGameTurnCam && processor.soccerBall != null) {
                    activeCam.transform.position = new Vector3(
                        processor.soccerBall.transform.position.x,
                        activeCam.transform.position.y,
                        processor.soccerBall.transform.position.z
                        );
                    checkForValidRangeOfInGameCam();
                    justSwitchedCamToInGameTurnCam = false;
                }

                checkForUserZooming();
                checkForUserPanning();
                break;
            // This turn view zooms but does not pan; it follows only the ball's z, keeping its own
            // x and height.
            case (int)Constants.CAMERA_POSITIONS_ID.tttInGameTurn:
                checkForUserZooming();
                activeCam.transform.position = new Vector3(
                    this.activeCam.transform.position.x,
                    activeCam.transform.position.y,
                    processor.soccerBall.transform.position.z
                );
                break;
            case (int)Constants.CAMERA_POSITIONS_ID.ballCam:
                // Slow motion is turned off only when there is no penalty shootout, no combo shot
                // pending, and neither keeper is saving or about to save.
                if (!penaltyShootoutInProgress) {
                    if (processor.soccerBallControl.playerWaitingForComboShot == null){
                        if (!processor.homeGoalKeeper().performingSave && !processor.awayGoalKeeper().performingSave) {
                            if (!processor.homeGoalKeeper().waitingToStartSave && !processor.awayGoalKeeper().waitingToStartSave) {
                                processor.setSlowMotion(false);
                            }
                        }
                    }
                }
               
                // Once the save is handled, the camera jumps to the goal and asks for the turn
                // view, which the next Update switches to.
                if (processor.ballProcessor.saveEventHandeled && !penaltyShootoutInProgress) {
                    focusCamsOnGoal(this.ballCamFacingHomeGoal);
                    reenableActionCams();
                }
                else{
                    float wantedRotationAngle = ballControl.transform.eulerAngles.y;
                    float wantedHeight = ballControl.transform.position.y + 2;

                    //Damp angle
                    float currentRotationAngle = activeCam.transform.eulerAngles.y;
                    float currentHeight = activeCam.transform.position.y;
                    // LerpAngle takes the shorter way round, so a heading change from 350 to 10
                    // degrees passes through 0.
                    currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * EvvarexClient.DELTA_CONSTANT);
                    currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * EvvarexClient.DELTA_CONSTANT);
                    //Convert to quaternion
                    Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

                    //Position at camPosition
                    activeCam.transform.position = ballControl.transform.position;
                    //Move back towards ball
                    activeCam.transform.position -= currentRotation * Vector3.forward * 9.0f;

                    //Raise cam
                    float height = activeCam.transform.position.y + 4;

                    //Clamp the height if too low
                    if(height < 6.5) {
                        height = 6.5f;
                    }
                    activeCam.transform.position = new Vector3(
                        activeCam.transform.position.x,
                        height,
                        activeCam.transform.position.z
                    );

                    // Aims at the middle save target of the goal chosen by
                    // enableBallCamTowardsSide.
                    if(ballCamFacingHomeGoal) {
                        activeCam.transform.LookAt(processor.homeShootSelectorControl.middleSideTargetForSave.transform.position);
                    }
                    else {
                        activeCam.transform.LookAt(processor.awayShootSelectorControl.middleSideTargetForSave.transform.position);
                    }
                }
                break;
            default:
                //shouldn't hit
                break;
        }
    }

    /// <summary>
    /// Hides (false) or shows (true) the boosts panel, the names toggle, every player piece, the
    /// ball and the name labels around shoot views. During a penalty shootout, showing brings back
    /// only the ball and leaves the rest hidden. Exceptions are logged with their stack trace and
    /// swallowed, so a missing reference stops the remaining toggles without breaking the frame.
    /// </summary>
    public void handleSwitchingForShootCam(bool enableStuff) {
        try {
            if (!penaltyShootoutInProgress) {
                processor.inGameMenu.boostsPanel.SetActive(enableStuff);
            }
            else {
                processor.inGameMenu.boostsPanel.SetActive(false);
            }

            if (!penaltyShootoutInProgress) {
                processor.inGameMenu.namesToggleButton.gameObject.SetActive(enableStuff);
            }
            else {
                processor.inGameMenu.namesToggleButton.gameObject.SetActive(false);
            }

            foreach(GameObject pieceObject in processor.allPlayersMap.Values) {
                // This works out to: always hide, and show only when no shootout is running.
                if((!enableStuff) || (enableStuff && !penaltyShootoutInProgress)) {
                    pieceObject.SetActive(enableStuff);
                }
            }

            processor.soccerBall.SetActive(enableStuff);

            foreach(PlayerNameHolder playerNameHolder in processor.allNameHolders) {
                if(!enableStuff) {
                    playerNameHolder.nameHolderText.gameObject.SetActive(false);
                }
                else if(processor.playerNamesShown && !penaltyShootoutInProgress) {
                    playerNameHolder.nameHolderText.gameObject.SetActive(true);
                }
            }
        }
        catch(Exception e) {
            processor.networkManager.evvarexClient.ttsLog(e.StackTrace, false);
        }
    }

	/// <summary>
	/// Z and scroll down widen the view by 2 degrees, and X and scroll up narrow it. Two moving
	/// touches zoom by how their spacing changes. The result is clamped to 40 to 70 and written
	/// straight to activeCam, and it is kept in the preset for later frames.
	/// </summary>
	public void checkForUserZooming() {
		if(Input.GetKey(KeyCode.Z)) {
			v2ModeActiveCam.targetFieldOfView = v2ModeActiveCam.targetFieldOfView + zoomSpeed;
		}
		if(Input.GetKey(KeyCode.X)) {
			v2ModeActiveCam.targetFieldOfView = v2ModeActiveCam.targetFieldOfView - zoomSpeed;
		}

		//mouseweel up
		float scroll = Input.GetAxis("Mouse ScrollWheel"); 
		if(scroll > 0) {
			v2ModeActiveCam.targetFieldOfView = v2ModeActiveCam.targetFieldOfView - zoomSpeed;
		}
		//mousewheel down
		else if (scroll < 0) {
			v2ModeActiveCam.targetFieldOfView = v2ModeActiveCam.targetFieldOfView + zoomSpeed;
		}

		if(Input.touchCount == 2) {
			// Store both touches.
			Touch touchZero = Input.GetTouch(0);
			Touch touchOne = Input.GetTouch(1);

			// The first vector is the current gap between the fingers and the second is last
			// frame's gap, so prevTouchDeltaMag is the growth in finger spacing.
			Vector3 touchZeroPrevPos = touchZero.position - touchOne.position;
			Vector3 touchOnePrevPos = (touchZero.position - touchZero.deltaPosition) - (touchOne.position - touchOne.deltaPosition);

			float prevTouchDeltaMag = touchZeroPrevPos.magnitude - touchOnePrevPos.magnitude;

            // Speeds are in pixels per second, and both fingers must move faster than 0.5 to
            // count.
            float touchZeroSpeed = touchZero.deltaPosition.magnitude / touchZero.deltaTime;
            float touchOneSpeed = touchOne.deltaPosition.magnitude / touchOne.deltaTime;

            if ((touchZero.phase == TouchPhase.Moved) && (touchOne.phase == TouchPhase.Moved)) {

                // For example, spacing growing from 200 to 205 pixels gives 5.1, above 1, so the
                // view narrows by 2. Fingers closing give 1 or less, so it widens.
                if ((prevTouchDeltaMag + varianceInDistances) <= 1 && (touchZeroSpeed > minPinchSpeed) && (touchOneSpeed > minPinchSpeed)) {
				    v2ModeActiveCam.targetFieldOfView = v2ModeActiveCam.targetFieldOfView + zoomSpeed;
			    }
			    if((prevTouchDeltaMag + varianceInDistances) > 1 && (touchZeroSpeed > minPinchSpeed) && (touchOneSpeed > minPinchSpeed)) {
				    v2ModeActiveCam.targetFieldOfView = v2ModeActiveCam.targetFieldOfView - zoomSpeed;
			    }
		    }
		}

		// For example, 69 plus 2 gives 71, which is clamped to 70.
		if(v2ModeActiveCam.targetFieldOfView >= zoomMax) {
			v2ModeActiveCam.targetFieldOfView = zoomMax;
		}
		if(v2ModeActiveCam.targetFieldOfView <= zoomMin) {
			v2ModeActiveCam.targetFieldOfView = zoomMin;
		}

        // The zoom tutorial step moves on once the view is narrower than 45 degrees.
        if (processor.tutorialMode && processor.tutorialGuide.getCurrentStep() == TutorialGuide.STEP_002_CAMERA_ZOOM) {
            if (v2ModeActiveCam.targetFieldOfView < 45) {
                processor.tutorialGuide.stepForward();
            }
        }

        activeCam.fieldOfView = v2ModeActiveCam.targetFieldOfView;
	}

	/// <summary>
	/// Keyboard axes pan at half speed, and holding the right mouse button replaces them with mouse
	/// movement. A single touch replaces both with its frame delta divided by 1.5 and scaled by
	/// Time.deltaTime. For example, a 30-pixel swipe at 60 fps moves about 0.33 units.
	/// </summary>
	public void checkForUserPanning() {
		float xMove = Input.GetAxis("Horizontal") / 2;
		float yMove = Input.GetAxis("Vertical") / 2;

		if(Input.GetMouseButton(1)) {
			xMove = Input.GetAxis("Mouse X");
			yMove = Input.GetAxis("Mouse Y");
		}
		if(Input.touchCount == 1) {
			Touch touch = Input.GetTouch(0);
			float xPosition = touch.deltaPosition.x;
			float yPosition = touch.deltaPosition.y;

            if (draggingPlayer) {
                xPosition /= dragginPlayerCamDivider;
                yPosition /= dragginPlayerCamDivider;
            }

			bool xNegative = false;
			bool yNegative = false;

			float threshold = 0;

			if(Mathf.Abs(xPosition) >= threshold) {
				if(xPosition < 0) {
					xMove = -(Mathf.Abs(xPosition) / 1.5f * Time.deltaTime);
					xNegative = true;
				}
				// Leftward touch moves always count, while rightward ones must go beyond 1 pixel.
				if(!xNegative && Mathf.Abs(xPosition) > touchPanMoveMinThreshold) {
					xMove = Mathf.Abs(xPosition) / 1.5f * Time.deltaTime;
				}

			}
			if(Mathf.Abs(yPosition) >= threshold) {
				if(yPosition < 0) {
					yMove = -(Mathf.Abs(yPosition) / 1.5f * Time.deltaTime);
					yNegative = true;
				}
				if(!yNegative && yPosition > touchPanMoveMinThreshold) {
					yMove = Mathf.Abs(yPosition) / 1.5f * Time.deltaTime;
				}
			}

		}

        // The pan tutorial step moves on once the camera z reaches 3.
        if(processor.tutorialMode && processor.tutorialGuide.getCurrentStep() == TutorialGuide.STEP_001_CAMERA_PAN) {
            if(activeCam.transform.position.z >= 3) {
                processor.tutorialGuide.stepForward();
            }
        }

		if(xMove != 0 || yMove != 0) {
			// The inverted scroll setting flips only horizontal panning.
			if(!processor.networkManager.evvarexClient.scrollDirectionNormal) {
				xMove = -xMove;
			}
			// Translate works in the camera's own axes, so the result is clamped back onto the
			// field afterwards.
			activeCam.transform.Translate(new Vector3(xMove, yMove, 0));
			checkForValidRangeOfInGameCam();
		}
	}

    /// <summary>
    /// Clamps camera x to between -10.5 and 10.5 and z to between -12 and 12, keeping the height.
    /// For example, z 15 becomes 12. The position is written back only if a bound was hit.
    /// </summary>
    public void checkForValidRangeOfInGameCam() {
        float xVal = this.activeCam.transform.position.x;
        float zVal = this.activeCam.transform.position.z;

        bool needToChange = false;

        if (zVal <= -12f) {
            zVal = -12f;
            needToChange = true;
        }
        if(zVal > 12.0f) {
            zVal = 12f;
            needToChange = true;
        }

        if (xVal <= -10.5f) {
            xVal = -10.5f;
            needToChange = true;
        }
        if(xVal > 10.5f) {
            xVal = 10.5f;
            needToChange = true;
        }

        if(needToChange) {
            activeCam.transform.position = new Vector3(
                xVal,
                activeCam.transform.position.y,
                zVal
            );
        }
    }

    /// <summary>
    /// Ends the ball view: restores full time scale, turns slow motion off, shows names if they are
    /// enabled, and asks Update to switch to the turn view.
    /// </summary>
    public void reenableActionCams() {
        Time.timeScale = EvvarexClient.TimeScaleFullSpeed;
        processor.setSlowMotion(false);
        if (processor.playerNamesShown) {
            foreach (PlayerNameHolder playerNameHolder in processor.allNameHolders) {
                playerNameHolder.nameHolderText.gameObject.SetActive(true);
            }
        }
        v2ModeKey = (int)Constants.CAMERA_POSITIONS_ID.inGameTurn;
    }

    public bool forceCamToCenterBallPos;
    private bool justSwitchedCamToInGameTurnCam;
    public void centerCamOnField() {
    }

    /// <summary>
    /// Takes effect on the next Update, which switches to the ball view aimed at the chosen goal.
    /// </summary>
    public void enableBallCamTowardsSide(bool faceHomeSideGoal) {
        v2ModeKey = (int)Constants.CAMERA_POSITIONS_ID.ballCam;
        ballCamFacingHomeGoal = faceHomeSideGoal;
    }

    /// <summary>
    /// Places the camera at x 0 and z -30 for the home goal, or z 30 otherwise, keeping its height
    /// and rotation. diffCalcY always works out to 0.
    /// </summary>
    public void focusCamsOnGoal(bool homeSideGoal) {
        if (homeSideGoal) {
            var desiredYPosForGoal = 40;
            var desiredXPosForGoal = -30;
            var diffCalcY = desiredYPosForGoal - 40;

            activeCam.transform.position = new Vector3(
                diffCalcY,
                activeCam.transform.position.y,
                desiredXPosForGoal
            );

        }
        else {
            var desiredYPosForGoal = 40;
            var desiredXPosForGoal = 30;
            var diffCalcY = desiredYPosForGoal - 40;

            activeCam.transform.position = new Vector3(
                diffCalcY,
                activeCam.transform.position.y,
                desiredXPosForGoal
            );
        }
    }

    /// <summary>
    /// The new key is applied on the next Update, and it must be a valid index into v2CamPositions.
    /// </summary>
    public void setCamMode(int newMode) {
        v2ModeKey = newMode;
    }

    public int getModeKey() {
        return v2ModeKey;
    }
}
