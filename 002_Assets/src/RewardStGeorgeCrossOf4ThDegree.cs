/*
 * Describes the fourth-degree St. George Cross with fixed English and Russian text, a single menu
 * texture and a NeedToPresent check that returns false. It mirrors the first-degree class; only
 * the reward value, the texture key, the degree wording and the helicopter count in the
 * descriptions differ.
 */
using UnityEngine;

public class RewardStGeorgeCrossOf4ThDegree : RewardBase
{
    public override Reward Reward
    {
        get { return global::Reward.StGeorgeCrossOf4ThDegree; }
    }

    public override Texture Texture
    {
        get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardStGeorgeCrossOf4ThDegree"]; }
    }

    protected override string DescriptionEng
    {
        get { return "Issued to the player who destroyed 500 helicopters."; }
    }

    protected override string DescriptionRus
    {
        get { return "Выдается игроку, уничтожившему более в общей сложности более 500 вертолетов."; }
    }

    protected override string NameEng
    {
        get { return "St. George Cross of 4th Degree"; }
    }

    protected override string NameRus
    {
        get { return "Георгиевский Крест 4ой Степени"; }
    }

    /// <summary>
    /// The check ignores the player's statistics and always returns false.
    /// </summary>
    public static bool NeedToPresent()
    {
        return false;
    }
}
