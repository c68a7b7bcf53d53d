/// <summary>
/// Supplies the French text for the game's interface by filling the inherited langMap with one
/// entry per key, all inside the constructor. The entries cover error and confirmation messages,
/// button labels, screen titles, match status lines, boost names and descriptions, tutorial steps,
/// customization and skill labels, commentary lines and language names. Nothing else is defined
/// here, and the class keeps no state beyond what it adds to langMap. Many values embed TKS_ tokens
/// for runtime values such as names, counts and ranks; these tokens stay as untranslated plain
/// text. A \n escape in a value is a C# newline, so it breaks the displayed text onto a new line.
/// </summary>
public class French : LangFile {
    /// <summary>
    /// All entries are added when an instance is built. C# runs LangFile's constructor and field
    /// initializers before this body, so langMap must already be non-null by then or the first Add
    /// throws a NullReferenceException. Each Add pairs a fixed key with one French value. When
    /// editing, change only the value and leave the key untouched, because the key is the only link
    /// between this text and the code that asks for it.
    /// </summary>
    public French() {
            // Two conflict messages share a title and differ only in their ending: the TO_PLAYER
            // variant says the game moved to a new opponent, and the TO_GRID variant says it moved
            // to an empty grid. In each, the \n splits a short title line from the explanation.
            // The "&" is literal text.
            langMap.Add("TK_BALL_CONFLICT_TO_PLAYER", "Oops Conflit détécté!\n l'arbitre a detecté un colfit entre vous & votre adversaire, et ça à été déplacé à un nouveau adversaire.");
            langMap.Add("TK_BALL_CONFLICT_TO_GRID", "Oops Conflit détécté!\n l'arbitre a detecté un colfit entre vous & votre adversaire, et ça à été déplacé à une grille vide");
            // The error keys here are separate entries with separate wording:
            // TK_ERROR_SERVER_CONNECTION blames either the connection or the server, and
            // TK_SERVER_ERROR is a generic failure. Keep both, and keep the \n in the first two,
            // so each message still shows a headline followed by a detail line.
            langMap.Add("TK_ERROR_SERVER_CONNECTION", "Ooops - Une erreure est survenue.\nSoit que vous n'avez pas d'internet, ou nous rencontrons des problèmes de serveur.");
            langMap.Add("TK_ERROR_WRONG_VERSION", "Votre version est ancienne!\nInstaller une mise à jours avant de jouer");
            langMap.Add("TK_ERROR_LOGIN_FAILED", "échec de la connexion");
            langMap.Add("TK_USERNAME_NOT_ALLOWED", "Désolé - Nos avocats n'aiment pas ce choix. réessayer");
            langMap.Add("TK_SERVER_ERROR", "Ooops.. Il apparait que quelque chose s'est mal passé.");
            langMap.Add("TK_SIGNUP_ERROR_EXISTING_NAME", "Désolé, Ce nom est déjà pris");
            // Neither length limit is written as a number here. The value holds a TKS_ token in
            // its place, so unless something replaces that token the player sees the token text
            // itself. The token must therefore stay spelled exactly as it is when the sentence
            // around it is reworded.
            langMap.Add("TK_USERNAME_MIN_LENGTH", "Minimum TKS_MIN_USERNAME_LENGTH caractères!");
            langMap.Add("TK_USERNAME_MAX_LENGTH", "Maximum TKS_MAX_USERNAME_LENGTH caractères!");
            // Both spellings, FORFIET and FORFEIT, occur among the keys in this file (compare
            // TK_FORFIET, TK_FORFEITED and TK_OPPONENT_FORFIETED_SHORT further down). A caller has
            // to use the exact spelling each entry was added under.
            langMap.Add("TK_OPPONENT_FORFIETED", "Votre adversaire a perdu le match!");
            langMap.Add("TK_OPPONENT_IS_OFFLINE", "Cette partie sera déplacé à votre liste des jeux résumable");
            langMap.Add("TK_PICK_SHOOT_DIR", "Choisissez une direction pour tirer");
            // These three values are the possible outcomes of a shot. The penalty attempt has its
            // own key, TK_GOAL_ATTEMPT, further down.
            langMap.Add("TK_GOAL_SAVED", "Enregistré");
            langMap.Add("TK_GOAL_MISSED", "RATER!");
            langMap.Add("TK_GOAL_SCORED", "GOAL!");
            langMap.Add("TK_BOOSTS_REMAINING_IN_GAME", "STIMULE RESTANT DANS CE JEU");
            langMap.Add("TK_WAITING_FOR_OPPONENT_TO_BE_DONE", "Attente que votre adversaire termine");
            langMap.Add("TK_WAITING_FOR_AI_TO_BE_DONE", "Toujours en train de penser");
            langMap.Add("TK_REPLAYING_LAST_FEW_TURNS", "Rejouant les derniers tours");
            // These short phase messages are meant to fit on one line: they contain no \n, unlike
            // the popup messages above.
            langMap.Add("TK_ALMOST_HALF_TIME", "Presque moitié temps");
            langMap.Add("TK_SECOND_HALF", "Deuxième partie");
            langMap.Add("TK_ALMOST_END_GAME", "Presque fin de partie");
            langMap.Add("TK_PLAYERS_MOVING", "les joueurs se déplacent");
            // Boost-usage notices come in four variants, from the opponent's view and from the
            // home, away and both-teams views. A wording change in one should be carried to the
            // others so the four stay consistent.
            langMap.Add("TK_OPPONENT_USED_BOOST", "Adversaire à utilisé les stimulants");
            langMap.Add("TK_HOME_TEAM_USED_BOOSTS", "équipe local à utilisé les stimulants");
            langMap.Add("TK_AWAY_TEAM_USED_BOOSTS", "équipe extérieure à utilisé les stimulants");
            langMap.Add("TK_BOTH_TEAM_USED_BOOSTS", "Les deux équipes utilisent du stimulant.");

            // Four team colours are given, each keyed by its English colour name in capitals.
            langMap.Add("TK_COLOR_TEAL", "Sarcelle");
            langMap.Add("TK_COLOR_RED", "Rouge");
            langMap.Add("TK_COLOR_BLUE", "Bleu");
            langMap.Add("TK_COLOR_YELLOW", "Jaune");

            // Player levels are numbered 1 to 6, from Novice up to Maître, whereas the boost types
            // below are numbered from 0. A new level needs the next number in this sequence.
            langMap.Add("TK_PLAYER_LEVEL_1", "Novice");
            langMap.Add("TK_PLAYER_LEVEL_2", "Débutant");
            langMap.Add("TK_PLAYER_LEVEL_3", "Avancée");
            langMap.Add("TK_PLAYER_LEVEL_4", "Pro");
            langMap.Add("TK_PLAYER_LEVEL_5", "Expert");
            langMap.Add("TK_PLAYER_LEVEL_6", "Maître");

            // The quote mark before TKS_PLAYER_NAME and the hashtag are literal text inside the
            // share message, as is the link at the end. The name token is embedded directly after
            // the quote, so any replacement text appears right after it.
            langMap.Add("TK_SOCIAL_GENERAL_SHARE", "Je joue #TableTopSoccer sur iOS - Instale le et ajoute moi 'TKS_PLAYER_NAME comme ami http://bit.ly/TTSGame");
            // The team-name and result-score tokens sit back to back, and "in" follows the score
            // token with no space, so any separation in the shown text has to come from the values
            // put in their place. TKS_MY_NAME is a separate token from the TKS_PLAYER_NAME used
            // above.
            langMap.Add("TK_SOCIAL_I_DEFEATED", "Je viens de vaincre TKS_TEAM_NAMETKS_RESULT_SCOREin #TableTopSoccer! Tu pense pouvoir me battre? -- TKS_MY_NAME http;//bit.ly/TTSGame");
            langMap.Add("TK_SOCIAL_LEVEL_UP", "Je viens d'atteindre TKS_LEVEL_UP_RANK dans #TableTopSoccer http;//bit.ly/TTSGAME");

            // Two tokens are embedded here: a count of waiting games and a description of whom
            // they are with. For example, a count of 3 reads "Vous avez 3 partie résumable". The
            // \n puts the second sentence on its own line.
            langMap.Add("TK_RESUMABLE_GAMES_PENDING", "Vous avez TKS_WAITING_ON_GAMES_COUNT partie résumable qui sont prêtes maintenant!\nIncluding games with TKS_WAITING_ON_GAMES_WITH");
            langMap.Add("TK_CHALLENGED_BY", "Vous ave été défié par TKS_CHALLENGED_BY_NAME dans une nouvelle partie maintenant - vous accepte?");
            // TKS_PLAYER_NAME is replaced by the challenged player's name (showPopupWaitingForPlayer).
            langMap.Add("TK_WAITING_FOR_PLAYER", "En attente de TKS_PLAYER_NAME d'accepter votre invitation...");
            // The \n\n leaves a blank line between the rank announcement, which carries
            // TKS_NEW_RANK, and the note about the badge.
            langMap.Add("TK_LEVELLED_UP", "Félicitations - Vous venez de passer level TKS_NEW_RANK!\n\n Vous avez reçu un nouveau badge brilliant pour montrer au monde!");
            langMap.Add("TK_FORFEIT_CONFIRM", "êtes-vous sùr de vouloir renoncer la partie?");

            // These are long prompts about the game limit, notifications and abandoning a game.
            // They contain no tokens, so the limit itself is never stated as a number.
            langMap.Add("TK_GAME_LIMIT_WARNING", "Vous avez atteint le nombre maximum des parties rejouable! Vous ne serez plus capable de rejoindre d'autres partie, ou bien défier des amis offline, jusqu'à ce que vous abandonnez quelques parties.");
            langMap.Add("TK_NOTIFICATIONS_REQUEST", "On peut vous envoyez des notifications lorsque un amis vous défie dans une nouvelle partie ou bien si un adversaire fait un mouvement sur un jeu resumable");
            langMap.Add("TK_CONFIRM_ABANDON", "Êtes-vous sùr de vouloir quitter le jeu?");

            langMap.Add("TK_WAITING_ON_DATA_FROM_SERVER", "On attend les données du serveur ... Nous espérons que ca prend pas du temps.");

            langMap.Add("TK_NOTIFICATIONS_REENABLED", "Vos notifications ont été reactiver avec nos serveurs - mais si vous les désactiver dans le iOS menu, n'oubliez pas de les reactiver");

            // TK_BOOSTS and TK_BTN_BOOSTS have the same value but are separate keys. The button
            // label can therefore be changed without touching the general heading, and the other
            // way round.
            langMap.Add("TK_BOOSTS", "Stimulants");
            // Each first-use message follows one pattern: a headline in capitals, a \n, then a
            // one-sentence explanation. The explanations repeat the meaning of the matching
            // TK_BOOST_DATA_DESC entries below, so a change to how a boost is described should be
            // made in both places. The "3 joueurs" in the marking-mode text is fixed wording.
            langMap.Add("TK_FIRST_USE_POWER_BOOST", "SUPER STIMULANT!\n Vos joueurs peuvent maintenant passer la ball plus loin sur ce tour");
            langMap.Add("TK_FIRST_USE_MARKING_MODE", "MODE MARQUAGE\n Glisser et relâcher jusqu'à 3 joueurs contre l'adversaire, et ils vont les suivres jusqu'à ce que vous les déplacés ailleurs");
            langMap.Add("TK_FIRST_USE_TIME_BOOST", "PLUS DE TEMPS\n Maintenant vous avez plus de temps pour penser! Le temps est réinitialiser complètement");
            langMap.Add("TK_FIRST_USE_SPEED_BOOST", "VITESSE!!\n Tout vos joueurs peuvent maintenant courir un petit peu plus loin dans ce tour");
            // Boost types are numbered 0 to 5, and each number has three entries: a full name, a
            // short name and a description. For example, type 3 is "Mode marquage", "Marquage" and
            // the three-players sentence. Keep the three groups parallel, so a new type number
            // gets all three keys.
            langMap.Add("TK_BOOST_DATA_NAME_TYPE_0", "Vitesse");
            langMap.Add("TK_BOOST_DATA_NAME_TYPE_1", "Super stimulant");
            langMap.Add("TK_BOOST_DATA_NAME_TYPE_2", "Plus de temps");
            langMap.Add("TK_BOOST_DATA_NAME_TYPE_3", "Mode marquage");
            langMap.Add("TK_BOOST_DATA_NAME_TYPE_4", "Combo");
            langMap.Add("TK_BOOST_DATA_NAME_TYPE_5", "Retard");
            langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_0", "Vitesse");
            langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_1", "Super");
            langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_2", "Temps");
            langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_3", "Marquage");
            langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_4", "Combo");
            langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_5", "Retard");
            langMap.Add("TK_BOOST_DATA_DESC_TYPE_0", "Tous vos joueurs peuvent courir un peu plus loin dans ce tour.");
            langMap.Add("TK_BOOST_DATA_DESC_TYPE_1", "Vos joueurs peuvent passer le ballon plus loin dans ce tour.");
            langMap.Add("TK_BOOST_DATA_DESC_TYPE_2", "Le temps du tour est réinitialisé complètement.");
            langMap.Add("TK_BOOST_DATA_DESC_TYPE_3", "Jusqu'à 3 de vos joueurs suivent des joueurs adverses.");
            langMap.Add("TK_BOOST_DATA_DESC_TYPE_4", "Passer et tirer dans un tour.");
            langMap.Add("TK_BOOST_DATA_DESC_TYPE_5", "Un de vos joueurs attend un instant avant de bouger.");

            // Show and hide labels come in pairs (arrow, boosts, and later tips and names). Both
            // halves of a pair should be kept in the same style because one replaces the other on
            // a toggle control.
            langMap.Add("TK_BTN_SHOW_ARROW", "MONTRER FLECHE");
            langMap.Add("TK_BTN_HIDE_ARROW", "CACHER FLECHE");
            langMap.Add("TK_BTN_SHOW_BOOSTS", "MONTRER STIMULANTS");
            langMap.Add("TK_BTN_HIDE_BOOSTS", "CACHER STIMULANTS");
            langMap.Add("TK_BTN_RETRY", "RECOMMENCEZ");
            langMap.Add("TK_BTN_CREATE_ACCOUNT", "Créer un compte");
            langMap.Add("TK_BTN_USERNAME_PLACEHOLDER", "Nom d'utilisateur");
            langMap.Add("TK_BTN_PLAY", "Jouer");
            langMap.Add("TK_BTN_RESUMABLE", "Resumable");
            langMap.Add("TK_BTN_MANAGE", "Mon équipe");
            langMap.Add("TK_BTN_FRIENDS", "Amis");
            langMap.Add("TK_BTN_BOOSTS", "Stimulants");
            langMap.Add("TK_BTN_LEADERS", "l'Echelle");
            langMap.Add("TK_BTN_REPLAYS", "Rejouer");
            langMap.Add("TK_BTN_SETTINGS", "Menu");
            langMap.Add("TK_BTN_MM_QUIT", "Quitter");
            langMap.Add("TK_BTN_SHARE", "Partager");
            langMap.Add("TK_BTN_PLAY_SOLO", "Jouer solo");
            langMap.Add("TK_BTN_TUTORIAL", "Tutorial");
            langMap.Add("TK_BTN_PLAY_ONLINE", "Jouer en ligne");
            langMap.Add("TK_BTN_CHALLENGE_FRIEND", "Défier un ami");
            langMap.Add("TK_BTN_BACK", "RETOUR");
            langMap.Add("TK_BTN_REFRESH", "RAFRAICHIR");
            langMap.Add("TK_BTN_RESUME_NOW", "REPRENDRE MAINTENANT");
            langMap.Add("TK_BTN_WATCH_REPLAY", "MONTRER REPLAY");
            langMap.Add("TK_BTN_ABANDON_GAME", "ABANDONNER LE JEU");
            langMap.Add("TK_BTN_NEXT_AVATAR", "PROCHAIN AVATAR");
            langMap.Add("TK_BTN_BOOST_STORE", "BOUTIQUE DE STIMULANTS");
            langMap.Add("TK_BTN_ADD_FRIEND", "AJOUTER UN AMI");
            langMap.Add("TK_BTN_DE_FRIEND", "RETIRER UN AMI");
            langMap.Add("TK_BTN_WATCH_RECENT_GAME", "MONTRER RECENT");
            langMap.Add("TK_BTN_REENABLE_NOTIFICATIONS", "REACTIVER LES NOTIFICATIONS");
            langMap.Add("TK_BTN_CANCEL", "ANNULER");
            langMap.Add("TK_BTN_REPLAY", "REJOUER");
            langMap.Add("TK_BTN_MENU", "MENU");
            langMap.Add("TK_BTN_CHANGE_CAMERA", "CAMERA");
            langMap.Add("TK_BTN_RESUME_LATER", "REJOUER PLUS TARD");
            langMap.Add("TK_BTN_BACK_TO_GAME", "RETOUR AU JEU");
            langMap.Add("TK_BTN_FORFEIT", "QUITTER");
            langMap.Add("TK_BTN_OK", "OK");
            langMap.Add("TK_BTN_VIEW_NOW", "REGARDER MAINTENANT");
            langMap.Add("TK_BTN_ACCEPT", "ACCEPTER");
            langMap.Add("TK_BTN_DECLINE", "REFUSER");
            langMap.Add("TK_BTN_ABANDON", "ABANDONNER");
            langMap.Add("TK_BTN_SEARCH", "CHERCHER");
            // Title keys start with TK_TITLE_ and text for buttons starts with TK_BTN_. The prefix
            // is part of the key, so moving an entry from one group to the other means renaming
            // the key wherever it is used.
            langMap.Add("TK_TITLE_RESUMABLE_GAMES", "JEUX REJOIGNABLE");
            langMap.Add("TK_TITLE_NO_RESUMABLE_GAMES", "Vous n'avez aucune partie rejoignable");
            langMap.Add("TK_TITLE_MANAGE_TEAM", "PERSONNALISER");
            langMap.Add("TK_TITLE_TEAM_NAME", "NOM DE L'EQUIPE");
            langMap.Add("TK_TITLE_FORMATION_TYPE", "FORMATION");
            langMap.Add("TK_TITLE_SHIRT_COLOR", "SHIRT COULEUR");
            langMap.Add("TK_TITLE_AVAILABLE_NOW", "Valable maintenant!");
            langMap.Add("TK_TITLE_NO_FRIENDS", "Vous n'avez ajouter aucun amis pour l'instant, S'il vous plaît persuadé des gens de jouer à TableTop Soccer!");
            langMap.Add("TK_TITLE_ALL_FRIENDS", "TOUT LES AMIS");
            langMap.Add("TK_TITLE_ADD_FRIEND", "AJOUTER UN AMI");
            langMap.Add("TK_TITLE_FRIEND_NOT_FOUND", "Introuvable ..");
            langMap.Add("TK_TITLE_FRIEND_IS_YOU", "C'est vous!");
            langMap.Add("TK_TITLE_SEARCHING", "Recherche..");
            langMap.Add("TK_TITLE_WINS", "VICTOIRES");
            langMap.Add("TK_TITLE_LOSSES", "PERTES");
            langMap.Add("TK_TITLE_DRAWS", "MATCH NUL");
            langMap.Add("TK_TITLE_LEADERBOARD_PAGE", "CLASSEMENTS");
            langMap.Add("TK_TITLE_TOP_TEAMS", "TOP EQUIPES");
            langMap.Add("TK_TITLE_GRAPHICS", "GRAPHIQUE");
            // The four graphics-quality names run from the fastest setting to the best-looking
            // one, in that order.
            langMap.Add("TK_TITLE_GRAPHICS_LEVEL_FASTEST", "LE PLUS RAPIDE");
            langMap.Add("TK_TITLE_GRAPHICS_LEVEL_GOOD", "BIEN");
            langMap.Add("TK_TITLE_GRAPHICS_LEVEL_GREAT", "GENIAL");
            langMap.Add("TK_TITLE_GRAPHICS_LEVEL_BEST", "MEILLEUR");
            langMap.Add("TK_TITLE_REWATCHABLE_GAMES_TITLE", "REGARDER DES PARTIES");
            langMap.Add("TK_TITLE_REWATCHABLE_PANEL_TITLE", "JEUX RECENTS");
            langMap.Add("TK_TITLE_KICK_OFF", "EXPULSER");
            langMap.Add("TK_RECAP", "RESUMER");
            langMap.Add("TK_TITLE_GAME_READY", "JEUX PRET");
            langMap.Add("TK_TITLE_FINDING_GAME", "RECHERCHE DE PARTIE");
            langMap.Add("TK_TITLE_SEARCHING_FOR_GAMES", "Rcherche pour parties");
            langMap.Add("TK_TITLE_GAME_DETAILS", "DETAILS DE JEUX");
            langMap.Add("TK_TITLE_POINTS_EARNED", "Gagné");
            langMap.Add("TK_TITLE_POINTS_TOTAL", "Total");

            // Result and status words are grouped here. TK_DRAW and TK_TITLE_DRAWS, and TK_LOSS
            // and TK_TITLE_LOSSES, are distinct keys whose values are written independently.
            langMap.Add("TK_OPPONENT_IS", "Advairsaire est");
            langMap.Add("TK_YOU_ARE", "Vous êtes");
            langMap.Add("TK_FORFIET", "Abandonner");
            langMap.Add("TK_FORFEITED", "Quitter");
            langMap.Add("TK_YOU_FORFEIT", "Vous avez quitter");
            langMap.Add("TK_OPPONENT_FORFIETED_SHORT", "Adversaire à quitter");
            langMap.Add("TK_INCOMPLETE", "Incomplet");
            langMap.Add("TK_STILL_IN_PROGRESS", "Toujours en progrès");
            langMap.Add("TK_GOALS", "Goals");
            langMap.Add("TK_DRAW", "MatCH NUL");
            langMap.Add("TK_LOSS", "pertes");
            langMap.Add("TK_DEFEAT", "Défaite");
            langMap.Add("TK_WIN", "Gagner");
            langMap.Add("TK_YOU_WIN", "Vous avez gagner");
            langMap.Add("TK_READY", "Prêt");
            // Two tokens frame the turn counter. For example, with turn 3 of 10 put in their
            // places, the text reads "Tour 3 de 10". Both tokens must survive any rewording, and
            // their order here sets the order in which the numbers appear.
            langMap.Add("TK_TURN_STATUS", "Tour TKS_TURN_NUM de TKS_MAX_TURNS");
            langMap.Add("TK_WAITING_FOR_OPPONENT", "EN ATTENDANT L'ADVERSAIRE");
            langMap.Add("TK_WAITING_ON_SERVER", "EN ATTENDANT LE SERVEUR");
            langMap.Add("TK_PENDING_GAME", "JEU EN SUSPENS");
            langMap.Add("TK_TOTAL_GOALS_SCORED", "Le total des Goals marqué");

            langMap.Add("TK_TYPE_USERNAME", "Tapez un nom d'utilisateur");
            // TKS_NEXT_RANK sits inside the title, so the progress heading names the rank being
            // worked towards.
            langMap.Add("TK_TITLE_RANK_PROGRESS", "PROGRESSION DE TKS_NEXT_RANK");
            langMap.Add("TK_BTN_HIDE_TIPS", "CACHER LES CONSEILS");
            langMap.Add("TK_BTN_SHOW_TIPS", "MONTRER LES CONSEILS");
            // This key has no TK_ prefix, unlike the others. It is used as it stands, and it must
            // be looked up under exactly this name.
            langMap.Add("TUTORIAL_TEXT_1", "Génial - On a couvré camere pan et zoom \nLes deux Équipe on besoin de régler leurs mouvements de joueurs avant la fin du temps - Pour l'instant le temps est très long.\nSuivez les conseils de l'écran, et après on va voir comment bouger et jouer.");

            langMap.Add("TK_BTN_QUIT", "ABANDONNER");
            // Tutorial steps are keyed by turn number and are added out of numeric order in this
            // file. Find a step by the number in its key, not by its position here.
            langMap.Add("TK_TUTORIAL_TEXT_TURN_13", "WOW - C'était un but chanceux!\n\nMaintenant votre adversaire a la balle - Vous devez la voler!\n Un joueur gagnera le ballon par le toucher, donc vous avez besoin d'anticiper votre adversaire.");
            langMap.Add("TK_TUTORIAL_TEXT_TURN_14", "Maintenant déplacer ce joueur ici");
            langMap.Add("TK_TUTORIAL_TEXT_TURN_15", "Maintenant déplacer ce joueur");
            langMap.Add("TK_TUTORIAL_TEXT_TURN_17", "Maintenant PASSER le ballon ici");
            langMap.Add("TK_TUTORIAL_TEXT_TURN_18", "Avez vous remarquer comment la zone de passage rouge est devenu plus grand plus vous passer?; Si vous êtes allé trop loin, il ne peut pas atterrir exactement là où vous vous attendez... La précision et la distance sont des compétences que vous pouvez peferctionner pendant que vous jouer.");
            langMap.Add("TK_TUTORIAL_TEXT_TURN_19", "DEPLACER ce joueur pour recevoir le ballon");
            langMap.Add("TK_TUTORIAL_TEXT_TURN_20", "Maintenant mon stimulant favouri - Le COMBO!\nCombo vous permet de PASSER ET TIRER dans un tour - N'oubliez pas que l'adversaire peut toujours intercepter le ballon si ils le touchent. Alors faites attention.");
            langMap.Add("TK_TUTORIAL_TEXT_TURN_21", "Un autre coup de chance!\n Cela devrait couvrir les bases - Mais vous allez trouver beaucoup plus de chose à quand vous jouez le jeu réel!");
            langMap.Add("TK_TUTORIAL_TEXT_TURN_22", "En jouant, vous gagnez des points qui vous permettent de mettre à jour vos joueurs pour correspondre à votre style.");
            // The "4x" factor is fixed text, the same as in TK_CUSTOM_PLAYERS_HELP_TEXT_4, and
            // nothing ties it to the scoring. If the multiplier changes, both strings must be
            // edited by hand.
            langMap.Add("TK_TUTORIAL_TEXT_TURN_24", "Garder en tête que vous gagnez 4x fois plus de points lorsque vous jouez contre d'autres joueurs, Donc vous pouvez améliorer PLUS rapide que les parties en solo");

            // The recovery entries that follow form one flow: placeholders for the email and code
            // fields, the intro and confirmation texts, then one error message per failure (no
            // email, invalid email, email not found, no code, invalid code, code not found).
            langMap.Add("TK_ONLINE_RESUMABLE_GAME_PENDING", "vous avez été ajouté à la liste!, si vous avez les notifications activées, nous allons vous dire quand votre jeu est prêt , ou tout simplement garder un oeil sur votre liste de jeux resumable");

            langMap.Add("TK_PLACEHOLDER_EMAIL", "Adresse Email");
            langMap.Add("TK_BTN_RECOVER_ACCOUNT", "Récupérer un compte existant");
            langMap.Add("TK_BTN_SEND_EMAIL", "Envoyez un Email");
            langMap.Add("TK_TEXT_RECOVER_INTRO", "Si vous avez un nom d'utilisateur existant pour TableTop Soccer, entrez l'adresse Email associée avec, et nous vous enverrons un Email avec un code pour récupérer ou transférer votre compte existant à ce dispositif !");
            langMap.Add("TK_TEXT_RECOVER_CONFIRM", "Nous vous avons envoyé un code de récupération - vérifiez votre Email");
            langMap.Add("TK_PLACEHOLDER_ENTER_RECOVER_CODE", "Entrez le code de récupération");
            langMap.Add("TK_BTN_LATER", "Après");

            langMap.Add("TK_ERROR_NO_EMAIL_ENTERED", "Sil vous plaît entrer votre Email");
            langMap.Add("TK_ERROR_INVALID_EMAIL_ENTERED", "Sil vous plaît entrer une adresse email valide");
            langMap.Add("TK_RECOVER_LOOKING_FOR_ACCOUNT", "En train de chercher votre compte");
            langMap.Add("TK_ERROR_EMAIL_NOT_FOUND", "Cette adresse Email n'est pas associée avec un compte");
            langMap.Add("TK_ERROR_NO_CODE_ENTERED", "S'il vous plaît de faire entrer le code de vérification");
            langMap.Add("TK_ERROR_INVALID_CODE_ENTERED", "S'il vous plaît de faire entrer un code de vérification correcte");
            langMap.Add("TK_ERROR_RECOVERY_KEY_NOT_FOUND", "Le code n'a pas été trouvé");

            // The \n\n separates the penalty-shootout headline from its rules. The "5 buts" in the
            // text is fixed wording, not taken from any count.
            langMap.Add("TK_TEXT_PENALTY_SHOOTOUT_STARTED", "Tir au pénalty!\n\n Cette partie à besoin d'un gagnant - vos joueurs vont maintenant prendre le tour pour tirer des buts, L'équipe avec le plus de buts gagne le match!\n Vous devez tirer sur les directions pour 5 buts - Bonne chance!");
            langMap.Add("TK_GOAL_ATTEMPT", "PENALTY");

            langMap.Add("TK_TITLE_POINTS", "POINTS");
            langMap.Add("TK_GOALKEEPER_NAME", "Gardien de but");
            langMap.Add("TK_BTN_SAVE", "Enregistrer");
            langMap.Add("TK_BTN_RESET_POINTS", "Restaurer les points");
            langMap.Add("TK_CUSTOMIZE_POINTS_AVAILABLE", "POINTS VALABLE");
            langMap.Add("TK_CUSTOMIZE_PLAYER_TITLE", "PERSONNALISER LES JOUEURS");
            langMap.Add("TK_BTN_CUSTOMIZE_FORMATION", "PERSONNALISER LA FORMATION");
            langMap.Add("TK_CUSTOMIZE_PLAYER_NAME", "Le nom du joueur");
            langMap.Add("TK_SEX_MALE", "Mâle");
            langMap.Add("TK_SEX_FEMALE", "Female");
            langMap.Add("TK_TOKEN_TYPE_SQUARE", "Carré");
            langMap.Add("TK_TOKEN_TYPE_CIRCLE", "Cercle");
            langMap.Add("TK_TOKEN_TYPE_DIAMOND", "Diamant");
            langMap.Add("TK_SKILL_SHOOTING_SKILL", "Précision de tir");
            langMap.Add("TK_SKILL_TACKLING_SKILL", "Zone de plaquage");
            langMap.Add("TK_SKILL_PASS_ACCURACY_SKILL", "La présicion de passe");
            langMap.Add("TK_SKILL_PASS_DISTANCE_SKILL", "Passe à distance");
            langMap.Add("TK_SKILL_RUNNING_SPEED_SKILL", "Vitesse de courir");
            langMap.Add("TK_SKILL_GOAL_KEEPER_SAVING", "Compétences d'économie");
            langMap.Add("TK_SKILL_GOAL_KEEPER_THROWING_ACCURACY", "Précision de jeter");
            langMap.Add("TK_SKILL_GOAL_KEEPER_THROWING_DISTANCE", "Distance de jeter");
            langMap.Add("TK_CUSTOMIZE_PLAYER_SELECT_A_PLAYER", "Sélectionner un joueur sur la gauche et personnaliser le nom, les apparences physiques après modifier leur compétences");
            // TKS_POINTS_USED is the only token here. For example, with 120 put in its place, the
            // sentence reads "Vous avez dépensé 120 points". The variant below, used for model or
            // name changes, contains no count.
            langMap.Add("TK_CUSTOMIZE_PLAYER_CONFIRM_BACK_TEXT", "Vous avez apporté des modifications à vos joueurs! Vous avez dépensé TKS_POINTS_USED points à la mise à niveau de votre équipe - Souhaitez vous enregistrer ces modifications?");
            langMap.Add("TK_CUSTOMIZE_PLAYER_CONFIRM_BACK_WITH_MODEL_OR_NAME_CHANGES_TEXT", "Souhaitez vous enregistrer les modifications que vous avez fait sur votre équipe?");
            // This entry's key is spelled the same as the token embedded in the confirm-back text
            // and in the upgrade-points button. Its value is plain text without the TKS_ prefix.
            langMap.Add("TKS_POINTS_USED", "POINTS_USED");
            langMap.Add("TK_BTN_NO", "Non");
            // The button label starts with TKS_POINTS_USED, so the count appears before "Point
            // Disponible".
            langMap.Add("TK_BTN_UPGRADE_POINTS_AVAILABLE", "TKS_POINTS_USED Point Disponible");
            langMap.Add("TK_TEXT_RESET_POINTS", "Vous pouvez réinitialiser tous les points des joueurs et les personnaliser à nouveau pour votre équipe .");
            langMap.Add("TK_BTN_RESET", "Réinitialiser");
            langMap.Add("TK_LABEL_SKILLS_CORE", "Compétences de base");
            langMap.Add("TK_LABEL_SKILLS_SPECIAL", "Compétences spéciales");
            // The cost of 50 points per increase is written directly into the description. A
            // change to the real cost must be made here by hand as well.
            langMap.Add("TK_LABEL_SKILLS_SPECIAL_DESC", "Ces competences puissantes nécessitent 50 points par augmentations ");
            langMap.Add("TK_LABEL_SKILLS_GOALKEEPER_SKILLS", "Compétences de gardien");

            // Commentary keys use the suffixes KEY2, KEY4 and INTERCEPT_FIRST as they stand, and
            // each line embeds TKS_COMMENTARY_PLAYER_ID at the point where the player is named, at
            // the end in one and at the start in the other two.
            langMap.Add("TK_COMMENTARY_TEXT_KEY2", "Pass fermé par TKS_COMMENTARY_PLAYER_ID");
            langMap.Add("TK_COMMENTARY_TEXT_KEY4", "TKS_COMMENTARY_PLAYER_ID Tente un but");
            langMap.Add("TK_COMMENTARY_INTERCEPT_FIRST", "TKS_COMMENTARY_PLAYER_ID Est sur le ballon");

            langMap.Add("TK_BTN_SHOW_NAMES", "MONTRER LES NOMS");
            langMap.Add("TK_BTN_HIDE_NAMES", "CACHER LES NOMS");
            langMap.Add("TK_CUSTOM_PLAYER_NAME_NOT_ALLOWED", "Désolé - Nos avocats n'aprouvent pas le nom du joueur que vous venez d'écrire. Vous devez choisir un autre nom");
            langMap.Add("TK_BTN_FORMATION_WITHOUT_BALL", "Sans ballon");
            langMap.Add("TK_BTN_FORMATION_WITH_BALL", "Avec ballon");
            langMap.Add("TK_TITLE_FORMATIONS_PAGE", "Formation ");
            langMap.Add("TK_TEXT_FORMATIONS_PAGE", "Faites glisser vos joueurs à l'endroit où vous voulez qu'ils soient positionnés au début du jeu . Lors de la configuration ' Avec Ball' vous devez avoir un joueur dans la grille avec le ballon");
            // This message and the formations-page text above describe the same requirement: in
            // the with-ball setup a player must stand in the ball's grid. Changes to either should
            // keep the two in agreement.
            langMap.Add("TK_FORMATION_INVALID", "Votre formation avec ballon est pas valable - Il doit y avoir un joueur dans la même grille que la balle! Vous devez corriger cela avant de l'enregistrer.");
            langMap.Add("TK_TITLE_SCROLL_DIRECTION_NORMAL", "Normal");
            // The scroll-direction option key is spelled REVERESED. It is used as it stands.
            langMap.Add("TK_TITLE_SCROLL_DIRECTION_REVERESED", "Renversé");
            langMap.Add("TK_REPLAY_NOT_CURRENTLY_AVAILABLE", "Désolé - Ce replay a été créer dans une ancienne version, est n'est pas valable");

            langMap.Add("TK_PENALTYS", "Pénalités");

            langMap.Add("TK_BTN_HELP", "Aide");
            // The 300-point maximum per player is fixed text inside the help paragraph. The skill
            // names in the second and third help texts repeat the TK_SKILL_ labels above, so
            // renaming a skill means editing both places.
            langMap.Add("TK_CUSTOM_PLAYERS_HELP_TEXT_1", "Personnalisez les noms de vos joueurs, l'apparence et améliorer leurs compétences en utilisant des points gagnés depuis les jeux.\n\nChaque joueur peut être mis à un niveau maximum de 300 points - . De sorte que vous aurez à se spécialiser chacun de vos joueurs! Si vous changez d'avis sur la façon dont vous avez mis vos joueurs , vous pouvez utiliser une réinitialisation pour obtenir tous les points et les réutiliser.");
            langMap.Add("TK_CUSTOM_PLAYERS_HELP_TEXT_2", "Vous pouvez mettre à niveau les compétences suivantes:\nCompétences de tir: Augmente objectif précision\nZone de tacle: Facilite de voler le ballon\nPrécision de passe: Augmente la précision de la longue passe\nVitesse de courir: Permet au joueur de se déplacer 1 grille plus loin\nPasse distance: permet au joueur de passer 1 grille plus loin");
            langMap.Add("TK_CUSTOM_PLAYERS_HELP_TEXT_3", "Vous pouvez mettre à niveau les compétences suivantes:\nGardien de but:\nCompétence de sauver: Ajoute les chances de sauver les buts\nPrécision de jeter: Augmente la précision de longue portée\nDistance de jeter: Permet au gardien de jeter 1 grille plus loin");
            langMap.Add("TK_CUSTOM_PLAYERS_HELP_TEXT_4", "Gagner plus de points en jouant en ligne. Vous gagnez 4x fois plus de points en ligne que de jouer des parties solo - Alors sortez et tester vos compétence.");
            langMap.Add("TK_MAX_POINTS_REACHED", "POINTS MAXIMALE ATTEINTE");
            langMap.Add("TK_TOTAL_POINTS", "POINT UPGRADE");
            // The key is spelled OPPOENT. Callers must use that exact spelling.
            langMap.Add("TK_WAITING_ON_OPPOENT_PEN", "On attente de votre adversaire pour choisir leurs direction de sa pénalité");

            langMap.Add("TK_ERROR_LOGGED_OUT", "Ce compte a été identifié à partir d'un autre appareil ! Vous ne pouvez être connecté d'un appareil à la fois . Si vous vous connectez ici , l'autre appareil se déconnecte ...");
            langMap.Add("TK_BTN_CHANGE_RESOLUTION", "Changer de résolution");
            langMap.Add("TK_RESOLUTION_TITLE", "RESOLUTION");
            langMap.Add("TK_BTN_FULL_SCREEN", "Plein écran");
            langMap.Add("TK_BTN_WINDOWED", "fenêtré");

            // The limit of 8 boosts per game is written directly into this tutorial step.
            langMap.Add("TK_TUTORIAL_TEXT_TURN_16", "Bien joué - Faisons quelque chose inattendu et utilise un STIMULANT!\n Vous pouvez seulement utiliser 8 boost par jeu, alors utiliser les raisonnablement. Vous les activer par un tapotement sur le boutton STIMULANT en haut de l'écran.");

            langMap.Add("TK_TUTORIAL_TEXT_TURN_5", "Glisser au carré violet et libérer");
            langMap.Add("TK_TUTORIAL_TEXT_TURN_2", "Maintenant GLISSER au carré VIOLET et LIBERER");
            langMap.Add("TK_TUTORIAL_TEXT_TURN_9", "GLISSER ET TIRER pour finisr le mouvement");
            langMap.Add("TK_TUTORIAL_TEXT_TURN_11", "GLISSER ET RELACHER pour passer la ball ici.");

            langMap.Add("TK_TITLE_SCROLL_DIRECTION", "CAMERA PANORAMIQUE");
            langMap.Add("TK_WAITING_FOR_GAME_TIP", "Votre jeu commencera quand un autre joueur devient disponible - Nous allons essayer de vous jumeler avec un joueur d'un niveau de compétence semblable.\n\nPas assez de temps pour attendre?\nTappez sur Resumable pour être ajouté à la liste des joueurs en attente, les joueurs et le jeu apparaîtra sur le menu principal lorsque c'est prêt .");

            // These hints and the tutorial steps after them describe mouse and keyboard controls
            // (click, right-click, mouse wheel, Z/X). The closing tutorial text refers to the iOS
            // version separately.
            langMap.Add("TK_SPEED_UP_TIMER_TIP_TEXT", "CLICK ET MAINTENEZ POUR ACCELERER");
            langMap.Add("TK_HELP_TIP_MOVE", "Click et faites glisser les joueurs pour les déplacer");
            langMap.Add("TK_HELP_TIP_PASS", "Double klick et faites glisser dans un espace vide pour passer la balle");
            langMap.Add("TK_HELP_TIP_CAM_ZOOM", "Déplacer la caméra - roulette de la souris ou bien Z/X");

            langMap.Add("TK_TUTORIAL_TEXT_TURN_6", "Déplacer la caméra - KLICK DROIT et FAITES GLISSEZ");
            langMap.Add("TK_TUTORIAL_TEXT_TURN_7", "Zoom de la caméra - Roulette de la souris Z/X");
            langMap.Add("TK_TUTORIAL_TEXT_TURN_1", "Commencez à passer la balle - DEUX KLICK ET GARDEZ N'IMPORTE QUELLE ESPACE VIDE");
            langMap.Add("TK_TUTORIAL_TEXT_TURN_4", "Pour faire bouger un joueur. Juste KLICKEZ ET MAINTENEZ");

            // The \n breaks split this end-of-turn explanation into three lines: what to do now,
            // how a turn ends, and how a normal game differs.
            langMap.Add("TK_TUTORIAL_TEXT_END_FIRST_TURN", "Maintenant que vous avez dit à certains joueurs quoi faire, vous pouvez mettre fin à ce tour.\nLes tours se termine lorsque le temps s'écoule, ou vous pouvez l'accélérer si vous cliquez et maintenez la minuterie.\nDans un jeu normal, vous pouvez déplacer tous vos joueurs et changer vos mouvements - jusqu'à ce que le temps s'écoule!");

            langMap.Add("TK_TUTORIAL_TEXT_TURN_8", "KLICK ET MAINTENEZ ce joueur pour commencer un mouvement");
            langMap.Add("TK_TUTORIAL_TEXT_TURN_10", "Commencez un autre passe - DOUBLE KLICK ET MAINTENEZ dans n'importe quelle grille VIDE.");
            langMap.Add("TK_TUTORIAL_TEXT_TURN_12", "Vous êtes assez près pour essayer le TIR, APPUYEZ sur le bouton de tir.");

            langMap.Add("TK_TUTORIAL_TEXT_TURN_23", "Jouez dans quelques jours en choisissant Reprendre plus tard à partir du menu en jeu - Jeux en attente seront affiché dans le menu principal\nDéfiez vos d'amis en les ajoutant à partir de l'écran Amis!");
            langMap.Add("TK_TUTORIAL_TEXT_TURN_25", "Merci de jouer TableTop Soccer!\nTableTop Soccer est également disponible sur iOS - Vérifiez le et jouer à partir de votre portable\nBonne chance et amusez vous bien!");
            // Both email prompts explain why an address is asked for. The second names Steam and
            // mobile as the platforms that can be linked.
            langMap.Add("TK_TEXT_SUGGEST_ADD_EMAIL", "Vous n'avez pas défini une adresse Email pour votre compte encore - si vous supprimez le jeu ou que vous voulez lier votre compte à votre appareil mobile pour prendre des jeux prêt, nous avons besoin d'une adresse Email.\nNous envoyons que des Emails lorsque vous souhaitez récupérer votre compte et ne jamais vendre vos informations !");
            langMap.Add("TK_TEXT_OPTIONAL_EMAIL_SET", "Associez votre compte à votre Email , ce qui permet de vous relier au Steam/mobile pour jouer sur plusieurs appareils ou récupérer votre compte si vous avez besoin.");
            langMap.Add("TK_START_TUTORIAL_POPUP_TEXT", "Bienvenue!\n\nMerci pour jouer TableTop Soccer - Les nouveaux joueurs devraient commencer avec le tutoriel . Vous pouvez commencer maintenant, ou plus tard dans le menu Play!");
            langMap.Add("TK_BTN_AUDIO", "AUDIO");
            langMap.Add("TK_BTN_MAIN", "GENERAL");
            langMap.Add("TK_TITLE_MUSIC_VOLUME", "VOLUME DE MUSIQUE");
            langMap.Add("TK_TITLE_SOUNDFX_VOLUME", "VOLUME D'EFFET SONORES");
            langMap.Add("TK_TITLE_CREDITS", "CREDITS");
            langMap.Add("TK_BTN_CREDITS", "Credits");
            langMap.Add("TK_CREDITS_INTRO", "Les gens suivants étaient essentiels pour la création de TableTop Soccer c'est grâce à eux - Remerciement ÉNORMES à tous ces gens formidables !");
            langMap.Add("TK_CREDITS_TITLE_CODING", "Codage et Graphiques");
            langMap.Add("TK_CREDITS_TITLE_SOUND", "Music et l'ingénierie du son");
            langMap.Add("TK_CREDITS_TITLE_EDITOR", "Rédacteur en cheff");
            langMap.Add("TK_CREDITS_TITLE_TRANSLATOR", "Traducteur Principal");
            langMap.Add("TK_CREDITS_TITLE_TESTERS", "Testeurs");
            // Language names are in French, except the Russian entry, which is written in its own
            // script.
            langMap.Add("TK_TITLE_LANGUAGE", "Langue");
            langMap.Add("TK_DUTCH", "Néerlandais");
            langMap.Add("TK_ENGLISH", "Anglais");
            langMap.Add("TK_FRENCH", "Français");
            langMap.Add("TK_ITALIAN", "Italien");
            langMap.Add("TK_SPANISH", "Epanol");
            langMap.Add("TK_RUSSIAN", "Русский");
            langMap.Add("TK_PORTUGUESE", "Portugais");
            langMap.Add("TK_BTN_CHALLENGE_LIVE", "Démarrer Match en direct");
            langMap.Add("TK_BTN_CHALLENGE_RESUMABLE", "Commencer une partie résumable");
            langMap.Add("TK_OFFLINE_FRIENDS", "Hors ligne");
            langMap.Add("TK_ONLINE_FRIENDS", "En ligne maintenant");
            langMap.Add("TK_EXIT_CONFIRM", "êtes-vous sùr de vouloir quitter?");

            // The contact address at the end of the ban message is literal text, so it has to be
            // edited here if it changes.
            langMap.Add("TK_BANNED", "Désolé - Vous avez été rapporté suffisamment de fois par vos adversaires , que nous vous avons ajouté à la liste d'interdiction... Si vous croyez que cela est une erreur, contactez-nous : admin@kickoff-game.example");
            // The report-player text uses \n\n to separate the explanation from the warning about
            // misuse. The bug-report entries that follow give, in order, the intro, the
            // description prompt, the thank-you text and the submit label.
            langMap.Add("TK_REPORT_PLAYER", "Pensez-vous que votre adversaire triche ou hack? Vous pouvez les signaler ici et nous allons enquêter. Rappelez-vous, certaines personnes sont vraiment bien - être un bon sport, si votre adversaire est juste mieux que vous , pratiquez\n\nVeuillez ne pas abuser de cette fonction , ou nous allons ignorer les demandes futures qui viennent de vous..!");
            langMap.Add("TK_BTN_REPORT", "Rapport");
            langMap.Add("TK_REPORT_PLAYER_CONFIRMED", "OK- Merci de nous dire, nous allons jeter un oeil à ce jeu dans nos journaux . Si nous découvrons qu'ils piratent, nous prendrons des mesures.");
            langMap.Add("TK_BTN_REPORT_PLAYER", "Rapporter le joueur");
            langMap.Add("TK_BTN_REPORT_BUG", "Rapporter un bug");
            langMap.Add("TK_REPORT_BUG_INTRO", "Si vous pensez que vous avez trouvé un bug/problème, dites-nous s'il vous plaît à ce sujet et nous allons jeter un coup d'oeil!");
            langMap.Add("TK_REPORT_BUG_DESC", "Décrivez le bug/problème dans autant de détails que vous pouvez - et si vous le pouvez , comment nous pouvons le reproduire ..?");
            langMap.Add("TK_REPORT_BUG_OUTRO", "Merci d'avoir pris le temps de soumettre un rapport de bug. Nous allons examiner cela dès que possible.");
            langMap.Add("TK_REPORT_BUG_SUBMIT", "soumettre un bug");

            // These last entries label the most-recent-game panel, the in-game friends list and
            // the friend-name input field.
            langMap.Add("TK_MOST_RECENT_GAME", "Votre Dernier Jeu");
            langMap.Add("TK_IN_GAME_FRIENDS", "Dans Jeu Maintenant");

            langMap.Add("TK_ENTER_FRIEND_NAME", "Entrez nom de ami...");
    }
}
