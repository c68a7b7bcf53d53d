/*
 * Groups one player's lob pass, ground pass and shoot handles with its PlayerControl so other code
 * can show or hide each handle by activating its GameObject.
 */
using UnityEngine;

public class MasterMovesControl : MonoBehaviour {
    public LobPassControl lobPassControl;
    public GroundPassControl groundPassControl;
    public ShootControl shootControl;
    public PlayerControl playerControl;

    public void enableLobPassButton() {
        lobPassControl.gameObject.SetActive (true);
    }

    public void disableLobPassButton() {
        lobPassControl.gameObject.SetActive (false);
    }

    public void enableGroundPassButton() {
        groundPassControl.gameObject.SetActive (true);
    }
    
    public void disableGroundPassButton() {
        groundPassControl.gameObject.SetActive (false);
    }
    
    public void enableShootButton() {
        shootControl.gameObject.SetActive (true);
    }
    
    public void disableShootButton() {
        shootControl.gameObject.SetActive (false);
    }

    /// <summary>
    /// Only the two pass handles are reset; LobPassControl's moveToResetPoint does nothing unless a
    /// drag saved a point.
    /// </summary>
    public void resetAllControlsToResetPoint() {
        groundPassControl.moveToResetPoint ();
        lobPassControl.moveToResetPoint ();
    }
}
