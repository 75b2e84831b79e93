/*
 * Supplies the Nesterov Medal's Reward value, its menu texture path, and fixed English and Russian
 * names and descriptions through protected overrides. It derives directly from RewardBase rather
 * than RewardRoundBase, and no code here checks the award conditions.
 */
using Assets.Scripts.Localization;
using UnityEngine;

public class RewardNesterovMedal : RewardBase
{
    public RewardNesterovMedal()
    {
    }

    public override Reward Reward
    {
        get { return Reward.NesterovMedal; }
    }

    public override Texture Texture
    {
        get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardNesterovMedal"]; }
    }

    protected override string DescriptionEng
    {
        get { return "Issued to the player who destroyed 10 helicopters or more and without being killed in one round."; }
    }

    protected override string DescriptionRus
    {
        get { return "Выдается, если игрок уничтожил более 10 вертолетов и ни разу не умер."; }
    }

    protected override string NameEng
    {
        get { return "Nesterov Medal"; }
    }

    protected override string NameRus
    {
        get { return "Медаль Нестерова"; }
    }
}
