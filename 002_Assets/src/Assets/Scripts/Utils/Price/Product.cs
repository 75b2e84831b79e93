/*
 * Numbers products in separate ranges: helicopters from 0, boosts from 100, two server address
 * entries at 180 and 181, and rewards from 200.
 */
namespace Assets.Scripts.Utils.Price
{
    public enum Product
    {
        //HELICOPTER
        HelicopterX2,
        HelicopterUh60,
        HelicopterUh1,
        HelicopterRah66,
        HelicopterPah2,
        HelicopterMi8,
        HelicopterMi28,
        HelicopterMi24,
        HelicopterKa58,
        HelicopterKa52,
        HelicopterKa50,
        HelicopterAt99,
        HelicopterAs332,
        HelicopterAh64,
        HelicopterAh1W,
        HelicopterMd500,
        HelicopterCh14,
        HelicopterW3A,
        HelicopterLynx,
        HelicopterCsh2,
        /// <summary>
        /// HelicopterKa85 is 20; helicopters appended here must stay below 100 to keep clear of the
        /// boosts.
        /// </summary>
        HelicopterKa85,

        //boosts
        BootsGestureDay = 100,
        BootsGestureWeek,
        BootsGestureMonth,

        /// <summary>
        /// Each boost kind takes three consecutive values for Day, Week and Month: Gesture is
        /// 100–102, Repair 103–105, and so on up to Radar at 115–117.
        /// </summary>
        BootsRepairDay,
        BootsRepairWeek,
        BootsRepairMonth,


        BootsShieldDay,
        BootsShieldWeek,
        BootsShieldMonth,

        BootsSilverDay,
        BootsSilverWeek,
        BootsSilverMonth,


        BootsXpDay,
        BootsXpWeek,
        BootsXpMonth,

        BootsRadarDay,
        BootsRadarWeek,
        BootsRadarMonth,

        AmericanServerAddress = 180,
        EuropeServerAddress = 181,

        //Rewards
        RewardImmortal = 200,
        RewardBulletproof,
        RewardVendetta,
        RewardHeadhunter,
        RewardMassiveKiller,
        RewardAssasin,
        RewardProdigy,

        /// <summary>
        /// Gold variants follow the seven base rewards in the same order, so each is its base value
        /// plus 7; for example, RewardVendettaGold is 209.
        /// </summary>
        RewardImmortalGold,
        RewardBulletproofGold,
        RewardVendettaGold,
        RewardHeadhunterGold,
        RewardMassiveKillerGold,
        RewardAssasinGold,
        RewardProdigyGold,
        /// <summary>
        /// These three take 214 to 216 and have no Gold pair.
        /// </summary>
        RewardSniper,
        RewardExperienced,
        RewardWarrior
    }

}
