/*
 * Defines the Medal of Order for Services to Motherland reward: its Reward value, a texture looked
 * up by path, and fixed English and Russian name and description text through protected overrides.
 * It also adds a static NeedToPresent check.
 */
using Assets.Scripts.Localization;
using UnityEngine;

public class RewardMedalOfOrderForServicesToMotherland : RewardBase
{
    public RewardMedalOfOrderForServicesToMotherland()
    {
    }

    public override Reward Reward
    {
        get { return Reward.MedalOfOrderForServicesToMotherland; }
    }

    public override Texture Texture
    {
        get { return CommonGameObject.Instance.MenuAndGameTextures["GUI/Textures/Menu3/MenuRewardMedalOfOrderForServicesToMotherland"]; }
    }

    protected override string DescriptionEng
    {
        get { return "Issued to the player who destroyed 700 helicopters, having 60% of efficiency (death to kill ratio)."; }
    }

    protected override string DescriptionRus
    {
        get { return "Выдается игроку, уничтожившему более 700 вертолетов и эффективность которого не менее 60% (соотношение фрагов к смертям)."; }
    }

    protected override string NameEng
    {
        get { return "Medal of Order for Services to Motherland"; }
    }

    protected override string NameRus
    {
        get { return "Медаль Ордена за Заслуги перед Отечеством"; }
    }

    /// <summary>
    /// Returns false on every call, whatever the pilot's statistics, so any caller that relies on
    /// it never presents this medal.
    /// </summary>
    public static bool NeedToPresent()
    {
        return false;
    }
}
