/*
 * Defines the Air Force Cross medal by supplying its Reward value, its menu texture looked up by
 * path, and fixed English and Russian name and description strings through RewardBase's protected
 * text properties.
 */
using UnityEngine;

public class RewardAirForceCross : RewardBase
{
    #region Constructors

    public RewardAirForceCross()
        : base()
    {

    }

    #endregion


    #region Properties

    public override Reward Reward
    {
        get { return Reward.AirForceCross; }
    }

    public override Texture Texture
    {
        get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardAirForceCross"]; }
    }

    protected override string DescriptionEng
    {
        // The text is hard-coded here instead of coming from LocalizationManager, so each language
        // is edited in this class.
        get { return "Issued to the player who destroyed 5 helicopters of two levels higher than player’s helicopter."; }
    }

    protected override string DescriptionRus
    {
        get
        {
            return
                "Выдается игроку, сбившему в одном раунде 5 вертолетов выше на два уровня вертолета игрока.";
        }
    }

    protected override string NameEng
    {
        get { return "Air Force Cross"; }
    }

    protected override string NameRus
    {
        get { return "Крест военно-воздушных сил"; }
    }

    #endregion
}
