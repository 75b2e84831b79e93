/*
 * Describes the first-degree St. George Cross reward with fixed English and Russian names and
 * descriptions and one menu texture. Its NeedToPresent check returns false, so this class itself
 * never asks for the reward to be presented.
 */
using UnityEngine;

public class RewardStGeorgeCrossOf1StDegree : RewardBase
{
    public override Reward Reward
    {
        get { return global::Reward.StGeorgeCrossOf1StDegree; }
    }

    public override Texture Texture
    {
        get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardStGeorgeCrossOf1StDegree"]; }
    }

    protected override string DescriptionEng
    {
        // These strings are hard-coded instead of localized, and the Russian text says "more than
        // 1000" while the English one says exactly 1000.
        get { return "Issued to the player who destroyed 1000 helicopters."; }
    }

    protected override string DescriptionRus
    {
        get { return "Выдается игроку, уничтожившему более 1000 вертолетов."; }
    }

    protected override string NameEng
    {
        get { return "St. George Cross of 1st Degree"; }
    }

    protected override string NameRus
    {
        get { return "Георгиевский Крест 1ой Степени"; }
    }

    public static bool NeedToPresent()
    {
        return false;
    }
}
