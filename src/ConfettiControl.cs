/*
 * Plays goal confetti. A home goal uses the home particle sets and any other goal uses the away
 * sets. The custom-color set is tinted first, then the standard set is played. The tint depends on
 * the half: a home goal takes the away team color in the first half and the home color after. An
 * away goal is the reverse.
 */
using UnityEngine;

public class ConfettiControl : MonoBehaviour {

	public ParticleSystem[] homeGoalParticleSystem;
	public ParticleSystem[] homeCustomColorGoalParticleSystem;
	public ParticleSystem[] awayGoalParticleSystem;
	public ParticleSystem[] awayCustomColorGoalParticleSystem;
	
	public ClientGameProcessor processor;
	
	public void triggerConfettiForGoal(bool isHomeGoal) {
		ParticleSystem[] futureColorParticleSystem = awayGoalParticleSystem;
		ParticleSystem[] futureCustomParticleSystem = awayCustomColorGoalParticleSystem;
		int whichTeamColorToUse = 0;
		if (processor.firstHalf) {
			whichTeamColorToUse = processor.activeHomeTeamColor;
		} else {
			whichTeamColorToUse = processor.activeAwayTeamColor;
		}
		
		
		if (isHomeGoal) {
			futureColorParticleSystem = homeGoalParticleSystem;
			futureCustomParticleSystem = homeCustomColorGoalParticleSystem;
			
			if (processor.firstHalf) {
				whichTeamColorToUse = processor.activeAwayTeamColor;
			} else {
				whichTeamColorToUse = processor.activeHomeTeamColor;
			}
		}
		
		// Only the custom-color systems are tinted, and only the standard systems are started
		// here.
		foreach (ParticleSystem ps in futureCustomParticleSystem) {
			ps.GetComponent<ParticleSystem>().startColor = processor.getColorObjectFor(whichTeamColorToUse);
		}
		
		foreach (ParticleSystem ps in futureColorParticleSystem) {
			ps.Play();
		}
	}
	
	
	
}
