/*
 * Moves this zone object to the home end (z = -20) or away end (z = 20). It also shows that end's
 * shoot button when the local side's team holds the ball and that end is the one it attacks.
 * hideGoalZone deactivates the object and both buttons.
 */
using UnityEngine;

public class GoalZone : MonoBehaviour {
	
	public ClientGameProcessor processor;
	
	public GameObject awayShootButton;
	public GameObject homeShootButton;
	
	private Vector3 homeSidePos = new Vector3(0, 0.1f, -20);
	private Vector3 awaySidePos = new Vector3(0, 0.1f, 20);
	
	/// <summary>
	/// Only repositions the object and never sets it active, so after hideGoalZone it must be
	/// reactivated by the caller.
	/// </summary>
	public void showGoalZone(bool isHomeSide) {
		if (isHomeSide) {
			// Not being on the home side means attacking the home end; a loose ball (null
			// possessor) shows no button.
			if (!processor.isOnHomeSide && processor.soccerBallControl.possessingPlayer != null && processor.selectedManager.IsPlayerOnMyTeam(processor.soccerBallControl.possessingPlayer)) {
				homeShootButton.SetActive(true);
			}
			gameObject.transform.position = homeSidePos;
		} else {
			if (processor.isOnHomeSide && processor.soccerBallControl.possessingPlayer != null && processor.selectedManager.IsPlayerOnMyTeam(processor.soccerBallControl.possessingPlayer)) {
				awayShootButton.SetActive(true);
			}
			gameObject.transform.position = awaySidePos;
		}
	}
	
	public void hideGoalZone() {
		gameObject.SetActive(false);
		awayShootButton.SetActive(false);
		homeShootButton.SetActive(false);
	}
	
}
