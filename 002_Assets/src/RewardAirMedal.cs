/*
 * Defines the Air Medal by supplying its Reward value, the menu texture looked up by path, and
 * hard-coded English and Russian name and description strings through RewardBase's protected text
 * properties.
 */
using UnityEngine;

public class RewardAirMedal : RewardBase
{
    #region Constructors

    public RewardAirMedal()
        : base()
    {

    }

    #endregion


    #region Properties

    public override Reward Reward
    {
        get { return Reward.AirMedal; }
    }

    public override Texture Texture
    {
        get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardAirMedal"]; }
    }

    protected override string DescriptionEng
    {
        get { return "Issued to the player who accomplished all single player missions on all difficulty levels."; }
    }

    protected override string DescriptionRus
    {
        get
        {
            return
                "Выдается игроку, выполнившему все миссии на всех уровнях сложности в режиме одиночной игры.";
        }
    }

    protected override string NameEng
    {
        get { return "Air Medal"; }
    }

    protected override string NameRus
    {
        get { return "Авиационная Медаль"; }
    }

    #endregion


    #region Methods

    /// <summary>
    /// Returns false regardless of any player or profile state.
    /// </summary>
    public static bool NeedToPresent()
    {
        return false;
    }

    #endregion
}
