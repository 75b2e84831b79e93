/*
 * Supplies the Purple Heart Medal's Reward value, its menu texture path, and fixed English and
 * Russian names and descriptions through protected overrides. It extends RewardBase directly, and
 * its stated award conditions exist only as description text.
 */
using Assets.Scripts.Localization;
using UnityEngine;

public class RewardPurpleHeartMedal : RewardBase
{
    public RewardPurpleHeartMedal()
    {
    }

    public override Reward Reward
    {
        get { return Reward.PurpleHeartMedal; }
    }

    public override Texture Texture
    {
        get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardPurpleHeartMedal"]; }
    }

    protected override string DescriptionEng
    {
        get { return "Issued to the player who destroyed 5 helicopters without being killed in one round."; }
    }

    protected override string DescriptionRus
    {
        get { return "Выдается игроку, сбившему более 5 вертолетов при этом ни разу не умерев."; }
    }

    protected override string NameEng
    {
        get { return "Purple Heart Medal"; }
    }

    protected override string NameRus
    {
        get { return "Медаль Пурпурное Сердце"; }
    }
}
