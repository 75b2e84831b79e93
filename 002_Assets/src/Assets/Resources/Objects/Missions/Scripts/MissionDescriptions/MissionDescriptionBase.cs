// SKELETON: declared from its callers, to be written for real.
namespace Assets.Resources.Objects.Missions.Scripts.MissionDescriptions
{
    /// <summary>Abstract description of a single-player mission (key, names, icon/picture, level, rewards, mission states, win event).</summary>
    public abstract class MissionDescriptionBase
    {
        public virtual string Description { get; set; }

        public virtual string FullName { get; set; }

        public virtual float GetMissionEarning()
        {
            throw new System.NotImplementedException();
        }

        public virtual float GetMissionExperience()
        {
            throw new System.NotImplementedException();
        }

        public virtual MissionStateBase[] GetMissionStates(MissionManager manager)
        {
            throw new System.NotImplementedException();
        }

        public virtual global::UnityEngine.Texture Icon { get; set; }

        public virtual string Key { get; set; }

        public virtual Level Level { get; set; }

        public void OnMissionWin(global::System.EventArgs e)
        {
            throw new System.NotImplementedException();
        }

        public virtual void OnUpdate()
        {
            throw new System.NotImplementedException();
        }

        public virtual global::UnityEngine.Texture Picture { get; set; }

        public virtual string ShortName { get; set; }
    }
}
