/*
 * Shows one player's button, number, name and points, rendering points as used over the 300 cap,
 * such as 120/300.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerNameBlock : MonoBehaviour {

	public const int MAX_POINTS_PER_PLAYER = 300;

	public Button btn;
	public Text playerNumberText;
	public Text playerNameText;
	public Text playerPointsText;
	public int playerPoints;

	public void setPointsUsed(int used) {
		this.playerPointsText.text = used + "/" + MAX_POINTS_PER_PLAYER;
	} 
}
