/*
 * Registers the texts for rewards, social posts, the boost shop and the leaderboard in the static
 * LocalizationManager, with one private initializer per group. Each initializer adds
 * LocalizationKey entries to the shared Dictionary. Every key gets a LocalizedString built from
 * seven translations in a fixed order: English, Korean, Russian, French, German, Spanish, Chinese.
 * Several strings carry composite-format slots such as {0}, {1} and {2}, which stay unfilled here
 * and are left to whoever formats the text. The four methods touch only that Dictionary and use
 * disjoint keys, so their relative call order does not matter, but Dictionary must already exist
 * when any of them runs.
 */
using System.Collections.Generic;

namespace Assets.Scripts.Localization
{
    public static partial class LocalizationManager
    {
        /// <summary>
        /// Adds 34 entries: a Name and a Description for each of 17 medals. The first three
        /// families (Experienced, Warrior, Sniper) are graded by a degree passed in at format time,
        /// and their descriptions take three slots. The remaining seven families come as a silver
        /// key and a Gold key. Their tier thresholds are written into the text itself, and their
        /// descriptions take only two slots. Because Add is used rather than an indexer, the
        /// standard generic Dictionary would throw ArgumentException if this method ran twice on
        /// the same collection without clearing it.
        /// </summary>
        private static void InitializeRewards()
        {
            // The one slot is the degree. Formatting the English text with 2 gives "Pilot Medal of
            // 2 Degree". The Korean and Chinese strings put the slot first, so each language keeps
            // its own word order while the caller passes the same single value.
            Dictionary.Add(LocalizationKey.RewardExperiencedName, new LocalizedString(
                "Pilot Medal of {0} Degree",
                "{0} 급의 조종사 메달",
                "Медаль Летчика {0} Степени",
                "Medaille d'aviateur de {0} grade",
                "Pilotenmedaille {0} Grad",
                "Medalla de Piloto de {0} grado",
                "{0} 级飞行员奖章"));
            // Three slots. {0} is the flight-hour figure, and {1} {2} follow the word for award in
            // every language. Whoever formats this must supply three values. With String.Format,
            // supplying fewer values than the highest index plus one throws FormatException.
            // Supplying extra values is allowed and they are ignored.
            Dictionary.Add(LocalizationKey.RewardExperiencedDescription, new LocalizedString(
                "Issued to the player who has {0} flight hours. Award {1} {2}",
                "{0} 시간 비행 기록을 보유하고 있는 플레이어에게 수여됩니다. 상 {1} {2}",
                "Выдается игроку, налетавшему в общей сложности {0} и более часов летного времени. Премия {1} {2}",
                "Est delivre au joueur qui a {0} heures de vol. Prix {1} {2}",
                "Vergeben an Spieler mit {0} Flugstunden. Die Prämie {1} {2}",
                "Se otorga a un jugador con {0} horas de vuelo. El Premio {1} {2}",
                "发给飞行过{0}多小时的飞行员.奖 {1} {2}"));
            // Same single-slot pattern as the pilot medal. The French entry has no space before
            // {0}, so the formatted value sits directly against the preceding word, for example
            // "de2".
            Dictionary.Add(LocalizationKey.RewardWarriorName, new LocalizedString(
                "Warrior Medal of {0} Degree",
                "{0} 급의 워리어 메달",
                "Медаль Воина {0} Степени",
                "Medaille de combattant de{0} Grade",
                "Kriegermedaille {0} Grades",
                "Medalla de Guerrero de {0} grado",
                "{0} 级战士奖章"));
            // {0} is the helicopter count, and the English reads "more than". Formatting with 50,
            // 1000 and a currency word gives "destroyed more than 50 helicopters. Award 1000 …".
            // The award pair fills {1} and {2} in the same order for all seven languages.
            Dictionary.Add(LocalizationKey.RewardWarriorDescription, new LocalizedString(
                "Issued to the player who destroyed more than {0} helicopters. Award {1} {2}",
                "{0}대 이상의 헬리콥터를 파괴시킨 플레이어에게 수여됩니다. 상 {1} {2}",
                "Выдается игроку, уничтожившему более {0} вертолетов. Премия {1} {2}",
                "Est delivre au joueur qui a detruit plus de {0} helicopteres. Prix {1} {2}",
                "Vergeben an Spieler welcher mehr als {0} Hubschrauber zerstört wird. Die Prämie {1} {2}",
                "Se otorga a un jugador que ha destruido mas de {0} helicopteros. El Premio {1} {2}",
                "发给歼灭过{0}多直升机的飞行员.奖 {1} {2}"));
            // One slot for the degree, placed the same way as in the other graded medal names.
            Dictionary.Add(LocalizationKey.RewardSniperName, new LocalizedString(
                "Sniper Medal of {0} Degree",
                "{0} 급의 스나이퍼 메달",
                "Медаль Cнайпера {0} Стенени",
                "Medaille de tireur d'elite de{0} Grade",
                "Snipermedaille {0} Ranges",
                "Medalla de Francotirador de {0} grado",
                "{0} 级神枪手奖章"));
            // The 100-helicopter count is literal text in all seven translations, and only the
            // accuracy is a slot. The template already appends the percent sign after {0}, so the
            // caller passes a bare number: 80 yields "more than 80%". Changing the 100 means
            // editing every translation by hand.
            Dictionary.Add(LocalizationKey.RewardSniperDescription, new LocalizedString(
                "Issued to the player who destroyed more than 100 helicopters with bullets and rockets accuracy more than {0}%. Award {1} {2}",
                "100대 이상의 헬리콥터를 총알과 로켓탄을 가지고 {0}% 이상의 정확도로 파괴시킨 플레이어에게 수여됩니다. 상 {1} {2}",
                "Выдается игроку, уничтожившему более 100 вертолетов с точностью пуль и ракет не менее {0}%. Премия {1} {2}",
                "Est delivre au joueur qui a detruit plus de 100 helicopteres avec la precision de tires et de missiles au moins de {0}%. Prix {1} {2}",
                "Vergeben an den Spieler, welcher mehr als 100 Hubschrauber mit der Kanone und Raketen zerstört hat und dabei eine Zielgenauigkeit von mehr als {0}% geschafft hat. Die Prämie {1} {2}",
                "Se otorga a un jugador que ha destruido mas de 100 helicopteros con balas y misiles de precision mas de {0}%. El Premio {1} {2}",
                "发给歼灭过100多直升机的飞行员, 并弹头的准确度至少{0}%.奖 {1} {2}"));
            // From here on, medal names have no slots. Each family has a fixed silver title under
            // the plain key and a gold title under the key ending in Gold, instead of a numeric
            // degree.
            Dictionary.Add(LocalizationKey.RewardImmortalName, new LocalizedString(
                "Silver medal Unbreakable",
                "깨지지 않는 실버 메달",
                "Серебряная медаль Неуязвимого",
                "Médaille d’argent « Invincible »",
                "Die Silbermedaille des Unverletzbareres",
                "Plata Invulnerables medalla de",
                "银奖“坚不可摧”"));
            // These descriptions take two slots, {0} and {1}, both after the word for award,
            // rather than the three used by the graded families above. The three-fold damage
            // figure is fixed text, written as "3" in Korean and French and as words elsewhere.
            Dictionary.Add(LocalizationKey.RewardImmortalDescription, new LocalizedString(
                "Is issued to player who received three-fold critical damage but survived it. Award {0} {1}",
                "3 배의 크리티컬 데미지를 받고도 살아난 플레이어에게 수여됩니다. 상 {0} {1}",
                "Выдается игроку, получившему суммарно трехратный смертельный урон и при этом не погибшему. Премия {0} {1}",
                "Délivrée au joueur qui a reçu 3 fois le niveau mortel des dégâts mais qui a survécu. Prix {0} {1}",
                "Die Silbermedaille wird dem Spieler erteilt, der den dreifachen tödlichen Totalverlust bekommen hat, aber am Leben geblieben ist. Die Prämie {0} {1}",
                "Se otorga a un jugador que ha recibido un total de daños fatales trehratny y no el causante. El Premio {0} {1}",
                "发给获得3倍致命损失,并幸存的飞行员.奖 {0} {1}"));
            // Gold counterpart of the silver title. Its key differs only by the Gold suffix, so
            // lookups must pick the tier by key.
            Dictionary.Add(LocalizationKey.RewardImmortalGoldName, new LocalizedString(
                "Gold medal Unbreakable",
                "깨지지 않는 골드 메달",
                "Золотая медаль Неуязвимого",
                "Médaille d’or « Invincible »",
                "Die Goldmedaille des Unverwundbarer",
                "Oro Invulnerables medalla de",
                "金奖“坚不可摧”"));
            // Identical in shape to the silver description except that the literal multiplier is
            // five instead of three. The tiers differ only in that number, so keeping them
            // consistent means editing both entries in all seven languages.
            Dictionary.Add(LocalizationKey.RewardImmortalGoldDescription, new LocalizedString(
                "Is issued to player who received five-fold critical damage but survived it. Award {0} {1}",
                "5 배의 크리티컬 데미지를 받고도 살아난 플레이어에게 수여됩니다. 상 {0} {1}",
                "Выдается игроку, получившему суммарно пятикратный смертельный урон и при этом не погибшему. Премия {0} {1}.",
                "Délivrée au joueur qui a reçu 5 fois le niveau mortel des dégâts mais qui a survécu. Prix {0} {1}",
                "Die Goldmedaille wird dem Spieler erteilt, der den fünffachen tödlichen Totalverlust bekommen hat, aber am Leben geblieben ist. Die Prämie {0} {1}",
                "Se otorga a un jugador que ha recibido un total de cinco veces el daño letal y no está fallecido. El Premio {0} {1}",
                "发给获得5倍致命损失,并幸存的飞行员.奖 {0} {1}."));
            // Silver title of this family. Its description pairs with the Gold entry below, which
            // uses the same two-slot award format.
            Dictionary.Add(LocalizationKey.RewardAssasinName, new LocalizedString(
                "Silver medal Assasin",
                "실버 메달 어쌔신",
                "Серебряная медаль Ассасина",
                "Médaille d’argent « Tueur »",
                "Die Silbermedaille des Assasinas",
                "Medalla de Plata Asesino",
                "银奖“刺客”"));
            // The silver tier's kill count, 4 per round, is embedded in each translation. The Gold
            // description uses 7. The only runtime values are the two award slots {0} and {1}.
            Dictionary.Add(LocalizationKey.RewardAssasinDescription, new LocalizedString(
                "Is issued to player who killed more than 4 opponents per round and thus received less than one critical damage. Award {0} {1}",
                "매 라운드마다 크리티컬 데미지를 받지 않고 4 명 이상의 상대를 죽이는 플레이어에게 주어집니다. 상 {0} {1}",
                "Выдается игроку, убившему за раунд более четырех соперников и при этом получившему суммарно менее одного смертельного урона. Премия {0} {1}.",
                "Délivrée au joueur qui a tué plus de 4 adversaires dans une partie et qui a reçu moins d’un niveau mortel des dégâts. Prix {0} {1}",
                "Die Silbermedaille des Assasinas wird dem Spieler erteilt, der während einer Kampfrunde mehr als 4 Gegner getötet hat, und dabei weniger als einen tödlichen Totalverlust bekommen hat. Die Prämie {0} {1}",
                "Emitido para el jugador que mata por ronda más de cuatro rivales, y por lo tanto ha recibido un total de menos de daño letal. El Premio {0} {1}",
                "发给杀害过4个多敌人在一个回合的飞行员, 并没获得致命损失.奖 {0} {1}."));
            // Gold title. It has no slots, like every silver and gold name in this method.
            Dictionary.Add(LocalizationKey.RewardAssasinGoldName, new LocalizedString(
                "Gold medal Assasin",
                "골드 메달 어쌔신",
                "Золотая медаль Ассасина",
                "Médaille d’or « Tueur »",
                "Die Goldmedaille des Assasinas",
                "Gold Medal Asesino",
                "金奖“刺客”"));
            // Same wording as the silver description with the literal count raised to 7. Both
            // tiers share the {0} {1} award slots, so a caller can format either tier with the
            // same two arguments.
            Dictionary.Add(LocalizationKey.RewardAssasinGoldDescription, new LocalizedString(
                "Is issued to player who killed more than 7 opponents per round and thus received less than one critical damage. Award {0} {1}",
                "매 라운드마다 크리티컬 데미지를 받지 않고 7 명 이상의 상대를 죽이는 플레이어에게 주어집니다. 상 {0} {1}",
                "Выдается игроку, убившему за раунд более семи соперников и при этом получившему суммарно менее одного смертельного урона. Премия {0} {1}.",
                "Délivrée au joueur qui a tué plus de 7 adversaires dans une partie et qui a reçu moins d’un niveau mortel des dégâts. Prix {0} {1}",
                "Die Goldmedaille des Assasinas wird dem Spieler erteilt, der während einer Kampfrunde mehr als 7 Gegner getötet hat, und dabei weniger als einen tödlichen Totalverlust bekommen hat. Die Prämie {0} {1}",
                "Emitido para el jugador que mata por ronda más de siete rivales y por lo tanto ha recibido un total de menos de daño letal. El Premio {0} {1}",
                "发给杀害过7个多敌人在一个回合的飞行员, 并没获得致命损失.奖 {0} {1}."));
            // Silver title of this family. Its description below states a three-to-one ratio as
            // fixed text.
            Dictionary.Add(LocalizationKey.RewardBulletproofName, new LocalizedString(
                "Silver medal Bulletproof",
                "방탄 실버 메달",
                "Серебряная медаль Пуленепробиваемого",
                "Médaille d’argent « Invulnérable »",
                "Die Silbermedaille des Schußsicheres",
                "Prueba de balas de plata medalla de",
                "银奖“防弹”"));
            // The ratio is a literal three in every language, and only the award fills {0} and
            // {1}. The French and Russian versions end with a period after {1}, so the formatted
            // sentence ends there.
            Dictionary.Add(LocalizationKey.RewardBulletproofDescription, new LocalizedString(
                "Is issued to player who was killed in a round three times less than the total received critical damage. Award {0} {1}",
                "한 라운드에서 받은 크리티컬 데미지가 총 3번 이하로 죽은 플레이어에게 주어집니다. 상 {0} {1}",
                "Выдается игроку, погибшему за раунд в три раза меньше, чем полученный суммарный смертельный урон. Премия {0} {1}.",
                "Délivrée au joueur qui a été tué 3 fois moins souvent que le niveau mortel des dégâts. Prix {0} {1}.",
                "Die Silbermedaille des Schußsicheres wird dem Spieler erteilt, der während einer Kampfrunde dreifach weniger getötet wird, als den tödlichen Totalverlust. Die Prämie {0} {1}",
                "Se otorga a un jugador que fue asesinado en una ronda de tres veces menos que el total que recibió daños fatales. El Premio {0} {1}",
                "发给3倍少死亡过比获得致命损失的飞行员.奖 {0} {1}."));
            // Gold title of this family, with no slots.
            Dictionary.Add(LocalizationKey.RewardBulletproofGoldName, new LocalizedString(
                "Gold medal Bulletproof",
                "방탄 골드 메달",
                "Золотая медаль Пуленепробиваемого",
                "Médaille d’or « Invulnérable »",
                "Die Goldmedaille des Schußsicheres",
                "Gold Medal Prueba de balas",
                "金奖“防弹”"));
            // Gold tier description. Its ratio is five instead of three, and it keeps the same two
            // award slots as the silver tier.
            Dictionary.Add(LocalizationKey.RewardBulletproofGoldDescription, new LocalizedString(
                "Is issued to player who was killed in a round five times less than the total received critical damage. Award {0} {1}",
                "한 라운드에서 받은 크리티컬 데미지가 총 5번 이하로 죽은 플레이어에게 주어집니다. 상 {0} {1}",
                "Выдается игроку, погибшему за раунд в пять раза меньше, чем полученный суммарный смертельный урон. Премия {0} {1}.",
                "Délivrée au joueur qui a été tué 5 fois moins souvent que le niveau mortel des dégâts. Prix {0} {1}.",
                "Die Goldmedaille des Schußsicheres wird dem Spieler erteilt, der während einer Kampfrunde fünffach weniger getötet wird, als den tödlichen Totalverlust. Die Prämie {0} {1}",
                "Se otorga a un jugador que fue asesinado en una ronda de cinco veces menor que el total que recibió daños fatales. El Premio {0} {1}",
                "发给5倍少死亡过比获得致命损失的飞行员.奖 {0} {1}."));
            // Silver title of this family. The description counts kills of first-place players,
            // with the threshold written as text.
            Dictionary.Add(LocalizationKey.RewardHeadhunterName, new LocalizedString(
                "Silver medal Headhunter",
                "헤드헌터 실버 메달",
                "Серебряная медаль Охотника за головами",
                "Médaille d’argent « Chasseur des têtes »",
                "Die Silbermedaille des Kopfjägers",
                "Medalla de plata Headhunter",
                "银奖“猎人”"));
            // The silver tier threshold is 3 and the Gold tier threshold is 5. Both are literal,
            // and the only slots are the award pair {0} {1}.
            Dictionary.Add(LocalizationKey.RewardHeadhunterDescription, new LocalizedString(
                "Is issued to player who killed more than 3 pilots from the first place in rankings. Award {0} {1}",
                "3 명 이상의 랭킹 1위 조종사를 죽인 플레이어에게 수여됩니다. 상 {0} {1}",
                "Выдается игроку, уничтожевшему за раунд более трех игроков из первой строчки рейтинга. Премия {0} {1}.",
                "Délivrée au joueur ayant tué plus de 3 joueurs de la 1ère ligne du classement. Prix {0} {1}",
                "Die Silbermedaille des Kopfjägers wird dem Spieler erteilt, der während einer Kampfrunde mehr als drei Spieler aus der ersten Rating-Zeile getötet hat. Die Prämie {0} {1}",
                "Emitido para el jugador por ronda unichtozhevshemu más de tres jugadores de la clasificación. El Premio {0} {1}",
                "发给杀害过3个多排名首位的玩家飞行员.奖 {0} {1}."));
            // Gold title of this family.
            Dictionary.Add(LocalizationKey.RewardHeadhunterGoldName, new LocalizedString(
                "Gold medal Headhunter",
                "헤드헌터 골드 메달",
                "Золотая медаль Охотника за головами",
                "Médaille d’or « Chasseur des têtes »",
                "Die Goldmedaille des Kopfjägers",
                "Medalla de Oro Headhunter",
                "金奖“猎人”"));
            // Same sentence as the silver tier with 5 in place of 3. English and Korean end with a
            // period after {1}, while French and German do not.
            Dictionary.Add(LocalizationKey.RewardHeadhunterGoldDescription, new LocalizedString(
                "Is issued to player who killed more than 5 pilots from the first place in rankings. Award {0} {1}.",
                "5 명 이상의 랭킹 1위 조종사를 죽인 플레이어에게 수여됩니다. 상 {0} {1}.",
                "Выдается игроку, уничтожевшему за раунд более пяти игроков из первой строчки рейтинга. Премия {0} {1}.",
                "Délivrée au joueur ayant tué plus de 5 joueurs de la 1ère ligne du classement. Prix {0} {1}",
                "Die Goldmedaille des Kopfjägers wird dem Spieler erteilt, der während einer Kampfrunde mehr als fünf Spieler aus der ersten Rating-Zeile getötet hat. Die Prämie {0} {1}",
                "Emitido para el jugador por ronda unichtozhevshemu más de cinco jugadores de la clasificación. El Premio {0} {1}.",
                "发给杀害过5个多排名首位的玩家飞行员.奖 {0} {1}."));
            // Silver title of this family. Its description is based on a time window rather than a
            // per-round count.
            Dictionary.Add(LocalizationKey.RewardMassiveKillerName, new LocalizedString(
                "Silver medal Massive Killer",
                "매시브 킬러 실버 메달",
                "Серебряная медаль Разрушителя",
                "Médaille d’argent « Destructeur »",
                "Die Silbermedaille des Zerstörers",
                "Medalla de Plata del Destructor",
                "银奖“杀手”"));
            // Both the opponent count, 3, and the window, 10 seconds, are fixed text. Formatting
            // fills only the award slots, so the window cannot be changed at runtime.
            Dictionary.Add(LocalizationKey.RewardMassiveKillerDescription, new LocalizedString(
                "Is issued to player who killed more than 3 opponnents during 10 seconds. Award {0} {1}",
                "10초 동안 3명 이상의 상대방을 죽인 플레이어에게 수여됩니다. 상 {0} {1}",
                "Выдается игроку, уничтожевшему за десять секунд более трех соперников. Премия {0} {1}.",
                "Délivrée au joueur ayant détruit en 10 secondes plus de 3 adversaires. Prix {0} {1}.",
                "Die Silbermedaille des Zerstörers wird dem Spieler erteilt, der innerhalb von 10 Sekunden mehr als drei Gegner getötet hat. Die Prämie {0} {1}",
                "Se otorga a los jugadores unichtozhevshemu diez segundos más de tres oponentes. El Premio {0} {1}.",
                "发给在10秒时间内杀害过3个敌人的飞行员.奖 {0} {1}."));
            // Gold title of this family.
            Dictionary.Add(LocalizationKey.RewardMassiveKillerGoldName, new LocalizedString(
                "Gold medal Massive Killer",
                "매시브 킬러 골드 메달",
                "Золотая медаль Разрушителя",
                "Médaille d’or « Destructeur »",
                "Die Goldmedaille des Zerstörers",
                "Medalla de Oro del Destructor",
                "金奖“杀手”"));
            // The Gold tier keeps the same 3-opponent count as the silver tier and tightens only
            // the window, from 10 to 5 seconds. It is the only silver/gold pair here where the
            // harder tier changes a time value instead of a count.
            Dictionary.Add(LocalizationKey.RewardMassiveKillerGoldDescription, new LocalizedString(
                "Is issued to player who killed more than 3 opponnents during 5 seconds. Award {0} {1}",
                "5초 동안 3명 이상의 상대방을 죽인 플레이어에게 수여됩니다. 상 {0} {1}",
                "Выдается игроку, уничтожевшему за пять секунд более трех соперников. Премия {0} {1}.",
                "Délivrée au joueur ayant détruit en 5 secondes plus de 3 adversaires. Prix {0} {1}.",
                "Die Goldmedaille des Zerstörers wird dem Spieler erteilt, der innerhalb von 5 Sekunden mehr als drei Gegner getötet hat. Die Prämie {0} {1}",
                "Se otorga a los jugadores unichtozhevshemu cinco segundos más de tres oponentes. El Premio {0} {1}.",
                "发给在5秒时间内杀害过3个敌人的飞行员. 奖 {0} {1}."));
            // Lookups go by key, so the Prodigy keys hold the texts titled Predator, and the key
            // name and the displayed title differ.
            Dictionary.Add(LocalizationKey.RewardProdigyName, new LocalizedString(
                "Silver medal Predator",
                "프레데터 실버 메달",
                "Серебряная медаль Хищника",
                "Médaille d’argent « Chasseur »",
                "Die Silbermedaille des Räubers",
                "Medalla de plata Predator",
                "银奖“强盗”"));
            // The literal kill count of 4 and the gap of three levels are both written into each
            // translation. Only the award pair is formatted in.
            Dictionary.Add(LocalizationKey.RewardProdigyDescription, new LocalizedString(
                "Is issued to player who killed more than 4 rivals per round on three levels above his own. Award {0} {1}",
                "3 개의 레벨에서 매 라운드마다 4명 이상의 라이벌을 죽인 플레이어에게 수여됩니다. 상 {0} {1}",
                "Выдается игроку, уничтожившему за раунд более четырех соперников на три уровня превышающих его собственный. Премия {0} {1}.",
                "Délivrée au joueur ayant tué plus de 4 adversaires ayant au moins 3 niveaux de plus. Prix {0} {1}.",
                "Die Silbermedaille des Räubers wird dem Spieler erteilt, der während einer Kampfrunde mehr als 4 Gegner, die ihn auf drei Niveaus überschreiten, getötet hat. Die Prämie {0} {1}",
                "Emitido para el jugador, que destruyó más de cuatro por opositores redondas en tres niveles por encima de la suya. El Premio {0} {1}",
                "发给杀害过在一个回合4个多敌人飞行员,并敌人的军衔比你高3及.奖 {0} {1}."));
            // Gold title of this family.
            Dictionary.Add(LocalizationKey.RewardProdigyGoldName, new LocalizedString(
                "Gold medal Predator",
                "프레데터 골드 메달",
                "Золотая медаль Хищника",
                "Médaille d’or « Chasseur »",
                "Die Goldmedaille des Räubers",
                "Predator Medalla de Oro",
                "金奖“强盗”"));
            // Same sentence as the silver tier with the count raised to 7. The three-level gap is
            // unchanged between tiers.
            Dictionary.Add(LocalizationKey.RewardProdigyGoldDescription, new LocalizedString(
                "Is issued to player who killed more than 7 rivals per round on three levels above his own. Award {0} {1}",
                "3 개의 레벨에서 매 라운드마다 7명 이상의 라이벌을 죽인 플레이어에게 수여됩니다. 상 {0} {1}",
                "Выдается игроку, уничтожившему за раунд более семи соперников на три уровня превышающих его собственный. Премия {0} {1}.",
                "Délivrée au joueur ayant tué plus de 7 adversaires ayant au moins 3 niveaux de plus. Prix {0} {1}.",
                "Die Goldmedaille des Räubers wird dem Spieler erteilt, der während einer Kampfrunde mehr als 7 Gegner, die ihn auf drei Niveaus überschreiten, getötet hat. Die Prämie {0} {1}",
                "Emitido para el jugador, que destruyó más de siete por opositores redondas en tres niveles por encima de la suya. El Premio {0} {1}",
                "发给杀害过在一个回合7个多敌人飞行员,并敌人的军衔比你高3及.奖 {0} {1}."));
            // Silver title of this family. Its description counts revenge kills.
            Dictionary.Add(LocalizationKey.RewardVendettaName, new LocalizedString(
                "Silver medal Vendetta",
                "벤데타 실버 메달",
                "Серебряная медаль Мстителя",
                "Médaille d’argent « Vengeur »",
                "Die Silbermedaille des Rächers",
                "Medalla de Plata de la Raider",
                "银奖“报仇者”"));
            // The threshold of 3 is literal text, and {0} {1} carry the award. Most translations
            // end with a period after {1}, while English and German do not.
            Dictionary.Add(LocalizationKey.RewardVendettaDescription, new LocalizedString(
                "Is issued to player who killed more than 3 rivals right after they killed him. Award {0} {1}",
                "그들이 그를 죽인 직후에 3명 이상의 라이벌을 죽인 플레이어에게 수여됩니다. 상 {0} {1}",
                "Выдается игроку, уничтожившему более трех соперников сразу после того, как они убили его. Премия {0} {1}.",
                "Délivrée au joueur ayant tué plus de 3 adversaires juste après qu’ils l’avaient tué. Prix {0} {1}.",
                "Die Silbermedaille des Rächers wird dem Spieler erteilt, der mehr als drei Gegner vernichtet hat, gleich nachdem sie ihn getötet haben. Die Prämie {0} {1}",
                "Emitido para el jugador, matando a más de tres oponentes a la vez, después de que lo mataran. El Premio {0} {1}",
                "发给杀害过3个多刚才歼灭他的敌人飞行员.奖 {0} {1}."));
            // Gold title, the last of the seven silver/gold families.
            Dictionary.Add(LocalizationKey.RewardVendettaGoldName, new LocalizedString(
                "Gold medal Vendetta",
                "벤데타 골드 메달",
                "Золотая медаль Мстителя",
                "Médaille d’or « Vengeur »",
                "Die Goldmedaille des Rächers",
                "Medalla de Oro de la Raider",
                "金奖“报仇者”"));
            // Gold tier with the threshold raised to 5. This is the final entry InitializeRewards
            // adds, and it follows the same two-slot award format as every silver and gold
            // description.
            Dictionary.Add(LocalizationKey.RewardVendettaGoldDescription, new LocalizedString(
                "Is issued to player who killed more than 5 rivals right after they killed him. Award {0} {1}",
                "그들이 그를 죽인 직후에 5명 이상의 라이벌을 죽인 플레이어에게 수여됩니다. 상 {0} {1}",
                "Выдается игроку, уничтожившему более пяти соперников сразу после того, как они убили его. Премия {0} {1}.",
                "Délivrée au joueur ayant tué plus de 5 adversaires juste après qu’ils l’avaient tué. Prix {0} {1}.",
                "Die Goldmedaille des Rächers wird dem Spieler erteilt, der mehr als fünf Gegner vernichtet hat, gleich nachdem sie ihn getötet haben. Die Prämie {0} {1}",
                "Emitido para el jugador, matando a más de cinco candidatos después de que lo mató. El Premio {0} {1}",
                "发给杀害过5个多刚才歼灭他的敌人飞行员.奖 {0} {1}."));
        }

        /// <summary>
        /// Adds five entries used for social posting and for describing the game: two share
        /// captions, the game's title, a one-line pitch and a rank announcement. Only the rank
        /// announcement has a slot.
        /// </summary>
        private static void InitializeFacebook()
        {
            // Caption for posting from an in-game screen. It has no slots, so it is shown exactly
            // as registered for the current language.
            Dictionary.Add(LocalizationKey.InGameScreenPosting, new LocalizedString(
                "That's how I play CHAOS",
                "이것이 내가 카오스를 플레이하는 법",
                "Так я играю в CHAOS",
                "Ainsi je joue à CHAOS",
                "Weil ich CHAOS spiele",
                "Así que estoy en el CHAOS",
                "这就是我玩CHAOS"));
            // Join-post message with no slots. It is separate from the screen caption above, so
            // the two can be worded independently.
            Dictionary.Add(LocalizationKey.FacebookJoinPostMessage, new LocalizedString(
                "I am playing CHAOS",
                "난 카오스 플레이 중",
                "Я играю в CHAOS",
                "Je joue à CHAOS",
                "Ich spiele CHAOS",
                "Puedo jugar CHAOS",
                "我正在玩CHAOS"));

            // The title is kept in its English form for every language, so every LocalizedString
            // slot holds the same expansion, apart from the Korean entry.
            Dictionary.Add(LocalizationKey.ChaosName, new LocalizedString(
                "CHAOS (Combat helicopter assault operational simulator)",
                "CHAOS (Combat helicopter assault operational simulator))",
                "CHAOS (Combat helicopter assault operational simulator)",
                "CHAOS (Combat helicopter assault operational simulator)",
                "CHAOS (Combat helicopter assault operational simulator)",
                "CHAOS (Combat helicopter assault operational simulator)",
                "CHAOS (Combat helicopter assault operational simulator)"));

            // Promotional description with no slots, translated per language.
            Dictionary.Add(LocalizationKey.ChaosDescription, new LocalizedString(
                "Feel like a combat helicopter pilot and see the real dogfight.",
                "전투 헬리콥터 조종사가 된 기분을 느끼고 실제 공중전을 경험하세요.",
                "Почувствуйте себя пилотом боевого вертолета и узнайте, что такое настоящий воздушный бой.",
                "Mettez-vous à la place d’un pilote d’un hélicoptère de combat et découvrez de vraies batailles aériennes.",
                "Fühlen Sie sich wie ein echter Kampfhubschrauber-Pilot und erfahren Sie was der richtige Luftkampf ist.",
                "Siéntete como un piloto de helicóptero de combate y ver lo que una pelea de perros reales.",
                "感受自己是战斗直升机飞行员、了解空战是什么."));

            Dictionary.Add(LocalizationKey.FacebookNewRankPost, new LocalizedString(
                "I'm already {0} in CHAOS game!",
                "카오스 게임에서 {0} 달성!",
                "Я уже {0} в игре CHAOS!",
                "Je suis déjà {0} au CHAOS!",
                "Ich bin schon {0} im CHAOS Spiel!",
                "Ya estoy {0} en el juego del CHAOS!",
                "我已经是{0}在CHAOS游戏!"));
        }

        /// <summary>
        /// Adds 19 entries for the helicopter shop: three tab labels, four duration units and six
        /// boosts, each with a name and a description. None has a format slot, so the boost
        /// percentages shown to players are fixed text rather than values read from game data.
        /// </summary>
        private static void InitializeBoosts()
        {
            // Tab label for the shop itself. It is registered under the HeliShop key, which the
            // code must use to look it up.
            Dictionary.Add(LocalizationKey.HeliShop, new LocalizedString(
                "Shop",
                "상점",
                "Магазин",
                "Halle",
                "Stack",
                "Tienda",
                "商店"));

            // Label for the armament tab, with no slots.
            Dictionary.Add(LocalizationKey.Armament, new LocalizedString(
                "Armament",
                "무기",
                "Вооружение",
                "Armement",
                "Rüstung",
                "Armamento",
                "武器"));

            // Label for the boosts tab. It is kept separate from the individual boost names below.
            Dictionary.Add(LocalizationKey.Boosts, new LocalizedString(
                "Boosts",
                "부스트",
                "Улучшения",
                "Boosts",
                "Boosts",
                "Aumento",
                "升级"));

            // Hour, Day, Week and Month follow as four separate keys. Each holds a single form per
            // language and no slot, so any count shown with them is placed outside these strings.
            Dictionary.Add(LocalizationKey.Hour, new LocalizedString(
                "Hour",
                "시간",
                "Час",
                "Heure",
                "Stunde",
                "Hora",
                "小时"));
            Dictionary.Add(LocalizationKey.Day, new LocalizedString(
                "Day",
                "일",
                "День",
                "Jour",
                "Tag",
                "Dia",
                "天"));
            Dictionary.Add(LocalizationKey.Week, new LocalizedString(
                "Week",
                "주",
                "Неделя",
                "Semaine",
                "Woche",
                "Semana",
                "星期"));
            Dictionary.Add(LocalizationKey.Month, new LocalizedString(
                "Month",
                "월",
                "Месяц",
                "Mois",
                "Monat",
                "Mes",
                "月"));

            // Each boost has a Name key and a Description key. The description states the effect
            // as fixed text.
            Dictionary.Add(LocalizationKey.BoostXpName, new LocalizedString(
                "Experience",
                "경험치",
                "Опыт",
                "Expérience",
                "Erfahrung",
                "Experiencia",
                "经验"));

            // The 30% figure is literal in all seven strings. Changing the boost's strength
            // without editing these leaves the shop text stating the old number.
            Dictionary.Add(LocalizationKey.BoostXpDescription, new LocalizedString(
                "Increases the resulting experience by 30%",
                "경험치 결과를 30%까지 상승시킵니다",
                "Увеличивает получаемый в бою опыт на 30%",
                "Augmente l'expérience résultant de 30%",
                "Erhöht die daraus resultierende Erfahrung um 30%",
                "Aumenta la experiencia en 30%",
                "百分之30提高空战中可获得经验"));

            // The label is "Silver" in English and German. This entry is independent of the reward
            // texts, which also refer to silver medals under other keys.
            Dictionary.Add(LocalizationKey.BoostSilverName, new LocalizedString(
                "Silver",
                "실버",
                "Серебро",
                "Argent",
                "Silver",
                "Plata",
                "银币"));

            // Also fixed at 30%, like the experience boost. The two descriptions must be kept in
            // step by hand if either rate changes.
            Dictionary.Add(LocalizationKey.BoostSilverDescription, new LocalizedString(
                "Increases the gained money by 30%",
                "돈을 30%까지 상승시킵니다",
                "Увеличивает получаемое в бою денежное вознаграждение на 30%",
                "Augmente l'argent gagné par les 30%",
                "Erhöht den gewonnenen Geld um 30%",
                "Aumenta el dinero ganado en la batalla en 30%",
                "百分之30提高空战中可获得奖金"));

            // Name of the damage-reduction boost. It is registered under the Shield key even where
            // a translation reads as armour.
            Dictionary.Add(LocalizationKey.BoostShieldName, new LocalizedString(
                "Shield",
                "쉴드",
                "Броня",
                "Bouclier",
                "Panzer",
                "Escudo",
                "装甲"));

            // States a 30% reduction against all weapons. The Chinese string ends with a trailing
            // space, which is kept as part of the text.
            Dictionary.Add(LocalizationKey.BoostShieldDescription, new LocalizedString(
                "Reduces the damage from all weapons by 30%",
                "모든 무기의 데미지를 30%까지 줄입니다",
                "Снижает на 30% урон от всех типов оружия",
                "Réduit les dégâts de toutes les armes de 30%",
                "Reduziert den Schaden aus allen Waffen um 30%",
                "Reduce el daño de todas las armas en 30%",
                "百分之30减少任何武器的损失 "));

            // Name of the in-flight repair boost.
            Dictionary.Add(LocalizationKey.BoostRepairName, new LocalizedString(
                "Repair kit",
                "수리 키트",
                "Ремкомплект",
                "Trousse de réparation",
                "Flickzeug",
                "Kit de reparacion",
                "修理包"));

            // Describes automatic HP restoration during flight. The translations differ in
            // wording, but none carries a slot or a number.
            Dictionary.Add(LocalizationKey.BoostRepairDescription, new LocalizedString(
                "Automatically restore helicopter HP during the flight",
                "비행 중에 자동적으로 헬리콥터 HP를 복구시킵니다",
                "Автоматически восстанавливает вертолет во время полета",
                "Permet de directement dans le vol, sans y atterrir l'hélicoptère va automatiquement corriger",
                "Direkt im Flug ohne Landung der Hubschrauber automatisch zu beheben",
                "Permite restaurar automáticamente el helicóptero directamente en el vuelo, sin aterrizar",
                "在飞行中自动修理直升机"));

            // The name is the same word in five of the seven languages.
            Dictionary.Add(LocalizationKey.BoostRadarName, new LocalizedString(
                "Radar",
                "레이더",
                "Радар",
                "Radar",
                "Radar",
                "Radar",
                "雷达"));

            // Description of the radar boost, with no slots.
            Dictionary.Add(LocalizationKey.BoostRadarDescription, new LocalizedString(
                "Shows the relative position of competitors",
                "경쟁자들의 상대적인 위치를 보여줍니다",
                "Показывает относительное расположение соперников",
                "Affiche la position relative des adversaires",
                "Zeigt die relative Stellung der Gegner",
                "Muestra la posición relativa de los competidores",
                "表示敌人的驻地"));

            // The key named BoostGesture holds the label "Energy". The link to gestures appears
            // only in the description below.
            Dictionary.Add(LocalizationKey.BoostGestureName, new LocalizedString(
                "Energy",
                "에너지",
                "Энергия",
                "Énergie",
                "Energie",
                "Energía",
                "精力"));

            // Ties faster energy recovery to a shorter wait between special gestures. This is the
            // last entry InitializeBoosts adds.
            Dictionary.Add(LocalizationKey.BoostGestureDescription, new LocalizedString(
                "Accelerates energy recovery which reduces time between special gestures",
                "특별 제스처 간의 시간을 줄여 에너지 복구를 가속화시킵니다",
                "Ускоряет восстановление энергии, что уменьшает время между использованием специальных жестов",
                "Accélère la récupération d'énergie qui réduit le temps entre les gestes spéciaux",
                "Beschleunigt der energetischen Verwertung, reduziert Zeit zwischen speziellen Gesten",
                "Acelera la recuperación de energía, lo que reduce el tiempo entre el uso de gestos especiales",
                "加速精力恢复,并减少特殊机动之间的时间"));
        }

        /// <summary>
        /// Adds six leaderboard labels for the top-score views. None has slots, so the scores
        /// themselves are shown outside these strings.
        /// </summary>
        private static void InitializeTopScores()
        {
            // Period label for hourly rankings. It pairs with the per-game label that follows.
            Dictionary.Add(LocalizationKey.PerHour, new LocalizedString(
                "Per hour",
                "시간 당",
                "В час",
                "Par heure",
                "Pro Stunde",
                "Por hora",
                "每小时"));
            Dictionary.Add(LocalizationKey.PerGame, new LocalizedString(
                "Per game",
                "게임 당",
                "За игру",
                "Par jeu",
                "Pro Spiel",
                "Por Juego",
                "每款游戏"));
            // Column label only. Any accuracy value shown next to it is not formatted into this
            // string.
            Dictionary.Add(LocalizationKey.Accuracy, new LocalizedString(
                "Accuracy",
                "정확도",
                "Точность",
                "Précision",
                "Genauigkeit",
                "Precisión",
                "准确度"));
            // The label carries no slot and no percent sign, so the win percentage and its unit
            // are not formatted into this string.
            Dictionary.Add(LocalizationKey.WonPercent, new LocalizedString(
                "Wins percents",
                "승리 확률",
                "Процент побед",
                "Victoires percents",
                "Gewinnt percents",
                "Victorias percents",
                "胜利百分比"));
            // Rate label for wins, measured over the same hour period as the PerHour label.
            Dictionary.Add(LocalizationKey.WonPerHour, new LocalizedString(
                "Wins per hour",
                "시간당 승리",
                "Побед в час",
                "Victoires par heure",
                "Siege pro Stunde",
                "Victorias por hora",
                "胜利每小时"));
            // Last entry added by InitializeTopScores: a rate label for hits, with no slots.
            Dictionary.Add(LocalizationKey.HitsPerHour, new LocalizedString(
                "Hits per hour",
                "시간당 공격",
                "Попадания в час",
                "Succès par heure",
                "Treffer pro Stunde",
                "Golpe por hora",
                "打击每小时"));
        }
    }
}
