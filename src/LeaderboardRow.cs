/*
 * Fills one leaderboard row's text fields from a team name and four integer totals; adding each
 * number to an empty string turns it into its decimal text.
 */
using UnityEngine;
using UnityEngine.UI;

public class LeaderboardRow : MonoBehaviour {
    public Text teamName;
    public Text wins;
    public Text losses;
    public Text draws;
    public Text prestige;
    public Button watchReplayButton;

    public void configureFor (string teamNameT, int winsT, int lossesT, int drawsT, int prestigeT) {
        this.teamName.text = teamNameT;

        this.wins.text = string.Empty + winsT;
        this.losses.text = string.Empty + lossesT;
        this.draws.text = string.Empty + drawsT;
        this.prestige.text = string.Empty + prestigeT;
	}
}
