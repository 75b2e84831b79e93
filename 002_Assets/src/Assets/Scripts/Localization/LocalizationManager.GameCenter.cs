/*
 * Registers the localized text for the friends, chat, invitation and server screens by adding one
 * entry per LocalizationKey to the Dictionary of the static LocalizationManager.
 * InitializeGameCenter holds no logic beyond its Add calls, so its whole effect is 39 new
 * key-to-text entries. Each LocalizedString gets seven strings in a fixed order, which by their
 * content is English, Korean, Russian, French, German, Spanish and Chinese. Until this method
 * runs, Dictionary holds none of the entries it adds.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Localization
{
	public static partial class LocalizationManager
	{
		/// <summary>
		/// Every key goes in through a plain Add with no check for an existing entry, and each of
		/// the 39 keys appears only once here. Run this method once, against a Dictionary that does
		/// not yet hold these keys, and give any new key its own single Add.
		/// </summary>
		private static void InitializeGameCenter()
		{
			// Strings bind to LocalizedString's parameters by position alone. A text moved one
			// place would show in the wrong language with no error. The {0} slot is present in all
			// seven texts, so the value that fills it, here a rank, shows in every language.
			Dictionary.Add(LocalizationKey.YetFriendsNetworkAvailableForRanksHigherThan,
				new LocalizedString(
					"Friends network is available from rank over {0} so far",
					"친구 네트워크는 {0} 등급 이상이면 가능합니다",
					"Пока сеть друзей доступна только со звания {0}",
					"Le réseau d’amis est accessible à partir du niveau {0}",
					"Zurzeit ist das Netzwerk der Freunde nur ab Rang {0} zugänglich.",
					"Mientras que una red de amigos sólo está disponible con el título sobre {0}",
					"现在好友网从{0}军衔可以进入"));

			Dictionary.Add(LocalizationKey.Friends,
				new LocalizedString(
					"Friends",
					"친구",
					"Друзья",
					"Amis",
					"Freunde",
					"Amigos",
					"好友"));

			// Entries without {0} are fixed labels; nothing is substituted into them.
			Dictionary.Add(LocalizationKey.CreatingAProfile,
				new LocalizedString(
					"Creating new profile",
					"프로필 생성하기",
					"Создание профиля",
					"Création du profil",
					"Die Schaffung eines neuen Profils",
					"Crear un perfil de",
					"创造新设定档"));

			Dictionary.Add(LocalizationKey.ChangingName,
				new LocalizedString(
				"Changing name",
					"이름 변경",
					"Изменение имени",
					"Changer de nom",
					"Änderung des Namens",
					"Cambie el nombre de",
					"修改名字"));

			Dictionary.Add(LocalizationKey.EnterAUniqueName,
				new LocalizedString(
				"Enter unique name",
					"고유한 이름을 입력하세요",
					"Введите уникальное имя",
					"Introduisez un nom unique",
					"Fügen Sie den einzigartigen Name ein",
					"Escriba un nombre único",
					"请输入无双的名字"));

			// All seven texts keep the {0} slot for the name. The Korean and Chinese texts put it
			// first, so the wording around the value differs by language.
			Dictionary.Add(LocalizationKey.UserWithTheNameAlreadyExists,
				new LocalizedString(
					"User with the name {0} already exists",
					"{0}이름의 유저는 이미 존재합니다",
					"Пользователь с именем {0} уже существует",
					"L’utilisateur avec le nom {0} existe déjà",
					"Der Benutzer mit dem Namen {0} bereits existiert",
					"El usuario con el nombre {0} ya existe",
					"{0} 玩家已经存在"));

			Dictionary.Add(LocalizationKey.InviteToAGame,
				new LocalizedString(
					"Invite to a game",
					"게임에 초대하기",
					"Пригласить в игру",
					"Inviter dans le jeu",
					"Zum Spiel einladen",
					"Invite a jugar",
					"邀请来到游戏"));

			Dictionary.Add(LocalizationKey.RemoveFromFriends,
				new LocalizedString(
					"Remove from friends",
					"친구목록에서 제거하기",
					"Удалить из друзей",
					"Supprimer de la liste d’amis",
					"Aus dem Freundeskreis entfernen",
					"Eliminar de Amigos",
					"删除好友"));

			// This and the other confirmation prompts end in a question mark in every language,
			// and the Spanish one also opens with an inverted mark.
			Dictionary.Add(LocalizationKey.DoYouReallyWantToChangeName,
				new LocalizedString(
					"Are you sure you want to change the name?",
					"정말 이름을 변경하시겠습니까?",
					"Вы действительно хотите поменять имя?",
					"Vous voulez réellement changer de nom ?",
					"Wollen Sie wirklich den Namen ändern?",
					"¿Estás seguro de que desea cambiar el nombre?",
					"你确定你想修改名字?"));

			Dictionary.Add(LocalizationKey.LastIncomingMessages,
				new LocalizedString("Last incoming messages",
					"마지막으로 받은 메시지", 
					"Последние входящие сообщения",
					"Les derniers messages entrants",
					"Die letzten eingehenden Mitteilungen",
					"Los últimos mensajes entrantes",
					"最后传入短信"));

			// From here the entries put the opening of LocalizedString on the Add line. Only the
			// layout changes; the seven-string order stays the same.
			Dictionary.Add(LocalizationKey.DoYouReallyWantNotToAdd, new LocalizedString(
				"Are you sure you don't want to add {0}?",
				"정말 {0}를 추가하지 않으시겠습니까?",
				"Вы действительно хотите не добавлять {0}?",
				"Vous êtes certain de ne pas ajouter {0}?",
				"Wollen Sie wirklich den {0} nicht hinzufügen?",
				"Usted realmente no desea agregar {0}?",
				"你确定你不想加 {0} 为好友?"));

			Dictionary.Add(LocalizationKey.DoYouWantToRemoveFromFriends, new LocalizedString(
				"Do you want to remove {0} of your friends?",
				"{0}를 친구 목록에서 제거하시겠습니까?",
				"Вы хотите удалить {0} из друзей?",
				"Vous voulez supprimer {0} de la liste d’amis?",
				"Wollen Sie {0} aus dem Freundeskreis entfernen?",
				"¿Quieres eliminar {0} de tus amigos? ",
				"你是否想删除 {0} 好友?"));

			// The key name is used exactly as it is spelled in LocalizationKey, since Add needs
			// the declared member.
			Dictionary.Add(LocalizationKey.DoYouWantToRejectInivation, new LocalizedString(
				"Do you want to reject the invitation to {0}?",
				"{0}의 초대를 거절하시겠습니까?",
				"Вы хотите отозвать приглашение для {0}?",
				"Vous voulez réellement annuler l’invitation de {0}?",
				"Wollen Sie die Einladung für {0} zurückrufen?",
				"¿Quieres retirar la invitación a {0}?",
				"你是否想撤回 {0} 好友邀请?"));


			// {0} appears mid-sentence in most languages but first in Korean, so a caller filling
			// it cannot rely on a fixed position.
			Dictionary.Add(LocalizationKey.ChatHistoryWith, new LocalizedString(
				"Chat history with {0}",
				"{0}과의 채팅 내역",
				"История переписки с {0}",
				"Historique des échanges avec {0}",
				"Korrespondenzgeschichte mit {0}",
				"La historia de la correspondencia con {0}",
				"与 {0} 聊天记录"));

			// Message and Messages are separate keys. Their Korean text is identical, and the
			// French singular matches English. Editing one entry never changes the other.
			Dictionary.Add(LocalizationKey.Message, new LocalizedString(
				"Message",
				"메시지",
				"Сообщение",
				"Message",
				"Mitteilung",
				"Mensaje",
				"短信"));
			
			// Carries the recipient through {0}, unlike the plain Message label above.
			Dictionary.Add(LocalizationKey.MessageFor, new LocalizedString(
				"Message for {0}",
				"{0}를 위한 메시지",
				"Сообщение для {0}",
				"Message pour {0}",
				"Mitteilung für {0}",
				"Publicar en {0}",
				"短信给 {0}"));

			Dictionary.Add(LocalizationKey.EnterAMessage, new LocalizedString(
				"Enter a message",
				"내용을 입력하세요",
				"Введите сообщение",
				"Entrez le message",
				"Tasten Sie die Mitteilung ein",
				"Escriba un mensaje",
				"输入短信"));

			Dictionary.Add(LocalizationKey.Messages, new LocalizedString(
				"Messages",
				"메시지",
				"Сообщения",
				"Messages",
				"Mitteilungen",
				"Mensajes",
				"全部短信"));

			Dictionary.Add(LocalizationKey.Games, new LocalizedString(
				"Games",
				"게임",
				"Игры",
				"Jeux",
				"Spiele",
				"Juegos",
				"游戏"));

			// The key is ToFriends, but the English text reads "Add to friends". Search by key,
			// not by visible text, when tracing this label.
			Dictionary.Add(LocalizationKey.ToFriends, new LocalizedString(
				"Add to friends",
				"친구목록에 추가",
				"добавить в друзья",
				"Ajouter dans la liste d’amis",
				"Zum Freundeskreis",
				"Añadir como amigo",
				"家为好友"));

			Dictionary.Add(LocalizationKey.IWantToPlayWithYou, new LocalizedString(
				"I want to challenge you",
				"당신에게 도전하고 싶습니다",
				"Я хочу играть с тобой",
				"Je t’invite à jouer avec moi",
				"Ich will mit dir spielen",
				"Yo quiero jugar contigo",
				"我挑战你"));

			// Refuse and Reject are distinct keys whose Korean and Chinese strings are identical.
			// Each has to be edited on its own.
			Dictionary.Add(LocalizationKey.Refuse, new LocalizedString(
				"Refuse",
				"거절",
				"Отказаться",
				"Refuser",
				"Ablehnen",
				"Darse de baja",
				"拒绝"));

			Dictionary.Add(LocalizationKey.RefuseAll, new LocalizedString(
				"Refuse all",
				"모두 거절",
				"Отказать всем",
				"Refuser tout",
				"Alle ablehnen",
				"Denegar todo",
				"全部拒绝"));

			// RefuseAllConfirm is the question paired with the RefuseAll label. Both are separate
			// keys, so the button and its prompt can change independently.
			Dictionary.Add(LocalizationKey.RefuseAllConfirm, new LocalizedString(
				"Reject all?",
				"모두 거절하시겠습니까",
				"Отказать всем?",
				"Vous voulez tout refuser?",
				"Alle ablehnen?",
				"Denegar todo?",
				"你是否想拒绝全部挑战?"));

			Dictionary.Add(LocalizationKey.AddAll, new LocalizedString(
				"Add all",
				"모두 추가하기",
				"Добавить всех",
				"Ajouter tous",
				"Alle hinzufügen",
				"Agregar todos",
				"加全部"));

			// The French text is the general word for invitations, while the other languages name
			// friend requests.
			Dictionary.Add(LocalizationKey.FriendsRequests, new LocalizedString(
				"Friends requests",
				"친구 요청",
				"Приглашения в друзья",
				"Invitations",
				"Einladung zum Freundeskreis",
				"Invitaciones a tus amigos",
				"好友邀请"));

			Dictionary.Add(LocalizationKey.IWantToBeYourFriend, new LocalizedString(
				"I want to be your friend",
				"난 당신의 친구가 되고 싶습니다",
				"Я хочу быть твоим другом",
				"Je veux t’ajouter à mes amis",
				"Ich möchte dein Freund sein",
				"Quiero ser tu amigo",
				"我想加你为好友"));

			Dictionary.Add(LocalizationKey.NameOfPlayerToSearch, new LocalizedString(
				"Player's name to search for",
				"검색할 플레이어 이름",
				"Имя игрока для поиска",
				"Nom du joueur recherché",
				"Namen des Spielers für die Suche",
				"El nombre del jugador para buscar",
				"寻找玩家的名字"));

			Dictionary.Add(LocalizationKey.FindAPlayer, new LocalizedString(
				"Find player",
				"플레이어 찾기",
				"Найти игрока",
				"Trouver un joueur",
				"Den Spieler finden",
				"Encuentra a un jugador",
				"寻找玩家"));

			// The text ends with a colon and has no {0} slot, so any count or list shown with it
			// is not part of this string.
			Dictionary.Add(LocalizationKey.FoundNewPlayers, new LocalizedString(
				"New players found:",
				"발견한 새 플레이어:",
				"Найдено новых игроков:",
				"Nouveaux joueurs trouvés :",
				"Es wurde: neuen Spieler gefunden.",
				"Encontrados nuevos jugadores:",
				"找到了这些新玩家:"));

			// Add is a single-word label, distinct from AddAll and ToFriends, even where their
			// wording overlaps.
			Dictionary.Add(LocalizationKey.Add, new LocalizedString(
				"Add",
				"추가",
				"Добавить",
				"Ajouter",
				"Hinzufügen",
				"Añadir",
				"加"));

			Dictionary.Add(LocalizationKey.Reject, new LocalizedString(
				"Reject",
				"거절",
				"Отклонить",
				"Refuser",
				"Ablehnen",
				"Rechazar",
				"拒绝"));

			Dictionary.Add(LocalizationKey.SelectAll, new LocalizedString(
				"Select all",
				"모두 선택하기",
				"Выбрать всех",
				"Sélectionner tous",
				"Alle auswählen",
				"Seleccionar todo",
				"选择全部"));

			// CreateServer and StartServer are two keys with separate texts in every language, so
			// screens can show creating and starting as different steps.
			Dictionary.Add(LocalizationKey.CreateServer, new LocalizedString(
				"Create server",
				"서버 생성",
				"Создать сервер",
				"Créer un serveur",
				"Den Server schaffen",
				"Nuevo servidor",
				"创造服务器"));

			Dictionary.Add(LocalizationKey.StartServer, new LocalizedString(
				"Start server",
				"서버 시작",
				"Стартовать сервер",
				"Démarrer un serveur",
				"Den Server starten",
				"Inicie el servidor",
				"开始服务器"));

			// A guidance line with no slot, shown as written in each language.
			Dictionary.Add(LocalizationKey.InviteFriendsFirst, new LocalizedString(
				"First, invite your friends to the game",
				"먼저, 친구를 게임에 초대하세요",
				"Сперва пригласите друзей в игру",
				"Invitez d’abord les amis dans le jeu",
				"Zuerst laden Sie Freunden zum Spiel",
				"En primer lugar, invitar a tus amigos con el juego",
				"先邀请你的好友进入游戏"));

			// The key name is used exactly as it is spelled in LocalizationKey.
			Dictionary.Add(LocalizationKey.FriendsInitedYouToAGame, new LocalizedString(
				"Users who invited you into the game",
				"게임에 당신을 초대한 유저",
				"Пользователи, приглашающие Вас в игру",
				"Joueurs qui vous invitent dans le jeu",
				"Benutzer, die Sie zum Spiel einladen",
				"Los miembros que invite al juego",
				"邀请你进入游戏的用户"));

			Dictionary.Add(LocalizationKey.SearchOfNewFriends, new LocalizedString(
				"Find new friends",
				"새 친구 찾기",
				"Поиск новых друзей",
				"Recherche des nouveaux amis",
				"Eine Suche der neuen Freunde",
				"Encuentra nuevos amigos",
				"寻找新好友"));

			// Edit is the last entry. A new key for these screens goes after it as another Add
			// with seven strings in the same language order.
			Dictionary.Add(LocalizationKey.Edit, new LocalizedString(
				"Edit",
				"편집",
				"Редактировать",
				"Éditer",
				"Redigieren",
				"Redactar",
				"修改"));
		}
	}
}
