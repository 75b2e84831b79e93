/*
 * Maps each HelicopterModelType value to a Unity Resources path and loads the asset at that path,
 * in three variants: the main prefab, a ' cockpit' prefab and a ' sh' prefab used by the hangar
 * loader. HelicopterPrefab holds only string constants. HelicopterUtils chooses one of them with a
 * switch on the model and passes it to UnityEngine.Resources.Load. The three loaders share no
 * state and can be called in any order. Each returns the loaded asset as a plain Object without
 * instantiating it, so callers cast it and create scene copies themselves.
 */
using UnityEngine;

namespace Assets.Resources.Objects.Helicopters.Scripts
{
    /// <summary>
    /// Holds only compile-time constants, so the strings are copied into every place that uses
    /// them. Paths are relative to a Resources folder and carry no file extension, which is the
    /// form Resources.Load expects.
    /// </summary>
    public class HelicopterPrefab
    {
        /// <summary>
        /// Each model has up to three entries: the base path, the same path with ' sh' appended,
        /// and, in the group further down, the same path with ' cockpit' appended. The space before
        /// each suffix is part of the asset name and must match the asset's name exactly.
        /// </summary>
        public const string Ah1W = "Objects/Helicopters/Prefabs/heli_ah1w";
        public const string Ah1WSh = "Objects/Helicopters/Prefabs/heli_ah1w sh";
        /// <summary>
        /// The file name here does not follow the constant name, and the same holds for Rah66 and
        /// Lynx below. Search for the string, not the constant name, when locating one of these
        /// assets.
        /// </summary>
        public const string Ah64 = "Objects/Helicopters/Prefabs/heli_apache";
        public const string Ah64Sh = "Objects/Helicopters/Prefabs/heli_apache sh";
        public const string As332 = "Objects/Helicopters/Prefabs/heli_as332";
        public const string As332Sh = "Objects/Helicopters/Prefabs/heli_as332 sh";
        public const string At99 = "Objects/Helicopters/Prefabs/heli_at99";
        public const string At99Sh = "Objects/Helicopters/Prefabs/heli_at99 sh";
        public const string Ka50 = "Objects/Helicopters/Prefabs/heli_ka50";
        public const string Ka50Sh = "Objects/Helicopters/Prefabs/heli_ka50 sh";
        public const string Ka52 = "Objects/Helicopters/Prefabs/heli_ka52";
        public const string Ka52Sh = "Objects/Helicopters/Prefabs/heli_ka52 sh";
        public const string Ka58 = "Objects/Helicopters/Prefabs/heli_ka58";
        public const string Ka58Sh = "Objects/Helicopters/Prefabs/heli_ka58 sh";
        public const string Ka85 = "Objects/Helicopters/Prefabs/heli_ka85";
        public const string Ka85Sh = "Objects/Helicopters/Prefabs/heli_ka85 sh";
        public const string Md500 = "Objects/Helicopters/Prefabs/heli_md500";
        public const string Md500Sh = "Objects/Helicopters/Prefabs/heli_md500 sh";
        public const string Mi24 = "Objects/Helicopters/Prefabs/heli_mi24";
        public const string Mi24Sh = "Objects/Helicopters/Prefabs/heli_mi24 sh";
        public const string Mi28 = "Objects/Helicopters/Prefabs/heli_mi28";
        public const string Mi28Sh = "Objects/Helicopters/Prefabs/heli_mi28 sh";
        public const string Mi8 = "Objects/Helicopters/Prefabs/heli_mi8";
        public const string Mi8Sh = "Objects/Helicopters/Prefabs/heli_mi8 sh";
        public const string Pah2 = "Objects/Helicopters/Prefabs/heli_pah2";
        public const string Pah2Sh = "Objects/Helicopters/Prefabs/heli_pah2 sh";
        public const string Rah66 = "Objects/Helicopters/Prefabs/heli_comanche";
        public const string Rah66Sh = "Objects/Helicopters/Prefabs/heli_comanche sh";
        public const string Uh1 = "Objects/Helicopters/Prefabs/heli_uh1";
        public const string Uh1Sh = "Objects/Helicopters/Prefabs/heli_uh1 sh";
        public const string Uh60 = "Objects/Helicopters/Prefabs/heli_uh60";
        public const string Uh60Sh = "Objects/Helicopters/Prefabs/heli_uh60 sh";
        /// <summary>
        /// Models from here down are in the same pattern of base and ' sh' pairs, and each has a
        /// matching cockpit entry below.
        /// </summary>
        public const string X2 = "Objects/Helicopters/Prefabs/heli_x2";
        public const string X2Sh = "Objects/Helicopters/Prefabs/heli_x2 sh";
        public const string Ch14 = "Objects/Helicopters/Prefabs/heli_ch14";
        public const string Ch14Sh = "Objects/Helicopters/Prefabs/heli_ch14 sh";
        public const string W3A = "Objects/Helicopters/Prefabs/heli_w3a";
        public const string W3ASh = "Objects/Helicopters/Prefabs/heli_w3a sh";
        public const string Lynx = "Objects/Helicopters/Prefabs/heli_westland";
        public const string LynxSh = "Objects/Helicopters/Prefabs/heli_westland sh";
        /// <summary>
        /// The file name drops the digit in the constant name: both Csh2 paths end in heli_csh.
        /// </summary>
        public const string Csh2 = "Objects/Helicopters/Prefabs/heli_csh";
        public const string Csh2Sh = "Objects/Helicopters/Prefabs/heli_csh sh";
        /// <summary>
        /// Cockpit entries cover the same models as the lists above except Ka85, which has no
        /// cockpit constant of its own.
        /// </summary>
        public const string Ah1WCockpit = "Objects/Helicopters/Prefabs/heli_ah1w cockpit";
        public const string Ah64Cockpit = "Objects/Helicopters/Prefabs/heli_apache cockpit";
        public const string As332Cockpit = "Objects/Helicopters/Prefabs/heli_as332 cockpit";
        public const string At99Cockpit = "Objects/Helicopters/Prefabs/heli_at99 cockpit";
        public const string Ka50Cockpit = "Objects/Helicopters/Prefabs/heli_ka50 cockpit";
        public const string Ka52Cockpit = "Objects/Helicopters/Prefabs/heli_ka52 cockpit";
        public const string Ka58Cockpit = "Objects/Helicopters/Prefabs/heli_ka58 cockpit";
        public const string Md500Cockpit = "Objects/Helicopters/Prefabs/heli_md500 cockpit";
        public const string Mi24Cockpit = "Objects/Helicopters/Prefabs/heli_mi24 cockpit";
        public const string Mi28Cockpit = "Objects/Helicopters/Prefabs/heli_mi28 cockpit";
        public const string Mi8Cockpit = "Objects/Helicopters/Prefabs/heli_mi8 cockpit";
        public const string Pah2Cockpit = "Objects/Helicopters/Prefabs/heli_pah2 cockpit";
        public const string Rah66Cockpit = "Objects/Helicopters/Prefabs/heli_comanche cockpit";
        public const string Uh1Cockpit = "Objects/Helicopters/Prefabs/heli_uh1 cockpit";
        public const string Uh60Cockpit = "Objects/Helicopters/Prefabs/heli_uh60 cockpit";
        public const string X2Cockpit = "Objects/Helicopters/Prefabs/heli_x2 cockpit";
        public const string Ch14Cockpit = "Objects/Helicopters/Prefabs/heli_ch14 cockpit";
        public const string W3ACockpit = "Objects/Helicopters/Prefabs/heli_w3a cockpit";
        public const string LynxCockpit = "Objects/Helicopters/Prefabs/heli_westland cockpit";
        public const string Csh2Cockpit = "Objects/Helicopters/Prefabs/heli_csh cockpit";
    }

    /// <summary>
    /// Static loaders keyed by HelicopterModelType. They differ only in which group of
    /// HelicopterPrefab constants their switch reads, and they share the same special cases.
    /// </summary>
    public static class HelicopterUtils
    {
        /// <summary>
        /// Returns the main prefab for the model. An enum value without its own case falls to the
        /// default and loads the Md500 prefab instead of failing. A model added to the enum
        /// therefore needs a case here, or it quietly appears as an Md500.
        /// </summary>
        public static Object LoadHelicopter(HelicopterModelType helicopterModelType)
        {
            // Declared without a value; every branch of the switch, the default included, assigns
            // it before use, and the compiler checks this.
            string path;
            switch (helicopterModelType)
            {
                case HelicopterModelType.Ka52:
                    path = HelicopterPrefab.Ka52;
                    break;
                case HelicopterModelType.Ka58:
                    path = HelicopterPrefab.Ka58;
                    break;
                case HelicopterModelType.Ka85:
                    path = HelicopterPrefab.Ka85;
                    break;
                case HelicopterModelType.Mi24:
                    path = HelicopterPrefab.Mi24;
                    break;
                case HelicopterModelType.Mi28:
                    path = HelicopterPrefab.Mi28;
                    break;
                case HelicopterModelType.Rah66:
                    path = HelicopterPrefab.Rah66;
                    break;
                case HelicopterModelType.Ah64:
                    path = HelicopterPrefab.Ah64;
                    break;
                case HelicopterModelType.Uh1:
                    path = HelicopterPrefab.Uh1;
                    break;
                case HelicopterModelType.As332:
                    path = HelicopterPrefab.As332;
                    break;
                case HelicopterModelType.Pah2:
                    path = HelicopterPrefab.Pah2;
                    break;
                case HelicopterModelType.Ah1W:
                    path = HelicopterPrefab.Ah1W;
                    break;
                case HelicopterModelType.Mi8:
                    path = HelicopterPrefab.Mi8;
                    break;
                case HelicopterModelType.Md500:
                    path = HelicopterPrefab.Md500;
                    break;
                case HelicopterModelType.Ka50:
                    path = HelicopterPrefab.Ka50;
                    break;
                case HelicopterModelType.Uh60:
                    path = HelicopterPrefab.Uh60;
                    break;
                case HelicopterModelType.At99:
                    path = HelicopterPrefab.At99;
                    break;
                case HelicopterModelType.X2:
                    path = HelicopterPrefab.X2;
                    break;
                case HelicopterModelType.Ch14:
                    path = HelicopterPrefab.Ch14;
                    break;
                case HelicopterModelType.W3A:
                    path = HelicopterPrefab.W3A;
                    break;
                case HelicopterModelType.Lynx:
                    path = HelicopterPrefab.Lynx;
                    break;
                case HelicopterModelType.Csh2:
                    path = HelicopterPrefab.Csh2;
                    break;
                // Rah66Shambi shares the Rah66 path, so both enum values load the same asset.
                case HelicopterModelType.Rah66Shambi:
                    path = HelicopterPrefab.Rah66;
                    break;
                // Fallback for any unlisted value. It is the Md500 prefab, the same asset the
                // explicit Md500 case returns.
                default:
                    path = HelicopterPrefab.Md500;
                    break;
            }
            // Resources.Load returns null when nothing exists at the path. A renamed or moved
            // prefab therefore shows up as a null result here, not as an exception.
            return UnityEngine.Resources.Load(path);
        }

        /// <summary>
        /// Same mapping as LoadHelicopter, but to the ' cockpit' assets, with the same Rah66Shambi
        /// sharing and the same Md500 fallback.
        /// </summary>
        public static Object LoadHelicopterCockpit(HelicopterModelType helicopterModelType)
        {
            string path;
            switch (helicopterModelType)
            {
                case HelicopterModelType.Ka52:
                    path = HelicopterPrefab.Ka52Cockpit;
                    break;
                case HelicopterModelType.Ka58:
                    path = HelicopterPrefab.Ka58Cockpit;
                    break;
                // Ka85 has no cockpit path of its own, so this case returns the Ka58 cockpit
                // asset.
                case HelicopterModelType.Ka85:
                    path = HelicopterPrefab.Ka58Cockpit;
                    break;
                case HelicopterModelType.Mi24:
                    path = HelicopterPrefab.Mi24Cockpit;
                    break;
                case HelicopterModelType.Mi28:
                    path = HelicopterPrefab.Mi28Cockpit;
                    break;
                case HelicopterModelType.Rah66:
                    path = HelicopterPrefab.Rah66Cockpit;
                    break;
                case HelicopterModelType.Ah64:
                    path = HelicopterPrefab.Ah64Cockpit;
                    break;
                case HelicopterModelType.Uh1:
                    path = HelicopterPrefab.Uh1Cockpit;
                    break;
                case HelicopterModelType.As332:
                    path = HelicopterPrefab.As332Cockpit;
                    break;
                case HelicopterModelType.Pah2:
                    path = HelicopterPrefab.Pah2Cockpit;
                    break;
                case HelicopterModelType.Ah1W:
                    path = HelicopterPrefab.Ah1WCockpit;
                    break;
                case HelicopterModelType.Mi8:
                    path = HelicopterPrefab.Mi8Cockpit;
                    break;
                case HelicopterModelType.Md500:
                    path = HelicopterPrefab.Md500Cockpit;
                    break;
                case HelicopterModelType.Ka50:
                    path = HelicopterPrefab.Ka50Cockpit;
                    break;
                case HelicopterModelType.Uh60:
                    path = HelicopterPrefab.Uh60Cockpit;
                    break;
                case HelicopterModelType.At99:
                    path = HelicopterPrefab.At99Cockpit;
                    break;
                case HelicopterModelType.X2:
                    path = HelicopterPrefab.X2Cockpit;
                    break;
                case HelicopterModelType.Ch14:
                    path = HelicopterPrefab.Ch14Cockpit;
                    break;
                case HelicopterModelType.W3A:
                    path = HelicopterPrefab.W3ACockpit;
                    break;
                case HelicopterModelType.Lynx:
                    path = HelicopterPrefab.LynxCockpit;
                    break;
                case HelicopterModelType.Csh2:
                    path = HelicopterPrefab.Csh2Cockpit;
                    break;

                // Rah66Shambi again resolves to the Rah66 asset, here its cockpit.
                case HelicopterModelType.Rah66Shambi:
                    path = HelicopterPrefab.Rah66Cockpit;
                    break;
                // Unlisted values get the Md500 cockpit, matching the fallback of the other two
                // loaders.
                default:
                    path = HelicopterPrefab.Md500Cockpit;
                    break;
            }
            // Returns null if no cockpit asset is found at the chosen path.
            return UnityEngine.Resources.Load(path);
        }

        /// <summary>
        /// Same mapping as the other loaders, but to the ' sh' paths, which are the hangar
        /// versions. A given model reaches all three asset kinds through one enum value.
        /// </summary>
        public static Object LoadHelicopterForHangar(HelicopterModelType helicopterModelType)
        {
            string path;
            switch (helicopterModelType)
            {
                case HelicopterModelType.Ka52:
                    path = HelicopterPrefab.Ka52Sh;
                    break;
                case HelicopterModelType.Ka58:
                    path = HelicopterPrefab.Ka58Sh;
                    break;
                case HelicopterModelType.Ka85:
                    path = HelicopterPrefab.Ka85Sh;
                    break;
                case HelicopterModelType.Mi24:
                    path = HelicopterPrefab.Mi24Sh;
                    break;
                case HelicopterModelType.Mi28:
                    path = HelicopterPrefab.Mi28Sh;
                    break;
                case HelicopterModelType.Rah66:
                    path = HelicopterPrefab.Rah66Sh;
                    break;
                case HelicopterModelType.Ah64:
                    path = HelicopterPrefab.Ah64Sh;
                    break;
                case HelicopterModelType.Uh1:
                    path = HelicopterPrefab.Uh1Sh;
                    break;
                case HelicopterModelType.As332:
                    path = HelicopterPrefab.As332Sh;
                    break;
                case HelicopterModelType.Pah2:
                    path = HelicopterPrefab.Pah2Sh;
                    break;
                case HelicopterModelType.Ah1W:
                    path = HelicopterPrefab.Ah1WSh;
                    break;
                case HelicopterModelType.Mi8:
                    path = HelicopterPrefab.Mi8Sh;
                    break;
                case HelicopterModelType.Md500:
                    path = HelicopterPrefab.Md500Sh;
                    break;
                case HelicopterModelType.Ka50:
                    path = HelicopterPrefab.Ka50Sh;
                    break;
                case HelicopterModelType.Uh60:
                    path = HelicopterPrefab.Uh60Sh;
                    break;
                case HelicopterModelType.At99:
                    path = HelicopterPrefab.At99Sh;
                    break;
                case HelicopterModelType.X2:
                    path = HelicopterPrefab.X2Sh;
                    break;
                case HelicopterModelType.Ch14:
                    path = HelicopterPrefab.Ch14Sh;
                    break;
                case HelicopterModelType.W3A:
                    path = HelicopterPrefab.W3ASh;
                    break;
                case HelicopterModelType.Lynx:
                    path = HelicopterPrefab.LynxSh;
                    break;
                case HelicopterModelType.Csh2:
                    path = HelicopterPrefab.Csh2Sh;
                    break;
                // Shares the Rah66 hangar asset, as in the other two loaders.
                case HelicopterModelType.Rah66Shambi:
                    path = HelicopterPrefab.Rah66Sh;
                    break;
                // Unlisted values show the Md500 hangar asset.
                default:
                    path = HelicopterPrefab.Md500Sh;
                    break;
            }
            // Returns null if the hangar asset is missing.
            return UnityEngine.Resources.Load(path);
        }
    }
}
