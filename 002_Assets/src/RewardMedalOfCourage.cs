/*
 * Defines the Medal of Courage reward with fixed English and Russian names and descriptions
 * supplied through protected overrides, its Reward value, and a menu texture fetched by path from
 * the shared texture table. It derives directly from RewardBase, so the IsRoundReward override in
 * RewardRoundBase does not apply to it.
 */
using Assets.Scripts.Localization;
using UnityEngine;

public class RewardMedalOfCourage : RewardBase
{
    public RewardMedalOfCourage()
    {
    }

    public override Reward Reward
    {
        get { return Reward.MedalOfCourage; }
    }

    public override Texture Texture
    {
        get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardMedalOfCourage"]; }
    }

    protected override string DescriptionEng
    {
        get { return "Issued to the player who destroyed 10 or more helicopters and got less than 5 deaths in one round."; }
    }

    protected override string DescriptionRus
    {
        get { return "Выдается за уничтожение в бою более 10 вертолетов и менее 5 смертей."; }
    }

    protected override string NameEng
    {
        get { return "Medal of Courage"; }
    }

    protected override string NameRus
    {
        get { return "Медаль за Мужество"; }
    }
}
