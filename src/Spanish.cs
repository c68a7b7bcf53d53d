/// <summary>
/// Supplies the Spanish table of display strings. Its constructor adds one key and value pair per
/// message to the langMap it inherits from LangFile, and it has no other logic. Keys beginning TK_
/// name a message, and each value is the text to show. The values use \n for line breaks and
/// contain TKS_ tokens wherever a name, number or count belongs. The whole table is filled during
/// construction, so an instance holds every entry as soon as it exists, and nothing in this class
/// adds, changes or removes an entry afterwards.
/// </summary>
public class Spanish : LangFile
{
	/// <summary>
	/// Every statement here is a two-argument Add on the inherited langMap, with a string key first
	/// and the Spanish text second. To add or change a translation, edit one line here and copy the
	/// key exactly as it is written, because a key is matched by its exact text, including unusual
	/// spellings such as FORFIETED, OPPOENT and REVERESED.
	/// </summary>
	public Spanish()
	{
		// The \n splits the message into a headline and a body. "Uups-Conflicto detectado!" is the
		// first line and the explanation sits below it. This entry and the next one differ only in
		// where the ball goes: to a new player here, and to an empty space in the grid version.
		this.langMap.Add("TK_BALL_CONFLICT_TO_PLAYER", "Uups-Conflicto detectado!\nEl arbitro a detectado un conflicto entre tu oponente y tu, el balon sera movido hacia un nuevo jugador");
		this.langMap.Add("TK_BALL_CONFLICT_TO_GRID", "Uups-Conflicto detectado!\nEl arbitro a detectado un conflicto entre tu oponente y tu, el balon sera movido hacia un espacio vacio");
		// Like the other error messages, this one uses a single \n to split a short headline from
		// the explanation, so any reworded text should keep exactly one line break.
		this.langMap.Add("TK_ERROR_SERVER_CONNECTION", "Uups-Algo salio mal.\nYa sea que no tienes conexión a internet, o nosotros estamos teniendo problemas con el servidor");
		this.langMap.Add("TK_ERROR_WRONG_VERSION", "Tu version esta desactualizada!\nNecesitas actualizarlo antes de que juegues");
		// The value ends with a space, and that space is part of the stored text.
		this.langMap.Add("TK_ERROR_LOGIN_FAILED", "Error de inicio de sesion ");
		this.langMap.Add("TK_USERNAME_NOT_ALLOWED", "Perdon-a nuestros abogados no les gusta esa eleccion..Tendras que intentarlo de nuevo");
		this.langMap.Add("TK_SERVER_ERROR", "Uuups..Parece que algo salio mal!");
		this.langMap.Add("TK_SIGNUP_ERROR_EXISTING_NAME", "Perdon,ese nombre ya esta en uso.");
		// Neither the minimum nor the maximum message contains a number or a token, so the actual
		// length limits never appear in this table.
		this.langMap.Add("TK_USERNAME_MIN_LENGTH", "Minimo de caracteres!");
		this.langMap.Add("TK_USERNAME_MAX_LENGTH", "Maximo de caracteres!");
		// The key is spelled FORFIETED and must be used that way. The short form of the same
		// message is stored under TK_OPPONENT_FORFIETED_SHORT.
		this.langMap.Add("TK_OPPONENT_FORFIETED", "Tu oponente a perdido el partido!");
		this.langMap.Add("TK_OPPONENT_IS_OFFLINE", "Esta partida sera movida a tu Lista de Partidas Pendientes");
		this.langMap.Add("TK_PICK_SHOOT_DIR", "Elige una direccion de disparo");
		this.langMap.Add("TK_GOAL_SAVED", "ATAJADO");
		this.langMap.Add("TK_GOAL_MISSED", "FALLIDO!");
		this.langMap.Add("TK_GOAL_SCORED", "GOL!!");
		// The value ends with a colon and has no TKS_ token, unlike the messages that embed their
		// numbers.
		this.langMap.Add("TK_BOOSTS_REMAINING_IN_GAME", "AUMENTOS RESTANTES EN ESTA PARTIDA:");
		// The trailing ellipsis is a run of single ellipsis characters, not three full stops, and
		// it is kept exactly as written.
		this.langMap.Add("TK_WAITING_FOR_OPPONENT_TO_BE_DONE", "Esperando a tu oponente para estar listo……");
		this.langMap.Add("TK_WAITING_FOR_AI_TO_BE_DONE", "esta pensando…");
		this.langMap.Add("TK_REPLAYING_LAST_FEW_TURNS", "Repitiendo los ultimos turnos..");
		this.langMap.Add("TK_ALMOST_HALF_TIME", "Casi medio tiempo");
		this.langMap.Add("TK_SECOND_HALF", "Segunda mitad");
		this.langMap.Add("TK_ALMOST_END_GAME", "Casi acaba el juego");
		this.langMap.Add("TK_PLAYERS_MOVING", "Jugadores moviendose…");
		this.langMap.Add("TK_OPPONENT_USED_BOOST", "El oponente a usado aumentos!");
		// The home-team, away-team and both-teams entries form a set of three parallel messages.
		// If you change the wording of one, change the other two to match.
		this.langMap.Add("TK_HOME_TEAM_USED_BOOSTS", "El equipo de casa a usado aumentos!");
		this.langMap.Add("TK_AWAY_TEAM_USED_BOOSTS", "El equipo de fuera a usado aumentos!");
		this.langMap.Add("TK_BOTH_TEAM_USED_BOOSTS", "Ambos equipos han usado aumentos!");
		this.langMap.Add("TK_COLOR_TEAL", "Teal");
		this.langMap.Add("TK_COLOR_RED", "Rojo");
		this.langMap.Add("TK_COLOR_BLUE", "Azul");
		this.langMap.Add("TK_COLOR_YELLOW", "Amarillo");
		// The rank names run from level 1, Novato, to level 6, Maestro, in rising order. The
		// numbering starts at 1, while the boost type keys start at 0.
		this.langMap.Add("TK_PLAYER_LEVEL_1", "Novato");
		this.langMap.Add("TK_PLAYER_LEVEL_2", "Principiante");
		this.langMap.Add("TK_PLAYER_LEVEL_3", "Avanzado");
		this.langMap.Add("TK_PLAYER_LEVEL_4", "Profesional");
		this.langMap.Add("TK_PLAYER_LEVEL_5", "Experto");
		this.langMap.Add("TK_PLAYER_LEVEL_6", "Maestro");
		// TKS_PLAYER_NAME is stored as literal text inside the quotes. Nothing in this class
		// replaces it, so a translator must keep the token spelled exactly, quotes included.
		this.langMap.Add("TK_SOCIAL_GENERAL_SHARE", "Estoy jugando #TableTopSoccer en iOS - Descargalo y agregame 'TKS_PLAYER_NAME' como amigo! Http://link.example/game");
		// This entry holds three tokens: TKS_TEAM_NAME, TKS_RESULT_SCORE and TKS_MY_NAME. They may
		// be moved within the sentence for grammar, but each must survive unchanged. The
		// #TableTopSoccer tag is the same in all three sharing messages.
		this.langMap.Add("TK_SOCIAL_I_DEFEATED", "Derrote a TKS_TEAM_NAME TKS_RESULT_SCORE en #TableTopSoccer! Crees que puedes ganarme? --TKS_MY_NAME http://link.example/game");
		// TKS_LEVEL_UP_RANK stands where the rank belongs. The level names themselves are stored
		// separately under the TK_PLAYER_LEVEL_ keys.
		this.langMap.Add("TK_SOCIAL_LEVEL_UP", "Llegue al nivel TKS_LEVEL_UP_RANK en #TableTopSoccer! Http://link.example/game");
		// The \n splits this into two sentences, each with its own token. For example, if
		// TKS_WAITING_ON_GAMES_COUNT became 3, the first line would start "Tienes 3 partidas
		// pendientes", and the names would then follow "Incluyendo partidas con" on the second
		// line.
		this.langMap.Add("TK_RESUMABLE_GAMES_PENDING", "Tienes TKS_WAITING_ON_GAMES_COUNT partidas pendientes que estan listas ahora!\nIncluyendo partidas con TKS_WAITING_ON_GAMES_WITH");
		// TKS_CHALLENGED_BY_NAME is a different token from TKS_PLAYER_NAME in the next entry, even
		// though both stand for another player's name.
		this.langMap.Add("TK_CHALLENGED_BY", "Has sido retado por TKS_CHALLENGED_BY_NAME a una nueva partida justo ahora- Aceptas?");
		this.langMap.Add("TK_WAITING_FOR_PLAYER", "Esperando a TKS_PLAYER_NAME para que acepte o rechaze tu reto…");
		// The \n\n leaves one blank line between the congratulation and the badge sentence.
		// TKS_NEW_RANK is the only token.
		this.langMap.Add("TK_LEVELLED_UP", "Felicidades- Has subido de nivel a TKS_NEW_RANK!\n\n Has conseguido una nueva brillante insignia para mostrar al mundo!");
		// The same question is stored under TK_CONFIRM_ABANDON as a separate value, so editing one
		// entry does not change the other.
		this.langMap.Add("TK_FORFEIT_CONFIRM", "Estas seguro de abandonar esta partida?");
		this.langMap.Add("TK_GAME_LIMIT_WARNING", "Has llegado al limite de partidas pendientes! No podras continuar partidos despues o retar amigos fuera de linea hasta que abandones algunos de tus partidos pendientes!");
		this.langMap.Add("TK_NOTIFICATIONS_REQUEST", "Podemos mandarte notificaciones cuando un amigo te rete a un partido o si un oponente hace un movimiento en una partida pendiente");
		this.langMap.Add("TK_CONFIRM_ABANDON", "Estas seguro de abandonar esta partida?");
		this.langMap.Add("TK_WAITING_ON_DATA_FROM_SERVER", "Esperando en el servidor de datos… Esperemos que esto no tarde!");
		this.langMap.Add("TK_NOTIFICATIONS_REENABLED", "Tus notificaciones han sido rehabilitadas con nuestros servidores- Pero si las deshabilitaste en el menu de opciones de iOS, no te olvides de volver a habilitarlas!");
		this.langMap.Add("TK_BOOSTS", "Aumentos ");
		// Each first-use boost message puts its capitalised boost name on the first line, then \n
		// and a space before the explanation. The four entries follow this same shape.
		this.langMap.Add("TK_FIRST_USE_POWER_BOOST", "AUMENTO DE PODER!\n Tus jugadores pueden pasar el balon mas lejos por este turno!");
		// The limit of 3 players is literal text, repeated in the type 3 description below. It is
		// not a token, so both strings would need editing together.
		this.langMap.Add("TK_FIRST_USE_MARKING_MODE", "MODO DE MARCAJE!\n Arrastra y suelta hasta 3 de tus jugadores en los jugadores oponentes y ellos los seguiran hasta que se muevan a otra parte ");
		this.langMap.Add("TK_FIRST_USE_TIME_BOOST", "MAS TIEMPO!\n Tienes mas tiempo para pensar! El medidor de tiempo del turno se reiniciara completamente!");
		this.langMap.Add("TK_FIRST_USE_SPEED_BOOST", "VELOCIDAD!!\n Todos tus jugadores ahora pueden correr un poco mas lejos por este turno!");
		// Boost types 0 to 5 each have three matching entries: a NAME, a SHORT_NAME and a DESC
		// with the same numeric suffix. For example, suffix 3 gives "Modo de marcaje", "Marcaje"
		// and the following-players description. A new boost type therefore needs one key in each
		// of the three groups.
		this.langMap.Add("TK_BOOST_DATA_NAME_TYPE_0", "Aumento de velocidad");
		this.langMap.Add("TK_BOOST_DATA_NAME_TYPE_1", "Aumento de poder");
		this.langMap.Add("TK_BOOST_DATA_NAME_TYPE_2", "Mas tiempo");
		this.langMap.Add("TK_BOOST_DATA_NAME_TYPE_3", "Modo de marcaje");
		this.langMap.Add("TK_BOOST_DATA_NAME_TYPE_4", "Combo");
		this.langMap.Add("TK_BOOST_DATA_NAME_TYPE_5", "Retraso");
		// The short names reuse one word from each full name, except types 4 and 5, where the full
		// and short values are identical.
		this.langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_0", "Velocidad");
		this.langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_1", "Poder");
		this.langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_2", "Tiempo");
		this.langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_3", "Marcaje");
		this.langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_4", "Combo");
		this.langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_5", "Retraso");
		// The descriptions for types 0 to 3 repeat the second line of the matching first-use
		// messages above with small changes, so keep both in step when the meaning changes.
		this.langMap.Add("TK_BOOST_DATA_DESC_TYPE_0", "Todos tus jugadores pueden correr un poco mas lejos por este turno.");
		this.langMap.Add("TK_BOOST_DATA_DESC_TYPE_1", "Tus jugadores pueden pasar el balon mas lejos por este turno.");
		this.langMap.Add("TK_BOOST_DATA_DESC_TYPE_2", "El medidor de tiempo del turno se reinicia completamente.");
		this.langMap.Add("TK_BOOST_DATA_DESC_TYPE_3", "Hasta 3 de tus jugadores siguen a los jugadores oponentes.");
		this.langMap.Add("TK_BOOST_DATA_DESC_TYPE_4", "Pasar y disparar en un turno.");
		this.langMap.Add("TK_BOOST_DATA_DESC_TYPE_5", "Uno de tus jugadores espera un momento antes de moverse.");
		// The show and hide button labels come in pairs. Arrow, boosts, tips and names each have a
		// MOSTRAR version and an ESCONDER or OCULTAR version.
		this.langMap.Add("TK_BTN_SHOW_ARROW", "MOSTRAR FLECHA");
		this.langMap.Add("TK_BTN_HIDE_ARROW", "ESCONDER FLECHA");
		this.langMap.Add("TK_BTN_SHOW_BOOSTS", "MOSTRAR AUMENTOS");
		this.langMap.Add("TK_BTN_HIDE_BOOSTS", "ESCONDER AUMENTOS");
		this.langMap.Add("TK_BTN_RETRY", "REINTENTAR");
		this.langMap.Add("TK_BTN_CREATE_ACCOUNT", "CREAR CUENTA");
		this.langMap.Add("TK_BTN_USERNAME_PLACEHOLDER", "nombre de usuario");
		// The main-menu labels are in title case, while the in-game and popup button labels
		// further down are in capitals.
		this.langMap.Add("TK_BTN_PLAY", "Jugar");
		this.langMap.Add("TK_BTN_RESUMABLE", "Pendiente");
		this.langMap.Add("TK_BTN_MANAGE", "Mi equipo");
		this.langMap.Add("TK_BTN_FRIENDS", "Amigos");
		this.langMap.Add("TK_BTN_BOOSTS", "Aumentos");
		this.langMap.Add("TK_BTN_LEADERS", "Lideres");
		this.langMap.Add("TK_BTN_REPLAYS", "Repeticiones");
		this.langMap.Add("TK_BTN_SETTINGS", "Ajustes");
		this.langMap.Add("TK_BTN_MM_QUIT", "Salir");
		this.langMap.Add("TK_BTN_SHARE", "COMPARTIR");
		this.langMap.Add("TK_BTN_PLAY_SOLO", "Jugar Solo");
		this.langMap.Add("TK_BTN_TUTORIAL", "Tutorial");
		this.langMap.Add("TK_BTN_PLAY_ONLINE", "Jugar en linea");
		this.langMap.Add("TK_BTN_CHALLENGE_FRIEND", "Retar amigo");
		this.langMap.Add("TK_BTN_BACK", "REGRESAR");
		this.langMap.Add("TK_BTN_REFRESH", "REFREZCAR");
		this.langMap.Add("TK_BTN_RESUME_NOW", "REANUDAR");
		this.langMap.Add("TK_BTN_WATCH_REPLAY", "MIRAR REPETICION");
		this.langMap.Add("TK_BTN_ABANDON_GAME", "ABANDONAR PARTIDA");
		this.langMap.Add("TK_BTN_NEXT_AVATAR", "SIGUIENTE JUGADOR");
		this.langMap.Add("TK_BTN_BOOST_STORE", "TIENDA DE AUMENTOS");
		this.langMap.Add("TK_BTN_ADD_FRIEND", "AGREGAR AMIGO");
		this.langMap.Add("TK_BTN_DE_FRIEND", "QUITAR AMIGO");
		this.langMap.Add("TK_BTN_WATCH_RECENT_GAME", "MIRAR RECIENTE");
		this.langMap.Add("TK_BTN_REENABLE_NOTIFICATIONS", "REHABILITAR NOTIFICACIONES");
		this.langMap.Add("TK_BTN_CANCEL", "CANCELAR");
		this.langMap.Add("TK_BTN_REPLAY", "REPETIR");
		this.langMap.Add("TK_BTN_MENU", "MENU");
		this.langMap.Add("TK_BTN_CHANGE_CAMERA", "CAMARA");
		this.langMap.Add("TK_BTN_RESUME_LATER", "REANUDAR DESPUES");
		this.langMap.Add("TK_BTN_BACK_TO_GAME", "REGRESAR A LA PARTIDA");
		this.langMap.Add("TK_BTN_FORFEIT", "PERDER");
		this.langMap.Add("TK_BTN_OK", "OK");
		this.langMap.Add("TK_BTN_VIEW_NOW", "VER AHORA");
		this.langMap.Add("TK_BTN_ACCEPT", "ACEPTAR");
		this.langMap.Add("TK_BTN_DECLINE", "RECHAZAR");
		this.langMap.Add("TK_BTN_ABANDON", "ABANDONAR");
		this.langMap.Add("TK_BTN_SEARCH", "BUSCAR");
		// The screen titles under TK_TITLE_ are mostly in capitals, but the ones that read as
		// status lines, such as the empty-list and searching messages, are in sentence case.
		this.langMap.Add("TK_TITLE_RESUMABLE_GAMES", "PARTIDAS PENDIENTES");
		this.langMap.Add("TK_TITLE_NO_RESUMABLE_GAMES", "No tienes partidas pendientes");
		this.langMap.Add("TK_TITLE_MANAGE_TEAM", "PERSONALIZAR");
		this.langMap.Add("TK_TITLE_TEAM_NAME", "NOMBRE DEL EQUIPO");
		this.langMap.Add("TK_TITLE_FORMATION_TYPE", "FORMACION");
		this.langMap.Add("TK_TITLE_SHIRT_COLOR", "COLOR DEL UNIFORME");
		this.langMap.Add("TK_TITLE_AVAILABLE_NOW", "Disponible ahora!");
		this.langMap.Add("TK_TITLE_NO_FRIENDS", "No has agregado amigos todavia! Ve a forzar a alguien para que empieze a juagar Tabletop Soccer!");
		this.langMap.Add("TK_TITLE_ALL_FRIENDS", "TODOS TUS AMIGOS");
		this.langMap.Add("TK_TITLE_ADD_FRIEND", "AGREGAR AMIGO ");
		this.langMap.Add("TK_TITLE_FRIEND_NOT_FOUND", "No encontrado..");
		this.langMap.Add("TK_TITLE_FRIEND_IS_YOU", "Ese eres tu!!");
		this.langMap.Add("TK_TITLE_SEARCHING", "Buscando..");
		this.langMap.Add("TK_TITLE_WINS", "VICTORIAS");
		this.langMap.Add("TK_TITLE_LOSSES", "DERROTAS");
		this.langMap.Add("TK_TITLE_DRAWS", "EMPATES");
		this.langMap.Add("TK_TITLE_LEADERBOARD_PAGE", "TABLA DE LIDERES");
		this.langMap.Add("TK_TITLE_TOP_TEAMS", "MEJORES EQUIPOS");
		this.langMap.Add("TK_TITLE_GRAPHICS", "GRAFICOS");
		// The four graphics levels go from fastest to best in the order the keys are added:
		// Rapido, Bueno, Estupendo, El mejor.
		this.langMap.Add("TK_TITLE_GRAPHICS_LEVEL_FASTEST", "Rapido");
		this.langMap.Add("TK_TITLE_GRAPHICS_LEVEL_GOOD", "Bueno");
		this.langMap.Add("TK_TITLE_GRAPHICS_LEVEL_GREAT", "Estupendo");
		this.langMap.Add("TK_TITLE_GRAPHICS_LEVEL_BEST", "El mejor");
		this.langMap.Add("TK_TITLE_REWATCHABLE_GAMES_TITLE", "MIRAR PARTIDAS");
		this.langMap.Add("TK_TITLE_REWATCHABLE_PANEL_TITLE", "PARTIDAS RECIENTES");
		this.langMap.Add("TK_TITLE_KICK_OFF", "PATADA INICIAL");
		this.langMap.Add("TK_RECAP", "RESUMEN");
		this.langMap.Add("TK_TITLE_GAME_READY", "PARTIDA LISTA");
		this.langMap.Add("TK_TITLE_FINDING_GAME", "ENCONTRANDO PARTIDA");
		this.langMap.Add("TK_TITLE_SEARCHING_FOR_GAMES", "Buscando partidas…");
		this.langMap.Add("TK_TITLE_GAME_DETAILS", "DETALLES DE LA PARTIDA");
		this.langMap.Add("TK_TITLE_POINTS_EARNED", "Obtenido");
		this.langMap.Add("TK_TITLE_POINTS_TOTAL", "Total");
		// The value ends with a space, and that space is part of the stored text. The matching
		// TK_YOU_ARE value has none.
		this.langMap.Add("TK_OPPONENT_IS", "El oponente es ");
		this.langMap.Add("TK_YOU_ARE", "Tu eres");
		// The key is spelled FORFIET. It is a separate key from TK_FORFEITED and TK_YOU_FORFEIT on
		// the next lines.
		this.langMap.Add("TK_FORFIET", "Perder");
		this.langMap.Add("TK_FORFEITED", "Perdido");
		this.langMap.Add("TK_YOU_FORFEIT", "Perdiste");
		this.langMap.Add("TK_OPPONENT_FORFIETED_SHORT", "El oponente perdio");
		this.langMap.Add("TK_INCOMPLETE", "Incompleto");
		this.langMap.Add("TK_STILL_IN_PROGRESS", "Todavia en progreso");
		this.langMap.Add("TK_GOALS", "Goles");
		this.langMap.Add("TK_DRAW", "Empate");
		this.langMap.Add("TK_LOSS", "Perdido");
		this.langMap.Add("TK_DEFEAT", "Derrota");
		this.langMap.Add("TK_WIN", "Ganar");
		this.langMap.Add("TK_YOU_WIN", "Ganaste");
		this.langMap.Add("TK_READY", "LISTO!");
		// This entry holds two tokens in a fixed order: the current turn number first, then the
		// turn limit. Both tokens must stay spelled exactly as written.
		this.langMap.Add("TK_TURN_STATUS", "TURNO TKS_TURN_NUM OF TKS_MAX_TURNS");
		this.langMap.Add("TK_WAITING_FOR_OPPONENT", "ESPERANDO AL OPONENTE");
		this.langMap.Add("TK_WAITING_ON_SERVER", "ESPERANDO AL SERVIDOR");
		this.langMap.Add("TK_PENDING_GAME", "JUEGO PENDIENTE");
		this.langMap.Add("TK_TOTAL_GOALS_SCORED", "Total de goles anotados:");
		this.langMap.Add("TK_TYPE_USERNAME", "Escribe un nombre de usuario…");
		// TKS_NEXT_RANK sits inside a capitalised title, so whatever takes its place appears in
		// the middle of uppercase text.
		this.langMap.Add("TK_TITLE_RANK_PROGRESS", "PROGRESO PARA TKS_NEXT_RANK");
		this.langMap.Add("TK_BTN_HIDE_TIPS", "ESCONDER CONSEJOS");
		this.langMap.Add("TK_BTN_SHOW_TIPS", "MOSTRAR CONSEJOS");
		// This key has no TK_ prefix and must be looked up exactly as written. Its value spans
		// three lines joined by \n.
		this.langMap.Add("TUTORIAL_TEXT_1", "Estupendo- Hemos cubierto el giro y el aumento de la camara.\nAmbos equipos necesitan establecer los movimientos de sus jugadores antes de que el tiempo se acabe- por ahora el temporizador es muy lento.\nSigue los consejos en pantalla e iremos a la parte para Pasar y Moverse...");
		this.langMap.Add("TK_BTN_QUIT", "SALIR");
		// The \n\n leaves a blank line after the opening exclamation, then the two instruction
		// sentences follow on one line.
		this.langMap.Add("TK_TUTORIAL_TEXT_TURN_13", "WOW- Ese fue un gol de suerte!\n\nAhora tu oponente tiene el balon- Tienes que robarselo!\nUn jugador puede robar el balon tocandolo, asi que necesitas anticipar tus oponentes");
		this.langMap.Add("TK_TUTORIAL_TEXT_TURN_14", "Ahora mueve este jugador aquí");
		this.langMap.Add("TK_TUTORIAL_TEXT_TURN_15", "Ahora mueve este jugador");
		this.langMap.Add("TK_TUTORIAL_TEXT_TURN_17", "Ahora PASA el balon aquí");
		this.langMap.Add("TK_TUTORIAL_TEXT_TURN_18", "¿Te diste cuenta de como el Area roja de pase se hizo mas grande cuando pasaste mas lejos? Si tu pasas muy lejos, talvez no aterrize exactamente donde querias… La precision del pase y la distancia son habilidades que puedes mejorar como vayas jugando");
		this.langMap.Add("TK_TUTORIAL_TEXT_TURN_19", "MUEVE este jugador para recibir el balon");
		// The \n separates the boost name from the explanation, which warns that the opponent can
		// still intercept.
		this.langMap.Add("TK_TUTORIAL_TEXT_TURN_20", "Ahora mi aumento favorito- El COMBO!\nEl combo te permite PASAR Y DISPARAR en un turno- no olvides que el oponente siempre puede interceptar el balon si lo toca, asi que se cuidadoso…");
		this.langMap.Add("TK_TUTORIAL_TEXT_TURN_21", "Otro disparo de suerte!\nEso cubrira lo basico- Pero tienes que aprender aun mas una vez que jueges en partidos reales");
		this.langMap.Add("TK_TUTORIAL_TEXT_TURN_22", "Como jueges iras ganando puntos que te permiten mejorar a tus jugadores para que coincida con tu estilo de juego- Revisa la pagina de 'Mi Equipo' para mejorar jugadores, personalizar tu formacion, equipo, nombres de jugadores y mas.");
		// The multiplier of 4 is literal text, repeated in help text 4, and it does not follow any
		// change to the real value. The value ends with a \n, which is part of the stored text.
		this.langMap.Add("TK_TUTORIAL_TEXT_TURN_24", "Ten en mente que los puntos que ganas se multiplicaran por 4 cuando jueges contra otros jugadores, asi que puedes mejorar MAS rapido que jugando solo.\n");
		this.langMap.Add("TK_ONLINE_RESUMABLE_GAME_PENDING", string.Empty);
		this.langMap.Add("TK_PLACEHOLDER_EMAIL", "Direccion Email");
		this.langMap.Add("TK_BTN_RECOVER_ACCOUNT", "Recuperar cuenta existente");
		this.langMap.Add("TK_BTN_SEND_EMAIL", "Enviar Email");
		// The recovery group runs through the following entries: a placeholder, button labels,
		// intro and confirm text, and one error message for each failed step (no email, invalid
		// email, email not found, no code, invalid code, code not found).
		this.langMap.Add("TK_TEXT_RECOVER_INTRO", "Si tienes un nombre de usuario existente en TableTop Soccer, ingresa la direccion Email asociada a la cuenta y te enviaremos un correo con el codigo de recuperacion o transeferir tu cuenta existente a este dispositivo!");
		this.langMap.Add("TK_TEXT_RECOVER_CONFIRM", "Te hemos enviado un codigo de recuperacion- revisa tu Email!");
		this.langMap.Add("TK_PLACEHOLDER_ENTER_RECOVER_CODE", "Ingresa el codigo de recuperacion ");
		this.langMap.Add("TK_BTN_LATER", "Despues");
		this.langMap.Add("TK_ERROR_NO_EMAIL_ENTERED", "Ingresa tu Email porfavor…");
		this.langMap.Add("TK_ERROR_INVALID_EMAIL_ENTERED", "Ingrese un Email valido porfavor…");
		this.langMap.Add("TK_RECOVER_LOOKING_FOR_ACCOUNT", "Buscando tu cuenta…");
		this.langMap.Add("TK_ERROR_EMAIL_NOT_FOUND", "Esta dirrecion de Email no esta asociada con una cuenta");
		this.langMap.Add("TK_ERROR_NO_CODE_ENTERED", "Ingresa tu codigo de recuperacion porfavor…");
		this.langMap.Add("TK_ERROR_INVALID_CODE_ENTERED", "Ingrese un codigo de recuperacion valido porfavor…");
		this.langMap.Add("TK_ERROR_RECOVERY_KEY_NOT_FOUND", "No se encontro ese codigo");
		// The count of 5 shots is literal text, not a token. The \n\n after the headline leaves a
		// blank line before the rules.
		this.langMap.Add("TK_TEXT_PENALTY_SHOOTOUT_STARTED", "Tanda de penales!\n\nEsta partida necesita un ganador- tus jugadores tomaran turnos para tirar a gol, el equipo con mas goles ganara la partida!\nNecesitas darle direccion a 5 disparos-Suerte!");
		this.langMap.Add("TK_GOAL_ATTEMPT", "PENAL");
		this.langMap.Add("TK_TITLE_POINTS", "PUNTOS");
		this.langMap.Add("TK_GOALKEEPER_NAME", "Portero");
		this.langMap.Add("TK_BTN_SAVE", "Guardar");
		this.langMap.Add("TK_BTN_RESET_POINTS", "Reiniciar puntos ");
		this.langMap.Add("TK_CUSTOMIZE_POINTS_AVAILABLE", "PUNTOS DISPONIBLES:");
		this.langMap.Add("TK_CUSTOMIZE_PLAYER_TITLE", "PERSONALIZAR JUGADORES");
		this.langMap.Add("TK_BTN_CUSTOMIZE_FORMATION", "PERSONALIZAR FORMACION");
		this.langMap.Add("TK_CUSTOMIZE_PLAYER_NAME", "Nombre del jugador");
		this.langMap.Add("TK_SEX_MALE", "Hombre");
		this.langMap.Add("TK_SEX_FEMALE", "Mujer");
		this.langMap.Add("TK_TOKEN_TYPE_SQUARE", "Cuadrado");
		this.langMap.Add("TK_TOKEN_TYPE_CIRCLE", "Circulo");
		this.langMap.Add("TK_TOKEN_TYPE_DIAMOND", "Diamante");
		this.langMap.Add("TK_SKILL_SHOOTING_SKILL", "Precision de tiro");
		this.langMap.Add("TK_SKILL_TACKLING_SKILL", "Area de abordaje");
		this.langMap.Add("TK_SKILL_PASS_ACCURACY_SKILL", "Precision de pase");
		this.langMap.Add("TK_SKILL_PASS_DISTANCE_SKILL", "Distancia de pase");
		this.langMap.Add("TK_SKILL_RUNNING_SPEED_SKILL", "Velocidad de carrera");
		// The three goalkeeper skill labels follow the five outfield skill labels. The goalkeeper
		// help text further down describes the same three skills in that order.
		this.langMap.Add("TK_SKILL_GOAL_KEEPER_SAVING", "Habilidad de salvar");
		this.langMap.Add("TK_SKILL_GOAL_KEEPER_THROWING_ACCURACY", "Precision para lanzar");
		this.langMap.Add("TK_SKILL_GOAL_KEEPER_THROWING_DISTANCE", "Distancia para lanzar");
		this.langMap.Add("TK_CUSTOMIZE_PLAYER_SELECT_A_PLAYER", "Selecciona un jugador de la izquierda y personaliza su nombre, apariencia fisica y despues usa tus puntos disponibles para personalizar sus habilidades");
		// TKS_POINTS_USED stands where the number of spent upgrade points belongs. For example, if
		// it became 40, the sentence would read "Has gastado 40 puntas de mejora".
		this.langMap.Add("TK_CUSTOMIZE_PLAYER_CONFIRM_BACK_TEXT", "Has hecho cambios a los jugadores! Has gastado TKS_POINTS_USED puntas de mejora en tu equipo- ¿quieres guardar los cambios?");
		this.langMap.Add("TK_CUSTOMIZE_PLAYER_CONFIRM_BACK_WITH_MODEL_OR_NAME_CHANGES_TEXT", "¿Quieres guardar los camios que has hecho a tu equipo?");
		// This key starts with TKS_, which makes it the same text as the token embedded in the
		// confirm-back message and the points-available button.
		this.langMap.Add("TKS_POINTS_USED", "PUNTOS_USADOS");
		this.langMap.Add("TK_BTN_NO", "No");
		// The same TKS_POINTS_USED token is reused here at the front of the button label, ahead of
		// "Puntos disponibles".
		this.langMap.Add("TK_BTN_UPGRADE_POINTS_AVAILABLE", "TKS_POINTS_USED Puntos disponibles");
		this.langMap.Add("TK_TEXT_RESET_POINTS", "Puedes reiniciar todos los puntos de los jugadores y reusarlos para personalizar a tu equipo de nuevo.");
		this.langMap.Add("TK_BTN_RESET", "Reiniciar");
		this.langMap.Add("TK_LABEL_SKILLS_CORE", "Habilidades fundametales:");
		this.langMap.Add("TK_LABEL_SKILLS_SPECIAL", "Habilidades especiales:");
		// The cost of 50 points per step is fixed text and does not follow any change to the
		// actual cost.
		this.langMap.Add("TK_LABEL_SKILLS_SPECIAL_DESC", "Esas poderosas habilidades requieren 50 puntos por incremeto");
		this.langMap.Add("TK_LABEL_SKILLS_GOALKEEPER_SKILLS", "Habilidades del portero");
		// The commentary keys take a numeric suffix (KEY2, KEY4) or a named one. Each value holds
		// TKS_COMMENTARY_PLAYER_ID exactly once.
		this.langMap.Add("TK_COMMENTARY_TEXT_KEY2", "Pase descuidado por TKS_COMMENTARY_PLAYER_ID");
		this.langMap.Add("TK_COMMENTARY_TEXT_KEY4", "TKS_COMMENTARY_PLAYER_ID intenta un gol…");
		this.langMap.Add("TK_COMMENTARY_INTERCEPT_FIRST", "TKS_COMMENTARY_PLAYER_ID tiene el balon");
		this.langMap.Add("TK_BTN_SHOW_NAMES", "MOSTRAR NOMBRES");
		this.langMap.Add("TK_BTN_HIDE_NAMES", "OCULTAR NOMBRES");
		this.langMap.Add("TK_CUSTOM_PLAYER_NAME_NOT_ALLOWED", "Lo siento- nuestros abogados no permiten el nombre que le acabas de poner al jugador… Intenta elegir otro");
		this.langMap.Add("TK_BTN_FORMATION_WITHOUT_BALL", "Sin el balon");
		this.langMap.Add("TK_BTN_FORMATION_WITH_BALL", "Con el balon ");
		this.langMap.Add("TK_TITLE_FORMATIONS_PAGE", "FORMACION ");
		// The quoted 'Con el balon' matches the label stored under TK_BTN_FORMATION_WITH_BALL,
		// minus that label's trailing space. If you rename the button, update this quote and the
		// one in the invalid-formation message.
		this.langMap.Add("TK_TEXT_FORMATIONS_PAGE", "Arrastra a tus jugadores donde quieras que esten posicionados al comienzo de la partida. Al establecer 'Con el balon' debes tener un jugador en la red con el balon ");
		this.langMap.Add("TK_FORMATION_INVALID", "Tu formacion 'Con el balon' no es valida- Debe haber un jugador en la misma red como el balon! Necesitas arreglarlo antes de guardarlo ");
		this.langMap.Add("TK_TITLE_SCROLL_DIRECTION_NORMAL", "Normal");
		// The key is spelled REVERESED, and the value has a trailing space.
		this.langMap.Add("TK_TITLE_SCROLL_DIRECTION_REVERESED", "Invertido ");
		this.langMap.Add("TK_REPLAY_NOT_CURRENTLY_AVAILABLE", "Perdon-Esta repeticion fue creada en una version antigua del juego y no esta disponible ahora.");
		this.langMap.Add("TK_PENALTYS", "Penales");
		this.langMap.Add("TK_BTN_HELP", "Ayuda");
		// The per-player cap of 300 points is literal text. The \n\n splits the text into two
		// paragraphs.
		this.langMap.Add("TK_CUSTOM_PLAYERS_HELP_TEXT_1", "Personaliza los nombres de los jugadores,apariencia y mejorar sus habilidades usando los puntos que ganes en cada partida.\n\nCada jugador puede ser mejorado hasta un maximo de 300 puntos- asi que tienes que especializar a cada uno de tus jugadores! Si cambias de opinion sobre tus personajes mejorados puedes usar un reinicio para tener todos los puntos otra vez y re-usarlos");
		// Each \n starts a new line. This gives a heading line followed by five skill lines in
		// "name: effect" form.
		this.langMap.Add("TK_CUSTOM_PLAYERS_HELP_TEXT_2", "Puedes mejorar las siguientes habilidades de los jugadores:\nHabilidad de disparo: Incrementa la precision del disparo a gol\nArea de abordaje: Hace que puedas robar el balon mas facil\nPrecision de pase: Incrementa la precision de pases largos\nVelocidad de carrera: Permite al jugador moverse 1 cuadro mas lejos\nDistancia de pase: Permite al jugador dar un pase 1 cuadricula mas lejos");
		this.langMap.Add("TK_CUSTOM_PLAYERS_HELP_TEXT_3", "Puedes mejorar las siguientes habilidades del portero:\nHabilidad de atajar: Incrementa la posibilidad de atajar disparos a gol\nPrecision para lanzar: Incrementa la precision del tiro largo\nDistancia para lanzar: Permite al portero lanzar el balon 1 cuadro mas lejos");
		// The figure of 4 times as many points online matches the tutorial turn 24 text. Both are
		// fixed text.
		this.langMap.Add("TK_CUSTOM_PLAYERS_HELP_TEXT_4", "Obten mas puntos jugando partidas en linea. Puedes obtener 4 veces mas puntos jugando en linea que jugando partidas solo- asi que sal de ahí y pon a prueba tus habilidades!");
		this.langMap.Add("TK_MAX_POINTS_REACHED", "HAZ ALCANZADO EL NUMERO MAXIMO DE PUNTOS!");
		this.langMap.Add("TK_TOTAL_POINTS", "Puntos de mejora:");
		// The key is spelled OPPOENT and is matched exactly.
		this.langMap.Add("TK_WAITING_ON_OPPOENT_PEN", "Esperando a que el oponente elija sus direcciones de tiro de penal…");
		this.langMap.Add("TK_ERROR_LOGGED_OUT", "Esta cuenta esta conectada en otro dispositivo! Solo puedes estar conectado desde un solo dispositivo a la vez. Si estas conectado aquí, te desconectaras en el otro dispositivo…");
		this.langMap.Add("TK_BTN_CHANGE_RESOLUTION", "Cambiar resolucion");
		this.langMap.Add("TK_RESOLUTION_TITLE", "RESOLUCION");
		this.langMap.Add("TK_BTN_FULL_SCREEN", "Pantalla completa");
		this.langMap.Add("TK_BTN_WINDOWED", "En ventana");
		// The limit of 8 boosts per match is fixed text, and the \n splits the tip into the boost
		// prompt and the rule.
		this.langMap.Add("TK_TUTORIAL_TEXT_TURN_16", "Buen robo- Vamos a hacer algo inesperado y usa un AUMENTO DE POTENCIA!\nSolo puedes usar 8 aumentos por partida, asi que usalos sabiamente. Activalos precionando los botones de AUMENTO que estan en la parte superior de la pantalla.");
		this.langMap.Add("TK_TUTORIAL_TEXT_TURN_5", "ARRASTRA hacia el cuadro MORADO y SUELTA");
		this.langMap.Add("TK_TUTORIAL_TEXT_TURN_2", "Ahora ARRASTRA hacia el cuadro MORADO y SUELTA");
		this.langMap.Add("TK_TUTORIAL_TEXT_TURN_9", "ARRASTRA Y SUELTA para terminar el movimiento");
		this.langMap.Add("TK_TUTORIAL_TEXT_TURN_11", "ARRASTRA Y SUELTA para pasar el balon aquí");
		this.langMap.Add("TK_TITLE_SCROLL_DIRECTION", "AJUSTANDO LA CAMARA");
		// The \n\n breaks the message into a paragraph, then a question, then the instruction. A
		// space follows the single \n before "Preciona", and the double space inside "en  espera"
		// is also part of the value.
		this.langMap.Add("TK_WAITING_FOR_GAME_TIP", "La partida empezara cuando otro jugador este disponible- Trataremos de unirte a un jugador con un nivel similar.\n\nNo tienes tiempo para esperar?\n Preciona Pendiente para que se agregue a la lista de jugadores en  espera y la partida se mostrara en el Menu Principal cuando este listo");
		this.langMap.Add("TK_SPEED_UP_TIMER_TIP_TEXT", "CLICK Y MANTEN AQUÍ PARA AUMENTAR LA VELOCIDAD…");
		this.langMap.Add("TK_HELP_TIP_MOVE", "Click y Arrastra los jugadores para moverlos");
		this.langMap.Add("TK_HELP_TIP_PASS", "Doble Click y Arrastra en un espacio vacio para pasar el balon");
		// The same camera-zoom text is stored under TK_TUTORIAL_TEXT_TURN_7, so the two keys do
		// not share one value and must each be edited.
		this.langMap.Add("TK_HELP_TIP_CAM_ZOOM", "Aumento de la camara-Rueda del Mouse o Z/X");
		this.langMap.Add("TK_TUTORIAL_TEXT_TURN_6", "Ajusta la camara- CLICK DERECHO y ARRASTRA");
		this.langMap.Add("TK_TUTORIAL_TEXT_TURN_7", "Aumento de la camara-Rueda del Mouse o Z/X");
		this.langMap.Add("TK_TUTORIAL_TEXT_TURN_1", "Empieza pasando el balon- TOCA DOBLE Y PRESIONA CUALQUIER ESPACIO VACIO");
		this.langMap.Add("TK_TUTORIAL_TEXT_TURN_4", "Para mover A Un Jugador, Solo CLICK Y MANTEN");
		// Three lines joined by \n explain ending the turn: what was done, how the turn ends, and
		// what normal play allows.
		this.langMap.Add("TK_TUTORIAL_TEXT_END_FIRST_TURN", "Ahora que le has dicho a algunos jugadores que hacer, puedes terminar este turno.\nLos turnos terminan cuando el tiempo acaba, o puedes acelerarlo si PRESIONAS Y MANTIENES el contador.\nEn una partida normal, puedes mover a todos tus jugadores y cambiar sus movimientos - hasta que el tiempo se acabe!");
		this.langMap.Add("TK_TUTORIAL_TEXT_TURN_8", "CLICK Y MANTEN Este jugador para empezar un movimiento");
		this.langMap.Add("TK_TUTORIAL_TEXT_TURN_10", "Has otro pase- TOCA DOBLE VEZ Y MANTEN en un espacio VACIO");
		this.langMap.Add("TK_TUTORIAL_TEXT_TURN_12", "Estas cerca para intentar un DISPARO! PRESIONA el boton de tiro");
		this.langMap.Add("TK_TUTORIAL_TEXT_TURN_23", "Juega atravez de unos dias eligiendo Reanudar Despues del menu de juego- Te podemos enviar notificaciones cuando sea tu turno.\nReta a tus amigos seleccionandolos de la Pantalla de Amigos");
		// Three lines separated by \n: thanks, where else the game is offered, and a farewell.
		this.langMap.Add("TK_TUTORIAL_TEXT_TURN_25", "Gracias por jugar TableTop Soccer!\nTableTop Soccer tambien esta disponible en Steam- Hechale un vistazo para jugar desde tu Computadora/Laptop.\nBuena suerte y disfruta el juego!");
		// The \n separates why an email address is needed from how it will be used.
		this.langMap.Add("TK_TEXT_SUGGEST_ADD_EMAIL", "Aun no has establecido una direccion email para tu cuenta-si borras el juego o quieres conectar tu cuenta a tu dispositivo mobil para jugar partidos a donde vayas necesitas una direccion de email.\nSolo enviamos emails cuando quieras recuperar tu cuenta y nunca vender tu informacion ");
		this.langMap.Add("TK_TEXT_OPTIONAL_EMAIL_SET", "Asocia tu cuenta a tu email, que te permite vincular a Steam/mobil para jugar en multiples dispositivos o recuperar tu cuenta si la necesitas.");
		this.langMap.Add("TK_START_TUTORIAL_POPUP_TEXT", "Bienvenido!\n\nGracias por jugar TableTop Soccer- Los nuevos jugadores empiezan con el tutorial. Tu puedes empezarlo ahora, o despues desde el menu de Juego");
		this.langMap.Add("TK_BTN_AUDIO", "AUDIO");
		this.langMap.Add("TK_BTN_MAIN", "GENERAL");
		this.langMap.Add("TK_TITLE_MUSIC_VOLUME", "VOLUMEN DE LA MUSICA");
		this.langMap.Add("TK_TITLE_SOUNDFX_VOLUME", "VOLUMEN DE EFECTOS DE SONIDO");
		this.langMap.Add("TK_TITLE_CREDITS", "CREDITOS");
		this.langMap.Add("TK_BTN_CREDITS", "Creditos ");
		this.langMap.Add("TK_CREDITS_INTRO", "Las siguientes maravillosas personas fueron criticos en ayudarme a hacer  TableTop Soccer lo que es- Gracias ENORMES para todas esas grandiosas personas!");
		this.langMap.Add("TK_CREDITS_TITLE_CODING", "Codigo y Graficos");
		this.langMap.Add("TK_CREDITS_TITLE_SOUND", "Musica y Produccion de Sonido");
		this.langMap.Add("TK_CREDITS_TITLE_EDITOR", "Editor");
		this.langMap.Add("TK_CREDITS_TITLE_TRANSLATOR", "Traductor");
		this.langMap.Add("TK_CREDITS_TITLE_TESTERS", "Probadores");
		this.langMap.Add("TK_TITLE_LANGUAGE", "LENGUAJE");
		// The language names are written in Spanish, except the Russian entry, which is in
		// Cyrillic script.
		this.langMap.Add("TK_DUTCH", "Holandes");
		this.langMap.Add("TK_ENGLISH", "Ingles");
		this.langMap.Add("TK_FRENCH", "Frances");
		this.langMap.Add("TK_ITALIAN", "Italiano");
		this.langMap.Add("TK_SPANISH", "Español");
		this.langMap.Add("TK_RUSSIAN", "Русский");
		this.langMap.Add("TK_PORTUGUESE", "Portugues");
		this.langMap.Add("TK_BTN_CHALLENGE_LIVE", "Empezar una partida en vivo");
		this.langMap.Add("TK_BTN_CHALLENGE_RESUMABLE", "Empezar juego pendiente");
		this.langMap.Add("TK_OFFLINE_FRIENDS", "Desconectado");
		this.langMap.Add("TK_ONLINE_FRIENDS", "Conectado Ahora");
		this.langMap.Add("TK_EXIT_CONFIRM", "Estas seguro que quieres Salir?");
		this.langMap.Add("TK_BANNED", "Perdon- Has sido reportado muchas veces por tus oponentes, te hemos agregado a la lista de baneo… Si piensas que fue un error, contactanos: support@game.example");
		// The \n\n separates the report instructions from the closing warning about misuse.
		this.langMap.Add("TK_REPORT_PLAYER", "Crees que tu oponente esta usando trucos o hacks? Puedes reportarlo aquí y lo investigaremos. Recuerda, algunas personas simplemente son muy buenas-si tu oponente es mejor que tu, practica!\n\nPorfavor no abuses de esta opcion, o ignoraremos tus solicitudes de reporte....");
		this.langMap.Add("TK_BTN_REPORT", "Reportar");
		this.langMap.Add("TK_REPORT_PLAYER_CONFIRMED", "OK-Gracias por decirnos, hecharemos un vistazo a esta partida en nuestros registros. Si vemos que estan hackeando, tomaremos accion en el asunto.");
		this.langMap.Add("TK_BTN_REPORT_PLAYER", "Reportar Jugador");
		// The bug-report group is made up of the button, intro, description prompt, closing thanks
		// and submit label.
		this.langMap.Add("TK_BTN_REPORT_BUG", "Reportar Falla");
		this.langMap.Add("TK_REPORT_BUG_INTRO", "Si crees que encontraste una falla/problema, porfavor avisanos y le hecharemos un vistazo!");
		this.langMap.Add("TK_REPORT_BUG_DESC", "Describe la falla/problema tan detallado como puedas- y si puedes, como podemos repararlo…");
		this.langMap.Add("TK_REPORT_BUG_OUTRO", "Gracias por tomarte el tiempo de reportar una falla. Lo veremos tan rapido como podamos.");
		this.langMap.Add("TK_REPORT_BUG_SUBMIT", "Enviar Reporte de Falla");
		this.langMap.Add("TK_MOST_RECENT_GAME", "Su último juego");
		this.langMap.Add("TK_IN_GAME_FRIENDS", "En Juego Ahora");
		// This is the last Add. When the constructor returns, langMap holds every entry added
		// above.
		this.langMap.Add("TK_ENTER_FRIEND_NAME", "Introducir amigo nombre...");
	}
}
