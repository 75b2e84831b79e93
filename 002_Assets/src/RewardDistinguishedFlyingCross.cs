/*
 * Defines the Distinguished Flying Cross by supplying its Reward value, the menu texture looked up
 * by path, and fixed English and Russian name and description strings through RewardBase's
 * protected text properties.
 */
using UnityEngine;

public class RewardDistinguishedFlyingCross : RewardBase
{
    #region Constructors

    public RewardDistinguishedFlyingCross()
        : base()
    {

    }

    #endregion


    #region Properties

    public override Reward Reward
    {
        get { return Reward.DistinguishedFlyingCross; }
    }

    public override Texture Texture
    {
        get
        {
            return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardDistinguishedFlyingCross"];
        }
    }

    protected override string DescriptionEng
    {
        // The 20-hour figure appears only in this text and in the Russian text below; both need
        // editing together if it changes.
        get { return "Issued to the player who has 20 flight hours."; }
    }

    protected override string DescriptionRus
    {
        get { return "Выдается игроку, налетавшему в общей сложности 20 и более часов летного времени."; }
    }

    protected override string NameEng
    {
        get { return "Distinguished Flying Cross"; }
    }

    protected override string NameRus
    {
        get { return "Крест «За летные боевые заслуги»"; }
    }

    #endregion


    #region Methods

    /// <summary>
    /// Returns false without reading any flight time.
    /// </summary>
    public static bool NeedToPresent()
    {
        return false;
    }

    #endregion
}
