/*
 * Fills the inherited langMap with the English text for a tabletop soccer game, pairing each key
 * (mostly starting with TK_) with the string shown beside it. All of the work happens in the
 * constructor, so a new English object already holds its full set of entries and needs no further
 * setup call. Many values contain TKS_ tokens such as TKS_PLAYER_NAME or TKS_NEW_RANK. Nothing
 * here replaces those tokens, so they stay as literal text in the stored string until other code
 * puts a value in their place. The keys fall into loose groups: errors, boost data, buttons,
 * titles, tutorial steps, settings and reporting.
 */
using UnityEngine;

/// <summary>
/// Inherits langMap from LangFile and declares no members of its own; adding entries is its only
/// job.
/// </summary>
public class English : LangFile {

	/// <summary>
	/// Runs every Add in sequence when the object is created; the blank lines and comment headings
	/// only group related keys for readers.
	/// </summary>
	public English() {
		// This entry and the next share the same opening and differ only in the outcome: the ball
		// moves to a new player here, and to an empty grid in the next entry.
		langMap.Add ("TK_BALL_CONFLICT_TO_PLAYER", "Oops - Conflict Detected!\nThe referee has detected a conflict between you & your opponent, and it has been moved to a new player.");
		langMap.Add ("TK_BALL_CONFLICT_TO_GRID", "Oops - Conflict Detected!\nThe referee has detected a conflict between you & your opponent, and it has been moved to an empty grid");
		// The text names two possible causes, no connection or server trouble, because this one
		// key covers both cases.
		langMap.Add("TK_ERROR_SERVER_CONNECTION", "Ooops - Something has gone wrong.\nEither you don't have an internet connection, or we are having server trouble!");
		langMap.Add("TK_ERROR_WRONG_VERSION", "Your version is out of date!\nYou need to update it before you can play");
		langMap.Add("TK_ERROR_LOGIN_FAILED", "Login Failed");
		// Rejection text for account usernames; custom player names have their own, similar key
		// further down.
		langMap.Add("TK_USERNAME_NOT_ALLOWED", "Sorry - our lawyers don't like that choice.. You'll have to try again");
		langMap.Add("TK_SERVER_ERROR", "Ooops.. It looks like something has gone wrong!");
		langMap.Add("TK_SIGNUP_ERROR_EXISTING_NAME", "Sorry, that name is already taken.");
		// The token stays in the text as written. If a caller swaps TKS_MIN_USERNAME_LENGTH for 3,
		// the result reads "Minimum 3 characters!"; the next key works the same way with
		// TKS_MAX_USERNAME_LENGTH.
		langMap.Add("TK_USERNAME_MIN_LENGTH", "Minimum TKS_MIN_USERNAME_LENGTH characters!");
		langMap.Add("TK_USERNAME_MAX_LENGTH", "Maximum TKS_MAX_USERNAME_LENGTH characters!");
		// The key is spelled FORFIETED, and a lookup must use that spelling; the shorter form
		// later on keeps the same spelling in TK_OPPONENT_FORFIETED_SHORT.
		langMap.Add("TK_OPPONENT_FORFIETED", "Your opponent forfeited the game!");
		// Despite the key name, the text only says where the game goes next, the Resumable Games
		// list, and not that the opponent is offline.
		langMap.Add("TK_OPPONENT_IS_OFFLINE", "This game will be moved to your Resumable Games List");
		langMap.Add("TK_PICK_SHOOT_DIR", "Pick A Direction To Shoot");
		// These three keys give the short result of a shot: saved, missed or scored.
		langMap.Add("TK_GOAL_SAVED", "SAVED");
		langMap.Add("TK_GOAL_MISSED", "MISS!");
		langMap.Add("TK_GOAL_SCORED", "GOAL!!");
		// Ends with a colon and no number, so the count of remaining boosts is shown next to this
		// label.
		langMap.Add("TK_BOOSTS_REMAINING_IN_GAME", "BOOSTS REMAINING IN THIS GAME:");
		langMap.Add("TK_WAITING_FOR_OPPONENT_TO_BE_DONE", "Waiting On Your Opponent To Be Done......");
		// Begins with "Are" and has no subject, so the text only reads as a full sentence when
		// something is placed before it.
		langMap.Add("TK_WAITING_FOR_AI_TO_BE_DONE", "Are Still Thinking....");
		langMap.Add("TK_REPLAYING_LAST_FEW_TURNS", "Replaying last few turns..");
		langMap.Add("TK_ALMOST_HALF_TIME", "Almost Halftime");
		langMap.Add("TK_SECOND_HALF", "Second Half");
		langMap.Add("TK_ALMOST_END_GAME", "Almost Endgame");
		langMap.Add("TK_PLAYERS_MOVING", "Players Moving...");
		langMap.Add("TK_OPPONENT_USED_BOOST", "Opponent Has Used Boosts!");
		// Home, away and both-team variants sit beside the opponent-only wording above, so each
		// case of who used boosts has its own key.
		langMap.Add("TK_HOME_TEAM_USED_BOOSTS", "Home Team Used Boosts!");
		langMap.Add("TK_AWAY_TEAM_USED_BOOSTS", "Away Team Used Boosts!");
		langMap.Add("TK_BOTH_TEAM_USED_BOOSTS", "Both Team Used Boosts!");
		// Four shirt colours are listed here, each keyed by its colour name.
		langMap.Add("TK_COLOR_TEAL", "Teal");
		langMap.Add("TK_COLOR_RED", "Red");
		langMap.Add("TK_COLOR_BLUE", "Blue");
		langMap.Add("TK_COLOR_YELLOW", "Yellow");

		// Player levels are numbered from 1 to 6. For example, level 4 gives "Pro", and a number
		// outside 1 to 6 has no entry here.
		langMap.Add("TK_PLAYER_LEVEL_1", "Novice");
		langMap.Add("TK_PLAYER_LEVEL_2", "Beginner");
		langMap.Add("TK_PLAYER_LEVEL_3", "Advanced");
		langMap.Add("TK_PLAYER_LEVEL_4", "Pro");
		langMap.Add("TK_PLAYER_LEVEL_5", "Expert");
		langMap.Add("TK_PLAYER_LEVEL_6", "Master");

		// TKS_PLAYER_NAME sits inside single quotes in this share text; the same token also
		// appears in the challenge-waiting text below.
		langMap.Add("TK_SOCIAL_GENERAL_SHARE", "I'm playing #TableTopSoccer on iOS - Download it and add me 'TKS_PLAYER_NAME' as a friend! http://share.example/game");
		// This text carries three separate tokens, TKS_TEAM_NAME, TKS_RESULT_SCORE and
		// TKS_MY_NAME, and each must be filled in for the message to read properly.
		langMap.Add("TK_SOCIAL_I_DEFEATED", "I just defeated TKS_TEAM_NAME TKS_RESULT_SCORE in #TableTopSoccer! You think you can take me? --TKS_MY_NAME http://share.example/game");
		// This text uses TKS_LEVEL_UP_RANK, while the level-up popup uses TKS_NEW_RANK, so the
		// same rank has to be put in under two different token names.
		langMap.Add("TK_SOCIAL_LEVEL_UP", "I just reached TKS_LEVEL_UP_RANK in #TableTopSoccer! http://share.example/game");
		// TKS_WAITING_ON_GAMES_COUNT stands for a number and TKS_WAITING_ON_GAMES_WITH for the
		// names that follow "Including games with".
		langMap.Add("TK_RESUMABLE_GAMES_PENDING", "You have TKS_WAITING_ON_GAMES_COUNT resumable games that are ready now!\nIncluding games with TKS_WAITING_ON_GAMES_WITH");
		langMap.Add("TK_CHALLENGED_BY", "You have been challenged by TKS_CHALLENGED_BY_NAME to a new game right now - do you accept?");
		langMap.Add("TK_WAITING_FOR_PLAYER", "Waiting for TKS_PLAYER_NAME to accept or decline your challenge...");
		// The double newline leaves a blank line between the congratulation and the badge
		// sentence.
		langMap.Add("TK_LEVELLED_UP", "Congratulations - You just leveled up to TKS_NEW_RANK!\n\n You get a shiny new Player Badge to show the world!");
		langMap.Add("TK_FORFEIT_CONFIRM", "Are You Sure You Want To Forfeit This Game?");
		// Warns that reaching the resumable game limit blocks resuming games later and challenging
		// offline friends until some games are abandoned.
		langMap.Add("TK_GAME_LIMIT_WARNING", "You have reached the limit of resumable games! You wont be able to resume games later or challenge offline friends until you abandon some of your existing games!");
		langMap.Add("TK_NOTIFICATIONS_REQUEST", "We can send you notifications when friends challenge you to games or if an opponent makes a move in a resumable game");
		langMap.Add("TK_CONFIRM_ABANDON", "Are you sure you want to abandon this game?");
		langMap.Add("TK_WAITING_ON_DATA_FROM_SERVER", "Waiting on the server for data... Hopefully this wont take long!");
		langMap.Add("TK_NOTIFICATIONS_REENABLED", "Your notifications have been re-enabled with our servers - but if you disabled them in the main iOS settings, don't forget to turn them back on!");

		langMap.Add("TK_BOOSTS", "Boosts");
		// First-use texts exist only for the power, marking, time and speed boosts; combo and
		// delay have no first-use entry in this file.
		langMap.Add("TK_FIRST_USE_POWER_BOOST", "POWER BOOST!\n Your players can now pass the ball farther during this turn!");
		// The limit of "up to 3" also appears in TK_BOOST_DATA_DESC_TYPE_3, so a change to the
		// limit means editing both strings.
		langMap.Add("TK_FIRST_USE_MARKING_MODE", "MARKING MODE!\n Drag and release up to 3 of your players onto opponent players and they will follow them until moved somewhere else");
		langMap.Add("TK_FIRST_USE_TIME_BOOST", "MORE TIME!\n You now have more thinking time! The Turn Timer is reset to full!");
		langMap.Add("TK_FIRST_USE_SPEED_BOOST", "SPEED!!\n All your players can now run a little farther for this turn!");
		// Boost types are numbered from 0 to 5, and each number has a name, a short name and a
		// description. For example, type 3 gives "Marking Mode", then "Marking", then the
		// follow-players description.
		langMap.Add("TK_BOOST_DATA_NAME_TYPE_0", "Speed Boost");
		langMap.Add("TK_BOOST_DATA_NAME_TYPE_1", "Power Boost");
		langMap.Add("TK_BOOST_DATA_NAME_TYPE_2", "More Time");
		langMap.Add("TK_BOOST_DATA_NAME_TYPE_3", "Marking Mode");
		langMap.Add("TK_BOOST_DATA_NAME_TYPE_4", "Combo");
		langMap.Add("TK_BOOST_DATA_NAME_TYPE_5", "Delay");
		// The short names match the first word of the full names, except that "More Time" shortens
		// to "Time".
		langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_0", "Speed");
		langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_1", "Power");
		langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_2", "Time");
		langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_3", "Marking");
		langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_4", "Combo");
		langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_5", "Delay");
		langMap.Add("TK_BOOST_DATA_DESC_TYPE_0", "All your players can run a little farther this turn.");
		langMap.Add("TK_BOOST_DATA_DESC_TYPE_1", "Your players can pass the ball farther this turn.");
		langMap.Add("TK_BOOST_DATA_DESC_TYPE_2", "The Turn Timer is reset to full.");
		langMap.Add("TK_BOOST_DATA_DESC_TYPE_3", "Up to 3 of your players follow opponent players.");
		// Type 4 (Combo) is described as pass and shoot in one turn, which matches the COMBO
		// tutorial text later in the file.
		langMap.Add("TK_BOOST_DATA_DESC_TYPE_4", "Pass and shoot in one turn.");
		langMap.Add("TK_BOOST_DATA_DESC_TYPE_5", "One of your players waits a moment before he moves.");
		
		// Buttons
		langMap.Add("TK_BTN_SHOW_ARROW", "SHOW ARROW");
		// The button labels come in show and hide pairs, so a toggle shows the opposite label of
		// its current state.
		langMap.Add("TK_BTN_HIDE_ARROW", "HIDE ARROW");
		langMap.Add("TK_BTN_SHOW_BOOSTS", "SHOW BOOSTS");
		langMap.Add("TK_BTN_HIDE_BOOSTS", "HIDE BOOSTS");
		langMap.Add("TK_BTN_RETRY", "RETRY");
		langMap.Add("TK_BTN_CREATE_ACCOUNT", "CREATE ACCOUNT");		
		// Kept in lowercase, unlike the capitalised button labels around it, as placeholder text
		// inside an entry field.
		langMap.Add("TK_BTN_USERNAME_PLACEHOLDER", "username");		
		langMap.Add("TK_BTN_PLAY", "Play");
		langMap.Add("TK_BTN_RESUMABLE", "Resumable");
		// The key says MANAGE but the label reads "My Team", and tutorial text later points
		// players to the 'My Team' page by that label.
		langMap.Add("TK_BTN_MANAGE", "My Team");
		langMap.Add("TK_BTN_FRIENDS", "Friends");
		// Has the same value as TK_BOOSTS, but it is a separate key, so the two can be changed
		// independently.
		langMap.Add("TK_BTN_BOOSTS", "Boosts");
		langMap.Add("TK_BTN_LEADERS", "Leaders");
		langMap.Add("TK_BTN_REPLAYS", "Replays");
		langMap.Add("TK_BTN_SETTINGS", "Settings");		
		// A second quit key, TK_BTN_QUIT, appears later with an upper-case value, so the two quit
		// buttons differ in case.
		langMap.Add("TK_BTN_MM_QUIT", "Quit");		
		langMap.Add("TK_BTN_SHARE", "Share");
		langMap.Add("TK_BTN_PLAY_SOLO", "Play Solo");
		langMap.Add("TK_BTN_TUTORIAL", "Tutorial");		
		langMap.Add("TK_BTN_PLAY_ONLINE", "Play Online");
		langMap.Add("TK_BTN_CHALLENGE_FRIEND", "Challenge Friend");
		langMap.Add("TK_BTN_BACK", "BACK");
		langMap.Add("TK_BTN_REFRESH", "REFRESH");		
		langMap.Add("TK_BTN_RESUME_NOW", "RESUME NOW");
		langMap.Add("TK_BTN_WATCH_REPLAY", "WATCH REPLAY");
		langMap.Add("TK_BTN_ABANDON_GAME", "ABANDON GAME");
		langMap.Add("TK_BTN_NEXT_AVATAR", "NEXT AVATAR");
		langMap.Add("TK_BTN_BOOST_STORE", "BOOST STORE");
		langMap.Add("TK_BTN_ADD_FRIEND", "ADD FRIEND");
		// The key says DE_FRIEND, while the label reads "REMOVE FRIEND".
		langMap.Add("TK_BTN_DE_FRIEND", "REMOVE FRIEND");
		langMap.Add("TK_BTN_WATCH_RECENT_GAME", "WATCH RECENT");
		langMap.Add("TK_BTN_REENABLE_NOTIFICATIONS", "RE-ENABLE NOTIFICATIONS");
		langMap.Add("TK_BTN_CANCEL", "CANCEL");
		langMap.Add("TK_BTN_REPLAY", "REPLAY");
		langMap.Add("TK_BTN_MENU", "MENU");
		// The key ends in CHANGE_CAMERA, but the label is only "CAMERA".
		langMap.Add("TK_BTN_CHANGE_CAMERA", "CAMERA");
		langMap.Add("TK_BTN_RESUME_LATER", "RESUME LATER");
		langMap.Add("TK_BTN_BACK_TO_GAME", "BACK TO GAME");
		langMap.Add("TK_BTN_FORFEIT", "FORFEIT");
		langMap.Add("TK_BTN_OK", "OK");
		langMap.Add("TK_BTN_VIEW_NOW", "VIEW NOW");
		langMap.Add("TK_BTN_ACCEPT", "ACCEPT");
		langMap.Add("TK_BTN_DECLINE", "DECLINE");		
		langMap.Add("TK_BTN_ABANDON", "ABANDON");
		langMap.Add("TK_BTN_SEARCH", "SEARCH");

		// Titles
		langMap.Add("TK_TITLE_RESUMABLE_GAMES", "RESUMABLE GAMES");
		// Although it has a TITLE prefix, this value is a full sentence shown when the resumable
		// list is empty.
		langMap.Add("TK_TITLE_NO_RESUMABLE_GAMES", "You don't currently have any resumable games");
		// The key says MANAGE_TEAM, while the title reads "CUSTOMIZE".
		langMap.Add("TK_TITLE_MANAGE_TEAM", "CUSTOMIZE");
		langMap.Add("TK_TITLE_TEAM_NAME", "TEAM NAME");
		langMap.Add("TK_TITLE_FORMATION_TYPE", "FORMATION");
		langMap.Add("TK_TITLE_SHIRT_COLOR", "SHIRT COLOR");
		langMap.Add("TK_TITLE_AVAILABLE_NOW", "Available Now!");
		// A full sentence for the empty friends list, paired with the ALL FRIENDS heading below.
		langMap.Add("TK_TITLE_NO_FRIENDS", "You have not added any friends yet! Please go coerce some people to start playing Tabletop Soccer!");
		langMap.Add("TK_TITLE_ALL_FRIENDS", "ALL FRIENDS");
		langMap.Add("TK_TITLE_ADD_FRIEND", "ADD FRIEND");
		langMap.Add("TK_TITLE_FRIEND_NOT_FOUND", "Not Found..");
		langMap.Add("TK_TITLE_FRIEND_IS_YOU", "That's You!!");
		langMap.Add("TK_TITLE_SEARCHING", "Searching...");
		langMap.Add("TK_TITLE_WINS", "WINS");
		langMap.Add("TK_TITLE_LOSSES", "LOSSES");
		langMap.Add("TK_TITLE_DRAWS", "DRAWS");
		langMap.Add("TK_TITLE_LEADERBOARD_PAGE", "LEADERBOARD");
		langMap.Add("TK_TITLE_TOP_TEAMS", "TOP TEAMS");

		langMap.Add("TK_TITLE_GRAPHICS", "GRAPHICS");
		// Four graphics levels are listed, running from Fastest to Best.
		langMap.Add("TK_TITLE_GRAPHICS_LEVEL_FASTEST", "Fastest");
		langMap.Add("TK_TITLE_GRAPHICS_LEVEL_GOOD", "Good");
		langMap.Add("TK_TITLE_GRAPHICS_LEVEL_GREAT", "Great");
		langMap.Add("TK_TITLE_GRAPHICS_LEVEL_BEST", "Best");

		langMap.Add("TK_TITLE_REWATCHABLE_GAMES_TITLE", "WATCH GAMES");				
		langMap.Add("TK_TITLE_REWATCHABLE_PANEL_TITLE", "RECENT GAMES");					
		langMap.Add("TK_TITLE_KICK_OFF", "KICK OFF");
		// Unlike the titles around it, this key has no TITLE prefix.
		langMap.Add("TK_RECAP", "RECAP");
		langMap.Add("TK_TITLE_GAME_READY", "GAME READY");
		langMap.Add("TK_TITLE_FINDING_GAME", "FINDING GAME");
		langMap.Add("TK_TITLE_SEARCHING_FOR_GAMES", "Searching For Games...");	
		langMap.Add("TK_TITLE_GAME_DETAILS", "GAME DETAILS");	

		// Short labels for points earned and the running total.
		langMap.Add("TK_TITLE_POINTS_EARNED", "Earned");	
		langMap.Add("TK_TITLE_POINTS_TOTAL", "Total");	
		
		langMap.Add("TK_OPPONENT_IS", "Opponent Is");
		langMap.Add("TK_YOU_ARE", "You Are");
		// Both key spellings are used: TK_FORFIET for "Forfeit" and TK_FORFEITED for "Forfeited".
		langMap.Add("TK_FORFIET", "Forfeit");
		langMap.Add("TK_FORFEITED", "Forfeited");
		langMap.Add("TK_YOU_FORFEIT", "You Forfeit");
		langMap.Add("TK_OPPONENT_FORFIETED_SHORT", "Opponent Forfeited");
		langMap.Add("TK_INCOMPLETE", "Incomplete");
		langMap.Add("TK_STILL_IN_PROGRESS", "Still In Progress");
		langMap.Add("TK_GOALS", "Goals");
		langMap.Add("TK_DRAW", "Draw");
		langMap.Add("TK_LOSS", "Loss");
		// "Loss" and "Defeat" are separate keys with separate values.
		langMap.Add("TK_DEFEAT", "Defeat");
		langMap.Add("TK_WIN", "Win");
		langMap.Add("TK_YOU_WIN", "You Win");

		langMap.Add("TK_READY", "READY!");		
		// Two tokens share one string. For example, filling in 12 and 40 gives "TURN 12 OF 40".
		langMap.Add("TK_TURN_STATUS", "TURN TKS_TURN_NUM OF TKS_MAX_TURNS");		
		langMap.Add("TK_WAITING_FOR_OPPONENT", "WAITING FOR OPPONENT");		
		langMap.Add("TK_WAITING_ON_SERVER", "WAITING FOR SERVER");		
		langMap.Add("TK_PENDING_GAME", "PENDING GAME");
		langMap.Add("TK_TOTAL_GOALS_SCORED", "Total Goals Scored:");
		langMap.Add("TK_TYPE_USERNAME", "Type in a username...");
		// TKS_NEXT_RANK is filled in with the rank that follows the player's current one.
		langMap.Add("TK_TITLE_RANK_PROGRESS", "PROGRESS TO TKS_NEXT_RANK");
		langMap.Add("TK_BTN_HIDE_TIPS", "HIDE TIPS");
		langMap.Add("TK_BTN_SHOW_TIPS", "SHOW TIPS");
		
		// This key has no TK_ prefix and is separate from TK_TUTORIAL_TEXT_TURN_1, which appears
		// further down with different text.
		langMap.Add("TUTORIAL_TEXT_1", "Great - We covered camera pan and zoom.\nBoth Teams need to set their player moves before the time runs out - for now the timer is very slow.\nFollow the on-screen tips and we will go over passing and moving...");

		langMap.Add("TK_BTN_QUIT", "QUIT");
		// Tutorial turn keys are spread over several blocks in this file; the turns present are 1,
		// 2 and 4 through 25.
		langMap.Add("TK_TUTORIAL_TEXT_TURN_13", "WOW - That was a Lucky goal!\n\nNow your opponent has the ball - you should steal it!\nA player will steal the ball by touching it, so you need to anticipate your opponent.");
		langMap.Add("TK_TUTORIAL_TEXT_TURN_14", "Now Move This Player Here");
		langMap.Add("TK_TUTORIAL_TEXT_TURN_15", "Now Move This Player");
		langMap.Add("TK_TUTORIAL_TEXT_TURN_17", "Now PASS The Ball Here");
		langMap.Add("TK_TUTORIAL_TEXT_TURN_18", "Did you notice how the Red Passing Area got bigger the farther you pass? If you pass too far, it may not land exactly where you expect... Passing Accuracy and Distance are skills that you can upgrade as you play.");
		langMap.Add("TK_TUTORIAL_TEXT_TURN_19", "MOVE This Player To Receive The Ball");
		langMap.Add("TK_TUTORIAL_TEXT_TURN_20", "Now my favorite boost - The COMBO!\nCombo lets you PASS AND SHOOT in one turn - dont forget the opponent can always intercept the ball if they touch it, so be careful...");
		langMap.Add("TK_TUTORIAL_TEXT_TURN_21", "Another lucky shot!\nThat covered the basics - But you will find a lot more to learn once you play some real games!");
		langMap.Add("TK_TUTORIAL_TEXT_TURN_22", "As you play you will earn points that allow you to upgrade your players to match your play style - Check Out the 'My Team' Page to upgrade players, customize your formation, team, player names and more.");
		// The "4x more points" figure also appears in TK_CUSTOM_PLAYERS_HELP_TEXT_4, so the two
		// texts should state the same multiplier.
		langMap.Add("TK_TUTORIAL_TEXT_TURN_24", "Keep in mind that you earn 4x more points when playing other players, so you can upgrade MUCH faster than Solo games.\n");
		langMap.Add("TK_ONLINE_RESUMABLE_GAME_PENDING", "You have been added to the list! If you have notifications enabled, we will tell you when your game is ready, or just keep an eye on your Resumable Games list.");
		langMap.Add("TK_PLACEHOLDER_EMAIL", "Email Address");
		langMap.Add("TK_BTN_RECOVER_ACCOUNT", "Recover Existing Account");
		langMap.Add("TK_BTN_SEND_EMAIL", "Send Email");
		// Starts the account recovery flow: enter an email, receive a code, then enter the code,
		// using the keys that follow.
		langMap.Add("TK_TEXT_RECOVER_INTRO", "If you have an existing Username for TableTop Soccer, enter the email address associated with it and we will send you an email with a code to recover or transfer your existing account to this device!");
		langMap.Add("TK_TEXT_RECOVER_CONFIRM", "We have sent you an active recovery code - check your email!");

		langMap.Add("TK_PLACEHOLDER_ENTER_RECOVER_CODE", "enter recovery code");
		langMap.Add("TK_BTN_LATER", "Later");

		// Two separate texts cover an empty email field and an invalid one.
		langMap.Add("TK_ERROR_NO_EMAIL_ENTERED", "Please enter your email...");
		langMap.Add("TK_ERROR_INVALID_EMAIL_ENTERED", "Please enter a valid email..");
		langMap.Add("TK_RECOVER_LOOKING_FOR_ACCOUNT", "Searching for your account...");
		langMap.Add("TK_ERROR_EMAIL_NOT_FOUND", "That Email address is not associated with an account");

		// The recovery code check has the same pair of empty and invalid texts, plus a not-found
		// text.
		langMap.Add("TK_ERROR_NO_CODE_ENTERED", "Please enter your recovery code...");
		langMap.Add("TK_ERROR_INVALID_CODE_ENTERED", "Please enter a valid recovery code...");
		langMap.Add("TK_ERROR_RECOVERY_KEY_NOT_FOUND", "That code was not found");

		// Ends with a blank line after "Penalty Shootout!", and the text sets the number of shoot
		// directions at 5 goals.
		langMap.Add("TK_TEXT_PENALTY_SHOOTOUT_STARTED", "Penalty Shootout!\n\nThis game needs a winner - your players will now take it in turns to shoot goals, the team with the most goals will win this match!\nYou need the shoot direction for 5 goals - Good Luck!");
		langMap.Add("TK_GOAL_ATTEMPT", "PENALTY");

		langMap.Add("TK_TITLE_POINTS", "POINTS");
		langMap.Add("TK_GOALKEEPER_NAME", "GoalKeeper");
		langMap.Add("TK_BTN_SAVE", "Save");
		langMap.Add("TK_BTN_RESET_POINTS", "Reset Points");
		langMap.Add("TK_CUSTOMIZE_POINTS_AVAILABLE", "POINTS AVAILABLE:");
		langMap.Add("TK_CUSTOMIZE_PLAYER_TITLE", "CUSTOMIZE PLAYERS");
		langMap.Add("TK_BTN_CUSTOMIZE_FORMATION", "CUSTOMIZE FORMATION");

		langMap.Add("TK_CUSTOMIZE_PLAYER_NAME", "Player Name");
		langMap.Add("TK_SEX_MALE", "Male");
		langMap.Add("TK_SEX_FEMALE", "Female");
		langMap.Add("TK_TOKEN_TYPE_SQUARE", "Square");
		langMap.Add("TK_TOKEN_TYPE_CIRCLE", "Circle");
		langMap.Add("TK_TOKEN_TYPE_DIAMOND", "Diamond");

		langMap.Add("TK_SKILL_SHOOTING_SKILL", "Shooting Accuracy");
		langMap.Add("TK_SKILL_TACKLING_SKILL", "Tackling Area");
		langMap.Add("TK_SKILL_PASS_ACCURACY_SKILL", "Pass Accuracy");
		langMap.Add("TK_SKILL_PASS_DISTANCE_SKILL", "Pass Distance");
		langMap.Add("TK_SKILL_RUNNING_SPEED_SKILL", "Running Speed");
		langMap.Add("TK_SKILL_GOAL_KEEPER_SAVING", "Saving Skill");
		langMap.Add("TK_SKILL_GOAL_KEEPER_THROWING_ACCURACY", "Throw Accuracy");
		langMap.Add("TK_SKILL_GOAL_KEEPER_THROWING_DISTANCE", "Throw Distance");

		langMap.Add("TK_CUSTOMIZE_PLAYER_SELECT_A_PLAYER", "Select a player on the left and customize their name, physical appearance and then use your available points to customize their skills!");
		// Carries TKS_POINTS_USED, a token whose name also appears below as a key of its own.
		langMap.Add("TK_CUSTOMIZE_PLAYER_CONFIRM_BACK_TEXT", "You have made changes to your players! You have spent TKS_POINTS_USED points upgrading your team - do you want to save these changes?");
		langMap.Add("TK_CUSTOMIZE_PLAYER_CONFIRM_BACK_WITH_MODEL_OR_NAME_CHANGES_TEXT", "Do you want to save the changes you made to your team?");
		// TKS_POINTS_USED is added as a key with the value "POINTS_USED", and the same name is
		// used as a token in the texts before and after it.
		langMap.Add("TKS_POINTS_USED", "POINTS_USED");
		langMap.Add("TK_BTN_NO", "No");
		langMap.Add("TK_BTN_UPGRADE_POINTS_AVAILABLE", "TKS_POINTS_USED Points Available" );
		langMap.Add("TK_TEXT_RESET_POINTS", "You can reset all your players points and re-spend them to customize your team again.");
		langMap.Add("TK_BTN_RESET", "Reset");
		langMap.Add("TK_LABEL_SKILLS_CORE", "Core Skills:");
		langMap.Add("TK_LABEL_SKILLS_SPECIAL", "Special Skills:");
		// The figure of 50 points per increase is fixed in this text and does not come from a
		// value in code.
		langMap.Add("TK_LABEL_SKILLS_SPECIAL_DESC", "These powerfull skills require 50 points per increase");
		langMap.Add("TK_LABEL_SKILLS_GOALKEEPER_SKILLS", "GoalKeeper Skills:");

		// The Text We use in the Commentary
		langMap.Add ("TK_COMMENTARY_TEXT_KEY2", "Sloppy pass by TKS_COMMENTARY_PLAYER_ID");
		// The commentary keys are numbered KEY2 and KEY4, and each includes
		// TKS_COMMENTARY_PLAYER_ID where the player is named.
		langMap.Add ("TK_COMMENTARY_TEXT_KEY4", "TKS_COMMENTARY_PLAYER_ID attempts a Goal...");
		langMap.Add ("TK_COMMENTARY_INTERCEPT_FIRST", "TKS_COMMENTARY_PLAYER_ID is on the ball");
		
		langMap.Add("TK_BTN_SHOW_NAMES", "SHOW NAMES");
		langMap.Add("TK_BTN_HIDE_NAMES", "HIDE NAMES");
		// Rejection text for custom player names, separate from the username rejection at the top
		// of the file.
		langMap.Add("TK_CUSTOM_PLAYER_NAME_NOT_ALLOWED", "Sorry - our lawyers did not approve the player name you just entered.. You will have to pick something else");
		langMap.Add("TK_BTN_FORMATION_WITHOUT_BALL", "Without Ball");
		langMap.Add("TK_BTN_FORMATION_WITH_BALL", "With Ball");
		langMap.Add("TK_TITLE_FORMATIONS_PAGE", "FORMATION");
		// Explains the rule that a 'With Ball' formation needs a player in the ball's grid; the
		// next key is the error shown when that rule is broken.
		langMap.Add("TK_TEXT_FORMATIONS_PAGE", "Drag your players to where you want them to be positioned at the start of the game. When setting 'With Ball' you must have one player in the grid with the ball");
		langMap.Add("TK_FORMATION_INVALID", "Your 'With Ball' formation is not valid - there must be a player in the same Grid as the ball! You need to fix this before you can save.");
		langMap.Add("TK_TITLE_SCROLL_DIRECTION_NORMAL", "Normal");
		// The key is spelled REVERESED, and a lookup must use that spelling.
		langMap.Add("TK_TITLE_SCROLL_DIRECTION_REVERESED", "Reversed");
		langMap.Add("TK_REPLAY_NOT_CURRENTLY_AVAILABLE", "Sorry - This replay was created in an older version of the game and is not currently available.");
		langMap.Add("TK_PENALTYS", "Penalties");
		langMap.Add("TK_BTN_HELP", "Help");
		// States a cap of 300 points per player, which is fixed in the text itself.
		langMap.Add("TK_CUSTOM_PLAYERS_HELP_TEXT_1", "Customize your players names, appearance and upgrade their skills by using points earned from playing games.\n\nEach player can be upgraded to a maximum of 300 points - so you will have to specialize each of your players! If you change your mind about how you upgraded your players, you can use a Reset to get all of the points back and re-spend them.");
		langMap.Add("TK_CUSTOM_PLAYERS_HELP_TEXT_2", "You can upgrade the following Player skills:\nShooting Accuracy: Increases goal accuracy\nTackling Area: Makes it easier to steal the ball\nPass Accuracy: Increases accuracy of long passes\nRunning Speed: Allows player to move 1 grid farther\nPass Distance: Allows player to pass 1 grid farther");
		langMap.Add("TK_CUSTOM_PLAYERS_HELP_TEXT_3", "You can upgrade the following Goal Keeper skills:\nSaving Skill: Increases chance of saving goals\nThrow Accuracy: Increases accuracy of long throw-ins\nThrow Distance: Allows keeper to throw 1 grid farther");
		// This text repeats the multiplier from the tutorial as 4X, with an upper-case X.
		langMap.Add("TK_CUSTOM_PLAYERS_HELP_TEXT_4", "Earn more points by playing Online Games. You earn 4X more points playing Online than you do playing Solo games - so get out there and test your skills!");
		langMap.Add("TK_MAX_POINTS_REACHED", "MAX POINTS REACHED!");
		langMap.Add("TK_TOTAL_POINTS", "Upgrade Points:");
		langMap.Add("TK_WAITING_ON_OPPOENT_PEN", "Waiting on your opponent to pick their penalty shoot directions....");
		// Explains that logging in here ends the session on the other device, since only one
		// device may be logged in at a time.
		langMap.Add("TK_ERROR_LOGGED_OUT", "This account has been logged in from another device! You can only be logged in from one device at a time. If you login here, your other device will log out...");
		langMap.Add("TK_BTN_CHANGE_RESOLUTION", "Change Resolution");
		langMap.Add("TK_RESOLUTION_TITLE", "RESOLUTION");
		// Full screen and windowed are paired labels under the resolution title.
		langMap.Add("TK_BTN_FULL_SCREEN", "Full Screen");
		langMap.Add("TK_BTN_WINDOWED", "Windowed");

		// TUTORIAL TEXT
		langMap.Add("TK_TUTORIAL_TEXT_TURN_16", "Nice Steal - Lets do something unexpected and use a POWER BOOST!\nYou can only use 8 boosts per game, so use them wisely. You activate them by tapping the BOOST buttons at the top of screen.");
		langMap.Add ("TK_TUTORIAL_TEXT_TURN_5", "DRAG To The PURPLE Square And RELEASE");
		langMap.Add ("TK_TUTORIAL_TEXT_TURN_2", "Now DRAG To The PURPLE Square And RELEASE");
		langMap.Add ("TK_TUTORIAL_TEXT_TURN_9", "DRAG AND RELEASE To Finish The Move");
		langMap.Add ("TK_TUTORIAL_TEXT_TURN_11", "DRAG AND RELEASE To Pass The Ball Here");
		// This is the heading for the Normal and Reversed scroll direction labels defined above.
		langMap.Add ("TK_TITLE_SCROLL_DIRECTION", "CAMERA PANNING");
		// The double newline splits the matchmaking explanation from the suggestion to tap
		// Resumable.
		langMap.Add ("TK_WAITING_FOR_GAME_TIP", "Your game will begin when another player becomes available - We will try to match you with a player of a similar skill level.\n\nNot enough time to wait?\nTap Resumable to be added to the list of waiting players and the game will show up on the Main Menu when ready.");
		
		// ToolTips
		langMap.Add ("TK_SPEED_UP_TIMER_TIP_TEXT", "CLICK & HOLD HERE TO SPEED UP...");
		langMap.Add ("TK_HELP_TIP_MOVE", "Click & Drag players to move them");
		langMap.Add ("TK_HELP_TIP_PASS", "Double Click & Drag in an empty space to pass the ball");
		// Has the same text as TK_TUTORIAL_TEXT_TURN_7, but under a separate key.
		langMap.Add ("TK_HELP_TIP_CAM_ZOOM", "Camera Zoom - Mouse Wheel or Z/X");

		langMap.Add ("TK_TUTORIAL_TEXT_TURN_6", "Pan The Camera - RIGHT CLICK and DRAG");
		langMap.Add ("TK_TUTORIAL_TEXT_TURN_7", "Camera Zoom - Mouse Wheel or Z/X");
		// These tutorial steps describe mouse input (click, double click, right-click drag),
		// unlike the touch words in some earlier texts.
		langMap.Add ("TK_TUTORIAL_TEXT_TURN_1", "Start Passing The Ball - DOUBLE CLICK AND HOLD ANY EMPTY SPACE");
		langMap.Add ("TK_TUTORIAL_TEXT_TURN_4", "To Move A Player, Just CLICK AND HOLD");
		// Explains that a turn ends when the timer runs out, or sooner if the player clicks and
		// holds the timer.
		langMap.Add ("TK_TUTORIAL_TEXT_END_FIRST_TURN", "Now that you have told some players what to do, you can end this turn.\nTurns end when the timer runs out, or you can speed it up if you CLICK and HOLD the timer.\nIn a normal game, you can move all your players and change your moves - until the timer runs out!");
		langMap.Add ("TK_TUTORIAL_TEXT_TURN_8", "CLICK AND HOLD This Player To Start A Move");
		langMap.Add ("TK_TUTORIAL_TEXT_TURN_10", "Start Another Pass - DOUBLE CLICK AND HOLD in any EMPTY grid");
		langMap.Add ("TK_TUTORIAL_TEXT_TURN_12", "You are close enough to try SHOOTING! CLICK The Shoot Button");
		langMap.Add ("TK_TUTORIAL_TEXT_TURN_23", "Play over a few days by choosing Resume Later from the In-Game Menu - Games waiting on you will show up on the Main Menu\nChallenge your Friends by adding them from the Friends screen!");
		langMap.Add ("TK_TUTORIAL_TEXT_TURN_25", "Thanks for playing TableTop Soccer!\nTableTop Soccer is also available on iOS - check it out to play from your mobile device and get notifications.\nGood luck and enjoy the game!");
		// Asks for an email and gives the reasons; the next key is the shorter optional version of
		// the same request.
		langMap.Add ("TK_TEXT_SUGGEST_ADD_EMAIL", "You have not set an email address for your account yet - if you delete the game or want to link your account to your mobile device to take games to go we need an email address.\nWe only ever send emails when you want to recover your account and never sell your information!");
		langMap.Add ("TK_TEXT_OPTIONAL_EMAIL_SET", "Associate your account to your email, which allows you to link to steam/mobile to play on multiple devices or recover your account if you ever need to.");
		langMap.Add ("TK_START_TUTORIAL_POPUP_TEXT", "Welcome!\n\nThank you for playing TableTop Soccer - New players should start with the Tutorial. You can start it now, or later from the Play menu!");

		langMap.Add("TK_BTN_AUDIO", "AUDIO");
		langMap.Add("TK_BTN_MAIN", "GENERAL");
		// Separate volume headings for music and sound effects, shown under the AUDIO and GENERAL
		// tabs.
		langMap.Add ("TK_TITLE_MUSIC_VOLUME", "MUSIC VOLUME");
		langMap.Add ("TK_TITLE_SOUNDFX_VOLUME", "SOUND FX VOLUME");

		langMap.Add ("TK_TITLE_CREDITS", "CREDITS");
		langMap.Add("TK_BTN_CREDITS", "Credits");

		// The credits intro comes first, followed by the role titles for each group of
		// contributors.
		langMap.Add("TK_CREDITS_INTRO", "The following amazing people were critical in helping me to make TableTop Soccer what is is - HUGE thanks to all of these great people!");
		langMap.Add("TK_CREDITS_TITLE_CODING", "Coding & Graphics:");
		langMap.Add("TK_CREDITS_TITLE_SOUND", "Music & Sound Engineering");
		langMap.Add("TK_CREDITS_TITLE_EDITOR", "Senior Editor");
		langMap.Add("TK_CREDITS_TITLE_TRANSLATOR", "Senior Translator");
		langMap.Add ("TK_CREDITS_TITLE_TESTERS", "Testers");

		langMap.Add ("TK_TITLE_LANGUAGE", "LANGUAGE");
		// Most language names are written in English, but Spanish and Russian use their native
		// spelling, so the source file must be saved and read as Unicode for those values to load
		// as shown.
		langMap.Add("TK_DUTCH", "Dutch");
		langMap.Add("TK_ENGLISH", "English");
		langMap.Add("TK_FRENCH", "French");
		langMap.Add("TK_ITALIAN", "Italian");
		langMap.Add("TK_SPANISH", "Español");
		langMap.Add("TK_RUSSIAN", "Русский");
		langMap.Add ("TK_PORTUGUESE", "Portuguese");

		// The labels for the two challenge modes: a live game or a resumable one.
		langMap.Add ("TK_BTN_CHALLENGE_LIVE", "Start Live Game");
		langMap.Add ("TK_BTN_CHALLENGE_RESUMABLE", "Start Resumable Game");
		langMap.Add ("TK_OFFLINE_FRIENDS", "Offline");
		langMap.Add ("TK_ONLINE_FRIENDS", "Online Now");
		langMap.Add ("TK_EXIT_CONFIRM", "Are you sure you want to Exit?");
		
		// Shown when the account has been reported enough times to be added to the ban list.
		langMap.Add ("TK_BANNED", "Sorry - You have been reported enough times by your opponents, that we have added you to the ban list... If you think this is a mistake, email us: admin@game-support.example");
		// The report text asks players not to overuse the feature; the confirmation text follows
		// after the button label.
		langMap.Add ("TK_REPORT_PLAYER", "Do you think your opponent is cheating or hacking? You can report them here and we will investigate. Remember, some people are just really good - be a good sport, if your opponent is just better than you, practice!\n\nPlease dont abuse this feature, or we will ignore future requests that come from you....");
		langMap.Add ("TK_BTN_REPORT", "Report");
		langMap.Add ("TK_REPORT_PLAYER_CONFIRMED", "OK- Thanks for telling us, we will take a look at this game in our logs. If we find out they are hacking, we will take action.");
		langMap.Add ("TK_BTN_REPORT_PLAYER", "Report Player");
		
		// The bug report flow uses an intro, a description prompt, a thank-you outro and a submit
		// label, in that order.
		langMap.Add ("TK_BTN_REPORT_BUG", "Report Bug");
		langMap.Add ("TK_REPORT_BUG_INTRO", "If you think you have found a bug/problem, please tell us about it and we will take a look!");
		langMap.Add ("TK_REPORT_BUG_DESC", "Describe the bug/problem in as much detail as you can - and if you can, how we can reproduce it...");
		langMap.Add ("TK_REPORT_BUG_OUTRO", "Thank you for taking the time to submit a bug report. We will look at this as soon as we can.");
		langMap.Add ("TK_REPORT_BUG_SUBMIT",  "Submit Bug");

		// The final group gives labels for the most recent game, friends in a game now, and the
		// friend name entry field.
		langMap.Add ("TK_MOST_RECENT_GAME", "Your Last Game");
		langMap.Add ("TK_IN_GAME_FRIENDS", "In Game Now");
		langMap.Add ("TK_ENTER_FRIEND_NAME", "Enter Friends Name...");
	}
}
