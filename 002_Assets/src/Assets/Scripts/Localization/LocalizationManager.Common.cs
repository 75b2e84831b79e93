/*
 * Builds the localization table. Initialize empties the shared static Dictionary, then adds one
 * LocalizedString for each LocalizationKey, each holding seven texts in a fixed language order. It
 * finishes by calling ten more Initialize methods in a fixed sequence. Two entries depend on
 * runtime state, which is read once while the table is built: the max-rank text uses
 * Profile.ProfileData.EffectiveVersionType and the controls help uses Version.IsMobileOs. Because
 * the method starts by clearing the table, calling it again rebuilds every entry, and anything
 * added to the table before the call is dropped.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Device;
using UnityEngine;
using UnityUtils;

namespace Assets.Scripts.Localization
{
    public static partial class LocalizationManager
    {
        /// <summary>
        /// Initialize localization dictionary
        /// </summary>
        private static void Initialize()
        {           
            // Clearing first lets Initialize run again, for example after a language or edition
            // change, without any key being added twice.
            Dictionary.Clear();

            // Each LocalizedString takes its texts in one fixed order: English, Korean, Russian,
            // French, German, Spanish, Chinese. A text in the wrong position shows up under the
            // wrong language.
            Dictionary.Add(LocalizationKey.About,
                new LocalizedString(
                    "About",
                    "게임정보",
                    "Об игре",
                    "A propos",
                    "Uber",
                    "Sobre el juego",
                    "关于游戏"));

            // The verbatim strings keep their line breaks and leading indentation exactly as
            // typed, so re-indenting this source also changes the text shown on screen.
            Dictionary.Add(LocalizationKey.AboutGameDescription,
                new LocalizedString(  
                    @"
    2018. 
    After a series of revolutions had shaken the Third World countries, virtually all the dictators lost their power. The only state in which totalitarian still flourishes is North Korea.

    In their attempt to change the course of things the notorious leaders have organized a secret organization named C.H.A.O.S, which is based in Pyongyang. The Coalition Council consists of the most influential ex-governors of the Middle East, Latin America, Africa and Eastern Europe. They possess an enormous budget (formed by the money stolen during a long period when they were ruling the countries), as well as a great influence on the arms and drugs trafficking. 

    Their main goal is to regain the power and obtain world domination by suppressing the bipolar system, e.g. the U.S. and Russia, thus plunging the world into chaos. To assist them in achieving this goal the coalition hired teams of myrmidons trained to sabotage large military objects in the USA and other influential countries and carry out terrorist attacks. Production and possession of nuclear weapons and domination over the largest financial flows still remain the primary objectives of the dictators’ alliance. 

    The U.S. government, EU and Russia gathered the best professional soldiers to stage top secret globe-spinning operations and stand up to C.H.A.O.S terror. Each mercenary is lavishly awarded for every accomplished mission. All operations are carried out under cover to prevent the conflict from escalating to open confrontation. 

   One of these soldiers of fortune saving the world from C.H.A.O.S is you.

   Start your first mission now and let the fortune be on your side.

   Thank you for playing C.H.A.O.S! You're welcome to visit the official game forum for technical support, reviews and discussions: support-site.example",

                    @"
    2018. 
    몇 차례의 혁명이 제 3 세계를 흔들어 놓은 후, 사실상 모든 독재자들은 그들의 힘을 잃게 되었습니다. 여전히 전체주의가 번창하는 국가는 북한 뿐입니다.

    이러한 추세를 바꾸기 위한 시도로서 악명높은 지도자들이 조직한 비밀 단체 카오스는 평양에 본부를 두고 있습니다. 이 연합 의회는 중아시아, 라틴 아메리카, 아프리카 그리고 동유럽에서 가장 영향력있는 전 통치자들로 구성되어 있습니다. 그들은 무기와 마약 밀매에 대한 큰 영향력 뿐만 아니라 거대한 예산(그들이 오랜 시간동안 나라를 통치하면서 숨겨둔 돈)을 소유하고 있습니다.

    그들의 주된 목적은 권력을 다시 되찾고 미국이나 러시아 같은 양극 체제를 억압하면서 세계 지배를 하여 세계를 혼돈에 빠뜨리는 것입니다. 이 목표를 달성하기 위해 이 연합은 미국과 다른 영향력 있는 나라에서 큰 군사적 목적을 방해하고 테러 공격을 수행하도록 훈련된 충실한 부하들로 이루어진 팀을 고용하였습니다. 핵무기 제작과 보유, 그리고 재정흐름에 대한 지배력은 여전히 이 독재자 연합의 주요 목표로 남아 있습니다.

    미국 정부, EU, 그리고 러시아는 기밀의 글로벌 스피닝 작업을 벌이고, 카오스 테러에 맞설 최고의 전문 군인들을 소집했습니다. 각 용병들은 모든 미션을 완료할 때마다 후하게 보상을 받게 됩니다. 모든 작업들은 공개된 대립으로 증폭될 갈등을 막기 위해 비밀리에 이루어집니다.

   이 용병 중에 카오스로부터 세상을 구해낼 사람은 바로 당신입니다.

   지금 당신의 첫 미션을 시작하고 행운이 당신 편이길 바랍니다.

   카오스를 플레이 해주셔서 감사합니다! 기술적인 지원이나, 리뷰, 토론을 위해 공식적인 게임 포럼에 방문해 주세요 : support-site.example", 

                    @"
    2018 год. 
    После серии революций, прокатившихся по странам третьего мира, практически все мировые диктаторы были отстранены от власти. Единственным государством, в котором по-прежнему процветала тоталитарная система, оставалась Северная Корея. 
    Поверженные диктаторы, не собираясь сдаваться, организовали секретную коалицию под названием ХАОС, которая базировалась в Пхеньяне. Совет коалиции состоял из влиятельных в прошлом диктаторов Ближнего Востока, Латинской Америки, Африки и Восточной Европы. Коалиция обладала колоссальным бюджетом (из денег, украденных за долгое время пребывания у власти в своих странах), а также большим влиянием в теневых поставках вооружения и наркотиков. 
    Целью коалиции являлось установление мирового господства и подавление стран биполярной системы, таких как США и Россия, тем самым погрузить мир в хаос и вызвать передел сфер влияния. Для осуществления данной цели на выделенные из бюджета коалиции деньги незаконными путями закупалось огромное количество военной техники. Для проведения диверсий на крупных техногенных объектах США и других стран, а также осуществления террористических актов, создавались отряды наемников. Тем не менее, главной задачей коалиции являлось овладение ядерным оружием и установление контроля над другими ядерными державами, достижение мирового господства над крупнейшими финансовыми потоками. 
    Для борьбы с группировкой ХАОС правительства США, России и ЕС привлекают лучших профессиональных военных-контрактников для выполнения секретных спецопераций. За каждую успешно выполненную операцию наемник получает денежное вознаграждение. Все операции проводятся секретно, чтобы борьба не переросла в открытое кровопролитное противостояние. Одним из таких наемников и является главный герой – пилот вертолета.
    Огради мир от ХАОСа, спаси и сохрани!
	
    Благодарим Вас за игру в C.H.A.O.S! Мы рады видеть Вас на официальном форуме для технической поддержки, отзывов и обсуждений: support-site.example", 

                    @"
    2018. 
    Apres une serie de revolutions qui a balaye les pays du tiers monde, pratiquement tous les dictateurs du monde ont perdu le pouvoir. Le seul Etat avec un systeme totalitaire reste la Coree du Nord.
Les dictateurs enrages, en souhaitant pas abandonner, ont monte une organisation secrete nommee CHAOS, basee a Pyongyang. Leur Conseil de la Coalition est compose des plus influents dictateurs du Moyen-Orient, de l’Amerique latine, d’Afrique et d’Europe de l'est. La Coalition a un budget colossal (financee par l'argent vole pendant qu’ils etaient au pouvoir dans leur pays). Elle est aussi beaucoup impliquee dans le trafic d’armes et de drogues. 
L'objectif est dominer le monde et de supprimer le systeme bipolaire partage entre les Etats-Unis et la Russie ce qui plongera le monde dans le chaos et causera une redistribution des zones d'influence. Pour atteindre cet objectif, la Coalition a dedie un enorme budget pour embaucher des equipes de terroristes-kamikazes afin de  saborder les installations militaires aux USA et dans d'autres pays sensibles aux actes de terrorisme.
Neanmoins, la tache principale de la coalition est la maitrise des armes nucleaires et l'etablissement de la domination mondiale totale sur la majorite des flux financiers. 
Pour lutter contre le CHAOS, le gouvernement americain, l'Union Europeenne et la Russie ont envoye les meilleurs soldats professionnels pour effectuer les operations secretes speciales. Les pilotes recoivent un prix pour chaque operation reussie. Toutes les operations doivent etre strictement confidentielles pour empecher l'escalade ouverte du conflit. 
L'un de ces pilotes est vous.
Empechez l'intrusion de CHAOS. Que Dieu vous benisse.

Merci de jouer a C.H.A.O.S ! Pour discuter, donner votre avis et obtenir un support technique vous pouvez visiter le forum officiel du jeu: support-site.example ", 

                    @"
    2018. 
    	Nach einer Serie von Revolutionen die durch die Länder der dritten Welt gefegt sind, wurden quasi alle Diktatoren der Welt gestürzt. Der einzige Staat in dem ein totalitares System weiterhin regieren kann, ist Nordkorea.
	Der belagerte Diktator beabsichtigt nicht aufzugeben, hat eine geheime Organisation mit dem Namen CHAOS gegründet. Diese hat Ihren Sitz in Pjongjang. Der Rat von CHAOS besteht aus einflussreichen ehemaligen Diktatoren aus dem Nahen Osten, Lateinamerika, Afrika und Osteuropa. Die Organisation hat ein gigantisches Budget (veruntreute Gelder aus Ihrer Herrschaftszeit sowie aus Waffen- und Drogenhandel).
	Das Ziel ist die Weltherrschaft an sich zu reißen und das bipolare Machtsystem, welches aus den USA und Russlands besteht, zu unterdrücken. Dies wurde die Welt in ein Chaos versetzen und zu einer Neuaufteilung von Einflusssphären fuhren. Um dieses Ziel zu erreichen hat die Organisation Soldner angeheuert, damit diese militarische Ziele in den USA und Terrorakte in anderen Landern zu verüben.
	Das Hauptziel von CHAOS bleibt aber der Besitz von Nuklearwaffen, sowie die Kontrolle der größten weltweiten Geldflusse.
	Um CHAOS zu bekämpfen, haben die U.S. Regierung, die EU und Russland Ihre besten Soldaten für Spezialoperationen abgestellt. Die Piloten bekommen für jede erfolgreiche Mission Auszeichnungen. Alle Missionen in der Anfangsphase des Konfliktes mit CHAOS sind Top Secret um weitere Eskalation zu vermeiden.
	Einer dieser Piloten bist Du.
	Stoppen Sie CHAOS. Gott sei mit Ihnen!

Vielen Dank, dass Sie sich für das Spielen von C.H.A.O.S entschieden haben. Besuchen Sie unser offizielles Forum für technischen Support, Reviews und Diskussionen: www.support-site.example", 

                    @"
    2018. 
Despues de una serie de revoluciones que se extendieron por los paises del Tercer Mundo, les quitaron el poder a casi todos los dictadores del mundo. El unico pais en el que el sistema totalitario sigue floreciendo es Corea del Norte.
    Los dictadores asediados, sin intencion de darse por vencidos, establecieron una organizacion secreta llamada CHAOS y basada en Pyongyang. El Consejo de Coalicion  esta formado por los mas influyentes dictadores del pasado de Oriente Medio, America Latina, Africa y Europa del Este. La coalicion cuenta con un presupuesto colosal (del dinero robado durante un largo periodo en el poder en sus paises), y tiene gran influencia en el mercado sumergido de armas y drogas.
    El objetivo era obtener el dominio mundial y suprimir el sistema bipolar, tal como los EE.UU. y Rusia y asi sumir al mundo en el caos y realizar un nuevo reparto de las esferas de influencia. Para alcanzar este objetivo la coalicion contrato a equipos de esbirros para sabotear los grandes objetivos militares en EE.UU. y otros paises que realizan actos terroristas.
    Sin embargo, la tarea principal de la coalicion es el dominio de las armas nucleares y el establecimiento de la dominacion total del mundo en los mayores flujos financieros.
    Para luchar contra CHAOS la fraccion del gobierno de EE.UU., UE y Rusia organizaron a los mejores soldados profesionales para llevar a cabo operaciones especiales secretas. Pilotos fueron galardonados por cada operacion exitosa. Todas las operaciones deben ser estrictamente confidenciales para evitar una escalada del conflicto. Uno de estes pilotos eres tu.
    Evita la intrusion de CHAOS. Y que Dios te bendiga.

     Gracias por jugar a C.H.A.O.S! Te invitamos a visitar el foro oficial del soporte tecnico para criticas y debates: support-site.example",

                    @"
    2018 年
    第三世界起了一系列革命后,几乎每一位独裁者失去了执政.只有北朝鲜仍然繁荣在极权制度.
    失败的独裁者不愿意投降,他们组织了以平壤为根据地称作为CHAOS秘密同盟.同盟的委员会由前有势力的近东、拉丁美洲、非洲与东欧独裁者组成.同盟具有硕大的预算（长期执政时偷走的钱）,并拥有黑市武器与毒品供应势力.
    同盟的目的是世界霸权的建立,并使美俄沮丧,为了把世界陷入混乱,重新划分世界.为了达到这一个目的,同盟用预算的钱非法购买了巨额军事资产.雇佣兵的部队被组成为了在大型美国及其他国家的企业进行破坏行为.然而最主要的目的是核子武器掌握、对所核大国控制、并监督世界最大的资金流量.
    打击CHAOS同盟美俄欧政府吸引优秀的职业雇佣兵参加秘密专项行动.每一个任务成功后雇佣兵获得钱佣.每一个任务是秘密的,防止斗争变成公开的流血冲突.主角直升机飞行员就是雇佣兵之一.
    拯救我们的世界!

    感谢您玩过C.H.A.O.S游戏!欢迎您来官方论坛support-site.example 论坛里有技术支持,意见, 讨论等."));

            // Plain one-line texts with no placeholder or escape, so each is shown exactly as
            // typed. The French text is the verb 'Centrer', while the other languages name the
            // tilt.
            Dictionary.Add(LocalizationKey.AccelerometerAngle,
                new LocalizedString(
                    "Zero Tilt",
                    "제로 틸트",
                    "Нулевой угол наклона",
                    "Centrer",
                    "Null Bewegung",
                    "Inclinacion cero",
                    "零斜角"));

            // The Russian text is cut down to 'Гор. чувств.' while the other languages spell the
            // words out. The vertical entry that follows uses the matching short Russian form.
            Dictionary.Add(LocalizationKey.AccelerometerHorizontalSensitivity,
                new LocalizedString(
                    "Horizontal sensitivity",
                    "수평 민감도",
                    "Гор. чувств.",
                    "Sensibilite horizontale",
                    "Horizontale Sensivität",
                    "Sensibilidad horizontal",
                    "地平灵敏度"));

            // Pairs with the horizontal entry above: each language keeps the same shape of text
            // with only the direction word changed, including the abbreviated Russian 'Верт.
            // чувств.'.
            Dictionary.Add(LocalizationKey.AccelerometerVerticalSensitivity,
                new LocalizedString(
                    "Vertical sensitivity", 
                    "수직 민감도",
                    "Верт. чувств.",
                    "Sensibilite Verticale",
                    "Vertikale Sensivität",
                    "Sensibilidad vertical",
                    "垂直灵敏度"));

            // Unlike the two accelerometer entries above, the Russian text is written out in full.
            // The French 'Sensibilité' and Spanish 'ratón' keep their accents, which the entries
            // above leave out.
            Dictionary.Add(LocalizationKey.MouseSensitivity,
                new LocalizedString(
                    "Mouse sensitivity",
                    "마우스 민감도",
                    "Чувствительность мышки",
                    "Sensibilité de la souris",
                    "Maus-Empfindlichkeit",
                    "Sensibilidad del ratón",
                    "鼠标灵敏度"));

            // English and German are the same word, 'Skin'. The English argument sits on the same
            // line as the constructor call; that layout, used by many entries below, does not
            // change the result.
            Dictionary.Add(LocalizationKey.Skin,
                new LocalizedString("Skin",
                    "스킨",
                    "Скин",
                    "Peau",
                    "Skin",
                    "Piel",
                    "皮肤"));

            // The German 'Zurück' keeps its umlaut while the Spanish 'Atras' has no accent. The
            // table mixes both styles, so neither is required for a text to work.
            Dictionary.Add(LocalizationKey.Back,
                new LocalizedString("Back",
                    "뒤로",
                    "Назад",
                    "Retour",
                    "Zurück",
                    "Atras",
                    "往后"));

            // The Spanish text begins with a space. That space is part of the stored string and is
            // shown with it, as in several other Spanish texts below.
            Dictionary.Add(LocalizationKey.Balanced,
                new LocalizedString("Balanced",
                    "균형",
                    "Сбалансированный",
                    "Equilibre",
                    "Balanziert",
                    " Equilibrado",
                    "配平的"));

            // The first of three damage labels. RocketDamage and AutoLockDamage further down cover
            // the other two weapon kinds in the same two-word pattern.
            Dictionary.Add(LocalizationKey.BulletDamage,
                new LocalizedString("Bullet damage",
                    "총알 데미지",
                    "Урон пули",
                    "Dommage par balle",
                    "Geschossschaden",
                    "Dano de bala",
                    "弹头损失"));

            // A single verb in each language. Sell, further down, is its counterpart and follows
            // the same one-word form.
            Dictionary.Add(LocalizationKey.Buy,
                new LocalizedString("Buy",
                    "구매",
                    "Купить",
                    "Acheter",
                    "Kaufen",
                    "Comprar",
                    "购买"));

            // Plural counterpart of the Mission entry further down. English and French share the
            // spelling 'Missions'.
            Dictionary.Add(LocalizationKey.Missions,
                new LocalizedString("Missions",
                    "미션",
                    "Миссии",
                    "Missions",
                    "Missionen",
                    "Misiones",
                    "任务"));

            // English, French, German and Spanish are all the same word, 'Chat'; only Korean,
            // Russian and Chinese have their own text.
            Dictionary.Add(LocalizationKey.Chat,
                new LocalizedString("Chat",
                    "채팅",
                    "Чат",
                    "Chat",
                    "Chat",
                    "Chat",
                    "交谈"));

            // These are short unit suffixes placed after a number, for example "3d". Keep each
            // translation as short as the English letter.
            Dictionary.Add(LocalizationKey.Days,
                new LocalizedString("d",
                    "일",
                    "д",
                    "j",
                    "t",
                    "d",
                    "天"));

            // The English text is 'Controls' in the plural, although the key is singular.
            // ControlMode, further down, is a separate key with its own texts.
            Dictionary.Add(LocalizationKey.Control,
                new LocalizedString("Controls",
                    "조작",
                    "Управление",
                    "Controle",
                    "Steuerung",
                    "Control",
                    "操纵"));

            // A one-word verb. CreateNewPilot and CreateOrDeleteProfile further down are separate
            // keys and do not build on this text.
            Dictionary.Add(LocalizationKey.Create,
                new LocalizedString("Create",
                    "생성",
                    "Создать",
                    "Creer",
                    "Schaffen",
                    "Crear",
                    "创造"));

            // English, German, Korean and Chinese use one word, while Russian, French and Spanish
            // use two-word phrases. There is no placeholder, so the text stands alone.
            Dictionary.Add(LocalizationKey.Defaults,
                new LocalizedString("Defaults",
                    "디폴트",
                    "По умолчанию",
                    "Par defaut",
                    "Standard",
                    "Por defecto",
                    "默认"));

            // A one-word verb in each language. DoYouReallyWantToDelete, further down, is a
            // separate prompt with its own wording.
            Dictionary.Add(LocalizationKey.Delete,
                new LocalizedString("Delete",
                    "삭제",
                    "Удалить",
                    "Supprimer",
                    "Löschen",
                    "Eliminar",
                    "删除"));

            // English, French, German and Spanish are written in capitals, as in the MexicanGulf
            // entry below, while Russian uses normal case. Letter case is kept exactly as typed.
            Dictionary.Add(LocalizationKey.Desert,
                new LocalizedString("DESERT",
                    "버리기",
                    "Пустыня",
                    "DESERT",
                    "WÜSTE",
                    "DESIERTO",
                    "沙漠"));

            // The Spanish text starts with a space, which is kept as part of the text. The Korean
            // text is two words separated by a space.
            Dictionary.Add(LocalizationKey.Disconnect,
                new LocalizedString("Disconnect",
                    "연결 끊기",
                    "Отключиться",
                    "Deconnecter",
                    "Ausschalten",
                    " Desconectar",
                    "断开"));

            // Names the English language in each of the seven languages. The Russian, French,
            // German and Spanish language entries further down use the same layout.
            Dictionary.Add(LocalizationKey.English,
                new LocalizedString("English",
                    "영어",
                    "Английский",
                    "Anglais",
                    "Englisch",
                    " Ingles",
                    "英文"));

            // The English text contains an apostrophe. Inside a regular C# string a single quote
            // needs no escape, so it appears as typed.
            Dictionary.Add(LocalizationKey.EnterYourName,
                new LocalizedString("Enter pilot's name", 
                    "조종사 이름을 입력하세요", 
                    "Введите имя пилота",
                    "Entrez le nom du pilote",
                    "Pilotenname eingeben",
                    "Pon el nombre del piloto",
                    "输入飞行员的名字"));

            // The English text is 'Tap to type a message'. KeyboardHintMessage, further down, is a
            // separate key with the text 'Enter your message'.
            Dictionary.Add(LocalizationKey.EnterYourMessage,
                new LocalizedString("Tap to type a message",
                    "메시지를 입력하려면 탭하세요",
                    "Нажмите для ввода сообщения",
                    "Taper pour entrer le message",
                    "Antippen um Nachricht einzugeben",
                    "Pulsa para escribir un mensaje",
                    "点击以输入短信"));

            // English and German are 'EU' in capitals, while French and Spanish are 'Eu'. Letter
            // case is not normalised anywhere in this method.
            Dictionary.Add(LocalizationKey.Eu,
                new LocalizedString("EU",
                    "유럽연합",
                    "ЕС",
                    "Eu",
                    "EU",
                    "Eu",
                    "欧洲"));

            // The Spanish text begins with a space. WantToExitToMenu, further down, holds the
            // matching question as a separate entry.
            Dictionary.Add(LocalizationKey.ExitToMenu,
                new LocalizedString("Exit To Menu",
                    "메뉴로 나가기",
                    "Выход в меню",
                    "Sortie vers le menu",
                    "Zum Hauptemenu",
                    " Salir al menu",
                    "退出到选单"));

            // The Spanish text is abbreviated to 'Cap. de disparo'; the other languages spell the
            // phrase out in full.
            Dictionary.Add(LocalizationKey.FirePower,
                new LocalizedString("Fire Power",
                    "화력",
                    "Огневая мощь",
                    "Puissance de feu",
                    "Feuerkraft",
                    "Cap. de disparo",
                    "火力"));

            // The English text is 'Accessories' rather than a form of the key name. Lookups go by
            // the key, so the displayed wording can differ from it freely.
            Dictionary.Add(LocalizationKey.Fittings,
                new LocalizedString("Accessories",
                    "액세서리",
                    "Оснастка",
                    "Accessoires",
                    "Ausrüstung",
                    "Accesorios",
                    "装备"));

            // English and Spanish use 'Frags' and German uses 'Kills'. MissionCombatFrags, further
            // down, holds the same texts except for German, so editing one entry leaves the other
            // unchanged.
            Dictionary.Add(LocalizationKey.Frags,
                new LocalizedString("Frags",
                    "수류탄",
                    "Фраги",
                    "Fragments",
                    "Kills",
                    "Frags",
                    "杀害"));

            // English, French, German and Spanish are all 'Hangar'. HelpTitle7, further down,
            // holds the same seven texts as a separate entry.
            Dictionary.Add(LocalizationKey.Hangar,
                new LocalizedString("Hangar",
                    "격납고",
                    "Ангар",
                    "Hangar",
                    "Hangar",
                    "Hangar",
                    "飞机库"));

            // A singular noun. The French and Spanish texts have no accents here, while some later
            // entries write 'hélicoptères' with accents.
            Dictionary.Add(LocalizationKey.Helicopter,
                new LocalizedString("Helicopter",
                    "헬리콥터",
                    "Вертолет",
                    "Helicoptere",
                    "Hubschrauber",
                    "Helicoptero",
                    "直升机"));

            // English, French, German and Spanish are the same word, 'Info'. ServerInfo, further
            // down, holds the longer phrase.
            Dictionary.Add(LocalizationKey.Info,
                new LocalizedString("Info",
                    "정보",
                    "Инфо",
                    "Info",
                    "Info",
                    "Info",
                    "信息"));

            // One word per language; the Chinese text is a single character.
            Dictionary.Add(LocalizationKey.Language,
                new LocalizedString("Language",
                    "언어",
                    "Язык",
                    "Langue",
                    "Sprache",
                    "Idioma",
                    "语"));

            // The Russian text is in capitals, 'ЛАТВИЯ', while the other languages use normal
            // case. The Norway and Portugal entries below use the same Russian style.
            Dictionary.Add(LocalizationKey.Latvia,
                new LocalizedString("Latvia",
                    "라트비아",
                    "ЛАТВИЯ",
                    "Lettonie",
                    "Lettland",
                    "Letonia",
                    "拉脱维亚"));

            // A general progress word. LoadingGame, LoadingMap and LoadingMenu below are separate
            // entries that each name what is being loaded.
            Dictionary.Add(LocalizationKey.Loading,
                new LocalizedString("Loading",
                    "로딩중",
                    "Загрузка",
                    "Chargement",
                    "Lade",
                    "Cargando",
                    "加载"));

            // The English text is 'Click to continue', although the key names starting. The spaces
            // after the closing parenthesis are outside the string and have no effect.
            Dictionary.Add(LocalizationKey.ClickToStart,
                new LocalizedString("Click to continue",
                    "계속 하려면 클릭하세요",
                    "Нажмите для продолжения",
                    "Clic pour continuer",
                    "Clicken zur Fortsetzung",
                    "Haz clic para continuar",
                    "点击以继续"));          

            // First of three 'Loading X' entries. English, Korean, Russian, French and Spanish use
            // the same loading word in all three.
            Dictionary.Add(LocalizationKey.LoadingGame,
                new LocalizedString("Loading Game",
                    "게임 불러오는 중",
                    "Загрузка игры",
                    "Chargement du jeu",
                    "Lade Spiel",
                    "Cargando juego",
                    "游戏加载"));

            // This text does not reuse the plain Map entry, so changing the word for map means
            // editing both entries.
            Dictionary.Add(LocalizationKey.LoadingMap,
                new LocalizedString("Loading Map",
                    "지도 불러오는 중",
                    "Загрузка карты",
                    "Chargement de la carte",
                    "Lade Karte",
                    "Cargando mapa",
                    "地图加载"));

            // The German 'Menu herunterladen' does not follow the pattern of the two entries
            // above. Each text is an independent string, so no shared word is enforced.
            Dictionary.Add(LocalizationKey.LoadingMenu,
                new LocalizedString("Loading Menu",
                    "메뉴 불러오는 중",
                    "Загрузка меню",
                    "Chargement du menu",
                    "Menu herunterladen",
                    "Cargando menu",
                    "选单加载"));

            // The English text is 'Local game'. Local, further down, is a different key whose
            // English text is 'Offline'.
            Dictionary.Add(LocalizationKey.LocalMultiplayer,
                new LocalizedString("Local game",
                    "로컬 게임",
                    "Локальная игра",
                    "Jeu local",
                    "Lokales Spiel",
                    "Juego local",
                    "当地游戏"));

            // A single noun. SelectMap, further down, is a separate prompt with its own texts.
            Dictionary.Add(LocalizationKey.Map,
                new LocalizedString("Map",
                    "지도",
                    "Карта",
                    "Carte",
                    "Karte",
                    "Mapa",
                    "地图"));

            // The Spanish text ends with a space after 'max.', which is kept. 'MAX' is in capitals
            // in the English, Russian, French and German texts.
            Dictionary.Add(LocalizationKey.MaxPlayersWithoutServer,
                new LocalizedString("MAX Connected Players",
                    "연결된 최대 플레이어 수",
                    "MAX подключившихся",
                    "MAX joueurs connectes",
                    "MAX beigetretenen Spieler",
                    "Jugadores conectados max. ",
                    "连接的玩家MAX数量"));

            // English, French and Spanish are in capitals, as in Desert. The German 'der Golf von
            // Mexiko' begins with a lower-case article.
            Dictionary.Add(LocalizationKey.MexicanGulf,
                new LocalizedString("MEXICAN GULF",
                    "멕시코 만",
                    "Мексиканский залив",
                    "GOLFE DE MEXIQUE",
                    "der Golf von Mexiko",
                    "GOLFO DE MEXICO",
                    "墨西哥湾"));

            // Same texts as OnlineMultiplayer below except French, which there adds 'en ligne'.
            // HelpTitle2, further down, repeats these exact seven texts.
            Dictionary.Add(LocalizationKey.Multiplayer,
                new LocalizedString("Multiplayer",
                    "멀티플레이어",
                    "Мультиплеер",
                    "Multi joueur",
                    "Mehrspieler",
                    "Multijugador",
                    "多人"));

            // The spaces after the commas on the English and Korean lines are outside the strings
            // and do not change the text.
            Dictionary.Add(LocalizationKey.Name,
                new LocalizedString("Name", 
                    "이름", 
                    "Имя",
                    "Nom",
                    "Name",
                    "Nombre",
                    "名字"));

            // One word per language. NewServer and CreateNewPilot below are separate phrases and
            // do not build on this text.
            Dictionary.Add(LocalizationKey.New,
                new LocalizedString("New",
                    "새로운",
                    "Новый",
                    "Nouveau",
                    "Neu",
                    "Nuevo",
                    "新"));

            // Russian and Spanish join the words with no space ('ИмяПилота', 'NombreDePiloto'),
            // while the other languages keep them separate.
            Dictionary.Add(LocalizationKey.PilotName,
                new LocalizedString("Pilot Name",
                    "조종사 이름",
                    "ИмяПилота",
                    "Nom du pilote",
                    "Pilotenname",
                    "NombreDePiloto",
                    "飞行员的名字"));

            // A two-word phrase in every language except Chinese, with no placeholder.
            Dictionary.Add(LocalizationKey.NewServer,
                new LocalizedString("New Server",
                    "새로운 서버",
                    "Новый сервер",
                    "Nouveau serveur",
                    "Neuer Server",
                    "Nuevo servidor",
                    "新服务器"));

            // The Russian 'Далее' and German 'Weiter' are single words. Moving on to the next
            // mission uses the separate PlayNext key.
            Dictionary.Add(LocalizationKey.Next,
                new LocalizedString("Next",
                    "다음",
                    "Далее",
                    "Suite",
                    "Weiter",
                    "Siguiente",
                    "往后"));

            // The Spanish text starts with a space, and the Russian text is in capitals as in
            // Latvia.
            Dictionary.Add(LocalizationKey.Norway,
                new LocalizedString("Norway",
                    "노르웨이",
                    "НОРВЕГИЯ",
                    "Norvege",
                    "Norwegen",
                    " Noruega",
                    "挪威"));

            // Only the French text, 'Multi joueur en ligne', differs from the Multiplayer entry;
            // the other six texts are copies of it.
            Dictionary.Add(LocalizationKey.OnlineMultiplayer,
                new LocalizedString("Multiplayer",
                    "멀티플레이어",
                    "Мультиплеер",
                    "Multi joueur en ligne",
                    "Mehrspieler",
                    "Multijugador",
                    "多人"));

            // English, French, German and Spanish are in capitals. Settings, further down, is a
            // separate key whose Russian text, 'Настройки', is the same as this one.
            Dictionary.Add(LocalizationKey.Options,
                new LocalizedString("OPTIONS",
                    "옵션",
                    "Настройки",
                    "OPTIONS",
                    "OPTIONEN",
                    "OPCIONES",
                    "选项"));

            // Same texts as UsePassword below except French and Spanish, which there become
            // phrases meaning to use a password.
            Dictionary.Add(LocalizationKey.Password,
                new LocalizedString("Password",
                    "패스워드",
                    "Пароль",
                    "Mot de passe",
                    "Passwort",
                    "Contrasena",
                    "密码"));

            // Singular form; Pilots follows as the plural. Korean uses the same word, '조종사', for
            // both entries.
            Dictionary.Add(LocalizationKey.Pilot,
                new LocalizedString("Pilot",
                    "조종사",
                    "Пилот",
                    "Pilote",
                    "Pilot",
                    "Piloto",
                    "飞行员"));

            // Plural of Pilot. Korean repeats the singular text unchanged, while the other
            // languages change the word.
            Dictionary.Add(LocalizationKey.Pilots,
                new LocalizedString("Pilots",
                    "조종사",
                    "Пилоты",
                    "Pilotes",
                    "Piloten",
                    "Pilotos",
                    "飞行员们"));

            // The "{0}" placeholder stays in every translation, so the same argument fills the
            // message in any language. Inside a regular string, \" produces a literal quote around
            // the inserted characters.
            Dictionary.Add(LocalizationKey.PilotNameCannotContain,
                new LocalizedString("Pilot's name must not contain the following characters: \"{0}\".",
                    "조종사 이름에는 다음 문자가 포함될 수 없습니다: \"{0}\".",
                    "Имя пилота не может содержать следующие символы: \"{0}\".",
                    "Le nom du pilote ne peut pas contenir les caracteres suivants : \"{0}\".",
                    "Pilotenname darf folgende Zeichen nicht enthalten: \"{0}\".",
                    "El Nombre del piloto no puede contener los caracteres: \"{0}\".",
                    "名字不可包括如下特殊符号: \"{0}\"."));

            // One of three pilot-name messages, with PilotNameCannotContain above and
            // PilotNameExists below. It has no placeholder, so nothing is inserted into it.
            Dictionary.Add(LocalizationKey.PilotNameEmpty,
                new LocalizedString("Name cannot to be empty.",
                    "이름은 빈 상태가 될 수 없습니다.",
                    "Имя пилота не может быть пустым.",
                    "Le nom ne peut pas etre vide.",
                    "das Feld 'Name' darf nicht leer sein.",
                    "El nombre no puede estar vacio.",
                    "名字不可为空."));

            // The deeper indentation of these argument lines is outside the strings and has no
            // effect. The Spanish text begins with a space.
            Dictionary.Add(LocalizationKey.PilotNameExists,
                new LocalizedString("Pilot with the same name already exists.",
                        "같은 이름의 조종사가 이미 존재합니다.",
                        "Пилот с таким именем уже существует.",
                        "Un pilote avec le meme nom existe deja.",
                        "Ein Pilot mit diesem Namen bereits existiert",
                        " Piloto con el mismo nombre ya existe.",
                        "这个名字已经存在."));

            // PlayAgain, PlayNext and RepairAndPlay below are separate keys; none of them is built
            // by appending to this text.
            Dictionary.Add(LocalizationKey.Play,
                new LocalizedString("Play",
                    "실행",
                    "Играть",
                    "Jouer",
                    "Spielen",
                    "Jugar",
                    "开始玩"));

            // Same texts as PlayerGames below except Russian: this entry has 'Игроки' and that one
            // has 'Игроков'.
            Dictionary.Add(LocalizationKey.Players,
                new LocalizedString("Players",
                    "플레이어",
                    "Игроки",
                    "Joueurs",
                    "Spieler",
                    "Jugadores",
                    "玩家们"));

            // The English text is 'Players', although the key mentions games. Only the Russian
            // form differs from the Players entry above.
            Dictionary.Add(LocalizationKey.PlayerGames,
                new LocalizedString("Players",
                    "플레이어",
                    "Игроков",
                    "Joueurs",
                    "Spieler",
                    "Jugadores",
                    "玩家们"));

            // English, French, German and Spanish all read 'Portugal'. The Russian text is in
            // capitals.
            Dictionary.Add(LocalizationKey.Portugal,
                new LocalizedString("Portugal",
                    "포르투갈",
                    "ПОРТУГАЛИЯ",
                    "Portugal",
                    "Portugal",
                    "Portugal",
                    "葡萄牙"));

            // The Spanish text starts with a space. Balanced, Powerful and Speedy hold adjectives
            // in the same single-word style.
            Dictionary.Add(LocalizationKey.Powerful,
                new LocalizedString("Powerful",
                    "강력한",
                    "Мощный",
                    "Puissant",
                    "Stark",
                    " Poderoso",
                    "强大的"));

            // The English and German texts are identical, 'Profile'. CreateOrDeleteProfile and the
            // restore entries use their own wording.
            Dictionary.Add(LocalizationKey.Profile,
                new LocalizedString("Profile",
                    "프로필",
                    "Профиль",
                    "Profil",
                    "Profile",
                    "Perfil",
                    "设定档"));

            // Holds only the verb. WantToExit, further down, is the question form as a separate
            // entry.
            Dictionary.Add(LocalizationKey.Quit,
                new LocalizedString("Quit",
                    "나가기",
                    "Выход",
                    "Quitter",
                    "Beenden",
                    "Salir",
                    "退出"));

            // The Spanish text begins with a space, kept as part of the label.
            Dictionary.Add(LocalizationKey.Refresh,
                new LocalizedString("Refresh",
                    "새로고침",
                    "Обновить",
                    "Actualiser",
                    "Wiederholen",
                    " Actualizar",
                    "刷新"));

            // One word per language, with no placeholder.
            Dictionary.Add(LocalizationKey.Resume,
                new LocalizedString("Resume",
                    "돌아가기",
                    "Продолжить",
                    "Reprise",
                    "Fortsetzen",
                    "Reanudar",
                    "恢复"));

            // The English text is 'Missile damage' under a key named for rockets. Rocket, further
            // down, reads 'Rockets', so the two entries keep independent wording.
            Dictionary.Add(LocalizationKey.RocketDamage,
                new LocalizedString("Missile damage",
                    "미사일 데미지",
                    "Урон ракеты",
                    "Dommage missile",
                    "Raketenschaden",
                    "Dano de misil",
                    "火箭损失"));

            // Names the Russian language; the Russian text names it in Russian, 'Русский'.
            Dictionary.Add(LocalizationKey.Russian,
                new LocalizedString("Russian",
                    "러시아어",
                    "Русский",
                    "Russe",
                    "Russisch",
                    "Ruso",
                    "俄"));

            // Differs from StoreAsSave further down in German ('Sichern' against 'Speichern') and
            // Spanish ('Guardar' against 'Almacenar'), so the two keys are not interchangeable.
            Dictionary.Add(LocalizationKey.Save,
                new LocalizedString("Save",
                    "저장",
                    "Сохранить",
                    "Sauvegarder",
                    "Sichern",
                    "Guardar",
                    "保存"));

            // The English text is 'Searching Games' with no trailing dots. An ellipsis, where one
            // is wanted, lives in ConnectingToItunes further down.
            Dictionary.Add(LocalizationKey.SearchingGames,
                new LocalizedString("Searching Games",
                    "게임 찾기",
                    "Поиск игр",
                    "Recherche des jeux",
                    "Suche nach Spielen",
                    "Buscando juegos",
                    "游戏搜索"));

            // Counterpart of Buy. ForInSell, further down, holds the separate word that goes with
            // a price.
            Dictionary.Add(LocalizationKey.Sell,
                new LocalizedString("Sell",
                    "팔기",
                    "Продать",
                    "Vendre",
                    "Verkaufen",
                    "Vender",
                    "卖掉"));

            // One word per language, with no placeholder.
            Dictionary.Add(LocalizationKey.Send,
                new LocalizedString("Send",
                    "보내기",
                    "Отправить",
                    "Envoyer",
                    "Senden",
                    "Enviar",
                    "发送"));

            // English and German are both 'Server Info', while the Russian text is a phrase, 'О
            // сервере'.
            Dictionary.Add(LocalizationKey.ServerInfo,
                new LocalizedString("Server Info",
                    "서버 정보",
                    "О сервере",
                    "Infos serveur",
                    "Server Info",
                    "Info de servidor",
                    "服务器信息"));

            // German joins the two words into 'Servername'; the other languages keep them apart.
            Dictionary.Add(LocalizationKey.ServerName,
                new LocalizedString("Server Name",
                    "서버 이름",
                    "Имя сервера",
                    "Nom du serveur",
                    "Servername",
                    "Nombre de servidor",
                    "服务器名称"));

            // Its Russian text, 'Настройки', is the same as the Russian text of Options above.
            Dictionary.Add(LocalizationKey.Settings,
                new LocalizedString("Settings",
                    "설정",
                    "Настройки",
                    "Parametres",
                    "Einstellungen",
                    "Configuracion",
                    "设置"));

            // Same texts as Money further down except German: this entry has 'Shop' and Money has
            // 'Geschäft'. StoreAsShop is a third key, with 'Store' in English.
            Dictionary.Add(LocalizationKey.Shop,
                new LocalizedString("Shop",
                    "상점",
                    "Магазин",
                    "Magasin",
                    "Shop",
                    "Tienda",
                    "商店"));

            // English and French both read 'Get More'.
            Dictionary.Add(LocalizationKey.GetMore,
                new LocalizedString("Get More",
                    "더 많은 게임",
                    "Купить ещё",
                    "Get More",
                    "Kaufen mehr",
                    "Comprar mas",
                    "购买跟多"));

            // A validation message with no placeholder. ShouldBeBetween, below, is the entry that
            // carries the bounds.
            Dictionary.Add(LocalizationKey.ShouldBeAnInteger,
                new LocalizedString("Should be an integer.",
                    "정수여야만 합니다.",
                    "Должно быть целым.",
                    "Doit etre entier.",
                    "Soll eine ganze zahl sein.",
                    "Debe ser un numero entero.",
                    "需要整数."));

            // Every translation must keep both {0} and {1}, because one set of bounds is supplied
            // whatever the language.
            Dictionary.Add(LocalizationKey.ShouldBeBetween,
                new LocalizedString("Should be between {0} and {1}.",
                    "{0} 과 {1}사이여야 합니다.",
                    "Должно быть между {0} и {1}.",
                    "Doit etre entre {0} et {1}.",
                    "Sollte zwischen {0} und {1} sein.",
                    "Debe estar entre {0} y {1}.",
                    "之间 {0} und {1}."));

            // The Russian and Chinese texts are only the word for radar; the other languages
            // include the verb 'show'.
            Dictionary.Add(LocalizationKey.ShowRadar,
                new LocalizedString("Show Radar",
                    "레이더 보이기",
                    "Радар",
                    "Afficher le radar",
                    "Radar zeigen",
                    "Mostrar Radar",
                    "雷达"));

            // The French text is '1 Joueur'; the digit is ordinary text inside the string.
            Dictionary.Add(LocalizationKey.SinglePlayer,
                new LocalizedString("Single Player",
                    "싱글 플레이어",
                    "Одиночная",
                    "1 Joueur",
                    "Einzelspieler",
                    "Solo jugador",
                    "单人游戏"));

            // English and German share 'Sound'. SoundVolume, below, is the separate volume label.
            Dictionary.Add(LocalizationKey.Sound,
                new LocalizedString("Sound",
                    "사운드",
                    "Звук",
                    "Ton",
                    "Sound",
                    "Sonido",
                    "声音"));

            // English and French both read 'Volume'.
            Dictionary.Add(LocalizationKey.SoundVolume,
                new LocalizedString("Volume",
                    "볼륨",
                    "Громкость",
                    "Volume",
                    "Lautstärke",
                    "Volumen",
                    "音量"));

            // A noun. Speedy, below, is the separate adjective.
            Dictionary.Add(LocalizationKey.Speed,
                new LocalizedString("Speed",
                    "속도",
                    "Скорость",
                    "Vitesse",
                    "Geschwindigkeit",
                    "Velocidad",
                    "速度"));

            // The Spanish text starts with a space, kept in the displayed text.
            Dictionary.Add(LocalizationKey.Speedy,
                new LocalizedString("Speedy",
                    "빠른",
                    "Быстрый",
                    "Rapide",
                    "Rasch",
                    " Rapido",
                    "快速"));

            // The Russian text is only the verb, 'Остановить'. StopServerAndJoinNew, further down,
            // is the longer question.
            Dictionary.Add(LocalizationKey.StopServer,
                new LocalizedString("Stop Server",
                    "서버 중지",
                    "Остановить",
                    "Arreter le serveur",
                    "Server stoppen",
                    "Detener el servidor",
                    "停止服务器"));

            // The English text is 'Hit Points' under the Strength key. HitPointsAdded and
            // HelpText61 further down hold similar texts but are separate entries.
            Dictionary.Add(LocalizationKey.Strength,
                new LocalizedString("Hit Points",
                    "힛 포인트",
                    "Прочность",
                    "Force",
                    "Trefferpunkte",
                    "Puntos de golpe",
                    "强度"));

            // Matches HelpTitle1 further down in English, Korean, French, German and Spanish; that
            // entry's Russian and Chinese texts are longer.
            Dictionary.Add(LocalizationKey.Training,
                new LocalizedString("Training",
                    "훈련",
                    "Тренировка",
                    "Entrainement",
                    "Training",
                    "Entrenamiento",
                    "训练"));

            // The Russian and Chinese texts are the same as in Arcade further down; the other
            // languages add a word for control.
            Dictionary.Add(LocalizationKey.UseArcadeControl,
                new LocalizedString("Arcade Control",
                    "아케이드 콘트롤",
                    "Аркада",
                    "Controle Arcade",
                    "Arcadesteuerung",
                    "Control de Arcada",
                    "街机游戏"));

            // The German 'Autolenkung' and the Spanish 'Autopunteria' are single words, while
            // English uses two.
            Dictionary.Add(LocalizationKey.UseAutoAiming,
                new LocalizedString("Auto Aiming",
                    "자동 조준",
                    "Автонаведение",
                    "Visee auto",
                    "Autolenkung",
                    "Autopunteria",
                    "自动导向"));

            // Matches Password above except the French and Spanish texts, which are full phrases
            // here.
            Dictionary.Add(LocalizationKey.UsePassword,
                new LocalizedString("Password",
                    "패스워드",
                    "Пароль",
                    "Utiliser un mot de passe",
                    "Passwort",
                    "Usar la contrasena",
                    "密码"));

            // The '{0}' and '{1}' placeholders in these chat lines take player names. The quotes
            // around them are part of the visible text.
            Dictionary.Add(LocalizationKey.UserCrashed,
                new LocalizedString("'{0}' crashed",
                    "'{0}' 추락하였습니다",
                    "'{0}' разбился",
                    "'{0}' detruits",
                    "'{0}' ist abgestürzt.",
                    "'{0}' se estrello",
                    "'{0}'坠毁"));

            // Same single-quoted '{0}' layout as UserCrashed, so the inserted name appears between
            // quotes in every language.
            Dictionary.Add(LocalizationKey.UserJoined,
                new LocalizedString("'{0}' joined",
                    "'{0}' 가 참여하였습니다",
                    "'{0}' зашел",
                    "'{0}' connectes",
                    "'{0}' ist beigetreten",
                    "'{0}' se ha unido",
                    "'{0}'加入"));

            // '{0}' stays at the start of all seven texts, even where the German and Chinese
            // sentences order their words differently.
            Dictionary.Add(LocalizationKey.UserLeft,
                new LocalizedString("'{0}' left",
                    "'{0}' 남았습니다",
                    "'{0}' вышел",
                    "'{0}' restants",
                    "'{0}' hat das Spiel verlassen",
                    "'{0}' ha salido",
                    "'{0}' 退出"));

            // The order of {0} and {1} is fixed by the arguments, so a language with a different
            // word order must still put the killer in {0}.
            Dictionary.Add(LocalizationKey.UserKilled,
                new LocalizedString("'{0}' killed '{1}'",
                    "'{0}' 가 '{1}'를 죽였습니다",
                    "'{0}' убил '{1}'",
                    "'{0}' morts '{1}'",
                    "'{0}' schoss '{1}' ab",
                    "'{0}' ha matado a '{1}'",
                    "'{0}' 杀害了 '{1}'"));

            // The English text is 'Offline' under the Local key; French, German and Spanish also
            // read 'Offline'.
            Dictionary.Add(LocalizationKey.Local,
                new LocalizedString("Offline",
                    "오프라인",
                    "Офлайн",
                    "Offline",
                    "Offline",
                    "Offline",
                    "离线"));

            // Counterpart of Local; English and German both read 'Online'.
            Dictionary.Add(LocalizationKey.Online,
                new LocalizedString("Online",
                    "온라인",
                    "Онлайн",
                    "En ligne",
                    "Online",
                    "En linea",
                    "在线"));

            // The Russian and Chinese texts speak of a pilot where the others say profile. The
            // Russian, French and Spanish texts start with a lower-case letter.
            Dictionary.Add(LocalizationKey.CreateOrDeleteProfile,
                new LocalizedString("Create or delete profile",
                    "프로필 생성 혹은 삭제",
                    "создать / удалить пилота",
                    "creer ou supprimer le profil",
                    "Profil erstellen oder löschen",
                    "crear o eliminar el perfil",
                    "创建/删除飞行员"));

            // The Russian text is shortened to 'Новый пилот', while the other languages keep the
            // verb for creating.
            Dictionary.Add(LocalizationKey.CreateNewPilot,
                new LocalizedString("Create New Pilot",
                    "새 조종사 생성하기",
                    "Новый пилот",
                    "Creer un nouveau pilote",
                    "Neuen Piloten erstellen",
                    "Crear nuevo piloto",
                    "新飞行员"));

            // Two labels joined by ' / '. The Korean text begins with a space and the Chinese text
            // ends with one; both spaces are part of the stored text.
            Dictionary.Add(LocalizationKey.ExperienceNextRank,
                new LocalizedString("Experience / Next Rank",
                    " 경험치 / 다음 랭킹",
                    "Опыт / Следующее звание",
                    "Experience / Rang suivant",
                    "Erfahrung / Nächster Rang",
                    "Experiencia / Siguiente rango",
                    "经验 / 下个军衔 "));

            // The edition is read only once, while the table is built. If EffectiveVersionType
            // changes later, this text stays the same until Initialize runs again.
            Dictionary.Add(LocalizationKey.YouHaveTheSeniorRank,
                new LocalizedString(
                    Profile.ProfileData.EffectiveVersionType == VersionType.Lite
                        ? "You achieved max rank in Lite version"
                        : "You achieved max rank",
                    Profile.ProfileData.EffectiveVersionType == VersionType.Lite
                        ? "라이트 버전에서 당신은 최대 랭킹을 달성하였습니다"
                        : "최대 링킹을 달성하였습니다",
                    Profile.ProfileData.EffectiveVersionType == VersionType.Lite
                        ? "Вы достигли наивысшего звания в Lite версии"
                        : "Вы достигли наивысшего звания",
                    Profile.ProfileData.EffectiveVersionType == VersionType.Lite
                        ? "Vous avez atteint le niveau maximal dans la version d’evaluation"
                        : "Vous avez atteint le niveau maximal",
                    Profile.ProfileData.EffectiveVersionType == VersionType.Lite
                        ? "Sie haben den maximalen Rang in der Lite Version erreicht"
                        : "Sie haben den maximalen Rang erreicht",
                    Profile.ProfileData.EffectiveVersionType == VersionType.Lite
                        ? "Has conseguido el maximo rango en la version lite"
                        : "Has conseguido el maximo rango",
                    Profile.ProfileData.EffectiveVersionType == VersionType.Lite
                        ? "你达到了Lite版本最高的军衔"
                        : "你达到了最高的军衔"));

            // Ends in a question mark in every language, with no placeholder.
            Dictionary.Add(LocalizationKey.AreYouSure,
                new LocalizedString("Are you sure?",
                    "정말 진행하시겠습니까?",
                    "Вы уверены?",
                    "Etes-vous sur?",
                    "Sind Sie sicher?",
                    "Estas seguro?",
                    "你确定吗?"));

            // This is a single word that gets joined with a price around it, so it carries no
            // placeholder.
            Dictionary.Add(LocalizationKey.ForInSell,
                new LocalizedString("for",
                    "for",
                    "за",
                    "pour",
                    "fur",
                    "para",
                    "花"));

            // The Russian, French and Spanish texts begin with a lower-case letter; letter case is
            // kept as typed.
            Dictionary.Add(LocalizationKey.SelectHelicopter,
                new LocalizedString("Select helicopter",
                    "헬리콥터 선택",
                    "выберите вертолет",
                    "selectionner un helicoptere",
                    "Haubschrauber auswahlen",
                    "elegir un helicoptero",
                    "请选择直升机"));

            // One word per language; No and Cancel follow as separate entries.
            Dictionary.Add(LocalizationKey.Yes,
                new LocalizedString("Yes",
                    "예",
                    "Да",
                    "Oui",
                    "Ja",
                    "Si",
                    "是"));

            // The English and Spanish texts are the same word, 'No'.
            Dictionary.Add(LocalizationKey.No,
                new LocalizedString("No",
                    "아니오",
                    "Нет",
                    "Non",
                    "Nein",
                    "No",
                    "否"));

            // One word per language, with no placeholder.
            Dictionary.Add(LocalizationKey.Cancel,
                new LocalizedString("Cancel",
                    "취소",
                    "Отмена",
                    "Annuler",
                    "Abbruch",
                    "Cancelar",
                    "取消"));

            // First of three difficulty words, with Normal and Hard below.
            Dictionary.Add(LocalizationKey.Easy,
                new LocalizedString("Easy",
                    "쉬움",
                    "Легкий",
                    "Facile",
                    "Leicht",
                    "Simple",
                    "简单"));

            // English, French, German and Spanish all read 'Normal'.
            Dictionary.Add(LocalizationKey.Normal,
                new LocalizedString("Normal",
                    "보통",
                    "Средний",
                    "Normal",
                    "Normal",
                    "Normal",
                    "正常"));

            // Last of the three difficulty words, with no placeholder.
            Dictionary.Add(LocalizationKey.Hard,
                new LocalizedString("Hard",
                    "어려움",
                    "Тяжелый",
                    "Difficile",
                    "Schwer",
                    "Dificil",
                    "繁难"));

            // English, French, German and Spanish all read 'Arcade'. Simulator, below, is its
            // counterpart.
            Dictionary.Add(LocalizationKey.Arcade,
                new LocalizedString("Arcade",
                    "아케이드",
                    "Аркада",
                    "Arcade",
                    "Arcade",
                    "Arcade",
                    "街机游戏"));

            // English, French, German and Spanish all read 'Simulator'.
            Dictionary.Add(LocalizationKey.Simulator,
                new LocalizedString("Simulator",
                    "시뮬레이터",
                    "Симулятор",
                    "Simulator",
                    "Simulator",
                    "Simulator",
                    "模拟器"));

            // One word per language.
            Dictionary.Add(LocalizationKey.Music,
                new LocalizedString("Music",
                    "음악",
                    "Музыка",
                    "Musique",
                    "Musik",
                    "Musica",
                    "音乐"));

            // Same texts as SelectNext further down except Russian and Chinese, which there ask
            // for the next mission.
            Dictionary.Add(LocalizationKey.SelectMission,
                new LocalizedString("Select Mission",
                    "미션 선택",
                    "Выберите Миссию",
                    "Selectionner une mission",
                    "Mission auswählen",
                    "Elegir mision",
                    "选择任务"));

            // Singular of Missions above; English, French and German share the spelling 'Mission'.
            Dictionary.Add(LocalizationKey.Mission,
                new LocalizedString("Mission",
                    "미션",
                    "Миссия",
                    "Mission",
                    "Mission",
                    "Mision",
                    "任务"));

            // The Spanish text begins with a space. ExperienceNextRank, above, is a separate
            // combined label.
            Dictionary.Add(LocalizationKey.Experience,
                new LocalizedString("Experience",
                    "경험치",
                    "Опыт",
                    "Experience",
                    "Erfahrung",
                    " Experiencia",
                    "经验"));

            // The Spanish text begins with a space, kept as part of the text.
            Dictionary.Add(LocalizationKey.Deaths,
                new LocalizedString("Deaths",
                    "사망",
                    "Смерти",
                    "Morts",
                    "Tode",
                    " Muertes",
                    "死亡"));

            // The Spanish text begins with a space.
            Dictionary.Add(LocalizationKey.Restart,
                new LocalizedString("Restart",
                    "다시 시작",
                    "Рестарт",
                    "Redemarrer",
                    "Neustart",
                    " Reiniciar",
                    "重新开始"));

            // The Spanish text begins with a space.
            Dictionary.Add(LocalizationKey.Statistics,
                new LocalizedString("Statistics",
                    "통계",
                    "Статистика",
                    "Statistiques",
                    "Statistiken",
                    " Estadistica",
                    "统计"));

            // Two words in each language except Chinese.
            Dictionary.Add(LocalizationKey.MainMenu,
                new LocalizedString("Main Menu",
                    "메인 메뉴",
                    "Главное Меню",
                    "Menu Principal",
                    "Hauptmenu",
                    "Menu principal",
                    "主选单"));

            // Parallel to SelectMission: the same 'select' verb followed by the map word.
            Dictionary.Add(LocalizationKey.SelectMap,
                new LocalizedString("Select Map",
                    "지도 선택",
                    "Выберите Карту",
                    "Selectionner une Carte",
                    "Karte auswählen",
                    "Elegir mapa",
                    "请选择地图"));

            // The Russian 'Завершена' is a feminine form, as is 'Провалена' in Failed below.
            Dictionary.Add(LocalizationKey.Completed,
                new LocalizedString("Completed",
                    "완료",
                    "Завершена",
                    "Accompli",
                    "Beendet",
                    "Terminado",
                    "完成"));

            // Counterpart of Completed, with no placeholder.
            Dictionary.Add(LocalizationKey.Failed,
                new LocalizedString("Failed",
                    "실패",
                    "Провалена",
                    "Echoue",
                    "Gescheitert",
                    "Fracaso",
                    "失败"));

            // Ends in an exclamation mark in every language.
            Dictionary.Add(LocalizationKey.Congradulations,
                new LocalizedString("Congratulations!",
                    "축하합니다!",
                    "Поздравляем!",
                    "Felicitations!",
                    "Gratulieren!",
                    "Felicidades!",
                    "恭喜!"));

            // These are sentence fragments joined with an amount. In Korean the fragment comes
            // after the object, which is why the Korean text reads as a suffix.
            Dictionary.Add(LocalizationKey.YouGot,
                new LocalizedString("You got",
                    "를 획득했습니다",
                    "Вы получили",
                    "Vous avez obtenu",
                    "Sie haben",
                    "Tienes",
                    "你获得"));

            // The English text is 'Shop' under the Money key. See the Shop entry above for the one
            // language in which the two differ.
            Dictionary.Add(LocalizationKey.Money,
                new LocalizedString("Shop",
                    "상점",
                    "Магазин",
                    "Magasin",
                    "Geschäft",
                    "Tienda",
                    "商店"));

            // In a regular string, \r\n breaks the line, so the double pair leaves an empty line
            // between the heading and the message.
            Dictionary.Add(LocalizationKey.SorryYouAreFailed,
                new LocalizedString("SORRY.\r\n\r\nYou failed.\r\nPlease try again.",
                    "죄송합니다.\r\n\r\n실패하였습니다.\r\n다시 시도해 주세요.",
                    "Вы проиграли.\r\nВы можете попробовать снова.",
                    "Desole.\r\n\r\nVous avez echoue.\r\nVous pouvez reessayer.",
                    "Entschuldigung\r\n\r\nSie sind gescheitert.\r\nSie konnen es noch einmal versuchen.",
                    "Lo siento.\r\n\r\nHas fallado.\r\nPuedes intentarlo de nuevo.",
                    "对不起.\r\n\r\n你输了.\r\n请在一次试一试."));

            // This prefix sits before a rank name. The Chinese text ends in a space so the name is
            // not joined directly onto it.
            Dictionary.Add(LocalizationKey.NowYouAreA,
                new LocalizedString("You are",
                    "당신은",
                    "Сейчас Вы -",
                    "Vous etes",
                    "Sie sind",
                    "Eres",
                    "你是 "));

            // The French text keeps its accents ('hélicoptères'). The Russian text speaks of
            // unlocking the next helicopters, while English says new ones are available.
            Dictionary.Add(LocalizationKey.YouOpenedNextHelicopters,
                new LocalizedString("New helicopters available",
                    "새로운 헬리콥터가 가능합니다",
                    "Вы открыли следующие вертолеты",
                    "Nouveaux hélicoptères disponibles",
                    "Neuer Hubschrauber verfügbar",
                    "Nuevos helicopteros son disponibles",
                    "新直升机可用"));

            // The English text matches SelectMission; the Russian and Chinese texts speak of the
            // next mission instead.
            Dictionary.Add(LocalizationKey.SelectNext,
                new LocalizedString("Select Mission",
                    "미션 선택",
                    "Выбрать Следующую",
                    "Selectionner une mission",
                    "Mission auswählen",
                    "Elegir mision",
                    "选择下一个任务"));

            // The English text is 'Next Mission'; the Russian and Chinese texts use the verb for
            // play.
            Dictionary.Add(LocalizationKey.PlayNext,
                new LocalizedString("Next Mission",
                    "다음 미션",
                    "Играть Следующую",
                    "Mission Suivante",
                    "Nächste Mission",
                    "Siguiente mision",
                    "玩下一个任务"));

            // The Russian and Chinese texts say 'server' where the other languages say room.
            Dictionary.Add(LocalizationKey.SelectLocalRoom,
                new LocalizedString("Select Local Room",
                    "로컬 방 선택하기",
                    "Выберите локальный сервер",
                    "Selectionner un salon en local",
                    "Lokale Sitzung auswählen",
                    "Seleccionar sala local",
                    "请选择当地服务器"));

            // The Spanish text begins with a space. SelectLocalRoom, above, is worded the same way
            // for local rooms.
            Dictionary.Add(LocalizationKey.SelectOnlineRoom,
                new LocalizedString("Select Online Room",
                    "온라인 방 선택하기",
                    "Выберите онлайн сервер",
                    "Selectionner un salon en ligne",
                    "Onlineraum auswählen",
                    " Seleccionar sala en linea",
                    "请选择在线服务器"));

            // One verb per language, with no placeholder.
            Dictionary.Add(LocalizationKey.Join,
                new LocalizedString("Join",
                    "참여",
                    "Войти",
                    "Rejoindre",
                    "Beitreten",
                    "Unirse",
                    "加入"));

            // The Spanish text begins with a space. LowStake, further down, holds the sentence
            // that reports stake amounts.
            Dictionary.Add(LocalizationKey.Stake,
                new LocalizedString("Stake",
                    "판돈",
                    "Ставка",
                    "Jeu",
                    "Einsatz",
                    " Hacer puesta",
                    "股权"));

            // An imperative phrase with no placeholder.
            Dictionary.Add(LocalizationKey.SetOptions,
                new LocalizedString("Set Options",
                    "옵션 설정",
                    "Установите опции",
                    "Definir les  options",
                    "Optionen einstellen",
                    "Establecer opciones",
                    "请设置选项"));

            // The Spanish text ends with a space. The Chinese text uses full-width parentheses,
            // which are ordinary characters in the string.
            Dictionary.Add(LocalizationKey.EnterPasswordIfYouNeed,
                new LocalizedString("Enter Password (optional)",
                    "패스워드를 입력하세요 (선택사항)", 
                    "Введите Пароль (если нужно)",
                    "Entrer un mot de passe (si necessaire)",
                    "Bitte geben Sie Ihr Passwort ein (falls nötig)",
                    "Introduzca la contrasena (si es necesario) ",
                    "输入密码（可选）"));

            // Two words in each Latin-script language.
            Dictionary.Add(LocalizationKey.GameType,
                new LocalizedString("Game Type",
                    "게임 유형",
                    "Тип Игры",
                    "Type de jeu",
                    "Spieltyp",
                    "Tipo de juego",
                    "游戏的类型"));

            // One word per language.
            Dictionary.Add(LocalizationKey.Time,
                new LocalizedString("Time",
                    "시간",
                    "Время",
                    "Temps",
                    "Zeit",
                    "Tiempo",
                    "时间"));

            // English, German and Spanish all read 'Deathmatch'.
            Dictionary.Add(LocalizationKey.DeathMatch,
                new LocalizedString("Deathmatch",
                    "데스매치",
                    "Дезматч",
                    "Jusqu’a la mort",
                    "Deathmatch",
                    "Deathmatch",
                    "死斗"));

            // The Russian text is a single adjective, 'Командная'.
            Dictionary.Add(LocalizationKey.TeamGame,
                new LocalizedString("Team Game",
                    "팀 게임",
                    "Командная",
                    "Jeu en equipe",
                    "Teamspiel",
                    "Juego de equipo",
                    "团队游戏"));

            // YouShouldBuyHelicopter, further down, is the full-sentence form of this label.
            Dictionary.Add(LocalizationKey.BuyHelicopter,
                new LocalizedString("Buy Helicopter",
                    "헬리콥터 구매",
                    "Купите вертолет",
                    "Acheter un helicoptere",
                    "Hubschrauber kaufen",
                    "Comprar helicoptero",
                    "购买直升机"));

            // Third damage label, after BulletDamage and RocketDamage; the English text reads
            // 'Guided missile damage'.
            Dictionary.Add(LocalizationKey.AutoLockDamage,
                new LocalizedString("Guided missile damage",
                    "유도 미사일 데미지",
                    "Урон управляемой",
                    "Dommage par missile guide",
                    "Beschädigung dürch gelenkte Rakete",
                    "Dano de misil guiado",
                    "导弹损失"));

            // The English text is the plural 'Bullets'. BulletsAdded, further down, is a separate
            // entry with different Russian and Chinese texts.
            Dictionary.Add(LocalizationKey.Bullet,
                new LocalizedString("Bullets",
                    "총알",
                    "Пули",
                    "Balles",
                    "Geschosse",
                    "Balas",
                    "弹头"));

            // The English text is 'Rockets', while RocketDamage reads 'Missile damage'; each key
            // keeps its own wording.
            Dictionary.Add(LocalizationKey.Rocket,
                new LocalizedString("Rockets",
                    "로켓탄",
                    "Ракеты",
                    "Missiles",
                    "Raketen",
                    "Misiles",
                    "火箭"));

            // The English text is 'Missiles' under AutoLock; the French, German and Spanish texts
            // say guided missiles.
            Dictionary.Add(LocalizationKey.AutoLock,
                new LocalizedString("Missiles",
                    "미사일",
                    "Управляемые",
                    "Missiles guides",
                    "gelenkte Raketen",
                    "Misiles guiados",
                    "导弹"));

            // A single word covering all three kinds of ammunition; English and French both read
            // 'Ammunition'.
            Dictionary.Add(LocalizationKey.BulletsRocketsAutoLocks,
                new LocalizedString("Ammunition",
                    "탄약",
                    "Боезапас",
                    "Ammunition",
                    "Munition",
                    "Municiones",
                    "弹药"));

            // English, French, German and Spanish all read 'Total'.
            Dictionary.Add(LocalizationKey.Total,
                new LocalizedString("Total",
                    "총",
                    "Всего",
                    "Total",
                    "Total",
                    "Total",
                    "总数"));

            // The Spanish text begins with a space. Rewards, further down, is a separate plural
            // entry.
            Dictionary.Add(LocalizationKey.Reward,
                new LocalizedString("Reward",
                    "보상",
                    "Гонорар",
                    "Bonus",
                    "Honorar",
                    " Recompensa",
                    "奖金"));

            // A heading only; CreditsText, below, holds the body text.
            Dictionary.Add(LocalizationKey.Credits,
                new LocalizedString("Credits",
                    "크레딧",
                    "Создатели",
                    "Credits",
                    "Credits",
                    " Creditos",
                    "创作者"));

            // Instructions, below, is a separate heading with its own texts.
            Dictionary.Add(LocalizationKey.Help,
                new LocalizedString("Help",
                    "도움말",
                    "Помощь",
                    "Aide",
                    "Hilfe",
                    "Ayuda",
                    "帮助"));

            // The Spanish text begins with a space, kept as part of the heading.
            Dictionary.Add(LocalizationKey.Instructions,
                new LocalizedString("Instructions",
                    "설명",
                    "Справка",
                    "Instructions",
                    "Auskunft",
                    " Instrucciones",
                    "说明"));

            // The credits are verbatim strings with hand-made indentation. The spaces at the start
            // of each line are shown on screen as they are.
            Dictionary.Add(LocalizationKey.CreditsText,
                new LocalizedString( 
                    @"    C.H.A.O.S version 5.0
Info and support:
    www.support-site.example
    support@support-site.example

Developed by Northwind Studio in 2011.

Team:
    Project Manager – Peter Grant
    Art Director – Mark Hollis
Developers:
    Senior Developer – Oleg Varin
    Senior Developer – Kirill Sorin
    Developer – Nikolai Brest
    Developer – Yuri Danov
3D Artists:
    Artem Lisin
    Boris Kuzin
QA & editors team:
    Victor Tamm
    Stepan Ivin

© All rights reserved. Northwind Studio 2011",
                    @"    C.H.A.O.S version 5.0
Info and support:
    www.support-site.example
    support@support-site.example

Developed by Northwind Studio in 2011.

Team:
    Project Manager – Peter Grant
    Art Director – Mark Hollis
Developers:
    Senior Developer – Oleg Varin
    Senior Developer – Kirill Sorin
    Developer – Nikolai Brest
    Developer – Yuri Danov
3D Artists:
    Artem Lisin
    Boris Kuzin
QA & editors team:
    Victor Tamm
    Stepan Ivin

© All rights reserved. Northwind Studio 2011",
                    @"    ХАОС версия 5.0
Информация и поддержка:
    www.support-site.example
    support@support-site.example

Продукт разработан компанией Нортвинд Студио в 2011г.

Команда разработчиков:
    Менеджер проекта – Петр Грант
    Арт-директор – Марк Холлис
Разработчики:
    Ведущий инженер - Олег Варин
    Ведущий инженер - Кирилл Сорин
    Инженер программист - Николай Брест
    Инженер программист - Юрий Данов
Дизайн:
    Артем Лисин
    Борис Кузин
Команда тестировщиков:
    Виктор Тамм
    Степан Ивин

©  Все права на данный продукт принадлежат компании Нортвинд Студио.",
                    @"    CHAOS version 5.0
Infos et support:
    www.support-site.example
    support@support-site.example

Developpe par Northwind Studio en 2011.

Equipe:
    Directeur de projet – Peter Grant
    Directeur artistique– Mark Hollis
Developpeurs:
    Developpeur Senior– Oleg Varin
    Developpeur Senior– Kirill Sorin
    Developpeur – Nikolai Brest
    Developpeur – Yuri Danov
Testeurs:
    Victor Tamm
    Stepan Ivin

© Tous droits reserves. Northwind Studio 2011",
                    @"    CHAOS Version 5.0
Info und Support:
    www.support-site.example
    support@support-site.example

Entwickelt durch Northwind Studio in 2011.

Team:
    Projekt Manager – Peter Grant
    Artdirektor – Mark Hollis
Entwickler:
    Senior Entwickler – Oleg Varin
    Senior Entwickler – Kirill Sorin
    Entwickler – Nikolai Brest
    Entwickler – Yuri Danov
Tester:
    Victor Tamm
    Stepan Ivin

© Alle Rechte reserviert. Northwind Studio 2011",
                    @"    version de CHAOS 5.0
Informacion y apoyo:
    www.support-site.example
    support@support-site.example

Desarrollado por Northwind Studio en 2011.

Equipo:
    Gerente de proyecto – Peter Grant
    Director de arte – Mark Hollis
Desarrolladores:
    Desarrollador Senior – Oleg Varin
    Desarrollador Senior – Kirill Sorin
    Desarrollador – Nikolai Brest
    Desarrollador – Yuri Danov
Probadores:
    Victor Tamm
     Stepan Ivin

© Todos los derechos reservados. Northwind Studio 2011",
                    @"    C.H.A.O.S. 版本 5.0
信息和支持:
    www.support-site.example
    support@support-site.example

本产品是Northwind Studio公司2011年开发的
开发团队:
     项目经理 - Peter Grant
     艺术总监 - Mark Hollis
     开发者:
     高级开发 - Oleg Varin
     高级开发 - Kirill Sorin
     开发者 - Nikolai Brest
     开发者 - Yuri Danov
3D艺术家:
    Artem Lisin
    Boris Kuzin
质量与编辑团队:
    Victor Tamm
    Stepan Ivin
©  保留所有权利Northwind Studio公司 "));

            // First help heading. Its Russian and Chinese texts speak of training missions, unlike
            // the plain Training entry.
            Dictionary.Add(LocalizationKey.HelpTitle1,
                new LocalizedString("Training", 
                    "훈련",
                    "Тренировочные миссии",
                    "Entrainement",
                    "Training",
                    "Entrenamiento",
                    "训练任务"));

            // Plain regular strings, one paragraph per language. The closing parenthesis on its
            // own line is only layout.
            Dictionary.Add(LocalizationKey.HelpText1,
                new LocalizedString(
                    "In the Training Camp you can gain experience and earn money to buy new helicopters or upgrade your current models. At the beginning of the game you have access to two initial missions where you can practice flying and shooting. Once missions are complete, you’ll get access to new tasks.",
                    "훈련 캠프에서 당신은 새 헬리콥터를 구매하고 현재 모델을 업그레이드 할 수있는 경험치와 돈을 얻을 수 있습니다. 당신은 게임 초반에 두 개의 첫 미션에서 비행과 슈팅을 연습할 수 있습니다. 이 미션을 완료하면 새로운 임무를 진행하게 됩니다.",
                    "В тренировочных миссиях можно приобрести опыт и заработать денег. Изначально вам будут доступны 3 миссии по управлению, стрельбе и стрельбе по противнику. Далее будут открываться новые.",
                    "Dans un camp d’entrainement vous pouvez acquerir de l’experience et gagner de l’argent pour acheter de nouveaux helicopteres ou ameliorer les anciens. Au debut vous avez acces a deux missions ou vous pouvez vous entrainer a voler et a tirer. L’accomplissement des missions vous donne acces aux nouvelles.",
                    "In den Trainingmissionen können Sie Erfahrung sammeln. Gleichzeitig verdienen Sie dasGeld für einen neuen Hubschrauber oder für Upgrades Ihres jetzigen Hubschraubers. Am Anfang stehen Ihnen zwei Missionen zur Verfügung, in denen Sie Ihre Fähigkeiten was das Fliegen und den Waffeneinsatz üben können. Nachdem Sie beide Mission erfolgreich abgeschlossen haben, bekommen Sie Zugriff zur weitere Missionen.",
                    "En el campo de entrenamiento puedes ganar experiencia y dinero para comprar nuevos helicopteros o mejorar los antiguos. Al principio tendras acceso a dos misiones iniciales donde se puede practicar el vuelo y las habilidades de tiro. Despues de completar esta mision, tendras acceso a nuevas misiones.",
                    "训练任务时你可以获得经验和奖金.先你只有2个任务, 就是驾驶与射击. 任务完成后你会进入新任务."
                    ));

            // Carries the same seven texts as Multiplayer, as a separate key.
            Dictionary.Add(LocalizationKey.HelpTitle2,
                new LocalizedString("Multiplayer",
                    "멀티플레이어",
                    "Мультиплеер",
                    "Multi joueur",
                    "Mehrspieler",
                    "Multijugador",
                    "多人"));

            // The fuel paragraph is included here in some languages, and HelpText2Fuel also
            // carries it on its own. Keep the two in step when editing.
            Dictionary.Add(LocalizationKey.HelpText2,
                new LocalizedString(
                    @"Multiplayer mode allows you to play locally against bots or online with other players. The higher your helicopter rank is, the more experience points and silver you get at the end of each round.

Fuel
Tanks are refilled every two hours. To instantly refill tanks please tap on the fuel icon and select Refuel. You will be charged for the missing value only.",
                    "멀티플레이어 모드에서 당신은 컴퓨터를 상대로 플레이를 하거나 온라인에서 다른 플레이어들과 게임하게 됩니다. 헬리콥터 등급이 높을수록 각 라운드 마지막에 더 많은 경험치 포인트와 실버를 받게됩니다.",
                    @"Чтобы поиграть с другими игроками или виртуальным противником используйте опцию «Мультиплеер», где вы можете поиграть локально или онлайн. При создании игры Вы сможете задавать количество игроков, выбирать тип игры, желаемое время и ставку. Ваше звание и звание соперника влияет на количество опыта и денег, которое будет рассчитано по окончании раунда.

Топливо
Показывает время полета, на которое хватит топлива. Запас топлива полностью восстанавливается через сутки. Топливо также можно пополнить, используя игровое золото.",
                    "Pour jouer a plusieurs avec les humains ou ordinateur utilisez l’option “Multi joueur” ou vous pouvez jouer en local (sur le meme reseau Wi-Fi) ou en ligne (sur Internet). Au moment de la creation du jeu vous pouvez definir les parametres tels que  nombre de joueurs, type de jeu, temps et l’enjeu.",
                    "Um mit anderen Spielern oder gegen KI Gegner zu spielen, wählen Sie die “Mehrspieler” Option aus. Hier konnen Sie entweder lokal (über WLAN) oder online (über das Internet) spielen. Beim Erstellen eines Spieles können Sie verschiedene Parameter einstellen, wie die Anzahl der Spieler, Spieltyp, Zeit und Einsatz.",
                    "Para jugar con otros usuarios o contra los robots usa la opcion 'Multijugador' donde se puede jugar a nivel local (red Wi-Fi) o en linea (via Internet). Al crear un juego puedes definir parametros como numero de jugadores, tipo de juego, tiempo y puesta.",
                    @"在“多人” 模式 你能玩跟其他玩家在线或跟虚拟对手离线.你的直升机军衔越高,获得经验和奖金越多
燃料
只要有燃料那就可以飞行. 如果燃料没了,你可以购买它."));


            // This is the fuel text shown on its own, next to the multiplayer help.
            Dictionary.Add(LocalizationKey.HelpText2Fuel,
                new LocalizedString(
                    "Tanks are refilled every two hours. To instantly refill tanks please tap on the fuel icon and select Refuel. You will be charged for the missing value only.",

                    "연료 탱크는 두 시간마다 다시 채워지게 됩니다. 바로 탱크에 연료를 리필하려면 연료 아이콘을 탭하고 다시 채우기를 선택하세요. 차감된 값만 청구됩니다.",

                    "Показывает время полета, на которое хватит топлива. Запас топлива полностью восстанавливается через сутки. Топливо также можно пополнить, используя игровое золото.",

                    "Les réservoirs sont remplis toutes les deux heures. Pour remplir les réservoirs s'il vous plaît appuyez sur l'icône de carburant et de sélectionner le plein. Vous serez facturé pour la seule valeur manquante.",

                    "Die Tanks sind alle zwei Stunden nachgefüllt. Um die Mine Tanks tippen Sie bitte auf den Kraftstoff-Symbol und wählen Sie tanken. Sie werden nach dem fehlenden Wert nur in Rechnung gestellt.",

                    "Los tanques se rellenan cada dos horas. Para llenar los tanques por favor pulse sobre el icono de combustible y seleccione repostar. Se le cobrará por el valor que falta solamente.",

                    "只要有燃料那就可以飞行. 如果燃料没了,你可以购买它"));

            // Help heading, followed by the HelpText31 and HelpText32 entries.
            Dictionary.Add(LocalizationKey.HelpTitle3,
                new LocalizedString("Helicopter controls",
                    "헬리콥터 조종법",
                    "Управление движением вертолета",
                    "Controles d’helicoptere",
                    "Hubschrauberkontrollen",
                    "Controles de helicoptero",
                    "直升机动作操纵"));

            // Each translation is chosen between mobile and desktop text when the table is built.
            // Version.IsMobileOs is read only at this point.
            Dictionary.Add(LocalizationKey.HelpText31,
                new LocalizedString(
                    Version.IsMobileOs
                        ? "Control the helicopter by tilting your device. Use the on-screen joystick to fly up and down, move left and right."
                        : 
@"Arrow Up – fly forwards; Arrow Down – fly backwards; Arrow Left – turn left; Arrow Right – turn right; W – fly up; S – fly down; A – move left; D – move right; E/R – fire missile; F – fire guided missile; Space – fire chain gun; C – change camera; Q – back view; Esc – enter menu.",
                    Version.IsMobileOs
                        ? "장치를 기울이면 헬리콥터를 조종할 수 있습니다. 화면상의 조이스틱을 이용해 상하를 비행하고 좌우를 움직이세요."
                        :
"위 화살표 - 앞으로 비행; 아래 화살표 - 뒤로 비행; 왼쪽 화살표 - 왼쪽으로 ; 오른쪽 화살표 - 오른쪽으로; W - 위로 비행; S - 아래로 비행; A - 왼쪽으로 이동; D - 오른쪽으로 이동; E/R - 미사일 발사; F - 유도 미사일 발사; 스페이스 - 체인 건 발사; C - 카메라 변경; Q - 후방 뷰; Esc - 메뉴.",
                    Version.IsMobileOs
                        ? "Направлением движения вертолета Вы можете управлять с помощью акселерометра (вперед, назад, влево, вправо) или иконки (вверх, вниз, …, ...)"
                        :
@"Стрелка вверх - вперед; Стрелка вниз - назад; Стрелка влево - влево; Стрелка вправо - вправо; W - вверх; S - вниз; A – стрейф влево; D – стрейф вправо; E/R – стрельба ракетой; F – стрельба УР; Пробел – стрельба пулеметом; C – сменить камеру; Q – взгляд назад; Esc – войти в меню.",
                    Version.IsMobileOs
                        ? "Vous pouvez controler l’helicoptere en inclinant votre appareil. Pour monter ou descendre, se decaler a gauche ou a droite utilisez le joystick a l’ecran. "
                        :
"Fleche Haut – voler en avant; Fleche Bas – voler en arriere; Fleche Gauche – tourner a gauche; Fleche Droite – tourner a droite; W – monter; S – descendre; A – se decaler a gauche; D – se decaler a droite; E/R – lancer un missile; F – lancer un missile guide; Espace – tirer avec une mitrailleuse; C – changer la camera; Q – vue arriere; Esc – afficher le menu.",
                    Version.IsMobileOs
                        ? "Sie konnen den Hubschrauber durch das Bewegen Ihres Endgerätes steuern. Um hoher oder tiefer zu fliegen, links oder rechts, benutzen Sie den Joystick auf dem Bildschirm."
                        :
"Pfeil hoch – vorwärts fliegen; Pfeil runter – ruckwärts fliegen; Pfeil links – nach links drehen; Pfeil rechts – nach rechts drehen; W – steigen; S – sinken; A – nach links; D – nach rechts; E/R – Rakete abfeuern; F – gelenkte Rakete abfeuern; Space – Kanone einsetzen; C – Kamera wechseln; Q – Sicht nach hinten; Esc – Hauptmenu.",
                    Version.IsMobileOs
                        ? " Controla el helicoptero inclinando el dispositivo. Para volar hacia arriba y abajo, izquierda y derecha utiliza el joystick de la pantalla."
                        :
" Flecha arriba - adelante; Fl. abajo - atras; Flecha a la izquierda - a la izquierda; Flecha a la derecha - a la derecha, W - arriba; S - abajo, A - ametrallar a la izquierda; D - ametrallar a la derecha; E / R - misiles; F - misiles guiados; Espacio - ametralladora; C - cambiar camara; Q - vista trasera; Esc - menu.",
                       Version.IsMobileOs
                        ? "为了操纵直升机的动作用加速度计,为了往前,往后,向右,向左动作用游戏手柄图标."
                        :
"向上箭头– 往前飞行; 向下箭头–往后飞行; 左箭头– 往左转; 右箭头– 往右转; W – 向上飞行; S –向下飞行; A – 往左转; D – 往右转; E/R –火箭射击; F – 导弹射击; Space （空格键） – 机枪射击; C – 换电影摄影机; Q –后视图; Esc – 进入选单."
                    ));

            // The text ends in a colon because an icon follows it in the help layout.
            Dictionary.Add(LocalizationKey.HelpText32,
                new LocalizedString(
                    "Put your device in a comfortable position and tap to calibrate the accelerometer:",
                    "편안한 위치에 단말기를 놓고 탭하여 가속도계를 조정하세요:",
                    "Откалибровать акселерометр Вы можете нажав на соответствующую иконку:",
                    "Pour calibrer l’accelerometre, positionner l’appareil dans une position moyenne confortable et appuyer:",
                    "Um den Lagesensor zu kalibrieren, legen Sie das Gerat in eine bequeme Position und tippen den Bildschirm an",
                    "Para calibrar el acelerometro pon el dispositivo en una posicion comoda y tocalo:",
                    "用此图标以校准加速度计:"));

            // Help heading, followed by HelpText4.
            Dictionary.Add(LocalizationKey.HelpTitle4,
                new LocalizedString("Weapons",
                    "무기",
                    "Вооружение",
                    "Armes",
                    "Waffen",
                    "Armas",
                    "武器"));

            // The text ends in a colon because the ammo indicator image follows it.
            Dictionary.Add(LocalizationKey.HelpText4,
                new LocalizedString(
                    "Tap corresponding icons to fire. Each icon has ammo indicator:",
                    "해당하는 아이콘을 탭하여 발사하세요. 각 아이콘에는 탄약 표시가 있습니다:",
                    "Для стрельбы используются соответствующие иконки на которых отображается оставшееся количество боеприпасов:",
                    "Pour tirer les avec armes appuyer l’icone correspondante. Chaque icone possede un indicateur des munitions:",
                    "Um eine Waffe abzufeuern, tippen Sie das entsprechende Waffensymbol an. Jedes Waffenicon hat einen Waffenzähler:",
                    "Para disparar pulsa iconos correspondientes. Cada icono tiene indicador de municion:",
                    "用此图标以射击.每一个图标具有弹药指标:"));

            // Help heading, followed by the five short entries HelpText51 to HelpText55.
            Dictionary.Add(LocalizationKey.HelpTitle5,
                new LocalizedString("Other features", 
                    "다른 기능",
                    "Другие функции",
                    "Autres options",
                    "Andere Features",
                    "Otras caracteristicas",
                    "其它功能"));

            // The English text uses typographic quotes around 'Pause'. The Spanish text uses
            // escaped straight quotes, \"pausa\", which C# turns into plain quote marks.
            Dictionary.Add(LocalizationKey.HelpText51,
                new LocalizedString("Tap “Pause” to enter the in-game menu",
                    "게임 중 메뉴로 가려면 “일시정지” 를 탭하세요",
                    "Нажав на паузу можно вернуться в главное меню, изменить настройки",
                    "Appuyer “pause” pour entrer dans le menu du jeu",
                    "Tippen Sie “Pause” an um ins Spielmenu zu gelangen",
                    "Pulsa \"pausa\" para entrar en el menu del juego",
                    "点击“暂停”为了进入选单"));

            // The English and French texts put typographic quotes around the word camera; the
            // others name it without quotes.
            Dictionary.Add(LocalizationKey.HelpText52,
                new LocalizedString("Tap “Camera” icon to change view",
                    "화면을 바꾸려면 “카메라” 아이콘을 탭하세요",
                    "Переключение обзора с 1-го лица на 3-е и наоборот",
                    "Pour changer la vue, appuyer l’icone “camera”",
                    "Tippen Sie das Kameraicon an um die Sicht zu wechseln",
                    "Para cambiar la vista pulsa el icono de camara",
                    "点击电影摄影机图标以换视图"));

            // The English text is a short label, 'Collision alert', while the Russian text is a
            // full sentence.
            Dictionary.Add(LocalizationKey.HelpText53,
                new LocalizedString("Collision alert",
                    "충돌 경보",
                    "При приближении к препятствию на экране высвечивается соответствующий значок",
                    "Alerte de collision",
                    "Kollisionsalarm",
                    "Alerta de colision",
                    "碰撞警示"));

            // The German and Spanish texts end with an exclamation mark; the others do not.
            Dictionary.Add(LocalizationKey.HelpText54,
                new LocalizedString("Missile alert",
                    "미사일 경보",
                    "Если в вас летит управляемая ракета, узнать об этом Вы сможете увидев соответствующую картинку",
                    "Alerte de missile",
                    "Rakete im Anflug!",
                    "Alerta de misil!",
                    "导弹警示"));

            // The Russian text is a full sentence, while the other languages are short labels.
            Dictionary.Add(LocalizationKey.HelpText55,
                new LocalizedString("Maximum altitude reached",
                    "최고 고도 도달",
                    "При достижении максимальной высоты Вы также увидите уведомление",
                    "Altitude maximum atteinte",
                    "Maximale Flughöhe erreicht",
                    "Altitud maxima alcanzada",
                    "你达到了在高的海拔"));

            // The English text is 'HUD', and German spells it out as 'Head-Up Display'.
            Dictionary.Add(LocalizationKey.HelpTitle6,
                new LocalizedString("HUD",
                    "허드",
                    "Показатели игры",
                    "Signes a l’ecran",
                    "Head-Up Display",
                    "Signos de la pantalla",
                    "游戏指标"));

            // The Spanish text starts with a space. The texts match HitPointsAdded in every
            // language except Russian and Spanish.
            Dictionary.Add(LocalizationKey.HelpText61,
                new LocalizedString("Hit points",
                    "힛 포인트",
                    "запас вашей прочности",
                    "Points de dommage",
                    "Trefferpunkte",
                    " Puntos de golpe",
                    "强度"));

            // The Spanish text begins with a space. The Russian text is a longer description of
            // the timer.
            Dictionary.Add(LocalizationKey.HelpText62,
                new LocalizedString("Time left",
                    "남은 시간",
                    "время, оставшееся до конца игры/миссии или время с начала миссии",
                    "Temps restant",
                    "Zeit übrig",
                    " Tiempo restante",
                    "剩余时间"));

            // Contains a ' / ' separator. The Chinese text ends with a space.
            Dictionary.Add(LocalizationKey.HelpText63,
                new LocalizedString("Balloons shot down / balloons left",
                    "터진 풍선 / 남은 풍선",
                    "количество сбитых/всего шаров",
                    "Tirs de balles utilises / tirs de balles restants",
                    "Abgeschossene Ballons / Ballons übrig",
                    "Globos derribados / Globos restantes",
                    "击落的/存在的气球数量 "));

            // The Russian text is two sentences; the English text is three words.
            Dictionary.Add(LocalizationKey.HelpText64,
                new LocalizedString("List of players",
                    "플레이어 리스트",
                    "Список игроков, показывающий рейтинг каждого. Ваше имя выделено.",
                    "Liste des joueurs avec la cote globale",
                    "Anzahl Spieler mit Rundenpunktzahl",
                    "Lista de jugadores con calificacion global de la ronda.",
                    "玩家名单"));

            // A full sentence in each language, with no placeholder.
            Dictionary.Add(LocalizationKey.HelpText65,
                new LocalizedString("Team badge is displayed in Team Game mode",
                    "팀 뱃지는 팀 게임 모드에서 보여집니다",
                    "Если игра командная, то перед именем появится ещё значок команды.",
                    "Lors du jeu en equipe, un signe de l’equipe est egalement affiche",
                    "Im Teamspielmodus wird auch das Teamemblem angezeigt",
                    "En el modo de juego de equipo se muestra el escudo del equipo.",
                    "在团队性的游戏出现团队标志."));

            // Carries the same seven texts as Hangar, as a separate key.
            Dictionary.Add(LocalizationKey.HelpTitle7,
                new LocalizedString("Hangar",
                    "격납고",
                    "Ангар",
                    "Hangar",
                    "Hangar",
                    "Hangar",
                    "飞机库"));

            // Verbatim strings, so each '- ' item starts on a real new line of the text. The
            // Russian and French texts end with an empty line because their closing quote sits on
            // its own line.
            Dictionary.Add(LocalizationKey.HelpText7,
                new LocalizedString(
                @"You can choose a helicopter by tapping the arrows. Characteristics are displayed on the left:
- Control – defines max speed and maneuverability;
- Hit Points – the amount of hit points a helicopter can take before it crashes;
- Bullet Damage – the amount of hit points an opponent loses from chain gun attack;
- Missile Damage – the amount of hit points an opponent loses from missile attack;
- Guided Missile Damage – the amount of hit points an opponent loses from guided missile attack;
- Ammunition – max amount of ammo a helicopter can carry.
Each of the parameters can be upgraded.
More helicopters are available as your rank increases.",

                @"당신은 화살표를 탭하여 헬리콥터를 선택할 수 있습니다. 특징은 왼쪽에 나와 있습니다.:
- 조종 – 최대 속력과 기동성을 결정합니다;
- 힛 포인트 – 헬리콥터가 추락하기 전까지 지닐 수 있는 힛 포인트 양;
- 총알 데미지 – 체인 건 공격으로 상대방이 잃게 되는 힛 포인트의 양;
- 미사일 데미지 – 미사일 공격으로 상대방이 잃게 되는 힛 포인트의 양;
- 유도 미사일 데미지 – 유도 미사일 공격으로 상대방이 잃게 되는 힛 포인트의 양;
- 탄약 – 헬리콥터가 보유할 수 있는 최대 탄약의 양;
각각의 한도는 업그레이드 가능합니다.
당신의 등급이 올라갈 수록 더 많은 헬리콥터들이 가능해집니다.",

                @"Имеющиеся у Вас вертолеты можно посмотреть с помощью соответствующих стрелок. Слева отображаются их параметры:
- Управление – влияет на максимальную скорость и маневренность;
- Прочность – показывает, сколько может выдержать вертолёт повреждений до полного разрушения;
- Урон пули – сколько прочности потеряет противник при попадании в него пули;
- Урон ракеты – сколько прочности потеряет противник при попадании в него ракеты;
- Урон автонаводящейся – сколько прочности потеряет противник при попадании в него автонаводящейся ракеты;
- Пуль/ракет/Авт. – максимальное количество боеприпасов, которое может вместить вертолет.
Вы можете улучшить каждую из этих характеристик за деньги.
В любой момент можно купить новый вертолет в магазине
",

                    @"Vous pouvez choisir un helicoptere en appuyant sur les fleches. Ses caracteristiques sont affichees a gauche :
- Controle – definit la vitesse maximale et manoeuvrabilité;
- Points de dommage – nombre de points de dommage que l’helicoptere peut encaisser avant le crash;
- Dommages par balle – nombre de points de dommage que l’adversaire perd quand il est atteint par une balle;
- Dommages par missile – nombre de points de dommage que l’adversaire perd quand il est atteint par un missile;
- Dommages par missile guide – nombre de points de dommage que l’adversaire perd quand il est atteint par un missile guide;
- Munitions – nombre maximal d’armes que chaque categorie d’helicopteres peut porter.
Vous pouvez acheter les ameliorations pour chaque caracteristique.
 Nouveaux helicopteres deviennent disponibles au fur et a mesure de votre progression.
",

                @"Sie können einen Hubschrauber durch das Antippen der Pfeile aussuchen. Auf der linken Seite werden die Eigenschaften angezeigt:
- Kontrolle – maximale Geschwindigkeit und Steuerbarkeit;
- Trefferpunkte – wenn diese im Gefecht aufgebraucht sind, sturzt der Hubschrauber ab;
- Geschossschaden – die Anzahl der Trefferpunkte die der Gegner verliert, wenn er getroffen wird;
- Raketenschaden – die Anzahl der Trefferpunkte die der Gegner verliert, wenn er von einer Rakete getroffen wird;
- Raketenschaden, gelenkte Raketen – die Anzahl der Trefferpunkte die der Gegner verliert, wenn er von einer gelenkten Rakete getroffen wird;
- Munition – maximale Anzahl an Waffen die der Hubschrauber tragen kann.
Sie konnen Upgrades fur jede der Eigenschaften kaufen.
Im Shop können Sie neue Hubschrauber kaufen . Neue Hubschrauber werden verfügbar wenn Sie im Rang steigen.",

                @" Puedes elegir un helicoptero pulsando las flechas. A la izquierda se muestran sus caracteristicas:
- Control – define la velocidad maxima y maniobrabilidad;
- Puntos de golpe – la cantidad de puntos de golpe que puede soportar helicoptero antes de estrellarse;
- Dano de bala – la cantidad de puntos de golpe que pierde el oponente cuando una bala le golpea;
- Dano de misil – la cantidad de puntos de golpe que pierde el oponente cuando un misil le golpea;
- Dano de misil guido – la cantidad de puntos de golpe que pierde el oponente cuando un misil guiado le golpea;
- Municion – cantidad maxima de municion de cada tipo que puede transportar el helicoptero.
Puedes comprar mejoras para cada caracteristica.
En la tienda puedes comprar nuevos helicopteros . Nuevos helicopteros estan disponibles despues de ascenso de rango.",

                @"你可以点击箭头为了选择直升机.左边是直升机的特性.
操纵 - 确定最高速度和机动性
强度 - 标志直升机会获得命中点最大的数量
弹头损失 - 标志敌人获得弹头损失
火箭损失 - 标志敌人获得火箭损失
导弹损失 - 标志敌人获得导弹损失
弹药 - 标志直升机会装入最大弹药的数量
每一个特性会被升级
你的军衔越高,你用的直升机越多."));

            // The French text uses a typographic apostrophe in 'd’entrainement'.
            Dictionary.Add(LocalizationKey.StartLearningMission,
                new LocalizedString(
                    "Do you want to play a tutorial mission?",
                    "튜토리얼 미션을 실행하시겠습니까?",
                    "Вы хотите пройти обучающую миссию?",
                    "Voulez-vous jouer a une mission d’entrainement?",
                    "Möchten Sie eine Einführungsmission fliegen?",
                    "Quieres jugar una mision tutorial?",
                    "你是否想玩一个教程任务?"));

            // No placeholder, so the text does not include the name of the mission.
            Dictionary.Add(LocalizationKey.NewMissionAvaliable,
                new LocalizedString(
                    "New mission available",
                    "새로운 미션이 가능합니다",
                    "Доступна новая миссия",
                    "Nouvelle mission disponible",
                    "Neue Mission verfügbar",
                    "Nueva mision disponible",
                    "新任务可以通行"));

            // One short phrase per language, with no placeholder.
            Dictionary.Add(LocalizationKey.NewRankAchieved,
                new LocalizedString(
                    "New rank achieved",
                    "새로운 등급을 달성했습니다",
                    "Достигнуто новое звание",
                    "Nouveau niveau accompli",
                    "Neuer Rang erreicht",
                    "Nuevo rango alcanzado",
                    "你获得新军衔"));

            // The Spanish text begins with a space. Confirm, further down, holds the verb.
            Dictionary.Add(LocalizationKey.Confirmation,
                new LocalizedString(
                    "Confirmation",
                    "확인",
                    "Подтверждение",
                    "Confirmation",
                    "Bestatigung",
                    " Confirmacion",
                    "证实礼"));

            // The Spanish text begins with a space. English and French share the spelling
            // 'Notification'.
            Dictionary.Add(LocalizationKey.Notification,
                new LocalizedString(
                    "Notification",
                    "알림",
                    "Уведомление",
                    "Notification",
                    "Benachrichtigung",
                    " Notificacion",
                    "通知"));

            // A question in every language, with no placeholder.
            Dictionary.Add(LocalizationKey.WantToExitToMenu,
                new LocalizedString(
                    "Do you want to exit to menu?",
                    "정말 메뉴로 나가시곘습니까?",
                    "Выйти в меню?",
                    "Voulez-vous sortir vers le menu?",
                    "Möchten Sie das Menu verlassen?",
                    "Quieres salir al menu?",
                    "你是否想退出到选单?"));

            // A question in every language, with no placeholder.
            Dictionary.Add(LocalizationKey.WantToExit,
                new LocalizedString(
                    "Do you want to exit?",
                    "정말 나가시겠습니까?",
                    "Хотите выйти?",
                    "Voulez-vous sortir vers?",
                    "Möchten Sie verlassen?",
                    "Quieres salir?",
                    "你是否想退出?"));

            // {0} is the stake and {1} is what the player holds. Both appear in that order in all
            // seven texts.
            Dictionary.Add(LocalizationKey.LowStake,
                new LocalizedString(
                    "Stake is {0}. You have only {1}.",
                    "판돈은 {0}입니다. 당신은 {1}밖에 없습니다.",
                    "Ставка составляет {0}. У Вас только {1}.",
                    "La mise est de {0}. Mous avez seulement {1}.",
                    "Der Einsatz ist {0}. Sie haben nur {1}.",
                    "La puesta es {0}. Solo tienes {1}.",
                    "股权共计 {0}. 你只有 {1}."));

            // The Spanish text starts with a space.
            Dictionary.Add(LocalizationKey.Camera,
                new LocalizedString(
                    "Camera",
                    "카메라",
                    "Камера",
                    "Camera",
                    "Kamera",
                    " Camara",
                    "电影摄影机"));

            // One word per language.
            Dictionary.Add(LocalizationKey.View,
                new LocalizedString(
                    "View", 
                    "뷰", 
                    "Смотреть",
                    "Vue",
                    "Sicht",
                    "Vista",
                    "看看"));

            // {0} takes a number of seconds. The unit word is fixed text, so only the number is
            // inserted.
            Dictionary.Add(LocalizationKey.WaitForNextRound,
                new LocalizedString("{0} sec left. Wait for the next round.",
                    "{0} 초 남았습니다. 다음 라운드를 기다리세요.",
                    "{0} сек осталось. Подождите до следующего раунда.",
                    "{0} sec restantes. Attendre le prochain tour.",
                    "{0} Sek. übrig geblieben. Warten Sie auf die nächste Runde.",
                    "Se queda {0} segundos. Espera la siguiente ronda.",
                    "{0} 秒剩下. 请等下一个回合."));

            // Only the Russian text ends with a full stop.
            Dictionary.Add(LocalizationKey.ConnectionLost,
                new LocalizedString(
                    "Connection lost",
                    "접속이 끊겼습니다",
                    "Соединение утеряно.",
                    "Connexion perdue",
                    "Verbindungsabbruch",
                    "Conexion perdida",
                    "连接丢失"));

            // The Spanish text starts with a space. English says 'offline', while Russian, French
            // and German say inactive.
            Dictionary.Add(LocalizationKey.ServerIsInactive,
                new LocalizedString(
                    "Server is offline",
                    "서버가 오프라인입니다",
                    "Сервер неактивен.",
                    "Le serveur est inactif",
                    "Server ist inaktiv",
                    " El servidor esta inactivo.",
                    "服务器离线"));

            // The texts match HelpText61 in English, Korean, French, German and Chinese, but the
            // two are separate entries.
            Dictionary.Add(LocalizationKey.HitPointsAdded,
                new LocalizedString(
                    "Hit points",
                    "힛 포인트",
                    "Прочность",
                    "Points de dommage",
                    "Trefferpunkte",
                    "Puntos de golpe",
                    "强度"));

            // Counterpart of HitPointsAdded. The English texts of BulletsFull and MissilesFull
            // below follow the same '... limit reached' pattern. The Spanish text begins with a
            // space.
            Dictionary.Add(LocalizationKey.HitPointsFull,
                new LocalizedString(
                    "Hit points limit reached",
                    "힛 포인트가 한계에 도달했습니다",
                    "Максимальная прочность",
                    "Points de dommage max",
                    "Trefferpunkte voll",
                    " Puntos de golpe completos",
                    "最高的强度"));

            // The Russian 'Патроны' and Chinese '子弹' differ from the Bullet entry's texts, so the
            // two entries are edited separately.
            Dictionary.Add(LocalizationKey.BulletsAdded,
                new LocalizedString(
                    "Bullets",
                    "총알",
                    "Патроны",
                    "Balles",
                    "Geschosse",
                    "Balas",
                    "子弹"));

            // Same '... limit reached' wording as HitPointsFull, applied to bullets.
            Dictionary.Add(LocalizationKey.BulletsFull,
                new LocalizedString(
                    "Bullets limit reached",
                    "총알이 한도에 도달했습니다",
                    "Максимум патронов",
                    "Balles max",
                    "Geschosse voll",
                    "Municion de balas llena",
                    "子弹限制达成"));

            // Identical to the Rocket entry in all seven languages; the English text is 'Rockets'
            // under a key named for missiles.
            Dictionary.Add(LocalizationKey.MissilesAdded,
                new LocalizedString(
                    "Rockets",
                    "로켓탄",
                    "Ракеты",
                    "Missiles",
                    "Raketen",
                    "Misiles",
                    "火箭"));

            // Same '... limit reached' pattern, applied to rockets.
            Dictionary.Add(LocalizationKey.MissilesFull,
                new LocalizedString(
                    "Rockets limit reached",
                    "로켓탄이 한도에 도달했습니다",
                    "Максимум ракет",
                    "Missiles max",
                    "Raketen voll",
                    "Municion de misiles llena",
                    "火箭限制达成"));

            // In a regular string, the \" escapes put literal quotes around the key letters, and
            // \r\n breaks the lines.
            Dictionary.Add(LocalizationKey.LearningKeyboardMoving,
            new LocalizedString(
            " Welcome to your first flying practice Pilot.\r\n\r\nThis course will teach you to control the helicopter.\r\n\r\nTo fly forward and backward: use the \" W \" \" S \"\r\nleft, right: move the mouse to the left and to the right\r\n",
            " 조종사로서 첫 비행 연습을 하게 된 것을 환영합니다.\r\n\r\n이 코스는 헬리콥터를 조종하는 방법을 가르쳐 줄 것입니다.\r\n\r\n앞으로 뒤로 비행하려면: \" W \" \" S \"를 사용하세요\r\n좌, 우는: 마우스를 좌 우로 움직이세요\r\n\r\n",
            "Добро пожаловать на вашу первую летную практику, пилот.\r\n\r\nЭтот курс научит вас управлять вертолетом.\r\n\r\nЧтобы лететь вперед, назад: используйте клавиши \"W\" \"S\"\r\nвлево, вправо: двигайте мышку влево вправо",
            "Bienvenue à votre premier entraînement pilote de vol.\r\n\r\nCe cours va vous apprendre à contrôler l'hélicoptère.\r\n\r\nPour voler vers l'avant et vers l'arrière: utiliser la fonction \" W \" \" S \"\r\ngauche, droite: déplacer la souris vers la gauche et à droite",
            "Willkommen bei Ihrem ersten fliegenden Praxis Pilot.\r\n\r\nIn diesem Kurs lernen Sie den Hubschrauber zu steuern.\r\n\r\nUm fliegen vorwärts und rückwärts: die \" W \" \" S \" Tasten\r\nlinks, rechts: Bewegen Sie die Maus nach links und nach rechts",
            " Bienvenido a su primer piloto prácticas de vuelo.\r\n\r\nEste curso le enseñará a controlar el helicóptero.\r\n\r\nPara volar hacia delante y hacia atrás: el uso de la \" W \" \" S \"\r\nizquierda, derecha: mover el ratón hacia la izquierda ya la derecha",
            "飞行员!欢迎您的第一飞行经验.\r\n这一个经验任务会教你怎么驾驶直升机.\r\n为了往前,往后飞行用键 \" W \" \" S \"\r\n向左, 向右把鼠标移动到左边和右边"));

            // In a verbatim string, a doubled "" produces one literal quote, so "" W "" is shown
            // as " W ". The line break inside the literal is part of the text.
            Dictionary.Add(LocalizationKey.LearningKeyboardAltitude,
             new LocalizedString(
@"To change the height use the mouse wheel
buttons for strafing: "" A "" and "" D """,
@"폭격을 위해 높이를 변경하려면 마우스 휠
버튼을 사용하세요: "" A "" 과 "" D """,
@"Для изменения высоты используйте колесико мышки,
для стрейфов кнопки ""A"" и ""D""",
@"Pour changer la hauteur utilisez la molette de la souris
boutons pour mitrailler: "" A "" et "" D """,
@" So ändern Sie die Höhe mit dem Mausrad
Tasten für strafing: "" A "" und "" D """,
@" Para cambiar la altura de utilizar la rueda del ratón
botones para ametrallar: "" A "" y "" D """,
@"用鼠标滚轮以换海拔,
用""A"" 与 ""D""按钮以扫射"));

            // Some translations here are verbatim with real line breaks and others use \r\n
            // escapes. Both produce multi-line text.
            Dictionary.Add(LocalizationKey.LearningAccelerometr,
                new LocalizedString(
@"Hello and welcome to your first flight practice, pilot. 

During this mission you’ll learn how to control a helicopter.

Tilt your device to fly forward, backward, left and right.",
@"안녕하세요, 첫 비행 연습에 오신걸 환영합니다. 

이 미션 동안 당신은 헬리콥터를 조종하는 방법을 배우게 됩니다.

앞으로, 뒤로, 왼쪽으로 그리고 오른쪽으로 비행하려면 단말기를 기울여 보세요.",
"Добро пожаловать на вашу первую летную практику, пилот.\r\n\r\nЭтот курс научит вас управлять вертолетом.\r\n\r\nЧтобы лететь вперед, назад,\r\nвлево, вправо наклоняйте устройство",
"Pilote,\r\n\r\nbonjour et bienvenue pour votre premier vol d’entreinement.\r\n\r\nDurant cette mission vous allez apprendre a utiliser les commandes de l’helicoptere.\r\n\r\nPour voler en avant, en arriere, a gauche et a droite inclinez votre appareil.",
"Hallo und willkommen zu Ihrem ersten Flug.\r\n\r\nIn dieser Stunde werden Sie die Hubschrauberkontrollen kennenlernen.\r\n\r\nUm vorwarts, ruckwarts, links und rechts zu fliegen, bewegen Sie das Gerat.",
"Hola y bienvenido a tu primera practica de vuelo, piloto.\r\n\r\nEste curso te ensenara los cotroles de helicoptero.\r\n\r\nPara volar en diferentes direcciones, inclina tu dispositivo.",
"飞行员!欢迎您的第一飞行经验\r\n这一个经验任务会教你怎么驾驶直升机\r\n为了往前,往后,向左, 向右飞行倾斜你的移动装置."));

            // Only the Russian text is verbatim, so it contains a real line break. The Spanish
            // text ends with a space.
            Dictionary.Add(LocalizationKey.LearningJoystick,
                new LocalizedString(
    "Use control button to fly up and down, move left and right",
    "콘트롤 버튼을 사용하여 위 아래로 비행하고 양 옆으로 움직이세요",
    @"Для изменения высоты и стрейфов вправо,
влево используйте кнопку управления",
    "Pour monter ou descendre, se decaler a gauche ou a droite utiliser la manette de controle.",
    "Benutzen Sie die Steuertaste nach links und rechts zu fliegen",
    "Para volar en diferentes direcciones, utiliza el boton de control. ",
    "用控制按钮以往前,往后,向左, 向右飞行"));

            // Every text ends with a full stop except the Russian and Chinese ones.
            Dictionary.Add(LocalizationKey.LearningFireButton,
                new LocalizedString(
    "Use buttons to fire.",
    "버튼을 사용하여 발사하세요.",
    "Для стрельбы используйте кнопки",
    "Pour tirer les armes utiliser les boutons.",
    "Um Waffen abzufeuern benutzen Sie die Tasten.",
    "Para disparar utiliza los botones.",
    "用按钮以射击"));

            // The Spanish text begins with a space.
            Dictionary.Add(LocalizationKey.LearningBulletEnemy,
                new LocalizedString(
    "Fire at enemy helicopter from chain gun.",
    "체인 건으로 적의 헬리콥터에 발사하세요.",
    "Стреляйте во вражеский вертолет из пулемета",
    "Tirer sur l’helicoptere adverse avec une mitrailleuse.",
    "Feuern Sie auf den feindlichen Hubschrauber mit der Kanone.",
    " Dispara contra el enemigo con una ametralladora.",
    "用机枪射击敌人的直升机"));

            // Short imperative phrases with no placeholder.
            Dictionary.Add(LocalizationKey.LearningMissileEnemy,
                new LocalizedString(
    "Fire rockets.",
    "로켓탄 발사.",
    "Стреляйте ракетами",
    "Lancer les missiles.",
    "Raketen abfeuern",
    "Dispara misiles.",
    "把火箭射击"));

            // The four-second wait is fixed text in every language, written 'vier' in German. No
            // placeholder carries it, so a different lock time would mean editing all seven texts.
            Dictionary.Add(LocalizationKey.LearningAutoAimEnemy,
                new LocalizedString(
    "Wait 4 seconds before self-guided missile auto-aims at enemy target and tap fire.",
    "자기유도 미사일이 자동으로 적을 조준하기 전에 4초 기다리고나서 발사를 누르세요.",
    "Ждите 4 секунды пока система наведения ракет захватит цель и нажмите огонь",
    "Attendre 4 secondes pour que le missile guide verrouille la cible adverse et appuyer feu.",
    "Warten Sie vier Sekunden ab bis die gelenkte Rakete ein Ziel aufgeschaltet hat und tippen dann das Icon an.",
    " Espera 4 segudos hasta que el misil autoguiado detecte automaticamente un objetivo enemigo y dispara.",
    " 等4秒导弹自动旨在敌人后点击开火"));

            // A question in each language, with no placeholder.
            Dictionary.Add(LocalizationKey.StopServerAndJoinNew,
                new LocalizedString(
                    "Do you want to leave your current game and join another server?",
                    "현재 게임을 나가고 다른 서버에 참여하시겠습니까?",
                    "Вы хотите остановить свой локальный сервер и зайти на этот?",
                    "Voulez-vous arreter le serveur local et rejoindre ce serveur?",
                    "Möchten Sie Ihren lokalen Server stoppen und dem Server beitreten?",
                    "Quieres detener tu servidor local y unirte a este servidor?",
                    "你是否想停止当地服务器,进入这一个服务器?"));

            // One short sentence per language.
            Dictionary.Add(LocalizationKey.PasswordIsIncorrect,
                new LocalizedString(
                    "The password is incorrect.",
                    "패스워드가 일치하지 않습니다.",
                    "Неверный пароль.",
                    "Le mot de passe est errone.",
                    "Falsches Passwort.",
                    "La contrasena es incorrecta.",
                    "密码不正确."));
            // {0} holds the player limit and follows a colon at the end of all seven texts.
            Dictionary.Add(LocalizationKey.AchievedMaxNumberOfPlayers,
                new LocalizedString(
                    "Max number of player achieved: {0}.",
                    "최대 수의 플레이어에 도달했습니다: {0}.",
                    "Достигнуто максимальное количество игроков: {0}.",
                    "Le nombre de joueurs maximum est atteint: {0}.",
                    "Die maximale Anzahl an Spielern ist erreicht: {0}.",
                    "Maximo numero de jugadores alcanzado: {0}.",
                    "达到了最大玩家的数量: {0}."));

            // A fixed apology with no placeholder, so no detail about the error is inserted.
            Dictionary.Add(LocalizationKey.Error,
                new LocalizedString(
                    "We are sorry. Error occurred",
                    "죄송합니다. 오류가 발생했습니다.",
                    "Извините. Произошла ошибка",
                    "Desole. Une erreur est survenue",
                    "Es tut uns leid. Ein Fehler ist aufgetreten.",
                    "Lo siento. Ha ocurrido un error.",
                    "对不起,发生了错误"));

            // A question with no placeholder.
            Dictionary.Add(LocalizationKey.GoToMissions,
                new LocalizedString(
                    "Do you want to quit current mission and start another one?",
                    "현재 미션을 그만두고 새로운 미션을 시작하시겠습니까?",
                    "Вы хотите выйти из миссии и выбрать другую?",
                    "Voulez-vous arreter votre mission et choisir une autre?",
                    "Möchten Sie die Mission stoppen und eine andere starten?",
                    "Quieres dejar su mision y elegir una otra?",
                    "你是否想退出这一个任务,选择别的?"));

            // Its Russian text, 'Интернет недоступен.', is also the Russian text of the next
            // entry.
            Dictionary.Add(LocalizationKey.NoNetwork,
                new LocalizedString(
                    "No internet connection available.",
                    "인터넷 연결이 가능하지 않습니다.",
                    "Интернет недоступен.",
                    "Internet indisponible.",
                    "Das Internet steht nicht zur Verfügung.",
                    "Internet no esta disponible.",
                    "没有可用的互联网连接."));

            // Shares its Russian text with NoNetwork above.
            Dictionary.Add(LocalizationKey.YouNeedToBeConnectedToInternet,
                new LocalizedString(
                    "You need to be connected to the internet.",
                    "인터넷에 연결이 되어 있어야 합니다.",
                    "Интернет недоступен.",
                    "You need to be connected to the internet.",
                    "Sie sollen mit dem Internet verbunden sein.",
                    "Se necesita estar conectado a Internet.",
                    "你应该有可用的互联网连接."));

            // Two words in each Latin-script language.
            Dictionary.Add(LocalizationKey.PlayAgain,
                new LocalizedString(
                    "Play Again",
                    "다시 실행",
                    "Играть Снова",
                    "Rejouer",
                    "Nochmal spielen",
                    "Jugar otra vez",
                    "再玩一次"));

            // Joins two verbs in each language, with no placeholder.
            Dictionary.Add(LocalizationKey.RepairAndPlay,
                new LocalizedString(
                    "Repair and play",
                    "수리 후 실행",
                    "Починить и играть",
                    "Reparer et rejouer",
                    "Reparieren und spielen",
                    "Reparar y jugar",
                    "修理,再玩"));

            // The English text uses the single ellipsis character '…', not three separate dots.
            Dictionary.Add(LocalizationKey.UseEnglish,
                new LocalizedString(
                    "Use A…Z letters only.",
                    "A부터 Z까지만 사용해주세요.",
                    "Используйте только латиницу.",
                    "Utiliser uniquement l’alphabet latin.",
                    "Bitte benutzen Sie das Alphabet.",
                    "Usa solamente el alfabeto ingles.",
                    "请用英文字母"));

            // Full-sentence counterpart of BuyHelicopter.
            Dictionary.Add(LocalizationKey.YouShouldBuyHelicopter,
                new LocalizedString(
                    "You have to buy a helicopter.",
                    "헬리콥터를 구매하여야 합니다.",
                    "Вам необходимо купить вертолет.",
                    "Vous devez acheter un helicoptere.",
                    "Sie sollen einen Hubschrauber kaufen.",
                    "Tienes que comprar un helicoptero.",
                    "你应该购买直升机"));

            // The Spanish text begins with a space.
            Dictionary.Add(LocalizationKey.RateTheGameOnAppStore,
                new LocalizedString(
                    "If you like CHAOS, please rate it. Thanks!",
                    "카오스를 좋아하신다면, 평가해 주세요. 감사합니다!",
                    "Если Вам нравится CHAOS, пожалуйста, оцените. Спасибо!",
                    "Si vous aimez CHAOS, laissez une evaluation. Merci!",
                    "Falls Sie CHAOS mögen, dann bewerten Sie es bitte. Vielen Dank!",
                    " Si te gusta CHAOS, valoralo por favor. Gracias!",
                    "如果你喜欢CHAOS请给它打分. 谢谢!"));

            // The Spanish text ends with a space.
            Dictionary.Add(LocalizationKey.MissionRingsFirstRing,
                new LocalizedString(
                    "Fly through the ring to start.",
                    "시작하려면 링 속을 통과해 비행하세요.",
                    "Чтобы начать, пролетите через первое кольцо.",
                    "Volez a travers l’anneau pour commencer.",
                    "Fliegen Sie durch den Ring zum beginnen",
                    "Vuela a traves del anillo para empezar. ",
                    "飞通第一个环圈为了开始"));

            // A lower-case unit word with no placeholder, so any number has to be joined to it
            // from outside.
            Dictionary.Add(LocalizationKey.MissionRingsSeconds,
                new LocalizedString(
                    "seconds",
                    "초",
                    "секунд",
                    "secondes",
                    "Sekunden",
                    "segundos",
                    "秒"));

            // One word per language.
            Dictionary.Add(LocalizationKey.MissionCombatPlayer,
                new LocalizedString(
                    "Player",
                    "플레이어",
                    "Игрок",
                    "Joueur",
                    "Spieler",
                    "Jugador",
                    "玩家"));

            // One word per language.
            Dictionary.Add(LocalizationKey.MissionCombatComputer,
                new LocalizedString(
                    "Computer",
                    "컴퓨터",
                    "Компьютер",
                    "Ordinateur",
                    "Computer",
                    "Ordenador",
                    "电脑"));

            // See Frags above: the texts differ from that entry only in German.
            Dictionary.Add(LocalizationKey.MissionCombatFrags,
                new LocalizedString(
                    "Frags",
                    "수류탄",
                    "Фраги",
                    "Fragments",
                    "Frags",
                    "Frags",
                    "杀害"));

            // The spaces between letters are part of the text and give the heading its wide look.
            // Chinese leaves them out.
            Dictionary.Add(LocalizationKey.Winners,
                new LocalizedString(
                    "W I N N E R S",
                    "우 승 자",
                    "П О Б Е Д И Т Е Л И",
                    "G A G N A N T S",
                    "G E W I N N E R",
                    "G A N A D O R E S",
                    "得胜者"));

            // See Save above for the two languages whose texts differ from this entry.
            Dictionary.Add(LocalizationKey.StoreAsSave,
                new LocalizedString(
                    "Save",
                    "저장",
                    "Сохранить",
                    "Sauvegarder",
                    "Speichern",
                    "Almacenar",
                    "保存"));

            // The English text is 'Load' under the Restore key.
            Dictionary.Add(LocalizationKey.Restore,
                new LocalizedString(
                    "Load",
                    "불러오기",
                    "Загрузить",
                    "Restaurer",
                    "Laden",
                    "Restaurar",
                    "下载"));

            // Ends with a full stop in every language.
            Dictionary.Add(LocalizationKey.Done,
                new LocalizedString(
                    "Done.",
                    "완료.",
                    "Выполнено.",
                    "Fait.",
                    "Fertig.",
                    "Hecho.",
                    "完成."));

            // The French text is the single word 'Sauvegarde.'
            Dictionary.Add(LocalizationKey.StoredSuccessfully,
                new LocalizedString(
                    "Saved successfully.",
                    "성공적으로 저장되었습니다.",
                    "Сохранено успешно.",
                    "Sauvegarde.",
                    "Erfolgreich gespeichert.",
                    "Almacenado con exito.",
                    "保存成功"));

            // The Spanish text starts with a space. RestorringFailed, below, has the same
            // two-sentence shape.
            Dictionary.Add(LocalizationKey.StorringFailed,
                new LocalizedString(
                    "Save failed. Try again later.",
                    "저장에 실패했습니다. 나중에 다시 시도해 주세요.",
                    "Не удалось сохранить. Попробуйте позже.",
                    "Sauvegarde echouee. Reessayer plus tard.",
                    "Speicherung ist fehlgeschlagen. Versuchen Sie es spater erneut.",
                    " Almacenamiento ha fallado. Intentalo mas tarde.",
                    "保存失败.稍后再试."));

            // First half of a two-part prompt; WouldYouLikeToRestore2, below, carries the
            // placeholder.
            Dictionary.Add(LocalizationKey.WouldYouLikeToRestore1,
                new LocalizedString(
                    "Would you like to restore profiles?",
                    "프로필을 복구하시겠습니까?",
                    "Вы хотите восстановить профайл?",
                    "Voulez-vous restaurer les profils?",
                    "Möchten Sie Ihr Profil wiederherstellen?",
                    "Quieres restaurar los perfiles?",
                    "你是否想恢复设定档?"));

            // {0} is a point in time. The Spanish text begins with a space.
            Dictionary.Add(LocalizationKey.WouldYouLikeToRestore2,
                new LocalizedString(
                    "Progress since {0} will be lost.",
                    "{0}부터의 진행사항을 잃게됩니다.",
                    "Прогресс от {0} потеряется.",
                    "L’avancement depuis {0} sera perdu.",
                    "Fortschritt seit {0} wird verlorengehen.",
                    " Los progresos realizados desde {0} se perderan.",
                    "发展从 {0} 将丢失"));

            // {0} is a count of pilots. The "(s)" form avoids choosing between singular and plural
            // for each language.
            Dictionary.Add(LocalizationKey.WouldYouLikeToStore,
                new LocalizedString(
                    "Would you like to save profiles for {0} pilot(s)?",
                    "{0} 조종사의 프로필을 저장하시겠습니까?",
                    "Вы хотите сохранить профайл? Пилотов: {0}",
                    "Voulez-vous sauvegarder les profils pour {0} pilote(s)?",
                    "Möchten Sie das Profil für {0} Pilot(en) speichern?",
                    "Quieres guardar los perfiles de {0} piloto(s)?",
                    "你是否想保存设定档?{0} 位飞行员"));

            // {0} holds the time of the last save. The Spanish text begins with a space.
            Dictionary.Add(LocalizationKey.LastStoredAt,
                new LocalizedString(
                    "Last saved at {0}",
                    "{0}에 마지막으로 저장되었습니다",
                    "Cохранено {0}",
                    "Derniere sauvegarde le {0}",
                    "Zuletzt gespeichert bei {0}",
                    " Ultimo almacenamiento a las {0}",
                    "{0} 保存成功"));

            // Same two-sentence shape as StorringFailed.
            Dictionary.Add(LocalizationKey.RestorringFailed,
                new LocalizedString(
                    "Restoring failed. Try again later.",
                    "복구에 실패했습니다. 나중에 다시 시도해 주세요.",
                    "Не удалось восстановить. Попробуйте позже.",
                    "Restauration echouee. Reessayer plus tard.",
                    "Laden ist fehlgeschlagen. Bitte versuchen Sie es später erneut.",
                    "Restauracion ha fallado. Intentalo mas tarde.",
                    "恢复失败.稍后再试."));

            // Apart from Korean and Chinese, which have no letter case, every text writes the
            // result word in capitals, as English does.
            Dictionary.Add(LocalizationKey.TeamWon,
                new LocalizedString(
                    "Team WON",
                    "팀 승리",
                    "Команда ПОБЕДИЛА",
                    "L’equipe a GAGNE",
                    "SIEG von Team",
                    "Equipo GANO",
                    "团队赢了"));

            // Mirrors TeamWon, with the result word in capitals.
            Dictionary.Add(LocalizationKey.TeamLost,
                new LocalizedString(
                    "Team LOST",
                    "팀 패배",
                    "Команда ПРОИГРАЛА",
                    "L’equipe a PERDU",
                    "NIEDERLAGE von Team",
                    "Equipo PERDIO",
                    "团队输了"));

            // One short phrase per language.
            Dictionary.Add(LocalizationKey.GameFinished,
                new LocalizedString(
                    "Round finished",
                    "라운드 완료",
                    "Раунд окончен",
                    "Jeu termine",
                    "Runde beendet",
                    "Ronda terminada",
                    "回合结束了"));

            // {0} names a helicopter and is the only placeholder.
            Dictionary.Add(LocalizationKey.MaxHelicopterForRoom,
                new LocalizedString(
                    "Select a helicopter inferior to {0}.",
                    "{0}보다 낮은 헬리콥터를 선택하세요.",
                    "Выберите вертолет не лучше, чем {0}.",
                    "Selectionner un helicoptere inferieur a {0}.",
                    "Wählen Sie einen Hubschrauber aus, der schlechter ist als {0}.",
                    "Elige un helicoptero inferior a {0}.",
                    "请选择不如 {0} 直升机."));

            // The limit of 5 is written into every text as a digit and has no placeholder, so a
            // different limit would mean editing all seven texts.
            Dictionary.Add(LocalizationKey.CannotCreateMoreThanFivePilots,
                new LocalizedString(
                    "Cannot create more than 5 pilots.",
                    "5명 이상의 조종사를 생성할 수 없습니다.",
                    "Нельзя создать больше 5 пилотов.",
                    "Ne peut pas creer plus de 5 pilotes.",
                    "Kann nicht mehr als 5 Piloten erstellen.",
                    "No se puede crear mas de 5 pilotos.",
                    "不能创立超过5个飞行员."));

            // RepairAndPlay and RepairConfirm are separate keys and do not reuse this text.
            Dictionary.Add(LocalizationKey.Repair,
                new LocalizedString(
                    "Repair",
                    "수리0",
                    "Починить",
                    "Reparer",
                    "Reparieren",
                    "Reparar",
                    "修理"));

            // One word per language.
            Dictionary.Add(LocalizationKey.Crashes,
                new LocalizedString(
                    "Crashes",
                    "추락",
                    "Крушения",
                    "Crashs",
                    "Abstürze",
                    "Choques",
                    "坠毁"));

            // The German text starts in lower case, 'geflogen'.
            Dictionary.Add(LocalizationKey.Flown,
                new LocalizedString(
                    "Flown",
                    "비행",
                    "Налет",
                    "Vole",
                    "geflogen",
                    "Volado",
                    "飞过"));

            // The English text is 'Rush' under VictimGame. The Spanish text begins with a space.
            Dictionary.Add(LocalizationKey.VictimGame,
                new LocalizedString("Rush",
                    "돌진",
                    "Погоня",
                    "Accelerer",
                    "Rush",
                    " Persecucion",
                    "追逐"));

            // The Spanish text begins with a space. German uses the English word 'Blur'.
            Dictionary.Add(LocalizationKey.UseSpeedBlur,
                new LocalizedString(
                    "Speed blur",
                    "스피드 블러",
                    "Размытие",
                    "Flou",
                    "Blur",
                    " Desenfoque",
                    "模糊"));

            // The English text is 'Condition' under the Wear key. The Spanish text begins with a
            // space.
            Dictionary.Add(LocalizationKey.Wear,
                new LocalizedString(
                    "Condition",
                    "조건",
                    "Состояние",
                    "Etat",
                    "Zustand",
                    " Condicion",
                    "状况"));

            // The Spanish text begins with a space.
            Dictionary.Add(LocalizationKey.Damage,
                new LocalizedString(
                    "Damage",
                    "데미지",
                    "Урон",
                    "Dommege",
                    "Schaden",
                    " Dano",
                    "损失"));

            // {0} holds the repair price.
            Dictionary.Add(LocalizationKey.RepairConfirm,
                new LocalizedString(
                    "Would you like to repair the helicopter for {0}?",
                    "{0}으로 헬리콥터를 수리하시겠습니까?",
                    "Вы хотите починить вертолет за {0}?",
                    "Voulez-vous reparer l’helicoptere pour {0}?",
                    "Möchten Sie den Helikopter für {0} reparieren?",
                    "Quieres reparar el helicoptero por {0}?",
                    "你是否想修理直升机花 {0}?"));

            // NotEnoughMoneyItCosts, below, adds a price to the same sentence.
            Dictionary.Add(LocalizationKey.NotEnoughMoney,
                new LocalizedString(
                    "Not enough money",
                    "돈이 부족합니다",
                    "Недостаточно денег",
                    "Pas assez d’argent",
                    "Nicht genug Geld",
                    "No hay suficiente dinero",
                    "钱不够"));

            // {0} holds the price. ItCosts, further down, takes the amount and the currency as two
            // separate placeholders.
            Dictionary.Add(LocalizationKey.NotEnoughMoneyItCosts,
                new LocalizedString(
                    "Not enough money. It costs {0}.",
                    "돈이 부족합니다. 이 것의 가격은 {0} 입니다.",
                    "Недостаточно денег. Это стоит {0}.",
                    "Pas assez d’argent. Cout {0}.",
                    "Nicht genug Geld. Es kostet {0}.",
                    "No hay suficiente dinero. Cuesta {0}.",
                    "钱不够.价格是 {0}."));

            // One sentence per language, with no placeholder.
            Dictionary.Add(LocalizationKey.NoProfilesToRestore,
                new LocalizedString(
                    "No profiles to restore.",
                    "복구할 프로필이 없습니다.",
                    "Нет профайлов для восстановления.",
                    "Pas de profils a restaurer.",
                    "Keine Profile zum wiederherstellen.",
                    "No hay perfiles para restaurar.",
                    "没有可恢复的设定档"));

            // Plain text with no placeholder; the site names are literal characters inside each
            // string.
            Dictionary.Add(LocalizationKey.DescriptionTakenFrom,
                new LocalizedString(
                    "Descriptions are taken from www.airwar.ru and www.wikipedia.org",
                    "설명은 www.airwar.ru 와 www.wikipedia.org에서 보시길 바랍니다",
                    "Информация взята с сайта www.airwar.ru и www.wikipedia.org",
                    "La description provient des sites web www.airwar.ru et www.wikipedia.org",
                    "Erläuterungen sind von den Websites www.airwar.ru and www.wikipedia.org",
                    "La descripcion es de los sitios web www.airwar.ru and www.wikipedia.org",
                    "说明的来源是www.airwar.ru 与 www.wikipedia.org 网页 "));

            // The Spanish text begins with a space.
            Dictionary.Add(LocalizationKey.UseHitEffects,
                new LocalizedString("Hit effects",
                    "힛 효과",
                    "Эффекты попаданий",
                    "Effets de tir",
                    "Treffereffekte",
                    " Efectos del impacto",
                    "打中效果"));

            // The French and Spanish texts keep the English 'Control mode'.
            Dictionary.Add(LocalizationKey.ControlMode,
                new LocalizedString(
                    "Control mode",
                    "콘트롤 모드",
                    "Управление",
                    "Control mode",
                    "Steuerungsmodus",
                    "Control mode",
                    "操纵"));

            // All languages share the same ellipsis, which acts as a neutral busy indicator.
            Dictionary.Add(LocalizationKey.ConnectingToItunes,
                new LocalizedString(
                    "...",
                    "...",
                    "...",
                    "...",
                    "...",
                    "...",
                    "..."));

            // Names the French language; the French text is 'Francais', written without a cedilla.
            Dictionary.Add(LocalizationKey.French,
                new LocalizedString(
                    "French",
                    "프랑스어",
                    "Французский",
                    "Francais",
                    "Französisch",
                    "French",
                    "法"));

            // English, French and Spanish are the same word, 'Axis'.
            Dictionary.Add(LocalizationKey.Axis,
                new LocalizedString(
                    "Axis",
                    "축",
                    "Ось",
                    "Axis",
                    "Achse",
                    "Axis",
                    "轴"));

            // English and Spanish both read 'Button'.
            Dictionary.Add(LocalizationKey.Button,
                new LocalizedString(
                    "Button",
                    "버튼",
                    "Кнопка",
                    "Bouton",
                    "Taste",
                    "Button",
                    "按钮"));

            // The English text is 'Forward'.
            Dictionary.Add(LocalizationKey.Forwad,
                new LocalizedString(
                    "Forward",
                    "포워드",
                    "Вперед",
                    "En avant",
                    "Vorne",
                    "Forwad",
                    "往前"));

            // Rotation, Vertical and Strafe use a shallower argument indentation, which has no
            // effect on the texts.
            Dictionary.Add(LocalizationKey.Rotation,
                new LocalizedString(
                "Rotation", 
                "회전", 
                "Вращение", 
                "Rotation", 
                "Rotation",
                "Rotation", 
                "转动"));

            // The Russian text means gaining height, while most others read 'Vertical'.
            Dictionary.Add(LocalizationKey.Vertical,
                new LocalizedString(
                "Vertical", 
                "수직", 
                "Набор высоты", 
                "Vertical", 
                "Vertikal",
                "Vertical", 
                "垂直"));

            // The English text is 'Move' under the Strafe key.
            Dictionary.Add(LocalizationKey.Strafe,
                new LocalizedString(
                "Move", 
                "이동",
                "Стрейф", 
                "Strafer",
                "Bewegen",
                "Strafe", 
                "扫射"));

            // The Russian and French texts read as 'press forward'.
            Dictionary.Add(LocalizationKey.MoveForward,
                new LocalizedString(
                "Move forward", 
                "앞으로 이동", 
                "Нажмите вперед", 
                "Appuyez en avant", 
                "Vorwärts bewegen",
                "Move forward", 
                "向前"));

            // Two to four words in each Latin-script language.
            Dictionary.Add(LocalizationKey.RotateToTheRight,
                new LocalizedString(
                "Turn right", 
                "오른쪽으로 턴",
                "Поверните вправо", 
                "Tournez a droite", 
                "Nach rechts drehen",
                "Gira a la derecha", 
                "往右拐"));

            // Same layout as MoveForward, with the direction word changed.
            Dictionary.Add(LocalizationKey.MoveUp,
                new LocalizedString(
                "Move up", 
                "위로 이동", 
                "Нажмите вверх", 
                "Appuyez en haut", 
                "Nach oben bewegen",
                "Mueve hacia arriba", 
                "向上"));

            // The English text is 'Move right' under the StrafeToTheRight key.
            Dictionary.Add(LocalizationKey.StrafeToTheRight,
                new LocalizedString(
                "Move right", 
                "오른쪽으로 이동", 
                "Стрейф вправо", 
                "Strafez a droite",
                "Nach rechts bewegen", 
                "Mueve a la derecha", 
                "往右扫射"));

            // A sentence fragment that ends without punctuation and has no placeholder.
            Dictionary.Add(LocalizationKey.FireBy,
                new LocalizedString(
                "Fire by", 
                "발사",
                "Стреляйте используя", 
                "Tirez avec", 
                "Feuer durch", 
                "Dispara con", 
                "为了射击用"));

            // Names the German language; the German text is 'Deutsch'.
            Dictionary.Add(LocalizationKey.German,
                new LocalizedString(
                    "German", 
                    "독일어", 
                    "Немецкий", 
                    "Allemand",
                    "Deutsch",
                    "Aleman", 
                    "德"));

            // Names the Spanish language; the Spanish text is 'Espanol', written without a tilde.
            Dictionary.Add(LocalizationKey.Spanish,
                new LocalizedString(
                    "Spanish", 
                    "스페인어", 
                    "Испанский", 
                    "Espagnol", 
                    "Spanish",
                    "Espanol", 
                    "西班牙"));

            // The text ends in a space because the pilot's name is appended after it. The Korean
            // text starts with a space because the name comes before it.
            Dictionary.Add(LocalizationKey.DoYouReallyWantToDelete,
                new LocalizedString(
                "Do you really want to fire ", 
                " 를 정말 해고하시겠습니까", 
                "Вы действительно хотите уволить ", 
                "Voulez-vous vraiment renvoyer ",
                "Möchten Sie wirklich feuern ", 
                "Quieres despedir a ", 
                "你是否想解除 "));

            // Plural heading; Reward, above, is a separate singular entry.
            Dictionary.Add(LocalizationKey.Rewards,
                new LocalizedString(
                    "Rewards",
                    "보상",
                    "Награды",
                    "Decorations",
                    "Belohnungen",
                    "Premios",
                    "奖章"));

            // No placeholder, so the rewards themselves are not part of this text.
            Dictionary.Add(LocalizationKey.IssuedNextRewards,
                new LocalizedString(
                    "You have been issued next rewards",
                    "다음 보상이 지급되었습니다",
                    "Вы заслужили следующие награды",
                    "Vous meritez etre decore de",
                    "Ihnen wurden neue Belohnungen zugeteilt",
                    "Te has ganado los siguientes premios",
                    "你获得这些奖章"));

            // Only the German and Chinese texts end with an exclamation mark.
            Dictionary.Add(LocalizationKey.WellDone,
                new LocalizedString("Well Done",
                    "잘 했어요",
                    "Молодчина",
                    "Bien joue",
                    "Gut gemacht!",
                    "Bien hecho",
                    "你真有两下!"));

            // One short phrase per language.
            Dictionary.Add(LocalizationKey.ViewAllRewards,
                new LocalizedString("View All Rewards",
                    "모든 보상 보기",
                    "Смотреть все награды",
                    "Toutes les decorations",
                    "Alle Belohnungen anzeigen",
                    "Ver todos los premios",
                    "看看全部奖章"));

            // The English contraction 'haven't' uses a straight apostrophe, which needs no escape
            // in a regular string.
            Dictionary.Add(LocalizationKey.NoRewardsYet,
                new LocalizedString(
                    "You haven't been given any rewards",
                    "당신은 어떠한 보상도 받지 않았습니다",
                    "Вы ещё не награждались",
                    "Vous n'avez pas ete decores",
                    "Ihnen wurden keine neuen Belohnungen zugeteilt",
                    "Todavia no tienes ningun premio",
                    "你还没有奖章"));

            // Counterpart of FragsAtMultiplayer below.
            Dictionary.Add(LocalizationKey.FragsAtSingleplayer,
                new LocalizedString(
                    "Singleplayer frags",
                    "싱글플레이어 수류탄",
                    "Фраги в одиночной",
                    "Frags d'un seul joueur",
                    "Einzelspielerkills",
                    "Frags en solo jugador",
                    "单人游戏的杀害"));

            // The Russian text speaks of online play.
            Dictionary.Add(LocalizationKey.FragsAtMultiplayer,
                new LocalizedString(
                    "Multiplayer frags",
                    "멀티플레이어 수류탄",
                    "Фраги в онлайн",
                    "Frags de multijoueur",
                    "Mehrspielerkills",
                    "Frags en multijugador",
                    "在线杀害"));

            // First of four game-count labels, with GamesLost, GamesJoined and GamesLeft below.
            Dictionary.Add(LocalizationKey.GamesWon,
                new LocalizedString(
                    "Games won",
                    "승리한 게임",
                    "Игр выиграно",
                    "Jeux gagnes",
                    "Gewonnene Spiele",
                    "Juegos ganados",
                    "赢得游戏"));

            // Same layout as GamesWon.
            Dictionary.Add(LocalizationKey.GamesLost,
                new LocalizedString(
                    "Games lost",
                    "패배한 게임",
                    "Игр проиграно",
                    "Jeux perdus",
                    "Verlorene Spiele",
                    "Juegos perdidos",
                    "失去的游戏"));

            // The Russian and French texts speak of games started.
            Dictionary.Add(LocalizationKey.GamesJoined,
                new LocalizedString(
                    "Games joined",
                    "참여한 게임",
                    "Игр начато",
                    "Jeux commences",
                    "Spiel beigetreten",
                    "Juegos empezados",
                    "加入的游戏"));

            // Same layout as the three game-count entries above.
            Dictionary.Add(LocalizationKey.GamesLeft,
                new LocalizedString(
                    "Games left",
                    "남은 게임",
                    "Игр покинуто",
                    "Jeux abandonnes",
                    "Verlassene Spiele",
                    "Juegos dejados",
                    "退出的游戏"));

            // First of three accuracy labels.
            Dictionary.Add(LocalizationKey.BulletAccuracy,
                new LocalizedString(
                    "Bullet accuracy",
                    "총알 정확도",
                    "Точность пуль",
                    "Precision de tires",
                    "Zielgenauigkeit",
                    "Precision de bala",
                    "弹头准确度"));

            // The English text is 'Rockets accuracy', which follows the wording of the Rocket
            // entry.
            Dictionary.Add(LocalizationKey.MissileAccuracy,
                new LocalizedString(
                    "Rockets accuracy",
                    "로켓탄 정확도",
                    "Точность ракет",
                    "Precision de missiles",
                    "Raketengenauigkeit",
                    "Precision de misil",
                    "火箭准确度"));

            // The English text is 'Missiles accuracy', which follows the wording of the AutoLock
            // entry.
            Dictionary.Add(LocalizationKey.GuidedAccuracy,
                new LocalizedString(
                    "Missiles accuracy",
                    "미사일 정확도",
                    "Точность авто",
                    "Precision guidee",
                    "Genauigkeit der gelenkten Raketen",
                    "Precision de guiado",
                    "导弹准确度"));

            // Starts with a lower-case letter in every text that has letter case.
            Dictionary.Add(LocalizationKey.NotShot,
                new LocalizedString(
                    "not shot",
                    "발사 안됨",
                    "не стрелял",
                    "n'a pas tire",
                    "nicht geschossen",
                    "sin disparos",
                    "没射击的"));

            // The English text matches what EnterYourMessage does not: 'Enter your message'.
            Dictionary.Add(LocalizationKey.KeyboardHintMessage,
                new LocalizedString(
                    "Enter your message",
                    "메시지를 입력하세요",
                    "Введите Ваше сообщение",
                    "Entrez votre message",
                    "Geben Sie Ihre Nachricht ein",
                    "Escriba tu mensaje",
                    "请输入你的短信"));

            // One word per language.
            Dictionary.Add(LocalizationKey.Fuel,
                new LocalizedString(
                    "Fuel",
                    "연료",
                    "Топливо",
                    "Carburant",
                    "Treibstoff",
                    "Combustible",
                    "燃料"));

            // One word per language.
            Dictionary.Add(LocalizationKey.Refuel,
                new LocalizedString(
                    "Refuel",
                    "재급유",
                    "Заправить",
                    "Ravitailler",
                    "Auftanken",
                    "Repostar",
                    "补充燃料"));

            // One sentence per language, with no placeholder.
            Dictionary.Add(LocalizationKey.LowFuel,
                new LocalizedString(
                    "You're out of fuel.",
                    "연료가 다 떨어졌습니다.",
                    "У Вас недостаточно топлива.",
                    "Le niveau de carburant est faible.",
                    "Sie haben keinen Treibstoff mehr.",
                    "Te acabo el combustible.",
                    "你的燃料不够."));

            // A unit suffix like Days above. The Korean text is a full word, '시간'.
            Dictionary.Add(LocalizationKey.Hours,
                new LocalizedString(
                    "h",
                    "시간",
                    "ч",
                    "h",
                    "h",
                    "h",
                    "点"));

            // A unit suffix. English, French, German and Spanish are all 'm'.
            Dictionary.Add(LocalizationKey.Minutes,
                new LocalizedString(
                    "m",
                    "분",
                    "м",
                    "m",
                    "m",
                    "m",
                    "分"));

            // First of two fuel questions. The Spanish text ends with '? ?'. DoYouWantToBuyFuel2,
            // below, carries the hours and the price.
            Dictionary.Add(LocalizationKey.DoYouWantToBuyFuel1,
                new LocalizedString(
                    "Do you really want to buy fuel?",
                    "정말 연료를 구매하시겠습니까?",
                    "Вы хотите купить топливо?",
                    "Voulez-vous acheter du carburant?",
                    "Möchten Sie Treibstoff kaufen?",
                    "De verdad quieres comprar combustible? ?",
                    "你是否想购买燃料?"));

            // {0} is hours and {1} is the price. Each translation keeps both placeholders in
            // whatever order reads naturally.
            Dictionary.Add(LocalizationKey.DoYouWantToBuyFuel2,
                new LocalizedString(
                    "Buy fuel for {0} hour(s) of flight for {1}?",
                    "{0}시간 동안 {1}의 비행에 필요한 연료를 구매하시겠습니까?",
                    "Купить топливо для {0} часа(ов) полета за {1}?",
                    "Acheter du carburant pour {0} heure(s) de vol a {1}?",
                    "Möchten Sie Treibstoff für {0} Stunden Flug für {1} kaufen?",
                    "Comprar combustible para {0} hora(s) de vuelo por {1}?",
                    "你是否想购买{0}小时飞行的燃料,花{1}?"));
            // One sentence per language, with no placeholder.
            Dictionary.Add(LocalizationKey.NewVersionAvailable,
                new LocalizedString(
                    "New version is available on the App Store",
                    "앱스토어에서 새로운 버전을 다운 받을 수 있습니다",
                    "Новая версия доступна на app-store",
                    "La nouvelle version est disponible sur app-store",
                    "Eine neue Version steht im Appstore zur Verfügung",
                    "La nueva version esta disponible en el app-store",
                    "新版本可以下载在app-store "));

            // One sentence per language, with no placeholder.
            Dictionary.Add(LocalizationKey.UpdateToEnterMultiplayer,
                new LocalizedString(
                    "Please, update your game to enter multiplayer mode.",
                    "멀티플레이어 모드로 실행하려면 게임을 업데이트하시길 바랍니다.",
                    "Пожалуйста, обновитесь для игры в мультиплеер.",
                    "Veillez mettre à jour votre jeu pour entrer dans le mode multijoueur.",
                    "Bitte aktualisieren Sie das Spiel für den Mehrspielermodus.",
                    "Por favor, actualiza tu juego para entrar en el modo multijugador.",
                    "进入多人类型先要升级你的游戏."));
            // Ends with a colon in all seven texts.
            Dictionary.Add(LocalizationKey.FuelForToday,
                new LocalizedString(
                    "Fuel left:",
                    "남은 연료:",
                    "Осталось топлива:",
                    "Reserve de carburant:",
                    "Treibstoff übrig:",
                    "Combustible restante:",
                    "燃料留下:"));

            // Two or three sentences per language, with no placeholder.
            Dictionary.Add(LocalizationKey.NoServersAvailable,
                new LocalizedString(
                    "Sorry. No servers available. Try again later.",
                    "죄송합니다. 가능한 서버가 없습니다. 나중에 다시 시도해주세요.",
                    "Извините. Нет доступных серверов. Попробуйте позже.",
                    "Desole. Il n'y a pas de serveurs disponibles. Reessayez plus tard.",
                    "Entschuldigung, es stehen keine Server zur Verfügung. Versuchen Sie es bitte später noch einmal.",
                    "Lo siento. No hay servidores disponibles. Intentalo mas tarde.",
                    "对不起,没有可用的服务器,稍后再试"));

            // One word per language.
            Dictionary.Add(LocalizationKey.Gold,
                new LocalizedString(
                    "Gold",
                    "골드",
                    "Золота",
                    "Or",
                    "Gold",
                    "Oro",
                    "金币"));

            // One word per language.
            Dictionary.Add(LocalizationKey.Silver,
                new LocalizedString(
                    "Silver",
                    "실버",
                    "Серебра",
                    "Argent",
                    "Silber",
                    "Plata",
                    "银币"));

            // The leading space lets this be appended directly after an amount, for example "100 +
            // 10% bonus".
            Dictionary.Add(LocalizationKey.YouWillGetBonus,
                new LocalizedString(
                    " + {0}% bonus",
                    " + {0}% 보너스",
                    " + {0}% бонус",
                    " + {0}% Bonus",
                    " + {0}% Bonus",
                    " + {0}% bono",
                    " + {0}% 加成"));

            // As with YouGot, the Korean text begins with an object particle, so in Korean the
            // amount comes before it.
            Dictionary.Add(LocalizationKey.YouSpend,
                new LocalizedString(
                    "You spend",
                    "를 사용했습니다",
                    "Вы тратите",
                    "Vous depensez",
                    "Sie haben ausgegeben",
                    "Gastas",
                    "你花"));

            // One sentence per language, with no placeholder.
            Dictionary.Add(LocalizationKey.NotEnoughGold,
                new LocalizedString(
                    "Not enough gold.",
                    "골드가 부족합니다.",
                    "Недостаточно золота.",
                    "Pas assez d'or.",
                    "Sie haben nicht genug Gold.",
                    "No hay suficiente oro.",
                    "金币不够"));

            // One verb per language.
            Dictionary.Add(LocalizationKey.Confirm,
                new LocalizedString(
                    "Confirm",
                    "확인",
                    "Подтвердить",
                    "Confirmer",
                    "Bestätigen",
                    "Confirmar",
                    "证实"));

            // The Korean text begins with an object particle, so in Korean the purchase comes
            // before it.
            Dictionary.Add(LocalizationKey.YouPurchased,
                new LocalizedString(
                    "You purchased",
                    "를 구매하였습니다",
                    "Вы купили",
                    "Vous avez achete",
                    "Sie haben gekauft",
                    "Has comprado",
                    "你购买了"));

            // The English text is 'Gold to money' under the GoldToSilver key.
            Dictionary.Add(LocalizationKey.GoldToSilver,
                new LocalizedString(
                    "Gold to money",
                    "골드를 돈으로",
                    "Золото в деньги",
                    "Or contre monnaie",
                    "Gold zu Geld",
                    "Oro al dinero",
                    "金币换成钱"));

            // Verbatim strings with a real line break. In the English, Korean and Russian texts
            // the second line starts with a space. The Chinese text is a single line.
            Dictionary.Add(LocalizationKey.CalibrationNotice,
                new LocalizedString(
                    @"Put your device in a comfortable position and
 touch the screen to continue",
                    @"편안한 장소에 장치를 놓고
 계속하려면 화면을 터치하세요",
                    @"Расположите устройство в удобной для вас позиции и
 коснитесь экрана для продолжения",
                    @"Mettez votre appareil en position confortable
et touchez l'ecran pour continuer",
                    @"Platzieren Sie Ihr Gerät in eine bequeme Position
und berühren Sie den Bildschirm, um fortzufahren",
                    @"Pon el dispositivo en una posicion comoda
y toca la pantalla para continuar",
                    "请把你的移动装置在舒服姿势, 然后点击屏幕以继续"));

            // One verb per language.
            Dictionary.Add(LocalizationKey.Download,
                new LocalizedString(
                    "Download",
                    "다운로드",
                    "Скачать",
                    "Telecharger",
                    "Herunterladen",
                    "Descargar",
                    "下载"));

            // A question in every language.
            Dictionary.Add(LocalizationKey.DownloadHdVersion,
                new LocalizedString(
                    "Want to download HD version?",
                    "HD 버전을 다운로드하시겠습니까?",
                    "Хотите скачать HD версию?",
                    "Voulez-vous telecharger la version HD?",
                    "Möchten Sie die HD Version herunterladen?",
                    "Quieres descargar la version HD?",
                    "你是否想下载HD版本?"));

            // One sentence per language, with no placeholder.
            Dictionary.Add(LocalizationKey.DownloadHdVersionDescription,
                new LocalizedString(
                    "Your device can handle CHAOS HD with high res graphics",
                    "당신의 단말은 고해상도의 그래픽의 카오스 HD를 지원합니다",
                    "HD версия отпимизирована для Вашего устройства",
                    "La version HD est optimisee pour votre appareil",
                    "Die HD Version ist für Ihr Gerät optimiert.",
                    "La version HD esta optimizada para tu dispositivo",
                    "你的移动装置合用HD版本"));

            // One sentence per language, with no placeholder.
            Dictionary.Add(LocalizationKey.DownloadBasicVersion,
                new LocalizedString(
                    "Your device is not compatible with CHAOS HD",
                    "당신의 단말은 카오스 HD와 호환이 불가능합니다",
                    "Ваше устройство не совместимо с CHAOS HD",
                    "Votre appareil n'est pas compatible avec CHAOS HD",
                    "Ihr Gerät ist nicht kompatibel mit CHAOS HD.",
                    "El dispositivo no es compatible con CHAOS HD",
                    "你的移动装置不合用HD版本"));

            // Two sentences per language except Chinese.
            Dictionary.Add(LocalizationKey.DownloadBasicVersionDescription,
                new LocalizedString(
                    "Please download the basic version of CHAOS. It's Free!",
                    "기본 버전의 카오스를 다운로드하세요. 무료입니다!",
                    "Скачайте базовую версию CHAOS. Это бесплатно!",
                    "Telechargez la version de base de CHAOS.C'est gratuit!",
                    "Bitte laden Sie die Basic Version von CHAOS. Es kostet nichts!",
                    "Por favor, descarga la version basica del CHAOS. Es gratis!",
                    "免费下载基本版本吧!"));

            // One short phrase per language.
            Dictionary.Add(LocalizationKey.WelcomeChatMessage,
                new LocalizedString(
                    "Welcome to the game",
                    "게임에 오신걸 환영합니다",
                    "Добро пожаловать в игру",
                    "Bienvenu dans le jeu",
                    "Willkommen im Spiel",
                    "Bienvenido al juego",
                    "欢迎来到游戏"));

            // The leading space separates this text from the count it follows, for example "42
            // players online".
            Dictionary.Add(LocalizationKey.PlayersOnline,
                new LocalizedString(
                    " players online",
                    " 온라인 플레이어",
                    " игроков онлайн",
                    " joueurs en ligne",
                    " Spieler online",
                    " jugadores en linea",
                    " 在线玩家"));

            // One phrase per language, with no placeholder.
            Dictionary.Add(LocalizationKey.NumberOfGoldToConvertToMoney,
                new LocalizedString(
                    "Number of gold to exchange for money",
                    "돈으로 교환할 골드의 수",
                    "Количество золота для обмена на деньги",
                    "Quantite d'or pour echanger contre la monnaie",
                    "Anzahl an Gold welches zu Geld konvertiert werden kann",
                    "Cantidad de oro para convertirlo en dinero",
                    "可换成钱金币的数量"));

            // {0} and {1} are the two sides of the exchange.
            Dictionary.Add(LocalizationKey.ConvertTo,
                new LocalizedString(
                    "Exchange {0} for {1}?",
                    "{0}를 {1}로 교환하시겠습니까?",
                    "Обменять {0} на {1}?",
                    "Echanger{0} contre {1}?",
                    "Tauschen {0} auf {1}?",
                    "Convertir {0} en {1}?",
                    "换 {0} 成 {1}?"));

            // The text ends in a space because the price follows it. The Korean text starts with a
            // space because the price comes first.
            Dictionary.Add(LocalizationKey.WouldYouLikeToRefuelFor,
                new LocalizedString(
                    "Do you want to refuel for ",
                    " 를 위해 재급유하시겠습니까",
                    "Вы хотите заправиться за ",
                    "Voulez-vous ravitailler a ",
                    "Möchten Sie auftanken für ",
                    "Quieres repostar por ",
                    "你是否想补充燃料花 "));

            // Two words in each Latin-script language.
            Dictionary.Add(LocalizationKey.BuyBonuses,
                new LocalizedString(
                    "Buy bonuses",
                    "보너스 구매",
                    "Купить бонусы",
                    "Acheter des bonus",
                    "Bonus kaufen",
                    "Comprar bonos",
                    "购买加成"));

            // The English text is 'Store' and the German text 'Shop'; see the Shop entry above.
            Dictionary.Add(LocalizationKey.StoreAsShop,
                new LocalizedString(
                    "Store",
                    "상점",
                    "Магазин",
                    "Magasin",
                    "Shop",
                    "Tienda",
                    "商店"));

            // The price is appended after this text. In Korean it comes before the text instead.
            Dictionary.Add(LocalizationKey.WouldYouLikeToUpgradeFuelFor,
                new LocalizedString(
                    "Do you want to extend fuel tank for 20 minutes for",
                    " 을 위해 연료 탱크를 20분으로 연장하겠습니까",
                    "Вы хотите расширить бак на 20 минут за ",
                    "Voulez-vous remplir le reservoir de carburant pour 20 min a ",
                    "Möchten Sie den Treibstoff für 20 Minuten verlängern? Es kostet ",
                    "Quieres ampliar el deposito de combustible para 20 minutes por ",
                    "你是否想在20分钟扩大你的汽油箱"));

            // The Russian, French and Spanish texts are verbs meaning to extend or enlarge.
            Dictionary.Add(LocalizationKey.Upgrade,
                new LocalizedString(
                    "Upgrade",
                    "업그레이드",
                    "Расширить",
                    "Agrandir",
                    "Upgrade",
                    "Ampliar",
                    "升级"));

            // English, French and German are the same word, 'Bonus'.
            Dictionary.Add(LocalizationKey.Bonus,
                new LocalizedString(
                    "Bonus",
                    "보너스",
                    "Бонус",
                    "Bonus",
                    "Bonus",
                    "Bono",
                    "加成"));

            // One short phrase per language.
            Dictionary.Add(LocalizationKey.GetBonusTitle,
                new LocalizedString(
                    "Daily Bonus",
                    "데일리 보너스",
                    "Ежедневный бонус",
                    "Bonus quotidien",
                    "Täglicher Bonus",
                    "Bono diario",
                    "天天的加成"));

            // {0} is an amount and {1} is the currency name, for example "You've just received 5
            // Gold".
            Dictionary.Add(LocalizationKey.GetBonusMessage,
                new LocalizedString(
                    "You've just received {0} {1}",
                    "당신은 {0} {1}를 받았습니다",
                    "Вы получили {0} {1}",
                    "Vous avez recu{0} {1}",
                    "Sie haben soeben erhalten {0} {1}",
                    "Has recibido {0} {1}",
                    "你获得 {0} {1}"));

            // A single word with a full stop.
            Dictionary.Add(LocalizationKey.MissionDescriptionLearning,
                new LocalizedString("Learning.",
                    "배우는 중.",
                    "Обучение.",
                    "Entrainement.",
                    "Schulung.",
                    "Aprendizaje.",
                    "训练"));

            // Regular strings with no line breaks or placeholders.
            Dictionary.Add(LocalizationKey.MissionDescriptionRings,
                new LocalizedString(
                "Fly through all rings within a limited time period. The higher the difficulty level, the less time you get.",
                "제한된 시간 내에 모든 링을 통과하세요. 레벨이 높아질수록 제한 시간이 짧아집니다.",
                "Требуется пролететь по заданному маршруту через все кольца за ограниченное количество времени. В зависимости от уровня сложности уменьшается время выполнения задания.",
                "Vous devez traverser tous les anneaux dans un temps limité. Le temps diminue en fonction du niveau de difficulté.",
                "Fliegen Sie durch alle Ringe für einen begrenzten Zeitraum. Je höher der Schwierigkeitsgrad, desto weniger Zeit haben Sie.",
                "Hay que volar a través de todos los anillos en un período de tiempo limitado. Cuanto mayor sea el nivel de dificultad, menor será el tiempo.",
                "在有限的时间飞通每一个环圈.难度级别越高,时间越短"));

            // Three sentences in English, with no placeholder.
            Dictionary.Add(LocalizationKey.MissionDescriptionTargets,
                new LocalizedString(
                    "Hit all targets within a limited time period. Accuracy is appreciated. The damage required for the target destruction depends on the difficulty level.",
                    "제한된 시간 내에 모든 목표물을 맞추세요. 정확도가 평가됩니다. 난이도에 따라 목표물 파괴에 필요한 데미지가 달라집니다.",
                    "Необходимо сбить все мишени за ограниченное количество времени. Приветствуется точность и экономия боеприпасов при стрельбе. В зависимости от уровня сложности урон, который необходимо нанести мишени для ее разрушения, возрастает.",
                    "Vous devez détruire toutes les cibles dans un temps limité. La précision est appréciée. Les dégâts requis pour la destruction de cibles dépendent du niveau de difficulté.",
                    "Treffen Sie alle Ziele innerhalb der vorgegebenen Zeit. Zielgenauigkeit ist vom Vorteil. Der Schaden der zum zerstören eines Zieles nötig ist hängt vom Schwierigkeitsgrad ab.",
                    "Hay que derribar todos los objetivos en un período de tiempo limitado. Se aprecia la precisión. El daño necesario para la destrucción del objetivo depende del nivel de dificultad.",
                    "在有限的时间击中所有目标.别忘精确!难度级别越高,你做的损失应该越大.  "));

            // The target of five kills is written into every text, as a word or as a digit, and no
            // placeholder carries it.
            Dictionary.Add(LocalizationKey.MissionDescriptionDeathmatch,
                new LocalizedString(
                    "A group of hostile helicopter enters the allied airspace and gets visible to intrusion detecting radars. Destroy at least five enemy helicopters. Enemies’ skills depend on the difficulty level.",
                    "적대적인 헬리콥터 한 무리가 연합 영공으로 들어갔고, 시야에 나타나 추적하는 레이더를 방해합니다. 최소 적의 헬리콥터 5대를 파괴시키세요. 난이도에 따라 적의 스킬이 달라집니다.",
                    "Группа вражеских вертолетов пересекает границы воздушного пространства  и оказывается в зоне визуального контакта.  Уничтожьте более 5 противников и сохраните свой вертолет. В зависимости от уровня сложности растет класс противника.",
                    "Les radars détectent un groupe d'hélicoptères hostiles qui entre dans l'espace aérien allié. Détruisez au moins cinq helicopters ennemis. Le niveau des ennemis  dépend du niveau de difficulté.",
                    "Eine Gruppe feindlicher Hubschrauber ist in den allierten Luftraum eingedrungen und wird auf den Frühwarnradaren angezeigt. Zerstören Sie mindestens fünf feindliche Hubschrauber. Das Können der Feinde hängt vom Schwierigkeitsgrad ab",
                    "Un grupo de helicópteros hostiles entra en el espacio aéreo de los aliados y esta detectado por el radar. Hay que destruir por lo menos cinco helicópteros del enemigo. Habilidades de los enemigos dependen del nivel de dificultad.",
                    "敌对直升机的团队进入你的领空,得到可见入侵检测雷达. 歼灭至少5个敌人,并保持直升机.难度级别越高,敌人的技能越多."));

            // The count of three helicopter wings is fixed text in every language.
            Dictionary.Add(LocalizationKey.MissionDescriptionDefence,
                new LocalizedString(
                    "According to intelligence service, the enemy coalition sends three helicopter wings to destroy the Radar Station. The Player is supposed to defend the Station and destroy the aggressors. Enemies’ skills and the damage required to destroy the Station depend on the difficulty level.",
                    "지능 서비스에 따르면, 적군 연합이 레이더 스테이션을 파괴하러 3 대의 헬리콥터 날개를 보냈습니다. 플레이어는 스테이션을 방어하고 공격하는 적을 물리쳐야합니다. 난이도에 따라 스테이션을 파괴할 때 요구되는 적의 스킬과 데미지가 달라집니다.",
                    "По данным разведки вражеская коалиция посылает 3 крыла вертолетов с целью уничтожения нашей радиолокационной станции. От игрока требуется защитить радиолокационную станцию и уничтожить агрессора. В зависимости от уровня сложности растет класс противника и снижается урон, который им необходимо нанести станции для ее выхода из строя.",
                    "Selon le service de renseignement, la coalition ennemie envoie trois hélicoptères pour détruire La Station Radar. Le joueur doit défendre La Station et de détruire les agresseurs. Le niveau des ennemis et la facilité de détruire La Station dépendent du niveau de difficulté.",
                    "Laut Geheimdienstberichten schickt der Gegner drei Hubschrauberstaffeln um die Radarstation zu zerstören. Ihre Aufgabe besteht darin, die Feinde abzuwehren und die Radarstation zu beschützen. Das Können der Gegner sowie der Schaden der zur Zerstörung der Radarstation nötig ist, hängen vom Schwierigkeitsgrad ab.",
                    "Segun el servicio de inteligencia, la coalición enemiga envía tres alas de helicópteros para destruir la estación de radar. Hay que defender la estación y destruir al agresor.",
                    "据情报敌人同盟以歼灭雷达站派遣了3架直升机.你应该保护雷达站并歼灭所有的敌人.难度级别越高,敌人的技能越多,雷达站的强度越低."));

            // One paragraph per language, with no placeholder.
            Dictionary.Add(LocalizationKey.MissionDescriptionAttack,
                new LocalizedString(
                    "According to intelligence service, the enemy’s Radar Station is protected by a helicopter wing. The objective is to destroy the Radar Station and stay alive. Enemies’ skills and the damage required to destroy the Station depend on the difficulty level.",
                    "지능 서비스에 따르면, 헬리콥터 날개가 적의 레이더 스테이션을 보호하고 있습니다. 목표는 레이더 스테이션을 파괴하고 살아남는 것입니다. 난이도에 따라 스테이션을 파괴할 때 요구되는 적의 스킬과 데미지가 달라집니다.",
                    "По данным разведки вражескую радиолокационную станцию охраняет вертолетное крыло. Уничтожьте вражескую радиолокационную станцию, сохраните вертолет. В зависимости от уровня сложности растет класс противника и увеличивается урон, который нужно нанести станции для вывода ее из строя.",
                    "Selon le service de renseignement, La Station Radar ennemie est protégé par un hélicoptère. L'objectif est de détruire La Station Radar et de rester en vie. Le niveau de l’ennemi et la difficulté de détruire La Station Radar dépendent du niveau de difficulté.",
                    "Laut unserem Geheimdienst wird die feindliche Radarstation von einer Hubschrauberstaffel beschützt. Ihr heutiger Befehl ist die Zerstörung der Radarstation sowie das Überleben des Einsatzes. Das Können des Feindes sowie die Standfestigkeit der feindlichen Radarstation hängt vom Schwierigkeitsgrad ab.",
                    "Segun el servicio de inteligencia, la estación de radar enemiga está protegido por una ala de helicópteros. El objetivo es destruir la estación de radar y permanecer vivo. Habilidades de los enemigos y daño necesario para destruir la estación dependen del nivel de dificultad.",
                    "据情报敌人的雷达站被一架直升机保护. 歼灭敌人的雷达站,并保持你的直升机.难度级别越高,敌人的技能越多,敌人雷达站的强度越高"));

            // One paragraph per language, with no placeholder.
            Dictionary.Add(LocalizationKey.MissionDescriptionShip,
                new LocalizedString(
                    "A hostile combat ship accompanied by a helicopter wing tries to reach the protected base to land the troops. Prevent the troop landing and destroy the aggressor. Enemies’ skills and the damage required to destroy the ship depend on the difficulty level.",
                    "헬리콥터 날개와 함께 적대적인 전투함이 부대를 내리려 무장한 본부에 도달하려고 합니다. 부대가 착륙하는 것을 막고 공격자를 물리치세요. 난이도에 따라 군함을 파괴할 때 요구되는 적의 스킬과 데미지가 달라집니다.",
                    "Вражеское судно в сопровождении вертолетного крыла пытается подобраться к охраняемому объекту для высадки десанта. Требуется не допустить высадку десанта и уничтожить агрессора. В зависимости от уровня сложности растет класс противника и увеличивается урон, который нужно нанести кораблю для его затопления.",
                    "Un navire de combat hostile accompagné d'un hélicoptère tente d'atteindre la base protégée pour débarquer les troupes. Empêchez le débarquement et de détruisez l'agresseur. Le niveau de l’ennemi et les dégâts nécessaires pour détruire le vaisseau dépendent du niveau de difficulté.",
                    "Ein feindlicher Gunship, eskortiert von einer feindlichen Staffel Kampfhubschrauber versucht die beschützte Basis zu erreichen um Bodentruppen abzusetzen. Verhindern Sie das die feindlichen Bodentruppen abgeladen werden und wehren den Angriff ab. Das Können der Feinde sowie die Überlebensfähigkeiten des Gunships hängen vom Schwierigkeitsgrad ab.",
                    "Un barco enemigo acompañado de una ala de helicóptero intenta llegar al objeto protegido en la zona de aterrizaje. Hay que impedir el desembarco de tropas y destruir al agresor. Habilidades de los enemigos y daño necesario para destruir la nave depende del nivel de dificultad.",
                    "敌人的战斗舰在一架直升机陪同之下正在企图走近防护设施以登陆.你的任务是不使敌人登陆,并歼灭敌人.难度级别越高,敌人的技能越多,敌人的战斗舰强度越高."));

            // The target of ten helicopters is written into every text, as a word or as '10', and
            // no placeholder carries it.
            Dictionary.Add(LocalizationKey.MissionDescriptionSurvival,
                new LocalizedString(
                    "Enemy helicopters are flying over an oil platform and are going to attack it. Destroy ten or more helicopters to protect the platform. Enemies’ skills depend on the difficulty level.",
                    "적의 헬리콥터는 오일 플랫폼 너머를 비행하며 그 곳을 공격하려합니다. 플랫폼을 지키기 위해 10대 이상의 헬리콥터를 파괴하세요. 난이도에 따라 적의 스킬이 달라집니다.",
                    "Вражеские вертолеты барражируют над нефтяной платформой в море и собираются напасть на военный объект антитеррористической коалиции. Сбейте не менее 10 вражеских вертолетов, защитите объект от врага. В зависимости от уровня сложности растет класс противника.",
                    "Les hélicoptères ennemis survolent une plate-forme pétrolière et vont l'attaquer. Détruisez plus de dix hélicoptères pour protéger la plate-forme. Le niveau des ennemis dépend du niveau de difficulté.",
                    "Feindliche Hubschrauber fliegen zur Ölplattform und versuchen sie zu zerstören. Zerstören Sie zehn oder mehr feindliche Hubschrauber um die Plattform zu beschützen. Das Können des Feindes hängt vom Schwierigkeitsgrad ab.",
                    "Helicópteros enemigos están volando sobre la plataforma petrolífera y estan a punto de atacarla. Destruye diez o más helicópteros para proteger la plataforma. Habilidades de los enemigos dependen del nivel de dificultad.",
                    "敌人的直升机在石油平台上空中巡逻,有意袭击它.歼灭至少10个敌人的直升机,保持石油平台.难度级别越高,敌人的技能越多."));

            // Only the Russian and Chinese texts contain a \r\n line break.
            Dictionary.Add(LocalizationKey.MissionDescriptionSave,
                new LocalizedString(
                    "An access-controlled defense factory is under attack. The special weapon research department is in extreme danger. Evacuate the staff scientists and take them to a safe place.",
                    "엑세스 제어 방어 공장이 공격당하고 있습니다. 특수 무기 조사부가 매우 위험에 처해 있습니다. 과학자들을 구하여 안전한 장소로 피신시키세요.",
                    "Режимный оборонный завод подвергся вражескому нападению.\r\nОтдел особо ценных специалистов находится в опасности. Ваша задача спасти людей из под огня и вывезти в безопасное место.",
                    "Une usine de défense est attaquée. Le département des spécialistes possédant des connaissances secrètes est en danger. Évacuez le personnel scientifique et les emmenez à un endroit sûr.",
                    "Eine bewachte Rüstungsfabrik wird angegriffen. Die Abteilung für Waffenforschung ist sehr gefährdet. Evakuieren Sie die Forscher an einen sicheren Ort.",
                    "La fábrica de defensa esta bajo ataque enemigo. El departamento de arma especial esta en peligro. Tu tarea es rescatar a la gente y trasladarla a un lugar seguro.",
                    "国防工厂被袭击.\r\n特殊武器研究部门在危险.撤出科学家,把他们到安全场所."));

            // \r\n\r\n leaves an empty line before the closing wish in English, Korean, Russian,
            // French and Spanish.
            Dictionary.Add(LocalizationKey.MissionDescriptionFreeFly,
                new LocalizedString("This mode lets you to perfect combat skills, gain experience and earn silver needed for the improvement and modification of your helicopter.\r\nEvery time the fight will take place at new location with various rivals, number of rivals and their levels of intelligence will differ, various weapons and unlike you unlimited ammunition.\r\n\r\nGood luck, do not let us down!",
                    "이 모드는 전투 스킬을 완벽하게 익히게하고, 당신의 헬리콥터를 향상시키고 변화를 줄 경험치과 실버를 얻게 합니다.\r\n매 전투마다 당신은 다양한 라이벌들과 새로운 장소에서 겨루될때마다 라이벌의 수와 지능의 수준, 다양한 무기와 무제한의 탄약이 달라지게 됩니다.\r\n\r\n행운을 빌어요. 우리를 실망시키지 마세요!",
                    "В данном режиме Вам необходимо отточить свое боевое мастерство, заработать опыт и серебро неоходимое для улучшения и модификации Вашего вертолета.\r\nКаждый раз поединок будет проходить на новом месте, количество соперников и соперники будут разные, с различным уровнем интеллекта, с различным вооружением и в отличие от Вас с неограниченным боезапасом.\r\n\r\nУдачи, не подведи!",
                    "Ce mode vous permet de perfectionner les compétences de combat, acquérir de l'expérience et de gagner l'argent nécessaire pour l'amélioration et la modification de votre hélicoptère.\r\nChaque fois que le combat aura lieu dans un endroit différent avec un nombre d’adversaires différent de différents niveaux ayant diverses armes et, contrairement à vous, des munitions illimitées.\r\n\r\nBonne chance, ne nous laissez pas tomber !",
                    "In diesem Modus können Sie Ihr Können verbessern, Erfahrungspunke und Silber sammeln, welches Sie für den Kauf von Ausrüstung benötigen. Der Kampf wird jedes mal woanders stattfinden, mit wechselnder Anzahl an Feinden und deren Können. Der Munitionsvorrat ist nicht begrenzt. \r\n",
                    "En este modo puedes perfeccionar tus habilidades de combate, adquirir experiencia y ganar la plata necesaria para mejorar y modificar tu helicóptero.\r\nCada vez la pelea estara en una nueva ubicación, el número de rivales, sus niveles de inteligencia y armas serán diferentes. A diferencia de ti, tus rivales tienen la munición ilimitada.\r\n\r\nSuerte! No nos decepciones! ",
                    "在这一个游戏类型你可以训练你的战斗工艺,获得经验与需要的为了升级你的直升机银币.每一个空战在不同的地方举行,敌人的数量和能力也不一样,不过,他们具有无限的弹药 \r\n加油!"));

            // One verb per language.
            Dictionary.Add(LocalizationKey.Close,
                new LocalizedString(
                    "Close",
                    "닫기",
                    "Закрыть",
                    "Fermer",
                    "Schließen",
                    "Cerrar",
                    "关闭"));

            // {0} names the item offered.
            Dictionary.Add(LocalizationKey.WouldYouLikeToBuyMore,
                new LocalizedString("Would you like to buy more {0}?",
                    "더 많은 {0}를 구매하시겠습니까?",
                    "Вы хотите купить больше {0}?",
                    "Voulez-vous acheter ancore{0}?",
                    "Möchen sie mehr kaufen {0}?",
                    "Te gustaría comprar más {0}?",
                    "你是否想购买跟多 {0}?"));

            // {0} names what is missing. NotEnoughGold and NotEnoughSilver hold fixed versions of
            // this sentence.
            Dictionary.Add(LocalizationKey.NotEnough,
                new LocalizedString("Not enough {0}",
                    "{0} 가 부족합니다",
                    "Недостаточно {0}",
                    "Pas assez {0}",
                    "Nicht genug {0}",
                    "No hay suficiente {0}",
                    "不够 {0}"));

            // A fixed version of NotEnough for silver.
            Dictionary.Add(LocalizationKey.NotEnoughSilver,
                new LocalizedString("Not enough Silver",
                    "실버가 부족합니다",
                    "Недостаточно Серебра",
                    "Pas assez Argent",
                    "Nicht genug Silber",
                    "No hay suficiente Plata",
                    "不够银币"));

            // {0} is the amount and {1} is the currency name, so the currency label is filled in
            // per call rather than fixed here.
            Dictionary.Add(LocalizationKey.ItCosts,
                new LocalizedString("It costs {0} {1}",
                    "이것은 {0} {1} 가격 입니",
                    "Это стоит {0} {1}",
                    "Cout {0} {1}",
                    "Es kostet {0} {1}",
                    "Cuesta {0} {1}",
                    "价格是 {0} {1}"));

            // One sentence per language, with no placeholder.
            Dictionary.Add(LocalizationKey.DeviceUnsupported,
                new LocalizedString(
                    "It's a pity, your device can't handle the load.",
                    "안타깝네요, 당신의 단말이 불러오기를 처리하지 못합니다.",
                    "К сожалению, для полноценной игры нужно другое утстройство.",
                    "C'est dommage, votre appareil ne peut pas supporter la charge.",
                    "Schade, Sie brauchen einen anderen Gerät um CHAOS spielen zu können.",
                    "Es una lástima, el dispositivo no puede manejar la carga.",
                    "很抱歉,你的移动装置不合用这一款游戏"));

            // {0} is the free memory and {1} is the required minimum, both in megabytes. The \r\n
            // pairs split the message into lines.
            Dictionary.Add(LocalizationKey.NotEnoughMemory,
                new LocalizedString(
                    "We are sorry,\r\nNot enough memory to perform this operation. \r\nYou have only {0} Mb of memory free.\r\nRequired minimal memory size is {1} Mb.\r\nPlease try to close the running background applications and try again. \r\nIf the problem still exists please contact CHAOS support.",
                    "죄송합니다,\r\n이 작업을 수행하기에 메모리가 부족합니다. \r\n{0} Mb 메모리 밖에 남지 않았습니다.\r\n최소 {1} Mb가 요구됩니다.\r\n실행중인 어플리케이션을 닫고 다시 시도해 주세요. \r\n만일 문제가 지속되면 카오스 지원에 문의해 주세요.",
                    "Извините, \r\nНе хватает памяти для выполнения данной операции.\r\nУ вас осталось только {0} Mb свободно.\r\nМинимум требуется {1} Mb.\r\nПожалуйста, попробуйте выгрузить другие приложения из многозадачности и повторить операцию.\r\nЕсли проблема не решилась или повторяется, пожалуйста, обратитесь в службу поддержки.",
                    "Désolé,\r\nMémoire insuffisante pour effectuer cette opération.\r\nVous n'avez que {0} Mo libre.\r\nL'espace mémoire minimum requis est de {1} Mo.\r\nEssayez de fermer les applications en cours et relancez.\r\nSi le problème persiste, contactez le support CHAOS.",
                    "Es tut uns leid, es steht nicht genugt Arbeitsspeicher zur Verfügung.\r\nEs stehen nur {0} MB Arbeitsspeicher zur Verfügung.\r\nEs sind mindestens {1} MB Arbeitsspeicher nötig.\r\nSchließen Sie andere im Hintergrund laufende Programme und versuchen es noch einmal.\r\nSollte das Problem weiter bestehen, dann kontaktieren Sie den CHAOS Support.",
                    "Lo siento,\r\nNo hay suficiente memoria para completar esta operación.\r\nTienes sólo {0} MB de memoria libre.\r\nRequisito mínimo de memoria es de {1} MB.\r\nPor favor, cierra las aplicaciones que se ejecutan en segundo plano y vuelve a intentarlo.\r\nSi el problema persiste, ponte en contacto con los servicios de apoyo de CHAOS.",
                    "对比起,\r\n内存不够以执行此操作\r\n你只有 {0} Mb 可用的内存\r\n最低需要的内存大小是 {1} MB\r\n请尝试关闭后台运行的应用程序,再次尝试.\r\n如果问题仍然存在,请联系CHAOS支持."));

            // English, French, German and Spanish all read 'Upgrades'.
            Dictionary.Add(LocalizationKey.BuyUpgradeBonuses,
                new LocalizedString(
                    "Upgrades",
                    "업그레이드",
                    "Улучшения",
                    "Upgrades",
                    "Upgrades",
                    "Upgrades",
                    "改善"));

            // The 24-hour period is written into every text as a number.
            Dictionary.Add(LocalizationKey.UpgradeBonusDescription,
                new LocalizedString(
                    "Here you can buy upgrades for your helicopter, each of them you can use for 24 hours",
                    "이 곳에서 당신은 업그레이드와 헬리콥터를 구매할 수 있습니다. 각각의 상품은 24 시간 동안 사용 가능합니다",
                    "Здесь Вы можете купить улучшения для вертолета, каждый из них Вы можете использовать 24 часа",
                    "Here you can buy upgrades for your helicopter, each of them you can use for 24 hours",
                    "Hier können Sie Upgrades für Ihren Hubschauber zu kaufen, jeder von denen können Sie während der 24 Stunden benutzen",
                    "Here you can buy upgrades for your helicopter, each of them you can use for 24 hours",
                    "你可以购买这些改善.每一个改善可以使用24小时."));

            // The spaces after the Korean string are outside the quotes.
            Dictionary.Add(LocalizationKey.Install,
                new LocalizedString(
                    "Install",
                    "설치",                    
                    "Установить",
                    "Installer",
                    "Installieren",
                    "Instalar",
                    "安装"));

            // One word per language.
            Dictionary.Add(LocalizationKey.Uninstall,
                new LocalizedString(
                    "Uninstall",
                    "삭제",
                    "Убрать",
                    "Désinstaller",
                    "Deinstallieren",
                    "Desinstalar",
                    "卸载"));

            // Counterpart of NotInstalled below.
            Dictionary.Add(LocalizationKey.Installed,
                new LocalizedString(
                    "Installed",
                    "설치됨",
                    "Установлено",
                    "Installé",
                    "Installiert",
                    "Instalado",
                    "安装成功"));

            // Negated form of Installed.
            Dictionary.Add(LocalizationKey.NotInstalled,
                new LocalizedString(
                    "Not installed",
                    "설치되지 않음",
                    "Не установлено",
                    "Pas installé",
                    "Nicht installiert",
                    "No se instala",
                    "未安装"));

            // {0} is the item and {1} the price.
            Dictionary.Add(LocalizationKey.DoYouReallyWantToBuyFor,
                new LocalizedString("Do you really want to buy {0} for {1}?",
                    "{0}를 {1}에 구매하시겠습니까?",
                    "Вы хотите купить {0} за {1}?",
                    "Voulez-vous acheter du {0} a {1}?",
                    "Möchten Sie {0} für {1} kaufen?",
                    "De verdad quieres comprar {0} por {1}?",
                    "你是否想购买{0}个 花{1}?"));

            // {0} is a percentage number without the percent sign, which the text itself provides.
            Dictionary.Add(LocalizationKey.UpgradeBonusDescriptionXp,
                new LocalizedString(
                    "Increases XP for {0} percentes",
                    "경험치를 {0} 퍼센트 증가시킵니다",
                    "Увеличивает XP на {0} процентов",
                    "Increases XP for {0} percentes",
                    "Erhöht XP um {0} Prozent",
                    "Increases XP for {0} percentes",
                    "提高 XP 倍百分之{0}"));

            // The Korean text is 'XP ' with a trailing space; the others are exactly 'XP'.
            Dictionary.Add(LocalizationKey.UpgradeBonusNameXp,
                new LocalizedString(
                    "XP",
                    "XP ",
                    "XP",
                    "XP",
                    "XP",
                    "XP",
                    "XP"));

            // Same {0} percentage pattern as the XP description above.
            Dictionary.Add(LocalizationKey.UpgradeBonusDescriptionRepair,
                new LocalizedString(
                    "Repairs for {0} percentes quicker",
                    "수리가 {0} 퍼센트 빠르게 진행됩니다",
                    "Ремонт на {0} процентов быстрее",
                    "Repairs for {0} percentes quicker",
                    "Reparatur um {0} Prozent schneller",
                    "Repairs for {0} percentes quicker",
                    "加快修理速度 倍百分之{0} "));

            // Short name paired with the description above.
            Dictionary.Add(LocalizationKey.UpgradeBonusNameRepair,
                new LocalizedString(
                    "Repair",
                    "수리",
                    "Ремонт",
                    "Repair",
                    "Reparatur",
                    "Repair",
                    "修理"));

            // First of five mission bonus labels.
            Dictionary.Add(LocalizationKey.MissionBonusTime,
                new LocalizedString(
                    "Time bonus",
                    "타임 보너스",
                    "Бонус за время",
                    "Bonus de temps",
                    "Zeitbonus",
                    "Bono de tiempo",
                    "时间加成"));

            // Same layout as the time bonus label.
            Dictionary.Add(LocalizationKey.MissionBonusLives,
                new LocalizedString(
                    "Lives bonus",
                    "라이브 보너스",
                    "Бонус за жизни",
                    "Bonus de vies",
                    "Leben Bonus",
                    "Bono de vida",
                    "生活加成"));

            // Same layout as the other bonus labels.
            Dictionary.Add(LocalizationKey.MissionBonusBaseHealth,
                new LocalizedString(
                    "Base hit points bonus",
                    "베이스 힛 포인트 보너스",
                    "Бонус за повреждения базы",
                    "Bonus pour les dégâts de la base",
                    "Basis Trefferpunkte-Bonus",
                    "Bono de puntos de golpe",
                    "基地损失的加成"));

            // Same layout as the other bonus labels.
            Dictionary.Add(LocalizationKey.MissionBonusFrags,
                new LocalizedString(
                    "Frag bonus",
                    "수류탄 보너스",
                    "Бонус за фраги",
                    "Bonus pour les granades",
                    "Frags bonus",
                    "Bono de frags",
                    "杀害加成"));

            // The only penalty among these mission labels.
            Dictionary.Add(LocalizationKey.MissionBonusLivesPenalty,
                new LocalizedString(
                    "Lives penalty",
                    "라이브 페널티",
                    "Штраф за жизни",
                    "Pénalités de vies",
                    "Strafe für Leben",
                    "Pena de vida",
                    "生活罚款"));

            // Short name; the full name follows as a separate key.
            Dictionary.Add(LocalizationKey.MissionRingsShortName,
                new LocalizedString(
                    "Flight",
                    "비행",
                    "Полет",
                    "Vol",
                    "Flug",
                    "Vuelo",
                    "飞行"));

            // The English, Russian, French and Spanish texts are in capitals, while German uses
            // normal case.
            Dictionary.Add(LocalizationKey.MissionRingsFullName,
                new LocalizedString(
                    "PILOTING TRAINING AND MANEUVERING",
                    "비행 조종 훈련과 기동",
                    "ТРЕНИРОВКА ПОЛЕТА И МАНЕВРОВ",
                    "ENTRAINEMENT AU PILOTAGE",
                    "Pilotenschulung und Manöver",
                    "ENTRENAMIENTO DE VUELO Y MANIOBRAS",
                    "飞行与机动训练"));

            // Short name of the firing mission.
            Dictionary.Add(LocalizationKey.MissionTargetsShortName,
                new LocalizedString(
                    "Firing",
                    "발사",
                    "Стрельба",
                    "Tir",
                    "Feuern",
                    "Tiro",
                    "射击"));

            // Written in capitals in every Latin-script and Cyrillic text.
            Dictionary.Add(LocalizationKey.MissionTargetsFullName,
                new LocalizedString(
                    "FIRING SKILLS TRAINING",
                    "발사 기술 훈련",
                    "ТРЕНИРОВКА НАВЫКОВ СТРЕЛЬБЫ",
                    "ENTRAINEMENT AU TIR",
                    "SCHUSSSCHULUNG",
                    "ENTRENAMIENTO DE HABILIDADES DE TIRO",
                    "射击技能的训练"));

            // Short name of the dogfight mission.
            Dictionary.Add(LocalizationKey.MissionDeathmatchShortName,
                new LocalizedString(
                    "Dogfight",
                    "공중전",
                    "Поединок",
                    "Duel",
                    "Luftkampf",
                    "Duelo",
                    "空战"));

            // Written in capitals in every Latin-script and Cyrillic text.
            Dictionary.Add(LocalizationKey.MissionDeathmatchFullName,
                new LocalizedString(
                    "AIR COMBAT PRACTICE",
                    "공중 전투 연습",
                    "ПРАКТИКА БОЕВОГО СТОЛКНОВЕНИЯ",
                    "ENTRAINEMENT AU COMBAT",
                    "LUFTKAMPFÜBUNG",
                    "PRÁCTICA DE COMBATE EN EL AIRE",
                    "冲突训练"));

            // The Chinese text is empty, so that language shows nothing for this key.
            Dictionary.Add(LocalizationKey.MissionFreeFlyShortName,
                new LocalizedString(
                    "Testing",
                    "테스트",
                    "Испытание",
                    "Test",
                    "Testen",
                    "Pruebas",
                    ""));

            // Written in capitals in every Latin-script and Cyrillic text.
            Dictionary.Add(LocalizationKey.MissionFreeFlyFullName,
                new LocalizedString(
                    "TRY FIRST, THEN FLY",
                    "먼저 시도해 보고 비행하세요",
                    "СНАЧАЛА ПОПРОБУЙ, ПОТОМ ЛЕТАЙ",
                    "ESSAIE ET VOLE",
                    "ZUERST PROBIEREN, DANN FLIEGEN",
                    "PRIMERO PRUEBA, DESPUES VUELA",
                    "先试一试,后飞行"));

            // The French text keeps its accent: 'Défense'.
            Dictionary.Add(LocalizationKey.MissionDefenceShortName,
                new LocalizedString(
                    "Defense",
                    "방어",
                    "Оборона",
                    "Défense",
                    "Verteidigung",
                    "Defensa",
                    "防御"));

            // The German text is not written entirely in capitals.
            Dictionary.Add(LocalizationKey.MissionDefenceFullName,
                new LocalizedString(
                    "RADAR STATION DEFENCE",
                    "레이더 스테이션 방어",
                    "ОБОРОНА РАДИОЛОКАЦИОННОЙ СТАНЦИИ",
                    "DEFENSE DE LA STATION RADAR",
                    "Radarstation Verteidigung",
                    "DEFENSA DE LA ESTACION DE RADAR",
                    "雷达站的防御"));

            // Short name of the attack mission.
            Dictionary.Add(LocalizationKey.MissionAttackShortName,
                new LocalizedString(
                    "Attack",
                    "공격",
                    "Атака",
                    "Attaque",
                    "Angriff",
                    "Ataque",
                    "空袭"));

            // The German text writes only 'ZERSTÖREN' in capitals.
            Dictionary.Add(LocalizationKey.MissionAttackFullName,
                new LocalizedString(
                    "RADAR STATION DESTRUCTION",
                    "레이더 스테이션 파괴",
                    "УНИЧТОЖЕНИЕ РЛС",
                    "DESTRUCTION DE LA STATION RADAR",
                    "Radarstation ZERSTÖREN",
                    "DESTRUCCION DE LA ESTACION DE RADAR",
                    "雷达站的歼灭"));

            // The English text is 'Border'.
            Dictionary.Add(LocalizationKey.MissionShipShortName,
                new LocalizedString(
                    "Border",
                    "경계",
                    "Периметр",
                    "Périmètre",
                    "Grenze",
                    "Perímetro",
                    "周边"));

            // Written in capitals in every Latin-script and Cyrillic text.
            Dictionary.Add(LocalizationKey.MissionShipFullName,
                new LocalizedString(
                    "PROTECTION OF THE BASE BORDER",
                    "베이스 경계 보호",
                    "ЗАЩИТА ПЕРИМЕТРА",
                    "PROTECTION DU PERIMETRE DE BASE",
                    "SCHUTZ DER BASISGRENZE",
                    "PROTECCION DEL PERIMETRO",
                    "周边保护"));

            // Short name of the survival mission.
            Dictionary.Add(LocalizationKey.MissionSurvivalShortName,
                new LocalizedString(
                    "Combat",
                    "전투",
                    "Сражение",
                    "Combat",
                    "Kampf",
                    "Combate",
                    "争斗"));

            // The German text is in normal case.
            Dictionary.Add(LocalizationKey.MissionSurvivalFullName,
                new LocalizedString(
                    "FIGHT FOR SURVIVAL",
                    "서바이벌 전투",
                    "БОРЬБА ЗА ВЫЖИВАНИЕ",
                    "COMBAT POUR LA SURVIE",
                    "Kampf ums Überleben",
                    "LUCHA POR LA SUPERVIVENCIA",
                    "死斗"));

            // The Korean text 'SOS ' has a trailing space, as in the full name below.
            Dictionary.Add(LocalizationKey.MissionSaveShortName,
                new LocalizedString(
                    "SOS",
                    "SOS ",
                    "Спасение",
                    "Aide",
                    "SOS",
                    "SOS",
                    "求救"));

            // English, German and Spanish are 'SOS', the same as the short name.
            Dictionary.Add(LocalizationKey.MissionSaveFullName,
                new LocalizedString(
                    "SOS",
                    "SOS ",
                    "СПАСЕНИЕ",
                    "AIDE",
                    "SOS",
                    "SOS",
                    "求救"));

            // Short name of the tutorial mission.
            Dictionary.Add(LocalizationKey.MissionTutorialShortName,
                new LocalizedString(
                    "Tutorial",
                    "튜토리얼",
                    "Обучение",
                    "Formation",
                    "Schulung",
                    "Formacion",
                    "教程"));

            // The Spanish text ends with a space.
            Dictionary.Add(LocalizationKey.MissionTutorialFullName,
                new LocalizedString(
                    "Game control training.",
                    "게임 콘트롤 훈련.",
                    "Обучение управлению в игре.",
                    "Apprentissage des commandes",
                    "Training Spielsteuerung",
                    "Entrenamiento de control en el juego. ",
                    "操纵教程"));


            // The French text ends with a space and a colon.
            Dictionary.Add(LocalizationKey.MissionDescriptionTutorial,
                new LocalizedString(
                    "This course will teach you the basics of the game, read the instructions on the screen.",
                    "이 코스에서 당신은 게임의 기본을 배우게됩니다. 화면에 나타나는 설명을 읽어보세요.",
                    "Данный курс научит вас основам игры, внимательно читайте инструкции на экране.",
                    "Ce cours vous apprendra les bases du jeu. Lisez attentivement les instructions à l’écran :",
                    "Dieses Schulung wird Ihnen die Steuerungsgrundlagen beibringen, befolgen Sie bitte die Bildschirminstruktionen",
                    "Este curso te enseñará los fundamentos del juego, lee las instrucciones en la pantalla. ",
                    "这一个教程教你基本游戏操纵,请注意屏幕上的指示"));

            // These run after the clear and after the entries above, so the entries they add are
            // not wiped and become part of the same table.
            InitializeTutorial();
            // The remaining helpers run one after another in this fixed order, once for each call
            // of Initialize.
            InitializeBoosts();
            InitializeTopScores();
            InitializeFacebook();
            InitializeGameCenter();
            InitializeRewards();
            InitializeSettings();
            InitializeRegionalServer();
            InitializeTransfer();
            // The last step: when it returns, Initialize is complete.
            InitializeUnlockAllContent();
        }
    }
}
