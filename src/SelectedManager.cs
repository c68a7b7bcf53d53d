/*
 * Keeps track of the player object the local user has selected. Awake finds the
 * ClientGameProcessor on the scene object named "Code". The other methods use its grid manager,
 * ball control and team id list, so Awake must run before any of them. Selecting a player clears
 * the previous selection first. Team checks test a player's id against the processor's
 * myPlayerIds.
 */
using UnityEngine;

public class SelectedManager : MonoBehaviour {

    public GameObject objectCurrentlySelected;
    public bool hasSomethingSelected;
    public ClientGameProcessor processor;
    public PlayerControl selectedPlayerControl;

    private void Awake(){
        GameObject code = GameObject.Find("Code");
         processor = code.GetComponent<ClientGameProcessor>();
    }

    /// <summary>
    /// Clears the grid highlights and the selection flags. objectCurrentlySelected keeps its last
    /// value, so hasSomethingSelected, not that field, tells whether a selection exists.
    /// </summary>
    public void DeselectAll(){
        if (selectedPlayerControl != null) {
        }

        processor.gridManager.resetGridHighlights();
        hasSomethingSelected = false;
        selectedPlayerControl = null;
    }

    public void SelectPlayer(GameObject newPlayer){
        // Runs before the new values are stored, because DeselectAll nulls selectedPlayerControl
        // and resets the grid highlights.
        DeselectAll();
        objectCurrentlySelected = newPlayer;
        selectedPlayerControl = newPlayer.GetComponent<PlayerControl>();
        hasSomethingSelected = true;

        // Targeting check for Shoot Actions
        if (processor.soccerBallControl.possessingPlayer == selectedPlayerControl && selectedPlayerControl.getCurrentRow() >= 3 && selectedPlayerControl.getCurrentRow() <= 10) {
            if (processor.isOnHomeSide) {
                // Check for X distance towards the goal at the far column
                if (Mathf.Abs(GridManager.GRID_SIZE_X - selectedPlayerControl.getCurrentCol()) <= selectedPlayerControl.GetShootRange() && selectedPlayerControl.getCurrentCol() < GridManager.GRID_SIZE_X-1) {
                }
            } else {
                // Check for X distance and column condition towards the goal at column 0
                if (selectedPlayerControl.getCurrentCol() + 1 <= selectedPlayerControl.GetShootRange() && selectedPlayerControl.getCurrentCol() > 0) {
                }
            }
        }
    }

    /// <summary>
    /// The two overloads differ only in whether the PlayerControl is first fetched from the object.
    /// </summary>
    public bool IsPlayerOnMyTeam(GameObject player){
        PlayerControl pc = player.GetComponent<PlayerControl>();
        return processor.myPlayerIds.Contains(pc.id);
    }

    public bool IsPlayerOnMyTeam(PlayerControl pc){
        return processor.myPlayerIds.Contains(pc.id);
    }



}
