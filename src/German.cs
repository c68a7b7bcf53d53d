/// <summary>
/// Supplies the German display texts for a keyed text table. Its constructor makes one Add call per
/// entry into langMap, a member inherited from LangFile, pairing a key (most begin with TK_) with
/// German text. The class holds no lookup, formatting or selection logic; it is data only, and all
/// entries are added in a single pass when an instance is created. Some values embed uppercase TKS_
/// tokens and \n line breaks, and one value is in Cyrillic script, all stored exactly as written.
/// Keys fall into families by prefix and numeric suffix, such as boost types 0 to 5, player levels
/// 1 to 6 and tutorial turns.
/// </summary>
public class German: LangFile
{
	/// <summary>
	/// Fills langMap in one straight pass with no branches, so every instance ends up with the same
	/// entries. The constructor never creates langMap itself. In C#, the LangFile constructor and
	/// the base field initializers run before this body, so langMap must already be non-null by
	/// then, or the first Add throws a NullReferenceException. Nothing is returned or read back
	/// here, and the table is complete once construction returns.
	/// </summary>
	public German(){
	// Both conflict texts share the same first line, and \n breaks each into a heading and a body.
	// Only the closing clause differs: the next entry moves the ball to an empty grid cell instead
	// of to a new player.
	langMap.Add ("TK_BALL_CONFLICT_TO_PLAYER", "Hoppla-Konflikt entdeckt!\nDer Schiedsrichter hat einen Konflikt zwischen Ihnen und ihrem Gegner entdeckt, und hat es zu einem neuen Spieler verschoben");
	langMap.Add ("TK_BALL_CONFLICT_TO_GRID", "Hoppla-Konflikt entdeckt!\nDer Schiedsrichter hat einen Konflikt zwischen Ihnen und ihrem Gegner entdeckt, und hat es zu einem leeren Raster verschoben");
	// The \n is a C# escape and becomes a real line break in the stored value, so the message
	// shows on two lines wherever it is displayed unchanged.
	langMap.Add ("TK_ERROR_SERVER_CONNECTION", "Hoppla- Etwas ist schief gelaufen.\nEntweder haben Sie keine Internetverbindung , oder wir haben Server Schwierigkeiten!");
	langMap.Add ("TK_ERROR_WRONG_VERSION", "Ihre Version ist nicht aktuell!\nSie müssen Sie updaten bevor Sie spielen können");
	langMap.Add ("TK_ERROR_LOGIN_FAILED", "Anmeldung fehlgeschlagen");
	langMap.Add ("TK_USERNAME_NOT_ALLOWED", "Sorry - unsere Anwälte mögen diese Wahl nicht  .. Sie müssen es noch einmal versuchen");
	langMap.Add ("TK_SERVER_ERROR", "Hoppla .. Es sieht aus als ob etwas schief gegangen ist!");
	langMap.Add ("TK_SIGNUP_ERROR_EXISTING_NAME", "Sorry, dieser Name ist bereits vergeben.");
	// TKS_MIN_USERNAME_LENGTH, like the TKS_MAX_USERNAME_LENGTH token in the next entry, is kept
	// here as literal text. The sentence reads correctly only after something replaces the token
	// with a number. For example, replacing it with 3 gives "Mindestens 3 Zeichen!".
	langMap.Add ("TK_USERNAME_MIN_LENGTH", "Mindestens TKS_MIN_USERNAME_LENGTH Zeichen!");
	langMap.Add ("TK_USERNAME_MAX_LENGTH", "Maximal TKS_MAX_USERNAME_LENGTH Zeichen!");
	// The key spelling is used as it stands. TK_OPPONENT_FORFIETED_SHORT and TK_FORFEITED further
	// down are separate keys, so each of these spellings identifies a different entry.
	langMap.Add ("TK_OPPONENT_FORFIETED", "Ihr Gegner verliert das Spiel!");
	langMap.Add ("TK_OPPONENT_IS_OFFLINE", "Dieses Spiel wird auf Ihre Wiederaufnehmbare Spiele Liste verschoben");
	langMap.Add ("TK_PICK_SHOOT_DIR", "Wählen Sie eine Schussrichtung");
	// These three short uppercase values name the outcome of a shot: saved, missed and scored.
	langMap.Add ("TK_GOAL_SAVED", "GEHALTEN");
	langMap.Add ("TK_GOAL_MISSED", "VORBEI!");
	langMap.Add ("TK_GOAL_SCORED", "TOR!");
	// The boost-usage texts that follow are split by who used boosts: the opponent, the home team,
	// the away team or both teams. Each case has its own key, so the caller picks one of them
	// rather than combining texts.
	langMap.Add ("TK_BOOSTS_REMAINING_IN_GAME", "VERBLEIBENDE BOOSTS IN DIESEM SPIEL");
	langMap.Add ("TK_WAITING_FOR_OPPONENT_TO_BE_DONE", "Warten das der  Gegner fertig wird ......");
	langMap.Add ("TK_WAITING_FOR_AI_TO_BE_DONE", "Immer noch am denken ....");
	langMap.Add ("TK_REPLAYING_LAST_FEW_TURNS", "Die letzten paar Runden wiedergeben");
	langMap.Add ("TK_ALMOST_HALF_TIME", "Fast Halbzeit");
	langMap.Add ("TK_SECOND_HALF", "Zweite Hälfte");
	langMap.Add ("TK_ALMOST_END_GAME", "Fast Spielende");
	// The ellipsis at the end is a single Unicode character, not three dots, which matters if the
	// text is measured or compared by character count.
	langMap.Add ("TK_PLAYERS_MOVING", "Spieler bewegen sich…");
	langMap.Add ("TK_OPPONENT_USED_BOOST", "Gegner hat Boosts verwendet");
	langMap.Add ("TK_HOME_TEAM_USED_BOOSTS", "Heimteam hat Boosts verwendet");
	langMap.Add ("TK_AWAY_TEAM_USED_BOOSTS", "Auswärts Team hat Boosts verwendet");
	langMap.Add ("TK_BOTH_TEAM_USED_BOOSTS", "Beide Teams haben Boosts verwendet");
	// The four shirt colours each get their own key. The text under TK_COLOR_TEAL is the German
	// word for aquamarine, not a literal translation of the key name.
	langMap.Add ("TK_COLOR_TEAL", "Aquamarin");
	langMap.Add ("TK_COLOR_RED", "Rot");
	langMap.Add ("TK_COLOR_BLUE", "Blau");
	langMap.Add ("TK_COLOR_YELLOW", "Gelb");
	// Player levels are numbered 1 to 6 by key suffix and run from beginner to master. A rank
	// value can be turned into a key by appending the number, so level 4 gives TK_PLAYER_LEVEL_4,
	// which is "Profi".
	langMap.Add ("TK_PLAYER_LEVEL_1", "Neuling");
	langMap.Add ("TK_PLAYER_LEVEL_2", "Anfänger");
	langMap.Add ("TK_PLAYER_LEVEL_3", "Fortgeschritten");
	langMap.Add ("TK_PLAYER_LEVEL_4", "Profi");
	langMap.Add ("TK_PLAYER_LEVEL_5", "Experte");
	langMap.Add ("TK_PLAYER_LEVEL_6", "Meister");
	// Each of the three social texts mixes a hashtag, TKS_ placeholder tokens and a fixed link,
	// all stored verbatim. TK_SOCIAL_I_DEFEATED carries three tokens (team name, result score and
	// own name) that have to be filled in before the text makes sense.
	langMap.Add ("TK_SOCIAL_GENERAL_SHARE", "Ich spiele #TableTopSoccer auf iOS lade es herunter und füge mich als Freund hinzu TKS_PLAYER_NAME ! http://share.example/game");
	langMap.Add ("TK_SOCIAL_I_DEFEATED", "Ich habe gerade TKS_TEAM_NAME TKS_RESULT_SCORE in #TableTopSoccer geschlagen! Glaubst du du kannst es mit mir aufnehmen? --TKS_MY_NAME http://share.example/game");
	langMap.Add ("TK_SOCIAL_LEVEL_UP", "Ich habe gerade TKS_LEVEL_UP_RANK in #TableTopSoccer! http://share.example/game");
	// This text holds two tokens, a game count and a list of opponents. The \n before
	// "einschließlich" puts the second clause on its own line after substitution.
	langMap.Add ("TK_RESUMABLE_GAMES_PENDING", "Sie haben TKS_WAITING_ON_GAMES_COUNT fortsetzbare Spiele, die jetzt bereit sind! \neinschließlich Spiele mit TKS_WAITING_ON_GAMES_WITH");
	langMap.Add ("TK_CHALLENGED_BY", "Sie wurden von TKS_CHALLENGED_BY_NAME zu einem neuem Spiel herausgefordert - Akzeptieren Sie?");
	langMap.Add ("TK_WAITING_FOR_PLAYER", "Warten auf TKS_PLAYER_NAME ihre Herausforderung zu akzeptieren oder abzulehnen");
	// TKS_NEW_RANK is the only token in this text. The \n\n makes an empty line between the
	// congratulation and the note about the medal.
	langMap.Add ("TK_LEVELLED_UP", "Herzlichen Glückwunsch-Sie sind aufgestiegen zu TKS_NEW_RANK!\n\n Sie bekommen eine neue Spieler Medallie die Sie der Welt zeigen können");
	langMap.Add ("TK_FORFEIT_CONFIRM", "Sind Sie sicher, dass Sie dieses Spiel verfallen lassen wollen?");
	langMap.Add ("TK_GAME_LIMIT_WARNING", "Sie haben das Limit von fortsetzbarn Spiele erreicht! Sie sind nicht in der Lage, Spiele später fortzusetzen oder offline Freunde herausfordern , bis Sie einige der vorhandenen Spiele verlassen!");
	langMap.Add ("TK_NOTIFICATIONS_REQUEST", "Wir können Sie Benachrichtigungen senden, wenn Freunde, Sie zu den Spielen herausfordern oder wenn ein Gegner einen Zug in einem fortsetzbaren Spiel macht");
	langMap.Add ("TK_CONFIRM_ABANDON", "Sind Sie sicher, dass Sie dieses Spiel verlassen wollen?");
	langMap.Add ("TK_WAITING_ON_DATA_FROM_SERVER", "Warten auf de Server für die Daten ... Hoffentlich wird dies nicht lange dauern!");
	langMap.Add ("TK_NOTIFICATIONS_REENABLED", "Ihre Meldungen wurden mit unseren Server wieder aktiviert - aber wenn Sie sie in den Haupt iOS-Einstellungen deaktiviert haben, vergessen Sie nicht, sie wieder einzuschalten!");
	// TK_BOOSTS and TK_BTN_BOOSTS further down hold the same text under different keys, so
	// changing one does not change the other.
	langMap.Add ("TK_BOOSTS", "Boosts");
	// Each first-use text pairs an uppercase heading and a body split by \n. Its meaning matches
	// one of the boost description entries below: power goes with type 1, marking with type 3,
	// time with type 2 and speed with type 0.
	langMap.Add ("TK_FIRST_USE_POWER_BOOST", "MEHR MACHT!\n Ihre Spieler können den Ball nun weiter in diesem Zug schiessen!");
	langMap.Add ("TK_FIRST_USE_MARKING_MODE", "MARKIER MODUS!\n Ziehen Sie und lassen Sie bis zu 3 Ihrer Spieler auf Gegner Spieler los und sie werden ihnen folgen, bis sie woanders hin bewegt werden");
	langMap.Add ("TK_FIRST_USE_TIME_BOOST", "MEHR ZEIT!\n Sie haben jetzt mehr Zeit zum nachdenken! Der Zug Timer ist auf voll zurückgesetzt!");
	langMap.Add ("TK_FIRST_USE_SPEED_BOOST", "SCHNELLIGKEIT!!\n Alle ihre Spieler können für dieses Zug etwas weiter rennen!");
	// Boost texts form three parallel families (full name, short name and description), each
	// indexed 0 to 5, giving eighteen entries. The same suffix names the same boost in every
	// family. For example, suffix 2 gives "Mehr Zeit", "Zeit" and the sentence about the turn
	// timer reset.
	langMap.Add ("TK_BOOST_DATA_NAME_TYPE_0", "Schnelligkeit");
	langMap.Add ("TK_BOOST_DATA_NAME_TYPE_1", "Mehr Macht");
	langMap.Add ("TK_BOOST_DATA_NAME_TYPE_2", "Mehr Zeit");
	langMap.Add ("TK_BOOST_DATA_NAME_TYPE_3", "Markier Modus");
	// Type 4 uses the same word, "Combo", for both its full and short names, so the two entries
	// are identical in value.
	langMap.Add ("TK_BOOST_DATA_NAME_TYPE_4", "Combo");
	langMap.Add ("TK_BOOST_DATA_NAME_TYPE_5", "Verzögerung");
	langMap.Add ("TK_BOOST_DATA_SHORT_NAME_TYPE_0", "Tempo");
	langMap.Add ("TK_BOOST_DATA_SHORT_NAME_TYPE_1", "Macht");
	langMap.Add ("TK_BOOST_DATA_SHORT_NAME_TYPE_2", "Zeit");
	langMap.Add ("TK_BOOST_DATA_SHORT_NAME_TYPE_3", "Markieren");
	langMap.Add ("TK_BOOST_DATA_SHORT_NAME_TYPE_4", "Combo");
	langMap.Add ("TK_BOOST_DATA_SHORT_NAME_TYPE_5", "Verzögern");
	// The descriptions are written as one short sentence each. Texts about marking (type 3) and
	// the first-use marking message both state the same limit of 3 players, and each text keeps
	// its own copy of that number.
	langMap.Add ("TK_BOOST_DATA_DESC_TYPE_0", "Alle Ihre Spieler können in diesem Zug etwas weiter rennen.");
	langMap.Add ("TK_BOOST_DATA_DESC_TYPE_1", "Ihre Spieler können den Ball in diesem Zug weiter passen.");
	langMap.Add ("TK_BOOST_DATA_DESC_TYPE_2", "Der Zug Timer ist auf voll zurückgesetzt.");
	langMap.Add ("TK_BOOST_DATA_DESC_TYPE_3", "Bis zu 3 Ihrer Spieler folgen Spielern des Gegners.");
	langMap.Add ("TK_BOOST_DATA_DESC_TYPE_4", "Pass und Schuss in einem Zug.");
	langMap.Add ("TK_BOOST_DATA_DESC_TYPE_5", "Einer Ihrer Spieler wartet einen Moment, bevor er loslegt.");
	// Button labels come in show/hide pairs (arrow, boosts, names, tips). A toggle has to look up
	// both keys of a pair to swap its text.
	langMap.Add ("TK_BTN_SHOW_ARROW", "PFEIL ZEIGEN");
	langMap.Add ("TK_BTN_HIDE_ARROW", "PFEIL VERSTECKEN");
	langMap.Add ("TK_BTN_SHOW_BOOSTS", "BOOSTS ZEIGEN");
	langMap.Add ("TK_BTN_HIDE_BOOSTS", "BOOST VERSTECKEN");
	langMap.Add ("TK_BTN_RETRY", "NOCH EINMAL VERSUCHEN");
	langMap.Add ("TK_BTN_CREATE_ACCOUNT", "BENUTZERKONTO ERSTELLEN");
	// The username placeholder is one of the few button keys with mixed-case text; most labels
	// near here are fully uppercase.
	langMap.Add ("TK_BTN_USERNAME_PLACEHOLDER", "Nutzername");
	langMap.Add ("TK_BTN_PLAY", "Spielen");
	langMap.Add ("TK_BTN_RESUMABLE", "Fortsetzbar");
	langMap.Add ("TK_BTN_MANAGE", "Mein Team");
	langMap.Add ("TK_BTN_FRIENDS", "Freunde");
	langMap.Add ("TK_BTN_BOOSTS", "Boosts");
	langMap.Add ("TK_BTN_LEADERS", "Führende");
	langMap.Add ("TK_BTN_REPLAYS", "Wiederholungen");
	langMap.Add ("TK_BTN_SETTINGS", "Einstellungen");
	// TK_BTN_MM_QUIT ("Beenden") and TK_BTN_QUIT further down ("BEENDEN") differ only in letter
	// case and are separate entries.
	langMap.Add ("TK_BTN_MM_QUIT", "Beenden");
	langMap.Add ("TK_BTN_SHARE", "Teilen");
	langMap.Add ("TK_BTN_PLAY_SOLO", "Alleine spielen");
	langMap.Add ("TK_BTN_TUTORIAL", "Einführung");
	langMap.Add ("TK_BTN_PLAY_ONLINE", "Online spielen");
	langMap.Add ("TK_BTN_CHALLENGE_FRIEND", "Freund herausfordern");
	langMap.Add ("TK_BTN_BACK", "ZURÜCK");
	langMap.Add ("TK_BTN_REFRESH", "AKTUALISIEREN");
	langMap.Add ("TK_BTN_RESUME_NOW", "JETZT FORTSETZEN");
	langMap.Add ("TK_BTN_WATCH_REPLAY", "WIDERHOLUNG ANSEHEN");
	langMap.Add ("TK_BTN_ABANDON_GAME", "SPIEL VERLASSEN");
	langMap.Add ("TK_BTN_NEXT_AVATAR", "NÄCHSTER AVATAR");
	// The boost store label and the other uppercase labels up to TK_BTN_SEARCH are stored already
	// capitalised; no case conversion happens in this class.
	langMap.Add ("TK_BTN_BOOST_STORE", "BOOST LADEN");
	langMap.Add ("TK_BTN_ADD_FRIEND", "FREUND HINZUFÜGEN");
	langMap.Add ("TK_BTN_DE_FRIEND", "FREUND ENTFERNEN");
	langMap.Add ("TK_BTN_WATCH_RECENT_GAME", "DAS NEUESTE ANSEHEN");
	langMap.Add ("TK_BTN_REENABLE_NOTIFICATIONS", "NOTIFIKATIONEN AKTIVIEREN");
	langMap.Add ("TK_BTN_CANCEL", "ABBRECHEN");
	// TK_BTN_REPLAY and TK_BTN_REPLAYS differ by one letter in the key and hold different texts,
	// one uppercase and one mixed case.
	langMap.Add ("TK_BTN_REPLAY", "WIEDERHOLUNGEN");
	langMap.Add ("TK_BTN_MENU", "MENÜ");
	langMap.Add ("TK_BTN_CHANGE_CAMERA", "KAMERA");
	langMap.Add ("TK_BTN_RESUME_LATER", "SPÄTER FORTSETZEN");
	langMap.Add ("TK_BTN_BACK_TO_GAME", "ZURÜCK ZUM SPIEL");
	langMap.Add ("TK_BTN_FORFEIT", "AUFGEBEN");
	langMap.Add ("TK_BTN_OK", "OK");
	langMap.Add ("TK_BTN_VIEW_NOW", "JETZT ANSEHEN");
	langMap.Add ("TK_BTN_ACCEPT", "AKZEPTIEREN");
	langMap.Add ("TK_BTN_DECLINE", "ABLEHNEN");
	langMap.Add ("TK_BTN_ABANDON", "VERLASSEN");
	langMap.Add ("TK_BTN_SEARCH", "SUCHEN");
	// The TK_TITLE_ keys hold headings and panel texts. Some are sentences, such as the
	// no-resumable-games and no-friends texts, rather than short titles.
	langMap.Add ("TK_TITLE_RESUMABLE_GAMES", "FORTSETZBARE SPIELE");
	langMap.Add ("TK_TITLE_NO_RESUMABLE_GAMES", "Sie haben zur Zeit keine fortsetzbaren Spiele");
	langMap.Add ("TK_TITLE_MANAGE_TEAM", "ANPASSEN");
	langMap.Add ("TK_TITLE_TEAM_NAME", "TEAM NAME");
	langMap.Add ("TK_TITLE_FORMATION_TYPE", "FORMATION");
	langMap.Add ("TK_TITLE_SHIRT_COLOR", "SHIRT FARBE");
	langMap.Add ("TK_TITLE_AVAILABLE_NOW", "Jetzt erhältlich!");
	langMap.Add ("TK_TITLE_NO_FRIENDS", "Sie haben noch keine Freunde hinzugefügt! Bitte zwingen Sie einige Leute dazu Tabletop Fußball zu spielen!");
	langMap.Add ("TK_TITLE_ALL_FRIENDS", "ALLE FREUNDE");
	// TK_TITLE_ADD_FRIEND and TK_BTN_ADD_FRIEND hold the same text under two keys.
	langMap.Add ("TK_TITLE_ADD_FRIEND", "FREUND HINZUFÜGEN");
	langMap.Add ("TK_TITLE_FRIEND_NOT_FOUND", "Nicht gefunden");
	langMap.Add ("TK_TITLE_FRIEND_IS_YOU", "Das sind Sie");
	langMap.Add ("TK_TITLE_SEARCHING", "Suchen");
	langMap.Add ("TK_TITLE_WINS", "SIEGE");
	langMap.Add ("TK_TITLE_LOSSES", "NIEDERLAGEN");
	langMap.Add ("TK_TITLE_DRAWS", "UNENTSCHIEDEN");
	langMap.Add ("TK_TITLE_LEADERBOARD_PAGE", "BESTENLISTE");
	langMap.Add ("TK_TITLE_TOP_TEAMS", "TOP TEAMS");
	langMap.Add ("TK_TITLE_GRAPHICS", "GRAFIKEN");
	// The four graphics-quality names run from fastest to best. Their order comes only from the
	// key suffixes, not from any number in this class.
	langMap.Add ("TK_TITLE_GRAPHICS_LEVEL_FASTEST", "Schnellste");
	langMap.Add ("TK_TITLE_GRAPHICS_LEVEL_GOOD", "Gut");
	langMap.Add ("TK_TITLE_GRAPHICS_LEVEL_GREAT", "Grossartig");
	langMap.Add ("TK_TITLE_GRAPHICS_LEVEL_BEST", "Am besten");
	langMap.Add ("TK_TITLE_REWATCHABLE_GAMES_TITLE", "SPIELE ANSEHEN");
	langMap.Add ("TK_TITLE_REWATCHABLE_PANEL_TITLE", "NEUESTE SPIELE");
	langMap.Add ("TK_TITLE_KICK_OFF", "ANSTOSS");
	langMap.Add ("TK_RECAP", "ZUSAMMENFASSUNG");
	langMap.Add ("TK_TITLE_GAME_READY", "SPIEL IST BEREIT");
	langMap.Add ("TK_TITLE_FINDING_GAME", "SPIEL FINDEN");
	langMap.Add ("TK_TITLE_SEARCHING_FOR_GAMES", "Nach Spiel suchen");
	langMap.Add ("TK_TITLE_GAME_DETAILS", "SPIEL DETAILS");
	// The "Verdient" and "Gesamt" texts are single words and carry no token, so any point numbers
	// shown beside them come from elsewhere.
	langMap.Add ("TK_TITLE_POINTS_EARNED", "Verdient");
	langMap.Add ("TK_TITLE_POINTS_TOTAL", "Gesamt");
	langMap.Add ("TK_OPPONENT_IS", "Der Gegner ist");
	langMap.Add ("TK_YOU_ARE", "Sie sind");
	// The values of TK_FORFIET, TK_DEFEAT and TK_WIN, and later TK_BTN_LATER, end in a trailing
	// space. That space is part of the stored string and counts towards its length and in any
	// comparison.
	langMap.Add ("TK_FORFIET", "Aufgeben ");
	langMap.Add ("TK_FORFEITED", "Aufgegeben");
	langMap.Add ("TK_YOU_FORFEIT", "Sie geben auf");
	langMap.Add ("TK_OPPONENT_FORFIETED_SHORT", "Gegner hat aufgegeben");
	langMap.Add ("TK_INCOMPLETE", "Unvollständig");
	langMap.Add ("TK_STILL_IN_PROGRESS", "Noch in Arbeit");
	langMap.Add ("TK_GOALS", "Tore");
	langMap.Add ("TK_DRAW", "Unentschieden");
	langMap.Add ("TK_LOSS", "Verlus");
	langMap.Add ("TK_DEFEAT", "Niederlage ");
	langMap.Add ("TK_WIN", "Sieg ");
	langMap.Add ("TK_YOU_WIN", "Sie gewinnen");
	langMap.Add ("TK_READY", "FERTIG!");
	// This text holds two tokens. If they were replaced with 3 and 10, it would read "ZUG 3 DER
	// 10".
	langMap.Add ("TK_TURN_STATUS", "ZUG TKS_TURN_NUM DER TKS_MAX_TURNS");
	langMap.Add ("TK_WAITING_FOR_OPPONENT", "AUF GEGENER WARTEN");
	langMap.Add ("TK_WAITING_ON_SERVER", "AUF SERVER WARTEN");
	langMap.Add ("TK_PENDING_GAME", "AUSSTEHENDES SPIEL");
	langMap.Add ("TK_TOTAL_GOALS_SCORED", "Alle geschossenen Tore:");
	langMap.Add ("TK_TYPE_USERNAME", "Geben Sie einen Nutzernamen ein…");
	// TKS_NEXT_RANK sits inside an uppercase heading, so whatever is substituted appears in the
	// surrounding uppercase text in the case it already has.
	langMap.Add ("TK_TITLE_RANK_PROGRESS", "FORTSCHRITT ZUM TKS_NEXT_RANK");
	langMap.Add ("TK_BTN_HIDE_TIPS", "HINWEISE VERSTECKEN");
	langMap.Add ("TK_BTN_SHOW_TIPS", "HINWEISE ZEIGEN");
	// TUTORIAL_TEXT_1 is the one key here without the TK_ prefix. A lookup has to use it exactly
	// as written. The value splits into three lines with \n.
	langMap.Add ("TUTORIAL_TEXT_1", "Großartig - Wir deckten Kamera Schwenk- und Zoom ab\nBeide Teams müssen ihre Spieler setzen, bevor die Zeit abläuft - Denn nun ist der Timer ist sehr langsam \nFolgen Sie den Anweisungen auf dem Bildschirm und wir werden über Pässe und bewegen lernen...");
	langMap.Add ("TK_BTN_QUIT", "BEENDEN");
	// The tutorial turn texts are keyed by turn number in the suffix. They are added out of
	// numeric order (for example 16, 5 and 2 come later), and that order has no bearing on which
	// turn each text belongs to.
	langMap.Add ("TK_TUTORIAL_TEXT_TURN_13", "WOW - Das war ein Glücks Tor!\n\nJetzt ist ihr Gegner am Ball -! Sie sollten ihn stehlen \nEin Spieler kann den Ball stehlen, indem er ihn zu berührt, also müssen Sie Ihren Gegner antizipieren.");
	langMap.Add ("TK_TUTORIAL_TEXT_TURN_14", "Bewegen Sie diesen Spieler hierhin");
	langMap.Add ("TK_TUTORIAL_TEXT_TURN_15", "Jetzt bewegen Sie diesen Spieler");
	langMap.Add ("TK_TUTORIAL_TEXT_TURN_17", "Jetzt PASSEN Sie den Ball hierhin");
	// This is one of the longest values and has no \n breaks, so it forms a single paragraph
	// unless the display wraps it.
	langMap.Add ("TK_TUTORIAL_TEXT_TURN_18", "Haben Sie bemerkt, wie der Rote Pass Bereich grösser wird je weiter man passt? Wenn Sie zu weit passieren,kann er nicht da landen wo Sie ihn erwarten ... Pass Genauigkeit und Entfernung sind Fähigkeiten, die Sie verbessern können, wenn Sie spielen.");
	langMap.Add ("TK_TUTORIAL_TEXT_TURN_19", "BEWEGEN sie diesen Spieler um den Ball zu erhalten");
	langMap.Add ("TK_TUTORIAL_TEXT_TURN_20", "Jetzt ist mein Lieblings Boost - Die COMBO!\nCombo können Sie Pass und SCHUSSin einem Zug verwenden- vergessen Sie nicht das der Gegner den Ball immer abfangen kann, wenn er ihn berührt, also vorsichtig sein ...");
	langMap.Add ("TK_TUTORIAL_TEXT_TURN_21", "Ein weiterer Glückstreffer!\nJetzt sind die Grundlagen abgedeckt - aber Sie noch viel mehr zum lernen finden, wenn Sie ein paar echte Spiele spielen!");
	langMap.Add ("TK_TUTORIAL_TEXT_TURN_22", "Wenn Sie spielen verdienen Punkte , die es Ihnen ermöglichen, Ihre Spieler zu verbessern so wie es Ihrer Spielweise entspricht - Überprüfen Sie die Seite 'Mein Team' um Spieler zu verbessern, passen Sie Ihre Ausbildung, team, Spielernamen und vieles mehr an.");
	// The multiplier "4x" is fixed in this text, and the same figure appears in
	// TK_CUSTOM_PLAYERS_HELP_TEXT_4. Both have to be edited by hand if the real ratio changes.
	langMap.Add ("TK_TUTORIAL_TEXT_TURN_24", "Beachten Sie, dass Sie 4x mehr Punkte verdienen, wenn Sie gegen andere Spieler spielen, so können Sie ein Upgrade viel schneller bekommen als durch Solo-Spiele.\n");
	langMap.Add ("TK_ONLINE_RESUMABLE_GAME_PENDING", "Sie wurden in die Liste aufgenommen! Wenn Sie Benachrichtigungen aktiviert haben, werden wir Ihnen sagen, wenn Ihr Spiel fertig ist, oder Sie nur ein Auge auf Ihre Wiederaufnehmbare Spiele-Liste halten können.");
	langMap.Add ("TK_PLACEHOLDER_EMAIL", "Email Adresse");
	langMap.Add ("TK_BTN_RECOVER_ACCOUNT", "Vorhandenes Konto wiederherstellen");
	langMap.Add ("TK_BTN_SEND_EMAIL", "Email senden");
	// The recovery texts that follow describe a two-step flow: send an email, then enter a code.
	// Each error case (no email, invalid email, email not found, no code, invalid code, code not
	// found) has its own key.
	langMap.Add ("TK_TEXT_RECOVER_INTRO", "Wenn Sie einen vorhandenen Benutzernamen für TableTop Soccer haben, geben Sie die zugeornete E-Mail-Adresse ein , und wir werden Ihnen eine E-Mail mit einem Code senden um Ihr bestehendes Konto wiederherzustellen oder es zu diesem Gerät zu übertragen!");
	langMap.Add ("TK_TEXT_RECOVER_CONFIRM", "Wir haben ihnen einen aktiven Wiederherstellungscode gesendet - überprüfen Ihre E-Mail!");
	langMap.Add ("TK_PLACEHOLDER_ENTER_RECOVER_CODE", "Geben Sie den Wiederherstellungscode ein");
	langMap.Add ("TK_BTN_LATER", "Später ");
	langMap.Add ("TK_ERROR_NO_EMAIL_ENTERED", "Bitte geben Sie ihre E-Mail-Adresse ein...");
	langMap.Add ("TK_ERROR_INVALID_EMAIL_ENTERED", "Bitte geben Sie eine gültige Email-Adresse ein..");
	langMap.Add ("TK_RECOVER_LOOKING_FOR_ACCOUNT", "Die Suche nach Ihrem Konto ...");
	langMap.Add ("TK_ERROR_EMAIL_NOT_FOUND", "Diese E-Mail-Adresse ist nicht mit einem Konto verknüpft");
	langMap.Add ("TK_ERROR_NO_CODE_ENTERED", "Bitte geben Sie Ihre Wiederherstellungs -Code ein ...");
	langMap.Add ("TK_ERROR_INVALID_CODE_ENTERED", "Bitte geben Sie eine gültigen Wiederherstellungscode ein ...");
	langMap.Add ("TK_ERROR_RECOVERY_KEY_NOT_FOUND", "Dieser Code wurde nicht gefunden");
	// This text begins with "!" and uses \n\n twice to set the title apart from the body. The
	// count of 5 shots is fixed in the text.
	langMap.Add ("TK_TEXT_PENALTY_SHOOTOUT_STARTED", "! Penalty Schiessen!\n\n Dieses Spiel braucht einen Gewinner - Ihre Spieler werden jetzt abwechselnd versuchen Tore zu schießen, das Team mit den meisten Toren wird dieses Spiel gewinnen!\n Sie müssen die Schussrichtung für 5 Tore - Viel Glück!");
	langMap.Add ("TK_GOAL_ATTEMPT", "STRAFE");
	langMap.Add ("TK_TITLE_POINTS", "PUNKTE");
	langMap.Add ("TK_GOALKEEPER_NAME", "Torwart");
	// TK_BTN_SAVE holds the same word as TK_GOAL_SAVED but in mixed case, and the two are separate
	// entries.
	langMap.Add ("TK_BTN_SAVE", "Gehalten");
	langMap.Add ("TK_BTN_RESET_POINTS", "Punkte zurücksetzen");
	langMap.Add ("TK_CUSTOMIZE_POINTS_AVAILABLE", "VERFÜGBARE PUNKTE");
	langMap.Add ("TK_CUSTOMIZE_PLAYER_TITLE", "SPIELER ANPASSEN");
	langMap.Add ("TK_BTN_CUSTOMIZE_FORMATION", "FORMATION ANPASSEN");
	langMap.Add ("TK_CUSTOMIZE_PLAYER_NAME", "Spieler Name");
	// The sex and token-shape keys each hold one word. The token shapes are square, circle and
	// diamond.
	langMap.Add ("TK_SEX_MALE", "Männlich");
	langMap.Add ("TK_SEX_FEMALE", "Weiblich");
	langMap.Add ("TK_TOKEN_TYPE_SQUARE", "Quadrat");
	langMap.Add ("TK_TOKEN_TYPE_CIRCLE", "Kreis");
	langMap.Add ("TK_TOKEN_TYPE_DIAMOND", "Diamant");
	// The skill names follow the TK_SKILL_ prefix. The three goalkeeper skills (saving, throwing
	// accuracy and throwing distance) use a GOAL_KEEPER segment in the key.
	langMap.Add ("TK_SKILL_SHOOTING_SKILL", "Schussgenauigkeit");
	langMap.Add ("TK_SKILL_TACKLING_SKILL", "Angriffs Gebiet");
	langMap.Add ("TK_SKILL_PASS_ACCURACY_SKILL", "Passgenauigkeit");
	langMap.Add ("TK_SKILL_PASS_DISTANCE_SKILL", "Pass Distanz");
	langMap.Add ("TK_SKILL_RUNNING_SPEED_SKILL", "Renn Geschwindigkeit");
	langMap.Add ("TK_SKILL_GOAL_KEEPER_SAVING", "Haltegenauigkeit");
	langMap.Add ("TK_SKILL_GOAL_KEEPER_THROWING_ACCURACY", "Wurf Genauigkeit");
	langMap.Add ("TK_SKILL_GOAL_KEEPER_THROWING_DISTANCE", "Wurf Distanz");
	langMap.Add ("TK_CUSTOMIZE_PLAYER_SELECT_A_PLAYER", "Wählen Sie einen Spieler auf der linken Seite und passen Sie den Namen und Aussehen an und verwenden Sie dann Ihre verfügbaren Punkte, um die Fähigkeiten anpassen!");
	// TKS_POINTS_USED appears here as a placeholder inside the text. The same string is also added
	// as a key two entries down, so it serves both as a token in values and as a key in its own
	// right.
	langMap.Add ("TK_CUSTOMIZE_PLAYER_CONFIRM_BACK_TEXT", "Sie haben Änderungen an Ihren Spielern gemacht! Sie haben TKS_POINTS_USED Punkte verbraucht um Ihr Team zu Upgraden - wollen Sie diese Änderungen speichern?");
	langMap.Add ("TK_CUSTOMIZE_PLAYER_CONFIRM_BACK_WITH_MODEL_OR_NAME_CHANGES_TEXT", "Möchten Sie die Änderungen an ihrem Team speichern?");
	// This is the only key in the table that starts with TKS_ rather than TK_. Its value is an
	// uppercase phrase joined by an underscore.
	langMap.Add ("TKS_POINTS_USED", "PUNKTE_VERWENDET");
	langMap.Add ("TK_BTN_NO", "Nein");
	// The value starts with the TKS_POINTS_USED token, so the number placed there directly
	// precedes "Verfügbare Punkte".
	langMap.Add ("TK_BTN_UPGRADE_POINTS_AVAILABLE", "TKS_POINTS_USED Verfügbare Punkte");
	langMap.Add ("TK_TEXT_RESET_POINTS", "Sie können alle Ihre Spieler Punkte zurücksetzen und Ihr Team wieder neu anpassen.");
	langMap.Add ("TK_BTN_RESET", "Zurücksetzen");
	langMap.Add ("TK_LABEL_SKILLS_CORE", "Kernkompetenzen:");
	langMap.Add ("TK_LABEL_SKILLS_SPECIAL", "Spezial Fähigkeiten:");
	// The 50 points per step is written into the text and is not calculated here.
	langMap.Add ("TK_LABEL_SKILLS_SPECIAL_DESC", "Diese leistungsstarken Fähigkeiten benötigen 50 Punkte pro Anstieg");
	langMap.Add ("TK_LABEL_SKILLS_GOALKEEPER_SKILLS", "Torwart Fähigkeiten:");
	// The commentary texts each use TKS_COMMENTARY_PLAYER_ID, in different positions: at the end
	// here, at the start in the next two entries.
	langMap.Add ("TK_COMMENTARY_TEXT_KEY2", "Schlechter Pass von TKS_COMMENTARY_PLAYER_ID");
	langMap.Add ("TK_COMMENTARY_TEXT_KEY4", "TKS_COMMENTARY_PLAYER_ID versucht ein Tor");
	langMap.Add ("TK_COMMENTARY_INTERCEPT_FIRST", "TKS_COMMENTARY_PLAYER_ID hat den Ball");
	langMap.Add ("TK_BTN_SHOW_NAMES", "NAMEN ZEIGEN");
	langMap.Add ("TK_BTN_HIDE_NAMES", "NAMEN VERSTECKEN");
	langMap.Add ("TK_CUSTOM_PLAYER_NAME_NOT_ALLOWED", "Sorry - unsere Anwälte haben den eigebenen Namen nicht freigegeben .. Sie müssen etwas anderes auswählen");
	langMap.Add ("TK_BTN_FORMATION_WITHOUT_BALL", "Ohne Ball");
	langMap.Add ("TK_BTN_FORMATION_WITH_BALL", "Mit Ball");
	langMap.Add ("TK_TITLE_FORMATIONS_PAGE", "FORMATION");
	// The single quotes around 'Mit Ball' sit inside a double-quoted C# string, so they need no
	// escaping. The double space before "einen" is kept as written.
	langMap.Add ("TK_TEXT_FORMATIONS_PAGE", "Ziehen Sie Ihre Spieler wohin Sie sie zu Beginn des Spiels wollen . Bei der Einstellung 'Mit Ball' müssen Sie  einen Spieler mit Ball im Feld haben");
	langMap.Add ("TK_FORMATION_INVALID", "Ihr 'Mit Ball' Formation ist nicht gültig - es gibt ein Spieler im gleichen Raster wie der Ball! Sie müssen dies beheben, bevor Sie speichern können.");
	langMap.Add ("TK_TITLE_SCROLL_DIRECTION_NORMAL", "Normal");
	// The key suffix REVERESED is used as it stands, so a lookup has to match this exact spelling.
	langMap.Add ("TK_TITLE_SCROLL_DIRECTION_REVERESED", "Rückwärts");
	langMap.Add ("TK_REPLAY_NOT_CURRENTLY_AVAILABLE", "Sorry - Diese Wiederholung wurde in einer älteren Version des Spiels erstellt und ist derzeit nicht verfügbar.");
	langMap.Add ("TK_PENALTYS", "Strafen");
	langMap.Add ("TK_BTN_HELP", "Hilfe");
	// The limit of 300 points per player is literal text, and so is the mention of a reset.
	// TK_CUSTOM_PLAYERS_HELP_TEXT_2 and _3 below list the same five skills with slightly different
	// wording, one skill per \n-separated line.
	langMap.Add ("TK_CUSTOM_PLAYERS_HELP_TEXT_1", "Passen Sie Ihre Spieler-Namen, Aussehen  Fähigkeiten an, indem Sie Punkte verwenden die Sie beim Spielen erhalten haben.\nJeder Spieler bis zu einem Maximum von 300 Punkten aufgerüstet werden - So dass Sie jeden Ihrer Spieler spezialisieren müssen! Wenn Sie Ihre Meinung ändern, wie Sie Ihren Spieler angepasst haben, können Sie einen Reset-verwenden um alle Punkte zurück zu bekommen und Sie wieder neu verwenden.");
	langMap.Add ("TK_CUSTOM_PLAYERS_HELP_TEXT_2", "Sie können die folgenden Spieler Fähigkeiten verbessern:\nSchuss Fähigkeiten: Erhöht Ziel Genauigkeit\nAngriffs Bereich: Macht es einfacher, den Ball zu stehlen \nPass Genauigkeit : Erhöht die Genauigkeit der lange Pässe\nRenn Geschwindigkeit: Spieler kann 1 Raster weiter kommen\nPas Entfernung: Ermöglicht es dem Spieler 1 Raster weiter passen zu lassen");
	langMap.Add ("TK_CUSTOM_PLAYERS_HELP_TEXT_3", "Sie können die folgenden Spieler Fähigkeiten verbessern\nSchuss Fähigkeiten:  Erhöht Tor Genauigkeit \nAngriffs Bereich: Macht es einfacher, den Ball zu stehlen\nPass Genauigkeit: Erhöht die Genauigkeit der lange Pässe\nRenn Geschwindigkeit: Ermöglicht dem Spieler 1 Raster weiter zu kommen\nPASS Entfernung z: Ermöglicht dem Spieler 1 Raster weiter zu passen");
	langMap.Add ("TK_CUSTOM_PLAYERS_HELP_TEXT_4", "Verdienen Sie mehr Punkte durch Online-Spiele. Sie verdienen 4x mehr Punkte wenn Sie Online spielen, als durch Solo-Spiele- Also los geht's und testen Sie Ihre Fähigkeiten!");
	langMap.Add ("TK_MAX_POINTS_REACHED", "MAXIMALEN PUNKTE ERREICHT");
	langMap.Add ("TK_TOTAL_POINTS", "Upgrade Punkte");
	langMap.Add ("TK_WAITING_ON_OPPOENT_PEN", "Warten auf den Gegner die Elfmeterschieß Richtungen zu wählen ....");
	// This text explains the single-device login rule in three sentences without line breaks.
	langMap.Add ("TK_ERROR_LOGGED_OUT", "Dieses Konto wurde von einem anderen Gerät angemeldet! Sie können nur von einem Gerät zu einem Zeitpunkt angemeldet sein. Wenn Sie sich hier anmelden, wird das andere Gerät abmeldet ...");
	langMap.Add ("TK_BTN_CHANGE_RESOLUTION", "Auflösung ändern");
	langMap.Add ("TK_RESOLUTION_TITLE", "AUFLÖSUNG");
	langMap.Add ("TK_BTN_FULL_SCREEN", "Vollbild");
	langMap.Add ("TK_BTN_WINDOWED", "im Fenster");
	// The limit of 8 boosts per game is written directly into this tutorial text.
	langMap.Add ("TK_TUTORIAL_TEXT_TURN_16", "Schön gestohlen-Lassen Sie uns etwas Unerwartetes tun und verwenden Sie einen MEHR MACHT!\nSie können nur 8 Boosts pro Spiel verwenden, nutzen Sie diese mit Bedacht. Sie aktivieren sie durch tippen der BOOST Tasten am oberen Bildschirm.");
	langMap.Add ("TK_TUTORIAL_TEXT_TURN_5", "ZIEHEN Sie ihn zum LILANEN Quadrat und LASSEN LOS");
	langMap.Add ("TK_TUTORIAL_TEXT_TURN_2", "Jetzt ZIEHEN Sie ihn zum LILANEN Quadrat und LASSEN LOS");
	langMap.Add ("TK_TUTORIAL_TEXT_TURN_9", "ZIEHEN und LOSLASSEN um den Zug abzuschliessen");
	langMap.Add ("TK_TUTORIAL_TEXT_TURN_11", "ZIEHEN und LOSLASSEN um den Ball hierhin zu passen");
	langMap.Add ("TK_TITLE_SCROLL_DIRECTION", "KAMERA SCHWENKEN");
	langMap.Add ("TK_WAITING_FOR_GAME_TIP", "Ihr Spiel beginnt, wenn ein anderer Spieler verfügbar ist - wir werden versuchen, Sie mit einem Spieler von einem ähnlichen Qualifikationsniveau anzupassen\n\nNicht genug Zeit zum warten?\nTippen Wiederaufnehmbare um auf die Liste der wartenden Spiele hinzugefügt zu werden und das Spiel wird imHauptmenü gezeigt, wenn es fertig ist.");
	// The ampersand is stored without spaces around it, unlike the "Klicken & Ziehen" text that
	// follows.
	langMap.Add ("TK_SPEED_UP_TIMER_TIP_TEXT", "KLICKEN&HALTEN UM ZU BESCHLEUNIGEN");
	langMap.Add ("TK_HELP_TIP_MOVE", "Klicken & Ziehen Sie Spieler um Sie zu bewegen");
	langMap.Add ("TK_HELP_TIP_PASS", "Doppel Klick & Ziehen Sie in ein Leeres Feld um den Ball zu passen");
	// TK_HELP_TIP_CAM_ZOOM and TK_TUTORIAL_TEXT_TURN_7 hold identical values under different keys.
	langMap.Add ("TK_HELP_TIP_CAM_ZOOM", "Kamera Zoom - Mausrad oder Z / X");
	langMap.Add ("TK_TUTORIAL_TEXT_TURN_6", "Schwenken Sie die Kamera - RECHTSKLICK und ZIEHEN");
	langMap.Add ("TK_TUTORIAL_TEXT_TURN_7", "Kamera Zoom - Mausrad oder Z / X");
	langMap.Add ("TK_TUTORIAL_TEXT_TURN_1", "Beginnen Sie den Ball zu passen-DOPPEL TIPPEN UND AUF EINEN LEEREN BEREICH HALTEN");
	langMap.Add ("TK_TUTORIAL_TEXT_TURN_4", "Um einen Spieler zu bewegen,KLICKEN und HALTEN");
	// This is a three-line text, with lines separated by \n, shown at the end of the first
	// tutorial turn.
	langMap.Add ("TK_TUTORIAL_TEXT_END_FIRST_TURN", "Nun, da Sie einigen Spielern gesagt haben, was zu tun ist, können Sie in diesem Zug beenden.\nDer Zug endet, wenn die Zeit abgelaufen ist, oder Sie können es beschleunigen, wenn Sie den Timer KLICKEN  und HALTEN.\nIn einem normalen Spiel, können Sie alle Spieler bewegen und Ihre Bewegungen ändern - bis die Zeit abgelaufen ist!");
	langMap.Add ("TK_TUTORIAL_TEXT_TURN_8", "KLICKEN und HALTEN Sie den Spieler um ihn zu bewegen");
	langMap.Add ("TK_TUTORIAL_TEXT_TURN_10", "Starten Sie einen anderen Pass- DOPPEL KLICKEN UND HALTEN Sie in ein LEERES Feld");
	langMap.Add ("TK_TUTORIAL_TEXT_TURN_12", "Sie sind dicht genug um einen SCHUSS zu versuchen! KLICKEN Sie den Schuss Knopf");
	langMap.Add ("TK_TUTORIAL_TEXT_TURN_23", "Spielen Sie ein paar Tage in dem Sie Später weiterspielen im In-Game-Menü wählen - Wir können Ihnen Benachrichtigungen senden, wenn Sie an der Reihe sind \nFordern Sie Ihre Freunde heraus, indem sie aus dem Freunde Bildschirm hinzufügen.!");
	langMap.Add ("TK_TUTORIAL_TEXT_TURN_25", "Danke das Sie TableTop Soccer spielen!\nTableTop Soccer ist auch auf iOS verfügbar - Testen Sie es für ihr Mobil Gerät und bekommen Sie Notifikationen. \nViel Glück und genießen Sie das Spiel!");
	// This text has two parts split by \n: why an email is needed, then how it is used.
	langMap.Add ("TK_TEXT_SUGGEST_ADD_EMAIL", "Sie haben keine E-Mail-Adresse für Ihr Konto gesetzt - wenn Sie das Spiel löschen oder Ihr Konto mit ihrem mobilen Gerät verbinden wollen benötigen wir eine E-Mail-Adresse.\nWir senden immer nur E-Mails, wenn Sie Ihr Konto wiederherstellen möchten. Wir werden Ihre Daten niemals verkaufen!");
	langMap.Add ("TK_TEXT_OPTIONAL_EMAIL_SET", "Verknüpfen Sie Ihr Konto mit Ihrer E-Mail, die Sie dann mit Steam / Handy verbinden können um auf mehreren Geräten zu spielen oder Ihr Konto wiederherzustellen, wenn Sie es jemals brauchen.");
	langMap.Add ("TK_START_TUTORIAL_POPUP_TEXT", "Willkommen!\n\nVielen Dank das Sie TableTop Soccer spielen- Neue Spieler sollten mit dem Tutorial beginnen. Sie können es jetzt beginnen oder später aus dem Play-Menü!");
	langMap.Add ("TK_BTN_AUDIO", "AUDIO");
	langMap.Add ("TK_BTN_MAIN", "GENERELL");
	// The volume titles and the credits entries are short uppercase or mixed-case labels with no
	// tokens.
	langMap.Add ("TK_TITLE_MUSIC_VOLUME", "MUSIK VOLUMEN");
	langMap.Add ("TK_TITLE_SOUNDFX_VOLUME", "SOUND FX VOLUMEN");
	langMap.Add ("TK_TITLE_CREDITS", "CREDITS");
	langMap.Add ("TK_BTN_CREDITS", "Credits");
	langMap.Add ("TK_CREDITS_INTRO", "Die folgenden erstaunlichen Menschen haben mir entscheidend geholfen TableTop Soccer zu dem zu machen was es ist - großer Dank an alle diese großartigen Leute!");
	langMap.Add ("TK_CREDITS_TITLE_CODING", "Codierung & Grafik:");
	langMap.Add ("TK_CREDITS_TITLE_SOUND", "Musik & Sound Engineering");
	langMap.Add ("TK_CREDITS_TITLE_EDITOR", "Chefredakteur");
	langMap.Add ("TK_CREDITS_TITLE_TRANSLATOR", "Senior Übersetzer");
	langMap.Add ("TK_CREDITS_TITLE_TESTERS", "Tester");
	langMap.Add ("TK_TITLE_LANGUAGE", "SPRACHE");
	// The language names are given in German, except TK_RUSSIAN, whose value is written in
	// Cyrillic script, so text rendering needs a font with Cyrillic glyphs for that entry.
	langMap.Add ("TK_DUTCH", "Holländisch");
	langMap.Add ("TK_ENGLISH", "Englisch");
	langMap.Add ("TK_FRENCH", "Französich");
	langMap.Add ("TK_GERMAN", "Deutsche");
	langMap.Add ("TK_ITALIAN", "Italienisch");
	langMap.Add ("TK_SPANISH", "Spanisch");
	langMap.Add ("TK_RUSSIAN", "Русский");
	langMap.Add ("TK_PORTUGUESE", "Portugiesisch");
	// The two challenge labels split a friend challenge into a live game and a resumable game,
	// each with its own key.
	langMap.Add ("TK_BTN_CHALLENGE_LIVE", "Live Spiel beginnen");
	langMap.Add ("TK_BTN_CHALLENGE_RESUMABLE", "Starten Sie ein Wiederaufnehmbares Spiel");
	langMap.Add ("TK_OFFLINE_FRIENDS", "Offline");
	langMap.Add ("TK_ONLINE_FRIENDS", "Jetzt online");
	langMap.Add ("TK_EXIT_CONFIRM", "Sie sind sicher, dass Sie beenden wollen?");
	langMap.Add ("TK_BANNED", "Sorry - Sie wurden oft genug von Ihren Gegnern berichtet,so dass wir Sie in die Verbotsliste aufgenommen haben ... Wenn Sie denken, dies ist ein Fehle war, mailen Sie uns: admin@contact.example");
	// This text ends with "....!" and uses \n\n to separate the report invitation from the warning
	// against misuse.
	langMap.Add ("TK_REPORT_PLAYER", "Denken Sie Ihr Gegner betrügt oder hacked? Sie können es hier berichten, und wir werden es untersuchen. Denken Sie daran, manche Leute sind einfach wirklich nur gut - Seien Sie ein guter Sport, wenn ihr Gegner einfach besser ist alsSie, üben Sie!\n\nBitte diese Funktion nicht missbrauchen, oder wir werden zukünftige Anfragen ignorieren, die von Ihnen kommen ....!");
	langMap.Add ("TK_BTN_REPORT", "Berichten");
	langMap.Add ("TK_REPORT_PLAYER_CONFIRMED", "OK- Danke fürs Bescheid sagen, wir werfen einen Blick auf dieses Spiel in unseren Protokollen. Wenn wir herausfinden , das es gehackt wurde, werden wir Maßnahmen ergreifen.");
	langMap.Add ("TK_BTN_REPORT_PLAYER", "Spieler melden");
	langMap.Add ("TK_BTN_REPORT_BUG", "Fehler melden");
	// The bug report texts follow the order of the report flow: intro, description prompt,
	// thank-you text and submit label.
	langMap.Add ("TK_REPORT_BUG_INTRO", "Wenn Sie denken, dass Sie einen Fehler / Problem gefunden haben, teilen Sie ihn uns mit und wir werden einen Blick darauf werfen!");
	langMap.Add ("TK_REPORT_BUG_DESC", "Beschreiben Sie den Fehler / Problem so detailliert wie möglich - und wenn Sie können, wie wir ihn reproduzieren könnenn ...");
	langMap.Add ("TK_REPORT_BUG_OUTRO", "Vielen Dank, dass Sie sich die Zeit nehmen, einen Fehlerbericht vorzulegen. Wir werden diesen betrachten, sobald wir können.");
	langMap.Add ("TK_REPORT_BUG_SUBMIT", "Fehler übermitteln");
	langMap.Add ("TK_MOST_RECENT_GAME", "Ihr Letztes Spiel");
	langMap.Add ("TK_IN_GAME_FRIENDS", "Im Spiel Jetzt");
	// This is the last Add call. After it the constructor returns, and langMap holds every entry
	// added in this body.
	langMap.Add ("TK_ENTER_FRIEND_NAME", "Geben Name des Freundes...");
}
}
