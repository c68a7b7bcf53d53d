/*
 * Plays background music and one-shot sound effects through two AudioSources, one for music and
 * one for effects. Awake builds a map from integer effect keys to clips and shuffles the game
 * playlist. Nothing plays until setMusicVol has run once, because it sets the initialized flag
 * that every play path checks. Game tracks are taken from the shuffled list without repeats until
 * it empties, and then the list is reshuffled. Update restarts music whenever the music source
 * stops, and starting any effect cuts off the effect already playing.
 */
using System.Collections.Generic;

using UnityEngine;

public class MusicManager : MonoBehaviour {
	
	/// <summary>
	/// Volumes below this count as muted, so nothing is started. In setMusicVol, a rise across this
	/// value starts a track.
	/// </summary>
	public const float MIN_VOL_TO_PLAY = 0.05f;
	
	public const int SFX_BOOST_AVAILABLE = 0;
	public const int SFX_BOOST_USED_1 = 1;
	public const int SFX_BOOST_USED_2 = 2;
	public const int SFX_BOOST_USED_3 = 3;
	public const int SFX_BOOST_USED_4 = 4;
	public const int SFX_BOOST_USED_5 = 5;
	public const int SFX_GAME_STARTING = 6;
	public const int SFX_MENU_BUTTON_1 = 7;
	public const int SFX_MENU_BUTTON_2 = 8;
	public const int SFX_MENU_BUTTON_3 = 9;
	public const int SFX_MENU_BUTTON_4 = 10;
	public const int SFX_TIMER_CLICK = 11;
	public const int SFX_PENALTY_SHOOTOUT = 12;
	public const int SFX_WHISTLE_SINGLE = 13;
	public const int SFX_WHISTLE_DOUBLE = 14;
	public const int SFX_WHISTLE_END_GAME = 15;
	public const int SFX_WHISTLE_PENALTIES = 16;
	public const int SFX_PLAYER_MOVE_PICKUP = 17;
	public const int SFX_PLAYER_MOVE_DROP = 18;
	public const int SFX_BALL_PICKUP = 19;
	public const int SFX_BALL_DROP = 20;
	public const int SFX_PLAYER_KICKING_SOUND = 21;
	public const int SFX_PLAYER_INTERCEPT_SOUND = 22;
	public const int SFX_GOAL_MISSED = 23;
	public const int SFX_GOAL_SAVED = 24;
	public const int SFX_PLAYER_SHOOTING_MOVE = 25;
	public const int SFX_GAME_WON = 26;
	public const int SFX_GAME_LOST = 27;
	public const int SFX_GOAL_YES = 28;
	public const int SFX_GOAL_NO = 29;
	public const int SFX_GOAL_WHEW = 30;
	public AudioSource musicSource; //audiosource used to play music
	public AudioSource sfxSource; //audiosource used to play each FX
	public AudioClip menuMusic;
	public List<AudioClip> gameMusic;
	
	//sound fx
	public AudioClip boostAvailableFx;
	public List<AudioClip> boostUsedFx;
	public AudioClip gameStartingFx;
	public List<AudioClip> menuButtonsFx;
	public AudioClip timerClickFx;
	public AudioClip penaltyShootoutFx;
	public List<AudioClip> whistleFx;
	public AudioClip goalMissed;
	public AudioClip goalSaved;
	public AudioClip shootButtonClick;
	public AudioClip movePlayer;
	public AudioClip dropPlayer;
	public AudioClip moveBall;
	public AudioClip dropBall;
	public AudioClip kickingSound;
	public AudioClip interceptSound;
	public AudioClip gameWin, gameLoss, goalYes, goalNo, goalWhew;

	public bool musicModeMenu = true;
	
	private List<AudioClip> gameMusicUnPlayed = new List<AudioClip>();
	private Dictionary<int, AudioClip> fxMap;
	private bool musicInitialized;
	
	void Awake () {
		fxMap = new Dictionary<int, AudioClip> ();
		
		// The boost, menu and whistle lists must hold at least five, four and four clips.
		// Otherwise the indexing here throws and the map is left incomplete.
		fxMap.Add (SFX_BOOST_AVAILABLE, boostAvailableFx);
		fxMap.Add (SFX_BOOST_USED_1, boostUsedFx[0]);
		fxMap.Add (SFX_BOOST_USED_2, boostUsedFx[1]);
		fxMap.Add (SFX_BOOST_USED_3, boostUsedFx[2]);
		fxMap.Add (SFX_BOOST_USED_4, boostUsedFx[3]);
		fxMap.Add (SFX_BOOST_USED_5, boostUsedFx[4]);
		fxMap.Add (SFX_GAME_STARTING, gameStartingFx);
		fxMap.Add (SFX_MENU_BUTTON_1, menuButtonsFx[0]);
		fxMap.Add (SFX_MENU_BUTTON_2, menuButtonsFx[1]);
		fxMap.Add (SFX_MENU_BUTTON_3, menuButtonsFx[2]);
		fxMap.Add (SFX_MENU_BUTTON_4, menuButtonsFx[3]);
		fxMap.Add (SFX_TIMER_CLICK, timerClickFx);
		fxMap.Add (SFX_PENALTY_SHOOTOUT, penaltyShootoutFx);
		fxMap.Add (SFX_WHISTLE_SINGLE, whistleFx[0]);
		fxMap.Add (SFX_WHISTLE_DOUBLE, whistleFx[1]);
		fxMap.Add (SFX_WHISTLE_END_GAME, whistleFx[2]);
		fxMap.Add (SFX_WHISTLE_PENALTIES, whistleFx[3]);
		fxMap.Add (SFX_PLAYER_MOVE_PICKUP, movePlayer);
		fxMap.Add (SFX_PLAYER_MOVE_DROP, dropPlayer);
		fxMap.Add (SFX_BALL_PICKUP, moveBall);
		fxMap.Add (SFX_BALL_DROP, dropBall);
		fxMap.Add (SFX_PLAYER_KICKING_SOUND, kickingSound);
		fxMap.Add (SFX_PLAYER_INTERCEPT_SOUND, interceptSound);
		fxMap.Add (SFX_GOAL_MISSED, goalMissed);
		fxMap.Add (SFX_GOAL_SAVED, goalSaved);
		fxMap.Add (SFX_PLAYER_SHOOTING_MOVE, shootButtonClick);
		fxMap.Add (SFX_GAME_WON, gameWin);
		fxMap.Add (SFX_GAME_LOST, gameLoss);
		fxMap.Add (SFX_GOAL_YES, goalYes);
		fxMap.Add (SFX_GOAL_NO, goalNo);
		fxMap.Add (SFX_GOAL_WHEW, goalWhew);

		randomizeMusicList ();
	}
	
	/// <summary>
	/// Once initialized, this always stops the current music, even when muted, and records the mode
	/// so that Update and setMusicVol resume in it.
	/// </summary>
	public void playMusicTrack (bool menuMusicMode) {
		if (musicInitialized) {
			//stop playing any existing music
			musicSource.Stop ();
			musicModeMenu = menuMusicMode;
			
			//check sound vol. > 0
			if (musicSource.volume >= MIN_VOL_TO_PLAY) {
				if (menuMusicMode) {
					//menu music mode
					musicSource.clip = menuMusic;
					musicSource.Play ();
				}
				else {
					//game music mode - check if there are any songs available
					if (gameMusicUnPlayed.Count == 0) {
						randomizeMusicList ();
					}
					
					// Taking and removing the head plays each track once per shuffle. For example,
					// with three tracks the fourth call reshuffles first.
					musicSource.clip = gameMusicUnPlayed[0];
					gameMusicUnPlayed.RemoveAt (0);
					musicSource.Play ();
				}
			}
		}
	}
	
	public void playFX (int clipKey) {
		if (musicInitialized) {
			// clipKey must be one of the SFX_ constants, because an unknown key throws
			// KeyNotFoundException.
			playActualFX (fxMap[clipKey]);
		}
	}
	
	private void playActualFX (AudioClip clip) {
		//check sound vol. > 0
		if (musicInitialized && sfxSource.volume >= MIN_VOL_TO_PLAY) {
			sfxSource.Stop ();
			sfxSource.clip = clip;
			sfxSource.Play ();
		}
	}
	
	/// <summary>
	/// boostType indexes the list directly from zero, so type 0 plays the same clip as
	/// SFX_BOOST_USED_1.
	/// </summary>
	public void playBoostClickedFX (int boostType) {
		playActualFX (boostUsedFx[boostType]);
	}
	
	/// <summary>
	/// depth is zero-based in the same way, so depth 0 matches SFX_MENU_BUTTON_1.
	/// </summary>
	public void playMenuClickedFX (int depth) {
		playActualFX (menuButtonsFx[depth]);
	}
	
	/// <summary>
	/// The effect source is stopped only while it still holds this key's clip, so a newer effect
	/// that replaced it keeps playing.
	/// </summary>
	public void stopFxOfType (int clipKey) {
		if (sfxSource.isPlaying
		    && sfxSource.clip == fxMap[clipKey]) {
			sfxSource.Stop ();
		}
	}
	
	private void randomizeMusicList () {
		gameMusicUnPlayed = new List<AudioClip> ();
		foreach (AudioClip track in gameMusic) {
			gameMusicUnPlayed.Add (track);
		}
		
		//Fisher-Yates shuffle - http://stackoverflow.com/questions/273313/randomize-a-listt
		int i = gameMusicUnPlayed.Count;
		while (i > 1) {
			i--;
			int r = Random.Range (0, i + 1);
			AudioClip temp = gameMusicUnPlayed[r];
			gameMusicUnPlayed[r] = gameMusicUnPlayed[i];
			gameMusicUnPlayed[i] = temp;
		}
	}
	
	public void setMusicVol (float newVal) {
		musicInitialized = true;
		
		//start playing new music if needed
		float oldVol = musicSource.volume;
		musicSource.volume = newVal;
		// A track starts only when the volume rises from below the threshold to at or above it.
		// Lowering the volume leaves the current track playing at the new level.
		if (oldVol < MIN_VOL_TO_PLAY && newVal >= MIN_VOL_TO_PLAY) {
			playMusicTrack (musicModeMenu);
		}
	}
		
	public void setFxVol (float newVal) {
		sfxSource.volume = newVal;
		// A sample click plays at the new level unless an effect is already sounding. Like playFX,
		// it stays silent until setMusicVol has run.
		if (!sfxSource.isPlaying) {
			playFX (SFX_MENU_BUTTON_1);
		}
	}
	
	void Update () {
		// This check runs every frame, so the next track follows a finished one at once. While
		// muted or uninitialized, playMusicTrack does nothing and the check repeats each frame.
		if (!musicSource.isPlaying) {
			//new music is needed
			playMusicTrack (musicModeMenu);
		}
	}
}
