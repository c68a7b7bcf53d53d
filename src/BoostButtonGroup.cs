/*
 * Drives how one boost button looks. setStateActive swaps it between two sprites, and enableButton
 * and disableButton turn clicking on and off. flash starts a blink that Update carries out, and
 * stopFlash ends it and resets the tint to white.
 */
using UnityEngine;
using UnityEngine.UI;

public class BoostButtonGroup : MonoBehaviour  {
    public int boostType;
    public Button button;
    public bool stateActive;
    public Sprite activeImage;
    public Sprite nonActiveImage;
    public EvvarexClient client;
    public float flashStarted;
    private bool flashButton;
    public Color flashColor;
    private float secondsPerFlash = 0.33f;

    public void setStateActive(bool state) {
        this.stateActive = state;
        if(state) {
            this.button.image.sprite = this.activeImage;
        }
        else {
            this.button.image.sprite = this.nonActiveImage;
        }
    }

    public void disableButton() {
        this.button.interactable = false;
    }

    public void enableButton() {
        this.button.interactable = true;
    }

    public void flash() {
        // Starting the timer now means the first colour swap happens 0.33 seconds after flash is
        // called, not at once.
        flashStarted = Time.fixedTime;
        flashButton = true;

    }

    public void stopFlash() {
        flashButton = false;
        this.button.GetComponent<Image>().color = Color.white;
    }

    void Update() {
        if(flashButton) {
            if(Time.fixedTime >= (flashStarted + secondsPerFlash)) {
                flashStarted = Time.fixedTime;
                // The current tint picks the next one, so a white button turns to flashColor and
                // then back to white every 0.33 seconds.
                if(this.button.GetComponent<Image>().color == this.flashColor) {
                    this.button.GetComponent<Image>().color = Color.white;
                }
                else {
                    this.button.GetComponent<Image>().color = this.flashColor;
                }
            }
        }
    }
}
