/*
 * Shows left, middle and right shot-direction controls, counts down a choice timer and passes the
 * chosen direction on. In normal play the choice goes to the move collector as an attacking shot
 * or combo shot, or to the processor as a defending direction. In shootout collection mode,
 * choices are stored until five exist and are then sent to the server in one message.
 * getBallShootDestForDirection turns a direction and an outcome into the world position the ball
 * heads for.
 */
using UnityEngine;

public class ShootSelectorControl : MonoBehaviour {
    public bool attackingChoice = true;
	public Camera shootCamera;
    public bool currentlyShowing = false;

    /// <summary>
    /// -1 means no countdown is running; otherwise it holds the realtime second at which the
    /// controls were shown.
    /// </summary>
    public float timePresented = -1;
    public float TIME_TO_CHOOSE_DEFAULT = 7;
    public float TIME_TO_CHOOSE = 7;

    public GameObject leftSideControl;
    public GameObject middleSideControl;
    public GameObject rightSideControl;

	public GameObject leftSideTargetForSave;
	public GameObject middleSideTargetForSave;
	public GameObject rightSideTargetForSave;
	
	public GameObject leftSideTargetForGoal;
	public GameObject middleSideTargetForGoal;
	public GameObject rightSideTargetForGoal;

	public GameObject leftSideTargetForMiss;
	public GameObject middleSideTargetForMiss;
	public GameObject rightSideTargetForMiss;

	public ClientMoveCollector clientMoveCollector;

    public bool comboMove = false;
    public ClientGameProcessor processor;
    public bool directionSelected = false;

    public int v2CamModeKey = -1;

    void Awake() {
        shootCamera.enabled = false;
	}

    public void ShowControls(bool forComboShot) {
        // In replay mode or while rewatching a turn nothing is shown and the timer is not started.
        if (!processor.replayMode && processor.rewatchingToTurn == null) {
            processor.inGameMenu.comboBoostBtn.button.interactable = false;
            processor.inGameMenu.menuButtonActualButton.interactable = false;
            
            processor.homeGoalKeeper().setKeeperTransparent(true);
            processor.awayGoalKeeper().setKeeperTransparent(true);
            
            processor.inGameMenu.disableComboButton();
            
            leftSideControl.SetActive(true);
            middleSideControl.SetActive(true);
            rightSideControl.SetActive(true);
            
            currentlyShowing = true;
            directionSelected = false;
            // Realtime is used, so the countdown is not affected by Time.timeScale.
            timePresented = Time.realtimeSinceStartup;
        }
    }

    void Update() {
        if(timePresented > -1 && !directionSelected) {
            if(processor.turnTimerControl.paused) {
                // While the turn timer is paused the start keeps moving to now, so the full
                // TIME_TO_CHOOSE is available again after unpausing.
                timePresented = Time.realtimeSinceStartup;
            } else if(timePresented + TIME_TO_CHOOSE < Time.realtimeSinceStartup) {
                // Cleared before choosing so the timeout fires once; a ShowControls call triggered
                // by the choice can start it again.
                timePresented = -1;
                if(!directionSelected) {
                    // No choice within the time picks the middle.
                    userSelectedDirection (ShootSelectorChoiceButton.DIRECTION_MIDDLE);
                }
            } else {
                // Truncated, not rounded: with 7 seconds allowed and 3.4 elapsed, 3.6 shows as 3.
                int timeLeft = (int)(TIME_TO_CHOOSE - (Time.realtimeSinceStartup - timePresented));
                if(processor.collectingShootoutData) {
					processor.inGameMenu.penaltyTextMain.gameObject.SetActive(true);
                    // Numbers the attempt from 1 using how many shootout choices are already
                    // stored.
                    processor.inGameMenu.penaltyTextMain.text = processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_GOAL_ATTEMPT", false) + " #" +(processor.collectedPenaltyShootoutData.Count+1);
                }
                
                string title = processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_PICK_SHOOT_DIR", false) + " "+timeLeft;
                processor.inGameMenu.displayIcon(-1, title);
            }
        }
    }

    /// <summary>
    /// Only the three controls and the menu button are restored here; keeper transparency and the
    /// combo button are left as they are.
    /// </summary>
    public void HideControls() {
        leftSideControl.SetActive(false);
        middleSideControl.SetActive(false);
        rightSideControl.SetActive(false);
        
        processor.inGameMenu.menuButtonActualButton.interactable = true;
    }

    public void userSelectedDirection(int dir) {
        processor.networkManager.evvarexClient.musicManager.playBoostClickedFX(dir + 1);
        processor.inGameMenu.clearCurrentIcon();
        processor.inGameMenu.penaltyTextMain.gameObject.SetActive(false);
                
        directionSelected = true;
        if(!processor.collectingShootoutData) {
            if(attackingChoice) {        
                if(comboMove) {
                    clientMoveCollector.userSelectedComboShootDirection(dir);
                } else {
                    clientMoveCollector.userSelectedShootDirection(dir);
                }
            } else {
                processor.userSelectedShootDefendDirection(dir);
            }
            
            currentlyShowing = false;
            // The combo button becomes interactable again only when its stateActive is set.
            if(processor.inGameMenu.comboBoostBtn.stateActive) {
                processor.inGameMenu.comboBoostBtn.button.interactable = true;
            }
        } else {
            processor.collectedPenaltyShootoutData.Add(dir);
            
            // Each of the first four choices reopens the controls; the fifth sends all five.
            if(processor.collectedPenaltyShootoutData.Count < 5) {
                //allow for another choice
                processor.myTargetShootSelectorControl.ShowControls(false);
            } else {
                //we have all the data, send it to the server
                JSONObject jsonShootStart = new JSONObject();
                jsonShootStart.AddField("ty", "CPPSOD");
                jsonShootStart.AddField("gi", processor.gameId);
                jsonShootStart.AddField("aks", processor.homeGoalKeeper().savingSkill);
                jsonShootStart.AddField("hks", processor.awayGoalKeeper().savingSkill);
                int i = 1;
                // Fields g1 to g5 carry the directions in the order they were chosen.
                foreach(int dirs in processor.collectedPenaltyShootoutData) {
                    jsonShootStart.AddField("g"+i, dirs);
                    i ++;
                }
                
                processor.networkManager.SendMessageToServer(jsonShootStart);
                
                processor.myTargetShootSelectorControl.HideControls();
            }
        }
    }

	/// <summary>
	/// Directions 0 and 3 map to the left targets, 1 and 4 to the middle and 2 and 5 to the right;
	/// isGoal takes priority over isMiss, and any other direction gives the origin. For example,
	/// dir 4 with isGoal false and isMiss true returns middleSideTargetForMiss's position.
	/// </summary>
	public Vector3 getBallShootDestForDirection(int dir, bool isGoal, bool isMiss) {
		Vector3 ballDest = new Vector3 (0, 0, 0);
		if (dir == 0 || dir == 3) {
			if (isGoal) {
				ballDest = leftSideTargetForGoal.transform.position;
			} else if(!isMiss) {
				ballDest = leftSideTargetForSave.transform.position;
			} else {
				ballDest = leftSideTargetForMiss.transform.position;
			}
		}
		
		if (dir == 1 || dir == 4) {
			if (isGoal) {
				ballDest = middleSideTargetForGoal.transform.position;
			} else if(!isMiss) {
				ballDest = middleSideTargetForSave.transform.position;
			} else {
				ballDest = middleSideTargetForMiss.transform.position;
			}
		}
		
		if (dir == 2 || dir == 5) {
			if (isGoal) {
				ballDest = rightSideTargetForGoal.transform.position;
			} else if(!isMiss) {
				ballDest = rightSideTargetForSave.transform.position;
			} else {
				ballDest = rightSideTargetForMiss.transform.position;
			}
		}

		return ballDest;
	}
}
