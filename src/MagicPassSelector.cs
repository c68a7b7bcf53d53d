/*
 * Turns a quick double click on this object into a pass drag. OnMouseDown records press times in
 * real time, and a second press within 0.6 seconds of the first sets readyForDrag. OnMouseDrag
 * then passes drags to the ball control when moves are allowed. This happens when a user's team
 * member holds the ball, or during a throw-in when the user's own keeper holds it. OnMouseUp
 * clears the armed state and, if a drag was passed on, sends the release to the ball control. All
 * three handlers ignore clicks on the interface and clicks while the tutorial blocks passing.
 */
using UnityEngine;

public class MagicPassSelector : MonoBehaviour { 
    
    public ClientGameProcessor processor;

    private bool magicHappening;
    private bool readyForDrag;
    /// <summary>
    /// -1 means no press has been recorded yet.
    /// </summary>
    private float firstTimeDown = -1;
    private float secondTimeDown = -1;
    private float doubleClickDelay = 0.6f;


    private void OnMouseDown() {
        if(processor.checkForInterfaceClick() || (processor.tutorialMode && processor.tutorialGuide.passingBlocked)) {
            return;
        }
        // With no earlier press, or one more than 0.6 seconds old, this press becomes the new
        // first press. For example, presses at 1.0 and 1.8 seconds make 1.8 the new first press
        // instead of arming a drag.
        if(firstTimeDown == -1 || Time.realtimeSinceStartup - firstTimeDown > doubleClickDelay) {
            firstTimeDown = Time.realtimeSinceStartup;
        }
        else {
            secondTimeDown = Time.realtimeSinceStartup;
            if((secondTimeDown - firstTimeDown) < doubleClickDelay) {
                readyForDrag = true;
            }
            else {
                firstTimeDown = -1;
                secondTimeDown = -1;
            }
        }
    }

    public void OnMouseUp() {
        if(processor.checkForInterfaceClick() || (processor.tutorialMode && processor.tutorialGuide.passingBlocked)) {
            return;
        }
        // A release always forgets the second press. The first press is cleared only once a drag
        // was armed, so a single click can still pair with the next press.
        secondTimeDown = -1;
        if(readyForDrag) {
            firstTimeDown = -1;
            readyForDrag = false;
        }

        // The release reaches the ball control only if this drag actually started a pass.
        if (magicHappening) {
            processor.soccerBallControl.HandleOnMouseUp();
        }
        magicHappening = false;
    }

    void OnMouseDrag() {
        if(processor.checkForInterfaceClick() || (processor.tutorialMode && processor.tutorialGuide.passingBlocked)) {
            return;
        }
        if(readyForDrag && processor.arePlayerMovesAllowed()) {
            // A keeper on either side holding the ball for a throw-in switches to the throw-in
            // rules below.
            bool throwInScenario = processor.homeGoalKeeper().keeperHoldingBallForThrowIn || processor.awayGoalKeeper().keeperHoldingBallForThrowIn;
            if (!throwInScenario) {
                //normal passes
                if (processor.soccerBallControl.possessingPlayer != null && processor.selectedManager.IsPlayerOnMyTeam(processor.soccerBallControl.possessingPlayer.gameObject)) {
                    magicHappening = true;
                    processor.soccerBallControl.HandleOnMouseDrag();
                }
            }

            if (throwInScenario) {
                // During a throw-in, only the keeper on the user's own side lets the drag through.
                if (processor.isHomePlayer && (processor.homeGoalKeeper().keeperHoldingBallForThrowIn)) {
                    magicHappening = true;
                    processor.soccerBallControl.HandleOnMouseDrag();
                } else if (!processor.isHomePlayer && (processor.awayGoalKeeper().keeperHoldingBallForThrowIn)) {
                    magicHappening = true;
                    processor.soccerBallControl.HandleOnMouseDrag();
                }
            }
        }
    }
}
