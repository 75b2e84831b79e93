/*
 * Defines the Air Force Medal of Honor by giving its Reward value, the menu texture looked up by
 * its path, and fixed English and Russian name and description strings through RewardBase's
 * protected text overrides.
 */
using UnityEngine;

public class RewardAirForceMedalOfHonor : RewardBase
{
    #region Constructors

    public RewardAirForceMedalOfHonor()
        : base()
    {

    }

    #endregion


    #region Properties

    public override Reward Reward
    {
        get { return Reward.AirForceMedalOfHonor; }
    }

    public override Texture Texture
    {
        get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardAirForceMedalOfHonor"]; }
    }

    protected override string DescriptionEng
    {
        get
        {
            // The condition text lives only in these string literals, so a change to the kill or
            // death numbers must be made in both the English and the Russian versions.
            return
                "Issued to the player who destroyed 20 helicopters and got 5 deaths or less, 5 of 20 helicopters must be of higher level than player’s helicopter.";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return
                "Выдается игроку, сбившему 20 вертолетов за раунд и получившему менее 5 смертей, 5 из 20 вертолетов должны быть выше уровня вертолета игрока.";
        }
    }

    protected override string NameEng
    {
        get { return "Air Force Medal of Honor"; }
    }

    protected override string NameRus
    {
        get { return "Медаль за Отвагу Военно-воздушных Сил"; }
    }

    #endregion
}
