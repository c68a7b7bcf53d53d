/*
 * Runs a scripted tutorial match driven by an integer step counter that callers move with
 * stepForward, stepBack or setCurrentStep. Each frame Update compares the counter with the step
 * last set up; on a change it clears the old hints and runs the new step's setup once. A step
 * locks or unlocks passing and which player is clickable, then shows a translated popup, a 3D
 * arrow with a text panel and a flashing target block, or flashes a boost or the end-turn timer. A
 * shown arrow bobs along its axis, and the last step notifies the server and leaves the game.
 */
using UnityEngine;
using UnityEngine.UI;

public class TutorialGuide : MonoBehaviour
{

	/// <summary>
	/// Step indices run consecutively from 0 to 34 and are matched by the switch in Update; a step
	/// value with no case shows nothing but is still recorded as shown.
	/// </summary>
	public const int STEP_001_CAMERA_PAN = 0;
	public const int STEP_002_CAMERA_ZOOM = 1;
	public const int STEP_003_FIRST_POPUP = 2;
	public const int STEP_1_PASS_BALL_DRAG = 3;
	public const int STEP_2_PASS_BALL_RELEASE = 4;
	public const int STEP_4_MOVE_PLAYER_TO_GET_BALL	 = 5;
	public const int STEP_5_MOVE_PLAYER_TO_GET_BALL	 = 6;
	public const int STEP_5DASH2_END_TURNPOPUP = 7;
	public const int STEP_6_END_TURN_1 = 8;
	public const int STEP_9_MOVE_PLAYER_FORWARD = 9;
	public const int STEP_10_RELEASE_PLAYER = 10;
	public const int STEP_11_PASS_BALL = 11;
	public const int STEP_12_RELEASE_BALL = 12;
	public const int STEP_13_END_TURN_2 = 13;
	public const int STEP_14_SLAP_SHOT = 14;
	public const int STEP_15_END_TURN_3 = 15;
	public const int STEP_16_NICE_GOAL = 16;
	public const int STEP_17_STEAL_MOVE_PLAYER_1 = 17;
	public const int STEP_18_STEAL_MOVE_PLAYER_2 = 18;
	public const int STEP_19_END_TURN = 19;
	public const int STEP_20_POPUP_PASS_BOOST = 20;
	public const int STEP_21_FLASH_POWER_BOOST = 21;
	public const int STEP_22_PASS_THE_BALL = 22;
	public const int STEP_23_POPUP_SPEED_BOOST = 23;
	public const int STEP_24_FLASH_SPEED_BOOST = 24;
	public const int STEP_25_MOVE_PLAYER = 25;
	public const int STEP_26_POPUP_COMBO_BOOST = 26;
	public const int STEP_27_FLASH_COMBO_BOOST = 27;
	public const int STEP_28_END_TURN = 28;
	public const int STEP_29_FINAL_POPUP = 29;
	public const int STEP_30_FINAL_POPUP2 = 30;
	public const int STEP_31_FINAL_POPUP3 = 31;
	public const int STEP_32_FINAL_POPUP4 = 32;
	public const int STEP_33_FINAL_POPUP5 = 33;
	public const int STEP_34_ITS_OVER = 34;

	public Vector3 timerArrowDest;
	public ClientGameProcessor processor;
	public Canvas textPanel;
	public Text text; //The text block that displays with the arrow
	public GameObject cylinderLine;
	public GameObject cylinderPoint;
	public GameObject cylinderLine2; //The second arrow for when you are moving forward or back
	public GameObject cylinderPoint2;
	/// <summary>
	/// Set true by the popup steps and reset to false whenever a new step is set up, so it is true
	/// only while a popup step is current.
	/// </summary>
	public bool waitingForPopupDismiss = false;

	/// <summary>
	/// Turned on by displayFor and off by hideStuff; while true, Update bobs the main arrow, plus
	/// the second arrow if that is shown.
	/// </summary>
	private bool showingArrow = false;
	/// <summary>
	/// Bob length per leg: at 2 units per second the arrow reverses after 1.5 units, about 0.75
	/// seconds per leg.
	/// </summary>
	private float animDistToTravel = 1.5f;
	/// <summary>
	/// Distance covered in the current bob leg, reset to 0 on each reversal.
	/// </summary>
	private float animDistTravelled;
	/// <summary>
	/// Bob direction, toggled at the end of each leg; neither it nor animDistTravelled is reset by
	/// hideStuff or displayFor, so a new arrow continues the previous arrow's bob phase.
	/// </summary>
	private bool animMoveDown;
	private bool showingSecondArrow = false;
	/// <summary>
	/// The shoot button alternates between this color and white while flashing.
	/// </summary>
	public Color flashColor;
	/// <summary>
	/// While true, Update toggles the away shoot button's color; set by the slap-shot step and
	/// cleared by hideStuff.
	/// </summary>
	public bool flashAwayShootBtn = false;
	/// <summary>
	/// Set through disablePassing and enablePassing; this class itself never reads it.
	/// </summary>
	public bool passingBlocked = false;
	/// <summary>
	/// Time of the last color toggle, compared with Time.fixedTime in Update.
	/// </summary>
	public float flashStarted;
	/// <summary>
	/// Each color holds for 0.33 s, so a full white, flash, white cycle takes about 0.66 s.
	/// </summary>
	private float secondsPerFlash = 0.33f;
	/// <summary>
	/// Starts at -1, which matches no case, so nothing is set up until the step is moved to 0 or
	/// set.
	/// </summary>
	private int step = -1;
	/// <summary>
	/// Step whose setup has already run; because it is public, writing any value other than step
	/// makes Update run the current step's setup again.
	/// </summary>
	public int showingStep = -1;

	// Update is called once per frame
	void Update ()
	{
		// Setup runs once per step change and only in tutorial mode; clearing the previous hints
		// first means each case starts from a blank display and turns on only what it needs.
		if(processor.tutorialMode && showingStep != step)
		{
			hideStuff ();
			// Cleared here so only the popup cases below turn it back on.
			waitingForPopupDismiss = false;
			switch(step)
			{
			case STEP_001_CAMERA_PAN:
				//Arrow to pan the camera
				disableMoving();
				disablePassing();
				// Arrow and text positions are grid cells.
				displayFor(
					processor.gridManager.getPositionVectorForGrid(5, 10),
					processor.gridManager.getPositionVectorForGrid(8, 10),
					null,
					processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_TUTORIAL_TEXT_TURN_6", false),
					processor.gridManager.getPositionVectorForGrid(5, 8),
					false
					);
				break;
			case STEP_002_CAMERA_ZOOM:
				//Arrow to zoom in
				disableMoving();
				disablePassing();
				// Arrow from cell (10,8) to (13,8) with text near (13,6); toBlock is null, so no
				// grid block flashes.
				displayFor(
					processor.gridManager.getPositionVectorForGrid(10, 8),
					processor.gridManager.getPositionVectorForGrid(13, 8),
					null,
					processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_TUTORIAL_TEXT_TURN_7", false),
					processor.gridManager.getPositionVectorForGrid(13, 6),
					false
					);
				// The second arrow comes from (16,8) toward the same cell (13,8), so two arrows
				// meet there from opposite sides.
				displaySecondLine(
					processor.gridManager.getPositionVectorForGrid(16, 8),
					processor.gridManager.getPositionVectorForGrid(13, 8)
					);
				break;
			case STEP_003_FIRST_POPUP:
				disablePassing();
				disableMoving();
				waitingForPopupDismiss = true;
				processor.preGameMenu.popupManager.showGeneralTextPopup(processor.networkManager.evvarexClient.textTranslator.getTextForKey("TUTORIAL_TEXT_1", false));
				break;
			case STEP_1_PASS_BALL_DRAG:
				//Arrow to drag the ball indicating you need to select the highlighted player to make a pass
				enablePassing();
				disableMoving();
				// The flashed block gridArray[7][5] is the same cell as the arrow's end, so the
				// tip and the flashing block coincide.
				displayFor(
					processor.gridManager.getPositionVectorForGrid(7, 8),
					processor.gridManager.getPositionVectorForGrid(7, 5),
					processor.gridManager.gridArray[7][5].GetComponentInChildren<GridBlock>(),
					processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_TUTORIAL_TEXT_TURN_1", false),
					processor.gridManager.getPositionVectorForGrid(7, 3),
					false
					);
				break;
			case STEP_2_PASS_BALL_RELEASE:
				//Arrow to release the ball indicating the player's blocked from further movement.
				enablePassing();
				disableMoving();
				displayFor(
					processor.gridManager.getPositionVectorForGrid(5, 7),
					processor.gridManager.getPositionVectorForGrid(8, 7),
					processor.gridManager.gridArray[8][7].GetComponentInChildren<GridBlock>(),
					processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_TUTORIAL_TEXT_TURN_2", false),
					processor.gridManager.getPositionVectorForGrid(4, 8),
					false
					);
				break;
			// enableMovingFor does not disable other players, so this step relies on the previous
			// step having called disableMoving; only the player at column 6, row 6 becomes
			// clickable.
			case STEP_4_MOVE_PLAYER_TO_GET_BALL:
				//Arrow to indicate you need to select the fast forward player nearest the ball
				enableMovingFor(6, 6);
				disablePassing();
				displayFor(
					processor.gridManager.getPositionVectorForGrid(3, 6),
					processor.gridManager.getPositionVectorForGrid(6, 6),
					processor.gridManager.gridArray[6][6].GetComponentInChildren<GridBlock>(),
					processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_TUTORIAL_TEXT_TURN_4", false),
					processor.gridManager.getPositionVectorForGrid(6, 4),
					false
					);
				break;
			// Moving is not changed here, so the player enabled in the previous step stays
			// clickable to finish its move.
			case STEP_5_MOVE_PLAYER_TO_GET_BALL:
				//Arrow to indicate that the you need to click on the end grid BLOCK to complete the fast forward
				disablePassing();
				displayFor(
					processor.gridManager.getPositionVectorForGrid(5, 7),
					processor.gridManager.getPositionVectorForGrid(8, 7),
					processor.gridManager.gridArray[8][7].GetComponentInChildren<GridBlock>(),
					processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_TUTORIAL_TEXT_TURN_5", false),
					processor.gridManager.getPositionVectorForGrid(4, 8),
					false
					);
				break;
			case STEP_5DASH2_END_TURNPOPUP:
				// Popup that tells user they are done with moves and its time to end the turn
				disableMoving();
				disablePassing();
				waitingForPopupDismiss = true;
				processor.preGameMenu.popupManager.showGeneralTextPopup(processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_TUTORIAL_TEXT_END_FIRST_TURN", false));
				break;
			// No arrow here: the step only flashes the speed-up timer, with all players and
			// passing locked.
			case STEP_6_END_TURN_1:
				//Wait until they press the end turn timer (done in gameProcessor showGrid())
				disableMoving();
				disablePassing();
				processor.inGameMenu.startFlashSpeedUpTimer();
				break;




			case STEP_9_MOVE_PLAYER_FORWARD:
				//Arrow to indicate you need to move the second player forward
				disablePassing();
				// Players locked by the end-turn step stay locked; only the one at (10,6) is
				// re-enabled.
				enableMovingFor(10, 6);
				displayFor(
					processor.gridManager.getPositionVectorForGrid(7, 6),
					processor.gridManager.getPositionVectorForGrid(10, 6),
					processor.gridManager.gridArray[10][6].GetComponentInChildren<GridBlock>(),
					processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_TUTORIAL_TEXT_TURN_8", false),
					processor.gridManager.getPositionVectorForGrid(9, 4),
					false
					);
				break;
			// Moving is left as the previous step set it, so the selected player can still be
			// released at (14,6); the arrow starts at column 17 and points back toward column 14.
			case STEP_10_RELEASE_PLAYER:
				//Arrow to indicate you need release this player,
				disablePassing();
				displayFor(
					processor.gridManager.getPositionVectorForGrid(17, 6),
					processor.gridManager.getPositionVectorForGrid(14, 6),
					processor.gridManager.gridArray[14][6].GetComponentInChildren<GridBlock>(),
					processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_TUTORIAL_TEXT_TURN_9", false),
					processor.gridManager.getPositionVectorForGrid(13, 4),
					false
					);
				break;
			case STEP_11_PASS_BALL:
				//Arrow to indicate you need to pass the ball
				disableMoving();
				enablePassing();
				displayFor(
					processor.gridManager.getPositionVectorForGrid(11, 8),
					processor.gridManager.getPositionVectorForGrid(14, 8),
					processor.gridManager.gridArray[14][8].GetComponentInChildren<GridBlock>(),
					processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_TUTORIAL_TEXT_TURN_10", false),
					processor.gridManager.getPositionVectorForGrid(14, 6),
					false
					);
				break;
			case STEP_12_RELEASE_BALL:
				//Arrow to indicate you need to release the ball here
				disableMoving();
				// Passing stays enabled from the previous step because this case does not call
				// disablePassing.
				displayFor(
					processor.gridManager.getPositionVectorForGrid(11, 6),
					processor.gridManager.getPositionVectorForGrid(14, 6),
					processor.gridManager.gridArray[14][6].GetComponentInChildren<GridBlock>(),
					processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_TUTORIAL_TEXT_TURN_11", false),
					processor.gridManager.getPositionVectorForGrid(14, 4),
					false
					);
				break;
			case STEP_13_END_TURN_2:
				//Wait until they press the end turn timer (done in gameProcessor showGrid())
				disablePassing();
				disableMoving();
				processor.inGameMenu.startFlashSpeedUpTimer();
				break;
			case STEP_14_SLAP_SHOT:
				//Arrow to indicate you need to slap shot the ball 
				disablePassing();
				disableMoving();
				// The tip is the away shoot button's world position rather than a grid cell, and
				// pullBackFurther stops it 3 units short instead of 2.
				displayFor(
					processor.gridManager.getPositionVectorForGrid(17, 7),
					processor.goalZone.awayShootButton.transform.position,
					null,
					processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_TUTORIAL_TEXT_TURN_12", false),
					processor.gridManager.getPositionVectorForGrid(18, 5),
					true
					);
				flashStarted = Time.deltaTime;
				// Starts the shoot button flashing; Update toggles its color every
				// secondsPerFlash.
				flashAwayShootBtn = true;
				break;
			// hideStuff, called at the start of setup, has already stopped the shoot button flash
			// and reset its color to white.
			case STEP_15_END_TURN_3:
				disablePassing();
				disableMoving();
				processor.inGameMenu.startFlashSpeedUpTimer();
				break;
			case STEP_16_NICE_GOAL:
				disablePassing();
				disableMoving();
				waitingForPopupDismiss = true;
				processor.preGameMenu.popupManager.showGeneralTextPopup(processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_TUTORIAL_TEXT_TURN_13", false));
				break;
			case STEP_17_STEAL_MOVE_PLAYER_1:
				//Arrow to move the player forward to steal the ball
				enableMovingFor(8, 3);
				disablePassing();
				displayFor(
					processor.gridManager.getPositionVectorForGrid(8, 3),
					processor.gridManager.getPositionVectorForGrid(12, 3),
					processor.gridManager.gridArray[12][3].GetComponentInChildren<GridBlock>(),
					processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_TUTORIAL_TEXT_TURN_14", false),
					processor.gridManager.getPositionVectorForGrid(10, 1),
					false
					);
				break;
			case STEP_18_STEAL_MOVE_PLAYER_2:
				//Arrow to move the next player forward
				disableMoving();
				enableMovingFor(8, 10);
				disablePassing();
				displayFor(
					processor.gridManager.getPositionVectorForGrid(8, 10),
					processor.gridManager.getPositionVectorForGrid(12, 10),
					processor.gridManager.gridArray[12][10].GetComponentInChildren<GridBlock>(),
					processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_TUTORIAL_TEXT_TURN_15", false),
					processor.gridManager.getPositionVectorForGrid(10, 8),
					false
					);
				break;
			case STEP_19_END_TURN:
				//Wait until they press the end turn timer (done in gameProcessor showGrid())
				disableMoving();
				disablePassing();
				processor.inGameMenu.startFlashSpeedUpTimer();
				break;
			case STEP_20_POPUP_PASS_BOOST:
				//Popup telling them they get the pass the ball boost
				disableMoving();
				disablePassing();
				waitingForPopupDismiss = true;
				processor.preGameMenu.popupManager.showGeneralTextPopup(processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_TUTORIAL_TEXT_TURN_16", false));
				break;
			case STEP_21_FLASH_POWER_BOOST:
				//Pops open the boosts panel and flashes the accuracy boost
				disableMoving();
				disablePassing();
				// Opens the boosts panel, blocks all boosts, then enables and flashes only the
				// accuracy boost.
				processor.inGameMenu.boostsPanel.SetActive(true);
				processor.boostManager.blockAllBoosts();
				processor.boostManager.enableAndFlashBoost(EvvarexClient.BOOST_TYPE_ACCURACY);
				break;
			case STEP_22_PASS_THE_BALL:
				//Arrow to make a pass with the BOOST activated
				disableMoving();
				enablePassing();
				// Blocks all boosts again as this step starts, so no further boost is offered
				// while the pass is made.
				processor.boostManager.blockAllBoosts();
				displayFor(
					processor.gridManager.getPositionVectorForGrid(12, 8),
					processor.gridManager.getPositionVectorForGrid(15, 6),
					processor.gridManager.gridArray[15][6].GetComponentInChildren<GridBlock>(),
					processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_TUTORIAL_TEXT_TURN_17", false),
					processor.gridManager.getPositionVectorForGrid(17, 8),
					false
					);
				break;
			case STEP_23_POPUP_SPEED_BOOST:
				disableMoving();
				disablePassing();
				waitingForPopupDismiss = true;
				processor.preGameMenu.popupManager.showGeneralTextPopup(processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_TUTORIAL_TEXT_TURN_18", false));
				break;
			case STEP_24_FLASH_SPEED_BOOST:
				//Flashes the speed boost
				disableMoving();
				disablePassing();
				processor.boostManager.blockAllBoosts();
				processor.boostManager.enableAndFlashBoost(EvvarexClient.BOOST_TYPE_SPEED);
				break;
			// The previous step disabled all players, so only the one at column 12, row 3 becomes
			// clickable; its arrow ends at the same cell, (15,6), as the earlier pass.
			case STEP_25_MOVE_PLAYER:
				//Arrow to move with the BOOST activated
				enableMovingFor(12, 3);
				disablePassing();
				displayFor(
					processor.gridManager.getPositionVectorForGrid(12, 3),
					processor.gridManager.getPositionVectorForGrid(15, 6),
					processor.gridManager.gridArray[15][6].GetComponentInChildren<GridBlock>(),
					processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_TUTORIAL_TEXT_TURN_19", false),
					processor.gridManager.getPositionVectorForGrid(18, 7),
					false
					);
				break;
			case STEP_26_POPUP_COMBO_BOOST:
				disableMoving();
				disablePassing();
				waitingForPopupDismiss = true;
				processor.preGameMenu.popupManager.showGeneralTextPopup(processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_TUTORIAL_TEXT_TURN_20", false));
				break;
			case STEP_27_FLASH_COMBO_BOOST:
				//Flashes the combo boost
				disableMoving();
				disablePassing();
				processor.boostManager.blockAllBoosts();
				processor.boostManager.enableAndFlashBoost(EvvarexClient.BOOST_TYPE_COMBOSHOT);
				break;
			case STEP_28_END_TURN:
				//Waits until the player presses the end turn button
				disableMoving();
				disablePassing();
				processor.boostManager.blockAllBoosts();
				processor.inGameMenu.startFlashSpeedUpTimer();
				break;
			// Steps 29 to 33 each show one popup with moving and passing locked, differing only in
			// the text key.
			case STEP_29_FINAL_POPUP:
				disableMoving();
				disablePassing();
				waitingForPopupDismiss = true;
				processor.preGameMenu.popupManager.showGeneralTextPopup(processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_TUTORIAL_TEXT_TURN_21", false));
				break;
			case STEP_30_FINAL_POPUP2:
				disableMoving();
				disablePassing();
				waitingForPopupDismiss = true;
				processor.preGameMenu.popupManager.showGeneralTextPopup(processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_TUTORIAL_TEXT_TURN_22", false));
				break;
			case STEP_31_FINAL_POPUP3:
				disableMoving();
				disablePassing();
				waitingForPopupDismiss = true;
				processor.preGameMenu.popupManager.showGeneralTextPopup(processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_TUTORIAL_TEXT_TURN_23", false));
				break;
			case STEP_32_FINAL_POPUP4:
				disableMoving();
				disablePassing();
				waitingForPopupDismiss = true;
				processor.preGameMenu.popupManager.showGeneralTextPopup(processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_TUTORIAL_TEXT_TURN_24", false));
				break;
			case STEP_33_FINAL_POPUP5:
				disableMoving();
				disablePassing();
				waitingForPopupDismiss = true;
				processor.preGameMenu.popupManager.showGeneralTextPopup(processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_TUTORIAL_TEXT_TURN_25", false));
				break;
			case STEP_34_ITS_OVER:
				// showingStep is set after this returns, so quitTutorial runs only once for this
				// step.
				quitTutorial();
				break;




			}
			// Recorded even for steps with no case, such as -1 or 35, so a step is set up at most
			// once until it changes; Update never changes step itself, only stepForward, stepBack
			// and setCurrentStep do.
			showingStep = step;
		}

		// Both arrow pieces were rotated so their local up points toward the target, so
		// Translate(up) slides them toward it and Translate(down) pulls them back along the
		// arrow's own axis.
		if(showingArrow)
		{
			// At 60 frames per second this is about 0.033 units per frame, so a 1.5-unit leg takes
			// about 45 frames.
			float distToTravel = 2f * Time.deltaTime;
			animDistTravelled = animDistTravelled + distToTravel;
			if(animMoveDown)
			{
				cylinderLine.transform.Translate(Vector3.down * distToTravel);
				cylinderPoint.transform.Translate(Vector3.down * distToTravel);
				if(showingSecondArrow)
				{
					cylinderLine2.transform.Translate(Vector3.down * distToTravel);
					cylinderPoint2.transform.Translate(Vector3.down * distToTravel);
				}
			}
			else
			{
				cylinderLine.transform.Translate(Vector3.up * distToTravel);
				cylinderPoint.transform.Translate(Vector3.up * distToTravel);
				if(showingSecondArrow)
				{
					cylinderLine2.transform.Translate(Vector3.up * distToTravel);
					cylinderPoint2.transform.Translate(Vector3.up * distToTravel);
				}
			}
			// The last frame's overshoot is discarded on reset, so each leg is 1.5 units plus at
			// most one frame's step.
			if(animDistTravelled >= animDistToTravel)
			{
				animMoveDown = !animMoveDown;
				animDistTravelled = 0;
			}
		}

		// Toggles at most once per secondsPerFlash; a button at flashColor goes white and any
		// other color goes to flashColor, so any starting color enters the cycle on the first
		// toggle.
		if(flashAwayShootBtn && Time.fixedTime >= (flashStarted + secondsPerFlash))
		{
			flashStarted = Time.fixedTime;
			if(processor.goalZone.awayShootButton.GetComponent<Renderer>().material.color == flashColor)
			{
				processor.goalZone.awayShootButton.GetComponent<Renderer>().material.color = Color.white;
			}
			else
			{
				processor.goalZone.awayShootButton.GetComponent<Renderer>().material.color = flashColor;
			}
		}
	}

	/// <summary>
	/// Only changes the counter; the new step is set up on the next Update in tutorial mode.
	/// </summary>
	public void stepForward()
	{
		step ++;
	}

	/// <summary>
	/// Moving back makes step differ from showingStep, so the earlier step's setup runs again on
	/// the next Update.
	/// </summary>
	public void stepBack()
	{
		step --;
	}

	/// <summary>
	/// Clears every visual hint a step can leave: stops and whitens the shoot button, hides both
	/// arrows and the text panel, and clears grid flashes. Boosts, player clickability and
	/// passingBlocked are not touched and carry over unless the next step changes them.
	/// </summary>
	public void hideStuff()
	{
		flashAwayShootBtn = false;
		processor.goalZone.awayShootButton.GetComponent<Renderer>().material.color = Color.white;
		showingArrow = false;
		cylinderPoint.SetActive(false);
		cylinderLine.SetActive(false);
		showingSecondArrow = false;
		cylinderPoint2.SetActive(false);
		cylinderLine2.SetActive(false);
		textPanel.gameObject.SetActive(false);
		processor.gridManager.clearAllFlashesInGrid();
	}

	public int getCurrentStep()
	{
		return step;
	}

	/// <summary>
	/// Accepts any value; the matching case runs on the next Update, and a value with no case only
	/// clears the hints.
	/// </summary>
	public void setCurrentStep(int newStep)
	{
		step = newStep;
	}

	/// <summary>
	/// Places the main arrow: the shaft is scaled and turned to lie along from to to, the tip sits
	/// backupStep units short of to, and the text panel moves over textPos. Example: points 6 units
	/// apart give distBetween 3 and a shaft y scale of 3 - 2 = 1, with the tip 2 units short of to.
	/// </summary>
	private void displayFor(Vector3 from, Vector3 to, GridBlock toBlock, string withText, Vector3 textPos, bool pullBackFurther)
	{
		// The tip pull-back is 2 units, or 3 when pullBackFurther is set, as the slap-shot step
		// does.
		float backupStep = 2f;
		if(pullBackFurther) {
			backupStep = 3f;
		}

		Vector3 localScale = cylinderLine.transform.localScale;
		// Half the span, used both for the shaft's y scale and later to move the shaft to the
		// midpoint.
		float distBetween = Vector3.Distance (from,to) / 2;
		// Stays positive only when from and to are more than 4 units apart, or more than 6 with
		// pullBackFurther.
		localScale.y = distBetween - backupStep;
		cylinderLine.transform.localScale = localScale;
		
		cylinderLine.transform.position = from;
		// LookAt aims local forward at the target; the 90-degree turn about local right swings
		// local up onto that direction, the axis the y scale and the later Translate(up) act on.
		cylinderLine.transform.LookAt(to);
		cylinderLine.transform.Rotate (Vector3.right, 90);
		
		// The tip is aimed from the start point before being moved to the target, so it keeps the
		// shaft's heading.
		cylinderPoint.transform.position = from;
		cylinderPoint.transform.LookAt(to);
		cylinderPoint.transform.position = to;
		// Local back points away from the target, so this pulls the tip backupStep units toward
		// from.
		cylinderPoint.transform.Translate(Vector3.back * backupStep);
		
		// Done after the rotation so it moves along the arrow, centering the shaft halfway between
		// from and to.
		cylinderLine.transform.Translate (Vector3.up * distBetween);
		cylinderPoint.transform.Rotate (Vector3.right, 90);
		cylinderPoint.SetActive(true);
		cylinderLine.SetActive(true);

		text.text = withText;
		// Places the panel at textPos's x and z with y forced to 2.
		textPanel.transform.position = GetScreenPosition(textPos);
		textPanel.gameObject.SetActive (true);
		// Steps with no single target, such as the camera hints and the slap shot, pass null and
		// flash no block.
		if (toBlock != null) {
			toBlock.setFlash (true);
		}
		// Starts the bob animation in Update.
		showingArrow = true;
	}

	/// <summary>
	/// Same geometry as displayFor for the second arrow, with a fixed pull-back of 2 and no text or
	/// block flash; it only sets showingSecondArrow, so the second arrow bobs only while
	/// displayFor's showingArrow is also true.
	/// </summary>
	private void displaySecondLine(Vector3 from, Vector3 to)
	{
		Vector3 localScale = cylinderLine2.transform.localScale;
		float distBetween = Vector3.Distance (from,to) / 2;
		localScale.y = distBetween - 2;
		cylinderLine2.transform.localScale = localScale;
		
		cylinderLine2.transform.position = from;
		cylinderLine2.transform.LookAt(to);
		cylinderLine2.transform.Rotate (Vector3.right, 90);
		cylinderLine2.transform.Translate (Vector3.up * distBetween);

		cylinderPoint2.transform.position = from;
		cylinderPoint2.transform.LookAt(to);
		cylinderPoint2.transform.position = to;
		cylinderPoint2.transform.Translate(Vector3.back * 2);
		cylinderPoint2.transform.Rotate (Vector3.right, 90);
		cylinderPoint2.SetActive(true);
		cylinderLine2.SetActive(true);
		showingSecondArrow = true;
		
	}

	/// <summary>
	/// Returns pos with y replaced by 2; no camera projection is done.
	/// </summary>
	public Vector3 GetScreenPosition(Vector3 pos) {
		return new Vector3( pos.x, 2, pos.z );
	}

	public void quitTutorial()
	{
		// The message carries a type code and the current game id from the processor.
		JSONObject json = new JSONObject();
		json.AddField("ty", "CQ");
		json.AddField("gi", processor.gameId);
		processor.networkManager.SendMessageToServer(json);
		
		// The server is notified before the local game stops; the pre-game menu then switches to
		// state 1.
		processor.stopGame();
		processor.preGameMenu.shiftToMenuForState(1);
	}

	//Various Tutorial manipulations

	private void disablePassing()
	{
		passingBlocked = true;
	}

	private void enablePassing()
	{
		passingBlocked = false;
	}

	/// <summary>
	/// Turns off the click collider of every player in allPlayersMap, so none can be selected.
	/// </summary>
	private void disableMoving()
	{
		foreach(GameObject playerObject in processor.allPlayersMap.Values) 
		{
			PlayerControl control = playerObject.GetComponent<PlayerControl>();
			control.clickCollider.enabled = false;
		}
	}

	/// <summary>
	/// Re-enables and resizes the click collider only for players whose current column and row
	/// equal the arguments; it never disables others, and if no player stands on that cell nothing
	/// becomes clickable.
	/// </summary>
	private void enableMovingFor(int col, int row)
	{
		foreach(GameObject playerObject in processor.allPlayersMap.Values) 
		{
			PlayerControl control = playerObject.GetComponent<PlayerControl>();
			if(control.currentCol == col && control.currentRow == row)
			{
				control.clickCollider.enabled = true;
				control.adjustClickColliderSize();
			}
		}
	}
	
}
