/*
 * Name label that follows one player: setPlayerControl links label and player both ways and copies
 * the name once, Update moves the label onto the player every frame, and the delay icon is
 * toggled.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerNameHolder : MonoBehaviour {

    public Text nameHolderText;
    private PlayerControl pc;
    public GameObject delayedIcon;

    public void showDelayBoost()
    {
        this.delayedIcon.SetActive(true);
    }

    public void hideDelayBoost()
    {
        this.delayedIcon.SetActive(false);
    }

    public void setPlayerControl(PlayerControl newPC)
    {
        pc = newPC;
        nameHolderText.text = pc.getPlayerName();
        pc.nameHolderText = this;
    }

    void Update()
    {
        this.transform.position = this.pc.transform.position;
    }

}
