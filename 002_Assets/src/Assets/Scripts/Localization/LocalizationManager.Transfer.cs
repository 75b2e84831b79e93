/*
 * Registers the texts for the profile transfer screen and the unlock-everything offer in the
 * LocalizationManager's shared Dictionary, keyed by LocalizationKey. It also defines
 * LocalizedString, which holds one text in seven languages. InitializeTransfer and
 * InitializeUnlockAllContent fill the dictionary only when they are called. Both use
 * Dictionary.Add, so calling either one a second time on the same dictionary tries to add keys
 * that are already there. Entries are built once and never changed. The language a reader gets is
 * chosen later, each time LocalizedString.Value is read, from the language stored in the profile
 * data.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Localization
{
    #region LocalizationManager

    public static partial class LocalizationManager
    {
        /// <summary>
        /// Adds the transfer flow texts: labels, code prompts, the long description and the payment
        /// question. Every constructor call lists its values as English, Korean, Russian, French,
        /// German, Spanish, Chinese. That is not the order in which the LocalizedString fields are
        /// declared, so a new entry has to follow the constructor's parameter order rather than the
        /// field list. A value placed in the wrong position still compiles and is shown to the
        /// wrong language.
        /// </summary>
        private static void InitializeTransfer()
        {
            // Each entry pairs one LocalizationKey with one LocalizedString whose seven arguments
            // are the same phrase in each language. The phrase is written out in full per
            // language; no language is derived from another.
            Dictionary.Add(LocalizationKey.Transfer,
                new LocalizedString("Transfer", "이동", "Трансфер", "Transfert", "Transfer", "Transferencia", "换接"));

            Dictionary.Add(LocalizationKey.TransferedSuccessfully,
                new LocalizedString("The transfer has been completed successfully", "성공적으로 이동이 완료되었습니다",
                    "Перенос успешно завершен",
                    "Le transfert s'est terminé avec succès", "Übertragung wurde erfolgreich beendet",
                    "La transferencia se ha completado con éxito",
                    "换接成功"));

            Dictionary.Add(LocalizationKey.GetCode,
                new LocalizedString("Get the code", "코드 받기", "Получить код", "Obtenir le code", "Code erhalten",
                    "Obtener un código", "受到代码"));


            Dictionary.Add(LocalizationKey.GetNewCode,
                new LocalizedString("Get a new code", "새로운 코드 받기", "Получить новый код",
                    "Obtenir un nouveau code",
                    "Einen neuen Code erhalten", "Obtener un nuevo código", "受到新代码"));


            Dictionary.Add(LocalizationKey.StartNewGame,
                new LocalizedString("Start new game", "새 게임 시작", "Начать новую игру", "Démarrer un nouveau jeu",
                    "Neues Spiel anfangen", "Comenzar un nuevo juego", "开始新款游戏"));

            Dictionary.Add(LocalizationKey.YourCode,
                new LocalizedString("Your code", "당신의 코드", "Ваш код", "Votre code", "Ihren Code", "Tu código",
                    "你的代码是"));

            Dictionary.Add(LocalizationKey.PreviousCode,
                new LocalizedString("Previous code", "이전 코드", "Предыдущий код", "Code précédent",
                    "Der vorherigen Code",
                    "Código anterior", "以前的代码"));

            // Each language's description is a single string built by concatenation. Its paragraph
            // breaks are stored inside the text as \r\n followed by four spaces of indentation,
            // and the same layout is used in all seven languages. Editing the wording of one
            // language leaves the other six unchanged.
            Dictionary.Add(LocalizationKey.TransferDescription,
                new LocalizedString("Here you can transfer your game profiles to another device. This service is paid.\r\n" +
                                    "    To begin with, you will need to pay for the service. In case of confirmation of successful payment, your current profile will be saved on the server, and unique code will be sent to you.\r\n" +
                                    "    To complete the transfer process you must enter the code on your new device, and all created pilots on that device will be replaced.\r\n" +
                                    "    WARNING! After the transfer you can not continue to play on this device with the old profile. It will be locked until you create a new pilot.",
                    "이곳에서 당신의 게임 프로필을 다른 장치에 옮길 수 있습니다. 이 서비스는 유료 입니다.\r\n" +
                    "    시작하려면 당신은 이 서비스에 대해 지불해야힙니다. 성공적인 구매 확인의 경우, 당신의 현재 프로필은 서버에 저장되고 고유한 코드가 전송됩니다. \r\n" +
                    "    이동 과정을 완료하기 위해 당신은 새 장치에 코드를 입력해야 하고 장치에 생성된 모든 조종사들은 대체됩니다.\r\n" +
                    "    경고! 프로필 이동 후에는 이전 프로필로는 이 장치에서 계속 플레이할 수 없스니다. 새로운 조종사를 생성할 때까지 잠겨있을 것이빈다.",
                    "Здесь Вы можете перенести свои игровые профили на другое устройство. Данная услуга платная.\r\n" +
                    "    Для начала, Вам необходимо будет оплатить услугу. В случае подтверждения успешной оплаты ваш текущий профиль будет сохранен на сервере, и Вам выслан уникальный код.\r\n" +
                    "    Для завершения процедуры переноса Вы должны ввести полученный код на Вашем новом устройстве, при этом все уже созданные на этом устройстве пилоты будут заменены.\r\n" +
                    "    ВНИМАНИЕ!!! После трансфера Вы не сможете продолжить играть на данном устройстве со старым профилем. Он будет заблокирован, пока Вы не создатите нового пилота.",
                    "Ici vous pouvez transférer vos profils du jeu sur un autre appareil. Ce service est payant.\r\n" +
                    "    Pour commencer, vous devez payer le service. Quand le paiement est confirmé, votre profil sera sauvegardé sur le serveur et un code unique vous sera envoyé.\r\n" +
                    "    Pour terminer la procédure de transfert vous devez saisir le code reçu sur votre nouvel appareil. Tous les pilotes créés seront remplacés.\r\n" +
                    "    ATTENTION !!! Après le transfert vous ne pouvez pas utiliser cet appareil avec l'ancien profil. Il sera vérouillé tant que vous ne créez pas un nouveau pilote.",
                    "Hier können Sie Ihre Spielprofile auf einen anderen Gerät übertragen. Diese Service ist kostenpflichtig.\r\n" +
                    "    Erst sollen Sie diese Service bezahlen. Nach Bestätigung des erfolgreichen Abschlusses Ihrer Zahlung, wird Ihr Profil auf dem Server gespeichert. Und Sie bekommen den einzigartigen Code. \r\n" +
                    "    Um die Profilübertragung zu vollenden, sollen Sie den erhaltenen Code auf Ihrem neuen Gerat eintasten. Hiermit alle früher geschaffenen Piloten werden ersetz.\r\n" +
                    "    ACHTUNG!!! Nach dem Profilübertragung können Sie nicht auf diesem Gerat mit Ihrem alten Profil zu spielen. Es wird gesperrt bis zur Schaffung des neuen Pilotes.",
                    "Aquí puedes transferir tus perfiles de juego a otro dispositivo. Este servicio es de pago.\r\n" +
                    "    Primero hay que pagar por el servicio. Si tu pago está confirmado, tu perfil actual será guardado en el servidor y te enviaremos un código único. \r\n" +
                    "    Para completar el proceso de transferencia hay que introducir el código en el nuevo dispositivo. Todos los pilotos ya existentes en este dispositivo serán sustituidos.\r\n" +
                    "    ¡ADVERTENCIA! Después de la transferencia no se puede seguir con el perfil anterior en este dispositivo. El perfil será bloqueado hasta que crees un nuevo piloto.",
                    "你可以换接你的设定档到另外一个移动装置.此服务是支付的.\r\n" +
                    "    首先,你需要支付服务.如果支付成功,你的当前设定档将被保存在服务器上,然后我们发给你唯一的代码.\r\n" +
                    "    以完成换接程序,你需要输入唯一的代码在你的新移动装置, 同时这个新移动装置已经创建的飞行员被失去.\r\n" +
                    "    注意!!!换接后你不会用以前的设定档在这一个移动装置.将你需要创建新飞行员以玩在这一个移动装置."));

            Dictionary.Add(LocalizationKey.EnterCode,
                new LocalizedString("Enter the code", "코드를 입력하세요", "Введите код", "Entrez le code",
                    "Tippen Sie den Code ein", "Introduce el código.", "请输入代码"));

            Dictionary.Add(LocalizationKey.TransferConfirmation,
                new LocalizedString("Confirmation of profile transfer", "프로필 이동 확인", "Подтверждение переноса профиля",
                    "Confirmation du transfert de profil", "Bestätigung der Profilübertragung",
                    "Confirmación de la transferencia de perfil", "换接设定档证实礼"));

            // Every language's text contains the {0} placeholder, so the caller must format the
            // string with one argument, the amount to pay. Its position differs per language: it
            // sits mid-sentence in Korean and at the end of the English sentence. A format call
            // without an argument would fail on the placeholder.
            Dictionary.Add(LocalizationKey.DoYouWantToPay,
                new LocalizedString("Are you ready to pay {0}?", "{0}를 지불할 준비가 되었습니까?", "Вы готовы заплатить {0}?",
                    "Etes-vous prêt à payer {0}?", "Sind Sie bereit die Zahlung {0} zu leisten?",
                    "¿Estás dispuesto a pagar {0}?", "你是否想花 {0} ?"));
        }

        /// <summary>
        /// Adds the three texts for the offer that unlocks all content: the UnlockAll title, the
        /// shorter Unlock label and the long UnlockAllDescription. These use the same argument
        /// order as the transfer entries.
        /// </summary>
        private static void InitializeUnlockAllContent()
        {
            // UnlockAll and Unlock are separate entries, so changing the wording of one leaves the
            // other as it is.
            Dictionary.Add(LocalizationKey.UnlockAll,
                new LocalizedString("Climb PAMIR", "파미르 오르기", "Взойти на ПАМИР", "Grimper sur le PAMIR", "PAMIR ersteigern",
                    "Subir a los PAMIR", "爬上帕米尔"));

            Dictionary.Add(LocalizationKey.Unlock,
                new LocalizedString("Unlock", "해제", "Разблокировать", "Débloquer", "Freigeben", "Desbloquear", "开锁帕米尔"));

            // Every language's description begins with a line break, and the bullet lines marked
            // with * are part of the string itself. Indentation is not uniform across languages:
            // some use four spaces, some tabs, and German and Chinese add extra blank lines. The
            // layout on screen can therefore differ from one language to another.
            Dictionary.Add(LocalizationKey.UnlockAllDescription,
                new LocalizedString("\r\nEverything you need for a memorable game:\r\n    In order to create the most favorable conditions for the game, especially for you, we open the following possibilities:\r\n    Improvement of PAMIR\r\n    * You will be given the highest rank of Marshal.\r\n    * You will get all the helicopters ( gold and silver) that will be max upgraded and with all skins.\r\n    * All game missions will be unlocked with the possibility of further playing.\r\n    * All boosts will be purchased for a year.\r\n     * You will be credited with 1,000,000,000 of gold and 1,000,000 of silver.",
                    "\r\n게임에 관해 당신이 기억해야할 모든 것:\r\n    게임에 가장 적합한 조건을 만들기 위해, 우리는 아래의 가능성을 만들어 놓았습니다:\r\n    파미르 향상\r\n    * 가장 높은 등급인 마샬을 받게됩니다.\r\n    * 모든 스킨이 있고 최대로 업그레이드된 모든 헬리콥터(골드와 실버)를 얻을 수 있습니다.\r\n    * 모든 게임 미션은 이후의 플레이를 위해 잠겨있습니다.\r\n    * 모든 부스트는 일년 동안 구매됩니다.\r\n    * 당신은 1,000,000,000 골드와 1,000,000 실버를 받게 됩니다.",


                    "\r\n\tВсе что нужно для незабываемой игры:\r\n    С целью создания наиболее благоприятных условий для игры, специально для Вас, мы открываем следующую возможность:\r\n    Усовершенствование PAMIR\r\n    * Вам будет присвоено наивысшее звание МАРШАЛ.\r\n    * Вы получите все вертолёты (золотые и серебрянные), которые будут максимально укомплектованы и со всеми скинами.\r\n    * Все игровые миссии будут разблокированы с возможностью их дальнейшего прохождения.\r\n    * Все улучшения будут куплены на целый год.\r\n    * Будет начислено 1,000,000,000 золота и 1,000,000,000 серебра.    \r\n    ",

                    "\r\n\tTout ce que est nécessaire pour un jeu inoubliable:\r\n\tPour créer le meilleur jeu pour vous, nous vous ouvrons l'option suivante:\r\n\tAmélioration PAMIR\r\n\t* Nous vous attribuons le grade le plus élevé de Marechal\r\n\t* Vous recevrez tous les hélicoptères (or et argent) qui seront totalement équipés avec tous les habillages.\r\n\t* Toutes les missions seront débloquées avec la possibilité d'aller plus loin.\r\n\t* Toutes les options seront achetées pour un an.\r\n\t* Vous serez crédité de 1,000,000,000 de pièces d'or et  1,000,000,000 de pièces d'argent\r\n\t",

                    "\r\n                 Hier finden Sie alles was Sie für ein unvergeßliches Spiel brauchen.\r\n     Speziell für Sie öffnen wir, um für das Spiel maximal günstige Bedingungen zu schaffen, die folgende Gelegenheit:\r\n     Verbesserung von PAMIR\r\n\r\n    * Sie werden den höchsten Rang MARSCHALL verliehen. \r\n    * Sie bekommen alle Hubschrauber (goldene und silberne), die maximal vervollständigt sind und mit alle Skins.\r\n    * Alle Spielmissionen sind freigegeben mit der Möglichkeit des weiteren Duchgangs.\r\n    * Alle Upgrades werden bis zu einem ganzen Jahr gekauft.\r\n    * Auf Ihr Spielkonto wird 1,000,000,000 Gold und 1,000,000,000 Silber zugerechnet.\r\n\r\n",

                    "\r\n    Todo lo que necesitas para un juego inolvidable:\r\n    Para crear las condiciones más favorables para el juego, especialmente para tí abrimos una nueva oportunidad:\r\n    Actualización PAMIR\r\n    * Serás promovido al rango de MARISCAL.\r\n    * Recibirás todos los helicópteros (de oro y de plata) completamente equipados y con todos los skins.\r\n    * Todas las misiones de juego serán desbloqueadas.\r\n    * Todas las mejoras serán a tu disposición durante un año.\r\n* Recibirás 1,000,000,000 de oro y 1,000,000,000 de plata.    \r\n",


                    "\r\n\r\n为了造成游戏最顺利的条件,我们开启下列可能性:\r\n帕米尔改善\r\n*你会获得最高级别军衔:空军元帅 - MARSHAL\r\n*你会获得所有的最升级的直升机(金币的与银币的).\r\n*所有的游戏任务被解锁.\r\n    * 所有升级的有效期限 – 1年.\r\n    *你会获得1,000,000,000 金币 与 1,000,000,000 银币.    \r\n"
                ));
        }
    }

    #endregion

    /// <summary>
    /// Immutable bundle of one text in seven languages. The seven readonly fields are set once by
    /// the constructor and cannot change afterwards.
    /// </summary>
    public class LocalizedString
    {
        public readonly string ChValue;
        public readonly string DeValue;
        public readonly string EnValue;
        public readonly string FrValue;
        public readonly string RuValue;
        public readonly string SpValue;
        public readonly string KrValue;

        /// <summary>
        /// Takes its parameters in the order English, Korean, Russian, French, German, Spanish,
        /// Chinese and assigns each to its field by name. All seven parameters are strings, so two
        /// swapped arguments compile without error but show the wrong language.
        /// </summary>
        public LocalizedString(string enValue, string krValue, string ruValue, string frValue, string deValue, string spValue, string chValue)
        {
            EnValue = enValue;
            RuValue = ruValue;
            FrValue = frValue;
            DeValue = deValue;
            SpValue = spValue;
            ChValue = chValue;
            KrValue = krValue;
        }

        /// <summary>
        /// Picks the field that matches Profile.ProfileData.Language each time it is read, so one
        /// LocalizedString follows a language change without being rebuilt. Any Language value not
        /// named in the switch falls back to EnValue. A null field is returned as null, with no
        /// fallback to English. For example, with the profile set to German, the EnterCode entry
        /// gives "Tippen Sie den Code ein".
        /// </summary>
        public string Value
        {
            get
            {
                // Every branch of the switch below, default included, overwrites this English
                // starting value.
                var res = EnValue;

                // The language is read from the shared profile data at call time, so
                // Profile.ProfileData must be available whenever Value is read.
                switch (Profile.ProfileData.Language)
                {
                    case Language.English:
                        res = EnValue;
                        break;
                    case Language.Russian:
                        res = RuValue;
                        break;
                    case Language.French:
                        res = FrValue;
                        break;
                    case Language.German:
                        res = DeValue;
                        break;
                    case Language.Spanish:
                        res = SpValue;
                        break;
                    case Language.Chinese:
                        res = ChValue;
                        break;
                    case Language.Korean:
                        res = KrValue;
                        break;
                    default:
                        res = EnValue;
                        break;
                }

                return res;
            }
        }
    }
}
