/*
 * Converts a pilot's reward entries between objects and a compact XML form. Deserialize reads
 * every r element found under an rws child of the given node into key and count pairs. Serialize
 * writes a list back as one rws element holding one r element per entry. The rws element that
 * Serialize produces must sit directly under the node later passed to Deserialize, or the entries
 * are not found again.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace Assets.Scripts.World.Players.PilotData
{
    public class RewardData
    {
        #region Fields

        /// <summary>
        /// Element and attribute names used by both directions; renaming one stops previously
        /// written data from being read back.
        /// </summary>
        private const string AttributeCount = "c";
        private const string AttributeKey = "k";
        private const string TagReward = "r";
        private const string TagRewards = "rws";

        private int rewardDegree;
        private string rewardKey;

        #endregion


        #region Constructors

        public RewardData(string rewardKey, int rewardDegree)
        {
            this.rewardKey = rewardKey;
            this.rewardDegree = rewardDegree;
        }

        #endregion


        #region Properties

        public int RewardDegree
        {
            get { return rewardDegree; }
            set { rewardDegree = value; }
        }

        public string RewardKey
        {
            get { return rewardKey; }
            set { rewardKey = value; }
        }

        #endregion


        #region Methods

        public static List<RewardData> Deserialize(XmlNode pilot)
        {
            // Returns an empty list, not null, when pilot is null or holds no matching nodes.
            var list = new List<RewardData>(30);

            if (pilot != null)
            {
                var rewards = pilot.SelectNodes(string.Format("{0}/{1}", TagRewards, TagReward));

                if (rewards != null)
                {
                    foreach (XmlNode reward in rewards)
                    {
                        // Entries without a k attribute are skipped, and a missing c attribute
                        // leaves the count at 0.
                        if ((reward != null) && (reward.Attributes != null) && (reward.Attributes[AttributeKey] != null))
                        {
                            string rewardKey = reward.Attributes[AttributeKey].Value;

                            var count = 0;
                            if (reward.Attributes[AttributeCount] != null)
                            {
                                // Convert.ToInt32 throws FormatException or OverflowException for
                                // a non-numeric or out-of-range c value, which aborts the whole
                                // read.
                                count = Convert.ToInt32(reward.Attributes[AttributeCount].Value);
                            }

                            list.Add(new RewardData(rewardKey, count));
                        }
                    }
                }
            }

            return list;
        }

        public static string Serialize(List<RewardData> rewards)
        {
            var xml = new StringBuilder(100);
            xml.Append(string.Format("<{0}>", TagRewards));

            foreach (var reward in rewards)
            {
                // Each entry becomes an element such as <r k="7" c="2"></r>, so an empty list
                // yields only <rws></rws>.
                xml.Append(string.Format("<{0} {1}=\"{2}\" {3}=\"{4}\"></{0}>", TagReward, AttributeKey, reward.rewardKey,
                    AttributeCount, reward.rewardDegree));
            }

            xml.Append(string.Format("</{0}>", TagRewards));

            return xml.ToString();
        }

        #endregion
    }
}
