/*
 * Base for timed upgrade bonuses: subclasses supply text, icon and day, week and month gold
 * prices, while this class keeps the remaining seconds in a SecureDouble and stores them in XML.
 * The countdown is lazy: LastSetLeftTime marks when leftTime was last correct, and reading
 * SecondsLeft subtracts the time since then and moves the mark to now. Saved records hold the
 * kind, leftTime and LastSetLeftTime, so loading also subtracts the time spent while saved. The
 * GetInstance overloads map each UpgradeBonus value to its subclass.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils;
using Assets.Scripts.Utils.Price;
using UnityEngine;
using UnityUtils.Secure;

namespace Assets.Scripts.World.Players.PilotData.UpgradeBonus
{
	public abstract class UpgradeBonusBase
	{
		#region Constructors

		/// <summary>
		/// Leaves leftTime at 0, so such instances are inactive and serve only to read display data
		/// and prices.
		/// </summary>
		protected UpgradeBonusBase()
		{
		}

		/// <summary>
		/// Stamping now starts the countdown at construction.
		/// </summary>
		protected UpgradeBonusBase(double leftSeconds)
		{
			leftTime.Value = leftSeconds;
			LastSetLeftTime = DateTime.UtcNow;
		}

		#endregion

		#region Fields

		/// <summary>
		/// These short names are the stored format; renaming them stops existing saved data from
		/// loading.
		/// </summary>
		private const string AttributeLastSetLeftTime = "c";
		private const string AttributeLeftTime = "lt";
		private const string AttributeUpgradeBonus = "b";
		private const string AttributeUpgradeBonusFreeUsed = "f";
		private const string TagUpgradeBonus = "ub";
		private const string TagUpgradeBonuses = "ubs";
		private readonly SecureDouble leftTime = new SecureDouble(0);

		#endregion

		#region Properties

		public abstract string Description { get; }

		public bool IsActive
		{
			get { return SecondsLeft > 0; }
		}

		public bool IsUpgradeBonusFreeUsed { get; set; }

		public abstract string Name { get; }

		public abstract int PriceInGoldForOneDay { get; }

		public abstract int PriceInGoldForOneMonth { get; }

		public abstract int PriceInGoldForOneWeek { get; }

		public double SecondsLeft
		{
			get
			{
				// Example: leftTime 100 and last set 30 s ago gives 70, with the mark moved to
				// now; negative results read as 0.
				UdpateExpirationTime();
				
				var seconds = leftTime.Value;
				return seconds > 0 ? seconds : 0;
			}
		}

		public abstract Texture Texture { get; }

		public abstract UpgradeBonus UpgradeBonus { get; }

		private DateTime LastSetLeftTime { get; set; }

		#endregion

		#region Other methods

		/// <summary>
		/// Reads ub elements under ubs, returns an empty list for a null node, and skips entries
		/// whose b attribute is missing or not an integer. A missing lt gives 0 seconds and a
		/// missing c gives MinValue, which leaves the bonus with no time. An f attribute with any
		/// value marks the free use. A kind with no subclass makes GetInstance throw, which aborts
		/// the whole load.
		/// </summary>
		public static List<UpgradeBonusBase> Deserialize(XmlNode pilot)
		{
			List<UpgradeBonusBase> upgradeBonuses = new List<UpgradeBonusBase>(10);
			if (pilot == null)
			{
				return upgradeBonuses;
			}

			var ubs = pilot.SelectNodes(string.Format("{0}/{1}", UpgradeBonusBase.TagUpgradeBonuses, UpgradeBonusBase.TagUpgradeBonus));
			if (ubs == null)
			{
				return upgradeBonuses;
			}

			foreach (XmlNode node in ubs)
			{
				if (node != null && node.Attributes != null && node.Attributes[AttributeUpgradeBonus] != null)
				{
					int upgradeBonusValue;
					bool isUpgradeBonusFreeUsed = false;
					if (int.TryParse(node.Attributes[AttributeUpgradeBonus].Value, out upgradeBonusValue))
					{
						UpgradeBonus upgradeBonus = (UpgradeBonus)upgradeBonusValue;
						
						DateTime lastSetLeftTime = DateTime.MinValue;
						if (node.Attributes[AttributeLastSetLeftTime] != null)
						{
							lastSetLeftTime = DateTimeHelper.StringToDateTime(node.Attributes[AttributeLastSetLeftTime].Value, lastSetLeftTime);
						}
						
						double leftTime = 0;
						if (node.Attributes[AttributeLeftTime] != null)
						{
							double.TryParse(node.Attributes[AttributeLeftTime].Value, out leftTime);
						}

						if (node.Attributes[AttributeUpgradeBonusFreeUsed] != null)
						{
							isUpgradeBonusFreeUsed = true;
						}

						UpgradeBonusBase upgradeBonusSaved = GetInstance(upgradeBonus, leftTime, lastSetLeftTime);
						upgradeBonusSaved.IsUpgradeBonusFreeUsed = isUpgradeBonusFreeUsed;
						
						upgradeBonuses.Add(upgradeBonusSaved);
					}
				}
			}

			return upgradeBonuses;
		}

		/// <summary>
		/// Throws NotImplementedException for any kind not listed here.
		/// </summary>
		public static UpgradeBonusBase GetInstance(UpgradeBonus upgradeBonus)
		{			
			switch (upgradeBonus)
			{
				case UpgradeBonus.Xp:
					return new UpgradeBonusXp();
				
				case UpgradeBonus.Repair:
					return new UpgradeBonusRepair();

				case UpgradeBonus.Shield:
					return new UpgradeBonusShield();

				case UpgradeBonus.Gesture:
					return new UpgradeBonusGesture();

				case UpgradeBonus.Silver:
					return new UpgradeBonusSilver();

				case UpgradeBonus.Radar:
					return new UpgradeBonusRadar();

				default:
					throw new NotImplementedException("no class for UpgradeBonus " + upgradeBonus);
			}
		}

		/// <summary>
		/// Example: 3600 s saved with a stamp 600 s ago gives 3000 s, and the subclass constructor
		/// then stamps now. A stamp in the future zeroes the time.
		/// </summary>
		public static UpgradeBonusBase GetInstance(UpgradeBonus upgradeBonus, double leftSeconds, DateTime lastSetLeftTime)
		{
			var utcNow = DateTime.UtcNow;
			if (lastSetLeftTime <= utcNow)
			{
				leftSeconds -= (utcNow - lastSetLeftTime).TotalSeconds;
			}
			else
			{
				leftSeconds = 0;
			}

			switch (upgradeBonus)
			{
				case UpgradeBonus.Xp:
					return new UpgradeBonusXp(leftSeconds);

				case UpgradeBonus.Repair:
					return new UpgradeBonusRepair(leftSeconds);

				case UpgradeBonus.Shield:
					return new UpgradeBonusShield(leftSeconds);

				case UpgradeBonus.Gesture:
					return new UpgradeBonusGesture(leftSeconds);

				case UpgradeBonus.Silver:
					return new UpgradeBonusSilver(leftSeconds);

				case UpgradeBonus.Radar:
					return new UpgradeBonusRadar(leftSeconds);

				default:
					throw new NotImplementedException("no class for UpgradeBonus " + upgradeBonus);
			}
		}

		/// <summary>
		/// Writes the raw leftTime next to its LastSetLeftTime so the loader can subtract the gap;
		/// an empty list yields just the ubs open and close tags.
		/// </summary>
		public static string Serialize(List<UpgradeBonusBase> upgradeBonuses)
		{
			StringBuilder lastRes = new StringBuilder(10);
			lastRes.Append(string.Format("<{0}>", UpgradeBonusBase.TagUpgradeBonuses));
			
			for (int i = 0; i < upgradeBonuses.Count; i++)
			{
				var upgradeBonus = upgradeBonuses[i];

				// The f attribute is written with an empty value and only when the free use is
				// taken, since Deserialize checks only for its presence.
				var isFreeUsedStr = upgradeBonus.IsUpgradeBonusFreeUsed ? string.Format(" {0}=\"\"", AttributeUpgradeBonusFreeUsed) : string.Empty;

				lastRes.Append(string.Format("<{0}{1} {2}=\"{3}\" {4}=\"{5}\" {6}=\"{7}\"></{0}>", UpgradeBonusBase.TagUpgradeBonus, isFreeUsedStr, AttributeUpgradeBonus, (int)upgradeBonus.UpgradeBonus, AttributeLastSetLeftTime, DateTimeHelper.DateTimeToString(upgradeBonus.LastSetLeftTime), AttributeLeftTime, upgradeBonus.leftTime.Value));
			}

			lastRes.Append(string.Format("</{0}>", UpgradeBonusBase.TagUpgradeBonuses));

			return lastRes.ToString();
		}

		private void UdpateExpirationTime()
		{
			var utcNow = DateTime.UtcNow;
			var seconds = (utcNow - LastSetLeftTime).TotalSeconds;
			// Reads within 10 s of the last mark change nothing.
			if (seconds > 10)
			{
				var diff = (LastSetLeftTime - utcNow).TotalSeconds;

				if (diff <= 60 * 60)
				{
					leftTime.Value -= seconds;
				}
				else
				{
					leftTime.Value = 0;
				}

				// Moving the mark to now keeps the same interval from being subtracted twice.
				LastSetLeftTime = utcNow;
			}
		}

		#endregion
	}
}
