/// <summary>
/// Builds the Italian text table by adding one key-to-text pair per message to langMap, which comes
/// from LangFile, and does all of it inside the constructor, so the table is filled as soon as an
/// instance exists. Keys are upper-case identifiers, almost all starting with TK_. Values are the
/// Italian text. Some values contain \n line breaks, and some contain TKS_ placeholder tokens that
/// are stored as plain words. The pairs are grouped loosely by screen or feature: errors, match
/// events, boosts, buttons, titles, tutorial steps, account recovery, player customisation,
/// settings, credits and reporting. The constructor only writes entries. It reads none back and
/// fills in no tokens.
/// </summary>
public class Italian : LangFile
{
    /// <summary>
    /// C# runs LangFile's constructor before this body, so anything LangFile does to langMap during
    /// construction happens before these entries are added. The body is a straight run of Add calls
    /// with no branches or inputs, so every instance gets the same keys and values. The order of
    /// the calls only groups related text for the reader.
    /// </summary>
    public Italian()
    {
        // The two conflict messages share a headline and differ only in where the ball ended up:
        // with another player, or in an empty grid square. The \n is a C# escape, so the stored
        // value has a real line break between the headline and the explanation.
        langMap.Add("TK_BALL_CONFLICT_TO_PLAYER", "Oops - Rilevato un Conflitto!\nL'arbitro ha visto un conflitto tra te e il tuo avversario, ed è stato spostato ad un nuovo giocatore");
        langMap.Add("TK_BALL_CONFLICT_TO_GRID", "Oops - Rilevato un Conflitto!\nL'arbitro ha visto un conflitto tra te e il tuo avversario, ed è stato spostato in una griglia vuota");
        // The version message has a space after its \n, so its second line starts with a blank.
        // That is kept exactly as written.
        langMap.Add("TK_ERROR_SERVER_CONNECTION", "Oops - Qualcosa è andato storto. \nO ti manca una connessione internet, o stiamo avendo problemi col server!");
        langMap.Add("TK_ERROR_WRONG_VERSION", "La tua versione non è aggiornata!\n Devi aggiornare per poter giocare");

        // This is the only short, single-line error in this group. The longer server and
        // connection texts sit just above it.
        langMap.Add("TK_ERROR_LOGIN_FAILED", "Login fallito");

        // Each value here is complete text except the two length messages below, which carry
        // tokens.
        langMap.Add("TK_USERNAME_NOT_ALLOWED", "Scusa - Ai nostri avvocati non piace quella scelta… Dovrai riprovarci!");
        langMap.Add("TK_SERVER_ERROR", "Oops… Sembra che qualcosa sia andato storto!");
        langMap.Add("TK_SIGNUP_ERROR_EXISTING_NAME", "Scusa, quel nome è stato già preso.");
        // TKS_MIN_USERNAME_LENGTH and TKS_MAX_USERNAME_LENGTH are ordinary characters inside the
        // string, not C# interpolation. The stored value holds no number. If the token were
        // replaced with 3, the text would read "Minimo 3 caratteri!".
        langMap.Add("TK_USERNAME_MIN_LENGTH", "Minimo TKS_MIN_USERNAME_LENGTH caratteri!");
        langMap.Add("TK_USERNAME_MAX_LENGTH", "Massimo TKS_MAX_USERNAME_LENGTH caratteri!");
        // The key is spelled FORFIETED, and it must be looked up with exactly that spelling.
        // TK_OPPONENT_FORFIETED_SHORT further down uses the same spelling for the shorter form.
        langMap.Add("TK_OPPONENT_FORFIETED", "Il tuo avversario ha abbandonato la partita!");
        langMap.Add("TK_OPPONENT_IS_OFFLINE", "Questa partita sarà spostata nel tuo Elenco Partite da Riprendere");
        // This is the prompt shown before a shot. The three values after it give one word for each
        // shot outcome: saved, missed or scored.
        langMap.Add("TK_PICK_SHOOT_DIR", "Scegli Una Direzione In Cui Tirare");
        langMap.Add("TK_GOAL_SAVED", "PARATA");
        langMap.Add("TK_GOAL_MISSED", "FUORI!");
        langMap.Add("TK_GOAL_SCORED", "GOL!!!");

        // The value ends with a colon and has no token, so the count it labels is not part of this
        // string.
        langMap.Add("TK_BOOSTS_REMAINING_IN_GAME", "BOOST RIMANENTI IN QUESTA PARTITA:");
        // There are three waiting texts: one for a human opponent, one for the AI, and one for
        // replaying the last turns. The extra tabs before the third value are only spacing in the
        // source and do not reach the string.
        langMap.Add("TK_WAITING_FOR_OPPONENT_TO_BE_DONE", "In Attesa Che Il Tuo Avversario Abbia Fatto…");
        langMap.Add("TK_WAITING_FOR_AI_TO_BE_DONE", "Ancora a pensarci…");
        langMap.Add("TK_REPLAYING_LAST_FEW_TURNS",		"Rigiocando agli ultimi turni…");

        // These are phase banners for the match timeline: near half time, second half, near the
        // end, and players moving.
        langMap.Add("TK_ALMOST_HALF_TIME", "Quasi fine primo tempo");
        langMap.Add("TK_SECOND_HALF", "Secondo Tempo");
        langMap.Add("TK_ALMOST_END_GAME", "Quasi fine partita");
        langMap.Add("TK_PLAYERS_MOVING", "Giocatori in movimento");

        // One notice covers the opponent using boosts. The next three name the side that used them
        // (home, away or both), so each case has its own key.
        langMap.Add("TK_OPPONENT_USED_BOOST", "L'Avversario ha usato i Boost!");
        langMap.Add("TK_HOME_TEAM_USED_BOOSTS", "La Squadra di Casa Ha Usato i Boost!");
        langMap.Add("TK_AWAY_TEAM_USED_BOOSTS", "La Squadra in Trasferta Ha Usato i Boost!");
        langMap.Add("TK_BOTH_TEAM_USED_BOOSTS", "Entrambe Le Squadre Hanno Usato i Boost!");

        // These are four shirt colour names. The key's English colour and the Italian value do not
        // always match word for word; TEAL is given as "Azzurro".
        langMap.Add("TK_COLOR_TEAL", "Azzurro");
        langMap.Add("TK_COLOR_RED", "Rosso");
        langMap.Add("TK_COLOR_BLUE", "Blu");
        langMap.Add("TK_COLOR_YELLOW", "Giallo");

        // The rank names are numbered 1 to 6 in the key suffix, from lowest to highest, with no
        // level 0 entry.
        langMap.Add("TK_PLAYER_LEVEL_1", "Novizio");
        langMap.Add("TK_PLAYER_LEVEL_2", "Principiante");
        langMap.Add("TK_PLAYER_LEVEL_3", "Avanzato");
        langMap.Add("TK_PLAYER_LEVEL_4", "Professionista");
        langMap.Add("TK_PLAYER_LEVEL_5", "Esperto");
        langMap.Add("TK_PLAYER_LEVEL_6", "Maestro");

        // The three share texts embed TKS_PLAYER_NAME, TKS_TEAM_NAME with TKS_RESULT_SCORE and
        // TKS_MY_NAME, and TKS_LEVEL_UP_RANK as literal tokens. All three end with the same
        // hashtag and trailing text.
        langMap.Add("TK_SOCIAL_GENERAL_SHARE", "Sto giocando a #TableTopSoccer su iOS - Scaricalo e aggiungi me 'TKS_PLAYER_NAME' come amico! http://share.example/game");
        langMap.Add("TK_SOCIAL_I_DEFEATED", "Ho appena sconfitto il TKS_TEAM_NAME TKS_RESULT_SCORE in #TableTopSoccer! Pensi di potermi raggiungere? --TKS_MY_NAME http://share.example/game");
        langMap.Add("TK_SOCIAL_LEVEL_UP", "Ho appena raggiunto TKS_LEVEL_UP_RANK in #TableTopSoccer! http://share.example/game");

        // The two tokens here are TKS_WAITING_ON_GAMES_COUNT for the number of games and
        // TKS_WAITING_ON_GAMES_WITH for who they are with. The \n puts the second token on its own
        // line.
        langMap.Add("TK_RESUMABLE_GAMES_PENDING", "Hai TKS_WAITING_ON_GAMES_COUNT partite da riprendere che sono pronte ora!\nIncluse partite con TKS_WAITING_ON_GAMES_WITH");
        langMap.Add("TK_CHALLENGED_BY", "Sei stato sfidato da TKS_CHALLENGED_BY_NAME per una nuova partita adesso - accetti?");
        // This reuses the TKS_PLAYER_NAME token spelling from the general share text, here for the
        // player being challenged.
        langMap.Add("TK_WAITING_FOR_PLAYER", "In attesa che TKS_PLAYER_NAME accetti o declini la tua sfida...");

        // The \n\n leaves an empty line between the congratulation with TKS_NEW_RANK and the badge
        // sentence. The space after it starts the last line with a blank.
        langMap.Add("TK_LEVELLED_UP", "Congratulazioni - Sei passato al livello TKS_NEW_RANK!\n\n Ricevi ora un nuovo Player Badge da mostrare al mondo!");


        // This value is the same Italian sentence as TK_CONFIRM_ABANDON below. They are separate
        // keys, so each can be reworded on its own.
        langMap.Add("TK_FORFEIT_CONFIRM", "Sei sicuro di voler abbandonare questa partita?");
        // This is a long warning with no tokens. The limit it refers to is not stated as a number
        // anywhere in this text.
        langMap.Add("TK_GAME_LIMIT_WARNING", "Hai raggiunto il limite di partite da riprendere! Non sarai in grado di riprendere delle partite più tardi o di sfidare amici offline fino a quando non abbandonerai alcune delle partite esistenti!");

        // The notification request and the re-enabled notice belong to the same settings flow as
        // TK_BTN_REENABLE_NOTIFICATIONS in the button group.
        langMap.Add("TK_NOTIFICATIONS_REQUEST", "Possiamo mandarti delle notifiche quando gli amici ti sfidano a una partita o se un avversario fa una mossa in una partita da ripredere");
        langMap.Add("TK_CONFIRM_ABANDON", "Sei sicuro di voler abbandonare questa partita?");
        langMap.Add("TK_WAITING_ON_DATA_FROM_SERVER", "In attesa di dati dal server… Non dovrebbe volerci molto!");
        langMap.Add("TK_NOTIFICATIONS_REENABLED", "Le tue notifiche sono state riattivate coi nostri server - se le avessi disabilitate nelle impostazioni principali di iOS, non dimenticare di riattivarle!");

        // TK_BOOSTS here and TK_BTN_BOOSTS below both hold "Boost". Each first-use popup after it
        // puts an upper-case headline, then \n, then the explanation.
        langMap.Add("TK_BOOSTS", "Boost");
        langMap.Add("TK_FIRST_USE_POWER_BOOST", "BOOST DI POTENZA!!\nI tuoi giocatori possono ora passare la palla più lontano in questo turno!");
        // The marking popup says "fino a 3" players. That count is literal text, repeated in
        // TK_BOOST_DATA_DESC_TYPE_3, so both strings must change together to stay consistent.
        langMap.Add("TK_FIRST_USE_MARKING_MODE", "MODALITA ' DI MARCATURA!\n Porta e rilascia fino a 3 dei tuoi giocatori sugli avversari e li seguiranno fino a quando saranno spostati altrove");
        langMap.Add("TK_FIRST_USE_TIME_BOOST", "PIU' TEMPO!\n Ora avrai più tempo per pensare! In Timer del Turno è stato azzerato del tutto!");
        langMap.Add("TK_FIRST_USE_SPEED_BOOST", "VELOCITA'!!\n Tutti i tuoi giocatori possono ora correre più a lungo in questo turno!");
        // There are three parallel sets (full name, short name, description), each numbered 0 to
        // 5, and the same number means the same boost in every set. For example, type 1 gives
        // "Boost di potenza", "Potenza", and the longer-pass description. For types 0, 4 and 5 the
        // full and short names are identical.
        langMap.Add("TK_BOOST_DATA_NAME_TYPE_0", "Velocità");
        langMap.Add("TK_BOOST_DATA_NAME_TYPE_1", "Boost di potenza");
        langMap.Add("TK_BOOST_DATA_NAME_TYPE_2", "Più tempo");
        langMap.Add("TK_BOOST_DATA_NAME_TYPE_3", "Modalità di marcatura");
        langMap.Add("TK_BOOST_DATA_NAME_TYPE_4", "Combo");
        langMap.Add("TK_BOOST_DATA_NAME_TYPE_5", "Ritardo");
        langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_0", "Velocità");
        langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_1", "Potenza");
        langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_2", "Tempo");
        langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_3", "Marcatura");
        langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_4", "Combo");
        langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_5", "Ritardo");
        // The descriptions repeat, in shorter form, the effects explained in the first-use popups
        // above. Type 2 matches the time popup and type 0 matches the speed popup.
        langMap.Add("TK_BOOST_DATA_DESC_TYPE_0", "Tutti i tuoi giocatori possono correre più a lungo in questo turno.");
        langMap.Add("TK_BOOST_DATA_DESC_TYPE_1", "I tuoi giocatori possono passare la palla più lontano in questo turno.");
        langMap.Add("TK_BOOST_DATA_DESC_TYPE_2", "Il Timer del Turno viene azzerato del tutto.");
        langMap.Add("TK_BOOST_DATA_DESC_TYPE_3", "Fino a 3 dei tuoi giocatori seguono gli avversari.");
        langMap.Add("TK_BOOST_DATA_DESC_TYPE_4", "Passare e tirare in un solo turno.");
        langMap.Add("TK_BOOST_DATA_DESC_TYPE_5", "Uno dei tuoi giocatori aspetta un attimo prima di muoversi.");

        // These are show/hide pairs. Each toggle has one key for each state, with values worded as
        // opposites.
        langMap.Add("TK_BTN_SHOW_ARROW", "MOSTRA LA FRECCIA");
        langMap.Add("TK_BTN_HIDE_ARROW", "NASCONDI LA FRECCIA");
        langMap.Add("TK_BTN_SHOW_BOOSTS", "MOSTRA I BOOST");
        langMap.Add("TK_BTN_HIDE_BOOSTS", "NASCONDI I BOOST");
        // The case of each value is stored as shown (upper case here, title case for the main menu
        // entries below). Nothing in this file changes case.
        langMap.Add("TK_BTN_RETRY", "RIPROVA");
        langMap.Add("TK_BTN_CREATE_ACCOUNT", "CREA ACCOUNT");
        langMap.Add("TK_BTN_USERNAME_PLACEHOLDER", "nome utente");
        // These are the main menu entries, in title case. Several of them (Boost, Replay, Leaders)
        // are left in the source language rather than translated.
        langMap.Add("TK_BTN_PLAY", "Gioca");
        langMap.Add("TK_BTN_RESUMABLE", "Da riprendere");
        langMap.Add("TK_BTN_MANAGE", "La Mia Squadra");
        langMap.Add("TK_BTN_FRIENDS", "Amici");
        langMap.Add("TK_BTN_BOOSTS", "Boost");
        langMap.Add("TK_BTN_LEADERS", "Leaders");
        langMap.Add("TK_BTN_REPLAYS", "Replay");
        langMap.Add("TK_BTN_SETTINGS", "Impostazioni");
        langMap.Add("TK_BTN_MM_QUIT", "Esci");
        langMap.Add("TK_BTN_SHARE", "Condividi");
        langMap.Add("TK_BTN_PLAY_SOLO", "Gioca da Solo");
        langMap.Add("TK_BTN_TUTORIAL", "Tutorial");
        langMap.Add("TK_BTN_PLAY_ONLINE", "Gioca Online");
        langMap.Add("TK_BTN_CHALLENGE_FRIEND", "Sfida Amico");
        // These are upper-case action buttons for the lists and panels: back, refresh, resume,
        // watch, abandon, avatar, store, friends and notifications.
        langMap.Add("TK_BTN_BACK", "INDIETRO");
        langMap.Add("TK_BTN_REFRESH", "AGGIORNA");
        langMap.Add("TK_BTN_RESUME_NOW", "RIPRENDI ORA");
        langMap.Add("TK_BTN_WATCH_REPLAY", "GUARDA REPLAY");
        langMap.Add("TK_BTN_ABANDON_GAME", "ABBANDONA PARTITA");
        langMap.Add("TK_BTN_NEXT_AVATAR", "PROSSIMO AVATAR");
        langMap.Add("TK_BTN_BOOST_STORE", "NEGOZIO BOOST");
        langMap.Add("TK_BTN_ADD_FRIEND", "AGGIUNGI AMICO");
        langMap.Add("TK_BTN_DE_FRIEND", "RIMUOVI AMICO");
        langMap.Add("TK_BTN_WATCH_RECENT_GAME", "GUARDA I RECENTI");
        langMap.Add("TK_BTN_REENABLE_NOTIFICATIONS", "RIATTIVA NOTIFICHE");
        langMap.Add("TK_BTN_CANCEL", "ANNULLA");

        // These are in-match menu buttons. The camera button's value is the same word as its key.
        langMap.Add("TK_BTN_REPLAY", "REPLAY");
        langMap.Add("TK_BTN_MENU", "MENU");
        langMap.Add("TK_BTN_CHANGE_CAMERA", "CAMERA");
        langMap.Add("TK_BTN_RESUME_LATER", "RIPRENDI DOPO");

        // TK_BTN_FORFEIT here and TK_BTN_ABANDON a few entries below both hold "ABBANDONA".
        // TK_BTN_QUIT holds "Abbandona" in title case. All three are separate keys.
        langMap.Add("TK_BTN_BACK_TO_GAME", "TORNA AL GIOCO");
        langMap.Add("TK_BTN_FORFEIT", "ABBANDONA");
        langMap.Add("TK_BTN_OK", "OK");
        langMap.Add("TK_BTN_VIEW_NOW", "GUARDA ORA");

        // The accept and decline buttons pair with the TK_CHALLENGED_BY question.
        langMap.Add("TK_BTN_ACCEPT", "ACCETTA");
        langMap.Add("TK_BTN_DECLINE", "DECLINA");
        langMap.Add("TK_BTN_ABANDON", "ABBANDONA");
        langMap.Add("TK_BTN_SEARCH", "CERCA");


        // TK_TITLE_NO_RESUMABLE_GAMES is a full sentence, not a heading, even though it shares the
        // TITLE prefix.
        langMap.Add("TK_TITLE_RESUMABLE_GAMES", "PARTITE DA RIPRENDERE");
        langMap.Add("TK_TITLE_NO_RESUMABLE_GAMES", "Non hai attualmente partite da riprendere disponibili");
        langMap.Add("TK_TITLE_MANAGE_TEAM", "PERSONALIZZA");
        langMap.Add("TK_TITLE_TEAM_NAME", "NOME SQUADRA");
        langMap.Add("TK_TITLE_FORMATION_TYPE", "FORMAZIONE");
        langMap.Add("TK_TITLE_SHIRT_COLOR", "COLORE MAGLIA");
        langMap.Add("TK_TITLE_AVAILABLE_NOW", "Disponibile Ora!");
        // This is another sentence-length value under the TITLE prefix. It is shown when there are
        // no friends.
        langMap.Add("TK_TITLE_NO_FRIENDS", "Non hai ancora aggiunto alcun amico! Ti preghiamo di cercare qualcuno con cui giocare a TableTop Soccer!");
        langMap.Add("TK_TITLE_ALL_FRIENDS", "TUTTI GLI AMICI");
        langMap.Add("TK_TITLE_ADD_FRIEND", "AGGIUNGI AMICO");
        langMap.Add("TK_TITLE_FRIEND_NOT_FOUND", "Non trovato…");
        // These friend-search results cover not found and the player's own name.
        // TK_TITLE_SEARCHING below covers the search in progress.
        langMap.Add("TK_TITLE_FRIEND_IS_YOU", "Sei Tu!!");

        langMap.Add("TK_TITLE_SEARCHING", "Cercando…");
        // These are column headings for wins, losses and draws, followed by the leaderboard
        // headings.
        langMap.Add("TK_TITLE_WINS", "VITTORIE");
        langMap.Add("TK_TITLE_LOSSES", "SCONFITTE");
        langMap.Add("TK_TITLE_DRAWS", "PAREGGI");
        langMap.Add("TK_TITLE_LEADERBOARD_PAGE", "CLASSIFICA");
        langMap.Add("TK_TITLE_TOP_TEAMS", "SQUADRE DI VERTICE");

        // The four graphics level names run from "Più veloce" (fastest) to "Migliore" (best)
        // quality.
        langMap.Add("TK_TITLE_GRAPHICS", "GRAFICA");
        langMap.Add("TK_TITLE_GRAPHICS_LEVEL_FASTEST", "Più veloce");
        langMap.Add("TK_TITLE_GRAPHICS_LEVEL_GOOD", "Buona");
        langMap.Add("TK_TITLE_GRAPHICS_LEVEL_GREAT", "Ottima");
        langMap.Add("TK_TITLE_GRAPHICS_LEVEL_BEST", "Migliore");

        // The two replay screen headings use different keys for the page title and the panel
        // title.
        langMap.Add("TK_TITLE_REWATCHABLE_GAMES_TITLE", "GUARDA PARTITE");
        langMap.Add("TK_TITLE_REWATCHABLE_PANEL_TITLE", "PARTITE RECENTI");

        // TK_RECAP sits among these titles without the TITLE part in its key.
        langMap.Add("TK_TITLE_KICK_OFF", "CALCIO D'INIZIO");
        langMap.Add("TK_RECAP", "RIASSUNTO");
        langMap.Add("TK_TITLE_GAME_READY", "PARTITA PRONTA");
        langMap.Add("TK_TITLE_FINDING_GAME", "CERCANDO PARTITE");
        langMap.Add("TK_TITLE_SEARCHING_FOR_GAMES", "Cercando Le Partite…");

        // The earned and total labels are single words. The point values themselves are not in
        // these strings.
        langMap.Add("TK_TITLE_GAME_DETAILS", "DETTAGLI PARTITA");
        langMap.Add("TK_TITLE_POINTS_EARNED", "Guadagnato");
        langMap.Add("TK_TITLE_POINTS_TOTAL", "Totale");

        // These two short labels are meant to be followed by something else, since neither ends
        // its sentence.
        langMap.Add("TK_OPPONENT_IS", "L'avversario è");
        langMap.Add("TK_YOU_ARE", "Tu Sei");

        // These forfeit word forms are: the verb, the past participle, "you forfeited", and the
        // opponent's short form. TK_FORFIET uses the same unusual spelling as the other FORFIET
        // keys.
        langMap.Add("TK_FORFIET", "Abbandona");
        langMap.Add("TK_FORFEITED", "Abbandonato");
        langMap.Add("TK_YOU_FORFEIT", "Hai abbandonato");
        langMap.Add("TK_OPPONENT_FORFIETED_SHORT", "L'avversario ha Abbandonato");

        // These status words are for a game list: incomplete, in progress, and the goals label.
        langMap.Add("TK_INCOMPLETE", "Incompleto");
        langMap.Add("TK_STILL_IN_PROGRESS", "Ancora in Corso");
        langMap.Add("TK_GOALS", "Gol");

        // Both TK_LOSS ("Sconfitta") and TK_DEFEAT ("Sconfitto") are present, with different word
        // endings. TK_WIN and TK_YOU_WIN are likewise two separate forms.
        langMap.Add("TK_DRAW", "Pareggio");
        langMap.Add("TK_LOSS", "Sconfitta");
        langMap.Add("TK_DEFEAT", "Sconfitto");
        langMap.Add("TK_WIN", "Vittoria");
        langMap.Add("TK_YOU_WIN", "Hai vinto");

        langMap.Add("TK_READY", "PRONTO!");
        // There are two tokens in one value. If TKS_TURN_NUM became 3 and TKS_MAX_TURNS became 10,
        // the text would read "TURNO 3 DI 10".
        langMap.Add("TK_TURN_STATUS", "TURNO TKS_TURN_NUM DI TKS_MAX_TURNS");
        langMap.Add("TK_WAITING_FOR_OPPONENT", "IN ATTESA DELL'AVVERSARIO");
        langMap.Add("TK_WAITING_ON_SERVER", "IN ATTESA DEL SERVER");
        langMap.Add("TK_PENDING_GAME", "PARTITA IN CORSO");

        langMap.Add("TK_TOTAL_GOALS_SCORED", "Totale Gol Segnati:");
        langMap.Add("TK_TYPE_USERNAME", "Digita un nome utente…");

        // TKS_NEXT_RANK is the only token in this value. It stands for the rank name at the end of
        // the heading.
        langMap.Add("TK_TITLE_RANK_PROGRESS", "PROCEDI A TKS_NEXT_RANK");

        langMap.Add("TK_BTN_HIDE_TIPS", "NASCONDI SUGGERIMENTI");
        langMap.Add("TK_BTN_SHOW_TIPS", "MOSTRA SUGGERIMENTI");

        // This key is the only one here without the TK_ prefix, so it must be looked up exactly as
        // written. Its three sentences are separated by \n.
        langMap.Add("TUTORIAL_TEXT_1", "Ottimo - Abbiamo curato il camera panning e lo zoom. \nEntrambe le Squadre devono impostare le mosse dei loro giocatori prima che il tempo scada - per ora il timer è molto lento. \nSegui i suggerimenti su schermo e andremo ai passaggi e ai movimenti…");
        // TK_BTN_QUIT is stored between the tutorial texts, but it is a button label.
        langMap.Add("TK_BTN_QUIT", "Abbandona");

        // The tutorial turn texts are keyed by turn number, and their numeric order is not the
        // order they are added in. Later turns, such as 16, 2, 5 and 9, are added near the end of
        // the constructor.
        langMap.Add("TK_TUTORIAL_TEXT_TURN_13", "WOW - Un gol davvero fortunato!\n\nOra il tuo avversario ha la palla - dovresti rubargliela!\nUn giocatore ruberà la palla semplicemente toccandola, quindi dovrai anticipare l'avversario.");
        langMap.Add("TK_TUTORIAL_TEXT_TURN_14", "Ora Muovi Questo Giocatore Qui");
        langMap.Add("TK_TUTORIAL_TEXT_TURN_15", "Ora Muovi Questo Giocatore");

        langMap.Add("TK_TUTORIAL_TEXT_TURN_17", "Ora PASSA la Palla Qui");
        // This explains that pass distance and accuracy are upgradable skills, matching
        // TK_SKILL_PASS_ACCURACY_SKILL and TK_SKILL_PASS_DISTANCE_SKILL in the customisation
        // group.
        langMap.Add("TK_TUTORIAL_TEXT_TURN_18", "Hai notato come la Zona di Passaggio Rossa si ingrandisce più lontano passi? Se passi troppo lontano, la palla potrebbe non atterrare esattamente dove ti aspetti… L'Accuratezza e la Distanza di passaggio sono capacità che potrai migliorare giocando.");
        langMap.Add("TK_TUTORIAL_TEXT_TURN_19", "MUOVI Questo Giocatore Per Ricevere La Palla");

        langMap.Add("TK_TUTORIAL_TEXT_TURN_20", "Ora il mio boost preferito - La COMBO!\nCombo ti permette di PASSARE e TIRARE in un solo turno - non dimenticare che l'avversario può sempre intercettare la palla se la tocca, quindi stai attento…");
        langMap.Add("TK_TUTORIAL_TEXT_TURN_21", "Un altro tiro fortunato!\nQuesto ti ha insegnato le basi - Ma troverai ancora tanto altro da imparare durante le partite vere!");
        langMap.Add("TK_TUTORIAL_TEXT_TURN_22", "Giocando guadagnerai dei punti in grado di farti migliorare i tuoi giocatori a seconda del tuo stile di gioco - Controlla la pagina 'La Mia Squadra' per aggiornare i giocatori, personalizzare la tua formazione, la squadra, i nomi dei giocatori e tanto altro.");
        // The factor of 4 for online points is literal text here and again in
        // TK_CUSTOM_PLAYERS_HELP_TEXT_4, so the two must be edited together. The value ends with a
        // trailing \n.
        langMap.Add("TK_TUTORIAL_TEXT_TURN_24", "Tieni a mente che guadagnerai 4 volte più punti quando giocherai contro altri giocatori, potrai quindi aggiornare molto più velocemente che con le partite da solo. \n");

        langMap.Add("TK_ONLINE_RESUMABLE_GAME_PENDING", "Sei stato aggiunto alla lista! Se hai le notifiche attivate, ti diremo quando la tua partita è pronta, tieni d'occhio la tua lista delle Partite da Riprendere.");

        // These are the account recovery screen's placeholders, buttons and intro text. The error
        // texts for the email step and the code step follow in the next two groups.
        langMap.Add("TK_PLACEHOLDER_EMAIL", "Indirizzo Email");
        langMap.Add("TK_BTN_RECOVER_ACCOUNT", "Recupera Account Esistente");
        langMap.Add("TK_BTN_SEND_EMAIL", "Manda Email");
        langMap.Add("TK_TEXT_RECOVER_INTRO", "Se hai già un nome utente esistente per TableTop Soccer, inserisci l'indirizzo email associato con esso e ti manderemo una email con un codice per recuperare o trasferire il tuo account esistente su questo dispositivo!");
        langMap.Add("TK_TEXT_RECOVER_CONFIRM", "Ti abbiamo mandato un codice di recupero attivo - controlla la tua email!");
        langMap.Add("TK_PLACEHOLDER_ENTER_RECOVER_CODE", "Inserisci il codice di recupero");
        langMap.Add("TK_BTN_LATER", "Dopo");


        // These are email step messages: empty entry, invalid entry, the search in progress, and
        // an address with no account.
        langMap.Add("TK_ERROR_NO_EMAIL_ENTERED", "Inserisci la tua email..");
        langMap.Add("TK_ERROR_INVALID_EMAIL_ENTERED", "Ti preghiamo di inserire un indirizzo email valido..");
        langMap.Add("TK_RECOVER_LOOKING_FOR_ACCOUNT", "Stiamo cercando il tuo account..");
        langMap.Add("TK_ERROR_EMAIL_NOT_FOUND", "Questo indirizzo Email non è associato con un account");


        // These are code step messages, in the same order as the email ones: empty, invalid, then
        // not found.
        langMap.Add("TK_ERROR_NO_CODE_ENTERED", "Inserisci il tuo codice di recupero");
        langMap.Add("TK_ERROR_INVALID_CODE_ENTERED", "Ti preghiamo di inserire un codice di recupero valido.");
        langMap.Add("TK_ERROR_RECOVERY_KEY_NOT_FOUND", "Codice non trovato.");
        // The shootout text states that each side shoots for 5 goals. That number is plain text,
        // not read from any setting.
        langMap.Add("TK_TEXT_PENALTY_SHOOTOUT_STARTED", "Calci di Rigore!\n\nQuesta partita ha bisogno di un vincitore - i tuoi giocatori ora faranno a turno a battere i rigori, la squadra con più gol vincerà la partita!\nDovrai tirare con la direzione per 5 gol - Buona Fortuna!");

        // TK_GOAL_ATTEMPT holds "RIGORI", and TK_PENALTYS further down holds "Rigori". They are
        // the same word in different case under separate keys.
        langMap.Add("TK_GOAL_ATTEMPT", "RIGORI");


        // TK_BTN_SAVE and TK_BTN_RESET_POINTS are labels on the customise screen. TK_BTN_RESET
        // below holds the same text as TK_BTN_RESET_POINTS.
        langMap.Add("TK_TITLE_POINTS", "PUNTI");
        langMap.Add("TK_GOALKEEPER_NAME", "Portiere");
        langMap.Add("TK_BTN_SAVE", "Salva");
        langMap.Add("TK_BTN_RESET_POINTS", "Azzera Punteggio");
        langMap.Add("TK_CUSTOMIZE_POINTS_AVAILABLE", "PUNTI DISPONIBILI:");
        langMap.Add("TK_CUSTOMIZE_PLAYER_TITLE", "PERSONALIZZA GIOCATORI");
        langMap.Add("TK_BTN_CUSTOMIZE_FORMATION", "PERSONALIZZA FORMAZIONE");
        langMap.Add("TK_CUSTOMIZE_PLAYER_NAME", "Nome Giocatore");

        // The two sex options and the three token shapes each form a small fixed set of choice
        // labels.
        langMap.Add("TK_SEX_MALE", "Maschio");
        langMap.Add("TK_SEX_FEMALE", "Femmina");

        langMap.Add("TK_TOKEN_TYPE_SQUARE", "Quadrato");
        langMap.Add("TK_TOKEN_TYPE_CIRCLE", "Cerchio");
        langMap.Add("TK_TOKEN_TYPE_DIAMOND", "Diamante");

        // There are five outfield skills, followed by three goalkeeper skills whose keys contain
        // GOAL_KEEPER.
        langMap.Add("TK_SKILL_SHOOTING_SKILL", "Precisione di Tiro");
        langMap.Add("TK_SKILL_TACKLING_SKILL", "Area di Intervento");
        langMap.Add("TK_SKILL_PASS_ACCURACY_SKILL", "Precisione di Passaggio");
        langMap.Add("TK_SKILL_PASS_DISTANCE_SKILL", "Distanza di Passaggio");
        langMap.Add("TK_SKILL_RUNNING_SPEED_SKILL", "Velocità di Corsa");
        langMap.Add("TK_SKILL_GOAL_KEEPER_SAVING", "Capacità di Salvataggio");
        langMap.Add("TK_SKILL_GOAL_KEEPER_THROWING_ACCURACY", "Precisione di Lancio");
        langMap.Add("TK_SKILL_GOAL_KEEPER_THROWING_DISTANCE", "Distanza di Lancio");
        langMap.Add("TK_CUSTOMIZE_PLAYER_SELECT_A_PLAYER", "Seleziona un giocatore sulla sinistra e personalizza il loro nome, l'aspetto fisico e usa i tuoi punti disponibili per personalizzare le loro capacità!");
        // There are two confirm texts for leaving the editor. Only the first carries
        // TKS_POINTS_USED, for the points-spent case. The second has no token and covers model or
        // name changes.
        langMap.Add("TK_CUSTOMIZE_PLAYER_CONFIRM_BACK_TEXT", "Hai fatto dei cambiamenti sui tuoi giocatori! Hai speso TKS_POINTS_USED punti ad aggiornare la tua squadra - vuoi salvare questi cambiamenti?");
        langMap.Add("TK_CUSTOMIZE_PLAYER_CONFIRM_BACK_WITH_MODEL_OR_NAME_CHANGES_TEXT", "Vuoi salvare i cambiamenti fatti alla tua squadra?");
        // This is the only key starting with TKS_. It has the same spelling as the token inside
        // the values on either side of it, and its value is "POINTS_USED".
        langMap.Add("TKS_POINTS_USED", "POINTS_USED");
        langMap.Add("TK_BTN_NO", "No");
        // The value starts with the token. If TKS_POINTS_USED became 120, the button would read
        // "120 Punti Disponibili".
        langMap.Add("TK_BTN_UPGRADE_POINTS_AVAILABLE", "TKS_POINTS_USED Punti Disponibili");
        langMap.Add("TK_TEXT_RESET_POINTS", "Puoi azzerare tutti i tuoi Punti Giocatore e rispenderli per personalizzare di nuovo la tua squadra.");
        langMap.Add("TK_BTN_RESET", "Azzera Punteggio");
        langMap.Add("TK_LABEL_SKILLS_CORE", "Capacità di Base:");
        langMap.Add("TK_LABEL_SKILLS_SPECIAL", "Capacità Speciali:");
        // The 50 points per increase here and the 300-point cap per player in
        // TK_CUSTOM_PLAYERS_HELP_TEXT_1 are literal numbers in text only.
        langMap.Add("TK_LABEL_SKILLS_SPECIAL_DESC", "Queste potenti capacità richiedono 50 punti ad aumento.");
        langMap.Add("TK_LABEL_SKILLS_GOALKEEPER_SKILLS", "Capacità da Portiere:");

        // The commentary lines embed TKS_COMMENTARY_PLAYER_ID at different positions: at the end,
        // at the start, and at the start again.
        langMap.Add("TK_COMMENTARY_TEXT_KEY2", "Passaggio sbagliato da TKS_COMMENTARY_PLAYER_ID");
        langMap.Add("TK_COMMENTARY_TEXT_KEY4", "TKS_COMMENTARY_PLAYER_ID prova a far Gol...");
        langMap.Add("TK_COMMENTARY_INTERCEPT_FIRST", "TKS_COMMENTARY_PLAYER_ID E' sul pallone");

        langMap.Add("TK_BTN_SHOW_NAMES", "MOSTRA NOMI");
        langMap.Add("TK_BTN_HIDE_NAMES", "NASCONDI NOMI");
        langMap.Add("TK_CUSTOM_PLAYER_NAME_NOT_ALLOWED", "Scusa - Ai nostri avvocati non piace il nome che hai inserito… Dovrai scegliere qualcos altro");
        langMap.Add("TK_BTN_FORMATION_WITHOUT_BALL", "Senza Palla");
        langMap.Add("TK_BTN_FORMATION_WITH_BALL", "Con la Palla");
        langMap.Add("TK_TITLE_FORMATIONS_PAGE", "FORMAZIONE");
        // Both formation texts state the same rule: the "Con la Palla" layout needs a player in
        // the ball's grid square. The button labels for the two layouts are just above.
        langMap.Add("TK_TEXT_FORMATIONS_PAGE", "Trascina i tuoi giocatori dove vuoi posizionarli a inizio partita. Quando imposti 'Con la Palla' devi avere almeno un giocatore nella griglia con la palla.");
        langMap.Add("TK_FORMATION_INVALID", "La tua formazione 'Con la Palla' non è valida - ci deve essere un giocatore nella stessa Griglia con la palla! Dovrai sistemarlo prima di salvare.");
        // These are the two scroll direction options, normal and reversed. Their heading,
        // TK_TITLE_SCROLL_DIRECTION, is added further down. The key is spelled REVERESED.
        langMap.Add("TK_TITLE_SCROLL_DIRECTION_NORMAL", "Normale");
        langMap.Add("TK_TITLE_SCROLL_DIRECTION_REVERESED", "Inverso");
        langMap.Add("TK_REPLAY_NOT_CURRENTLY_AVAILABLE", "Scusa - Questo replay è stato creato su una versione più vecchia del gioco e non è ora disponibile.");

        langMap.Add("TK_PENALTYS", "Rigori");
        langMap.Add("TK_BTN_HELP", "Aiuto");
        langMap.Add("TK_CUSTOM_PLAYERS_HELP_TEXT_1", "Personalizza i nomi dei tuoi giocatori, aspetto ed aggiorna le loro capacità utilizzando punti guadagnati dalle partite giocate.\n\nOgni giocatore può essere aggiornato fino ad un massimo di 300 punti - così dovrai specializzare ciascuno dei tuoi giocatori! Se cambi idea su come li hai aggiornati, Puoi usare Reset per riottenere tutti i punti indietro e rispenderli.");
        // Help texts 2 and 3 list the same five skills with slightly different Italian wording.
        // Each skill starts on its own \n line.
        langMap.Add("TK_CUSTOM_PLAYERS_HELP_TEXT_2", "Puoi aggiornare le seguenti Capacità Gioatore:\nCapacità di Tiro: Aumenta precisione goal\nZona Contrasti: Rende più semplice rubare la palla easier\nPrecisione Passaggio: Aumenta la precisione dei passaggi lunghi\nVelocità di corsa: Permette al giocatore di spostarsi 1 griglia in avanti\nDistanza Passaggi: Permette al giocatore di passare 1 griglia più avanti");
        langMap.Add("TK_CUSTOM_PLAYERS_HELP_TEXT_3", "Puoi aggiornare le capacità di questo giocatore:\nCapacità di Tiro: Aumenta la precisione nel fare gol\nArea di Intervento: Facilita il rubare la palla\nPrecisione di Passaggio: Aumenta la precisione dei passaggi lungi\nVelocità di Corsa: Permette al giocatore di andare oltre 1 griglia\nDistanza di Passaggio: Permette al giocatore di fare passaggi lunghi più di una griglia.");
        langMap.Add("TK_CUSTOM_PLAYERS_HELP_TEXT_4", "Guadagna più punti facendo Partite Online. Guadagnerai 4 volte di più giocando Online anziché da Solo - Quindi esci e mettiti alla prova!");
        langMap.Add("TK_MAX_POINTS_REACHED", "PUNTI MASSIMI RAGGIUNTI!");
        langMap.Add("TK_TOTAL_POINTS", "Aggiorna Punti:");

        // The key is spelled OPPOENT and must be looked up with that spelling.
        langMap.Add("TK_WAITING_ON_OPPOENT_PEN", "In attesa che il tuo avversario scelga la direzione del rigore…");
        // This explains that only one device can be signed in at a time. The window and resolution
        // labels follow.
        langMap.Add("TK_ERROR_LOGGED_OUT", "Questo account ha fatto l'accesso da un altro dispositivo! Puoi essere connesso da un solo dispositivo per volta. Se ti connetti da qui, il tuo altro dispositivo si staccherà.");
        langMap.Add("TK_BTN_CHANGE_RESOLUTION", "Cambia Risoluzione");
        langMap.Add("TK_RESOLUTION_TITLE", "RISOLUZIONE");
        langMap.Add("TK_BTN_FULL_SCREEN", "Schermo Pieno");
        langMap.Add("TK_BTN_WINDOWED", "Finestra");
        // The limit of 8 boosts per match is stated only as text here. The rest of this group are
        // short drag-and-drop prompts for turns 5, 2, 9 and 11.
        langMap.Add("TK_TUTORIAL_TEXT_TURN_16", "Bell' Intervento - Facciamo qualcosa di inaspettato e usiamo un BOOST DI POTENZA!\n Puoi usarne solo 8 per partita, quindi usali con saggezza. Li puoi attivare premendo i pulsanti BOOST in alto sullo schermo.");
        langMap.Add("TK_TUTORIAL_TEXT_TURN_5", "TRASCINA verso il Rettangolo VIOLA e LASCIA");
        langMap.Add("TK_TUTORIAL_TEXT_TURN_2", "Ora TRASCINA Al Rettangolo VIOLA e LASCIA");
        langMap.Add("TK_TUTORIAL_TEXT_TURN_9", "TRASCINA E LASCIA Per Finire La Mossa");

        langMap.Add("TK_TUTORIAL_TEXT_TURN_11", "TRASCINA E LASCIA Per Passare La Palla Qui");

        langMap.Add("TK_TITLE_SCROLL_DIRECTION", "SPOSTAMENTO TELECAMERA");
        // The matchmaking tip uses \n\n to set off its second paragraph about joining the waiting
        // list.
        langMap.Add("TK_WAITING_FOR_GAME_TIP", "La tua partita inizierà appena un giocatore sarà disponibile - Proveremo ad abbinarti con un giocatore che abbia un livello di capacità simile al tuo.\n\nNon hai abbastanza tempo? Premi su Da Riprendere per essere aggiunto alla lista dei giocatori in attesa così la partità uscirà sul Menù Principale appena sarà pronta.");
        langMap.Add("TK_SPEED_UP_TIMER_TIP_TEXT", "CLICCA E TIENI PREMUTO QUI PER AUMENTARE LA VELOCITA'…");

        // The value of TK_HELP_TIP_CAM_ZOOM is identical to TK_TUTORIAL_TEXT_TURN_7, under a
        // separate key.
        langMap.Add("TK_HELP_TIP_MOVE", "Clicca e Trascina i giocatori per muoverli");
        langMap.Add("TK_HELP_TIP_PASS", "Fai Doppio Clic e Trascina in uno spazio vuoto per passare la palla");
        langMap.Add("TK_HELP_TIP_CAM_ZOOM", "Zoom della Telecamera - Ruota del Mouse o Z/X");

        langMap.Add("TK_TUTORIAL_TEXT_TURN_6", "Sposta la Telecamera - Clic col Destro e Trascina");
        langMap.Add("TK_TUTORIAL_TEXT_TURN_7", "Zoom della Telecamera - Ruota del Mouse o Z/X");
        // Turns 1 and 10 both describe starting a pass with a double click and hold on an empty
        // square. Turns 4 and 8 describe starting a move with click and hold.
        langMap.Add("TK_TUTORIAL_TEXT_TURN_1", "Inizia a Passare La Palla - CLICCA DUE VOLTE E TIENI PREMUTO SU UNO SPAZIO VUOTO");
        langMap.Add("TK_TUTORIAL_TEXT_TURN_4", "Per muovere Un Giocatore, CLICCA E TIENI PREMUTO");
        langMap.Add("TK_TUTORIAL_TEXT_END_FIRST_TURN", "Ora che hai detto ad alcuni giocatori cosa fare, puoi terminare questo turno.\nI turni finiscono quando il timer arriva a zero, o puoi accelerare il tempo se CLICCHI e TIENI PREMUTO sul timer.\nIn una normale partita, puoi muovere tutti i tuoi giocatori e ");
        langMap.Add("TK_TUTORIAL_TEXT_TURN_8", "CLICCA E TIENI PREMUTO su Questo Giocatore Per Iniziare Una Mossa");
        langMap.Add("TK_TUTORIAL_TEXT_TURN_10", "Inizia Un Altro Passaggio - CLICCA DUE VOLTE E TIENI PREMUTO su qualsiasi griglia VUOTA");
        langMap.Add("TK_TUTORIAL_TEXT_TURN_12", "Sei abbastanza vicino da poter provare il TIRO! CLICCA sul Tasto Tira");
        // Turns 23 and 25 are multi-line closing tips, each split with \n.
        langMap.Add("TK_TUTORIAL_TEXT_TURN_23", "Gioca nell'arco di qualche giorno scegliendo Riprendi Più Tardi dal menù della Partita - Le partite che ti attendono compariranno sul Menù Principale\nSfida i tuoi Amici aggiungendoli dalla schermata Amici!");
        langMap.Add("TK_TUTORIAL_TEXT_TURN_25", "Grazie per aver giocato a TableTop Soccer!\nTableTop Soccer è anche disponibile su iOS - dagli una occhiata per giocarci dal tuo dispositivo mobile ed avere le notifiche.\nBuona fortuna e divertiti!");

        // These three account and welcome popups are full paragraphs with \n breaks. The welcome
        // text uses \n\n after its greeting.
        langMap.Add("TK_TEXT_SUGGEST_ADD_EMAIL", "Non hai ancora impostato un indirizzo email per il tuo account - se cancelli il gioco o vorresti collegare il tuo account al tuo dispositivo mobile per portare le partite ovunque tu vada abbiamo bisogno di un indirizzo email.\nNoi mandiamo le email solo quando hai bisogno di recuperare il tuo account e non vendiamo mai le tue informazioni!");
        langMap.Add("TK_TEXT_OPTIONAL_EMAIL_SET", "Associa il tuo account al tuo indirizzo email, così potrai collegarti a steam/mobile per giocare su più dispositivi o recuperare il tuo account in caso ne avessi bisogno.");
        langMap.Add("TK_START_TUTORIAL_POPUP_TEXT", "Benvenuto!\n\nGrazie di giocare a TableTop Soccer - I nuovi giocatori dovrebbero iniziare dal Tutorial. Puoi iniziarlo ora, o dopo dal menù Gioca!");

        // These are audio settings labels: the tab names and the two volume headings.
        langMap.Add("TK_BTN_AUDIO", "AUDIO");
        langMap.Add("TK_BTN_MAIN", "GENERALE");
        langMap.Add("TK_TITLE_MUSIC_VOLUME", "VOLUME MUSICA");
        langMap.Add("TK_TITLE_SOUNDFX_VOLUME", "VOLUME EFFETTI AUDIO");

        // These credits headings contain no names. The intro is a single sentence.
        langMap.Add("TK_TITLE_CREDITS", "RICONOSCIMENTI");
        langMap.Add("TK_BTN_CREDITS", "Riconoscimenti");
        langMap.Add("TK_CREDITS_INTRO", "Le fantastiche persone qui elencate sono state cruciali nell'aiutarmi a rendere TableTop Soccer quello che è ora - UN ENORME grazie a tutte queste stupende persone!");
        langMap.Add("TK_CREDITS_TITLE_CODING", "Programmazione e Grafica:");
        langMap.Add("TK_CREDITS_TITLE_SOUND", "Musica e Sound Engineering");
        langMap.Add("TK_CREDITS_TITLE_EDITOR", "Editor Principale");
        langMap.Add("TK_CREDITS_TITLE_TRANSLATOR", "Traduttore Principale");
        langMap.Add("TK_CREDITS_TITLE_TESTERS", "Tester");

        // Each language is named in Italian, except TK_RUSSIAN, whose value is written in Cyrillic
        // script. The file's encoding must keep those characters, as well as the … characters used
        // elsewhere.
        langMap.Add("TK_TITLE_LANGUAGE", "LINGUE");
        langMap.Add("TK_DUTCH", "Olandese");
        langMap.Add("TK_ENGLISH", "Inglese");
        langMap.Add("TK_FRENCH", "Francese");
        langMap.Add("TK_ITALIAN", "Italiano");
        langMap.Add("TK_SPANISH", "Spagnolo");
        langMap.Add("TK_RUSSIAN", "Русский");
        langMap.Add("TK_PORTUGUESE", "Portoghese");
        // These are challenge options for real-time versus resumable games, then headings for
        // offline and online friends.
        langMap.Add("TK_BTN_CHALLENGE_LIVE", "Inizia Partita In Tempo Reale");
        langMap.Add("TK_BTN_CHALLENGE_RESUMABLE", "Inizia Partita da Riprendere");
        langMap.Add("TK_OFFLINE_FRIENDS", "Offline");
        langMap.Add("TK_ONLINE_FRIENDS", "Online Adesso");

        langMap.Add("TK_EXIT_CONFIRM", "Sei sicuro di voler uscire?");

        // The report player text uses \n\n before its closing request. TK_REPORT_PLAYER_CONFIRMED
        // is the reply shown afterwards.
        langMap.Add("TK_BANNED", "Scusaci - Sei stato denunciato parecchie volte dai tuoi avversari, abbiamo dovuto aggiungerci alla lista dei bannati… Se pensi sia un errore, contattaci: admin@support.example");
        langMap.Add("TK_REPORT_PLAYER", "Pensi che un avversario stia imbrogliando o facendo dell'hacking? Puoi denunciarli qui e investigheremo noi. Ricorda, alcune persone sono davvero molto brave - sii sportivo, se il tuo avversario è migliore di te, esercitati di più!\n\nTi preghiamo di non abusare di questa possibilità, altrimenti saremo costretti a ignorare ogni tua futura richiesta.");
        langMap.Add("TK_BTN_REPORT", "Denuncia");
        langMap.Add("TK_REPORT_PLAYER_CONFIRMED", "OK- Grazie per averci avvisato, daremo una occhiata a questa partita nei nostri registri. Se notiamo degli imbrogli, agiremo.");
        langMap.Add("TK_BTN_REPORT_PLAYER", "Denuncia Giocatore");
        // These are the bug report flow texts in order: button, intro, description prompt,
        // thank-you, and submit button.
        langMap.Add("TK_BTN_REPORT_BUG", "Denuncia Bug");
        langMap.Add("TK_REPORT_BUG_INTRO", "Se pensi di aver trovato un bug/problema, avvisaci subito così daremo una occhiata!");
        langMap.Add("TK_REPORT_BUG_DESC", "Descrivi il bug/problema il più dettagliatamente possibile - e se puoi, dicci come possiamo riprodurlo…");
        langMap.Add("TK_REPORT_BUG_OUTRO", "Grazie per aver speso del tempo a mandarci una segnalazione di bug. Ci daremo una occhiata appena possibile.");
        langMap.Add("TK_REPORT_BUG_SUBMIT", "Manda Bug");

        // TK_IN_GAME_FRIENDS lists friends currently in a match. TK_ENTER_FRIEND_NAME is the
        // search field prompt and uses three dots rather than the single … character.
        langMap.Add("TK_MOST_RECENT_GAME", "La Tua Ultima Partita");
        langMap.Add("TK_IN_GAME_FRIENDS", "Giocando Il Ora");

        langMap.Add("TK_ENTER_FRIEND_NAME", "Inserire nome amico...");
    }
}
