/*
 * Defines the Bronze Star Medal by supplying its Reward value, the menu texture looked up by its
 * path, and fixed English and Russian name and description strings through RewardBase's protected
 * text overrides.
 */
using UnityEngine;

public class RewardBronzeStarMedal : RewardBase
{
    #region Constructors

    public RewardBronzeStarMedal()
        : base()
    {

    }

    #endregion


    #region Properties

    public override Reward Reward
    {
        get { return Reward.BronzeStarMedal; }
    }

    public override Texture Texture
    {
        get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardBronzeStarMedal"]; }
    }

    protected override string DescriptionEng
    {
        get { return "Issued to the player who took part in 500 multiplayer combats."; }
    }

    protected override string DescriptionRus
    {
        get
        {
            return
                "Выдается игроку, принявшему участие в 500 сражениях в режиме мультиплеер.";
        }
    }

    protected override string NameEng
    {
        get { return "Bronze Star Medal"; }
    }

    protected override string NameRus
    {
        get { return "Медаль «Бронзовая Звезда»"; }
    }

    #endregion


    #region Methods

    /// <summary>
    /// Returns false regardless of any player or multiplayer state.
    /// </summary>
    public static bool NeedToPresent()
    {
        return false;
    }

    #endregion
}
