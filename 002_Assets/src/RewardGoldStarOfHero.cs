/*
 * Defines the Gold Star of Hero by supplying its Reward value, the menu texture looked up by its
 * path, and fixed English and Russian name and description strings through RewardBase's protected
 * text overrides.
 */
using UnityEngine;

public class RewardGoldStarOfHero : RewardBase
{
    #region Constructors

    public RewardGoldStarOfHero()
        : base()
    {

    }

    #endregion


    #region Properties

    public override Reward Reward
    {
        get { return Reward.GoldStarOfHero; }
    }

    public override Texture Texture
    {
        get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardGoldStarOfHero"]; }
    }

    protected override string DescriptionEng
    {
        get
        {
            // The 1500-kill and 65% figures exist only in these literals, so the English and
            // Russian texts must be kept matching by hand.
            return
                "Issued to the player who destroyed 1500 helicopters, having 65% of efficiency (death to kill ratio).";
        }
    }

    protected override string DescriptionRus
    {
        get
        {
            return
                "Выдается игроку, уничтожившему более 1500 вертолетов, имея эффективность не менее 65% (соотношение убийств к смертям).";
        }
    }

    protected override string NameEng
    {
        get { return "«Gold Star» of Hero"; }
    }

    protected override string NameRus
    {
        get { return "«Золотая звезда» Героя"; }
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
