/*
 * Supplies the Russian text for the game's interface by filling the langMap it inherits from
 * LangFile with pairs of a key and a translated string. All of the work is one constructor that
 * runs Add calls from top to bottom; nothing is computed, formatted or looked up here. Nearly
 * every key begins with TK_; the exceptions are TUTORIAL_TEXT_1 and TKS_POINTS_USED. Many values
 * carry TKS_ tokens inside the text as literal characters. Entries are grouped loosely by screen:
 * errors and in-match notices, boosts, buttons, titles, tutorial, account recovery, player
 * customizing, settings, credits and reporting.
 */
using UnityEngine;

/// <summary>
/// Russian extends LangFile and declares no fields or methods of its own; its only contribution is
/// the content its constructor puts into langMap.
/// </summary>
public class Russian : LangFile 
{
    /// <summary>
    /// The map holds these entries once new Russian() has returned. The first argument of each Add
    /// is the key, and the second is the Russian text shown to the player.
    /// </summary>
    public Russian()
    {
        // The two BALL_CONFLICT messages share their first line ("Oops, conflict detected!") and
        // differ only in where the referee moved the ball: to another player here, and to a free
        // grid cell in the next entry. The \n splits each message into a heading line and an
        // explanation line.
        langMap.Add("TK_BALL_CONFLICT_TO_PLAYER","Упс - Обнаружен Конфликт!\nРефери обнаружил конфликт между вами и вашим оппонентом и мяч был перемещен к другому игроку");
        langMap.Add("TK_BALL_CONFLICT_TO_GRID","Упс - Обнаружен Конфликт!\nРефери обнаружил конфликт между вами и вашим оппонентом и мяч был перемещен в свободную клетку");
        // The connection and version errors follow the same two-line pattern: a short exclamation
        // before \n and the detail after it.
        langMap.Add("TK_ERROR_SERVER_CONNECTION","Упс - Что-то пошло не так.\nЛибо у вас проблемы с подключением к интернету, либо у нас проблемы с сервером!");
        langMap.Add("TK_ERROR_WRONG_VERSION","У вас не самая свежая версия!\nВам нужно обновить игру, прежде чем вы сможете начать играть");
        langMap.Add("TK_ERROR_LOGIN_FAILED", "Ошибка авторизации");
        langMap.Add("TK_USERNAME_NOT_ALLOWED","Просим прощения, но нашим адвокатам не нравится этот выбор… Вам придется попробовать снова");
        langMap.Add("TK_SERVER_ERROR","Упс… Кажется, что-то пошло не так!");
        langMap.Add("TK_SIGNUP_ERROR_EXISTING_NAME","Простите, но это имя уже занято");
        // TKS_MIN_USERNAME_LENGTH here, and TKS_MAX_USERNAME_LENGTH in the next entry, stand in
        // the text as plain characters, and neither string holds a number of its own. Any
        // rewording has to keep each token spelled exactly.
        langMap.Add("TK_USERNAME_MIN_LENGTH", "Минимум TKS_MIN_USERNAME_LENGTH знаков!");
        langMap.Add("TK_USERNAME_MAX_LENGTH", "Максимум TKS_MAX_USERNAME_LENGTH знаков!");
        langMap.Add("TK_OPPONENT_FORFIETED", "Ваш оппонент отменил игру");
        // The text tells the player that the game will move to the resumable games list; it does
        // not itself say that the opponent is offline.
        langMap.Add("TK_OPPONENT_IS_OFFLINE", "Игра будет перемещена в Список Возобновляемых Игр");
        langMap.Add("TK_PICK_SHOOT_DIR", "Выберите Направление Для Удара");
        // The three shot outcomes are short uppercase words: save with no punctuation, miss with
        // one exclamation mark, and goal with two.
        langMap.Add("TK_GOAL_SAVED", "СЭЙВ");
        langMap.Add("TK_GOAL_MISSED", "МИМО!");
        langMap.Add("TK_GOAL_SCORED", "ГОЛ!!");
        // The label ends with a colon and holds no token, so the count of remaining boosts has to
        // be shown next to this string rather than inside it.
        langMap.Add("TK_BOOSTS_REMAINING_IN_GAME", "ДОСТУПНО УЛУЧШЕНИЙ:");
        // Both waiting messages end in a mix of the ellipsis character and plain dots, kept
        // exactly as typed.
        langMap.Add("TK_WAITING_FOR_OPPONENT_TO_BE_DONE", "Ожидаем Пока Ваш Оппонент Закончит Свой Ход…..");
        langMap.Add("TK_WAITING_FOR_AI_TO_BE_DONE", "Все еще думает….");
        langMap.Add("TK_REPLAYING_LAST_FEW_TURNS", "Повторяем несколько предыдущих ходов..");
        // These are match-phase notices for nearly half time, the second half, and nearly the end
        // of the game.
        langMap.Add("TK_ALMOST_HALF_TIME", "Почти Перерыв");
        langMap.Add("TK_SECOND_HALF", "Второй Тайм");
        langMap.Add("TK_ALMOST_END_GAME", "Почти Конец Игры");
        langMap.Add("TK_PLAYERS_MOVING", "Игроки Перемещаются...");
        // The boost notices cover four cases: the opponent, the home team, the away team and both
        // teams. Only the last one uses the plural noun "Улучшения".
        langMap.Add("TK_OPPONENT_USED_BOOST","Противник Использовал Улучшение!");
        langMap.Add("TK_HOME_TEAM_USED_BOOSTS", "Домашняя Команда Использовала Улучшение!");
        langMap.Add("TK_AWAY_TEAM_USED_BOOSTS", "Команда Гостей Использовала Улучшение!");
        langMap.Add("TK_BOTH_TEAM_USED_BOOSTS", "Обе Команды Использовали Улучшения!");
        // There are four shirt colours. BLUE is rendered with the word for light blue, "Голубой".
        langMap.Add("TK_COLOR_TEAL","Бирюзовый");
        langMap.Add("TK_COLOR_RED","Красный");
        langMap.Add("TK_COLOR_BLUE","Голубой");
        langMap.Add("TK_COLOR_YELLOW","Желтый");
        // There are six player ranks, numbered 1 to 6 from newcomer to master. For example, the
        // key for level 3 is TK_PLAYER_LEVEL_3, which reads "Продвинутый" (advanced).
        langMap.Add("TK_PLAYER_LEVEL_1","Новичок");
        langMap.Add("TK_PLAYER_LEVEL_2","Начинающий");
        langMap.Add("TK_PLAYER_LEVEL_3", "Продвинутый");
        langMap.Add("TK_PLAYER_LEVEL_4", "Профессионал");
        langMap.Add("TK_PLAYER_LEVEL_5", "Эксперт");
        langMap.Add("TK_PLAYER_LEVEL_6", "Мастер");
        // The share texts put tokens for names, score and rank next to a hashtag and a link. The
        // hashtag and the link are fixed characters in the strings, so they read the same in every
        // share.
        langMap.Add("TK_SOCIAL_GENERAL_SHARE", "Я играю в  #TableTopSoccer на iOS - Скачайте игру и добавьте меня 'TKS_PLAYER_NAME' в друзья! http://share.example/game");
        // This string carries three tokens: TKS_TEAM_NAME, TKS_RESULT_SCORE and TKS_MY_NAME. The
        // last one follows two hyphens, as a signature.
        langMap.Add("TK_SOCIAL_I_DEFEATED", "Я только что выиграл у TKS_TEAM_NAME TKS_RESULT_SCORE в #TableTopSoccer! Думаешь, ты круче меня? --TKS_MY_NAME http://share.example/game");
        langMap.Add("TK_SOCIAL_LEVEL_UP", "Я только что получил уровень TKS_LEVEL_UP_RANK в #TableTopSoccer! http://share.example/game");
        // There are two tokens here. TKS_WAITING_ON_GAMES_COUNT gives how many games, and
        // TKS_WAITING_ON_GAMES_WITH names the opponents on a second line after \n. The noun after
        // the count has one fixed grammatical form, so it does not change with the number.
        langMap.Add("TK_RESUMABLE_GAMES_PENDING", "У вас TKS_WAITING_ON_GAMES_COUNT возобновляемых игры, готовых для продлжения\nвключая игры с TKS_WAITING_ON_GAMES_WITH");
        // TKS_CHALLENGED_BY_NAME names the challenger. The question asks for a yes or no, which
        // matches TK_BTN_ACCEPT and TK_BTN_DECLINE further down.
        langMap.Add("TK_CHALLENGED_BY", "Вам бросил вызов TKS_CHALLENGED_BY_NAME для начала новой игры - вы принимаете его?");
        langMap.Add("TK_WAITING_FOR_PLAYER", "Ожидаем решение TKS_PLAYER_NAME о принятии или отклонении вашего вызова…");
        // The \n\n leaves an empty line between the congratulation, which carries TKS_NEW_RANK,
        // and the sentence about the badge.
        langMap.Add("TK_LEVELLED_UP", "Поздравляем - Вы только что заработали новый ранг - TKS_NEW_RANK!\n\n И получаете новый Блестящий Значок, чтобы показать его всему миру!");
        // The buttons that answer this question are TK_BTN_FORFEIT and TK_BTN_CANCEL. Their values
        // are the plain words "ДА" (yes) and "НЕТ" (no), not names of actions.
        langMap.Add("TK_FORFEIT_CONFIRM", "Вы Уверены, Что Вы Хотите Отменить Эту Игру?");
        // The warning about the resumable-game limit gives no number for the limit, so the text
        // stays valid whatever the limit is.
        langMap.Add("TK_GAME_LIMIT_WARNING", "Вы достигли лимита возобновляемых игр! Вы не сможете продолжить игры или вызывать друзей, находящихся не в сети, пока не отмените или не закончите одну или несколько возобновляемых игр!");
        langMap.Add("TK_NOTIFICATIONS_REQUEST", "Мы можем отправить уведомление, когда друг бросит вам вызов или оппонент сделает свой ход в возобновляемой игре");
        langMap.Add("TK_CONFIRM_ABANDON", "Вы уверены, что вы хотите покинуть эту игру?");
        langMap.Add("TK_WAITING_ON_DATA_FROM_SERVER", "Ожидание получения данных с сервера… Надеемся, что это не займет много времени!");
        // The message says notifications are back on for the server, and it reminds the player
        // that the device's own settings are separate.
        langMap.Add("TK_NOTIFICATIONS_REENABLED", "Ваши уведомления были заново включены на наших серверах - но если вы включали их в основных настройках iOS, то не забудьте снова их включить!");
        langMap.Add("TK_BOOSTS","Улучшения");
        // Each of the four FIRST_USE texts has an uppercase heading, then \n, then a space, then
        // the explanation. The leading space after \n is part of every one of these values.
        langMap.Add("TK_FIRST_USE_POWER_BOOST", "УЛУЧШЕНИЕ СИЛЫ!\n Ваш игрок может отдавать передачу дальше в течение этого хода!");
        // The limit of 3 marked players is literal text here and in TK_BOOST_DATA_DESC_TYPE_3.
        // Neither string carries a token, so changing that number means editing both strings.
        langMap.Add("TK_FIRST_USE_MARKING_MODE", "РЕЖИМ ОПЕКИ!\n Перетащите до 3 своих игроков на игроков оппонента и они будут преследовать их");
        langMap.Add("TK_FIRST_USE_TIME_BOOST", "БОЛЬШЕ ВРЕМЕНИ!\n Теперь у вас больше времени для хода! Таймер Хода полностью обнулен!");
        langMap.Add("TK_FIRST_USE_SPEED_BOOST", "СКОРОСТЬ!!\n Все ваши игроки могут пробежать немного дальше в этом ходе!");
        // Boost types 0 to 5 each have three parallel keys: a full name, a short name and a
        // description, matched by the final number. Type 0 is speed, 1 is power, 2 is time, 3 is
        // marking, 4 is combo and 5 is delay. For example, type 1 gives "Улучшение силы", "Сила"
        // and the description about longer passes.
        langMap.Add("TK_BOOST_DATA_NAME_TYPE_0", "Скорость");
        langMap.Add("TK_BOOST_DATA_NAME_TYPE_1", "Улучшение силы");
        langMap.Add("TK_BOOST_DATA_NAME_TYPE_2", "Больше времени");
        langMap.Add("TK_BOOST_DATA_NAME_TYPE_3", "Режим опеки");
        langMap.Add("TK_BOOST_DATA_NAME_TYPE_4", "Комбо");
        langMap.Add("TK_BOOST_DATA_NAME_TYPE_5", "Задержка");
        // The short names of types 0, 4 and 5 are the same words as their full names. Types 1, 2
        // and 3 use one shorter noun.
        langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_0", "Скорость");
        langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_1", "Сила");
        langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_2", "Время");
        langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_3", "Опека");
        langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_4", "Комбо");
        langMap.Add("TK_BOOST_DATA_SHORT_NAME_TYPE_5", "Задержка");
        // The description of type 2 says the turn timer is full again, in line with
        // TK_FIRST_USE_TIME_BOOST above.
        langMap.Add("TK_BOOST_DATA_DESC_TYPE_0", "Все ваши игроки могут пробежать немного дальше в этом ходе.");
        langMap.Add("TK_BOOST_DATA_DESC_TYPE_1", "Ваши игроки могут отдавать передачу дальше в этом ходе.");
        langMap.Add("TK_BOOST_DATA_DESC_TYPE_2", "Таймер хода снова полон.");
        langMap.Add("TK_BOOST_DATA_DESC_TYPE_3", "До 3 ваших игроков преследуют игроков оппонента.");
        langMap.Add("TK_BOOST_DATA_DESC_TYPE_4", "Пас и удар в одном ходе.");
        langMap.Add("TK_BOOST_DATA_DESC_TYPE_5", "Один из ваших игроков немного ждёт, прежде чем двигаться.");
        // Buttons that toggle come in SHOW/HIDE pairs, all in uppercase: the arrow and boosts
        // here, and tips and names further down.
        langMap.Add("TK_BTN_SHOW_ARROW","ПОКАЗАТЬ СТРЕЛКУ");
        langMap.Add("TK_BTN_HIDE_ARROW","СПРЯТАТЬ СТРЕЛКУ");
        langMap.Add("TK_BTN_SHOW_BOOSTS","ПОКАЗАТЬ УЛУЧШЕНИЯ");
        langMap.Add("TK_BTN_HIDE_BOOSTS","СПРЯТАТЬ УЛУЧШЕНИЯ");
        langMap.Add("TK_BTN_RETRY","ПОВТОРИТЬ");
        langMap.Add("TK_BTN_CREATE_ACCOUNT","СОЗДАТЬ АККАУНТ");
        // The username placeholder is lowercase "имя", unlike the uppercase labels around it.
        langMap.Add("TK_BTN_USERNAME_PLACEHOLDER","имя");
        // The main-menu labels from here to TK_BTN_CHALLENGE_FRIEND use title case. The buttons
        // from TK_BTN_BACK to TK_BTN_SEARCH are all uppercase.
        langMap.Add("TK_BTN_PLAY", "Играть");
        langMap.Add("TK_BTN_RESUMABLE", "Возобновляемые");
        langMap.Add("TK_BTN_MANAGE", "Моя Команда");
        langMap.Add("TK_BTN_FRIENDS", "Друзья");
        langMap.Add("TK_BTN_BOOSTS", "Улучшения");
        langMap.Add("TK_BTN_LEADERS", "Лидеры");
        langMap.Add("TK_BTN_REPLAYS", "Повторы");
        langMap.Add("TK_BTN_SETTINGS", "Настройки");
        langMap.Add("TK_BTN_MM_QUIT", "Выход");
        langMap.Add("TK_BTN_SHARE", "Поделиться");
        langMap.Add("TK_BTN_PLAY_SOLO", "Играть Соло");
        langMap.Add("TK_BTN_TUTORIAL", "Обучение");
        langMap.Add("TK_BTN_PLAY_ONLINE", "Играть Онлайн");
        langMap.Add("TK_BTN_CHALLENGE_FRIEND", "Вызвать Друга");
        langMap.Add("TK_BTN_BACK", "НАЗАД");
        langMap.Add("TK_BTN_REFRESH", "ОБНОВИТЬ");
        langMap.Add("TK_BTN_RESUME_NOW", "ВОЗОБНОВИТЬ");
        langMap.Add("TK_BTN_WATCH_REPLAY", "СМОТРЕТЬ ПОВТОР");
        langMap.Add("TK_BTN_ABANDON_GAME", "ПОКИНУТЬ ИГРУ");
        langMap.Add("TK_BTN_NEXT_AVATAR", "СЛЕДУЮЩИЙ АВАТАР");
        langMap.Add("TK_BTN_BOOST_STORE", "МАГАЗИН УЛУЧШЕНИЙ");
        langMap.Add("TK_BTN_ADD_FRIEND", "ДОБАВИТЬ ДРУГА");
        langMap.Add("TK_BTN_DE_FRIEND", "УДАЛИТЬ ДРУГА");
        langMap.Add("TK_BTN_WATCH_RECENT_GAME", "СМОТРЕТЬ ПОСЛЕДНИЙ ПОВТОР");
        langMap.Add("TK_BTN_REENABLE_NOTIFICATIONS", "ВОЗОБНОВИТЬ ОПОВЕЩЕНИЯ");
        langMap.Add("TK_BTN_CANCEL", "НЕТ");
        langMap.Add("TK_BTN_REPLAY", "ПОВТОР");
        langMap.Add("TK_BTN_MENU", "МЕНЮ");
        langMap.Add("TK_BTN_CHANGE_CAMERA", "КАМЕРА");
        langMap.Add("TK_BTN_RESUME_LATER", "ВОЗОБНОВИТЬ ПОЗЖЕ");
        langMap.Add("TK_BTN_BACK_TO_GAME", "ВЕРНУТЬСЯ В ИГРУ");
        langMap.Add("TK_BTN_FORFEIT", "ДА");
        langMap.Add("TK_BTN_OK", "ОК");
        langMap.Add("TK_BTN_VIEW_NOW", "ПРОСМОТРЕТЬ");
        langMap.Add("TK_BTN_ACCEPT", "СОГЛАСИТЬСЯ");
        langMap.Add("TK_BTN_DECLINE", "ОТКАЗАТЬСЯ");
        langMap.Add("TK_BTN_ABANDON", "ПОКИНУТЬ");
        langMap.Add("TK_BTN_SEARCH", "ПОИСК");
        
        // These are the title of the resumable games page and the sentence shown when that list is
        // empty.
        langMap.Add("TK_TITLE_RESUMABLE_GAMES", "ВОЗОБНОВЛЯЕМЫЕ ИГРЫ");
        langMap.Add("TK_TITLE_NO_RESUMABLE_GAMES", "У вас нет возобновляемых игр в данный момент");
        langMap.Add("TK_TITLE_MANAGE_TEAM", "МОДИФИЦИРОВАТЬ");
        langMap.Add("TK_TITLE_TEAM_NAME", "НАЗВАНИЕ КОМАНДЫ");
        langMap.Add("TK_TITLE_FORMATION_TYPE", "ТАКТИКА");
        langMap.Add("TK_TITLE_SHIRT_COLOR", "ЦВЕТ ФУТБОЛКИ");
        langMap.Add("TK_TITLE_AVAILABLE_NOW", "Уже Доступно!");
        // This sentence is for an empty friends list. The titles that follow are for the full list
        // and for adding a friend.
        langMap.Add("TK_TITLE_NO_FRIENDS", "Вы пока еще не добавили друзей! Пожалуйста, заставьте своих друзей начать играть в Tabletop Soccer!");
        langMap.Add("TK_TITLE_ALL_FRIENDS", "ВСЕ ДРУЗЬЯ");
        langMap.Add("TK_TITLE_ADD_FRIEND", "ДОБАВИТЬ ДРУГА");
        // These are the three friend-search outcomes: no such player, the name searched is the
        // player's own, and a search still running.
        langMap.Add("TK_TITLE_FRIEND_NOT_FOUND", "Не Найден");
        langMap.Add("TK_TITLE_FRIEND_IS_YOU", "Это Вы!!");
        langMap.Add("TK_TITLE_SEARCHING", "Ищем…");
        // The column titles for wins, losses and draws are uppercase plurals.
        langMap.Add("TK_TITLE_WINS","ПОБЕДЫ");
        langMap.Add("TK_TITLE_LOSSES","ПОРАЖЕНИЯ");
        langMap.Add("TK_TITLE_DRAWS","НИЧЬИ");
        langMap.Add("TK_TITLE_LEADERBOARD_PAGE", "ТАБЛИЦА ЛИДЕРОВ");
        langMap.Add("TK_TITLE_TOP_TEAMS", "ЛУЧШИЕ КОМАНДЫ");
        langMap.Add("TK_TITLE_GRAPHICS", "ГРАФИКА");
        // The four graphics levels run from fastest to best. They are the options under
        // TK_TITLE_GRAPHICS.
        langMap.Add("TK_TITLE_GRAPHICS_LEVEL_FASTEST", "Самый быстрый");
        langMap.Add("TK_TITLE_GRAPHICS_LEVEL_GOOD", "Хороший");
        langMap.Add("TK_TITLE_GRAPHICS_LEVEL_GREAT", "Отличный");
        langMap.Add("TK_TITLE_GRAPHICS_LEVEL_BEST", "Лучший");
        langMap.Add("TK_TITLE_REWATCHABLE_GAMES_TITLE","СМОТРЕТЬ ИГРЫ");
        langMap.Add("TK_TITLE_REWATCHABLE_PANEL_TITLE","ПОСЛЕДНИЕ ИГРЫ");
        langMap.Add("TK_TITLE_KICK_OFF", "НАЧАЛО МАТЧА");
        langMap.Add("TK_RECAP", "СВОДКА");
        langMap.Add("TK_TITLE_GAME_READY", "ИГРА ГОТОВА");
        langMap.Add("TK_TITLE_FINDING_GAME", "ИЩЕМ ИГРУ");
        langMap.Add("TK_TITLE_SEARCHING_FOR_GAMES","В Поиске Матчей");
        langMap.Add("TK_TITLE_GAME_DETAILS", "ДЕТАЛИ ИГРЫ");
        // These are the points earned in a game and the running total, shown as a pair.
        langMap.Add("TK_TITLE_POINTS_EARNED", "Заработано");
        langMap.Add("TK_TITLE_POINTS_TOTAL", "Всего");
        langMap.Add("TK_OPPONENT_IS", "Противник");
        langMap.Add("TK_YOU_ARE", "Вы");
        // These are the forfeit variants: the verb, the past form, "you forfeited" and "the
        // opponent forfeited". All of them use the word for cancel.
        langMap.Add("TK_FORFIET", "Отменить");
        langMap.Add("TK_FORFEITED", "Отменено");
        langMap.Add("TK_YOU_FORFEIT", "Вы Отменили");
        langMap.Add("TK_OPPONENT_FORFIETED_SHORT", "Оппонент Отменил");
        langMap.Add("TK_INCOMPLETE", "Не Завершено");
        langMap.Add("TK_STILL_IN_PROGRESS", "В Процессе");
        langMap.Add("TK_GOALS", "Голы");
        // TK_LOSS and TK_DEFEAT have the same text, "Поражение", so a change to one does not
        // change the other.
        langMap.Add("TK_DRAW", "Ничьи");
        langMap.Add("TK_LOSS", "Поражение");
        langMap.Add("TK_DEFEAT", "Поражение");
        langMap.Add("TK_WIN", "Победа");
        langMap.Add("TK_YOU_WIN", "Вы победили");
        langMap.Add("TK_READY", "ГОТОВО!");
        // The two tokens TKS_TURN_NUM and TKS_MAX_TURNS stand next to each other, with only a
        // space and no word between them.
        langMap.Add("TK_TURN_STATUS", "ВЫСТАВИТЬ TKS_TURN_NUM TKS_MAX_TURNS ХОДОВ");
        langMap.Add("TK_WAITING_FOR_OPPONENT", "В ОЖИДАНИИ ОППОНЕНТА");
        langMap.Add("TK_WAITING_ON_SERVER", "В ОЖИДАНИИ СЕРВЕРА");
        langMap.Add("TK_PENDING_GAME", "ОРГАНИЗОВЫВАЕМ ИГРУ");
        // This label ends with a colon, with the goal count expected beside it rather than inside
        // it.
        langMap.Add("TK_TOTAL_GOALS_SCORED", "Всего Голов Забито:");
        langMap.Add("TK_TYPE_USERNAME","Напишите имя пользователя…");
        // TKS_NEXT_RANK names the next rank inside the title.
        langMap.Add("TK_TITLE_RANK_PROGRESS","ПРОГРЕСС ДО TKS_NEXT_RANK");
        langMap.Add("TK_BTN_HIDE_TIPS","СПРЯТАТЬ ПОДСКАЗКИ");
        langMap.Add("TK_BTN_SHOW_TIPS","ПОКАЗАТЬ ПОДСКАЗКИ");
        // This key is the only one that starts with neither TK_ nor TKS_. It holds three
        // paragraphs separated by " \n ", with spaces on both sides of each break.
        langMap.Add("TUTORIAL_TEXT_1","Отлично - мы разобрались с камерой. \n Обе команды должны сделать свой ход до того, как полоска таймера дойдет до конца - сейчас время идет очень медленно. \n Следуйте подсказкам на экране и вы освоите пасы и перемещения.");
        
        langMap.Add("TK_BTN_QUIT","ВЫЙТИ");
        
        // The tutorial texts are keyed by turn number and are not added in numeric order. Turns 13
        // to 22 and 24 are added here, and the others from TK_TUTORIAL_TEXT_TURN_16 onward further
        // down. The position of an Add call does not tie it to a turn.
        langMap.Add("TK_TUTORIAL_TEXT_TURN_13","ВОУ - Это был Случайный гол!\n\n Теперь мяч у вашего оппонента - надо отобрать его!\nИгрок отберет мяч, коснувшись его, поэтому вам надо предугадать движение игрока оппонента.");
        langMap.Add("TK_TUTORIAL_TEXT_TURN_14", "Теперь Передвиньте Этого Игрока Сюда");
        // This value ends with a space after "Игрока". Trailing spaces like this are kept exactly
        // in several entries.
        langMap.Add("TK_TUTORIAL_TEXT_TURN_15", "Теперь Передвиньте Этого Игрока ");
        langMap.Add("TK_TUTORIAL_TEXT_TURN_17","Теперь Отдайте ПАС Сюда");
        langMap.Add("TK_TUTORIAL_TEXT_TURN_18","Вы обратили внимания, что Красная Зона Паса становится больше, когда вы пасуете дальше? Если вы отдадите передачу на слишком большое расстояние, то пасс может не дойти точно в ту точку, куда вам нужно… Точность Паса и Дистанция - это навыки, которые вы можете прокачивать в процессе игры.");
        langMap.Add("TK_TUTORIAL_TEXT_TURN_19","ПЕРЕДВИНЬТЕ Этого Игрока Чтобы Принять Мяч");
        // This text describes the combo boost in the same terms as TK_BOOST_DATA_DESC_TYPE_4: a
        // pass and a shot in one turn.
        langMap.Add("TK_TUTORIAL_TEXT_TURN_20","Теперь настала очередь моего любимого улучшения - КОМБО\nКомбо дает вам возможность пасовать и бить в одном ходе, но не забывайте, что соперник всегда может перехватить мяч, просто коснувшись его, поэтому будьте внимательны…");
        langMap.Add("TK_TUTORIAL_TEXT_TURN_21","Еще один случайный гол!\nТеперь вы знаете основы игры - Но вы поймете, что вам придется еще многому научиться, когда сыграете парочку РЕАЛЬНЫХ игр!");
        langMap.Add("TK_TUTORIAL_TEXT_TURN_22","В процессе игры в будете зарабатывать очки, которые позволят вам прокачивать своих игроков так, чтобы они подходили под ваш стиль игры - Зайдите На Страницу 'Моя Команда', чтобы прокачать игроков, модернизировать свою тактику, сменить имена игроков и многое другое.");
        // The fourfold points for online play are stated here and again in
        // TK_CUSTOM_PLAYERS_HELP_TEXT_4, both as literal text.
        langMap.Add("TK_TUTORIAL_TEXT_TURN_24","Помните, что вы зарабатываете в четыре раза больше очков, играя с реальными игроками, что дает вам возможность получать апгрейды намного быстрей, чем при игре в режиме 'Соло'\n");
        langMap.Add("TK_ONLINE_RESUMABLE_GAME_PENDING", "Вы были добавлены в очередь! Если у вас включены уведомления, то мы дадим вам знать, когда ваша игра будет готова. Или же вы просто можете просто следить за своим списком Возобновляемых Игр.");
        
        // These are the account recovery texts: the email placeholder, the buttons, the intro, the
        // confirmation and the placeholder for the code. The error messages come after them.
        langMap.Add("TK_PLACEHOLDER_EMAIL","Электронный Адрес");
        langMap.Add("TK_BTN_RECOVER_ACCOUNT","Восстановить Существующий Аккаунт");
        langMap.Add("TK_BTN_SEND_EMAIL","Отправить Письмо");
        langMap.Add("TK_TEXT_RECOVER_INTRO","Если у вас уже есть Аккаунт в TableTop Soccer, то вы можете ввести электронный адрес, связанный с ним и мы отправим вам письмо с кодом для восстановления или переноса вашего аккаунта на это устройство!");
        langMap.Add("TK_TEXT_RECOVER_CONFIRM","Мы отправили вам код восстановления - проверьте свою почту!");
        langMap.Add("TK_PLACEHOLDER_ENTER_RECOVER_CODE","введите код восстановления");
        langMap.Add("TK_BTN_LATER","Позже");
        // Each input has two checks: one for empty input and one for malformed input. They cover
        // the email here and the recovery code at TK_ERROR_NO_CODE_ENTERED, followed by the
        // not-found messages for each.
        langMap.Add("TK_ERROR_NO_EMAIL_ENTERED","Пожалуйста, введите адрес своей электронной почты");
        langMap.Add("TK_ERROR_INVALID_EMAIL_ENTERED","Пожалуйста, введите настоящий адрес своей электронной почты");
        langMap.Add("TK_RECOVER_LOOKING_FOR_ACCOUNT","Поиск вашего аккаунта…");
        langMap.Add("TK_ERROR_EMAIL_NOT_FOUND","Данный Адрес Электронной Почты не связан ни с каким аккаунтом");
        langMap.Add("TK_ERROR_NO_CODE_ENTERED","Пожалуйста, введите свой код для восстановления ");
        langMap.Add("TK_ERROR_INVALID_CODE_ENTERED","Пожалуйста, введите правильный код для восстановления");
        langMap.Add("TK_ERROR_RECOVERY_KEY_NOT_FOUND","Данный код не был найден");
        // The penalty shootout text states five shots per side as literal text. The \n\n gives it
        // a heading line.
        langMap.Add("TK_TEXT_PENALTY_SHOOTOUT_STARTED","Серия Пенальти!\n\nЭтому матчу нужен победитель - ваши игроки будут поочередно бить пенальти. Команда, которая забьет больше - выиграет матч!\n Цель - забить пять мячей. Удачи!");
        langMap.Add("TK_GOAL_ATTEMPT","ПЕНАЛЬТИ");
        langMap.Add("TK_TITLE_POINTS","ОЧКИ");
        langMap.Add("TK_GOALKEEPER_NAME","Голкипер");
        langMap.Add("TK_BTN_SAVE","Сохранить");
        langMap.Add("TK_BTN_RESET_POINTS","Сбросить Очки");
        langMap.Add("TK_CUSTOMIZE_POINTS_AVAILABLE","ОЧКОВ ДОСТУПНО:");
        langMap.Add("TK_CUSTOMIZE_PLAYER_TITLE","МОДЕРНИЗИРОВАТЬ ИГРОКА");
        langMap.Add("TK_BTN_CUSTOMIZE_FORMATION","МОДЕРНИЗИРОВАТЬ ФОРМАЦИЮ");
        langMap.Add("TK_CUSTOMIZE_PLAYER_NAME","Имя Игрока");
        // These are the choices for a player's sex and token shape, shown on the customizing page.
        langMap.Add("TK_SEX_MALE","Мужчина");
        langMap.Add("TK_SEX_FEMALE","Женщина");
        langMap.Add("TK_TOKEN_TYPE_SQUARE","Квадрат");
        langMap.Add("TK_TOKEN_TYPE_CIRCLE","Круг");
        langMap.Add("TK_TOKEN_TYPE_DIAMOND","Ромб");
        // There are five outfield skills and three goalkeeper skills. The help texts
        // TK_CUSTOM_PLAYERS_HELP_TEXT_2 and _3 describe the same eight, but call the shooting
        // skill "Навык Удара" there.
        langMap.Add("TK_SKILL_SHOOTING_SKILL", "Точность Удара");
        langMap.Add("TK_SKILL_TACKLING_SKILL", "Зона Отбора");
        langMap.Add("TK_SKILL_PASS_ACCURACY_SKILL", "Точность Паса");
        langMap.Add("TK_SKILL_PASS_DISTANCE_SKILL", "Дальность Паса");
        langMap.Add("TK_SKILL_RUNNING_SPEED_SKILL", "Скорость Бега");
        langMap.Add("TK_SKILL_GOAL_KEEPER_SAVING", "Игра На Линии");
        langMap.Add("TK_SKILL_GOAL_KEEPER_THROWING_ACCURACY", "Точность Броска");
        langMap.Add("TK_SKILL_GOAL_KEEPER_THROWING_DISTANCE", "Дальность Броска");
        langMap.Add("TK_CUSTOMIZE_PLAYER_SELECT_A_PLAYER","Выберите игрока слева и измените его имя и физические характеристики, а потом используйте оставшиеся очки, чтобы улучшить его навыки!");
        // TKS_POINTS_USED appears inside the sentence, as the number of points spent.
        langMap.Add("TK_CUSTOMIZE_PLAYER_CONFIRM_BACK_TEXT","Вы провели изменения с вашими игроками! Потрачено TKS_POINTS_USED очков на апгрейд команды - вы хотите сохранить эти изменения? ");
        langMap.Add("TK_CUSTOMIZE_PLAYER_CONFIRM_BACK_WITH_MODEL_OR_NAME_CHANGES_TEXT","Вы хотите сохранить изменения, которые вы внесли в своей команде?");
        // This key has the same name as the token used in the entries around it, and its value is
        // string.Empty.
        langMap.Add("TKS_POINTS_USED", string.Empty);
        langMap.Add("TK_BTN_NO","Нет");
        // The same TKS_POINTS_USED token also labels the points available on this button.
        langMap.Add("TK_BTN_UPGRADE_POINTS_AVAILABLE","TKS_POINTS_USED Очков Доступно");
        langMap.Add("TK_TEXT_RESET_POINTS","Вы можете сбросить все очки, потраченные на игроков и потратить их заново для модернизации своей команды.");
        langMap.Add("TK_BTN_RESET","Сбросить");
        langMap.Add("TK_LABEL_SKILLS_CORE","Основные Навыки:");
        langMap.Add("TK_LABEL_SKILLS_SPECIAL","Специальные Навыки:");
        // The cost of 50 points per special skill is fixed in the text.
        langMap.Add("TK_LABEL_SKILLS_SPECIAL_DESC","Эти мощные скиллы требуют по 50 очков для улучшения");
        langMap.Add("TK_LABEL_SKILLS_GOALKEEPER_SKILLS","Навыки Голкипера:");
        // In the commentary lines, TKS_COMMENTARY_PLAYER_ID comes at the end here and at the start
        // of the next two lines.
        langMap.Add("TK_COMMENTARY_TEXT_KEY2","Небрежный пас в исполнении TKS_COMMENTARY_PLAYER_ID");
        langMap.Add("TK_COMMENTARY_TEXT_KEY4","TKS_COMMENTARY_PLAYER_ID бьет по Воротам…");
        langMap.Add("TK_COMMENTARY_INTERCEPT_FIRST","TKS_COMMENTARY_PLAYER_ID с мячом");
        langMap.Add("TK_BTN_SHOW_NAMES","ПОКАЗАТЬ ИМЕНА");
        langMap.Add("TK_BTN_HIDE_NAMES","СПРЯТАТЬ ИМЕНА");
        // The wording matches TK_USERNAME_NOT_ALLOWED, but this one rejects a custom player name,
        // not an account name.
        langMap.Add("TK_CUSTOM_PLAYER_NAME_NOT_ALLOWED","Просим прощения, но нашим адвокатам не нравится имя, которые вы только что ввели… Вам придется ввести другое");
        // The formation page has two layouts, one without the ball and one with it. The rule that
        // a player must share the ball's cell appears both in the page text and in the
        // TK_FORMATION_INVALID error.
        langMap.Add("TK_BTN_FORMATION_WITHOUT_BALL", "Без Мяча");
        langMap.Add("TK_BTN_FORMATION_WITH_BALL", "С Мячом");
        langMap.Add("TK_TITLE_FORMATIONS_PAGE", "Формация");
        langMap.Add("TK_TEXT_FORMATIONS_PAGE", "Переместите своих игроков туда, где вы хотите их расположить в начале игры. Когда настраиваете графу 'С Мячом', обратите внимание, что один игрок должен быть в клекте с мячом.");
        langMap.Add("TK_FORMATION_INVALID", "Ваша формация 'С Мячом' неверная - в одной клетке с мячом обязательно должен находиться игрок. Вам нужно исправить это, прежде чем вы сможете сохранить изменения. ");
        // These are the two options for camera scroll direction, shown under
        // TK_TITLE_SCROLL_DIRECTION further down.
        langMap.Add("TK_TITLE_SCROLL_DIRECTION_NORMAL","Нормально");
        langMap.Add("TK_TITLE_SCROLL_DIRECTION_REVERESED","В обратную сторону");
        langMap.Add("TK_REPLAY_NOT_CURRENTLY_AVAILABLE", "Просим прощения - Данный повтор был создан в устаревшей версии игры и недоступен. ");
        langMap.Add("TK_PENALTYS","Пенальти");
        langMap.Add("TK_BTN_HELP","Помощь");
        // The limit of 300 points per player is literal text. The \n\n separates the two
        // paragraphs.
        langMap.Add("TK_CUSTOM_PLAYERS_HELP_TEXT_1","Меняйте имена игроков, внешний вид и прокачивайте навыки, используя очки, заработанные за участие в матчах.\n\nКаждый игрок может быть прокачан только на 300 очков, поэтому вам придется выбрать специализацию для каждого из них! Если вы передумаете по поводу специализации игрока, то вы можете воспользоваться кнопкой 'Сбросить', чтобы получить все очки назад и потратить их заново.");
        // Each skill sits on its own line after \n, in the form "name: effect". TEXT_3 keeps the
        // same layout for the goalkeeper.
        langMap.Add("TK_CUSTOM_PLAYERS_HELP_TEXT_2","Вы можете улучшить следующие Навыки Игрока:\nНавык Удара: Увеличивает шанс на попадание в ворота\nЗона Отбора: Облегчает отбор мяча\nТочность Паса: Увеличивает точность дальних передач\nСкорость бега: Позволяет игрокам двигаться на одну клетку дальше\nДальность Паса: Позволяет игроку пасовать на одну клетку дальше");
        langMap.Add("TK_CUSTOM_PLAYERS_HELP_TEXT_3","Вы можете улучшить следующие Навыки Голкипера:\nИгра На Линии: Увеличивает шанс отражения ударов\nТочность Броска: Увеличивает точность бросков\nДальность Броска: Позволяет Голкиперу бросать на одну клетку дальше.");
        langMap.Add("TK_CUSTOM_PLAYERS_HELP_TEXT_4","Зарабатывайте больше очков, участвуя в Онлайн Играх. Вы получаете в четыре раза больше очков, играя Онлайн, чем если бы играли Соло - так что вперед, проверять свои умения!");
        langMap.Add("TK_MAX_POINTS_REACHED","ДОСТИГНУТО МАКСИМАЛЬНОЕ КОЛИЧЕСТВО ОЧКОВ");
        langMap.Add("TK_TOTAL_POINTS","Очки Улучшений:");
        langMap.Add("TK_WAITING_ON_OPPOENT_PEN","В ожидании, пока ваш оппонент выберет направление удара…");
        // This message explains that logging in on one device logs the account out on the other.
        langMap.Add("TK_ERROR_LOGGED_OUT", "В данный аккаунт был выполнен вход с другого устройства! Вы можете быть залогинены одновременно только с одного устройства. Если вы вошли в игру здесь, ты вы автоматически выйдете на другом устройстве. ");
        // These are the labels for display resolution and for switching between full screen and a
        // window.
        langMap.Add("TK_BTN_CHANGE_RESOLUTION", "Изменить Разрешение");
        langMap.Add("TK_RESOLUTION_TITLE","Разрешение");
        langMap.Add("TK_BTN_FULL_SCREEN","Полноэкранный Режим");
        langMap.Add("TK_BTN_WINDOWED","Оконный Режим");
        // The limit of 8 boosts per match is literal text. The boost icons are described as being
        // at the top of the screen.
        langMap.Add("TK_TUTORIAL_TEXT_TURN_16","Отличный Отбор - Давайте сделаем что-то неожиданное - используем Улучшение Силы!\nВы можете использовать только 8 улучшений за матч, поэтому используйте их с умом. Улучшения активируются по нажатию на соответствующую иконку вверху экрана.");
        // TURN_5 and TURN_2 give the same instruction, and TURN_2 adds "Теперь" (now).
        langMap.Add("TK_TUTORIAL_TEXT_TURN_5", "ПЕРЕТАЩИТЕ к ФИОЛЕТОВОМУ Квадрату и ОТПУСТИТЕ");
        langMap.Add("TK_TUTORIAL_TEXT_TURN_2", "Теперь ПЕРЕТАЩИТЕ к ФИОЛЕТОВОМУ Квадрату и ОТПУСТИТЕ");
        langMap.Add("TK_TUTORIAL_TEXT_TURN_9", "ПЕРЕТАЩИТЕ И ОТПУСТИТЕ, Чтобы Закончить Движение");
        langMap.Add("TK_TUTORIAL_TEXT_TURN_11", "ПЕРЕТАЩИТЕ И ОТПУСТИТЕ, Чтобы Сделать Пас В Эту Клетку");
        langMap.Add("TK_TITLE_SCROLL_DIRECTION","ПЕРЕДВИЖЕНИЕ КАМЕРЫ");
        // This tip gives the matchmaking explanation, then the question after \n\n, and then the
        // way to wait in the resumable list.
        langMap.Add("TK_WAITING_FOR_GAME_TIP", "Ваша игра начнется, как только ваш противник будет доступен - Мы постараемся найти вам противника с адекватным вашему уровню умениями.\n\nНе хотите ждать?\nНажмите на Возобновляемые, чтобы попасть в список игроков в ожидании и мы сообщим вам в главном меню, когда игра будет готова. ");
        langMap.Add("TK_SPEED_UP_TIMER_TIP_TEXT","НАЖМИТЕ И УДЕРЖИВАЙТЕ ЗДЕСЬ, ЧТОБЫ УСКОРИТЬСЯ…");
        // The help tips cover moving by tap and drag, and passing by double tap and drag.
        langMap.Add("TK_HELP_TIP_MOVE", "Нажмите и Перетащите игроков, чтобы переместить их");
        langMap.Add("TK_HELP_TIP_PASS", "Дважды Нажмите и Перетащите на свободное место, чтобы отдать пас");
        // TK_HELP_TIP_CAM_ZOOM and TK_TUTORIAL_TEXT_TURN_7 have the same text, so editing one
        // leaves the other unchanged.
        langMap.Add("TK_HELP_TIP_CAM_ZOOM", "Зум Камеры - Колесико Мышки или Z/X");
        // These tutorial controls name the mouse buttons and the Z/X keys literally, for panning,
        // zooming, passing and moving.
        langMap.Add("TK_TUTORIAL_TEXT_TURN_6","Передвижение Камеры - УДЕРЖИВАЙТЕ ПРАВУЮ КНОПКУ И ПЕРЕТАСКИВАЙТЕ");
        langMap.Add("TK_TUTORIAL_TEXT_TURN_7","Зум Камеры - Колесико Мышки или Z/X");
        langMap.Add("TK_TUTORIAL_TEXT_TURN_1","Отдать Передачу - ДВОЙНОЙ КЛИК И УДЕРЖИВАТЬ НА СВОБОДНОМ МЕСТЕ");
        langMap.Add("TK_TUTORIAL_TEXT_TURN_4","Для Перемещения Игрока Просто НАЖМИТЕ И УДЕРЖИВАЙТЕ ЛЕВУЮ КНОПКУ ");
        // This text has three sentences separated by \n: what to do now, how a turn ends, and how
        // a normal game differs.
        langMap.Add("TK_TUTORIAL_TEXT_END_FIRST_TURN", "Теперь, когда вы раздали указания некоторым игрокам, вы можете закончить ход.\nХод заканчивается, когда истекает время - вы можете ускорить процесс, нажав и удерживая таймер.\nВ обычной игре вы можете двигать всех своих игроков и изменять их команды, пока не истечет время.");
        langMap.Add("TK_TUTORIAL_TEXT_TURN_8","НАЖМИТЕ И УДЕРЖИВАЙТЕ Этого Игрока Для Начала Движения");
        langMap.Add("TK_TUTORIAL_TEXT_TURN_10","Отдать Еще Одну Передачу - ДВОЙНОЙ КЛИК И УДЕРЖИВАТЬ НА СВОБОДНОМ МЕСТЕ");
        langMap.Add("TK_TUTORIAL_TEXT_TURN_12","Вы достаточно близко, чтобы нанести УДАР! НАЖМИТЕ На Кнопку Удара");
        langMap.Add("TK_TUTORIAL_TEXT_TURN_23","Играйте в течение нескольких дней, выбрав Возобновить Позже в Игровом Меню - Мы можем послать вам уведомления, когда придет время вашего хода - \n Бросайте вызов своим друзьям, добавляя их в разделе Мои Друзья!");
        langMap.Add("TK_TUTORIAL_TEXT_TURN_25","Спасибо, за то что вы играете в TableTop Soccer!\nTableTop Soccer так же доступна на iOS - не пропустите, если хотите попробовать поиграть на своем мобильном устройстве и получать уведомления.\nУдачи и приятной игры!");
        
        // This sentence suggests linking an email address to the account and explains what the
        // address is used for.
        langMap.Add("TK_TEXT_SUGGEST_ADD_EMAIL","Вы до сих пор не привязали свой аккаунт к электронному адресу - если вы удалите игру или захотите привязать свой аккаунт к мобильному устройству, то нам понадобится ваш электронный адрес.\nМы будем использовать вашу почту только для связи по поводу восстановления аккаунта и никогда не продадим вашу информацию.");
        
        langMap.Add("TK_TEXT_OPTIONAL_EMAIL_SET","Привяжите свой электронный адрес к своему аккаунту - это позволит вам связать свой Steam аккаунт и мобильное устройство, чтобы играть на нескольких девайсах и даст так же возможность, в случае чего, восстановить доступ к аккаунту. ");
        langMap.Add("TK_START_TUTORIAL_POPUP_TEXT","Добро пожаловать! Спасибо, за то что играете в TableTop Soccer - Новым игрокам лучше начать с Обучения. Вы можете начать его сейчас или позже из Игрового Меню. ");
        
        // These are the settings tabs for sound and general options, followed by the two volume
        // titles.
        langMap.Add("TK_BTN_AUDIO", "ЗВУК");
        langMap.Add("TK_BTN_MAIN", "ОБЩИЕ");
        
        langMap.Add("TK_TITLE_MUSIC_VOLUME", "ГРОМКОСТЬ МУЗЫКИ");
        langMap.Add("TK_TITLE_SOUNDFX_VOLUME", "ГРОМКОСТЬ ЗВУКОВЫХ ЭФФЕКТОВ");
        // The credits title and its button use the same word in different cases. The role titles
        // end with colons.
        langMap.Add("TK_TITLE_CREDITS", "СОЗДАТЕЛИ");
        langMap.Add("TK_BTN_CREDITS","Создатели");
        langMap.Add("TK_CREDITS_INTRO","Эти шикарные люди оказали решающие влияние, помогая мне сделать TableTop Soccer той игрой, которой она является сейчас - ОГРОМНОЕ спасибо им всем!");
        langMap.Add("TK_CREDITS_TITLE_CODING","Программирование и Графика:");
        langMap.Add("TK_CREDITS_TITLE_SOUND", "Музыка и Звук:");
        langMap.Add("TK_CREDITS_TITLE_EDITOR","Главный Редактор:");
        langMap.Add("TK_CREDITS_TITLE_TRANSLATOR","Главный Переводчик:");
        langMap.Add("TK_CREDITS_TITLE_TESTERS","Тестеры:");
        // These are the language names shown in the language picker, all written in Russian.
        langMap.Add("TK_TITLE_LANGUAGE","ЯЗЫК");
        langMap.Add("TK_DUTCH","Немецкий");
        langMap.Add("TK_ENGLISH","Английский");
        langMap.Add("TK_FRENCH","Французский");
        langMap.Add("TK_ITALIAN","Итальянский");
        langMap.Add("TK_SPANISH","Испанский");
        langMap.Add("TK_RUSSIAN","Русский");
        langMap.Add("TK_PORTUGUESE","Португальский");
        
        // These are the two ways to challenge a friend: a live online game or a resumable one.
        langMap.Add("TK_BTN_CHALLENGE_LIVE","Начать Игру Онлайн");
        langMap.Add("TK_BTN_CHALLENGE_RESUMABLE","Начать Возбоновляемую Игру");
        
        // These are the friends-list section labels. The value of TK_ONLINE_FRIENDS ends with a
        // trailing space.
        langMap.Add("TK_OFFLINE_FRIENDS","Не в сети");
        langMap.Add("TK_ONLINE_FRIENDS","В сети ");
        
        // This is the confirmation shown before the player exits the game.
        langMap.Add("TK_EXIT_CONFIRM","Вы уверены, что хотите выйти?");
        
        // This notice is shown to a player who has been banned after reports.
        langMap.Add("TK_BANNED","Просим прощения, но ваши оппоненты пожаловались на вас достаточное количество раз для того, чтобы мы добавили вас в бан-лист… если вы считаете, что это ошибка, то напишите нам: admin@game.example");
        
        // This warning comes before a player report, and \n\n separates its closing request.
        langMap.Add("TK_REPORT_PLAYER","Сччитаете, что ваш противник читерил или хакерил? Вы можете пожаловаться и мы рассмотри вашу жалобу. Но помните, что некоторые игроки действительно хороши - умейте проигрывать и учитесь на своих ошибках. Если ваш оппонент лучше вас - больше практикуйтесь!\n\nПожалуйста, используйте это функцию только по назначению, в противном случаче мы будем вынуждены игнорировать жалобы, которые приходят от вас...");
        langMap.Add("TK_BTN_REPORT","Пожаловаться");
        langMap.Add("TK_REPORT_PLAYER_CONFIRMED","ОК - Спасибо, что сообщили нам. Мы просмотрим запись этой игры в наших логах. Если мы выясним, что они хакерили, то примем меры. ");
        langMap.Add("TK_BTN_REPORT_PLAYER","Пожаловаться на игрока");
        // The bug report flow runs through the button, the intro, the prompt for a description,
        // the thank-you message and the submit label.
        langMap.Add("TK_BTN_REPORT_BUG","Пожаловаться на баг");
        langMap.Add("TK_REPORT_BUG_INTRO","Если вы думаете, что вы нашли баг или проблему, пожалуйста, сообщите нам и мы постараемся это исправить!");
        langMap.Add("TK_REPORT_BUG_DESC","Опишите баг или проблему максимально детально и, если это возможно, расскажите, как мы можем спровоцировать его появление. ");
        langMap.Add("TK_REPORT_BUG_OUTRO","Спасибо, что потратили время и рассказали нам о баге. Мы рассмотрим ваше сообщение в ближайшее время. ");
        langMap.Add("TK_REPORT_BUG_SUBMIT","Рассказать Про Баг");
        // These are the labels for the most recent game, friends who are in a game right now, and
        // the prompt for a friend's name, which ends in three dots.
        langMap.Add("TK_MOST_RECENT_GAME","Ваша Последняя Игра");
        langMap.Add("TK_IN_GAME_FRIENDS","В Игре Прямо Сейчас");
        langMap.Add("TK_ENTER_FRIEND_NAME","Введите Имя Друга...");
	
    }
    
}
