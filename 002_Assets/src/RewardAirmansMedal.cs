/*
 * Defines the Airman's Medal by supplying its Reward value, the menu texture looked up by path,
 * and fixed English and Russian name and description strings through RewardBase's protected text
 * properties.
 */
using UnityEngine;

public class RewardAirmansMedal : RewardBase
{
    #region Constructors

    public RewardAirmansMedal()
        : base()
    {

    }

    #endregion


    #region Properties

    public override Reward Reward
    {
        get { return Reward.AirmansMedal; }
    }

    public override Texture Texture
    {
        get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardAirmansMedal"]; }
    }

    protected override string DescriptionEng
    {
        get { return "Issued to the player who bought all helicopters in the game."; }
    }

    protected override string DescriptionRus
    {
        get { return "Выдается игроку, купившему все вертолеты в игре."; }
    }

    protected override string NameEng
    {
        get { return "Airman’s Medal"; }
    }

    protected override string NameRus
    {
        get { return "Медаль Заслуженного Летчика"; }
    }

    #endregion


    #region Methods

    /// <summary>
    /// Returns false unconditionally, without consulting any player data.
    /// </summary>
    public static bool NeedToPresent()
    {
        return false;
    }

    #endregion
}
