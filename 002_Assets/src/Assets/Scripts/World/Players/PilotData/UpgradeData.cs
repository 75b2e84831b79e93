/*
 * Stores one helicopter upgrade as a type and level pair, and converts lists of them to and from
 * an XML fragment of upgrade elements inside an upgrades element. Both attributes hold the enums'
 * integer values. Serialize produces the shape Deserialize reads, so the tag and attribute
 * constants are the stored format and must stay as they are for saved data to load.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace Assets.Scripts.World.Players.PilotData
{
    public class UpgradeData
    {
        #region Constructors

        public UpgradeData(HelicopterUpgradeType upgradeType, HelicopterUpgradeLevel upgradeLevel)
        {
            UpgradeType = upgradeType;
            UpgradeLevel = upgradeLevel;
        }

        #endregion

        #region Fields

        private const string AttributeUpgradeLevel = "level";
        private const string AttributeUpgradeType = "type";
        private const string TagUpgrade = "upgrade";
        private const string TagUpgrades = "upgrades";

        #endregion

        #region Properties

        public HelicopterUpgradeLevel UpgradeLevel { get; set; }

        public HelicopterUpgradeType UpgradeType { get; set; }

        #endregion

        #region Other methods

        /// <summary>
        /// A null node gives an empty list, and elements missing either attribute are skipped.
        /// Convert.ToInt32 throws on non-numeric text, which aborts the whole load, unlike
        /// UpgradeBonusBase's TryParse. Integers are cast to the enums without a range check.
        /// </summary>
        public static List<UpgradeData> Deserialize(XmlNode helicopter)
        {
            List<UpgradeData> upgrades = new List<UpgradeData>(30);
            if (helicopter == null)
            {
                return upgrades;
            }

            var us = helicopter.SelectNodes(string.Format("{0}/{1}", UpgradeData.TagUpgrades, UpgradeData.TagUpgrade));
            if (us == null)
            {
                return upgrades;
            }

            foreach (XmlNode node in us)
            {
                if (node != null && node.Attributes != null && node.Attributes[AttributeUpgradeType] != null && node.Attributes[AttributeUpgradeLevel] != null)
                {
                    HelicopterUpgradeType upgradeType = (HelicopterUpgradeType)Convert.ToInt32(node.Attributes[AttributeUpgradeType].Value);
                    HelicopterUpgradeLevel upgradeLevel = (HelicopterUpgradeLevel)Convert.ToInt32(node.Attributes[AttributeUpgradeLevel].Value);
                    upgrades.Add(new UpgradeData(upgradeType, upgradeLevel));
                }
            }

            return upgrades;
        }

        public static string Serialize(List<UpgradeData> upgrades)
        {
            StringBuilder lastRes = new StringBuilder(100);
            lastRes.Append(string.Format("<{0}>", UpgradeData.TagUpgrades));
            for (int i = 0; i < upgrades.Count; i++)
            {
                UpgradeData upgrade = upgrades[i];
                // Example: type 3, level 2 gives <upgrade type="3" level="2"></upgrade>; an empty
                // list gives only the upgrades open and close tags.
                lastRes.Append(string.Format("<{0} {1}=\"{2}\" {3}=\"{4}\"></{0}>", UpgradeData.TagUpgrade, AttributeUpgradeType, (int)upgrade.UpgradeType, AttributeUpgradeLevel, (int)upgrade.UpgradeLevel));
            }

            lastRes.Append(string.Format("</{0}>", UpgradeData.TagUpgrades));
            return lastRes.ToString();
        }

        #endregion
    }
}
