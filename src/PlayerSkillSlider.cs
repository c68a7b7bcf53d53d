/*
 * Drives one stat slider with plus and minus buttons in the pre-game menu. Each step moves the
 * slider, the static per-player total, the active name block's points, the menu's remaining
 * upgrade points and the active customization's delta for skillIndex together, then refreshes
 * labels and asks the menu to recheck which buttons stay active. Holding a button sets a flag that
 * Update turns into a repeated step every 0.1 seconds of real time. setSliderValue loads one stat
 * and adds it to the total that all sliders share.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerSkillSlider : MonoBehaviour {

	private bool incButtonDown;
	private bool decButtonDown;
	private float lastAutoChange;

	public const float sliderMinHeight = 75f;
	public const float labelMinHeight = 35f;

	public Text labelText;
	public Text pointText;
	public Slider actualSlider;
	public Button addPointsButton;
	public Button decPointsButton;

	public float minPadding = 10f;

	public PreGameMenu preGameMenu;

	public int skillIndex;

	public RectTransform fillArea;
	public RectTransform existingFillArea;

	public bool specialSkill;

	/// <summary>
	/// Shared by every slider; sums the current player's stat values and is checked against the 300
	/// cap.
	/// </summary>
	public static int thisPlayersTotalPoints = 0;

	public void sliderValueChanged() {
		this.pointText.text = this.actualSlider.value + "/" + this.actualSlider.maxValue;
	}

	public void setSliderValue(int original, int changed, int totalPlayerPoints) {
		// A positive delta is counted with the loaded value; a zero or negative delta adds only
		// the loaded value.
		if (changed > 0) {
			PlayerSkillSlider.thisPlayersTotalPoints += original + changed;
		} else {
			PlayerSkillSlider.thisPlayersTotalPoints += original;
		}

		// Setting the loaded value first lets fillArea reflect it, so copying its anchor to
		// existingFillArea marks the loaded part before the slider moves on to include the delta.
		actualSlider.value = original;
		
		existingFillArea.anchorMax = fillArea.anchorMax;

		this.actualSlider.value = original + changed;
		
		this.pointText.text = this.actualSlider.value + "/" + this.actualSlider.maxValue;

		// Minus is shown only while the slider sits above the loaded value.
		if (this.actualSlider.value > original) {
			decPointsButton.gameObject.SetActive (true);
		} else {
			this.decButtonDown = false;
			decPointsButton.gameObject.SetActive (false);
		}
		
		// Plus hides at 100 for a stat or when the player reaches 300; a total of 290 with a delta
		// of 10 gives 300 and hides it.
		if (this.actualSlider.value >= 100 || totalPlayerPoints >= 300 || totalPlayerPoints + changed >= 300) {
			this.addPointsButton.gameObject.SetActive (false);
			this.incButtonDown = false;
		} else {
			this.addPointsButton.gameObject.SetActive (true);
		}
	}

	public void incSlider() {
		int increment = 1;
		// Special skills step by 50 instead of 1.
		if (this.specialSkill) {
			increment = 50;
		}
		PlayerSkillSlider.thisPlayersTotalPoints += increment;
		
		this.actualSlider.value = this.actualSlider.value + increment;
		this.pointText.text = this.actualSlider.value + "/" + this.actualSlider.maxValue;
		
		this.preGameMenu.activePlayerNameBlock.playerPoints += increment;
		this.preGameMenu.activeUpgradePoints -= increment;
		this.preGameMenu.activePlayerCustomizationData.changedPoints[this.skillIndex] += increment;

		updateOtherStuffViaThisMethodThatShouldBeSomewhereElse ();

		decPointsButton.gameObject.SetActive (true);
		
		// deal with the fact that they just changed/imcremented the value of the slider so that
		// they may not be able to keep incrementing the sliders, as too many points have been used
		this.preGameMenu.checkAndHandleOutOfUpgradePoints();
	}

	public void decSlider() {
		int decrement = 1;
		if (this.specialSkill) {
			decrement = 50;
		}
		PlayerSkillSlider.thisPlayersTotalPoints -= decrement;

		this.actualSlider.value = this.actualSlider.value - decrement;
		this.pointText.text = this.actualSlider.value + "/" + this.actualSlider.maxValue;

		this.preGameMenu.activePlayerNameBlock.playerPoints -= decrement;
		this.preGameMenu.activeUpgradePoints += decrement;
		
		updateOtherStuffViaThisMethodThatShouldBeSomewhereElse();
		
		this.preGameMenu.activePlayerCustomizationData.changedPoints[this.skillIndex] -= decrement;
		// The delta is lowered before this check, so minus hides once it reaches zero and the stat
		// stays at or above its loaded value.
		if (this.preGameMenu.activePlayerCustomizationData.changedPoints[this.skillIndex] <= 0) {
			this.decButtonDown = false;
			decPointsButton.gameObject.SetActive (false);
		}
		
		// deal with the fact that they just changed/imcremented the value of the slider so that
		// they may not be able to keep incrementing the sliders, as too many points have been used
		this.preGameMenu.checkAndHandleOutOfUpgradePoints();
	}

	public void updateOtherStuffViaThisMethodThatShouldBeSomewhereElse () {
		this.preGameMenu.activePlayerNameBlock.setPointsUsed (this.preGameMenu.activePlayerNameBlock.playerPoints);
		this.preGameMenu.customizePlayersPointsAvailableValue.text = "" + this.preGameMenu.activeUpgradePoints;
	}

	public void checkAndHandleOutOfUpgradePoints() {
		if (this.preGameMenu.activeUpgradePoints == 0) {
			incButtonDown = false; 
			this.addPointsButton.gameObject.SetActive (false);
		} else {
			if (this.specialSkill) {
				// A special step needs at least 50 remaining points and a total of at most 250, so
				// 50 more cannot pass 300; a total of 260 hides plus.
				if (this.preGameMenu.activeUpgradePoints < 50 || PlayerSkillSlider.thisPlayersTotalPoints > 250) {
					incButtonDown = false;
					this.addPointsButton.gameObject.SetActive (false);
					return;
				}
			}
			if (this.actualSlider.value >= 100 || PlayerSkillSlider.thisPlayersTotalPoints >= 300) {
				incButtonDown = false;
				this.addPointsButton.gameObject.SetActive (false);
			} else {              
				this.addPointsButton.gameObject.SetActive (true);
			}
		}
	}

	public void buttonIncHeldDown() {
		this.incButtonDown = true;
	}
	
	public void buttonIncReleased() {
		this.incButtonDown = false;
	}
	
	public void buttonDecHeldDown() {
		this.decButtonDown = true;
	}
	
	public void buttonDevReleased() {
		this.decButtonDown = false;
	}

	private void Update () {
		// A zero lastAutoChange means no step yet, so the first held frame steps at once; after
		// that a step waits more than 0.1 seconds.
		if (this.lastAutoChange == 0 || this.lastAutoChange + 0.1f < Time.realtimeSinceStartup) {
			if (this.incButtonDown) {
				this.lastAutoChange = Time.realtimeSinceStartup;
				incSlider ();
			}

			if (this.decButtonDown) {
				this.lastAutoChange = Time.realtimeSinceStartup;
				decSlider ();
			}
		}
	}
}
