/*
 * Maps text keys to strings in the active language and lets the UI step through eight languages in
 * a fixed order. initTextTranslator fills an ordered list of language ids and a map from each id
 * to a LangFile instance, then picks a starting language from the device's system language.
 * SetLang stores the chosen LangFile together with its position in the ordered list, and
 * nextLangage and prevLangage move through that list with wrap-around. getTextForKey reads from
 * the active LangFile's langMap, and SetTextForButton writes one of those results onto a button's
 * Text. initTextTranslator has to run first: until then the id list is null and the map is empty,
 * so SetLang and the stepping methods throw, and getTextForKey returns only its not-found marker.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This is a MonoBehaviour but has no Awake or Start, so nothing here calls initTextTranslator by
/// itself; its owner must call it exactly once. A second call rebuilds langIdMap, but
/// availableLangsMap.Add then throws an ArgumentException on the first duplicate key.
/// </summary>
public class TextTranslator : MonoBehaviour {

	/// <summary>
	/// Each constant holds its own name as its value, so the string passed to getTextForKey is the
	/// same text used as the key in every LangFile's langMap. A key that is missing from the active
	/// language's map is never an error here: the lookup just returns the not-found marker.
	/// </summary>
	public const string TK_BALL_CONFLICT_TO_PLAYER = "TK_BALL_CONFLICT_TO_PLAYER";
	public const string TK_BALL_CONFLICT_TO_GRID = "TK_BALL_CONFLICT_TO_GRID";
	public const string TK_OPPONENT_FORFIETED = "TK_OPPONENT_FORFIETED";
    public const string TK_OPPONENT_IS_OFFLINE = "TK_OPPONENT_IS_OFFLINE";
	public const string TK_PICK_SHOOT_DIR = "TK_PICK_SHOOT_DIR";
	public const string TK_GOAL_SAVED = "TK_GOAL_SAVED";
    public const string TK_GOAL_MISSED = "TK_GOAL_MISSED";
	public const string TK_GOAL_SCORED = "TK_GOAL_SCORED";
	public const string TK_BOOSTS_REMAINING_IN_GAME = "TK_BOOSTS_REMAINING_IN_GAME";
	public const string TK_SECOND_HALF = "TK_SECOND_HALF";
	public const string TK_COLOR_TEAL = "TK_COLOR_TEAL";
	public const string TK_COLOR_RED = "TK_COLOR_RED";
	public const string TK_COLOR_YELLOW = "TK_COLOR_YELLOW";
	public const string TK_COLOR_BLUE = "TK_COLOR_BLUE";
	public const string TK_OPPONENT_USED_BOOST = "TK_OPPONENT_USED_BOOST";
	public const string TK_PLAYERS_MOVING = "TK_PLAYERS_MOVING";
	public const string TK_HOME_TEAM_USED_BOOSTS = "TK_HOME_TEAM_USED_BOOSTS";
	public const string TK_AWAY_TEAM_USED_BOOSTS = "TK_AWAY_TEAM_USED_BOOSTS";
	public const string TK_BOTH_TEAM_USED_BOOSTS = "TK_BOTH_TEAM_USED_BOOSTS";
	public const string TK_ALMOST_HALF_TIME = "TK_ALMOST_HALF_TIME";
	public const string TK_ALMOST_END_GAME = "TK_ALMOST_END_GAME";
	public const string TK_ERROR_SERVER_CONNECTION = "TK_ERROR_SERVER_CONNECTION";
	public const string TK_ERROR_WRONG_VERSION = "TK_ERROR_WRONG_VERSION";
	public const string TK_ERROR_LOGIN_FAILED = "TK_ERROR_LOGIN_FAILED";
	public const string TK_REPLAYING_LAST_FEW_TURNS = "TK_REPLAYING_LAST_FEW_TURNS";
	public const string TK_SOCIAL_GENERAL_SHARE = "TK_SOCIAL_GENERAL_SHARE";
	public const string TK_SOCIAL_I_DEFEATED = "TK_SOCIAL_I_DEFEATED";
	public const string TK_PLAYER_LEVEL_1 = "TK_PLAYER_LEVEL_1";
	public const string TK_PLAYER_LEVEL_2 = "TK_PLAYER_LEVEL_2";
	public const string TK_PLAYER_LEVEL_3 = "TK_PLAYER_LEVEL_3";
	public const string TK_PLAYER_LEVEL_4 = "TK_PLAYER_LEVEL_4";
	public const string TK_PLAYER_LEVEL_5 = "TK_PLAYER_LEVEL_5";
	public const string TK_PLAYER_LEVEL_6 = "TK_PLAYER_LEVEL_6";
	public const string TK_SOCIAL_LEVEL_UP = "TK_SOCIAL_LEVEL_UP";
	public const string TK_RESUMABLE_GAMES_PENDING = "TK_RESUMABLE_GAMES_PENDING";
	public const string TK_CHALLENGED_BY = "TK_CHALLENGED_BY";
	public const string TK_WAITING_FOR_PLAYER = "TK_WAITING_FOR_PLAYER";
	public const string TK_LEVELLED_UP = "TK_LEVELLED_UP";
	public const string TK_FIRST_USE_POWER_BOOST = "TK_FIRST_USE_POWER_BOOST";
	public const string TK_FIRST_USE_MARKING_MODE = "TK_FIRST_USE_MARKING_MODE";
	public const string TK_FIRST_USE_TIME_BOOST = "TK_FIRST_USE_TIME_BOOST";
	public const string TK_FIRST_USE_SPEED_BOOST = "TK_FIRST_USE_SPEED_BOOST";
	public const string TK_BTN_SHOW_ARROW = "TK_BTN_SHOW_ARROW";
	public const string TK_BTN_HIDE_ARROW = "TK_BTN_HIDE_ARROW";
	public const string TK_BTN_SHOW_BOOSTS = "TK_BTN_SHOW_BOOSTS";
	public const string TK_BTN_HIDE_BOOSTS = "TK_BTN_HIDE_BOOSTS";
	public const string TK_WAITING_FOR_OPPONENT_TO_BE_DONE = "TK_WAITING_FOR_OPPONENT_TO_BE_DONE";
	public const string TK_WAITING_FOR_AI_TO_BE_DONE = "TK_WAITING_FOR_AI_TO_BE_DONE";
	public const string TK_HELP_TIP_MOVE = "TK_HELP_TIP_MOVE";
	public const string TK_HELP_TIP_PASS = "TK_HELP_TIP_PASS";
	public const string TK_HELP_TIP_CAM_PAN = "TK_HELP_TIP_CAM_PAN";
	public const string TK_HELP_TIP_CAM_ZOOM = "TK_HELP_TIP_CAM_ZOOM";
	public const string TK_TYPE_USERNAME = "TK_TYPE_USERNAME";
	public const string TK_USERNAME_MIN_LENGTH = "TK_USERNAME_MIN_LENGTH";
	public const string TK_USERNAME_MAX_LENGTH = "TK_USERNAME_MAX_LENGTH";
	public const string TK_USERNAME_NOT_ALLOWED = "TK_USERNAME_NOT_ALLOWED";
	public const string TK_OPPONENT_IS = "TK_OPPONENT_IS";
	public const string TK_YOU_ARE = "TK_YOU_ARE";
	public const string TK_FORFEITED = "TK_FORFEITED";
	public const string TK_YOU_FORFEIT = "TK_YOU_FORFEIT";
	public const string TK_INCOMPLETE = "TK_INCOMPLETE";
	public const string TK_STILL_IN_PROGRESS = "TK_STILL_IN_PROGRESS";
	public const string TK_GOALS = "TK_GOALS";
	public const string TK_PENALTYS = "TK_PENALTYS";
	public const string TK_FORFIET = "TK_FORFIET";
    public const string TK_OPPONENT_FORFIETED_SHORT = "TK_OPPONENT_FORFIETED_SHORT";
	public const string TK_DRAW = "TK_DRAW";
	public const string TK_LOSS = "TK_LOSS";
	public const string TK_DEFEAT = "TK_DEFEAT";
	public const string TK_WIN = "TK_WIN";
	public const string TK_YOU_WIN = "TK_YOU_WIN";
	public const string TK_READY = "TK_READY";
	public const string TK_WAITING_FOR_OPPONENT = "TK_WAITING_FOR_OPPONENT";
	public const string TK_WAITING_ON_SERVER = "TK_WAITING_ON_SERVER";
	public const string TK_TURN_STATUS = "TK_TURN_STATUS";
	public const string TK_PENDING_GAME = "TK_PENDING_GAME";
	public const string TK_BOOSTS = "TK_BOOSTS";
	public const string TK_TOTAL_GOALS_SCORED = "TK_TOTAL_GOALS_SCORED";
	public const string TK_NOTIFICATIONS_REENABLED = "TK_NOTIFICATIONS_REENABLED";
	public const string TK_BTN_RETRY = "TK_BTN_RETRY";
	public const string TK_BTN_CREATE_ACCOUNT = "TK_BTN_CREATE_ACCOUNT";
	public const string TK_BTN_USERNAME_PLACEHOLDER = "TK_BTN_USERNAME_PLACEHOLDER";
	public const string TK_BTN_PLAY = "TK_BTN_PLAY";
	public const string TK_BTN_RESUMABLE = "TK_BTN_RESUMABLE";
	public const string TK_BTN_MANAGE = "TK_BTN_MANAGE";
	public const string TK_BTN_FRIENDS = "TK_BTN_FRIENDS";
	public const string TK_BTN_BOOSTS = "TK_BTN_BOOSTS";
	public const string TK_BTN_LEADERS = "TK_BTN_LEADERS";
	public const string TK_BTN_REPLAYS = "TK_BTN_REPLAYS";
	public const string TK_BTN_SETTINGS = "TK_BTN_SETTINGS";
	public const string TK_BTN_SHARE = "TK_BTN_SHARE";
	public const string TK_BTN_MM_QUIT = "TK_BTN_MM_QUIT";
    public const string TK_BTN_PLAY_SOLO = "TK_BTN_PLAY_SOLO";
    public const string TK_BTN_TUTORIAL = "TK_BTN_TUTORIAL";
    public const string TK_BTN_PLAY_ONLINE = "TK_BTN_PLAY_ONLINE";
    public const string TK_BTN_CHALLENGE_FRIEND = "TK_BTN_CHALLENGE_FRIEND";
	public const string TK_BTN_BACK = "TK_BTN_BACK";
	public const string TK_BTN_REFRESH = "TK_BTN_REFRESH";
	public const string TK_BTN_RESUME_NOW = "TK_BTN_RESUME_NOW";
	public const string TK_BTN_WATCH_REPLAY = "TK_BTN_WATCH_REPLAY";
	public const string TK_BTN_ABANDON_GAME = "TK_BTN_ABANDON_GAME";
	public const string TK_TITLE_RESUMABLE_GAMES = "TK_TITLE_RESUMABLE_GAMES";
	public const string TK_TITLE_NO_RESUMABLE_GAMES = "TK_TITLE_NO_RESUMABLE_GAMES";
	public const string TK_BTN_NEXT_AVATAR = "TK_BTN_NEXT_AVATAR";
	public const string TK_TITLE_MANAGE_TEAM = "TK_TITLE_MANAGE_TEAM";
	public const string TK_TITLE_TEAM_NAME = "TK_TITLE_TEAM_NAME";
	public const string TK_TITLE_FORMATION_TYPE = "TK_TITLE_FORMATION_TYPE";
	public const string TK_TITLE_SHIRT_COLOR = "TK_TITLE_SHIRT_COLOR";
	public const string TK_BTN_BOOST_STORE = "TK_BTN_BOOST_STORE";
	public const string TK_BTN_ADD_FRIEND = "TK_BTN_ADD_FRIEND";
	public const string TK_BTN_DE_FRIEND = "TK_BTN_DE_FRIEND";
	public const string TK_TITLE_AVAILABLE_NOW = "TK_TITLE_AVAILABLE_NOW";
	public const string TK_TITLE_NO_FRIENDS = "TK_TITLE_NO_FRIENDS";
	public const string TK_TITLE_ALL_FRIENDS = "TK_TITLE_ALL_FRIENDS";
	public const string TK_TITLE_ADD_FRIEND = "TK_TITLE_ADD_FRIEND"; 
    public const string TK_TITLE_FRIEND_NOT_FOUND = "TK_TITLE_FRIEND_NOT_FOUND";
	public const string TK_TITLE_FRIEND_IS_YOU = "TK_TITLE_FRIEND_IS_YOU";
	public const string TK_TITLE_SEARCHING = "TK_TITLE_SEARCHING";
	public const string TKS_WAITING_ON_GAMES_COUNT = "TKS_WAITING_ON_GAMES_COUNT";
	public const string TKS_WAITING_ON_GAMES_WITH = "TKS_WAITING_ON_GAMES_WITH";
	public const string TKS_NEW_RANK = "TKS_NEW_RANK";
	public const string TKS_CHALLENGED_BY_NAME = "TKS_CHALLENGED_BY_NAME";
	public const string TKS_PLAYER_NAME = "TKS_PLAYER_NAME";
	public const string TKS_MAX_BOOSTS = "TKS_MAX_BOOSTS";
	public const string TKS_MIN_USERNAME_LENGTH = "TKS_MIN_USERNAME_LENGTH";
	public const string TKS_MAX_USERNAME_LENGTH = "TKS_MAX_USERNAME_LENGTH";
	public const string TKS_TURN_NUM = "TKS_TURN_NUM";
	public const string TKS_MAX_TURNS = "TKS_MAX_TURNS";
	public const string TKS_NUM_BOOSTS_OF_EACH_TYPE = "TKS_NUM_BOOSTS_OF_EACH_TYPE";
	public const string TKS_LEVEL_UP_RANK = "TKS_LEVEL_UP_RANK";
	public const string TKS_NEXT_RANK = "TKS_NEXT_RANK";
	public const string TKS_MY_NAME = "TKS_MY_NAME";
	public const string TKS_RESULT_SCORE = "TKS_RESULT_SCORE";
	public const string TKS_TEAM_NAME = "TKS_TEAM_NAME";
	public const string TK_BTN_WATCH_RECENT_GAME = "TK_BTN_WATCH_RECENT_GAME";
	public const string TK_TITLE_WINS = "TK_TITLE_WINS";
	public const string TK_TITLE_LOSSES = "TK_TITLE_LOSSES";
	public const string TK_TITLE_DRAWS = "TK_TITLE_DRAWS";
	public const string TK_TITLE_LEADERBOARD_PAGE = "TK_TITLE_LEADERBOARD_PAGE";
	public const string TK_TITLE_TOP_TEAMS = "TK_TITLE_TOP_TEAMS";
	public const string TK_TITLE_GRAPHICS = "TK_TITLE_GRAPHICS";
	public const string TK_TITLE_GRAPHICS_LEVEL_FASTEST = "TK_TITLE_GRAPHICS_LEVEL_FASTEST";
	public const string TK_TITLE_GRAPHICS_LEVEL_GOOD = "TK_TITLE_GRAPHICS_LEVEL_GOOD";
	public const string TK_TITLE_GRAPHICS_LEVEL_GREAT = "TK_TITLE_GRAPHICS_LEVEL_GREAT";
	public const string TK_TITLE_GRAPHICS_LEVEL_BEST = "TK_TITLE_GRAPHICS_LEVEL_BEST";
	public const string TK_BTN_REENABLE_NOTIFICATIONS = "TK_BTN_REENABLE_NOTIFICATIONS";
	public const string TK_TITLE_REWATCHABLE_GAMES_TITLE = "TK_TITLE_REWATCHABLE_GAMES_TITLE";
	public const string TK_TITLE_REWATCHABLE_PANEL_TITLE = "TK_TITLE_REWATCHABLE_PANEL_TITLE";
	public const string TK_RECAP = "TK_RECAP";
	public const string TK_TITLE_KICK_OFF = "TK_TITLE_KICK_OFF";
	public const string TK_TITLE_GAME_READY = "TK_TITLE_GAME_READY";
	public const string TK_BTN_CANCEL = "TK_BTN_CANCEL";
	public const string TK_TITLE_FINDING_GAME = "TK_TITLE_FINDING_GAME";
	public const string TK_TITLE_SEARCHING_FOR_GAMES = "TK_TITLE_SEARCHING_FOR_GAMES";
	public const string TK_TITLE_GAME_DETAILS = "TK_TITLE_GAME_DETAILS";
	public const string TK_TITLE_POINTS_EARNED = "TK_TITLE_POINTS_EARNED";
	public const string TK_TITLE_POINTS_TOTAL = "TK_TITLE_POINTS_TOTAL";
	public const string TK_BTN_REPLAY = "TK_BTN_REPLAY";
	public const string TK_MAX_POINTS_REACHED = "TK_MAX_POINTS_REACHED";
	public const string TK_BTN_MENU = "TK_BTN_MENU";
	public const string TK_BTN_CHANGE_CAMERA = "TK_BTN_CHANGE_CAMERA";
	public const string TK_BTN_RESUME_LATER = "TK_BTN_RESUME_LATER";
	public const string TK_BTN_BACK_TO_GAME = "TK_BTN_BACK_TO_GAME";
	public const string TK_BTN_FORFEIT = "TK_BTN_FORFEIT";
	public const string TK_FORFEIT_CONFIRM = "TK_FORFEIT_CONFIRM";
	public const string TK_BTN_OK = "TK_BTN_OK";
	public const string TK_BTN_VIEW_NOW = "TK_BTN_VIEW_NOW";
	public const string TK_SERVER_ERROR = "TK_SERVER_ERROR";
	public const string TK_GAME_LIMIT_WARNING = "TK_GAME_LIMIT_WARNING";
	public const string TK_BTN_ACCEPT = "TK_BTN_ACCEPT";
	public const string TK_BTN_DECLINE = "TK_BTN_DECLINE";
	public const string TK_NOTIFICATIONS_REQUEST = "TK_NOTIFICATIONS_REQUEST";
	public const string TK_CONFIRM_ABANDON = "TK_CONFIRM_ABANDON";
	public const string TK_BTN_ABANDON = "TK_BTN_ABANDON";
	public const string TK_BTN_SEARCH = "TK_BTN_SEARCH";
	public const string TK_SIGNUP_ERROR_EXISTING_NAME = "TK_SIGNUP_ERROR_EXISTING_NAME";
	public const string TK_WAITING_ON_DATA_FROM_SERVER = "TK_WAITING_ON_DATA_FROM_SERVER";
    public const string TK_WAITING_FOR_GAME_TIP = "TK_WAITING_FOR_GAME_TIP";
	public const string TK_TITLE_RANK_PROGRESS = "TK_TITLE_RANK_PROGRESS";
	public const string TK_BTN_SHOW_TIPS = "TK_BTN_SHOW_TIPS";
	public const string TK_BTN_HIDE_TIPS = "TK_BTN_HIDE_TIPS";
	public const string TK_SPEED_UP_TIMER_TIP_TEXT = "TK_SPEED_UP_TIMER_TIP_TEXT";
	public const string TUTORIAL_TEXT_1 = "TUTORIAL_TEXT_1";
	public const string TK_BTN_QUIT = "TK_BTN_QUIT";
	public const string TK_TUTORIAL_TEXT_END_FIRST_TURN = "TK_TUTORIAL_TEXT_END_FIRST_TURN";
	public const string TK_TUTORIAL_TEXT_TURN_1 = "TK_TUTORIAL_TEXT_TURN_1";
	public const string TK_TUTORIAL_TEXT_TURN_2 = "TK_TUTORIAL_TEXT_TURN_2";
	public const string TK_TUTORIAL_TEXT_TURN_4 = "TK_TUTORIAL_TEXT_TURN_4";
	public const string TK_TUTORIAL_TEXT_TURN_5 = "TK_TUTORIAL_TEXT_TURN_5";
	public const string TK_TUTORIAL_TEXT_TURN_6 = "TK_TUTORIAL_TEXT_TURN_6";
	public const string TK_TUTORIAL_TEXT_TURN_7 = "TK_TUTORIAL_TEXT_TURN_7";
	public const string TK_TUTORIAL_TEXT_TURN_8 = "TK_TUTORIAL_TEXT_TURN_8";
	public const string TK_TUTORIAL_TEXT_TURN_9 = "TK_TUTORIAL_TEXT_TURN_9";
	public const string TK_TUTORIAL_TEXT_TURN_10 = "TK_TUTORIAL_TEXT_TURN_10";
	public const string TK_TUTORIAL_TEXT_TURN_11 = "TK_TUTORIAL_TEXT_TURN_11";
	public const string TK_TUTORIAL_TEXT_TURN_12 = "TK_TUTORIAL_TEXT_TURN_12";
	public const string TK_TUTORIAL_TEXT_TURN_13 = "TK_TUTORIAL_TEXT_TURN_13";
	public const string TK_TUTORIAL_TEXT_TURN_14 = "TK_TUTORIAL_TEXT_TURN_14";
	public const string TK_TUTORIAL_TEXT_TURN_15 = "TK_TUTORIAL_TEXT_TURN_15";
	public const string TK_TUTORIAL_TEXT_TURN_16 = "TK_TUTORIAL_TEXT_TURN_16";
	public const string TK_TUTORIAL_TEXT_TURN_17 = "TK_TUTORIAL_TEXT_TURN_17";
	public const string TK_TUTORIAL_TEXT_TURN_18 = "TK_TUTORIAL_TEXT_TURN_18";
	public const string TK_TUTORIAL_TEXT_TURN_19 = "TK_TUTORIAL_TEXT_TURN_19";
	public const string TK_TUTORIAL_TEXT_TURN_20 = "TK_TUTORIAL_TEXT_TURN_20";
	public const string TK_TUTORIAL_TEXT_TURN_21 = "TK_TUTORIAL_TEXT_TURN_21";
	public const string TK_TUTORIAL_TEXT_TURN_22 = "TK_TUTORIAL_TEXT_TURN_22";
	public const string TK_TUTORIAL_TEXT_TURN_23 = "TK_TUTORIAL_TEXT_TURN_23";
	public const string TK_TUTORIAL_TEXT_TURN_24 = "TK_TUTORIAL_TEXT_TURN_24";
	public const string TK_TUTORIAL_TEXT_TURN_25 = "TK_TUTORIAL_TEXT_TURN_25";
    public const string TK_START_TUTORIAL_POPUP_TEXT = "TK_START_TUTORIAL_POPUP_TEXT";
    public const string TK_ONLINE_RESUMABLE_GAME_PENDING = "TK_ONLINE_RESUMABLE_GAME_PENDING";
    public const string TK_PLACEHOLDER_EMAIL = "TK_PLACEHOLDER_EMAIL";
    public const string TK_BTN_RECOVER_ACCOUNT = "TK_BTN_RECOVER_ACCOUNT";
    public const string TK_TEXT_OPTIONAL_EMAIL_SET = "TK_TEXT_OPTIONAL_EMAIL_SET";
    public const string TK_BTN_SEND_EMAIL = "TK_BTN_SEND_EMAIL";
    public const string TK_TEXT_RECOVER_INTRO = "TK_TEXT_RECOVER_INTRO";
    public const string TK_TEXT_RECOVER_CONFIRM = "TK_TEXT_RECOVER_CONFIRM";
    public const string TK_PLACEHOLDER_ENTER_RECOVER_CODE = "TK_PLACEHOLDER_ENTER_RECOVER_CODE";
    public const string TK_TEXT_SUGGEST_ADD_EMAIL = "TK_TEXT_SUGGEST_ADD_EMAIL";
    public const string TK_BTN_LATER = "TK_BTN_LATER";
    public const string TK_ERROR_NO_EMAIL_ENTERED = "TK_ERROR_NO_EMAIL_ENTERED";
    public const string TK_ERROR_INVALID_EMAIL_ENTERED = "TK_ERROR_INVALID_EMAIL_ENTERED";
    public const string TK_RECOVER_LOOKING_FOR_ACCOUNT = "TK_RECOVER_LOOKING_FOR_ACCOUNT";
    public const string TK_ERROR_EMAIL_NOT_FOUND = "TK_ERROR_EMAIL_NOT_FOUND";
    public const string TK_ERROR_RECOVERY_KEY_NOT_FOUND = "TK_ERROR_RECOVERY_KEY_NOT_FOUND";
    public const string TK_ERROR_NO_CODE_ENTERED = "TK_ERROR_NO_CODE_ENTERED";
    public const string TK_ERROR_INVALID_CODE_ENTERED = "TK_ERROR_INVALID_CODE_ENTERED";
    public const string TK_TEXT_PENALTY_SHOOTOUT_STARTED = "TK_TEXT_PENALTY_SHOOTOUT_STARTED";
    public const string TK_GOAL_ATTEMPT = "TK_GOAL_ATTEMPT";
    public const string TKS_DOWNLOAD_LINK = "TKS_DOWNLOAD_LINK";
    public const string TK_TITLE_POINTS = "TK_TITLE_POINTS";
    public const string TK_COMMENTARY_TEXT_KEY = "TK_COMMENTARY_TEXT_KEY";
    public const string TKS_COMMENTARY_PLAYER_ID = "TKS_COMMENTARY_PLAYER_ID";
    public const string TK_COMMENTARY_INTERCEPT_FIRST = "TK_COMMENTARY_INTERCEPT_FIRST";
    public const string TK_COMMENTARY_INTERCEPT_MULTI = "TK_COMMENTARY_INTERCEPT_MULTI";
    public const string TK_GOALKEEPER_NAME = "TK_GOALKEEPER_NAME";
    public const string TK_BTN_SAVE = "TK_BTN_SAVE";
    public const string TK_BTN_RESET_POINTS = "TK_BTN_RESET_POINTS";
    public const string TK_CUSTOMIZE_POINTS_AVAILABLE = "TK_CUSTOMIZE_POINTS_AVAILABLE";
    public const string TK_CUSTOMIZE_PLAYER_TITLE = "TK_CUSTOMIZE_PLAYER_TITLE";
    public const string TK_CUSTOMIZE_PLAYER_NAME = "TK_CUSTOMIZE_PLAYER_NAME";
    public const string TK_SEX_MALE = "TK_SEX_MALE";
    public const string TK_SEX_FEMALE = "TK_SEX_FEMALE";
    public const string TK_TOKEN_TYPE_SQUARE = "TK_TOKEN_TYPE_SQUARE";
    public const string TK_TOKEN_TYPE_CIRCLE = "TK_TOKEN_TYPE_CIRCLE";
    public const string TK_TOKEN_TYPE_DIAMOND = "TK_TOKEN_TYPE_DIAMOND";
    public const string TK_SKILL_SHOOTING_SKILL = "TK_SKILL_SHOOTING_SKILL";
    public const string TK_SKILL_TACKLING_SKILL = "TK_SKILL_TACKLING_SKILL";
    public const string TK_SKILL_PASS_ACCURACY_SKILL = "TK_SKILL_PASS_ACCURACY_SKILL";
    public const string TK_SKILL_PASS_DISTANCE_SKILL = "TK_SKILL_PASS_DISTANCE_SKILL";
    public const string TK_SKILL_RUNNING_SPEED_SKILL = "TK_SKILL_RUNNING_SPEED_SKILL";
    public const string TK_CUSTOMIZE_PLAYER_SELECT_A_PLAYER = "TK_CUSTOMIZE_PLAYER_SELECT_A_PLAYER";
    public const string TK_BTN_CUSTOMIZE_FORMATION = "TK_BTN_CUSTOMIZE_FORMATION";
    public const string TK_CUSTOMIZE_PLAYER_CONFIRM_BACK_TEXT = "TK_CUSTOMIZE_PLAYER_CONFIRM_BACK_TEXT";
    public const string TK_CUSTOMIZE_PLAYER_CONFIRM_BACK_WITH_MODEL_OR_NAME_CHANGES_TEXT = "TK_CUSTOMIZE_PLAYER_CONFIRM_BACK_WITH_MODEL_OR_NAME_CHANGES_TEXT";
    public const string TKS_POINTS_USED = "TKS_POINTS_USED";
    public const string TK_BTN_NO = "TK_BTN_NO";
    public const string TK_BTN_UPGRADE_POINTS_AVAILABLE = "TK_BTN_UPGRADE_POINTS_AVAILABLE";
    public const string TK_TEXT_RESET_POINTS = "TK_TEXT_RESET_POINTS";
    public const string TKS_RESET_POINTS = "TKS_RESET_POINTS";
    public const string TK_BTN_RESET = "TK_BTN_RESET";
    public const string TK_LABEL_SKILLS_CORE = "TK_LABEL_SKILLS_CORE";
    public const string TK_LABEL_SKILLS_SPECIAL = "TK_LABEL_SKILLS_SPECIAL";
    public const string TK_LABEL_SKILLS_SPECIAL_DESC = "TK_LABEL_SKILLS_SPECIAL_DESC";
    public const string TK_LABEL_SKILLS_GOALKEEPER_SKILLS = "TK_LABEL_SKILLS_GOALKEEPER_SKILLS";
    public const string TK_SKILL_GOAL_KEEPER_SAVING = "TK_SKILL_GOAL_KEEPER_SAVING";
    public const string TK_SKILL_GOAL_KEEPER_THROWING_ACCURACY = "TK_SKILL_GOAL_KEEPER_THROWING_ACCURACY";
    public const string TK_SKILL_GOAL_KEEPER_THROWING_DISTANCE = "TK_SKILL_GOAL_KEEPER_THROWING_DISTANCE";
    public const string TK_BTN_SHOW_NAMES = "TK_BTN_SHOW_NAMES";
    public const string TK_BTN_HIDE_NAMES = "TK_BTN_HIDE_NAMES";
    public const string TK_CUSTOM_PLAYER_NAME_NOT_ALLOWED = "TK_CUSTOM_PLAYER_NAME_NOT_ALLOWED"; 
    public const string TK_BTN_FORMATION_WITHOUT_BALL = "TK_BTN_FORMATION_WITHOUT_BALL";
    public const string TK_BTN_FORMATION_WITH_BALL = "TK_BTN_FORMATION_WITH_BALL";
    public const string TK_TEXT_FORMATIONS_PAGE = "TK_TEXT_FORMATIONS_PAGE";
    public const string TK_TITLE_FORMATIONS_PAGE = "TK_TITLE_FORMATIONS_PAGE";
    public const string TK_FORMATION_INVALID = "TK_FORMATION_INVALID";
    public const string TK_TITLE_SCROLL_DIRECTION = "TK_TITLE_SCROLL_DIRECTION";
    public const string TK_TITLE_SCROLL_DIRECTION_NORMAL = "TK_TITLE_SCROLL_DIRECTION_NORMAL";
    public const string TK_TITLE_SCROLL_DIRECTION_REVERESED = "TK_TITLE_SCROLL_DIRECTION_REVERESED";
    public const string TK_REPLAY_NOT_CURRENTLY_AVAILABLE = "TK_REPLAY_NOT_CURRENTLY_AVAILABLE";
    public const string TK_BTN_HELP = "TK_BTN_HELP";
    public const string TK_CUSTOM_PLAYERS_HELP_TEXT_1 = "TK_CUSTOM_PLAYERS_HELP_TEXT_1";
    public const string TK_CUSTOM_PLAYERS_HELP_TEXT_2 = "TK_CUSTOM_PLAYERS_HELP_TEXT_2";
    public const string TK_CUSTOM_PLAYERS_HELP_TEXT_3 = "TK_CUSTOM_PLAYERS_HELP_TEXT_3";
    public const string TK_CUSTOM_PLAYERS_HELP_TEXT_4 = "TK_CUSTOM_PLAYERS_HELP_TEXT_4";
    public const string TK_TOTAL_POINTS = "TK_TOTAL_POINTS";
    public const string TK_WAITING_ON_OPPOENT_PEN = "TK_WAITING_ON_OPPOENT_PEN";
    public const string TK_BTN_CHANGE_RESOLUTION = "TK_BTN_CHANGE_RESOLUTION";
    public const string TK_RESOLUTION_TITLE = "TK_RESOLUTION_TITLE";
    public const string TK_BTN_FULL_SCREEN = "TK_BTN_FULL_SCREEN";
    public const string TK_BTN_WINDOWED = "TK_BTN_WINDOWED";
    public const string TK_ERROR_LOGGED_OUT = "TK_ERROR_LOGGED_OUT";
    public const string TK_BTN_AUDIO = "TK_BTN_AUDIO";
    public const string TK_BTN_MAIN = "TK_BTN_MAIN";
    public const string TK_TITLE_MUSIC_VOLUME = "TK_TITLE_MUSIC_VOLUME";
    public const string TK_TITLE_SOUNDFX_VOLUME = "TK_TITLE_SOUNDFX_VOLUME";
    public const string TK_BTN_CREDITS = "TK_BTN_CREDITS";
    public const string TK_TITLE_CREDITS = "TK_TITLE_CREDITS";
    public const string TK_CREDITS_INTRO = "TK_CREDITS_INTRO";
    public const string TK_CREDITS_TITLE_CODING = "TK_CREDITS_TITLE_CODING";
    public const string TK_CREDITS_TITLE_SOUND = "TK_CREDITS_TITLE_SOUND";
    public const string TK_CREDITS_TITLE_EDITOR = "TK_CREDITS_TITLE_EDITOR";
    public const string TK_CREDITS_TITLE_TRANSLATOR = "TK_CREDITS_TITLE_TRANSLATOR";  
    public const string TK_CREDITS_TITLE_TESTERS = "TK_CREDITS_TITLE_TESTERS";  
    public const string TK_TITLE_LANGUAGE = "TK_TITLE_LANGUAGE";
    /// <summary>
    /// Besides being ordinary text keys, these eight constants are also the language ids used as
    /// entries in langIdMap, as keys of availableLangsMap, and as arguments to SetLang.
    /// </summary>
    public const string TK_DUTCH = "TK_DUTCH";
    public const string TK_ENGLISH = "TK_ENGLISH";
    public const string TK_FRENCH = "TK_FRENCH";
    public const string TK_GERMAN = "TK_GERMAN";
    public const string TK_ITALIAN = "TK_ITALIAN";
    public const string TK_SPANISH = "TK_SPANISH";
    public const string TK_PORTUGUESE = "TK_PORTUGUESE";
    public const string TK_RUSSIAN = "TK_RUSSIAN";
    public const string TK_BTN_CHALLENGE_LIVE = "TK_BTN_CHALLENGE_LIVE";
    public const string TK_BTN_CHALLENGE_RESUMABLE = "TK_BTN_CHALLENGE_RESUMABLE";
    public const string TK_OFFLINE_FRIENDS = "TK_OFFLINE_FRIENDS";
    public const string TK_ONLINE_FRIENDS = "TK_ONLINE_FRIENDS";
    public const string TK_EXIT_CONFIRM = "TK_EXIT_CONFIRM";
    public const string TK_REPORT_PLAYER = "TK_REPORT_PLAYER";
    public const string TK_BTN_REPORT = "TK_BTN_REPORT";
    public const string TK_REPORT_PLAYER_CONFIRMED = "TK_REPORT_PLAYER_CONFIRMED";
    public const string TK_BANNED = "TK_BANNED";
    public const string TK_BTN_REPORT_PLAYER = "TK_BTN_REPORT_PLAYER";
    public const string TK_BTN_REPORT_BUG = "TK_BTN_REPORT_BUG";
    public const string TK_REPORT_BUG_INTRO = "TK_REPORT_BUG_INTRO";
    public const string TK_REPORT_BUG_DESC = "TK_REPORT_BUG_DESC";
    public const string TK_REPORT_BUG_OUTRO = "TK_REPORT_BUG_OUTRO";
    public const string TK_REPORT_BUG_SUBMIT = "TK_REPORT_BUG_SUBMIT";
    public const string TK_MOST_RECENT_GAME = "TK_MOST_RECENT_GAME";
    public const string TK_IN_GAME_FRIENDS = "TK_IN_GAME_FRIENDS";
    public const string TK_ENTER_FRIEND_NAME = "TK_ENTER_FRIEND_NAME";

	public List<Text> allTextElements;
	/// <summary>
	/// Created empty when the component is constructed and filled by initTextTranslator with one
	/// entry per language id. It must contain TK_ENGLISH, because SetLang falls back to that entry
	/// whenever it is given an unknown id.
	/// </summary>
	public Dictionary<string,LangFile> availableLangsMap = new Dictionary<string,LangFile>();
	/// <summary>
	/// Null until the first SetLang call; getTextForKey checks for null, so lookups before then
	/// return the not-found marker instead of throwing.
	/// </summary>
	private LangFile activeLang;
	/// <summary>
	/// After any SetLang call this always names a key that exists in availableLangsMap, since an
	/// unknown request is replaced by TK_ENGLISH before it is stored here.
	/// </summary>
	public string activeLangString;
	/// <summary>
	/// Index of activeLangString in langIdMap, as recomputed by each SetLang call. It is -1 when
	/// the active id is a map key that is missing from the list; from there nextLangage moves to 0
	/// and prevLangage moves to the last index.
	/// </summary>
	private int activeLangPointer;
	/// <summary>
	/// Sets the cycling order for nextLangage and prevLangage. German is index 0 and Russian is
	/// index 7, following the order of the Add calls in initTextTranslator.
	/// </summary>
	List<string> langIdMap;
	private EvvarexClient client;

	/// <summary>
	/// Builds both language collections in the same id order and then selects the language that
	/// matches the device. Adding or removing a language means changing both the list and the map,
	/// or the list index and the map key will disagree.
	/// </summary>
	public void initTextTranslator(){
		langIdMap = new List<string>();
		// The order of these Adds is the order the user cycles through: German 0, English 1,
		// Spanish 2, French 3, Italian 4, Dutch 5, Portuguese 6, Russian 7.
		langIdMap.Add(TextTranslator.TK_GERMAN);	
		langIdMap.Add(TextTranslator.TK_ENGLISH);	
		langIdMap.Add(TextTranslator.TK_SPANISH);	
		langIdMap.Add(TextTranslator.TK_FRENCH);	
		langIdMap.Add(TextTranslator.TK_ITALIAN);	
		langIdMap.Add(TextTranslator.TK_DUTCH);	
		langIdMap.Add(TextTranslator.TK_PORTUGUESE);	
		langIdMap.Add(TextTranslator.TK_RUSSIAN);	
		// Every id in langIdMap gets a matching entry here. Without one, SetLang would swap that
		// id for English whenever the user cycles onto it, and the pointer would then jump to
		// English's index.
		availableLangsMap.Add(TextTranslator.TK_GERMAN, new German());	
		availableLangsMap.Add(TextTranslator.TK_ENGLISH, new English());	
		availableLangsMap.Add(TextTranslator.TK_SPANISH, new Spanish());	
		availableLangsMap.Add(TextTranslator.TK_FRENCH, new French());	
		availableLangsMap.Add(TextTranslator.TK_ITALIAN, new Italian());	
		availableLangsMap.Add(TextTranslator.TK_DUTCH, new Dutch());	
		availableLangsMap.Add(TextTranslator.TK_PORTUGUESE, new Portuguese());	
		availableLangsMap.Add(TextTranslator.TK_RUSSIAN, new Russian());
		// Has to come after both collections are filled, because SetLang reads the map and calls
		// IndexOf on the list.
		configureLanguage();
	}
	
	/// <summary>
	/// Chooses the starting language from Application.systemLanguage. Only the eight supported
	/// languages map to themselves; Unknown and every other value, such as Japanese, fall back to
	/// English. Calling this again resets the language after the user has cycled away from it.
	/// </summary>
	public void configureLanguage(){
		switch(Application.systemLanguage){
			case SystemLanguage.Dutch:
				SetLang(TextTranslator.TK_DUTCH);
			break;	
			case SystemLanguage.Italian:
				SetLang(TextTranslator.TK_ITALIAN);
			break;		
			case SystemLanguage.English:
				SetLang(TextTranslator.TK_ENGLISH);
			break;
			case SystemLanguage.French:
				SetLang(TextTranslator.TK_FRENCH);
			break;
			case SystemLanguage.German:
				SetLang(TextTranslator.TK_GERMAN);
			break;
			case SystemLanguage.Portuguese:
				SetLang(TextTranslator.TK_PORTUGUESE);
			break;
			case SystemLanguage.Spanish:
				SetLang(TextTranslator.TK_SPANISH);
			break;
			case SystemLanguage.Russian:
				SetLang(TextTranslator.TK_RUSSIAN);
			break;
			// Gives the same result as the default branch below; Unknown is listed on its own but
			// still ends up as English.
			case SystemLanguage.Unknown:
				SetLang(TextTranslator.TK_ENGLISH);
			break;
			default:
				SetLang(TextTranslator.TK_ENGLISH);
			break;
		}
	}
	
	/// <summary>
	/// Switches the active LangFile and keeps activeLangString and activeLangPointer in step with
	/// it. For example, SetLang(TK_FRENCH) sets the pointer to 3, while SetLang(TK_GOALS), which is
	/// not a map key, makes English active and sets the pointer to 1.
	/// </summary>
	public void SetLang(string lang){
		if(availableLangsMap.ContainsKey(lang)){
			activeLang = availableLangsMap[lang];
			activeLangString = lang;
		}else{
			// Fallback for an unknown id. If availableLangsMap has no English entry, which is the
			// case before initTextTranslator has run, this indexer throws a KeyNotFoundException.
			activeLang = availableLangsMap[TextTranslator.TK_ENGLISH];
			activeLangString = TextTranslator.TK_ENGLISH;	
		}
		// Recomputing the index from the id, instead of trusting the caller's position, keeps the
		// stepping methods correct after a direct SetLang call. IndexOf does a linear search and
		// returns -1 when the id is not in the list.
		activeLangPointer = langIdMap.IndexOf(activeLangString);
	}
	
	/// <summary>
	/// Returns the active language's string for key, converted to upper case when caps is true.
	/// There is no fallback to English for a missing key; the caller gets the fixed marker below,
	/// which then appears on screen as is.
	/// </summary>
	public string getTextForKey(string key, bool caps = false){
		string text;
		// The null check covers calls made before any language has been set. ContainsKey followed
		// by the indexer means two lookups, but it avoids an exception for a missing key.
		if(activeLang!=null && activeLang.langMap.ContainsKey(key)){
			text = activeLang.langMap[key];
			if(caps){
				// ToUpper with no arguments uses the current culture's casing rules, so the same
				// text can be upper-cased differently depending on the device's culture settings.
				return text.ToUpper();
			}else{
				return text;
			}
		}else{
			// The marker is returned unchanged even when caps is true.
			return "NO_TRANS_FOUND";
		}
	}
	
	/// <summary>
	/// Moves to the next language in langIdMap and wraps at the end. From Russian at index 7 the
	/// pointer becomes 8, which is greater than Count-1 = 7, so it resets to 0 and German becomes
	/// active.
	/// </summary>
	public void nextLangage(){
		activeLangPointer++;
		// Comparing with Count-1 keeps the pointer inside the list, so the indexer on the next
		// line always receives a valid index.
		if(activeLangPointer > langIdMap.Count-1){
			activeLangPointer = 0;
		}
		// SetLang assigns activeLangPointer again through IndexOf. For ids taken from langIdMap
		// that gives the same value as the pointer here, so the assignment has no visible effect.
		SetLang(langIdMap[activeLangPointer]);
	}
	
	/// <summary>
	/// Moves to the previous language and wraps at the start. From German at index 0 the pointer
	/// becomes -1, so it is set to Count-1 = 7 and Russian becomes active. Before
	/// initTextTranslator has run, langIdMap is null and this throws.
	/// </summary>
	public void prevLangage(){
		activeLangPointer--;
		if(activeLangPointer < 0){
			activeLangPointer = langIdMap.Count-1;
		}
		SetLang(langIdMap[activeLangPointer]);
	}
	
	/// <summary>
	/// Sets a button's label even when the button is hidden, and leaves its active state as it was,
	/// so a hidden button stays hidden after this call. The label is written to the first Text
	/// component found on the button or its children, shown or not, so each button needs one. btn
	/// must not be null.
	/// </summary>
	public void SetTextForButton(Button btn,string translationKey, bool caps = false){
        // activeSelf reads only the button's own flag. A button whose own flag is on but which
        // sits under an inactive parent takes this branch and is not toggled.
        if(btn.gameObject.activeSelf){
            string label = getTextForKey(translationKey, caps);
            // The label is looked up before the component search, so a missing translation writes
            // the not-found marker onto the button instead of leaving the old text in place.
            btn.GetComponentInChildren<Text>(true).text = label;
        }else{//Unity will give us errors if we try getting components of gameObjects that are invisible
            // Turning the object on and back off runs OnEnable and then OnDisable on its
            // components, so any handlers attached to those events also fire during this call.
            btn.gameObject.SetActive(true);
            string label = getTextForKey(translationKey, caps);
            btn.GetComponentInChildren<Text>(true).text = label;
            // Restores the hidden state that the check above found, so the caller sees no change
            // in the button's active state after the call.
            btn.gameObject.SetActive(false);
        }
	}
}
