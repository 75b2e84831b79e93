/*
 * Holds one pilot's saved profile: money, gold, experience, combat and match counters, bought
 * helicopters, completed missions, rewards and upgrade bonuses. It also reads and writes a list of
 * pilots as a pilots/pilot XML fragment. Most property setters store the value and then call
 * Profile.SynchronizeWithPlayerPrefs. Several setters also have side effects: hit, frag, join and
 * flight counters run reward checks, rises in crashes or deaths call DecreaseWearByPercentage on
 * the current helicopter, and a rank change caused by experience grants gold. Deserialize writes
 * fields directly, so none of these side effects run while a profile loads. Serialize emits the
 * same attribute names that Deserialize reads, so the two must change together.
 */
using System;
using System.Collections.Generic;
using System.Security;
using System.Text;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Resources.Objects.Helicopters.Scripts.Info;
using Assets.Scripts.World.Players.PilotData.UpgradeBonus;
using Assets.Scripts.World.Players.Rewards;
using UnityEngine;
using UnityUtils.Secure;

namespace Assets.Scripts.World.Players.PilotData
{
  /// <summary>
  /// One instance per pilot. Deserialize returns a list of them and Serialize turns such a list
  /// back into XML, so this class is the unit of the saved profile.
  /// </summary>
  public class PilotData
  {
    /// <summary>
    /// Short XML attribute keys shared by Deserialize and Serialize. Renaming one means older saved
    /// profiles lose that value on load, because a missing attribute leaves the default in place.
    /// </summary>
    private const string AttributeAutoRocketHitCount = "arhc";
    private const string AttributeAutoRocketShotCount = "arsc";
    private const string AttributeBonusesCount = "abc";
    private const string AttributeBulletHitCount = "bhc";
    private const string AttributeBulletShotCount = "bsc";
    private const string AttributeCrahes = "cs";
    private const string AttributeDeathMatchJoined = "dmj";
    private const string AttributeDeathMatchLeft = "dmlft";
    private const string AttributeDeathMatchLost = "dml";
    private const string AttributeDeathMatchWonBotOnly = "dmwb";
    private const string AttributeDeathMatchWonNotOnlyBot = "dmwnb";
    private const string AttributeDeaths = "ds";
    private const string AttributeDisplayedName = "dn";
    private const string AttributeExperience = "xp";
    private const string AttributeFlightSeconds = "fsec";
    private const string AttributeFrags = "frags";
    private const string AttributeFragsOnBots = "fob";
    private const string AttributeFragsOnPlayers = "fop";
    private const string AttributeFuelLevel = "fl";
    private const string AttributeGold = "gold";
    private const string AttributeLastApplicationStartedTime = "ast";
    private const string AttributeLastFuelUpdateTime = "fu";
    private const string AttributeMaxFuelLevel = "mf";
    private const string AttributeMoney = "money";
    private const string AttributePilotName = "name";
    private const string AttributeRocketHitCount = "rhc";
    private const string AttributeRocketShotCount = "rsc";
    private const string AttributeSelected = "selected";

    private const string AttributeTeamJoined = "tj";
    private const string AttributeTeamLeft = "tlft";
    private const string AttributeTeamLost = "tl";
    private const string AttributeTeamWonBotOnly = "twb";
    private const string AttributeTeamWonNotOnlyBot = "twnb";
    private const string AttributeVictimJoined = "vj";
    private const string AttributeVictimLeft = "vlft";
    private const string AttributeVictimLost = "vl";
    private const string AttributeVictimWonBotOnly = "vwb";
    private const string AttributeVictimWonNotOnlyBot = "vwnb";

    /// <summary>
    /// Presence-only flag, like AttributeSelected. Serialize writes it with an empty value only
    /// when the flag is true, and Deserialize treats any occurrence as true regardless of its
    /// value.
    /// </summary>
    private const string AttributeAllContentUnlocked = "acu";
    /// <summary>
    /// Its value is 0, and the class uses it as the general zero for counters, default values and
    /// comparisons, not only for gold.
    /// </summary>
    private const int DefaultGold = 0;

    /// <summary>
    /// Starting money for a new pilot, and for a loaded pilot whose money attribute is absent.
    /// </summary>
    private const int DefaultMoney = 50000;
    /// <summary>
    /// Upper limit checked by the Gold and Money setters. A larger value is ignored and the old
    /// amount is kept.
    /// </summary>
    public const int MaxAllowedGameMoney = 1000000000;
    public const int SecondsForRefuel = 7200;
    /// <summary>
    /// Element names give the XML shape: a pilots element containing one pilot element per pilot,
    /// read by Deserialize with the path pilots/pilot.
    /// </summary>
    private const string TagPilot = "pilot";
    private const string TagPilots = "pilots";
    private bool allContentUnlocked;
    private int autoRocketHitCount;
    private int autoRocketShotCount;
    private int bonusesCount;
    /// <summary>
    /// Lists start empty, so a freshly constructed pilot has zero helicopters and the Helicopter
    /// getter returns null until one is added.
    /// </summary>
    private List<HelicopterData> boughtHelicopters = new List<HelicopterData>();
    private int bulletHitCount;
    private int bulletShotCount;
    private List<MissionData> completedMissions = new List<MissionData>();
    private int crashes;
    private int deathMatchJoined;
    private int deathMatchLeft;
    private int deathMatchLost;
    private int deathMatchWonBotOnly;
    private int deathMatchWonNotOnlyBot;
    private int deaths;
    private string displayedName;
    /// <summary>
    /// Experience, gold and money sit in SecureInt32 wrappers and are read and written through
    /// .Value. Experience and gold start at 0; money starts at 50000.
    /// </summary>
    private SecureInt32 experience = new SecureInt32(DefaultGold);
    private int flightSeconds;
    private int frags;
    private int fragsOnBots;
    private int fragsOnPlayers;
    private SecureInt32 gold = new SecureInt32(DefaultGold);
    private HelicopterData helicopter;
    private bool isSelected;
    private string lastApplicationStartedTime;
    private string name;
    private int rocketHitCount;
    private int rocketShotCount;
    private List<RewardData> rewards = new List<RewardData>();
    private SecureInt32 money = new SecureInt32(DefaultMoney);
    private int teamJoined;
    private int teamLeft;
    private int teamLost;
    private int teamWonBotOnly;
    private int teamWonNotOnlyBot;
    private int victimJoined;
    private int victimLeft;
    private int victimLost;
    private int victimWonBotOnly;
    private int victimWonNotOnlyBot;
    private List<UpgradeBonusBase> upgradeBonuses = new List<UpgradeBonusBase>();

    /// <summary>
    /// Used both for brand-new pilots and by Deserialize. The display name starts equal to the
    /// pilot name, and the start time is set to the current local time.
    /// </summary>
    public PilotData(string name, bool isSelected)
    {
      this.name = name;
      displayedName = name;
      this.isSelected = isSelected;

      // Stored as text through DateTimeHelper, the same form Serialize writes and Deserialize
      // reads back.
      lastApplicationStartedTime = DateTimeHelper.DateTimeToString(DateTime.Now);
    }

    /// <summary>
    /// This is the pattern most setters below follow: store the value, then ask Profile to
    /// synchronize with PlayerPrefs. As a result, every change made outside Deserialize goes
    /// through the save path.
    /// </summary>
    public bool AllContentUnlocked
    {
      get { return allContentUnlocked; }
      set
      {
        allContentUnlocked = value;
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    public int AutoRocketHitCount
    {
      get { return autoRocketHitCount; }
      set
      {
        autoRocketHitCount = value;
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    public int AutoRocketShotCount
    {
      get { return autoRocketShotCount; }
      set
      {
        autoRocketShotCount = value;
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    public int BonusesCount
    {
      get { return bonusesCount; }
      set
      {
        bonusesCount = value;
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    /// <summary>
    /// The setter replaces the whole list reference. Adding to or removing from the list returned
    /// by the getter does not call synchronize.
    /// </summary>
    public List<HelicopterData> BoughtHelicopters
    {
      get { return boughtHelicopters; }
      set
      {
        boughtHelicopters = value;
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    public int BulletHitCount
    {
      get { return bulletHitCount; }
      set
      {
        bulletHitCount = value;
        // The sniper reward check runs after the new hit count is stored and before synchronizing,
        // so the check sees the updated value.
        CheckRewardsByHits();
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    public int BulletShotCount
    {
      get { return bulletShotCount; }
      set
      {
        bulletShotCount = value;
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    public List<MissionData> CompletedMissions
    {
      get { return completedMissions; }
      set
      {
        completedMissions = value;
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    public int Crashes
    {
      get { return crashes; }
      set
      {
        // Only an increase counts. For example, going from 3 to 5 crashes gives a delta of 2, so
        // the helicopter call receives 0.5f * 2 = 1.0f. A decrease or an unchanged value skips the
        // wear call.
        int deltaCrashes = value - crashes;
        crashes = value;
        if (deltaCrashes > DefaultGold)
        {
          Helicopter.DecreaseWearByPercentage(
              0.5f * deltaCrashes);
        }
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    public int DeathMatchJoined
    {
      get { return deathMatchJoined; }
      set
      {
        deathMatchJoined = value;
        // Joining a death match, team or victim game all run the same bronze star check.
        CheckRewardsByJoin();
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    public int DeathMatchLeft
    {
      get { return deathMatchLeft; }
      set
      {
        deathMatchLeft = value;
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    public int DeathMatchLost
    {
      get { return deathMatchLost; }
      set
      {
        deathMatchLost = value;
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    public int DeathMatchWonBotOnly
    {
      get { return deathMatchWonBotOnly; }
      set
      {
        deathMatchWonBotOnly = value;
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    public int DeathMatchWonNotOnlyBot
    {
      get { return deathMatchWonNotOnlyBot; }
      set
      {
        deathMatchWonNotOnlyBot = value;
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    public int Deaths
    {
      get { return deaths; }
      set
      {
        // Same delta rule as Crashes. A rise from 0 to 1 death passes 0.5f to
        // DecreaseWearByPercentage, and lowering the count never touches the helicopter.
        int deltaDeaths = value - deaths;
        deaths = value;
        if (deltaDeaths > DefaultGold)
        {
          Helicopter.DecreaseWearByPercentage(
              0.5f * deltaDeaths);
        }
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    public string DisplayedName
    {
      get
      {
        // Falls back to the pilot name when the display name is null or empty. It caches that name
        // in the field without synchronizing.
        if (string.IsNullOrEmpty(displayedName))
        {
          displayedName = Name;
        }
        return displayedName;
      }
      set
      {
        displayedName = value;
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    public int Experience
    {
      get { return experience.Value; }
      set
      {
        // The rank is taken before the change so it can be compared with the rank after the new
        // value is stored.
        Rank oldRank = Rank;

        // Any single change whose size exceeds the minimum experience for the Marshal rank is
        // rejected outright, as is any negative target. In both cases the stored value stays as it
        // was and nothing is saved.
        if ((Mathf.Abs(experience.Value - value) > RankHelper.GetMinExperienceForRank(Rank.Marshal)) ||
            (value < DefaultGold))
        {
          return;
        }
        // Values above the maximum rank's threshold are clamped down to that threshold, so
        // experience never goes past the point where the top rank is reached.
        if (value > RankHelper.GetMinExperienceForRank(RankHelper.MaxRank))
        {
          value = RankHelper.GetMinExperienceForRank(RankHelper.MaxRank);
        }
        experience.Value = value;
        Rank newRank = Rank;
        // Any change of rank, up or down, runs OnNewRankGotten. That method adds the gold reward
        // for the rank now held, which saves once, and the line below then synchronizes again.
        if (oldRank != newRank)
        {
          OnNewRankGotten();
        }
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    public int FlightSeconds
    {
      get { return flightSeconds; }
      set
      {
        flightSeconds = value;
        // Only the flight reward check runs here; this setter has no synchronize call of its own.
        CheckRewardsByFlight();
      }
    }

    public int Frags
    {
      // Reads back the sum of three counters. For example, a stored frags of 2, 3 on bots and 4 on
      // players returns 9. The setter replaces only the first counter, and Serialize writes that
      // field rather than the sum.
      get { return frags + fragsOnBots + fragsOnPlayers; }
      set
      {
        frags = value;
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    public int FragsOnBots
    {
      get { return fragsOnBots; }
      set
      {
        fragsOnBots = value;
        CheckRewardsByFrags();
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    public int FragsOnPlayers
    {
      get { return fragsOnPlayers; }
      set
      {
        fragsOnPlayers = value;
        CheckRewardsByFrags();
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    public int Gold
    {
      get { return gold.Value; }
      set
      {
        // Silently ignores amounts above MaxAllowedGameMoney. The old gold stays and nothing is
        // saved.
        if (value > MaxAllowedGameMoney)
        {
          return;
        }
        gold.Value = value;
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    public HelicopterData Helicopter
    {
      get
      {
        // The helicopter is resolved lazily. The first bought helicopter whose IsSelected flag is
        // set becomes the cached one.
        if (helicopter == null)
        {
          foreach (HelicopterData boughtHelicopterData in BoughtHelicopters)
          {
            if (boughtHelicopterData.IsSelected)
            {
              helicopter = boughtHelicopterData;
              break;
            }
          }
        }
        // With no helicopter marked as selected, the last one in the list is chosen, marked
        // selected and saved. With an empty list the getter returns null.
        if (helicopter == null)
        {
          if (HelicoptersCount > DefaultGold)
          {
            helicopter = BoughtHelicopters[HelicoptersCount - 1];
            helicopter.IsSelected = true;
            Profile.SynchronizeWithPlayerPrefs();
          }
        }
        return helicopter;
      }
      set
      {
        // Setting null clears the cache, so the next read resolves again from BoughtHelicopters.
        helicopter = value;
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    public HelicopterModelType HelicopterModelType
    {
      // Goes through the Helicopter getter, so reading it can select and save a default
      // helicopter.
      get { return Helicopter.HelicopterModelType; }
    }

    public int HelicoptersCount
    {
      get { return BoughtHelicopters.Count; }
    }

    public bool IsSelected
    {
      get { return isSelected; }
      set
      {
        isSelected = value;
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    public DateTime LastApplicationStartedTime
    {
      // The stored text is parsed through DateTimeHelper, with DateTime.Now passed as the second
      // argument.
      get { return DateTimeHelper.StringToDateTime(lastApplicationStartedTime, DateTime.Now); }
      set
      {
        lastApplicationStartedTime = DateTimeHelper.DateTimeToString(value);
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    public int Money
    {
      get
      {
        return money.Value;
      }
      set
      {
        // Accepts values up to and including MaxAllowedGameMoney. Anything larger leaves the money
        // unchanged and unsaved.
        if (value <= MaxAllowedGameMoney)
        {
          money.Value = value;
          Profile.SynchronizeWithPlayerPrefs();
        }
      }
    }

    public string Name
    {
      get { return name; }
      set
      {
        name = value;
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    public bool NoHelicopters
    {
      // True exactly when the bought-helicopter list is empty.
      get { return HelicoptersCount == DefaultGold; }
    }

    public Rank Rank
    {
      // The rank is not stored; it is computed from the current experience on every read.
      get { return RankHelper.GetRankByExperience(Experience); }
    }

    public List<RewardData> Rewards
    {
      get { return rewards; }
      set
      {
        rewards = value;
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    public int RocketHitCount
    {
      get { return rocketHitCount; }
      set
      {
        rocketHitCount = value;
        CheckRewardsByHits();
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    public int RocketShotCount
    {
      get { return rocketShotCount; }
      set
      {
        rocketShotCount = value;
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    public int TeamJoined
    {
      get { return teamJoined; }
      set
      {
        teamJoined = value;
        CheckRewardsByJoin();
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    public int TeamLeft
    {
      get { return teamLeft; }
      set
      {
        teamLeft = value;
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    public int TeamLost
    {
      get { return teamLost; }
      set
      {
        teamLost = value;
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    public int TeamWonBotOnly
    {
      get { return teamWonBotOnly; }
      set
      {
        teamWonBotOnly = value;
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    public int TeamWonNotOnlyBot
    {
      get { return teamWonNotOnlyBot; }
      set
      {
        teamWonNotOnlyBot = value;
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    /// <summary>
    /// Kept only in memory. It starts at 0 for each instance, is increased only by
    /// AddFlightSeconds, and is neither serialized nor copied by SetNewPilotData.
    /// </summary>
    public int TodayFlightSeconds { get; private set; }

    public List<UpgradeBonusBase> UpgradeBonuses
    {
      get { return upgradeBonuses; }
      set
      {
        upgradeBonuses = value;
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    public int VictimJoined
    {
      get { return victimJoined; }
      set
      {
        victimJoined = value;
        CheckRewardsByJoin();
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    public int VictimLeft
    {
      get { return victimLeft; }
      set
      {
        victimLeft = value;
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    public int VictimLost
    {
      get { return victimLost; }
      set
      {
        victimLost = value;
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    public int VictimWonBotOnly
    {
      get { return victimWonBotOnly; }
      set
      {
        victimWonBotOnly = value;
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    public int VictimWonNotOnlyBot
    {
      get { return victimWonNotOnlyBot; }
      set
      {
        victimWonNotOnlyBot = value;
        Profile.SynchronizeWithPlayerPrefs();
      }
    }

    /// <summary>
    /// Builds one PilotData for each pilots/pilot element under the given node. A missing node or a
    /// missing pilot list gives an empty list.
    /// </summary>
    public static List<PilotData> Deserialize(System.Xml.XmlNode profile)
    {
      // The flag is raised for the whole load and lowered again before each of the three returns
      // below. The setters called during the load, such as BoughtHelicopters and
      // CompletedMissions, call Profile.SynchronizeWithPlayerPrefs while the flag is up.
      Profile.SynchronizeWithPlayerPrefsOnDemandOnly = true;
      List<PilotData> pilotDatas = new List<PilotData>(30);
      if (profile == null)
      {
        Profile.SynchronizeWithPlayerPrefsOnDemandOnly = false;
        return pilotDatas;
      }
      // The XPath is relative to the profile node, so pilots must be a direct child of it.
      System.Xml.XmlNodeList pilotsXmlNodeList = profile.SelectNodes(string.Format("{0}/{1}", TagPilots, TagPilot));
      if (pilotsXmlNodeList == null)
      {
        Profile.SynchronizeWithPlayerPrefsOnDemandOnly = false;
        return pilotDatas;
      }

      foreach (System.Xml.XmlNode pilotXmlNode in pilotsXmlNodeList)
      {
        // Elements without an attribute collection are skipped rather than producing a pilot with
        // default values.
        if ((pilotXmlNode == null) || (pilotXmlNode.Attributes == null))
        {
          continue;
        }

        bool isSelected = false;
        string name = null;
        // Every value starts at its default, so an absent attribute keeps the default. Money
        // defaults to 50000 and everything else to 0 or null.
        int money = DefaultMoney;
        int gold = DefaultGold;
        int experience = DefaultGold;
        int frags = DefaultGold;
        int deaths = DefaultGold;
        int crashes = DefaultGold;
        int fragsOnBots = DefaultGold;
        int fragsOnPlayers = DefaultGold;
        int flightSeconds = DefaultGold;
        int bulletShotCount = DefaultGold;
        int bulletHitCount = DefaultGold;
        int rocketShotCount = DefaultGold;
        int rocketHitCount = DefaultGold;
        int autoRocketShotCount = DefaultGold;
        int autoRocketHitCount = DefaultGold;
        int deathMatchJoined = DefaultGold;
        int deathMatchWonBotOnly = DefaultGold;
        int deathMatchWonNotOnlyBot = DefaultGold;
        int deathMatchLost = DefaultGold;
        int deathMatchLeft = DefaultGold;
        int teamJoined = DefaultGold;
        int teamWonBotOnly = DefaultGold;
        int teamWonNotOnlyBot = DefaultGold;
        int teamLost = DefaultGold;
        int teamLeft = DefaultGold;
        int victimJoined = DefaultGold;
        int victimWonBotOnly = DefaultGold;
        int victimWonNotOnlyBot = DefaultGold;
        int victimLost = DefaultGold;
        int victimLeft = DefaultGold;
        int bonusesCount = DefaultGold;
        string lastFuelUpdateTime = DateTimeHelper.DateTimeToString(DateTime.MinValue);
        string lastApplicationStartedTime = DateTimeHelper.DateTimeToString(DateTime.Now);
        string displayedName = null;
        bool allContentUnlocked = false;

        // Any occurrence of the attribute means selected, whatever its value. Serialize writes it
        // empty.
        if (pilotXmlNode.Attributes[AttributeSelected] != null)
        {
          isSelected = true;
        }
        if (pilotXmlNode.Attributes[AttributeAllContentUnlocked] != null)
        {
          allContentUnlocked = true;
        }
        if (pilotXmlNode.Attributes[AttributePilotName] != null)
        {
          name = pilotXmlNode.Attributes[AttributePilotName].Value;
        }
        if (pilotXmlNode.Attributes[AttributeMoney] != null)
        {
          // int.TryParse sets its output to 0 when parsing fails. An unparsable money attribute
          // therefore yields 0, not the 50000 default.
          int.TryParse(pilotXmlNode.Attributes[AttributeMoney].Value, out money);
        }
        if (pilotXmlNode.Attributes[AttributeGold] != null)
        {
          int.TryParse(pilotXmlNode.Attributes[AttributeGold].Value, out gold);
        }
        if (pilotXmlNode.Attributes[AttributeExperience] != null)
        {
          int.TryParse(pilotXmlNode.Attributes[AttributeExperience].Value, out experience);
        }
        if (pilotXmlNode.Attributes[AttributeFrags] != null)
        {
          int.TryParse(pilotXmlNode.Attributes[AttributeFrags].Value, out frags);
        }
        if (pilotXmlNode.Attributes[AttributeDeaths] != null)
        {
          int.TryParse(pilotXmlNode.Attributes[AttributeDeaths].Value, out deaths);
        }
        if (pilotXmlNode.Attributes[AttributeCrahes] != null)
        {
          int.TryParse(pilotXmlNode.Attributes[AttributeCrahes].Value, out crashes);
        }
        if (pilotXmlNode.Attributes[AttributeFragsOnBots] != null)
        {
          int.TryParse(pilotXmlNode.Attributes[AttributeFragsOnBots].Value, out fragsOnBots);
        }
        if (pilotXmlNode.Attributes[AttributeFragsOnPlayers] != null)
        {
          int.TryParse(pilotXmlNode.Attributes[AttributeFragsOnPlayers].Value, out fragsOnPlayers);
        }
        if (pilotXmlNode.Attributes[AttributeFlightSeconds] != null)
        {
          int.TryParse(pilotXmlNode.Attributes[AttributeFlightSeconds].Value, out flightSeconds);
        }
        // The helper behaves like the explicit blocks above. An absent attribute keeps the
        // default, and an unparsable one becomes 0.
        ParseIntFromAttribute(pilotXmlNode, AttributeBulletShotCount, ref bulletShotCount);
        ParseIntFromAttribute(pilotXmlNode, AttributeBulletHitCount, ref bulletHitCount);
        ParseIntFromAttribute(pilotXmlNode, AttributeRocketShotCount, ref rocketShotCount);
        ParseIntFromAttribute(pilotXmlNode, AttributeRocketHitCount, ref rocketHitCount);
        ParseIntFromAttribute(pilotXmlNode, AttributeAutoRocketShotCount, ref autoRocketShotCount);
        ParseIntFromAttribute(pilotXmlNode, AttributeAutoRocketHitCount, ref autoRocketHitCount);
        ParseIntFromAttribute(pilotXmlNode, AttributeDeathMatchJoined, ref deathMatchJoined);
        ParseIntFromAttribute(pilotXmlNode, AttributeDeathMatchWonBotOnly, ref deathMatchWonBotOnly);
        ParseIntFromAttribute(pilotXmlNode, AttributeDeathMatchWonNotOnlyBot, ref deathMatchWonNotOnlyBot);
        ParseIntFromAttribute(pilotXmlNode, AttributeDeathMatchLost, ref deathMatchLost);
        ParseIntFromAttribute(pilotXmlNode, AttributeDeathMatchLeft, ref deathMatchLeft);
        ParseIntFromAttribute(pilotXmlNode, AttributeTeamJoined, ref teamJoined);
        ParseIntFromAttribute(pilotXmlNode, AttributeTeamWonBotOnly, ref teamWonBotOnly);
        ParseIntFromAttribute(pilotXmlNode, AttributeTeamWonNotOnlyBot, ref teamWonNotOnlyBot);
        ParseIntFromAttribute(pilotXmlNode, AttributeTeamLost, ref teamLost);
        ParseIntFromAttribute(pilotXmlNode, AttributeTeamLeft, ref teamLeft);
        ParseIntFromAttribute(pilotXmlNode, AttributeVictimJoined, ref victimJoined);
        ParseIntFromAttribute(pilotXmlNode, AttributeVictimWonBotOnly, ref victimWonBotOnly);
        ParseIntFromAttribute(pilotXmlNode, AttributeVictimWonNotOnlyBot, ref victimWonNotOnlyBot);
        ParseIntFromAttribute(pilotXmlNode, AttributeVictimLost, ref victimLost);
        ParseIntFromAttribute(pilotXmlNode, AttributeVictimLeft, ref victimLeft);
        ParseIntFromAttribute(pilotXmlNode, AttributeBonusesCount, ref bonusesCount);
        if (pilotXmlNode.Attributes[AttributeLastFuelUpdateTime] != null)
        {
          lastFuelUpdateTime = pilotXmlNode.Attributes[AttributeLastFuelUpdateTime].Value;
        }
        if (pilotXmlNode.Attributes[AttributeLastApplicationStartedTime] != null)
        {
          lastApplicationStartedTime = pilotXmlNode.Attributes[AttributeLastApplicationStartedTime].Value;
        }
        if (pilotXmlNode.Attributes[AttributeDisplayedName] != null)
        {
          displayedName = pilotXmlNode.Attributes[AttributeDisplayedName].Value;
        }

        // Pilot elements without a name, or with an empty one, are dropped entirely, including
        // their helicopters and missions.
        if (!string.IsNullOrEmpty(name))
        {
          PilotData pilotData = new PilotData(name, isSelected);

          // Child collections are parsed from the same pilot element through the Deserialize
          // methods of their own types.
          pilotData.BoughtHelicopters = HelicopterData.Deserialize(pilotXmlNode);
          // Fields and wrapper values are set directly instead of through the properties. This
          // means the Experience range checks, the money cap, reward checks, wear changes and rank
          // gold do not apply to loaded values.
          pilotData.experience.Value = experience;
          pilotData.money.Value = money;
          pilotData.gold.Value = gold;
          pilotData.CompletedMissions = MissionData.Deserialize(pilotXmlNode);
          pilotData.rewards = RewardData.Deserialize(pilotXmlNode);
          pilotData.upgradeBonuses = UpgradeBonusBase.Deserialize(pilotXmlNode);
          pilotData.frags = frags;
          pilotData.deaths = deaths;
          pilotData.crashes = crashes;
          pilotData.fragsOnBots = fragsOnBots;
          pilotData.fragsOnPlayers = fragsOnPlayers;
          pilotData.flightSeconds = flightSeconds;
          pilotData.bulletShotCount = bulletShotCount;
          pilotData.bulletHitCount = bulletHitCount;
          pilotData.rocketShotCount = rocketShotCount;
          pilotData.rocketHitCount = rocketHitCount;
          pilotData.autoRocketShotCount = autoRocketShotCount;
          pilotData.autoRocketHitCount = autoRocketHitCount;
          pilotData.deathMatchJoined = deathMatchJoined;
          pilotData.deathMatchWonBotOnly = deathMatchWonBotOnly;
          pilotData.deathMatchWonNotOnlyBot = deathMatchWonNotOnlyBot;
          pilotData.deathMatchLost = deathMatchLost;
          pilotData.deathMatchLeft = deathMatchLeft;
          pilotData.teamJoined = teamJoined;
          pilotData.teamWonBotOnly = teamWonBotOnly;
          pilotData.teamWonNotOnlyBot = teamWonNotOnlyBot;
          pilotData.teamLost = teamLost;
          pilotData.teamLeft = teamLeft;
          pilotData.victimJoined = victimJoined;
          pilotData.victimWonBotOnly = victimWonBotOnly;
          pilotData.victimWonNotOnlyBot = victimWonNotOnlyBot;
          pilotData.victimLost = victimLost;
          pilotData.victimLeft = victimLeft;
          pilotData.bonusesCount = bonusesCount;
          pilotData.lastApplicationStartedTime = lastApplicationStartedTime;
          // Falls back to the pilot name when the display name attribute is missing or empty.
          pilotData.displayedName = !string.IsNullOrEmpty(displayedName) ? displayedName : name;
          pilotData.allContentUnlocked = allContentUnlocked;

          pilotDatas.Add(pilotData);
        }
      }

      // Lowers the flag again after every pilot has been read.
      Profile.SynchronizeWithPlayerPrefsOnDemandOnly = false;
      return pilotDatas;
    }

    /// <summary>
    /// Writes the XML read back by Deserialize; the attribute names must match the constants used
    /// there. Text values such as names are XML-escaped before they are inserted.
    /// </summary>
    public static string Serialize(List<PilotData> pilots)
    {
      // The output is built as one string: the opening pilots tag, then one pilot element per
      // pilot, then the closing tag.
      StringBuilder sb = new StringBuilder(100);
      sb.Append(string.Format("<{0}>", TagPilots));
      foreach (PilotData pilot in pilots)
      {
        // Boolean flags are written as attributes with an empty value and omitted entirely when
        // false, matching the presence test in Deserialize.
        string selectedAttribute = pilot.IsSelected ? string.Format(" {0}=\"\"", AttributeSelected) : string.Empty;
        string allClotheAndHatsUnlockedAttribute = pilot.AllContentUnlocked
                                                       ? string.Format(" {0}=\"\"", AttributeAllContentUnlocked)
                                                       : string.Empty;

        // The first block reads through public getters, except frags, which uses the field. That
        // way the total shown by the Frags getter is not written back as the stored count.
        sb.Append(string.Format("<{0}{1}{2} {3}=\"{4}\" {5}=\"{6}\" {7}=\"{8}\" {9}=\"{10}\" {11}=\"{12}\" {13}=\"{14}\" {15}=\"{16}\" {17}=\"{18}\" {19}=\"{20}\"",
                                TagPilot, selectedAttribute,
                                allClotheAndHatsUnlockedAttribute,
                                AttributePilotName, SecurityElement.Escape(pilot.Name),
                                AttributeMoney, pilot.Money,
                                AttributeExperience, pilot.Experience,
                                AttributeFrags, pilot.frags,
                                AttributeCrahes, pilot.Crashes,
                                AttributeDeaths, pilot.Deaths,
                                AttributeFragsOnBots, pilot.FragsOnBots,
                                AttributeFragsOnPlayers, pilot.FragsOnPlayers,
                                AttributeFlightSeconds, pilot.FlightSeconds));

        // Each parameter is appended as a separate attribute with a leading space, keeping the
        // element's opening tag open until the closing bracket is appended below.
        sb.Append(SerializeParameter(AttributeBulletShotCount, pilot.bulletShotCount));
        sb.Append(SerializeParameter(AttributeBulletHitCount, pilot.bulletHitCount));
        sb.Append(SerializeParameter(AttributeRocketShotCount, pilot.rocketShotCount));
        sb.Append(SerializeParameter(AttributeRocketHitCount, pilot.rocketHitCount));
        sb.Append(SerializeParameter(AttributeAutoRocketShotCount, pilot.autoRocketShotCount));
        sb.Append(SerializeParameter(AttributeAutoRocketHitCount, pilot.autoRocketHitCount));
        sb.Append(SerializeParameter(AttributeDeathMatchJoined, pilot.deathMatchJoined));
        sb.Append(SerializeParameter(AttributeDeathMatchWonBotOnly, pilot.deathMatchWonBotOnly));
        sb.Append(SerializeParameter(AttributeDeathMatchWonNotOnlyBot, pilot.deathMatchWonNotOnlyBot));
        sb.Append(SerializeParameter(AttributeDeathMatchLost, pilot.deathMatchLost));
        sb.Append(SerializeParameter(AttributeDeathMatchLeft, pilot.deathMatchLeft));
        sb.Append(SerializeParameter(AttributeTeamJoined, pilot.teamJoined));
        sb.Append(SerializeParameter(AttributeTeamWonBotOnly, pilot.teamWonBotOnly));
        sb.Append(SerializeParameter(AttributeTeamWonNotOnlyBot, pilot.teamWonNotOnlyBot));
        sb.Append(SerializeParameter(AttributeTeamLost, pilot.teamLost));
        sb.Append(SerializeParameter(AttributeTeamLeft, pilot.teamLeft));
        sb.Append(SerializeParameter(AttributeVictimJoined, pilot.victimJoined));
        sb.Append(SerializeParameter(AttributeVictimWonBotOnly, pilot.victimWonBotOnly));
        sb.Append(SerializeParameter(AttributeVictimWonNotOnlyBot, pilot.victimWonNotOnlyBot));
        sb.Append(SerializeParameter(AttributeVictimLost, pilot.victimLost));
        sb.Append(SerializeParameter(AttributeVictimLeft, pilot.victimLeft));
        sb.Append(SerializeParameter(AttributeBonusesCount, pilot.bonusesCount));
        // The display name is escaped before being inserted, because it is user text placed inside
        // an attribute value.
        sb.Append(SerializeParameter(AttributeDisplayedName, SecurityElement.Escape(pilot.displayedName)));
        sb.Append(SerializeParameter(AttributeLastApplicationStartedTime, pilot.lastApplicationStartedTime));
        sb.Append(SerializeParameter(AttributeGold, pilot.gold.Value));

        // Closes the opening tag, then nests the helicopters, missions, rewards and upgrade
        // bonuses in that order before closing the pilot element.
        sb.Append(string.Format(">{1}{2}{3}{4}</{0}>",
                                TagPilot,
                                HelicopterData.Serialize(pilot.BoughtHelicopters),
                                MissionData.Serialize(pilot.CompletedMissions),
                                RewardData.Serialize(pilot.rewards),
                                UpgradeBonusBase.Serialize(pilot.upgradeBonuses)));
      }
      sb.Append(string.Format("</{0}>", TagPilots));
      return sb.ToString();
    }

    public void AddExperience(int expIncrement)
    {
      // The increment is scaled by the experience factor from HelicopterBoosts and rounded. For
      // example, 100 with a factor of 1.5 adds 150. The result goes through the Experience setter,
      // so its limits and the rank-change gold still apply.
      Experience = Experience + Mathf.RoundToInt(expIncrement *
                                                 HelicopterBoosts.GetExperiencePercentage());
    }

    public void AddFlightSeconds(int extraFlightSecondsOfHelicopter)
    {
      // Adds to both the saved total and the in-memory daily counter. The first update also runs
      // the flight reward check.
      FlightSeconds += extraFlightSecondsOfHelicopter;
      TodayFlightSeconds += extraFlightSecondsOfHelicopter;
    }

    public void AddMoneyWithBoost(int moneyIncrement)
    {
      // The boosted total goes through the Money setter. If it would pass MaxAllowedGameMoney, the
      // whole increment is lost and the money stays as it was.
      Money = Money + Mathf.RoundToInt(moneyIncrement * HelicopterBoosts.GetMoneyPercentage());
    }

    /// <summary>
    /// Copies another pilot's progress into this instance. Name, DisplayedName, AllContentUnlocked,
    /// bonusesCount and lastApplicationStartedTime are left unchanged.
    /// </summary>
    public void SetNewPilotData(PilotData pilotToSet)
    {
      IsSelected = pilotToSet.IsSelected;
      BoughtHelicopters = pilotToSet.BoughtHelicopters;
      // Clears the cached helicopter, so the next Helicopter read resolves it from the list just
      // assigned.
      Helicopter = null;
      // From here on, fields are assigned directly with no synchronize call, and the lists become
      // the same objects that the source pilot holds.
      experience = pilotToSet.experience;
      money = pilotToSet.money;
      gold = pilotToSet.gold;
      CompletedMissions = pilotToSet.CompletedMissions;
      rewards = pilotToSet.rewards;
      upgradeBonuses = pilotToSet.upgradeBonuses;
      frags = pilotToSet.frags;
      deaths = pilotToSet.deaths;
      crashes = pilotToSet.crashes;
      fragsOnBots = pilotToSet.fragsOnBots;
      fragsOnPlayers = pilotToSet.fragsOnPlayers;
      flightSeconds = pilotToSet.flightSeconds;
      bulletShotCount = pilotToSet.bulletShotCount;
      bulletHitCount = pilotToSet.bulletHitCount;
      rocketShotCount = pilotToSet.rocketShotCount;
      rocketHitCount = pilotToSet.rocketHitCount;
      autoRocketShotCount = pilotToSet.autoRocketShotCount;
      autoRocketHitCount = pilotToSet.autoRocketHitCount;
      deathMatchJoined = pilotToSet.deathMatchJoined;
      deathMatchWonBotOnly = pilotToSet.deathMatchWonBotOnly;
      deathMatchWonNotOnlyBot = pilotToSet.deathMatchWonNotOnlyBot;
      deathMatchLost = pilotToSet.deathMatchLost;
      deathMatchLeft = pilotToSet.deathMatchLeft;
      teamJoined = pilotToSet.teamJoined;
      teamWonBotOnly = pilotToSet.teamWonBotOnly;
      teamWonNotOnlyBot = pilotToSet.teamWonNotOnlyBot;
      teamLost = pilotToSet.teamLost;
      teamLeft = pilotToSet.teamLeft;
      victimJoined = pilotToSet.victimJoined;
      victimWonBotOnly = pilotToSet.victimWonBotOnly;
      victimWonNotOnlyBot = pilotToSet.victimWonNotOnlyBot;
      victimLost = pilotToSet.victimLost;
      victimLeft = pilotToSet.victimLeft;
    }

    /// <summary>
    /// Leaves value untouched when the attribute is absent. When the attribute is present but not a
    /// valid integer, int.TryParse sets value to 0.
    /// </summary>
    private static void ParseIntFromAttribute(System.Xml.XmlNode pilotXmlNode, string attribute, ref int value)
    {
      if (pilotXmlNode.Attributes[attribute] != null)
      {
        int.TryParse(pilotXmlNode.Attributes[attribute].Value, out value);
      }
    }

    /// <summary>
    /// Produces text of the form space, key, equals sign, quoted value. Strings are inserted as
    /// given, so callers escape them first where needed.
    /// </summary>
    private static string SerializeParameter(string attribute, object parameter)
    {
      return string.Format(" {0}=\"{1}\"", attribute, parameter);
    }

    private void CheckRewardsByFlight()
    {
      RewardExperienced.CheckAndPresent();
    }

    /// <summary>
    /// Each reward below is checked independently and in this order, so a single frag update can
    /// present several rewards.
    /// </summary>
    private void CheckRewardsByFrags()
    {
      RewardSniper.CheckAndPresent();
      RewardWarrior.CheckAndPresent();
      if (RewardGoldStarOfHero.NeedToPresent())
      {
        RewardHelper.PresentReward(Reward.GoldStarOfHero);
      }
      if (RewardMedalOfOrderForServicesToMotherland.NeedToPresent())
      {
        RewardHelper.PresentReward(Reward.MedalOfOrderForServicesToMotherland);
      }
      if (RewardOrderForSpecialServices.NeedToPresent())
      {
        RewardHelper.PresentReward(Reward.OrderForSpecialServices);
      }
      if (RewardStGeorgeCrossOf4ThDegree.NeedToPresent())
      {
        RewardHelper.PresentReward(Reward.StGeorgeCrossOf4ThDegree);
      }
      if (RewardStGeorgeCrossOf1StDegree.NeedToPresent())
      {
        RewardHelper.PresentReward(Reward.StGeorgeCrossOf1StDegree);
      }
      if (RewardGoldStarMedal.NeedToPresent())
      {
        RewardHelper.PresentReward(Reward.GoldStarMedal);
      }
      if (RewardDistinguishedFlyingCross.NeedToPresent())
      {
        RewardHelper.PresentReward(Reward.DistinguishedFlyingCross);
      }
    }

    private void CheckRewardsByHits()
    {
      RewardSniper.CheckAndPresent();
    }

    private void CheckRewardsByJoin()
    {
      if (RewardBronzeStarMedal.NeedToPresent())
      {
        RewardHelper.PresentReward(Reward.BronzeStarMedal);
      }
    }

    /// <summary>
    /// Called from the Experience setter after the new value is stored, so Rank here is already the
    /// new rank.
    /// </summary>
    private void OnNewRankGotten()
    {
      Rank rank = Rank;
      int goldForRank = RankHelper.GetGoldRewardForRank(rank);
      // Goes through the Gold setter. If the sum would pass MaxAllowedGameMoney, the whole rank
      // reward is skipped.
      Gold += goldForRank;
    }
  }
}
