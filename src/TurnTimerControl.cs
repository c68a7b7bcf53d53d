/*
 * Tracks a turn's progress from 1 up to maxProg (100) and shows the remaining share on a slider.
 * IncProgress adds inc per call, plus 10.8 more while boost mode is on, unless paused. Passing 100
 * completes the turn, except during tutorial steps other than the end-turn steps, where progress
 * resets to 1. Update writes (100 - prog) / 100 to the slider each frame, or 0 once the turn is
 * complete, and then also stops the timer click sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class TurnTimerControl : MonoBehaviour {
	
	public readonly float maxProg = 100.0f;

	public float prog;
	public float inc = 1.0f; 
	public bool complete;
	public const float INC_RESUMABLE = 0.1f; // for some reason 0.1 is causing some kind of weird lag...
	
	public Slider turnProgressSlider;

	public bool boostModeEnabled;
	
	public bool paused;

	public bool pausedForConflict;

	public ClientGameProcessor processor;

	public void pauseForConflict()
	{
		this.paused = true;
		this.pausedForConflict = true;
	}
	
	public void pause()
	{
		this.paused = true;
	}
	
	public void resume()
	{ 
		// Resuming also switches boost off and clears a conflict pause.
		decreaseSpeedToNormal();
		this.paused = false;
		this.pausedForConflict = false;
	}
	
	public void increaseSpeedToMax()
	{
		boostModeEnabled = true;
	}
	
	public void decreaseSpeedToNormal()
	{
		boostModeEnabled = false;
	}
	
	public void setReplayMode(bool replayMode, InGameMenu inGameMenu)
	{
		this.turnProgressSlider.enabled = ! replayMode;
	}

	public void GiveExtraTime(bool tutorialMode = true)
	{
		if (tutorialMode) {
			this.prog = 1.0f;
		}
		else {
			// Outside the tutorial, progress is rolled back by 33 increments and never goes below
			// 1; for example, inc 1 and prog 80 gives 47.
			float extra = this.inc * 33.0f;
			this.prog -= extra;

			if (this.prog < 1.0f) {
				this.prog = 1.0f;
			}
		}

		this.complete = false;
	}

	public void InstaEndTurn()
	{
		this.prog = 0.0f;
		complete = true;

		decreaseSpeedToNormal();
	}
	
	public void IncProgress()
	{ 
		if(!paused) { 
			prog += inc;
			
			if(boostModeEnabled)
			{
				prog += 10.8f;
			}
			
			// Completion needs progress strictly above 100; for example, prog 99 plus inc 1
			// reaches 100 and completes on the next call.
			if(prog > maxProg)
			{
				if (processor.tutorialMode){

					if( processor.tutorialGuide.getCurrentStep() != TutorialGuide.STEP_6_END_TURN_1 &&
						   processor.tutorialGuide.getCurrentStep() != TutorialGuide.STEP_13_END_TURN_2
						&& processor.tutorialGuide.getCurrentStep() != TutorialGuide.STEP_15_END_TURN_3 && 
						   processor.tutorialGuide.getCurrentStep() != TutorialGuide.STEP_19_END_TURN &&
						    processor.tutorialGuide.getCurrentStep() != TutorialGuide.STEP_28_END_TURN) {
					GiveExtraTime(true);

					}
					else
					{
						complete = true;
					}
				}
				else
				{
					complete = true;
				}
				
				decreaseSpeedToNormal();
			}
		}
		
	}
	
	public void Reset()
	{ 
		prog = 1;
		
		complete = false;
		
		// A conflict pause survives Reset; only resume clears it.
		if( ! pausedForConflict){
			paused = false;
		}
	}
	
	// Update is called once per frame
	void Update () {

		float remainingShare = (maxProg - prog);
		// For example, prog 25 leaves 0.75 of the slider filled.
		remainingShare = remainingShare / 100f;
		
		// A finished turn stops the timer's click and empties the slider.
		if (complete) {
			this.processor.networkManager.evvarexClient.musicManager.stopFxOfType(MusicManager.SFX_TIMER_CLICK);
			remainingShare = 0;
			decreaseSpeedToNormal();
		}
		
		turnProgressSlider.value = remainingShare;
	}
}
