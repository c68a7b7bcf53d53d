/*
 * Tracks boost use for one game and one turn. Clicks count toward the game total and are recorded
 * per turn, and some boosts switch the manager into marking or delayed-player selection. The
 * per-turn list feeds range bonuses and is sent with the turn, then cleared. The remaining methods
 * enable, disable or flash the menu's boost buttons.
 */
using System.Collections.Generic;
using UnityEngine;

public class BoostManager : MonoBehaviour
{
	private const int MAX_MARKINGS_PER_TURN = 3;

	public bool markingModeActive;

	public bool selectingDelayedPlayer;

	public ClientGameProcessor processor;

	private int boostsUsedThisGame;

	/// <summary>
	/// Counts markings since the last reset and is reset again when sent.
	/// </summary>
	private int markingsMadeThisTurn;

	/// <summary>
	/// Boost types clicked this turn, sent and cleared by addBoostsActivatedThisTurnForTransport.
	/// </summary>
	private List<int> boostsActivatedThisTurn = new List<int>();

	/// <summary>
	/// Boost limits: a game allows at most EvvarexClient.MAX_BOOSTS_PER_GAME boosts, and a turn
	/// allows at most 3 markings.
	/// </summary>
	public bool canUseBoostsInThisGame()
	{
		if (boostsUsedThisGame < EvvarexClient.MAX_BOOSTS_PER_GAME)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// boostsUsedCount carries over boosts already spent, for example when a game is resumed.
	/// </summary>
	public void resetBoostManagerForNewGame(int boostsUsedCount)
	{
		boostsActivatedThisTurn = new List<int>();
		boostsUsedThisGame = boostsUsedCount;
		markingModeActive = false;
		selectingDelayedPlayer = false;
		updateBoostsRemainingLabel();
		processor.resumingGameUsedBoostCount = 0;
		markingsMadeThisTurn = 0;
	}

	public void updateBoostsRemainingLabel()
	{
		processor.inGameMenu.boostsRemainingLabel.text = processor.networkManager.evvarexClient.textTranslator.getTextForKey("TK_BOOSTS_REMAINING_IN_GAME") + " " + (EvvarexClient.MAX_BOOSTS_PER_GAME - boostsUsedThisGame);
	}

	/// <summary>
	/// Counts and records the boost without checking the game limit itself. In the tutorial it
	/// stops button flashing and advances only from steps 21 and 24.
	/// </summary>
	public void handleBoostButtonClick(int boostType)
	{
		boostsUsedThisGame++;
		processor.networkManager.evvarexClient.musicManager.playBoostClickedFX(boostType);
		boostsActivatedThisTurn.Add(boostType);
		processor.preGameMenu.popupManager.showFirstUsedBoostsPopup(boostType);
		if (!processor.tutorialMode)
		{
			updateBoostsRemainingLabel();
		}
		else
		{
			foreach (BoostButtonGroup boostButton in processor.inGameMenu.allBoostButtons)
			{
				boostButton.stopFlash();
			}
			if (processor.tutorialGuide.getCurrentStep() == 21 || processor.tutorialGuide.getCurrentStep() == 24)
			{
				processor.tutorialGuide.stepForward();
			}
		}
		if (boostType == EvvarexClient.BOOST_TYPE_MORETIME)
		{
			processor.turnTimerControl.GiveExtraTime();
		}
		if (boostType == EvvarexClient.BOOST_TYPE_MARKING)
		{
			markingModeActive = true;
		}
		if (boostType == EvvarexClient.BOOST_TYPE_DELAY)
		{
			selectingDelayedPlayer = true;
		}
	}

	/// <summary>
	/// A speed boost this turn adds 2 cells. Contains is used, so two speed boosts still give 2.
	/// </summary>
	public int areThereAnyMovementRangeBonuses()
	{
		int bonus = 0;
		if (boostsActivatedThisTurn.Contains(EvvarexClient.BOOST_TYPE_SPEED))
		{
			bonus += 2;
		}
		return bonus;
	}

	public int areThereAnyPassingRangeBonuses()
	{
		int bonus = 0;
		if (boostsActivatedThisTurn.Contains(EvvarexClient.BOOST_TYPE_ACCURACY))
		{
			bonus += 2;
		}
		return bonus;
	}

	public bool isMarkingModeActive()
	{
		return markingModeActive;
	}

	public bool isSelectingDelayedPlayer()
	{
		return selectingDelayedPlayer;
	}

	/// <summary>
	/// The third marking ends marking mode and deactivates the marking button. The counter is reset
	/// only when such a button is found.
	/// </summary>
	public void disableMarkingModeActiveIfLimitHit()
	{
		markingsMadeThisTurn++;
		if (markingsMadeThisTurn >= MAX_MARKINGS_PER_TURN)
		{
			markingModeActive = false;
			foreach (BoostButtonGroup boostButton in processor.inGameMenu.allBoostButtons)
			{
				if (boostButton.boostType == EvvarexClient.BOOST_TYPE_MARKING)
				{
					boostButton.setStateActive(false);
					markingsMadeThisTurn = 0;
				}
			}
		}
	}

	/// <summary>
	/// Always 0 in this code.
	/// </summary>
	public int areThereAnyBoostsApplyingBonusToPercentage()
	{
		return 0;
	}

	/// <summary>
	/// Writes the turn's boost types under "a". When none were used, or in the tutorial, it writes
	/// a single entry built from "-1" instead. The per-turn list and marking count are then
	/// cleared, so each boost is sent once.
	/// </summary>
	public void addBoostsActivatedThisTurnForTransport(JSONObject msg)
	{
		JSONObject boostsJson = new JSONObject();
		if (boostsActivatedThisTurn.Count > 0 && !processor.tutorialMode)
		{
			foreach (int boostType in boostsActivatedThisTurn)
			{
				boostsJson.Add(new JSONObject((float)boostType));
			}
		}
		else
		{
			boostsJson.Add(new JSONObject("-1", -2, false, false));
		}
		msg.AddField("a", boostsJson);
		boostsActivatedThisTurn.Clear();
		markingsMadeThisTurn = 0;
	}

	public void blockAllBoosts()
	{
		foreach (BoostButtonGroup boostButton in processor.inGameMenu.allBoostButtons)
		{
			boostButton.disableButton();
		}
	}

	public void enabledCoreBoosts()
	{
		// Buttons are chosen by their position in allBoostButtons, not by boostType, so this
		// depends on that list's order.
		processor.inGameMenu.allBoostButtons[0].enableButton();
		processor.inGameMenu.allBoostButtons[2].enableButton();
		processor.inGameMenu.allBoostButtons[3].enableButton();
		processor.inGameMenu.allBoostButtons[5].enableButton();
	}

	/// <summary>
	/// Every button of that type is enabled and flashed, and the sound plays once per match.
	/// </summary>
	public void enableAndFlashBoost(int boostType)
	{
		foreach (BoostButtonGroup boostButton in processor.inGameMenu.allBoostButtons)
		{
			if (boostButton.boostType == boostType)
			{
				boostButton.enableButton();
				boostButton.flash();
				processor.networkManager.evvarexClient.musicManager.playFX(MusicManager.SFX_BOOST_AVAILABLE);
			}
		}
	}

	/// <summary>
	/// Same as enableAndFlashBoost, without the flash.
	/// </summary>
	public void enableNoFlash(int boostType)
	{
		foreach (BoostButtonGroup boostButton in processor.inGameMenu.allBoostButtons)
		{
			if (boostButton.boostType == boostType)
			{
				boostButton.enableButton();
				processor.networkManager.evvarexClient.musicManager.playFX(MusicManager.SFX_BOOST_AVAILABLE);
			}
		}
	}
}
