/*
 * Base for every reward type. Subclasses supply the Reward value and texture, while the base
 * stores the degree as an int, exposes it as RewardDegree, derives a key from the Reward value and
 * provides degree-to-text helpers. AddRewardBonus turns a product's price into gold or silver and
 * credits it directly to the current pilot's profile.
 */
using UnityEngine;
using Assets.Scripts.World.Players.Rewards;
using Assets.Scripts.Utils.Price;

public abstract class RewardBase
{
    #region Constructors

    protected RewardBase()
    {

    }

    #endregion


    #region Properties

    public abstract Reward Reward { get; }
    public abstract UnityEngine.Texture Texture { get; }
    /// <summary>
    /// Raw degree: round rewards set it to the stored count plus one, and tiered rewards set it to
    /// a RewardDegree cast to int.
    /// </summary>
    public int DegreeValue { get; set; }

    public Assets.Scripts.World.Players.Rewards.RewardDegree Degree
    {
        get { return (Assets.Scripts.World.Players.Rewards.RewardDegree)DegreeValue; }
    }

    public virtual string Description
    {
        get { return string.Empty; }
    }

    public virtual string Name
    {
        get { return string.Empty; }
    }

    public virtual bool IsRoundReward
    {
        get { return false; }
    }

    public string UniqueKey
    {
        // The key depends only on the Reward value, so every degree of the same reward shares one
        // key.
        get { return ((int)Reward).ToString(); }
    }

    protected virtual string DescriptionEng
    {
        get { return string.Empty; }
    }

    protected virtual string DescriptionRus
    {
        get { return string.Empty; }
    }

    protected virtual string NameEng
    {
        get { return string.Empty; }
    }

    protected virtual string NameRus
    {
        get { return string.Empty; }
    }

    #endregion


    #region Methods

    protected string GetDegreeEn()
    {
        return Degree.ToString();
    }

    protected string GetDegreeRus()
    {
        switch (Degree)
        {
            case RewardDegree.First:
                return "Первой";
            case RewardDegree.Second:
                return "Второй";
            case RewardDegree.Third:
                return "Третьей";
            case RewardDegree.Fourth:
                return "Четвертой";
            default:
                return string.Empty;
        }
    }

    protected string GetDegreeText()
    {
        // Fourth, None and any unlisted value all map to "4".
        switch (Degree)
        {
            case RewardDegree.First:
                return "1";
            case RewardDegree.Second:
                return "2";
            case RewardDegree.Third:
                return "3";
            default:
                return "4";
        }
    }

    protected static void AddRewardBonus(Product product, int degree = 1)
    {
        var price = PriceManager.GetPrice(product);
        if (price.IsGold)
        {
            // Gold prices are stored in silver units, so the value is divided by 10000 and rounded
            // before multiplying; for example, 30000 with degree 2 credits 3 × 2 = 6 gold.
            Profile.Pilot.Gold += Mathf.RoundToInt(price.ValueInSilver / 10000.0f) * degree;
        }
        else
        {
            Profile.Pilot.Money += price.ValueInSilver * degree;
        }
    }

    #endregion
}
