/// <summary>
/// Fills the inherited langMap with Dutch display text, pairing each TK_ key with its translated
/// string while the object is constructed. All work happens in the constructor through one long,
/// unbranched run of langMap.Add calls, so the table is fully populated as soon as new Dutch()
/// returns and no other member of the class touches it. Many values carry literal TKS_ tokens, \n
/// line breaks and ellipsis characters, and the constructor stores all of them unchanged. Blank
/// lines and banner comments group the keys by screen or feature and have no effect on the stored
/// data.
/// </summary>
public class Dutch : LangFile {

	/// <summary>
	/// Builds the whole table in a single pass with no conditions, so every Dutch instance receives
	/// the same set of entries in the same order. Values are ordinary C# string literals: \n
	/// becomes a real line break, and characters such as é, ë and … are stored as single Unicode
	/// characters rather than as escape sequences.
	/// </summary>
	public Dutch()
	{
		// The two conflict messages share the same headline and first clause and differ only in
		// where the ball ended up, which matches the PLAYER and GRID suffixes on their keys. The
		// \n splits each message into a short headline line and an explanation line below it.
		langMap.Add("TK_BALL_CONFLICT_TO_PLAYER", "Oeps - Conflict Gedetecteerd!\nDe scheidsrechter heeft een conflict gedetecteerd tussen jou & je tegenstander, en het is naar een nieuwe speler verplaatst.");
		langMap.Add("TK_BALL_CONFLICT_TO_GRID", "Oeps - Conflict Gedetecteerd!\nDe scheidsrechter heeft een conflict gedetecteerd tussen jou & je tegenstander, en het is naar een nieuwe netwerk verplaatst.");

		// The connection error names two possible causes in one sentence. The \n after the
		// headline keeps "Oeps" on a line of its own, the same headline-then-detail layout used by
		// the conflict messages above.
		langMap.Add("TK_ERROR_SERVER_CONNECTION", "Oeps - Er is iets fout gegaan.\nOf u heeft geen actieve internet verbinding, of wij hebben problemen met de server!");
		langMap.Add("TK_ERROR_WRONG_VERSION", "U gebruikt een verouderde versie!\n U heeft een update nodig voordat u kunt spelen");
		langMap.Add("TK_ERROR_LOGIN_FAILED", "Inloggen Mislukt");
		// Username rejection and signup errors are plain sentences without tokens. The first one
		// uses a single … character, so it counts as one character, not three.
		langMap.Add("TK_USERNAME_NOT_ALLOWED", "Sorry - onze advocaten zijn het niet met uw keuze eens… U moet het nogmaals proberen");

		langMap.Add("TK_SERVER_ERROR", "Oeps… Het lijkt er op dat er iets fout is gegaan!");
		langMap.Add("TK_SIGNUP_ERROR_EXISTING_NAME", "Sorry, die naam is al in gebruik.");
		
		// The TKS_MIN_USERNAME_LENGTH and TKS_MAX_USERNAME_LENGTH tokens are stored verbatim,
		// because this constructor performs no substitution. As a worked example, writing 3 in
		// place of the token gives "Minimaal 3 letters!". Any rewording has to keep each token
		// character for character so that it remains in the stored text.
		langMap.Add("TK_USERNAME_MIN_LENGTH", "Minimaal TKS_MIN_USERNAME_LENGTH letters!");
		langMap.Add("TK_USERNAME_MAX_LENGTH", "Maximaal TKS_MAX_USERNAME_LENGTH letters!");

		// The key is spelled TK_OPPONENT_FORFIETED and must be requested with exactly that
		// spelling. The short form added further down, TK_OPPONENT_FORFIETED_SHORT, is a separate
		// key with its own text.
		langMap.Add("TK_OPPONENT_FORFIETED", "Uw tegenstander heeft de wedstrijd opgegeven!");
        langMap.Add("TK_OPPONENT_IS_OFFLINE", "Deze wedstrijd wordt naar de Te Hervatten Wedstrijden lijst verplaatst");

		langMap.Add("TK_PICK_SHOOT_DIR", "Kies Een Richting Om Te Schieten");

		// The three shot outcomes (saved, missed, scored) are stored in capitals, and the scored
		// text carries two exclamation marks. Lower-casing them would change what is stored.
		langMap.Add("TK_GOAL_SAVED", "TEGENGEHOUDEN");
		langMap.Add("TK_GOAL_MISSED", "GEMIST!");
		langMap.Add("TK_GOAL_SCORED", "GOAL!!");

		langMap.Add("TK_BOOSTS_REMAINING_IN_GAME", "NOG BESCHIKBARE BOOSTS IN DEZE WEDSTRIJD:");

		// Each waiting message ends in a run of dots or ellipsis characters. The marks vary from
		// entry to entry, for example four dots after "Klaar Is…" in the first entry, and they are
		// kept exactly as written.
		langMap.Add("TK_WAITING_FOR_OPPONENT_TO_BE_DONE", "Wachten Tot Uw Tegenstander Klaar Is…..");
		langMap.Add("TK_WAITING_FOR_AI_TO_BE_DONE", "Denken Nog Na……");
		langMap.Add("TK_REPLAYING_LAST_FEW_TURNS", "Herhalen van laatste beurten….");

		// Match-phase banners cover the approach to half time, the second half, the approach to
		// the end of the match and players in motion. Two of them end in ellipsis marks and the
		// other two have none.
		langMap.Add("TK_ALMOST_HALF_TIME", "Bijna Rust….");
		langMap.Add("TK_SECOND_HALF", "Tweede Helft");
		langMap.Add("TK_ALMOST_END_GAME", "Bijna Einde Van Wedstrijd");
		langMap.Add("TK_PLAYERS_MOVING", "Spelers Bewegen….");

		// Four boost-usage notices: the opponent, the home team, the away team and both teams.
		// Their keys differ only in the subject word, so a maintainer adding another case should
		// follow the same TK_..._USED_BOOSTS pattern.
		langMap.Add("TK_OPPONENT_USED_BOOST", "Tegenstander Heeft Boosts Gebruikt!");
		langMap.Add("TK_HOME_TEAM_USED_BOOSTS", "Thuis Team Heeft Boosts Gebruikt!");
		langMap.Add("TK_AWAY_TEAM_USED_BOOSTS", "Uit Team Heeft Boosts Gebruikt!");		
		langMap.Add("TK_BOTH_TEAM_USED_BOOSTS", "Beide Teams Hebben Boosts Gebruikt!");

		// The four shirt colour names line up with the TEAL, RED, BLUE and YELLOW suffixes on
		// their keys. Adding a colour means adding a key here that uses the same TK_COLOR_ prefix.
		langMap.Add("TK_COLOR_TEAL", "Groenblauw");
		langMap.Add("TK_COLOR_RED", "Rood");
		langMap.Add("TK_COLOR_BLUE", "Blauw");
		langMap.Add("TK_COLOR_YELLOW", "Geel");

		// Player levels run from 1 to 6, and each number has exactly one entry. Some names, such
		// as Novice, Beginner, Pro and Expert, are the same as their English forms and are stored
		// as written.
		langMap.Add("TK_PLAYER_LEVEL_1", "Novice");
		langMap.Add("TK_PLAYER_LEVEL_2", "Beginner");
		langMap.Add("TK_PLAYER_LEVEL_3", "Geavanceerd");
		langMap.Add("TK_PLAYER_LEVEL_4", "Pro");
		langMap.Add("TK_PLAYER_LEVEL_5", "Expert");
		langMap.Add("TK_PLAYER_LEVEL_6", "Meester");

		// The three social texts keep a hashtag and a link inside the string. The share text wraps
		// TKS_PLAYER_NAME in single quotes, and those quotes are stored as part of the value. The
		// victory text carries three tokens: TKS_TEAM_NAME, TKS_RESULT_SCORE and TKS_MY_NAME.
		langMap.Add("TK_SOCIAL_GENERAL_SHARE", "Ik speel #TableTopSoccer op iOS - Download het en voeg mij 'TKS_PLAYER_NAME' toe als vriend! http://download.example/game");
        langMap.Add("TK_SOCIAL_I_DEFEATED", "Ik heb net TKS_TEAM_NAME TKS_RESULT_SCORE in #TableTopSoccer verslagen! Denk je dat je mij kan verslaan? -- TKS_MY_NAME http://download.example/game");
        langMap.Add("TK_SOCIAL_LEVEL_UP", "Ik ben nu TKS_LEVEL_UP_RANK in #TableTopSoccer! http://download.example/game");

		// Two tokens appear here: TKS_WAITING_ON_GAMES_COUNT in the first sentence and
		// TKS_WAITING_ON_GAMES_WITH after the \n. For example, writing 2 for the count gives "Je
		// hebt 2 te hervatten wedstrijden".
		langMap.Add("TK_RESUMABLE_GAMES_PENDING", "Je hebt TKS_WAITING_ON_GAMES_COUNT te hervatten wedstrijden die nu gereed zijn!\nInclusief wedstrijden met TKS_WAITING_ON_GAMES_WITH");
		langMap.Add("TK_CHALLENGED_BY", "Je bent voor een nieuwe wedstrijd uitgedaagd door TKS_CHALLENGED_BY_NAME - Accepteer je deze?");
		langMap.Add("TK_WAITING_FOR_PLAYER", "Wachten totdat TKS_PLAYER_NAME de wedstrijd accepteert of weigert...");

		// The \n\n leaves a blank line between the congratulation that contains TKS_NEW_RANK and
		// the badge sentence. The extra space after the second \n is stored as well.
		langMap.Add("TK_LEVELLED_UP", "Gefeliciteerd! - Je bent nu level TKS_NEW_RANK!\n\n U heeft een gloednieuwe Speler Badge om de wereld te laten zien!");
        
		langMap.Add("TK_FORFEIT_CONFIRM", "Weet Je Zeker Dat Je Dit Spel Wilt Opgeven?");
		langMap.Add("TK_GAME_LIMIT_WARNING", "Je hebt het limiet aan te hervatten wedstrijden bereikt! Je kan nu later geen wedstrijden hervatten of offline vrienden uitdagen totdat je enkele bestaande wedstrijden verwijderd.");

		// The notification request text ends with a trailing space inside the literal. It is part
		// of the stored value.
		langMap.Add("TK_NOTIFICATIONS_REQUEST", "Wij kunnen je een notificatie sturen wanneer vrienden je voor een wedstrijd uitdagen of wanneer een tegenstander zijn beurt gebruikt in een te hervatten wedstrijd ");

		langMap.Add("TK_CONFIRM_ABANDON", "Weet je zeker dat je dit spel wilt verlaten?");

		langMap.Add("TK_WAITING_ON_DATA_FROM_SERVER", "Wachten op data van de server… Hopelijk duurt dit niet lang!");

		langMap.Add("TK_NOTIFICATIONS_REENABLED", "Uw notificaties zijn opnieuw aangezet met onze servers - maar als u deze in de instellingen van iOS heeft uitgezet, vergeet dan niet om deze weer aan te zetten!");

		langMap.Add("TK_BOOSTS", "Boosts");
		// Each first-use boost text is a capitalised headline, then \n, then one sentence of
		// explanation. The four entries cover power, marking, time and speed. The marking text
		// states a limit of 3 players, but that number exists only in the text and is not enforced
		// by anything here.
		langMap.Add("TK_FIRST_USE_POWER_BOOST", "MEER KRACHT!\n Je spelers kunnen de bal nu verder door passen tijdens deze beurt!");
		langMap.Add("TK_FIRST_USE_MARKING_MODE", "MARKEER MODUS!\n Sleep en verplaats tot en met 3 spelers op spelers van de tegenstander en zij zullen deze volgen totdat ze ergens anders naartoe worden verplaatst ");
		langMap.Add("TK_FIRST_USE_TIME_BOOST", "MEER TIJD!\n Je hebt nu meer bedenktijd! De Turn Timer is weer vol!");
		langMap.Add("TK_FIRST_USE_SPEED_BOOST", "SNELHEID\n Al je spelers kunnen tijdens deze beurt sneller rennen");
		// Boost data forms three families keyed by type index: NAME, SHORT_NAME and DESC. Each
		// index from 0 to 5 appears once in each family, so type 3, for example, has "Markeer
		// modus", "Markeren" and a description. A new boost type needs all three keys added with
		// the same index.
		langMap.Add("TK_BOOST_DATA_NAME_TYPE_0", "Snelheid");
		langMap.Add("TK_BOOST_DATA_NAME_TYPE_1", "Meer kracht");
		langMap.Add("TK_BOOST_DATA_NAME_TYPE_2", "Meer tijd");
		langMap.Add("TK_BOOST_DATA_NAME_TYPE_3", "Markeer modus");
		langMap.Add("TK_BOOST_DATA_NAME_TYPE_4", "Combo");
		langMap.Add("TK_BOOST_DATA_NAME_TYPE_5", "Vertraging");
		langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_0", "Snelheid");
		langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_1", "Kracht");
		langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_2", "Tijd");
		langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_3", "Markeren");
		langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_4", "Combo");
		langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_5", "Vertraging");
		langMap.Add("TK_BOOST_DATA_DESC_TYPE_0", "Al je spelers kunnen tijdens deze beurt verder rennen.");
		langMap.Add("TK_BOOST_DATA_DESC_TYPE_1", "Je spelers kunnen de bal tijdens deze beurt verder passen.");
		langMap.Add("TK_BOOST_DATA_DESC_TYPE_2", "De Turn Timer is weer vol.");
		langMap.Add("TK_BOOST_DATA_DESC_TYPE_3", "Tot en met 3 van je spelers volgen spelers van de tegenstander.");
		langMap.Add("TK_BOOST_DATA_DESC_TYPE_4", "Passen en schieten binnen één beurt.");
		langMap.Add("TK_BOOST_DATA_DESC_TYPE_5", "Eén van je spelers wacht even voordat hij beweegt.");

		// The arrow, boost, tip and name toggles come in SHOW and HIDE pairs. Each pair must keep
		// both keys so that either state of the button has text.
		langMap.Add("TK_BTN_SHOW_ARROW", "LAAT AANWIJZER ZIEN");
		langMap.Add("TK_BTN_HIDE_ARROW", "VERBERG AANWIJZER");

		langMap.Add("TK_BTN_SHOW_BOOSTS", "LAAT BOOSTS ZIEN");
		langMap.Add("TK_BTN_HIDE_BOOSTS", "VERBERG BOOSTS");

		// The button labels mix capitalised and title-case text, such as "PROBEER OPNIEUW" next to
		// "Speel". Each label is stored exactly as written, so any consistent casing has to be
		// applied here, entry by entry.
		langMap.Add("TK_BTN_RETRY", "PROBEER OPNIEUW");
		langMap.Add("TK_BTN_CREATE_ACCOUNT", "MAAK ACCOUNT");
		langMap.Add("TK_BTN_USERNAME_PLACEHOLDER", "gebruikersnaam");
		langMap.Add("TK_BTN_PLAY", "Speel");
		langMap.Add("TK_BTN_RESUMABLE", "Hervatten");
		langMap.Add("TK_BTN_MANAGE", "Mijn Team");
		langMap.Add("TK_BTN_FRIENDS", "Vrienden");
		langMap.Add("TK_BTN_BOOSTS", "Boosts");
		langMap.Add("TK_BTN_LEADERS", "Leiders");
		langMap.Add("TK_BTN_REPLAYS", "Herhalingen");
		langMap.Add("TK_BTN_SETTINGS", "Instellingen");
		langMap.Add("TK_BTN_MM_QUIT","Stoppen");
		langMap.Add("TK_BTN_SHARE", "Delen");
		langMap.Add("TK_BTN_PLAY_SOLO", "Speel Alleen");
		langMap.Add("TK_BTN_TUTORIAL", "Tutorial");
		langMap.Add("TK_BTN_PLAY_ONLINE", "Speel Online");
		langMap.Add("TK_BTN_CHALLENGE_FRIEND", "Daag Vriend Uit");
		langMap.Add("TK_BTN_BACK", "TERUG");
		langMap.Add("TK_BTN_REFRESH", "REFRESH");
		langMap.Add("TK_BTN_RESUME_NOW", "HERVAT NU");
		langMap.Add("TK_BTN_WATCH_REPLAY", "BEKIJK HERHALING");
		langMap.Add("TK_BTN_ABANDON_GAME", "VERLAAT WEDSTRIJD");
		langMap.Add("TK_BTN_NEXT_AVATAR", "VOLGENDE AVATAR");
		langMap.Add("TK_BTN_BOOST_STORE", "BOOST STORE");
		langMap.Add("TK_BTN_ADD_FRIEND", "VOEG VRIEND TOE");
		langMap.Add("TK_BTN_DE_FRIEND", "VERWIJDER VRIEND");
		// This value ends in a space inside the quotes, and that space is part of the stored
		// label.
		langMap.Add("TK_BTN_WATCH_RECENT_GAME", "BEKIJK RECENTE ");
		langMap.Add("TK_BTN_REENABLE_NOTIFICATIONS", "ZET NOTIFICATIES OPNIEUW AAN");
		langMap.Add("TK_BTN_CANCEL", "ANNULEER");
		langMap.Add("TK_BTN_REPLAY", "HERHAAL");
		langMap.Add("TK_BTN_MENU", "MENU");
		langMap.Add("TK_BTN_CHANGE_CAMERA","CAMERA");
		langMap.Add("TK_BTN_RESUME_LATER", "HERVAT LATER");
		langMap.Add("TK_BTN_BACK_TO_GAME", "TERUG NAAR SPEL");
		langMap.Add("TK_BTN_FORFEIT", "GEEF OP");
		langMap.Add("TK_BTN_OK", "OK");
		langMap.Add("TK_BTN_VIEW_NOW", "BEKIJK NU");
		langMap.Add("TK_BTN_ACCEPT", "ACCEPTEER");
		langMap.Add("TK_BTN_DECLINE", "WEIGER");
		
		// Abandon, decline and search are grouped with the other TK_BTN_ entries only by key
		// prefix. The blank lines around them do not change anything.
		langMap.Add("TK_BTN_ABANDON", "VERLAAT");
		
		langMap.Add("TK_BTN_SEARCH", "ZOEK");


		// TK_TITLE_ entries hold screen headings and also some full sentences, such as the
		// empty-list message for resumable games.
		langMap.Add("TK_TITLE_RESUMABLE_GAMES", "TE HERVATTEN WEDSTRIJDEN");
		langMap.Add("TK_TITLE_NO_RESUMABLE_GAMES", "Je hebt op dit moment geen te hervatten wedstrijden");
		langMap.Add("TK_TITLE_MANAGE_TEAM", "PAS AAN");
		langMap.Add("TK_TITLE_TEAM_NAME", "TEAM NAAM");
		langMap.Add("TK_TITLE_FORMATION_TYPE", "FORMATIE");
		langMap.Add("TK_TITLE_SHIRT_COLOR", "KLEUR VAN SHIRT");

		langMap.Add("TK_TITLE_AVAILABLE_NOW", "Nu Beschikbaar!");

		// The empty friends message ends with a space inside the literal.
		langMap.Add("TK_TITLE_NO_FRIENDS", "U heeft nog geen vrienden toegevoegd! Haal wat vrienden over om Tabletop Soccer te spelen! ");
		langMap.Add("TK_TITLE_ALL_FRIENDS", "ALLE VRIENDEN");
		langMap.Add("TK_TITLE_ADD_FRIEND", "VOEG VRIEND TOE");
		langMap.Add("TK_TITLE_FRIEND_NOT_FOUND", "Niet Gevonden..");
		langMap.Add("TK_TITLE_FRIEND_IS_YOU", "Dat Ben Jij!");
		langMap.Add("TK_TITLE_SEARCHING", "Zoeken….");

		// The win, loss and draw headings are stored in capitals. The draws value begins with a
		// space that is kept as part of the string.
		langMap.Add("TK_TITLE_WINS", "GEWONNEN");
		langMap.Add("TK_TITLE_LOSSES", "VERLOREN");
		langMap.Add("TK_TITLE_DRAWS", " GELIJK GESPEELD");
		
		langMap.Add("TK_TITLE_LEADERBOARD_PAGE", "SCOREBORD");
		langMap.Add("TK_TITLE_TOP_TEAMS", "TOP TEAMS");

		// The graphics heading is followed by four quality levels, from fastest to best. Their
		// keys end in FASTEST, GOOD, GREAT and BEST.
		langMap.Add("TK_TITLE_GRAPHICS", "GRAPHICS");
		langMap.Add("TK_TITLE_GRAPHICS_LEVEL_FASTEST", "Snelste");
		langMap.Add("TK_TITLE_GRAPHICS_LEVEL_GOOD", "Goed");
		langMap.Add("TK_TITLE_GRAPHICS_LEVEL_GREAT", "Geweldig");
		langMap.Add("TK_TITLE_GRAPHICS_LEVEL_BEST", "Beste");

		langMap.Add("TK_TITLE_REWATCHABLE_GAMES_TITLE", "BEKIJK WEDSTRIJDEN");

		langMap.Add("TK_TITLE_REWATCHABLE_PANEL_TITLE", "RECENTE WEDSTRIJDEN");
		langMap.Add("TK_TITLE_KICK_OFF", "AFTRAP");
		langMap.Add("TK_RECAP", "SAMENVATTING");

		langMap.Add("TK_TITLE_GAME_READY", "WEDSTRIJD GEREED");
		langMap.Add("TK_TITLE_FINDING_GAME", "VINDEN VAN WEDSTRIJD");
		langMap.Add("TK_TITLE_SEARCHING_FOR_GAMES", "Wedstrijden worden gezocht");
		langMap.Add("TK_TITLE_GAME_DETAILS", "DETAILS WEDSTRIJD");

		langMap.Add("TK_TITLE_POINTS_EARNED", "Verdient");
		langMap.Add("TK_TITLE_POINTS_TOTAL", "Totaal");

		langMap.Add("TK_OPPONENT_IS", "Tegenstander is");
		langMap.Add("TK_YOU_ARE", "Jij bent");

		// TK_FORFIET and TK_FORFEITED differ in spelling as well as meaning. Each key has to be
		// looked up exactly as written here.
		langMap.Add("TK_FORFIET", "Opgeven");
		langMap.Add("TK_FORFEITED", "Opgegeven");

		langMap.Add("TK_YOU_FORFEIT", "Jij geeft op");
		langMap.Add("TK_OPPONENT_FORFIETED_SHORT", "Tegenstander Heeft Het Opgegeven");
		langMap.Add("TK_INCOMPLETE", "Niet Compleet");
		langMap.Add("TK_STILL_IN_PROGRESS", "Nog Bezig");
		langMap.Add("TK_GOALS", "Doelpunten");
		langMap.Add("TK_DRAW", "Gelijk Gespeeld");
		// TK_LOSS and TK_DEFEAT are two separate keys that hold the same text, "Verlies". Changing
		// one leaves the other unchanged.
		langMap.Add("TK_LOSS", "Verlies");
		langMap.Add("TK_DEFEAT", "Verlies");
		langMap.Add("TK_WIN", "Gewonnen");
		langMap.Add("TK_YOU_WIN", "U Heeft Gewonnen");

		langMap.Add("TK_READY", "KLAAR!");
		// TKS_TURN_NUM and TKS_MAX_TURNS are stored verbatim. For example, writing 3 and 20 in
		// their places gives "TURN 3 VAN 20". Both tokens have to survive any rewording.
		langMap.Add("TK_TURN_STATUS", "TURN TKS_TURN_NUM VAN TKS_MAX_TURNS");
		langMap.Add("TK_WAITING_FOR_OPPONENT", "WACHTEN OP TEGENSTANDER");
		langMap.Add("TK_WAITING_ON_SERVER", "WACHTEN OP SERVER");
		langMap.Add("TK_PENDING_GAME", "WACHTENDE WEDSTRIJD");

		langMap.Add("TK_TOTAL_GOALS_SCORED", "Totaal Aantal Gescoorde Doelpunten");

		langMap.Add("TK_TYPE_USERNAME", "Typ een gebruikersnaam in");

		// TKS_NEXT_RANK sits inside the capitalised heading, so whatever text takes its place
		// appears in the middle of it.
		langMap.Add("TK_TITLE_RANK_PROGRESS", "VOORUITGANG TOT TKS_NEXT_RANK");

        langMap.Add("TK_BTN_HIDE_TIPS", "VERBERG TIPS");
		langMap.Add("TK_BTN_SHOW_TIPS", "LAAT TIPS ZIEN");

		// This key has no TK_ prefix, unlike most entries, so it has to be requested as
		// TUTORIAL_TEXT_1 exactly. Its value uses two \n breaks to split it into three lines.
		langMap.Add("TUTORIAL_TEXT_1", "Mooi - We hebben het gehad over camera pan en zoom.\nBeide Teams moeten de verplaatsing van hun spelers instellen voordat de tijd afloopt - op dit moment loopt de timer erg langzaam.\nVolg de tips op het scherm en we zullen dan verdergaan met passen en bewegen...");
		langMap.Add("TK_BTN_QUIT", "STOP");

		// The tutorial turn texts are keyed TK_TUTORIAL_TEXT_TURN_ plus a number and are added out
		// of numeric order across the constructor. The number in each key, not the position of the
		// call, is what sets one entry apart from another.
		langMap.Add("TK_TUTORIAL_TEXT_TURN_13", "WOW - Dat was een Geluksdoelpunt!\n\nJe tegenstander heeft nu de bal - pak het af!\nEen speler kan de bal afpakken door het aan te raken, dus je moet kunnen inschatten wat je tegenstander gaat doen.");
		langMap.Add("TK_TUTORIAL_TEXT_TURN_14", "Beweeg Deze Speler Nu Hiernaartoe");
		langMap.Add("TK_TUTORIAL_TEXT_TURN_15", "Beweeg Deze Speler");
		langMap.Add("TK_TUTORIAL_TEXT_TURN_17", "PASS Nu De Bal Hiernaartoe");
		langMap.Add("TK_TUTORIAL_TEXT_TURN_18", "Heb je gemerkt dat het Rode Pass Gebied groter wordt des te verder je passt? Als je te ver passt, is het mogelijk dat het niet belandt waar je het verwacht… Het Accuraat Passen en Afstand zijn skills die je later kunt upgraden.");
		langMap.Add("TK_TUTORIAL_TEXT_TURN_19", "VERPLAATS Deze Speler Om De Bal Te Krijgen");
		langMap.Add("TK_TUTORIAL_TEXT_TURN_20", "Nu mijn favoriete Boosts - De COMBO!\nCombo laat je binnen één beurt PASSEN en SCHIETEN - vergeet niet dat de tegenstander de bal altijd kan onderschepen als ze deze aanraken, dus wees voorzichtig…");
		langMap.Add("TK_TUTORIAL_TEXT_TURN_21", "Nog een geluksschot!\nDat was de basis - Maar je zult veel meer leren tijdens het spelen van echte wedstrijden!");
		langMap.Add("TK_TUTORIAL_TEXT_TURN_22", "Terwijl je speelt zal je punten verdienen die het mogelijk maken om je spelers te upgraden en deze aan jouw stijl aan te passen - Bekijk de 'Mijn Team' pagina om jouw spelers, naam van de spelers en jouw team te upgraden, je formatie aan te passen, enz..");
		// The literal ends in \n, so the stored text finishes with a line break. The "4x" points
		// figure exists only in the text.
		langMap.Add("TK_TUTORIAL_TEXT_TURN_24", "Houdt in gedachten dat je 4x zoveel punten verdient wanneer je tegen andere spelers speelt, zo kan je dus VEEL sneller upgraden dan in SOLO wedstrijden.\n");

		langMap.Add("TK_ONLINE_RESUMABLE_GAME_PENDING", "Je bent aan de lijst toegevoegd! Als je notificaties aan hebt staan, zullen we jou vertellen wanneer de wedstrijd gereed is, of houdt simpelweg de Te Hervatten Wedstrijden lijst in de gaten.");

		// The account recovery texts follow the steps of that flow: the email placeholder and send
		// button, the introduction, the confirmation that a code was sent, and the code entry
		// placeholder. The errors below cover a missing email, an invalid email, an unknown email
		// and code problems.
		langMap.Add("TK_PLACEHOLDER_EMAIL", "Email adres");
		langMap.Add("TK_BTN_RECOVER_ACCOUNT", "Herstel Bestaand Account");
		langMap.Add("TK_BTN_SEND_EMAIL", "Verstuur e-mail");
		langMap.Add("TK_TEXT_RECOVER_INTRO", "Als u een bestaand e-mail adres heeft voor TableTop Soccer, vul dan het e-mail adres in wat hierbij hoort, en wij zullen u een e-mail met een code versturen om uw bestaande account te herstellen of over te zetten op dit apparaat.  ");
		langMap.Add("TK_TEXT_RECOVER_CONFIRM", "We hebben u een actieve herstelcode gestuurd - bekijk uw e-mail!");
		langMap.Add("TK_PLACEHOLDER_ENTER_RECOVER_CODE", "Voer herstelcode in");
		langMap.Add("TK_BTN_LATER", "Later");

		langMap.Add("TK_ERROR_NO_EMAIL_ENTERED", "Vul uw e-mail adres in a.u.b.….");
		langMap.Add("TK_ERROR_INVALID_EMAIL_ENTERED", "Vul a.u.b. een geldig e-mail adres in");

		langMap.Add("TK_RECOVER_LOOKING_FOR_ACCOUNT", "Op zoek naar uw account…");

		langMap.Add("TK_ERROR_EMAIL_NOT_FOUND", "Dit e-mail adres hoort niet bij een account");
		langMap.Add("TK_ERROR_NO_CODE_ENTERED", "Vul a.u.b. uw herstelcode in…");
		langMap.Add("TK_ERROR_INVALID_CODE_ENTERED", "Vul a.u.b. een geldige herstelcode in…");
		langMap.Add("TK_ERROR_RECOVERY_KEY_NOT_FOUND", "Code niet gevonden");

		// The penalty shootout notice uses \n\n after the headline and one \n before the last
		// sentence, which gives three blocks. The figure of 5 goals appears only inside the text.
		langMap.Add("TK_TEXT_PENALTY_SHOOTOUT_STARTED", "Strafschoppen!\n\n Deze wedstrijd heeft een winnaar nodig - uw spelers nemen nu om de beurt een strafschop, het team met de meeste doelpunten wint de wedstrijd!\nJe hebt de schiet directie nodig voor 5 goals - Veel Geluk!");
		langMap.Add("TK_GOAL_ATTEMPT", "STRAFSCHOP");

		//////// NEW CUSTOM PLAYERS

		langMap.Add("TK_TITLE_POINTS", "PUNTEN");

		langMap.Add("TK_GOALKEEPER_NAME", "Keeper");

		langMap.Add("TK_BTN_SAVE","Opslaan");
		langMap.Add("TK_BTN_RESET_POINTS", "Reset Punten");
		langMap.Add("TK_CUSTOMIZE_POINTS_AVAILABLE", "BESCHIKBARE PUNTEN");

		langMap.Add("TK_CUSTOMIZE_PLAYER_TITLE", "PAS SPELERS AAN");

		langMap.Add("TK_BTN_CUSTOMIZE_FORMATION", "PAS FORMATIE AAN");

		langMap.Add("TK_CUSTOMIZE_PLAYER_NAME", "Naam Speler");
		langMap.Add("TK_SEX_MALE", "Man");
		langMap.Add("TK_SEX_FEMALE", "Vrouw");

		// The three token shape names line up with the SQUARE, CIRCLE and DIAMOND suffixes on
		// their keys.
		langMap.Add("TK_TOKEN_TYPE_SQUARE", "Vierkant");
		langMap.Add("TK_TOKEN_TYPE_CIRCLE", "Cirkel");
		langMap.Add("TK_TOKEN_TYPE_DIAMOND", "Diamant");

		// Eight skill names are listed: five for outfield players and three whose keys start with
		// TK_SKILL_GOAL_KEEPER_.
		langMap.Add("TK_SKILL_SHOOTING_SKILL", "Schiet Nauwkeurigheid");
		langMap.Add("TK_SKILL_TACKLING_SKILL", "Tackle Gebied");
		langMap.Add("TK_SKILL_PASS_ACCURACY_SKILL", "Pass Nauwkeurigheid");
		langMap.Add("TK_SKILL_PASS_DISTANCE_SKILL", "Pass Afstand");
		langMap.Add("TK_SKILL_RUNNING_SPEED_SKILL", "Ren Snelheid");
		langMap.Add("TK_SKILL_GOAL_KEEPER_SAVING", "Stop Vaardigheid");
		langMap.Add("TK_SKILL_GOAL_KEEPER_THROWING_ACCURACY", "Werp Nauwkeurigheid");
		langMap.Add("TK_SKILL_GOAL_KEEPER_THROWING_DISTANCE", "Werp Afstand");

		langMap.Add("TK_CUSTOMIZE_PLAYER_SELECT_A_PLAYER", "Selecteer een speler aan de linkerkant en pas hun naam en uiterlijk aan en gebruik uw beschikbare punten om hun vaardigheden aan te passen!");
		// TKS_POINTS_USED is stored inside the sentence as a literal token.
		langMap.Add("TK_CUSTOMIZE_PLAYER_CONFIRM_BACK_TEXT", "U heeft veranderingen aangebracht aan uw spelers! U heeft TKS_POINTS_USED gebruikt om uw team te upgrade - wilt u deze wijzigingen opslaan?");
		langMap.Add("TK_CUSTOMIZE_PLAYER_CONFIRM_BACK_WITH_MODEL_OR_NAME_CHANGES_TEXT", "Wilt u de veranderingen opslaan die u gemaakt heeft aan uw team?");
		// This key begins with TKS_, not TK_, and has the same name as the token embedded in the
		// confirmation text above and in the points-available button below. Its value is
		// "GEBRUIKTE_PUNTEN".
		langMap.Add("TKS_POINTS_USED", "GEBRUIKTE_PUNTEN");
		langMap.Add("TK_BTN_NO", "Nee");

		// The button text reuses the TKS_POINTS_USED token before the word "Punten".
		langMap.Add("TK_BTN_UPGRADE_POINTS_AVAILABLE", "TKS_POINTS_USED Punten Beschikbaar");

		langMap.Add("TK_TEXT_RESET_POINTS", "Je kunt alle spelerspunten resetten en hergebruiken om uw team nogmaals aan te passen.");
		langMap.Add("TK_BTN_RESET", "Reset");

		langMap.Add("TK_LABEL_SKILLS_CORE", "Kern Vaardigheden:");
		langMap.Add("TK_LABEL_SKILLS_SPECIAL", "Speciale Vaardigheden:");
		// The cost of 50 points per improvement exists only in this description and is not checked
		// by anything here.
		langMap.Add("TK_LABEL_SKILLS_SPECIAL_DESC", "Deze krachtige vaardigheden vereisen 50 punten per verbetering");
		langMap.Add("TK_LABEL_SKILLS_GOALKEEPER_SKILLS", "Keeper Vaardigheden:");

		// The three commentary lines each contain TKS_COMMENTARY_PLAYER_ID, in a different
		// position each time: at the end, at the start, and at the start again.
		langMap.Add("TK_COMMENTARY_TEXT_KEY2", "Slordige pass door TKS_COMMENTARY_PLAYER_ID");
		langMap.Add("TK_COMMENTARY_TEXT_KEY4", "TKS_COMMENTARY_PLAYER_ID probeert een Doelpunt te maken...");
		langMap.Add("TK_COMMENTARY_INTERCEPT_FIRST", "TKS_COMMENTARY_PLAYER_ID is in balbezit");

		langMap.Add("TK_BTN_SHOW_NAMES", "LAAT NAMEN ZIEN");
		langMap.Add("TK_BTN_HIDE_NAMES", "VERBERG NAMEN");

		langMap.Add("TK_CUSTOM_PLAYER_NAME_NOT_ALLOWED", "Sorry - onze advocaten keuren uw ingevoerde naam niet goed.. Je zult iets anders moeten kiezen");

		langMap.Add("TK_BTN_FORMATION_WITHOUT_BALL", "Zonder Bal");
		langMap.Add("TK_BTN_FORMATION_WITH_BALL", "Met Bal");

		langMap.Add("TK_TITLE_FORMATIONS_PAGE", "FORMATIE");
		// The formation help text and the invalid-formation message both quote 'Met Bal' in single
		// quotes. These match the TK_BTN_FORMATION_WITH_BALL label added just above. Both values
		// end with a space.
		langMap.Add("TK_TEXT_FORMATIONS_PAGE", "Sleep uw spelers naar de plek waar u ze wilt hebben aan het begin van het spel. Wanneer het 'Met Bal' is ingesteld, moet u één speler op het veld hebben met de bal. ");
		langMap.Add("TK_FORMATION_INVALID", "Je 'Met Bal' formatie is niet geldig - er moet zich een speler in hetzelfde vlak als de bal bevinden! Je moet dit aanpassen voordat je het op kan slaan. ");

		// The key for the reversed option is spelled TK_TITLE_SCROLL_DIRECTION_REVERESED, and
		// lookups must use that exact spelling.
		langMap.Add("TK_TITLE_SCROLL_DIRECTION_NORMAL", "Normaal");
		langMap.Add("TK_TITLE_SCROLL_DIRECTION_REVERESED", "Omgekeerd");

		langMap.Add("TK_REPLAY_NOT_CURRENTLY_AVAILABLE", "Sorry - Deze herhaling is in een oudere versie van het spel gemaakt en is op dit moment niet beschikbaar.");

		langMap.Add("TK_PENALTYS", "Strafschoppen");

		langMap.Add("TK_BTN_HELP", "Help");
		// The first help text states a cap of 300 points per player and uses \n\n for a paragraph
		// break. That number, like the 4x figure in the fourth help text, exists only in the text.
		langMap.Add("TK_CUSTOM_PLAYERS_HELP_TEXT_1", "Pas de naam en het uiterlijk van jouw spelers aan en upgrade hun vaardigheden door het gebruiken van punten die je hebt verdient tijdens het spelen van wedstrijden.\n\nElke speler kan tot maximaal 300 punten geupgrade worden - dus je moet een specialisatie kiezen voor al jouw spelers - als je van gedachten veranderd bent over hoe jouw spelers geupgrade zijn, kan je een Reset gebruiken om alle punten terug te krijgen en deze vervolgens opnieuw uit te geven.  ");
		langMap.Add("TK_CUSTOM_PLAYERS_HELP_TEXT_2", "Je kunt de volgende Speler Vaardigheden upgraden:\nSchietvaardigheden: verbeter doelpunt nauwkeurigheid\nTackle Gebied: Maakt het makkelijker om de bal af te pakken\nPass Nauwkeurigheid: Verbetert de nauwkeurigheid van lange passes\n Ren Snelheid: ");
		langMap.Add("TK_CUSTOM_PLAYERS_HELP_TEXT_3", "U kunt de volgende Keeper Vaardigheden upgraden:\nWerpvaardigheid: Verbetert de nauwkeurigheid van worpen op lange afstand\nWerpafstand: Maakt het mogelijk voor de keeper om 1 vlak verder te gooien.");
		langMap.Add("TK_CUSTOM_PLAYERS_HELP_TEXT_4", "Verdien meer punten door het spelen van Online Wedstrijden. Je kunt 4x meer punten verdienen door het spelen van Online wedstrijden dan wanneer je Solo wedstrijden speelt - dus ga er op uit en test je vaardigheden!");
		langMap.Add("TK_MAX_POINTS_REACHED", "MAXIMAAL AANTAL PUNTEN BEREIKT");
		langMap.Add("TK_TOTAL_POINTS", "Upgrade Punten:");

		// The key is spelled TK_WAITING_ON_OPPOENT_PEN and is used exactly as written.
		langMap.Add("TK_WAITING_ON_OPPOENT_PEN", "Wachten totdat uw tegenstander de strafschop directies heeft uitgekozen");

		// The logged-out message is made of three sentences and ends with a trailing space that is
		// stored.
		langMap.Add("TK_ERROR_LOGGED_OUT", "Er is vanuit een ander apparaat ingelogd op dit account! U kunt maximaal éénmaal tegelijk zijn ingelogd. Als u hier inlogt, wordt u op het andere apparaat uitgelogd. ");

		// The resolution button and window mode labels sit together here. "Windowed" is stored as
		// written.
		langMap.Add("TK_BTN_CHANGE_RESOLUTION", "Verander Resolutie");
		langMap.Add("TK_RESOLUTION_TITLE", "RESOLUTIE");

		langMap.Add("TK_BTN_FULL_SCREEN", "Volledig Scherm");
		langMap.Add("TK_BTN_WINDOWED", "Windowed");

		// These tutorial turns, 16, 5, 2, 9 and 11, are added here rather than next to the earlier
		// turn entries. The boost limit of 8 exists only in the text.
		langMap.Add("TK_TUTORIAL_TEXT_TURN_16", "Goed Afgepakt- Laten we nu iets onverwachts doen en een MEER KRACHT gebruiken!\n Je kan maximaal 8 Boosts per wedstrijd gebruiken, dus gebruik ze verstanding. Je kan ze activeren door op de BOOST knoppen te drukken bovenaan het scherm. ");
		langMap.Add("TK_TUTORIAL_TEXT_TURN_5", "SLEEP naar Het PAARSE Vierkant En LAAT LOS");
		langMap.Add("TK_TUTORIAL_TEXT_TURN_2", "SLEEP Nu naar Het PAARSE Vierkant En LAAT LOS");
		langMap.Add("TK_TUTORIAL_TEXT_TURN_9", "SLEEP EN LAAT LOS Om De Beurt Te Beëindigen");
		langMap.Add("TK_TUTORIAL_TEXT_TURN_11", "SLEEP EN LAAT LOS Om De Bal Hiernaartoe Te Passen");

		langMap.Add("TK_TITLE_SCROLL_DIRECTION", "CAMERA PANNING");

		langMap.Add("TK_WAITING_FOR_GAME_TIP", "Uw wedstrijd begint wanneer een speler beschikbaar is - Wij proberen u te koppelen aan een speler van gelijkwaardig niveau.\n\nNiet genoeg tijd op de wachten?\nDruk dan op Hervatten om aan de lijst van spelers te worden toegevoegd en de wedstrijd zal dan in het hoofdmenu beschikbaar zijn wanneer deze gereed is. ");

		// The instruction for speeding up the timer is stored in capitals.
		langMap.Add("TK_SPEED_UP_TIMER_TIP_TEXT", "KLIK EN HOUD HIER VAST OM HET SNELLER TE LATEN VERLOPEN");

		// The help tips describe mouse and keyboard controls. The zoom tip holds the same text as
		// TK_TUTORIAL_TEXT_TURN_7 two entries below, but the two keys are independent.
		langMap.Add("TK_HELP_TIP_MOVE", "Klik & Sleep spelers om ze te verplaatsen");
		langMap.Add("TK_HELP_TIP_PASS", "Dubbelklik en Sleep in een leeg vlak om de bal te passen");
		langMap.Add("TK_HELP_TIP_CAM_ZOOM", "Camera Zoom - Muiswiel of Z/X");

		langMap.Add("TK_TUTORIAL_TEXT_TURN_6", "Pan De Camera - KLIK MET RECHTS en SLEEP");
		langMap.Add("TK_TUTORIAL_TEXT_TURN_7", "Camera Zoom - Muiswiel of Z/X");

		langMap.Add("TK_TUTORIAL_TEXT_TURN_1", "Begin Met Het Passen Van De Bal - DUBBEL KLIK EN LAAT LOS IN EEN LEEG GEBIED");
		
		langMap.Add("TK_TUTORIAL_TEXT_TURN_4", "Om Een Speler Te Verplaatsen, Simpelweg KLIKKEN En VASTHOUDEN");
		
		// The message is split into three lines by two \n breaks. It describes how a turn ends:
		// when the timer runs out, or when the player holds the timer down.
		langMap.Add("TK_TUTORIAL_TEXT_END_FIRST_TURN", "Nu u enkele spelers verteld heeft wat te doen, kunt u de beurt beëindigen.\nBeurten eindigen wanneer de timer afloopt, of u kunt dit sneller laten verlopen als u TAPT op de timer en deze VASTHOUDT.\nTijdens een normale wedstrijd kunt u alle spelers verplaatsen en uw bewegingen.");

		langMap.Add("TK_TUTORIAL_TEXT_TURN_8", "KLIK EN HOUDT Deze Speler VAST Om Een Beurt Te Starten");
		langMap.Add("TK_TUTORIAL_TEXT_TURN_10", "Start Nog Een Pass - DUBBEL KLIK EN HOUDT VAST in elk LEEG vlak");
		langMap.Add("TK_TUTORIAL_TEXT_TURN_12", "U bent dichtbij genoeg om proberen te SCHIETEN! TAP Op De Schiet Knop");

		langMap.Add("TK_TUTORIAL_TEXT_TURN_23", "Verdeel de wedstrijd over enkele dagen door Hervat Later in het In-Game Menu te Selecteren - Wedstrijden die op u wachten kunt u in het In-Game Menu zien\nDaag uw Vrienden uit door ze in het Vrienden scherm toe te voegen!");
		langMap.Add("TK_TUTORIAL_TEXT_TURN_25", "Bedankt voor het spelen van TableTop Soccer!\n TableTop Soccer is ook beschikbaar op iOS - check het daar om het op uw mobiele apparaat te spelen en op de hoogte gehouden te worden.\nVeel geluk en geniet van het spel!");

		// This email suggestion uses one \n before its closing assurance about how the email
		// address is used.
		langMap.Add("TK_TEXT_SUGGEST_ADD_EMAIL", "U heeft nog geen e-mail adres voor uw account ingesteld - Als u het spel verwijderd or wanneer u het aan uw mobiele apparaat wilt koppelen om spellen daar mee naartoe te nemen, hebben wij een e-mail adres nodig.\nWij verzenden alleen e-mails wanneer u uw account wilt herstellen en wij verkopen uw informatie nooit!");
		langMap.Add("TK_TEXT_OPTIONAL_EMAIL_SET", "Link uw account met uw e-mail, wat het mogelijk maakt om steam/mobiel te linken om zo het spelen op meerdere apparaten mogelijk te maken of om uw account te herstellen wanneer dit nodig is");
		
		// The welcome popup opens with "Welkom!" followed by \n\n, and ends with a trailing space
		// inside the literal.
		langMap.Add("TK_START_TUTORIAL_POPUP_TEXT", "Welkom!\n\nDank u voor het spelen van TableTop Soccer - Nieuwe spelers is aan te raden om te beginnen met de Tutorial. U kunt daar nu mee beginnen of het later in het Speel menu selecteren. ");

		// The audio section button and its two volume headings, for music and sound effects.
		langMap.Add("TK_BTN_AUDIO", "AUDIO");
		langMap.Add("TK_BTN_MAIN", "ALGEMEEN");
		langMap.Add("TK_TITLE_MUSIC_VOLUME", "MUZIEK VOLUME");
		langMap.Add("TK_TITLE_SOUNDFX_VOLUME", "GELUID FX VOLUME");

		langMap.Add("TK_TITLE_CREDITS", "CREDITS");

		langMap.Add("TK_BTN_CREDITS", "Credits");
		
		// The credits headings mix Dutch and English, such as "Coding & Graphics" and "Senior
		// Vertaler". Each is stored as written.
		langMap.Add("TK_CREDITS_INTRO", "De volgende geweldige mensen waren onmisbaar bij het helpen van het maken van TableTop Soccer tot wat het nu is - ENORM bedankt voor al deze mensen!");
		langMap.Add("TK_CREDITS_TITLE_CODING", "Coding & Graphics:");
		langMap.Add("TK_CREDITS_TITLE_SOUND", "Music & Sound Engineering");
		langMap.Add("TK_CREDITS_TITLE_EDITOR", "Senior Editor");
		langMap.Add("TK_CREDITS_TITLE_TRANSLATOR", "Senior Vertaler");
		langMap.Add("TK_CREDITS_TITLE_TESTERS", "Testers");

		// Each language name is written in Dutch, for example TK_ENGLISH maps to "Engels". That
		// gives six language keys in total after the TAAL heading.
		langMap.Add("TK_TITLE_LANGUAGE", "TAAL");
		langMap.Add("TK_DUTCH", "Nederlands");
		langMap.Add("TK_ENGLISH", "Engels");
		langMap.Add("TK_FRENCH", "Frans");
		langMap.Add("TK_ITALIAN", "Italiaans");
		langMap.Add("TK_SPANISH", "Spaans");

		langMap.Add("TK_PORTUGUESE", "Portugees");

		////// MULTIPLAYER & FRIENDS UPDATE

		langMap.Add("TK_BTN_CHALLENGE_LIVE", "Start een Live Wedstrijd");
		langMap.Add("TK_BTN_CHALLENGE_RESUMABLE", "Start Te Hervatten Wedstrijd");

		langMap.Add("TK_OFFLINE_FRIENDS", "Offline");
		
		langMap.Add("TK_ONLINE_FRIENDS", "Nu Online");

		langMap.Add("TK_EXIT_CONFIRM", "Weet u zeker dat u wilt Afsluiten?");

		// The ban message includes a contact address inside the string, so changing that address
		// means editing this literal.
		langMap.Add("TK_BANNED", "Sorry - U bent te vaak door uw tegenstanders gerapporteerd en daarom hebben wij u aan de ban lijst toegevoegd… Wanneer u denkt dat dit niet juist is, e-mail ons dan: admin@game-support.example");

		// The report text uses \n\n to separate the invitation to report from the warning against
		// misuse. It ends with a trailing space.
		langMap.Add("TK_REPORT_PLAYER", "Verdenkt u uw tegenstander van valsspelen of hacken? U kunt ze hier aangeven en wij zullen het onderzoeken. Onthoudt, sommige mensen zijn gewoon erg goed - wees sportief, als uw tegenstander simpelweg beter is dan u, oefen dan.\n\nMaak geen misbruik van deze optie, of wij zullen toekomstige rapportages van u moeten negeren. ");
		langMap.Add("TK_BTN_REPORT", "Rapporteren");

		langMap.Add("TK_REPORT_PLAYER_CONFIRMED", "OK - Bedankt voor de informatie, wij zullen deze wedstrijd in onze logs bekijken. Als we zien dat zij hacken, ondernemen wij actie. ");

		langMap.Add("TK_BTN_REPORT_PLAYER", "Rapporteer speler");
		langMap.Add("TK_BTN_REPORT_BUG", "Rapporteer bug");


		// The bug report texts follow the steps of submitting a report: introduction, description
		// prompt, thank-you message and submit button.
		langMap.Add("TK_REPORT_BUG_INTRO", "Als u denkt dat u een bug/probleem heeft gevonden, vertel het ons dan en wij zullen het bekijken!");
		langMap.Add("TK_REPORT_BUG_DESC", "Omschrijf de bug/het probleem in zoveel mogelijk detail als mogelijk is - en indien mogelijk, hoe wij het kunnen reproduceren.");
		langMap.Add("TK_REPORT_BUG_OUTRO", "Bedankt voor het toesturen van een bug report. Wij zullen hier zo snel mogelijk naar kijken.");
		langMap.Add("TK_REPORT_BUG_SUBMIT", "Bug Opsturen");

		langMap.Add("TK_MOST_RECENT_GAME", "Uw Last Game");

		langMap.Add("TK_IN_GAME_FRIENDS", "Nu Het Spelen");

		// The friend-name prompt ends in three full stops, not an ellipsis character.
		langMap.Add("TK_ENTER_FRIEND_NAME", "Voer naam van vriend...");
	}
}
