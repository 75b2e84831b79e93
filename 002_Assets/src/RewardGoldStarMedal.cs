/*
 * Defines the Gold Star Medal by supplying its Reward value, the menu texture looked up by its
 * path, and fixed English and Russian name and description strings through RewardBase's protected
 * text overrides.
 */
using UnityEngine;

public class RewardGoldStarMedal : RewardBase
{
    #region Constructors

    public RewardGoldStarMedal()
        : base()
    {

    }

    #endregion


    #region Properties

    public override Reward Reward
    {
        get { return Reward.GoldStarMedal; }
    }

    public override Texture Texture
    {
        get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardGoldStarMedal"]; }
    }

    protected override string DescriptionEng
    {
        get
        {
            // The kill count and efficiency percentage exist only in these literals, so the
            // English and Russian texts must be kept matching by hand.
            return
                "Issued to the player who destroyed 500 helicopters, having 60% of efficiency (death to kill ratio).";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return
                "Выдается игроку, уничтожившему более 500 вертолетов и эффективность которого не менее 60% (соотношение фрагов к смертям).";
        }
    }

    protected override string NameEng
    {
        get { return "Gold Star Medal"; }
    }

    protected override string NameRus
    {
        get { return "Медаль «Золотая Звезда»"; }
    }

    #endregion


    #region Methods

    /// <summary>
    /// Returns false regardless of kills or efficiency.
    /// </summary>
    public static bool NeedToPresent()
    {
        return false;
    }

    #endregion
}
