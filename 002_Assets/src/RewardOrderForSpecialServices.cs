/*
 * Defines the Order for Special Services reward with its Reward value, a menu texture found by
 * path, and fixed English and Russian text given through protected overrides.
 */
using UnityEngine;

public class RewardOrderForSpecialServices : RewardBase
{
    public RewardOrderForSpecialServices()
    {
    }

    public override Reward Reward
    {
        get { return Reward.OrderForSpecialServices; }
    }

    public override Texture Texture
    {
        get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardOrderForSpecialServices"]; }
    }

    protected override string DescriptionEng
    {
        get { return "Issued to the player who destroyed 200 helicopters."; }
    }

    protected override string DescriptionRus
    {
        get { return "Выдается игроку, уничтожившему в общей сложности более 200 вертолетов."; }
    }

    protected override string NameEng
    {
        get { return "Order for Special Services"; }
    }

    protected override string NameRus
    {
        get { return "Орден за Особые Заслуги"; }
    }

    /// <summary>
    /// Always reports false, without reading any pilot data, so a caller using it never presents
    /// this order.
    /// </summary>
    public static bool NeedToPresent()
    {
        return false;
    }
}
