/*
 * Builds the Portuguese string table for the game's interface: a parameterless constructor fills
 * the inherited langMap with one key/text pair per Add call and does nothing else. Each key is an
 * English identifier, mostly prefixed TK_, and each value is the Portuguese text shown for it.
 * Many values contain upper-case TKS_ tokens such as TKS_PLAYER_NAME, which are stored exactly as
 * written, so any substitution has to happen wherever the text is read. The "\n" escapes give line
 * breaks inside multi-line messages. The comment banners group the entries for reading only; each
 * entry is found by its key, not by its position.
 */
using UnityEngine;

/// <summary>
/// Adds no fields or methods of its own. Everything it contributes goes into the langMap it
/// inherits from LangFile.
/// </summary>
public class Portuguese : LangFile
{

	/// <summary>
	/// All entries are added in this one constructor, so the table is complete as soon as an
	/// instance exists. Nothing in this class reads, removes or replaces entries afterwards.
	/// </summary>
	public Portuguese()
	{

		 // ----------------- Gameplay Stuff ------------------------------------------------

		langMap.Add("TK_BALL_CONFLICT_TO_PLAYER", "Ops - Conflito Detectado!\nO árbitro detectou um conflito entre você e seu oponente, então você foi mudado para um novo jogador.");
		// This key and TK_BALL_CONFLICT_TO_PLAYER above share a headline. They differ only in the
		// outcome they report: moved to a new player here, moved to an empty space there.
		langMap.Add("TK_BALL_CONFLICT_TO_GRID", "Ops - Conflito detectado!\nO árbitro detectou um conflito entre você e seu oponente, então você foi movido para um espaço vazio");
		// Here "\n" splits a short headline from the explanation. The same pattern recurs in the
		// longer messages below.
		langMap.Add("TK_ERROR_SERVER_CONNECTION", "Ops - Algo deu errado.\nOu você não está conectado à internet, ou nós estamos com algum problema no servidor!");
		langMap.Add("TK_ERROR_WRONG_VERSION", "Sua versão está desatualizada!\nVocê precisa atualizar antes de jogar");
		langMap.Add("TK_ERROR_LOGIN_FAILED", "Falha de login");
		// Shown when a chosen username is refused, as opposed to TK_SIGNUP_ERROR_EXISTING_NAME,
		// which covers a name that is already taken. TK_CUSTOM_PLAYER_NAME_NOT_ALLOWED gives the
		// matching refusal for player names.
		langMap.Add("TK_USERNAME_NOT_ALLOWED", "Desculpe - nossos advogados não gostaram dessa escolha... Você terá que tentar novamente");
		langMap.Add("TK_SERVER_ERROR", "Ops! Parece que algo deu errado!");
		langMap.Add("TK_SIGNUP_ERROR_EXISTING_NAME", "Desculpe, esse usuário já está em uso.");
		// TKS_MIN_USERNAME_LENGTH and, in the next entry, TKS_MAX_USERNAME_LENGTH are left
		// verbatim inside the text. A reader of these entries must replace them with the actual
		// limits, or the raw token is what appears.
		langMap.Add("TK_USERNAME_MIN_LENGTH", "Mínimo de TKS_MIN_USERNAME_LENGTH caracteres!");
		langMap.Add("TK_USERNAME_MAX_LENGTH", "Máximo de TKS_MAX_USERNAME_LENGTH caracteres!");
		// The full forfeit notice. TK_OPPONENT_FORFIETED_SHORT further down carries a shorter
		// form. Both key spellings must be used exactly as written here.
		langMap.Add("TK_OPPONENT_FORFIETED", "Seu oponente desistiu do jogo!");
		langMap.Add("TK_OPPONENT_IS_OFFLINE", "Esse jogo será redirecionado para sua Lista de Jogos Salvos");
		langMap.Add("TK_PICK_SHOOT_DIR", "Escolha uma direção para chutar");
		// The three outcomes of a shot: saved, missed and scored. TK_GOAL_ATTEMPT further down
		// labels a penalty.
		langMap.Add("TK_GOAL_SAVED", "SALVO");
		langMap.Add("TK_GOAL_MISSED", "PERDEU!");
		langMap.Add("TK_GOAL_SCORED", "GOL!!");
		langMap.Add("TK_BOOSTS_REMAINING_IN_GAME", "PODERES REMANESCENTES NESSE JOGO:");
		// Two waiting texts: this one for a human opponent and the next for the computer side.
		langMap.Add("TK_WAITING_FOR_OPPONENT_TO_BE_DONE", "Esperando seu oponente estar preparado......");
		langMap.Add("TK_WAITING_FOR_AI_TO_BE_DONE", "Ainda pensando....");
		

		// Match-phase notices, from the replay of recent turns through half time to the approach
		// of full time.
		langMap.Add("TK_REPLAYING_LAST_FEW_TURNS", "Replay dos últimos turnos..");
		langMap.Add("TK_ALMOST_HALF_TIME", "Quase no intervalo");
		langMap.Add("TK_SECOND_HALF", "Segundo tempo");
		langMap.Add("TK_ALMOST_END_GAME", "Quase fim de jogo");
		langMap.Add("TK_PLAYERS_MOVING", "Jogadores se movendo...");
		
		// Four boost notices: the opponent alone, the home team, the away team, or both teams in
		// the same turn.
		langMap.Add("TK_OPPONENT_USED_BOOST", "O oponente usou um poder!");
		langMap.Add("TK_HOME_TEAM_USED_BOOSTS", "O time da casa usou um poder!");
		langMap.Add("TK_AWAY_TEAM_USED_BOOSTS", "O time visitante usou um poder!");		
		langMap.Add("TK_BOTH_TEAM_USED_BOOSTS", "Ambos os times usaram poderes!");
		
		// Display names for the four shirt colours, listed under the TK_TITLE_SHIRT_COLOR heading
		// further down.
		langMap.Add("TK_COLOR_TEAL", "Turquesa");
		langMap.Add("TK_COLOR_RED", "Vermelho");
		langMap.Add("TK_COLOR_BLUE", "Azul");
		langMap.Add("TK_COLOR_YELLOW", "Amarelo");

		// Player ranks numbered 1 to 6, in rising order from beginner to master. The number is
		// part of each key.
		langMap.Add("TK_PLAYER_LEVEL_1", "Novato");
		langMap.Add("TK_PLAYER_LEVEL_2", "Iniciante");
		langMap.Add("TK_PLAYER_LEVEL_3", "Avançado");
		langMap.Add("TK_PLAYER_LEVEL_4", "Profissional");
		langMap.Add("TK_PLAYER_LEVEL_5", "Especialista");
		langMap.Add("TK_PLAYER_LEVEL_6", "Mestre");
		
		// TKS_PLAYER_NAME inside the share text is a token, not Portuguese. The hashtag and
		// trailing link are kept unchanged in every share message.
		langMap.Add("TK_SOCIAL_GENERAL_SHARE", "Eu estou jogando #TableTopSoccer - Baixe também e me adicione 'TKS_PLAYER_NAME' como amigo! http://download.example/game");
		// This text needs three tokens filled in: TKS_TEAM_NAME (the beaten team),
		// TKS_RESULT_SCORE and TKS_MY_NAME.
		langMap.Add("TK_SOCIAL_I_DEFEATED", "Eu acabei de derrotar TKS_TEAM_NAME TKS_RESULT_SCORE em #TableTopSoccer! Você acha que pode ganhar de mim? --TKS_MY_NAME http://download.example/game");
		// TKS_LEVEL_UP_RANK stands for the rank reached. TK_LEVELLED_UP below uses a different
		// token, TKS_NEW_RANK, for the same idea.
		langMap.Add("TK_SOCIAL_LEVEL_UP", "Eu atingi TKS_LEVEL_UP_RANK em #TableTopSoccer! http://download.example/game");

		// Holds two tokens: a count, TKS_WAITING_ON_GAMES_COUNT, and, after the line break, the
		// opponents TKS_WAITING_ON_GAMES_WITH.
		langMap.Add("TK_RESUMABLE_GAMES_PENDING", "Você tem TKS_WAITING_ON_GAMES_COUNT partidas salvas prontas para jogar agora!\nIncluindo jogos com TKS_WAITING_ON_GAMES_WITH");
		// The challenger's name arrives through TKS_CHALLENGED_BY_NAME. The next entry uses
		// TKS_PLAYER_NAME for the player being waited on.
		langMap.Add("TK_CHALLENGED_BY", "Você foi desafiado por TKS_CHALLENGED_BY_NAME para um novo jogo agora - você aceita?");
		langMap.Add("TK_WAITING_FOR_PLAYER", "Esperando que TKS_PLAYER_NAME aceite ou recuse seu desafio...");

		// The "\n\n" leaves a blank line between the congratulation and the medal note.
		langMap.Add("TK_LEVELLED_UP", "Parabéns - Você subiu para o nível TKS_NEW_RANK!\n\n Você tem uma Medalha de Jogador para mostrar ao mundo!");
		langMap.Add("TK_FORFEIT_CONFIRM", "Tem certeza que quer desistir dessa partida?");
		// Warns that the saved-game limit has been reached, and that opening saved games or
		// challenging offline friends stays blocked until one is abandoned. TK_CONFIRM_ABANDON two
		// lines down is the matching confirmation.
		langMap.Add("TK_GAME_LIMIT_WARNING", "Você atingiu o limite de jogos que podem ser salvos! Você não poderá abrir nenhum jogo salvo ou desafiar amigos offline enquanto não abandonar algum dos seus jogos já existentes!");
		langMap.Add("TK_NOTIFICATIONS_REQUEST", "Nós podemos te enviar notificações quando amigos te desafiam para jogos ou se seu oponente já tiver jogado em um jogo salvo");
		langMap.Add("TK_CONFIRM_ABANDON", "Tem certeza que quer abandonar essa partida?");
		langMap.Add("TK_WAITING_ON_DATA_FROM_SERVER", "Esperando dados do servidor... Provavelmente não demorará muito!");
		// Mentions iOS system settings by name, so it suits the iOS path rather than the desktop
		// one. TK_BTN_REENABLE_NOTIFICATIONS is the button label that goes with it.
		langMap.Add("TK_NOTIFICATIONS_REENABLED", "Suas notificações foram reativadas em nossos servidores - mas se você desabilitou-as nas configurações principais do iOS, não se esqueça de habilitá-las novamente!");

		// Same text as TK_BTN_BOOSTS further down, under a different key.
		langMap.Add("TK_BOOSTS", "Poderes");
		// These four first-use messages match boost types by their text: power is type 1, marking
		// is type 3, time is type 2 and speed is type 0.
		langMap.Add("TK_FIRST_USE_POWER_BOOST", "SUPER PODER!\n Seus jogadores agora podem passar a bola mais longe nesse turno!");
		// The limit of 3 players stated here matches TK_BOOST_DATA_DESC_TYPE_3, so both texts need
		// changing together.
		langMap.Add("TK_FIRST_USE_MARKING_MODE", "MODO DE MARCAÇÃO!\n Arraste e solte até 3 jogadores seus até os jogadores rivais e eles irão seguí-los até serem movidos para outro lugar");
		langMap.Add("TK_FIRST_USE_TIME_BOOST", "MAIS TEMPO!\n Você agora tem mais tempo para pensar! O Cronômetro do Tempo encheu-se novamente!");
		langMap.Add("TK_FIRST_USE_SPEED_BOOST", "Velocidade!!\n Todos os seus jogadores podem agora correr mais rápido nesse turno!");
		// The long-name set for boost types 0 to 5. The short-name set and the description set
		// that follow use the same index for the same boost, for example 3 for marking and 5 for
		// delay.
		langMap.Add("TK_BOOST_DATA_NAME_TYPE_0", "Velocidade");
		langMap.Add("TK_BOOST_DATA_NAME_TYPE_1", "Super poder");
		langMap.Add("TK_BOOST_DATA_NAME_TYPE_2", "Mais tempo");
		langMap.Add("TK_BOOST_DATA_NAME_TYPE_3", "Modo de marcação");
		langMap.Add("TK_BOOST_DATA_NAME_TYPE_4", "Combo");
		langMap.Add("TK_BOOST_DATA_NAME_TYPE_5", "Atraso");
		// Shorter labels for the same types 0 to 5. Only types 1, 2 and 3 differ from their long
		// names.
		langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_0", "Velocidade");
		langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_1", "Poder");
		langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_2", "Tempo");
		langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_3", "Marcação");
		langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_4", "Combo");
		langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_5", "Atraso");
		// Descriptions for types 0 to 5. Type 4 (combo) matches the pass-and-shoot behaviour
		// explained in TK_TUTORIAL_TEXT_TURN_20.
		langMap.Add("TK_BOOST_DATA_DESC_TYPE_0", "Todos os seus jogadores podem correr um pouco mais longe nesse turno.");
		langMap.Add("TK_BOOST_DATA_DESC_TYPE_1", "Seus jogadores podem passar a bola mais longe nesse turno.");
		langMap.Add("TK_BOOST_DATA_DESC_TYPE_2", "O Cronômetro do Tempo enche-se novamente.");
		langMap.Add("TK_BOOST_DATA_DESC_TYPE_3", "Até 3 jogadores seus seguem os jogadores rivais.");
		langMap.Add("TK_BOOST_DATA_DESC_TYPE_4", "Passe e chute em um turno.");
		langMap.Add("TK_BOOST_DATA_DESC_TYPE_5", "Um jogador seu espera um momento antes de se mover.");


		// --------------------- UI Text ---------------------------------------------

		langMap.Add("TK_BTN_SHOW_ARROW", "MOSTRAR A SETA");
		// Show/hide texts come in pairs, here and for boosts, tips and names, so a toggle button
		// can swap between two keys.
		langMap.Add("TK_BTN_HIDE_ARROW", "ESCONDER A SETA");
		langMap.Add("TK_BTN_SHOW_BOOSTS", "MOSTRAR PODERES");
		langMap.Add("TK_BTN_HIDE_BOOSTS", "ESCONDER PODERES");
		langMap.Add("TK_BTN_RETRY", "TENTAR NOVAMENTE");
		langMap.Add("TK_BTN_CREATE_ACCOUNT", "CRIAR CONTA");
		// Placeholder text for the username field. TK_TYPE_USERNAME holds a longer prompt.
		langMap.Add("TK_BTN_USERNAME_PLACEHOLDER", "usuário");
		langMap.Add("TK_BTN_PLAY", "Jogar");
		
		// Main-menu labels. TK_BTN_MM_QUIT and TK_BTN_QUIT are separate keys with different
		// capitalisation.
		langMap.Add("TK_BTN_RESUMABLE", "Salvos");
		langMap.Add("TK_BTN_MANAGE", "Meu Time");
		langMap.Add("TK_BTN_FRIENDS", "Amigos");
		langMap.Add("TK_BTN_BOOSTS", "Poderes");
		langMap.Add("TK_BTN_LEADERS", "Líderes");
		langMap.Add("TK_BTN_REPLAYS", "Replays");
		langMap.Add("TK_BTN_SETTINGS", "Configurações");
		langMap.Add("TK_BTN_MM_QUIT", "Sair");
		langMap.Add("TK_BTN_SHARE", "Compartilhar");
		
		// Play-mode choices: solo, tutorial, online or a friend challenge. These are followed by
		// the generic back and refresh labels.
		langMap.Add("TK_BTN_PLAY_SOLO", "Jogar sozinho");
		langMap.Add("TK_BTN_TUTORIAL", "Tutorial");
		langMap.Add("TK_BTN_PLAY_ONLINE", "Jogue Online");
		langMap.Add("TK_BTN_CHALLENGE_FRIEND", "Desafie um amigo");
		langMap.Add("TK_BTN_BACK", "VOLTAR");
		langMap.Add("TK_BTN_REFRESH", "ATUALIZAR");
		
		// Same text as TK_BTN_BACK_TO_GAME further down, under a different key.
		langMap.Add("TK_BTN_RESUME_NOW", "VOLTAR AO JOGO");
		langMap.Add("TK_BTN_WATCH_REPLAY", "ASSISTA O REPLAY");
		langMap.Add("TK_BTN_ABANDON_GAME", "ABANDONAR PARTIDA");
		
		langMap.Add("TK_BTN_NEXT_AVATAR", "PRÓXIMO AVATAR");
		langMap.Add("TK_BTN_BOOST_STORE", "LOJA DE PODERES");
		
		langMap.Add("TK_BTN_ADD_FRIEND", "ADICIONAR AMIGO");
		// Removes a friend, the opposite of TK_BTN_ADD_FRIEND just above. The key name is used as
		// it stands.
		langMap.Add("TK_BTN_DE_FRIEND", "REMOVER AMIGO");
		langMap.Add("TK_BTN_WATCH_RECENT_GAME", "ASSISTIR RECENTES");
		langMap.Add("TK_BTN_REENABLE_NOTIFICATIONS", "REATIVAR NOTIFICAÇÕES");
		
		langMap.Add("TK_BTN_CANCEL", "CANCELAR");
		langMap.Add("TK_BTN_REPLAY", "REPLAY");
		langMap.Add("TK_BTN_MENU", "MENU");
		langMap.Add("TK_BTN_CHANGE_CAMERA", "CÂMERA");
		// Relates to TK_TUTORIAL_TEXT_TURN_23, which tells the player to pick this option from the
		// game menu to continue later.
		langMap.Add("TK_BTN_RESUME_LATER", "VOLTAR AO JOGO DEPOIS");
		langMap.Add("TK_BTN_BACK_TO_GAME", "VOLTAR AO JOGO");
		langMap.Add("TK_BTN_FORFEIT", "DESISTIR");
		langMap.Add("TK_BTN_OK", "OK");
		langMap.Add("TK_BTN_VIEW_NOW", "VER AGORA");
		langMap.Add("TK_BTN_ACCEPT", "ACEITAR");
		// Pairs with TK_BTN_ACCEPT as the two answers to a TK_CHALLENGED_BY prompt.
		langMap.Add("TK_BTN_DECLINE", "DECLINAR");
		langMap.Add("TK_BTN_ABANDON", "ABANDONAR");

		langMap.Add("TK_BTN_SEARCH", "PESQUISAR");


		// The saved-games list title, followed by the text shown when that list has no games.
		langMap.Add("TK_TITLE_RESUMABLE_GAMES", "JOGOS SALVOS");
		langMap.Add("TK_TITLE_NO_RESUMABLE_GAMES", "Você não tem nenhum jogo salvo");
		langMap.Add("TK_TITLE_MANAGE_TEAM", "CUSTOMIZAR");
		langMap.Add("TK_TITLE_TEAM_NAME", "NOME DA EQUIPE");
		langMap.Add("TK_TITLE_FORMATION_TYPE", "FORMAÇÃO");
		langMap.Add("TK_TITLE_SHIRT_COLOR", "COR DA CAMISA");
		langMap.Add("TK_TITLE_AVAILABLE_NOW", "Disponível agora!");
		// Shown in place of the friend list when there are no friends yet.
		langMap.Add("TK_TITLE_NO_FRIENDS", "Você não adicionou nenhum amigo ainda! Por favor vá convencer alguns amigos a jogar Tabletop Soccer!");
		langMap.Add("TK_TITLE_ALL_FRIENDS", "TODOS OS AMIGOS");
		langMap.Add("TK_TITLE_ADD_FRIEND", "ADICIONAR AMIGO");
		// The two possible search outcomes, not found and "that's you", followed by the
		// in-progress text.
		langMap.Add("TK_TITLE_FRIEND_NOT_FOUND", "Não encontrado..");
		langMap.Add("TK_TITLE_FRIEND_IS_YOU", "Esse é você!!");
		langMap.Add("TK_TITLE_SEARCHING", "Procurando...");
		
		// Column titles for win/loss/draw records on the leaderboard screens.
		langMap.Add("TK_TITLE_WINS", "VITÓRIAS");
		langMap.Add("TK_TITLE_LOSSES", "DERROTAS");
		langMap.Add("TK_TITLE_DRAWS", "EMPATES");
		langMap.Add("TK_TITLE_LEADERBOARD_PAGE", "PLACAR GERAL");
		langMap.Add("TK_TITLE_TOP_TEAMS", "MELHORES TIMES");
		
		langMap.Add("TK_TITLE_GRAPHICS", "GRÁFICOS");
		// Graphics quality names from the fastest setting up to the best one.
		langMap.Add("TK_TITLE_GRAPHICS_LEVEL_FASTEST", "O mais rápido");
		langMap.Add("TK_TITLE_GRAPHICS_LEVEL_GOOD", "Bom");
		langMap.Add("TK_TITLE_GRAPHICS_LEVEL_GREAT", "Ótimo");
		langMap.Add("TK_TITLE_GRAPHICS_LEVEL_BEST", "Melhor");
		
		langMap.Add("TK_TITLE_REWATCHABLE_GAMES_TITLE", "ASSISTA JOGOS");
		langMap.Add("TK_TITLE_REWATCHABLE_PANEL_TITLE", "JOGOS RECENTES");
		
		// Kick-off title. TK_RECAP follows with its own key.
		langMap.Add("TK_TITLE_KICK_OFF", "INÍCIO");
		langMap.Add("TK_RECAP", "VER NOVAMENTE");

		// Matchmaking states: ready, finding a game, and searching.
		langMap.Add("TK_TITLE_GAME_READY", "JOGO PRONTO");
		langMap.Add("TK_TITLE_FINDING_GAME", "ENCONTRANDO JOGO");
		langMap.Add("TK_TITLE_SEARCHING_FOR_GAMES", "Procurando por jogos...");

		langMap.Add("TK_TITLE_GAME_DETAILS", "DETALHES DO JOGO");
		// Labels for points earned in one game and the running total.
		langMap.Add("TK_TITLE_POINTS_EARNED", "Ganho");
		langMap.Add("TK_TITLE_POINTS_TOTAL", "Total");

		// Short prefixes for a status word shown after them, either for the opponent or for the
		// player.
		langMap.Add("TK_OPPONENT_IS", "Oponente está");
		langMap.Add("TK_YOU_ARE", "Você está");
		// Short forfeit words. They are separate from the full TK_OPPONENT_FORFIETED message, and
		// each key spelling must match exactly.
		langMap.Add("TK_FORFIET", "Perder");
		langMap.Add("TK_FORFEITED", "Perdeu");
		langMap.Add("TK_YOU_FORFEIT", "Você perdeu");
		langMap.Add("TK_OPPONENT_FORFIETED_SHORT", "O oponente perdeu");

		// Short result and state words for game details.
		langMap.Add("TK_INCOMPLETE", "Incompleto");
		langMap.Add("TK_STILL_IN_PROGRESS", "Ainda em progresso");
		langMap.Add("TK_GOALS", "Gols");
		langMap.Add("TK_DRAW", "Empates");
		langMap.Add("TK_LOSS", "Perder");
		langMap.Add("TK_DEFEAT", "Derrotar");
		langMap.Add("TK_WIN", "Vencer");
		langMap.Add("TK_YOU_WIN", "Você venceu");

		langMap.Add("TK_READY", "PRONTO!");

		// Two tokens, TKS_TURN_NUM and TKS_MAX_TURNS, give the current turn and the total.
		langMap.Add("TK_TURN_STATUS", "TURNO TKS_TURN_NUM OF TKS_MAX_TURNS");
		langMap.Add("TK_WAITING_FOR_OPPONENT", "ESPERANDO OOPONENTE");
		langMap.Add("TK_WAITING_ON_SERVER", "ESPERANDO O SERVIDOR");
		langMap.Add("TK_PENDING_GAME", "JOGO PENDENTE");
		langMap.Add("TK_TOTAL_GOALS_SCORED", "Total de gols feitos:");
		
		langMap.Add("TK_TYPE_USERNAME", "Digite um nome de usuário...");

		// TKS_NEXT_RANK holds the next rank's name, presumably one of the TK_PLAYER_LEVEL texts.
		langMap.Add("TK_TITLE_RANK_PROGRESS", "AVANCE PARA TKS_NEXT_RANK");
		langMap.Add("TK_BTN_HIDE_TIPS", "ESCONDER DICAS");
		langMap.Add("TK_BTN_SHOW_TIPS", "MOSTRAR DICAS");

		// ------------------- Tutorial ---------------------------------------------

		langMap.Add("TUTORIAL_TEXT_1", "Ótimo - Nós passamos pela câmera e zoom.\nAmbos os times precisam movimentar seus jogadores antes que o tempo acabe - por enquanto o tempo está correndo devagar.\nSiga as dicas na tela e nós iremos prosseguir com os passes e movimentos...");
		// A quit button label placed among the tutorial texts. It is separate from TK_BTN_MM_QUIT
		// on the main menu.
		langMap.Add("TK_BTN_QUIT", "SAIR");
		// Tutorial steps are keyed by turn number but spread over several blocks of this
		// constructor. For example, turns 1 to 12 sit mostly under the Updates banner, and 16, 23
		// and 25 are also there.
		langMap.Add("TK_TUTORIAL_TEXT_TURN_13", "UAU - Esse foi um gol de muita sorte!\n\nAgora seu oponente tem a posse de bola - você deve roubá-la!\nVocê pode roubá-la encostando nela, então você precisa se antecipar a seu oponente.");
		
		langMap.Add("TK_TUTORIAL_TEXT_TURN_14", "Agora mova esse jogador para cá");
		langMap.Add("TK_TUTORIAL_TEXT_TURN_15", "Agora mova esse jogador");

		langMap.Add("TK_TUTORIAL_TEXT_TURN_17", "Agora PASSE a bola para cá");
		// The longest tutorial tip. It refers to pass accuracy and distance, the skills listed as
		// TK_SKILL_PASS_ACCURACY_SKILL and TK_SKILL_PASS_DISTANCE_SKILL.
		langMap.Add("TK_TUTORIAL_TEXT_TURN_18", "Você percebeu que a Área Vermelha de Passe fica maior quanto mais longe você passa? Se você fizer um passe muito longe, ele pode sair longe do esperado... A Eficácia do Passe e a Distância são habilidades que você pode melhorar conforme for jogando.");
		langMap.Add("TK_TUTORIAL_TEXT_TURN_19", "MOVA esse jogador para receber a bola");
		langMap.Add("TK_TUTORIAL_TEXT_TURN_20", "Agora, meu poder favorito - o COMBO!\nO combo permite que você PASSE E CHUTE em um turno - não se esqueça que o oponente pode sempre interceptar a bola se tocar nela, então cuidado...");
		langMap.Add("TK_TUTORIAL_TEXT_TURN_21", "Outro chute de sorte!\nIsso cobre o básico - Mas você terá muito mais pra aprender quando começar a jogar de verdade!");
			
		langMap.Add("TK_TUTORIAL_TEXT_TURN_22", "Conforme você jogar, você vai ganhando pontos que te permitem melhorar seus jogadores para seu estilo de jogo - Dê uma olhada na página 'Meu Time' para melhorar jogadores, customizar sua formação, time, nomes de jogadores e mais.");
		// The 4x points figure is repeated in TK_CUSTOM_PLAYERS_HELP_TEXT_4, so both need changing
		// if it changes. The text ends with a trailing "\n".
		langMap.Add("TK_TUTORIAL_TEXT_TURN_24", "Tenha em mente que você ganha 4x mais pontos quando enfrenta outros jogadores, portanto você pode melhorar MUITO mais rápido do que em jogos individuais.\n");
		
		// --------------------- On line messages ---------------
		langMap.Add("TK_ONLINE_RESUMABLE_GAME_PENDING", "Você foi adicionado à lista! Se suas notificações estão ativadas, nós lhe diremos quando seu jogo estiver pronto, ou fique de olho na lista de Jogos Salvos.");

		// The account-recovery flow uses these entries in order: email field, send button, intro,
		// "code sent" confirmation, then the code field.
		langMap.Add("TK_PLACEHOLDER_EMAIL", "Endereço de Email");
		langMap.Add("TK_BTN_RECOVER_ACCOUNT", "Recupere uma conta existente");
		langMap.Add("TK_BTN_SEND_EMAIL", "Envie email");
		langMap.Add("TK_TEXT_RECOVER_INTRO", "Se você já tem um usuário em TableTop Soccer, digite o e-mail associado com sua conta e nós iremos enviar um email com um código para recuperar ou transferir sua conta para esse aparelho!"); 
		langMap.Add("TK_TEXT_RECOVER_CONFIRM", "Nós te enviamos um código de recuperação - olhe seu email!");
		langMap.Add("TK_PLACEHOLDER_ENTER_RECOVER_CODE", "digite o código de recuperação");

		langMap.Add("TK_BTN_LATER", "Depois");
		// Recovery errors follow the same order: no email, invalid email, searching, email not
		// found, then no code, invalid code and code not found.
		langMap.Add("TK_ERROR_NO_EMAIL_ENTERED", "Por favor digite seu email...");
		langMap.Add("TK_ERROR_INVALID_EMAIL_ENTERED", "Por favor digite um email válido...");
		langMap.Add("TK_RECOVER_LOOKING_FOR_ACCOUNT", "Procurando sua conta...");
		langMap.Add("TK_ERROR_EMAIL_NOT_FOUND", "Esse endereço de email não está associado com uma conta");
		langMap.Add("TK_ERROR_NO_CODE_ENTERED", "Por favor digite seu código de recuperação...");
		langMap.Add("TK_ERROR_INVALID_CODE_ENTERED", "Por favor digite um código de recuperação válido...");
		langMap.Add("TK_ERROR_RECOVERY_KEY_NOT_FOUND", "O código não foi encontrado");

		// Announces the shootout. The 5 direction choices stated here match the penalty waiting
		// text TK_WAITING_ON_OPPOENT_PEN.
		langMap.Add("TK_TEXT_PENALTY_SHOOTOUT_STARTED", "Disputa de pênaltis!\n\nEssa partida precisa de um vencedor - seus jogadores agora irão se revezar para chutar pênaltis. A equipe com mais gols irá ganhar essa partida!\nVocê precisa decidir a direção do chute para 5 gols - Boa Sorte!"); 
		langMap.Add("TK_GOAL_ATTEMPT", "PÊNALTI");

		langMap.Add("TK_TITLE_POINTS", "PONTOS");
		// A fixed name for the goalkeeper, separate from the custom player names set through
		// TK_CUSTOMIZE_PLAYER_NAME.
		langMap.Add("TK_GOALKEEPER_NAME", "Goleiro");

		langMap.Add("TK_BTN_SAVE", "Salvar");
		// The button for zeroing points. TK_TEXT_RESET_POINTS and TK_BTN_RESET below explain and
		// confirm it.
		langMap.Add("TK_BTN_RESET_POINTS", "Zerar pontos");

		langMap.Add("TK_CUSTOMIZE_POINTS_AVAILABLE", "PONTOS DISPONÍVEIS:");
		langMap.Add("TK_CUSTOMIZE_PLAYER_TITLE", "PERSONALIZE SEUS JOGADORES");
		langMap.Add("TK_BTN_CUSTOMIZE_FORMATION", "PERSONALIZE SUA FORMAÇÃO");
		langMap.Add("TK_CUSTOMIZE_PLAYER_NAME", "Nome do jogador");
		// Appearance choices on the player customisation screen: sex, then the three token shapes.
		langMap.Add("TK_SEX_MALE", "Masculino");
		langMap.Add("TK_SEX_FEMALE", "Feminino");
		langMap.Add("TK_TOKEN_TYPE_SQUARE", "Quadrado");
		langMap.Add("TK_TOKEN_TYPE_CIRCLE", "Círculo");
		langMap.Add("TK_TOKEN_TYPE_DIAMOND", "Diamante");
		
		// Skill names: five outfield skills, then three goalkeeper skills. The help texts
		// TK_CUSTOM_PLAYERS_HELP_TEXT_2 and _3 describe the same set.
		langMap.Add("TK_SKILL_SHOOTING_SKILL", "Eficiência do chute");
		langMap.Add("TK_SKILL_TACKLING_SKILL", "Area de contato");
		langMap.Add("TK_SKILL_PASS_ACCURACY_SKILL", "Eficiência do passe");
		langMap.Add("TK_SKILL_PASS_DISTANCE_SKILL", "Distância do passe");
		langMap.Add("TK_SKILL_RUNNING_SPEED_SKILL", "Velocidade de corrida");
		langMap.Add("TK_SKILL_GOAL_KEEPER_SAVING", "Habilidade de defesa");
		langMap.Add("TK_SKILL_GOAL_KEEPER_THROWING_ACCURACY", "Eficiência do lançamento");
		langMap.Add("TK_SKILL_GOAL_KEEPER_THROWING_DISTANCE", "Distância do lançamento");

		langMap.Add("TK_CUSTOMIZE_PLAYER_SELECT_A_PLAYER", "Selecione um jogador à esquerda e mude seu nome, aparência física e use seus pontos disponíveis para customizar suas habilidades!");
		// TKS_POINTS_USED carries the number of points spent. The next entry is for changes that
		// touch only models or names, so no count is needed there.
		langMap.Add("TK_CUSTOMIZE_PLAYER_CONFIRM_BACK_TEXT", "Você realizou mudanças em seus jogadores! Você gastou TKS_POINTS_USED pontos melhorando seu time - você quer salvar essas alterações?");
		langMap.Add("TK_CUSTOMIZE_PLAYER_CONFIRM_BACK_WITH_MODEL_OR_NAME_CHANGES_TEXT", "Você quer salvar as alterações que você fez no time?");
		// The token string itself is also a key here, with a Portuguese value, so looking up
		// "TKS_POINTS_USED" yields that text.
		langMap.Add("TKS_POINTS_USED", "PONTOS_USADOS");

		langMap.Add("TK_BTN_NO", "Não");
		// Reuses TKS_POINTS_USED, this time for the number of points available rather than points
		// spent.
		langMap.Add("TK_BTN_UPGRADE_POINTS_AVAILABLE", "TKS_POINTS_USED Pontos Disponíveis");
		langMap.Add("TK_TEXT_RESET_POINTS", "Você pode zerar os pontos de seus jogadores e redistribuí-los na sua equipe novamente.");
		langMap.Add("TK_BTN_RESET", "Zerar");
		langMap.Add("TK_LABEL_SKILLS_CORE", "Principais habilidades:");
		langMap.Add("TK_LABEL_SKILLS_SPECIAL", "Habilidades especiais:");
		// The 50-point cost shown here is plain text with no token, so it will not follow any
		// change to the actual cost.
		langMap.Add("TK_LABEL_SKILLS_SPECIAL_DESC", "Essas habilidades poderosas requerem 50 pontos para serem aumentadas");
		langMap.Add("TK_LABEL_SKILLS_GOALKEEPER_SKILLS", "Habilidades do goleiro:");

		// Commentary lines. Each uses TKS_COMMENTARY_PLAYER_ID for the player involved.
		langMap.Add("TK_COMMENTARY_TEXT_KEY2", "Passe ruim de TKS_COMMENTARY_PLAYER_ID");
		langMap.Add("TK_COMMENTARY_TEXT_KEY4", "TKS_COMMENTARY_PLAYER_ID tenta um gol...");
		langMap.Add("TK_COMMENTARY_INTERCEPT_FIRST", "TKS_COMMENTARY_PLAYER_ID está com a bola");

		langMap.Add("TK_BTN_SHOW_NAMES", "MOSTRAR NOMES");
		langMap.Add("TK_BTN_HIDE_NAMES", "ESCONDER NOMES");

		// The player-name counterpart of TK_USERNAME_NOT_ALLOWED.
		langMap.Add("TK_CUSTOM_PLAYER_NAME_NOT_ALLOWED", "Desculpe - nossos advogados não aprovaram o nome do jogador... Você terá que escolher outro");

		// The two formation variants, without the ball and with it. TK_FORMATION_INVALID applies
		// only to the second.
		langMap.Add("TK_BTN_FORMATION_WITHOUT_BALL", "Sem a bola");
		langMap.Add("TK_BTN_FORMATION_WITH_BALL", "Com a bola");

		langMap.Add("TK_TITLE_FORMATIONS_PAGE", "FORMAÇÃO");
		langMap.Add("TK_TEXT_FORMATIONS_PAGE", "Arraste seus jogadores para onde você quer que eles estejam posicionados no início do jogo. Quando 'Com a bola' estiver selecionado, você deve ter um jogador no campo com a bola");
		// The rule stated here matches TK_TEXT_FORMATIONS_PAGE: a "with the ball" formation needs
		// a player on the ball's square before it can be saved.
		langMap.Add("TK_FORMATION_INVALID", "Sua formação 'Com a bola' não é válida - você deve ter um jogador no mesmo campo que a bola! Você precisa consertar isso antes de salvar.");
		// The two camera-movement options shown under TK_TITLE_SCROLL_DIRECTION. The second key is
		// used as spelled.
		langMap.Add("TK_TITLE_SCROLL_DIRECTION_NORMAL", "Normal");
		langMap.Add("TK_TITLE_SCROLL_DIRECTION_REVERESED", "Revertido");
		langMap.Add("TK_REPLAY_NOT_CURRENTLY_AVAILABLE", "Desculpe - Esse replay foi criado em uma versão antiga do jogo e não está mais disponível.");
		langMap.Add("TK_PENALTYS", "Pênaltis");
		langMap.Add("TK_BTN_HELP", "Ajuda");

		// The 300-point cap per player is plain text, next to TK_MAX_POINTS_REACHED below.
		langMap.Add("TK_CUSTOM_PLAYERS_HELP_TEXT_1", "Customize os nomes de seus jogadores, sua aparência e melhore suas habilidades usando os pontos ganhos nas partidas.\n\nCada jogador pode receber até 300 pontos - então você terá que melhorar cada um dos seus jogadores! Se você mudar de ideia sobre como customizou seus jogadores, você pode cancelar e ter todos os pontos de volta para gastá-los novamente.");
		// One skill per line after the "\n". Its wording differs slightly from the TK_SKILL_*
		// labels.
		langMap.Add("TK_CUSTOM_PLAYERS_HELP_TEXT_2", "Você pode melhorar a seguinte habilidade do Jogador:\nHabilidade de Chute: Aumenta a efficácia de fazer gols\nÁrea de contato: Facilita a roubada de bola\nEficácia do passe: Aumenta a eficácia de passes longos\nVelocidade de corrida: Permite ao jogador se mover mais 1 espaço\nDistância do passe: Permite ao jogador passar a bola 1 espaço mais longe");
		langMap.Add("TK_CUSTOM_PLAYERS_HELP_TEXT_3", "Você pode melhorar as seguintes habilidades do goleiro:\nHabilidade de defesa: Aumenta a chance de defender gols\nEficiência do lançamento: Aumenta a eficiência de lançamentos longos\nDistância do lançamento: Permite ao goleiro se mover mais 1 espaço");
		langMap.Add("TK_CUSTOM_PLAYERS_HELP_TEXT_4", "Ganhe mais pontos jogando online. Você ganha 4x mais pontos jogando online do que jogando sozinho - então saia por aí e teste suas habilidades!");

		langMap.Add("TK_MAX_POINTS_REACHED", "MÁXIMO DE PONTOS ATINGIDO!");
		langMap.Add("TK_TOTAL_POINTS", "Pontos para melhorar:");
		langMap.Add("TK_WAITING_ON_OPPOENT_PEN", "Esperando seu oponente escolher as direções de pênaltis dele...");

		// Explains that only one device can be logged in at a time, and that entering here
		// disconnects the other device.
		langMap.Add("TK_ERROR_LOGGED_OUT", "Essa conta foi acessada de outro dispositivo! Você só pode estar logado em uma conta por vez. Se você entrar aqui, o outro dispositivo será desconectado...");



		// --------------------- Updates --------------------------

		langMap.Add("TK_BTN_CHANGE_RESOLUTION", "Mudar resolução");
		// Display-mode labels: the resolution title, then full screen and windowed.
		langMap.Add("TK_RESOLUTION_TITLE", "RESOLUÇÃO");
		langMap.Add("TK_BTN_FULL_SCREEN", "Tela cheia");
		langMap.Add("TK_BTN_WINDOWED", "Modo de janela");


		// The 8-boosts-per-match limit is stated only here as fixed text.
		langMap.Add("TK_TUTORIAL_TEXT_TURN_16", "Bela roubada - Faça algo inesperado e use um SUPER PODER!\nVocê pode usar só 8 poderes por partida, então use-os com sabedoria. Você pode ativá-los clicando nos botões de PODER no topo da tela.");
		
		// Drag-and-drop tutorial prompts for turns 5, 2, 9 and 11, in that order.
		langMap.Add("TK_TUTORIAL_TEXT_TURN_5", "ARRASTE até o quadrado ROXO e SOLTE");
		langMap.Add("TK_TUTORIAL_TEXT_TURN_2", "Agora ARRASTE até o quadrado ROXO e SOLTE");
		langMap.Add("TK_TUTORIAL_TEXT_TURN_9", "ARRASTE E SOLTE para terminar o movimento");
		langMap.Add("TK_TUTORIAL_TEXT_TURN_11", "ARRASTE E SOLTE para passar a bola para cá");

		// The title above the normal and reversed options added earlier.
		langMap.Add("TK_TITLE_SCROLL_DIRECTION", "MOVIMENTO DA CÂMERA");

		// A long tip. The "\n\n" breaks separate the explanation from the offer to stop waiting.
		langMap.Add("TK_WAITING_FOR_GAME_TIP", "Seu jogo começará quando o outro jogador estiver disponível - Nós tentaremos encontrar um jogador com o mesmo nível de habilidade.\n\nNão quer esperar?\nClique em Disponível para ser adicionado a lista de jogadores em espera e o jogo aparecerá no Meu Principal quando estiver pronto.");
		// Hint for holding the timer to speed it up. TK_TUTORIAL_TEXT_END_FIRST_TURN describes the
		// same action.
		langMap.Add("TK_SPEED_UP_TIMER_TIP_TEXT", "CLIQUE E SEGURE AQUI PARA AUMENTAR A VELOCIDADE...");

		// Desktop control hints for mouse and keyboard. The camera-zoom text is identical to
		// TK_TUTORIAL_TEXT_TURN_7.
		langMap.Add("TK_HELP_TIP_MOVE", "Clique e arraste jogadores para movê-los");
		langMap.Add("TK_HELP_TIP_PASS", "Clique duas vezes e arraste para um espaço vazio para passar a bola");
		langMap.Add("TK_HELP_TIP_CAM_ZOOM", "Zoom da câmera - Roda do mouse ou Z/X");

		// Camera steps of the tutorial: move the camera, then zoom.
		langMap.Add("TK_TUTORIAL_TEXT_TURN_6", "Movimente a câmera - CLIQUE COM O BOTÃO DIREITO e ARRASTE");
		langMap.Add("TK_TUTORIAL_TEXT_TURN_7", "Zoom da câmera - Roda do mouse ou Z/X");
	
		// Tutorial turns 1, 4, 8, 10 and 12 use click-and-hold or double-click wording, in step
		// with the help tips above.
		langMap.Add("TK_TUTORIAL_TEXT_TURN_1", "Comece passando a bola - CLIQUE DUAS VEZES E SEGURE EM QUALQUER ESPAÇO VAZIO");
		
		langMap.Add("TK_TUTORIAL_TEXT_TURN_4", "Para mover um jogador, apenas CLIQUE E SEGURE");
		// Uses two line breaks to split three points: how to end the turn, how to speed up the
		// timer, and how normal play differs.
		langMap.Add("TK_TUTORIAL_TEXT_END_FIRST_TURN", "Agora que você já disse a alguns jogadores o que fazer, você pode terminar o turno.\nO turno termina quando o tempo acaba, ou você pode acelerá-lo se você CLICAR e SEGURAR o tempo.\nNum jogo normal, você pode mover todos os seus jogadores e mudar seus movimentos - até o tempo acabar!");
		langMap.Add("TK_TUTORIAL_TEXT_TURN_8", "CLIQUE E SEGURE esse jogador para começar a movimentá-lo");
		langMap.Add("TK_TUTORIAL_TEXT_TURN_10", "Faça outro passe - CLIQUE DUAS VEZES E SEGURE em qualquer espaço VAZIO");
		langMap.Add("TK_TUTORIAL_TEXT_TURN_12", "Você está perto o suficiente para CHUTAR! CLIQUE no botão de chutar");
		langMap.Add("TK_TUTORIAL_TEXT_TURN_23", "Jogue daqui alguns dias escolhendo Continuar Depois no Menu do Jogo - Jogos esperando por você aparecerão no Menu Principal\nDesafie seus Amigos adicionando-os através da tela de Amigos!");
		// The closing tutorial message, at turn 25.
		langMap.Add("TK_TUTORIAL_TEXT_TURN_25", "Obrigado por jogar TableTop Soccer!\nTableTop Soccer está disponível no sistema iOS também - confira pelo seu celular e receba notificações.\nBoa sorte e aproveite o jogo!");

		// A prompt to add an email address. The following entry repeats the reason in a shorter
		// form.
		langMap.Add("TK_TEXT_SUGGEST_ADD_EMAIL", "Você ainda não definiu um endereço de email para sua conta - se você deletar o jogo ou quiser conectar sua conta com seu celular, nós precisamos de um endereço de email.\nNós só iremos enviar emails quando você quiser recuperar sua conta e nunca venderemos suas informações!");
		langMap.Add("TK_TEXT_OPTIONAL_EMAIL_SET", "Associe sua conta com o seu email, permitindo que você conecte-se ao Steam ou ao seu celular para jogar em múltiplos aparelhos e recupere sua conta se um dia você precisar.");

		// Offers the tutorial now or later from the main menu.
		langMap.Add("TK_START_TUTORIAL_POPUP_TEXT", "Bem-vindo!\n\nObrigado por jogar TableTop Soccer - Novos jogadores devem começar com o Tutorial. Você pode começar agora ou depois através do Menu Principal!");

		// Tabs and titles for the settings screen's audio and general sections.
		langMap.Add("TK_BTN_AUDIO", "ÁUDIO");
		langMap.Add("TK_BTN_MAIN", "GERAL");
		langMap.Add("TK_TITLE_MUSIC_VOLUME", "VOLUME DA MÚSICA");
		langMap.Add("TK_TITLE_SOUNDFX_VOLUME", "VOLUME DOS SONS");

		// Titles for the credits screen. Names are not stored in this table.
		langMap.Add("TK_TITLE_CREDITS", "CRÉDITOS");
		langMap.Add("TK_BTN_CREDITS", "Créditos");
		langMap.Add("TK_CREDITS_INTRO", "As pessoas a seguir foram fundamentais para me ajudar a tornar o TableTop Soccer o que ele é - MUITO obrigado a todas essas pessoas incríveis!");

		langMap.Add("TK_CREDITS_TITLE_CODING", "Programação e gráficos:");
		langMap.Add("TK_CREDITS_TITLE_SOUND", "Música e engenharia de som:");
		langMap.Add("TK_CREDITS_TITLE_EDITOR", "Editor sênior");
		langMap.Add("TK_CREDITS_TITLE_TRANSLATOR", "Tradutor sênior");
		langMap.Add("TK_CREDITS_TITLE_TESTERS", "Testadores");

		// Each language name is written in Portuguese, except TK_RUSSIAN, which keeps its own
		// script.
		langMap.Add("TK_TITLE_LANGUAGE", "IDIOMAS");
		langMap.Add("TK_DUTCH", "Holandês");
		langMap.Add("TK_ENGLISH", "Inglês");
		langMap.Add("TK_FRENCH", "Francês");
		langMap.Add("TK_ITALIAN", "Italiano");
		langMap.Add("TK_SPANISH", "Espanhol");
		langMap.Add("TK_RUSSIAN", "Русский");
		langMap.Add("TK_PORTUGUESE", "Português");


		// The two challenge modes, live or saved, followed by the friends' presence labels.
		langMap.Add("TK_BTN_CHALLENGE_LIVE", "Inicie um jogo online");
		langMap.Add("TK_BTN_CHALLENGE_RESUMABLE", "Inicie um jogo salvo");
		langMap.Add("TK_OFFLINE_FRIENDS", "Offline");
		langMap.Add("TK_ONLINE_FRIENDS", "Agora online");

		langMap.Add("TK_EXIT_CONFIRM", "Tem certeza de que quer sair?");

		// Shown to a banned account. The contact address is part of the fixed text.
		langMap.Add("TK_BANNED", "Desculpe - você foi denunciado muitas vezes por seus oponentes, por isso te adicionamos à lista de banimento... Se você acha que foi por engano, mande-nos um email: admin@support.example");

		// The report-player explanation. TK_BTN_REPORT and TK_REPORT_PLAYER_CONFIRMED follow it in
		// the same flow.
		langMap.Add("TK_REPORT_PLAYER", "Você acha que seu oponente está roubando ou enganando? Você pode denunciá-lo aqui e nós iremos investigar. Lembre-se, algumas pessoas são realmente muito boas - seja honesto, se seu oponente é melhor do que você, aceite!\n\nPor favor não abuse das denúncias, ou nós iremos ignorar as futuras denúncias vindas de você...");
		langMap.Add("TK_BTN_REPORT", "Denunciar");

		langMap.Add("TK_REPORT_PLAYER_CONFIRMED", "OK- Obrigado por nos contar, nós iremos dar uma olhada nessa partida nos nossos registros. Se nós acharmos que eles estão roubando, nós tomaremos providências.");
		
		
		// Entry buttons for the two report flows, player and bug.
		langMap.Add("TK_BTN_REPORT_PLAYER", "Denunciar jogador");
		langMap.Add("TK_BTN_REPORT_BUG", "Denunciar erro");

		// Bug-report screen texts in the order shown: intro, description prompt, thanks, then the
		// submit button.
		langMap.Add("TK_REPORT_BUG_INTRO", "Se você acha que encontrou um erro, por favor nos diga que daremos uma olhada!");
		langMap.Add("TK_REPORT_BUG_DESC", "Descreva o erro o mais detalhadamente possível - e se você puder, descreva como podemos reproduzi-lo...");
		langMap.Add("TK_REPORT_BUG_OUTRO", "Obrigado por gastar seu tempo para enviar um relatório de erro. Nós iremos checar assim que possível.");
		langMap.Add("TK_REPORT_BUG_SUBMIT", "Enviar erro");

		// Labels for the friend screens: the most recent game, friends currently in a game, and
		// the friend-name search field.
		langMap.Add("TK_MOST_RECENT_GAME", "O último jogo");
		langMap.Add("TK_IN_GAME_FRIENDS", "Em Jogo Agora");
		langMap.Add("TK_ENTER_FRIEND_NAME", "Digite amigo nome...");


		
		
	}
	
}
