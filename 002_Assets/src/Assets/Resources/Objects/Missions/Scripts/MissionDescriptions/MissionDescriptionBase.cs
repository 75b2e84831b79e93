using System;
using UnityEngine;

namespace Assets.Resources.Objects.Missions.Scripts.MissionDescriptions
{
    /// <summary>
    /// A single-player mission: how the mission screens show it, the map it is flown on, its pay and
    /// the steps the mission manager runs in turn. MissionWin is raised when the mission is won.
    /// </summary>
    public abstract class MissionDescriptionBase
    {
        public event EventHandler MissionWin;

        public abstract string Description { get; }

        public abstract string FullName { get; }

        public abstract Texture Icon { get; }

        public abstract string Key { get; }

        public abstract Level Level { get; }

        public abstract Texture Picture { get; }

        public abstract string ShortName { get; }

        public abstract float GetMissionEarning();

        public abstract float GetMissionExperience();

        /// <summary>
        /// The steps in the order they run; each starts when the one before it has ended.
        /// </summary>
        public abstract MissionStateBase[] GetMissionStates(MissionManager manager);

        public void OnMissionWin(EventArgs e)
        {
            if (MissionWin != null)
            {
                MissionWin(this, e);
            }
        }

        /// <summary>
        /// Called each frame of the mission; the missions update their steps here.
        /// </summary>
        public virtual void OnUpdate()
        {
        }
    }
}
