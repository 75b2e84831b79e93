/*
 * Maps each HelicopterModelType value to a new instance of that model's data class, so callers can
 * read its base stats and upgrade bonuses. HitPointsHelper, RocketHelper and SpeedHelper call it
 * once per model to work out both per-level stat totals and the largest total across every model.
 * Any value without its own case gets Md500Data.
 */
using Assets.Resources.Objects.Helicopters.Scripts.Info.Data;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info
{
    public static class HelicopterModelTypeDataFactory
    {
        /// <summary>
        /// Every call allocates a new data object and nothing is cached, so a caller that needs
        /// several fields should keep the returned instance instead of calling again.
        /// </summary>
        public static HelicopterModelTypeDataBase GetHelicopterModelTypeData(HelicopterModelType helicopterModelType)
        {
            switch (helicopterModelType)
            {
                case HelicopterModelType.Ka52:
                    return new Ka52Data();
                case HelicopterModelType.Ka58:
                    return new Ka58Data();
                case HelicopterModelType.Mi24:
                    return new Mi24Data();
                case HelicopterModelType.Mi28:
                    return new Mi28Data();
                case HelicopterModelType.Ah64:
                    return new Ah64Data();
                case HelicopterModelType.Uh1:
                    return new Uh1Data();
                case HelicopterModelType.Rah66:
                    return new Rah66Data();
                case HelicopterModelType.As332:
                    return new As332Data();
                case HelicopterModelType.Pah2:
                    return new Pah2Data();
                case HelicopterModelType.Ah1W:
                    return new Ah1WData();
                case HelicopterModelType.Mi8:
                    return new Mi8Data();
                case HelicopterModelType.Md500:
                    return new Md500Data();
                case HelicopterModelType.Ka50:
                    return new Ka50Data();
                case HelicopterModelType.Uh60:
                    return new Uh60Data();
                case HelicopterModelType.At99:
                    return new At99Data();
                case HelicopterModelType.X2:
                    return new X2Data();
                case HelicopterModelType.Ch14:
                    return new Ch14Data();
                case HelicopterModelType.W3A:
                    return new W3AData();
                case HelicopterModelType.Lynx:
                    return new LynxData();
                case HelicopterModelType.Csh2:
                    return new Csh2Data();
                case HelicopterModelType.Rah66Shambi:
                    return new Rah66ShambiData();
                case HelicopterModelType.Ka85:
                    return new Ka85Data();
                // An enum value without a case here, including one added later, gets Md500 stats
                // instead of an error. An enum loop like the MaxValue helpers then counts Md500's
                // figures again for that value.
                default:
                    return new Md500Data();
            }
        }
    }
}
