/*
 * Maps helicopter paint skins to their price, display name, icon, texture and material paths, and
 * lists which skins each helicopter model can wear. The dictionary links each paid skin to the
 * model data whose gold cost sets the skin's price. GetSkinType sorts skins into four tiers, and
 * price, icon, name and index are all keyed on that tier. BuySkin ties these together: it prices a
 * skin, compares the price with the pilot profile's gold, then either hands the purchase to the
 * profile's helicopter or shows a not-enough-money message. Skin.Default is treated as free and
 * always owned, and its texture comes from the model type rather than from the skin.
 */
using System;
using System.Collections.Generic;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Resources.Objects.Helicopters.Scripts.Info.Data;
using Irrelevant.Assets.Scripts.GuiMenu;
using UnityEngine;

namespace Assets.Scripts.World.Players.PilotData.Skins
{
    /// <summary>
    /// Stateless lookups; the only shared state is the read-only price dictionary, so calls may
    /// come in any order.
    /// </summary>
    public static class SkinHelper
    {
        /// <summary>
        /// Key set for pricing: each paid skin points to a fresh data object of its helicopter
        /// model, and only CostInGold is read from it. Skin.Default is not a key, so it falls
        /// through to a price of zero. Rah66Shambi has no entries of its own, and its skins are the
        /// Rah66 ones, priced from Rah66Data. A new skin must be added here, in GetSkinType,
        /// GetSkinTexturePath and GetPossibleSkinList, or it will be free, throw, or never be
        /// offered.
        /// </summary>
        private static readonly Dictionary<Skin, HelicopterModelTypeDataBase> HelicopterSkins = 
            new Dictionary<Skin, HelicopterModelTypeDataBase>
            {
                { Skin.Ah1WIndividuality, new Ah1WData() },
                { Skin.Ah1WCamouflage, new Ah1WData() },
                { Skin.Ah1WChaos, new Ah1WData() },

                { Skin.Ah64Individuality, new Ah64Data() },
                { Skin.Ah64Camouflage, new Ah64Data() },
                { Skin.Ah64Chaos, new Ah64Data() },

                { Skin.As332Individuality, new As332Data() },
                { Skin.As332Camouflage, new As332Data() },
                { Skin.As332Chaos, new As332Data() },

                { Skin.At99Chaos, new At99Data() },
                { Skin.At99Individuality, new At99Data() },
                { Skin.At99Camouflage, new At99Data() },

                { Skin.Ka50Individuality, new Ka50Data() },
                { Skin.Ka50Camouflage, new Ka50Data() },
                { Skin.Ka50Chaos, new Ka50Data() },

                { Skin.Ka52Individuality, new Ka52Data() },
                { Skin.Ka52Camouflage, new Ka52Data() },
                { Skin.Ka52Chaos, new Ka52Data() },

                { Skin.Ka58Individuality, new Ka58Data() },
                { Skin.Ka58Camouflage, new Ka58Data() },
                { Skin.Ka58Chaos, new Ka58Data() },

                { Skin.Md500Individuality, new Md500Data() },
                { Skin.Md500Camouflage, new Md500Data() },
                { Skin.Md500Chaos, new Md500Data() },

                { Skin.Mi24Camouflage, new Mi24Data() },
                { Skin.Mi24Individuality, new Mi24Data() },
                { Skin.Mi24Chaos, new Mi24Data() },

                { Skin.Mi28Camouflage, new Mi28Data() },
                { Skin.Mi28Individuality, new Mi28Data() },
                { Skin.Mi28Chaos, new Mi28Data() },

                { Skin.Mi8Camouflage, new Mi8Data() },
                { Skin.Mi8Individuality, new Mi8Data() },
                { Skin.Mi8Chaos, new Mi8Data() },

                { Skin.Pah2Camouflage, new Pah2Data() },
                { Skin.Pah2Individuality, new Pah2Data() },
                { Skin.Pah2Chaos, new Pah2Data() },

                { Skin.Rah66Individuality, new Rah66Data() },
                { Skin.Rah66Camouflage, new Rah66Data() },
                { Skin.Rah66Chaos, new Rah66Data() },

                { Skin.Uh1Camouflage, new Uh1Data() },
                { Skin.Uh1Individuality, new Uh1Data() },
                { Skin.Uh1Chaos, new Uh1Data() },

                { Skin.Uh60Camouflage, new Uh60Data() },
                { Skin.Uh60Individuality, new Uh60Data() },
                { Skin.Uh60Chaos, new Uh60Data() },

                { Skin.X2Camouflage, new X2Data() },
                { Skin.X2Chaos, new X2Data() },
                { Skin.X2Individuality, new X2Data() },

                { Skin.Ch14Camouflage, new Ch14Data() },
                { Skin.Ch14Individuality, new Ch14Data() },
                { Skin.Ch14Chaos, new Ch14Data() },

                { Skin.W3ACamouflage, new W3AData() },
                { Skin.W3AIndividuality, new W3AData() },
                { Skin.W3AChaos, new W3AData() },

                { Skin.LynxCamouflage, new LynxData() },
                { Skin.LynxIndividuality, new LynxData() },
                { Skin.LynxChaos, new LynxData() },

                { Skin.Csh2Camouflage, new Csh2Data() },
                { Skin.Csh2Individuality, new Csh2Data() },
                { Skin.Csh2Chaos, new Csh2Data() },

                { Skin.Ka85Camouflage, new Ka85Data() },
                { Skin.Ka85Individuality, new Ka85Data() },
                { Skin.Ka85Chaos, new Ka85Data() },
            };


        /// <summary>
        /// Checks affordability against the pilot profile before delegating the actual purchase;
        /// this method neither changes gold nor adds the skin itself.
        /// </summary>
        public static void BuySkin(Skin skinToBuy)
        {
            // The price comes from GetPriceForSkin, so a skin missing from the dictionary is
            // priced at 0 here.
            int price = GetPriceForSkin(skinToBuy);
            // Equality counts as affordable: a pilot with exactly 250 gold can buy a 250-gold
            // skin.
            if (Profile.Pilot.Gold >= price)
            {
                // Ownership and any gold deduction are left to the helicopter's own BuySkin; this
                // helper passes only the skin value.
                Profile.Pilot.Helicopter.BuySkin(skinToBuy);
            }
            else
            {
                // On failure the computed price is passed to the menu's message in an object
                // array, preceded by a true flag; nothing is bought.
                GuiMenuCommon.Draw.ShowNotEnoughMoneyMessage(new object[] { true, price });
            }
        }

        /// <summary>
        /// Returns the menu texture for a tier, looked up by a fixed path key in the main menu
        /// manager's texture collection, so the four keys must exist there.
        /// </summary>
        public static Texture GetIconForSkinType(SkinType skinType)
        {
            switch (skinType)
            {
                case SkinType.Stock: return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuSkinStock"];
                case SkinType.Camouflage: return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuSkinCamouflage"];
                case SkinType.Individuality: return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuSkinIndividuality"];
                case SkinType.Chaos: return GuiMenuManager.Instance.MainMenuTextures["GUI/Textures/Menu3/MenuSkinChaos"];
                // Any tier beyond the four listed ends in an exception rather than a fallback
                // icon.
                default: throw new ArgumentOutOfRangeException("no icon for skinType " + skinType);
            }
        }

        /// <summary>
        /// Gives each tier a fixed integer that falls as the tier rises from Stock (5) to Chaos
        /// (2); the values are returned as constants and are not derived from the enum.
        /// </summary>
        public static int GetIndexForSkinType(SkinType skinType)
        {
            switch (skinType)
            {
                case SkinType.Stock: return 5;
                case SkinType.Camouflage: return 4;
                case SkinType.Individuality: return 3;
                case SkinType.Chaos: return 2;
                // Tiers without a listed index throw instead of returning a default value.
                default: throw new ArgumentOutOfRangeException("no index for skinType " + skinType);
            }
        }

        /// <summary>
        /// Returns the display label for a tier; the strings are returned exactly as written, so
        /// any change to them changes what the menu shows.
        /// </summary>
        public static string GetNameForSkinType(SkinType skinType)
        {
            switch (skinType)
            {
                case SkinType.Stock: return "Stock";
                case SkinType.Camouflage: return "Camouflage";
                case SkinType.Individuality: return "Individualitу";
                case SkinType.Chaos: return "CHAOS SТУLE";
                // As with icons and indices, an unlisted tier throws.
                default: throw new ArgumentOutOfRangeException("no name for skinType " + skinType);
            }
        }

        /// <summary>
        /// Builds the skin choices for one model, always starting with Skin.Default, so the list is
        /// never empty and Default is at index 0.
        /// </summary>
        public static List<Skin> GetPossibleSkinList(HelicopterModelType helicopterModelType)
        {
            // Default is added before the switch so that even a model with no case below still
            // gets a one-item list.
            var result = new List<Skin> { Skin.Default };

            // Each listed model adds exactly three skins, one per paid tier, giving four entries
            // in all. The order of those three differs between models (X2 starts with Chaos, Ka50
            // with Individuality), so callers must not rely on a tier's position in the list.
            switch (helicopterModelType)
            {
                case HelicopterModelType.Ah1W:
                    result.Add(Skin.Ah1WCamouflage);
                    result.Add(Skin.Ah1WIndividuality);
                    result.Add(Skin.Ah1WChaos);
                    break;
                case HelicopterModelType.As332:
                    result.Add(Skin.As332Camouflage);
                    result.Add(Skin.As332Individuality);
                    result.Add(Skin.As332Chaos);
                    break;
                case HelicopterModelType.Ah64:
                    result.Add(Skin.Ah64Camouflage);
                    result.Add(Skin.Ah64Individuality);
                    result.Add(Skin.Ah64Chaos);
                    break;
                case HelicopterModelType.Ka50:
                    result.Add(Skin.Ka50Individuality);
                    result.Add(Skin.Ka50Camouflage);
                    result.Add(Skin.Ka50Chaos);
                    break;
                // For X2 the order is Chaos, Camouflage, Individuality, e.g. the list is [Default,
                // X2Chaos, X2Camouflage, X2Individuality].
                case HelicopterModelType.X2:
                    result.Add(Skin.X2Chaos);
                    result.Add(Skin.X2Camouflage);
                    result.Add(Skin.X2Individuality);
                    break;
                case HelicopterModelType.Uh60:
                    result.Add(Skin.Uh60Individuality);
                    result.Add(Skin.Uh60Camouflage);
                    result.Add(Skin.Uh60Chaos);
                    break;
                case HelicopterModelType.Rah66:
                    result.Add(Skin.Rah66Individuality);
                    result.Add(Skin.Rah66Camouflage);
                    result.Add(Skin.Rah66Chaos);
                    break;
                // Rah66Shambi offers the same three Rah66 skins, so buying one applies to both
                // model types. Its own look differs only in the Default texture chosen by
                // GetDefaultSkinTexturePath.
                case HelicopterModelType.Rah66Shambi:
                    result.Add(Skin.Rah66Individuality);
                    result.Add(Skin.Rah66Camouflage);
                    result.Add(Skin.Rah66Chaos);
                    break;
                case HelicopterModelType.Ka58:
                    result.Add(Skin.Ka58Individuality);
                    result.Add(Skin.Ka58Camouflage);
                    result.Add(Skin.Ka58Chaos);
                    break;
                case HelicopterModelType.At99:
                    result.Add(Skin.At99Chaos);
                    result.Add(Skin.At99Individuality);
                    result.Add(Skin.At99Camouflage);
                    break;
                case HelicopterModelType.Ka52:
                    result.Add(Skin.Ka52Camouflage);
                    result.Add(Skin.Ka52Individuality);
                    result.Add(Skin.Ka52Chaos);
                    break;
                case HelicopterModelType.Md500:
                    result.Add(Skin.Md500Camouflage);
                    result.Add(Skin.Md500Individuality);
                    result.Add(Skin.Md500Chaos);
                    break;
                case HelicopterModelType.Mi24:
                    result.Add(Skin.Mi24Camouflage);
                    result.Add(Skin.Mi24Individuality);
                    result.Add(Skin.Mi24Chaos);
                    break;
                case HelicopterModelType.Mi28:
                    result.Add(Skin.Mi28Camouflage);
                    result.Add(Skin.Mi28Individuality);
                    result.Add(Skin.Mi28Chaos);
                    break;
                case HelicopterModelType.Mi8:
                    result.Add(Skin.Mi8Camouflage);
                    result.Add(Skin.Mi8Individuality);
                    result.Add(Skin.Mi8Chaos);
                    break;
                case HelicopterModelType.Pah2:
                    result.Add(Skin.Pah2Individuality);
                    result.Add(Skin.Pah2Camouflage);
                    result.Add(Skin.Pah2Chaos);
                    break;
                case HelicopterModelType.Uh1:
                    result.Add(Skin.Uh1Camouflage);
                    result.Add(Skin.Uh1Individuality);
                    result.Add(Skin.Uh1Chaos);
                    break;
                case HelicopterModelType.Ch14:
                    result.Add(Skin.Ch14Camouflage);
                    result.Add(Skin.Ch14Individuality);
                    result.Add(Skin.Ch14Chaos);
                    break;

                case HelicopterModelType.W3A:
                    result.Add(Skin.W3ACamouflage);
                    result.Add(Skin.W3AIndividuality);
                    result.Add(Skin.W3AChaos);
                    break;

                case HelicopterModelType.Lynx:
                    result.Add(Skin.LynxCamouflage);
                    result.Add(Skin.LynxIndividuality);
                    result.Add(Skin.LynxChaos);
                    break;

                case HelicopterModelType.Csh2:
                    result.Add(Skin.Csh2Camouflage);
                    result.Add(Skin.Csh2Individuality);
                    result.Add(Skin.Csh2Chaos);
                    break;

                case HelicopterModelType.Ka85:
                    result.Add(Skin.Ka85Camouflage);
                    result.Add(Skin.Ka85Individuality);
                    result.Add(Skin.Ka85Chaos);
                    break;
            }

            // Model types not matched above return just [Default] and throw nothing.
            return result;
        }

        /// <summary>
        /// Price is the model's gold cost reduced by tier through integer division. With CostInGold
        /// 1000: Camouflage 250, Individuality 500, Chaos 1000. With 1003, Camouflage gives 250,
        /// because the remainder is dropped.
        /// </summary>
        public static int GetPriceForSkin(Skin skin)
        {
            // Starts at zero, so Skin.Default, or any skin not in the dictionary, costs nothing.
            int result = 0;

            HelicopterModelTypeDataBase helicopterModelTypeDataBase;
            // TryGetValue avoids an exception for unlisted skins; only dictionary keys reach the
            // tier switch.
            if(HelicopterSkins.TryGetValue(skin, out helicopterModelTypeDataBase))
            {
                // The full model cost is the base value; each tier divides it, so skins can never
                // cost more than the helicopter's own gold cost.
                result = helicopterModelTypeDataBase.CostInGold;

                // Every dictionary key has a case in GetSkinType, so this call does not throw for
                // skins that reach it.
                switch (GetSkinType(skin))
                {
                    // Camouflage is the cheapest tier at a quarter of the cost, rounded down.
                    case SkinType.Camouflage: result /= 4; break;
                    case SkinType.Individuality: result /= 2; break;
                    // Dividing by 1 leaves Chaos at the full cost; this case exists only to name
                    // the tier. Stock has no case, since Default never reaches the switch.
                    case SkinType.Chaos: result /= 1; break;
                }
            }

            // Returns 0 for unpriced skins, which BuySkin then treats as affordable whenever gold
            // is at least zero.
            return result;
        }

        /// <summary>
        /// The model type argument is used only for Skin.Default; every other skin maps to one
        /// fixed path whatever model is passed.
        /// </summary>
        public static string GetSkinTexturePath(Skin skin, HelicopterModelType helicopterModelType)
        {
            switch (skin)
            {
                // Default has no single texture, so the path depends on the model, and an unlisted
                // model type throws from the private helper.
                case Skin.Default: return GetDefaultSkinTexturePath(helicopterModelType);

                // Paid skin paths follow a suffix rule: _1 for Camouflage, _2 for Individuality,
                // _3 for Chaos, matching the tiers GetSkinType assigns.
                case Skin.Ah1WCamouflage: return "Objects/Helicopters/Skins/SkinAh1W_1";
                case Skin.Ah1WIndividuality: return "Objects/Helicopters/Skins/SkinAh1W_2";
                case Skin.Ah1WChaos: return "Objects/Helicopters/Skins/SkinAh1W_3";
                case Skin.As332Individuality: return "Objects/Helicopters/Skins/SkinAs332_2";
                case Skin.As332Camouflage: return "Objects/Helicopters/Skins/SkinAs332_1";
                case Skin.As332Chaos: return "Objects/Helicopters/Skins/SkinAs332_3";
                case Skin.Ah64Camouflage: return "Objects/Helicopters/Skins/SkinAh64_1";
                case Skin.Ah64Individuality: return "Objects/Helicopters/Skins/SkinAh64_2";
                case Skin.Ah64Chaos: return "Objects/Helicopters/Skins/SkinAh64_3";
                case Skin.Ka50Individuality: return "Objects/Helicopters/Skins/SkinKa50_2";
                case Skin.Ka50Chaos: return "Objects/Helicopters/Skins/SkinKa50_3";
                case Skin.Ka50Camouflage: return "Objects/Helicopters/Skins/SkinKa50_1";
                case Skin.X2Individuality: return "Objects/Helicopters/Skins/SkinX2_2";
                case Skin.X2Camouflage: return "Objects/Helicopters/Skins/SkinX2_1";
                case Skin.X2Chaos: return "Objects/Helicopters/Skins/SkinX2_3";
                case Skin.Uh60Camouflage: return "Objects/Helicopters/Skins/SkinUh60_1";
                case Skin.Uh60Individuality: return "Objects/Helicopters/Skins/SkinUh60_2";
                case Skin.Uh60Chaos: return "Objects/Helicopters/Skins/SkinUh60_3";
                case Skin.Rah66Individuality: return "Objects/Helicopters/Skins/SkinRah66_2";
                case Skin.Rah66Camouflage: return "Objects/Helicopters/Skins/SkinRah66_1";
                case Skin.Rah66Chaos: return "Objects/Helicopters/Skins/SkinRah66_3";
                case Skin.Ka58Camouflage: return "Objects/Helicopters/Skins/SkinKa58_1";
                case Skin.Ka58Individuality: return "Objects/Helicopters/Skins/SkinKa58_2";
                case Skin.Ka58Chaos: return "Objects/Helicopters/Skins/SkinKa58_3";
                case Skin.At99Chaos: return "Objects/Helicopters/Skins/SkinAt99_3";
                case Skin.At99Individuality: return "Objects/Helicopters/Skins/SkinAt99_2";
                case Skin.At99Camouflage: return "Objects/Helicopters/Skins/SkinAt99_1";
                case Skin.Ka52Individuality: return "Objects/Helicopters/Skins/SkinKa52_2";
                case Skin.Ka52Camouflage: return "Objects/Helicopters/Skins/SkinKa52_1";
                case Skin.Ka52Chaos: return "Objects/Helicopters/Skins/SkinKa52_3";
                case Skin.Md500Individuality: return "Objects/Helicopters/Skins/SkinMd500_2";
                case Skin.Md500Camouflage: return "Objects/Helicopters/Skins/SkinMd500_1";
                case Skin.Md500Chaos: return "Objects/Helicopters/Skins/SkinMd500_3";
                case Skin.Mi24Camouflage: return "Objects/Helicopters/Skins/SkinMi24_1";
                case Skin.Mi24Individuality: return "Objects/Helicopters/Skins/SkinMi24_2";
                case Skin.Mi24Chaos: return "Objects/Helicopters/Skins/SkinMi24_3";
                case Skin.Mi28Camouflage: return "Objects/Helicopters/Skins/SkinMi28_1";
                case Skin.Mi28Individuality: return "Objects/Helicopters/Skins/SkinMi28_2";
                case Skin.Mi28Chaos: return "Objects/Helicopters/Skins/SkinMi28_3";
                case Skin.Mi8Camouflage: return "Objects/Helicopters/Skins/SkinMi8_1";
                case Skin.Mi8Individuality: return "Objects/Helicopters/Skins/SkinMi8_2";
                case Skin.Mi8Chaos: return "Objects/Helicopters/Skins/SkinMi8_3";
                case Skin.Pah2Individuality: return "Objects/Helicopters/Skins/SkinPah2_2";
                case Skin.Pah2Camouflage: return "Objects/Helicopters/Skins/SkinPah2_1";
                case Skin.Pah2Chaos: return "Objects/Helicopters/Skins/SkinPah2_3";
                case Skin.Uh1Camouflage: return "Objects/Helicopters/Skins/SkinUh1_1";
                case Skin.Uh1Individuality: return "Objects/Helicopters/Skins/SkinUh1_2";
                case Skin.Uh1Chaos: return "Objects/Helicopters/Skins/SkinUh1_3";
                case Skin.Ch14Camouflage: return "Objects/Helicopters/Skins/SkinCh14_1";
                case Skin.Ch14Individuality: return "Objects/Helicopters/Skins/SkinCh14_2";
                case Skin.Ch14Chaos: return "Objects/Helicopters/Skins/SkinCh14_3";
                case Skin.W3ACamouflage: return "Objects/Helicopters/Skins/SkinW3a_1";
                case Skin.W3AIndividuality: return "Objects/Helicopters/Skins/SkinW3a_2";
                case Skin.W3AChaos: return "Objects/Helicopters/Skins/SkinW3a_3";
                // Lynx skins use files named Westland and Csh2 skins use files named CSH, so the
                // file base name does not always follow the enum name.
                case Skin.LynxCamouflage: return "Objects/Helicopters/Skins/SkinWestland_1";
                case Skin.LynxIndividuality: return "Objects/Helicopters/Skins/SkinWestland_2";
                case Skin.LynxChaos: return "Objects/Helicopters/Skins/SkinWestland_3";
                case Skin.Csh2Camouflage: return "Objects/Helicopters/Skins/SkinCSH_1";
                case Skin.Csh2Individuality: return "Objects/Helicopters/Skins/SkinCSH_2";
                case Skin.Csh2Chaos: return "Objects/Helicopters/Skins/SkinCSH_3";
                case Skin.Ka85Camouflage: return "Objects/Helicopters/Skins/SkinKa85_1";
                case Skin.Ka85Individuality: return "Objects/Helicopters/Skins/SkinKa85_2";
                case Skin.Ka85Chaos: return "Objects/Helicopters/Skins/SkinKa85_3";

                // A skin with no listed path, such as a newly added enum value, throws here
                // instead of loading a wrong texture.
                default: throw new ArgumentOutOfRangeException("no texture for skin " + skin);
            }
        }

        /// <summary>
        /// Tier of a skin, decided by an explicit case per value; the enum name is not parsed, so a
        /// new skin needs its own case.
        /// </summary>
        public static SkinType GetSkinType(Skin skin)
        {
            switch (skin)
            {
                // Default is the only skin in the Stock tier, which is why GetPriceForSkin needs
                // no Stock case.
                case Skin.Default: return SkinType.Stock;

                case Skin.Ah1WCamouflage: return SkinType.Camouflage;
                case Skin.Ah1WIndividuality: return SkinType.Individuality;
                case Skin.Ah1WChaos: return SkinType.Chaos;
                case Skin.As332Individuality: return SkinType.Individuality;
                case Skin.As332Camouflage: return SkinType.Camouflage;
                case Skin.As332Chaos: return SkinType.Chaos;
                case Skin.Ah64Camouflage: return SkinType.Camouflage;
                case Skin.Ah64Individuality: return SkinType.Individuality;
                case Skin.Ah64Chaos: return SkinType.Chaos;
                case Skin.Ka50Individuality: return SkinType.Individuality;
                case Skin.Ka50Camouflage: return SkinType.Camouflage;
                case Skin.Ka50Chaos: return SkinType.Chaos;
                case Skin.X2Individuality: return SkinType.Individuality;
                case Skin.X2Camouflage: return SkinType.Camouflage;
                case Skin.X2Chaos: return SkinType.Chaos;
                case Skin.Uh60Camouflage: return SkinType.Camouflage;
                case Skin.Uh60Individuality: return SkinType.Individuality;
                case Skin.Uh60Chaos: return SkinType.Chaos;
                case Skin.Rah66Individuality: return SkinType.Individuality;
                case Skin.Rah66Camouflage: return SkinType.Camouflage;
                case Skin.Rah66Chaos: return SkinType.Chaos;
                case Skin.Ka58Individuality: return SkinType.Individuality;
                case Skin.Ka58Camouflage: return SkinType.Camouflage;
                case Skin.Ka58Chaos: return SkinType.Chaos;
                case Skin.At99Chaos: return SkinType.Chaos;
                case Skin.At99Individuality: return SkinType.Individuality;
                case Skin.At99Camouflage: return SkinType.Camouflage;
                case Skin.Ka52Individuality: return SkinType.Individuality;
                case Skin.Ka52Camouflage: return SkinType.Camouflage;
                case Skin.Ka52Chaos: return SkinType.Chaos;
                case Skin.Md500Camouflage: return SkinType.Camouflage;
                case Skin.Md500Individuality: return SkinType.Individuality;
                case Skin.Md500Chaos: return SkinType.Chaos;
                case Skin.Mi24Individuality: return SkinType.Individuality;
                case Skin.Mi24Camouflage: return SkinType.Camouflage;
                case Skin.Mi24Chaos: return SkinType.Chaos;
                case Skin.Mi28Individuality: return SkinType.Individuality;
                case Skin.Mi28Camouflage: return SkinType.Camouflage;
                case Skin.Mi28Chaos: return SkinType.Chaos;
                case Skin.Mi8Individuality: return SkinType.Individuality;
                case Skin.Mi8Camouflage: return SkinType.Camouflage;
                case Skin.Mi8Chaos: return SkinType.Chaos;
                case Skin.Pah2Individuality: return SkinType.Individuality;
                case Skin.Pah2Camouflage: return SkinType.Camouflage;
                case Skin.Pah2Chaos: return SkinType.Chaos;
                case Skin.Uh1Camouflage: return SkinType.Camouflage;
                case Skin.Uh1Individuality: return SkinType.Individuality;
                case Skin.Uh1Chaos: return SkinType.Chaos;
                case Skin.Ch14Camouflage: return SkinType.Camouflage;
                case Skin.Ch14Individuality: return SkinType.Individuality;
                case Skin.Ch14Chaos: return SkinType.Chaos;
                case Skin.W3ACamouflage: return SkinType.Camouflage;
                case Skin.W3AIndividuality: return SkinType.Individuality;
                case Skin.W3AChaos: return SkinType.Chaos;
                case Skin.LynxCamouflage: return SkinType.Camouflage;
                case Skin.LynxIndividuality: return SkinType.Individuality;
                case Skin.LynxChaos: return SkinType.Chaos;
                case Skin.Csh2Camouflage: return SkinType.Camouflage;
                case Skin.Csh2Individuality: return SkinType.Individuality;
                case Skin.Csh2Chaos: return SkinType.Chaos;
                case Skin.Ka85Camouflage: return SkinType.Camouflage;
                case Skin.Ka85Individuality: return SkinType.Individuality;
                case Skin.Ka85Chaos: return SkinType.Chaos;

                // Unlisted skins throw, so GetPriceForSkin relies on every dictionary key being
                // listed here.
                default: throw new ArgumentOutOfRangeException("no SkinType for skin " + skin);
            }
        }

        /// <summary>
        /// Ownership check against the pilot profile's helicopter skin collection.
        /// </summary>
        public static bool HasPilotSkin(Skin skin)
        {
            // Default counts as owned without touching the profile, so it can always be selected
            // even when the collection is empty.
            return skin == Skin.Default || Profile.Pilot.Helicopter.Skins.Contains(skin);
        }

        /// <summary>
        /// Picks a material path for Ka85 only. Any skin other than the three Ka85 paid skins,
        /// including skins of other models, gets the Ka85 default material.
        /// </summary>
        public static string GetPathForKa85Material(Skin skin)
        {
            // The start value equals the Default case, so the switch only needs to override it for
            // the Ka85 paid skins.
            string result = "Objects/Helicopters/Models/Materials/KA-85_skin";
            switch (skin)
            {
                case Skin.Default: 
                    result = "Objects/Helicopters/Models/Materials/KA-85_skin";
                    break;
                // Material numbering runs the other way from the texture suffixes: Chaos uses
                // skin1material and Camouflage skin3material, while textures give Camouflage _1
                // and Chaos _3.
                case Skin.Ka85Chaos:
                    result = "Objects/Helicopters/Materials/ka85skin1material";
                    break;
                case Skin.Ka85Individuality:
                    result = "Objects/Helicopters/Materials/ka85skin2material";
                    break;
                case Skin.Ka85Camouflage:
                    result = "Objects/Helicopters/Materials/ka85skin3material";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Stock texture per model, reached only through GetSkinTexturePath for Skin.Default. Paths
        /// are returned exactly as written, spaces included.
        /// </summary>
        private static string GetDefaultSkinTexturePath(HelicopterModelType helicopterModelType)
        {
            switch (helicopterModelType)
            {
                case HelicopterModelType.Ka52: return "Objects/Helicopters/Textures/ka 52 map";
                case HelicopterModelType.Ka58: return "Objects/Helicopters/Textures/ka-58 map";
                case HelicopterModelType.Ka85: return "Objects/Helicopters/Textures/KA-85";
                case HelicopterModelType.Mi24: return "Objects/Helicopters/Textures/mi-24 map";
                case HelicopterModelType.Mi28: return "Objects/Helicopters/Textures/Mi28_difus";
                case HelicopterModelType.Ah64: return "Objects/Helicopters/Textures/apache map";
                case HelicopterModelType.Uh1: return "Objects/Helicopters/Textures/uh-1map";
                case HelicopterModelType.Rah66: return "Objects/Helicopters/Textures/comanch map";
                // Rah66Shambi's stock look comes from the Skins folder as a fourth Rah66 skin
                // file, not from the Textures folder like the other models.
                case HelicopterModelType.Rah66Shambi: return "Objects/Helicopters/Skins/SkinRah66_4";
                case HelicopterModelType.As332: return "Objects/Helicopters/Textures/AS-332";
                case HelicopterModelType.Pah2: return "Objects/Helicopters/Textures/PAH-2";
                case HelicopterModelType.Ah1W: return "Objects/Helicopters/Textures/AH-1W ";
                case HelicopterModelType.Mi8: return "Objects/Helicopters/Textures/mi8";
                case HelicopterModelType.Md500: return "Objects/Helicopters/Textures/md 500 map";
                case HelicopterModelType.Ka50: return "Objects/Helicopters/Textures/Ka50-grey";
                case HelicopterModelType.Uh60: return "Objects/Helicopters/Textures/uh-60 map";
                case HelicopterModelType.At99: return "Objects/Helicopters/Textures/AT_map";
                case HelicopterModelType.X2: return "Objects/Helicopters/Textures/Rider_map";
                case HelicopterModelType.Ch14: return "Objects/Helicopters/Textures/CH-14 Aguilucho";
                case HelicopterModelType.W3A: return "Objects/Helicopters/Textures/W3a map";
                case HelicopterModelType.Lynx: return "Objects/Helicopters/Textures/Westland map";
                case HelicopterModelType.Csh2: return "Objects/Helicopters/Textures/CSH map";
                // Model types with no listed texture throw, so a model added to
                // GetPossibleSkinList also needs a case here before its Default skin can be shown.
                default: throw new ArgumentOutOfRangeException("no default skin path for " + helicopterModelType);
            }
        }
    }
}
