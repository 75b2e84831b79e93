/*
 * Tutorial step that shows the enemy-fire message, watches every opponent helicopter not owned
 * locally, and ends as soon as any one of them dies, after first detaching its handler from all
 * helicopters in the scene.
 */
using System;
using Irrelevant.Assets.Scripts.GUI;

namespace Assets.Resources.Objects.Missions.Scripts.MissionDescriptions
{
    /// <summary>
    /// Asks the player to shoot down an enemy; the step ends when one of the opponents dies.
    /// </summary>
    public class MissionLearningBot : MissionStateBase
    {
        public override void Init(MissionManager manager)
        {
            base.Init(manager);
            GuiManager.Instance.ShowLearningMessage(LearningMessageType.BulletEnemy);
            foreach (Helicopter opponent in PlayerFactory.GetOpponentHelicopters())
            {
                if (!opponent.IsMine)
                {
                    // Helicopters with IsMine set are skipped, so the player's own crash never
                    // ends the step.
                    opponent.HelicopterDied += OnOpponentDied;
                }
            }
        }

        private void OnOpponentDied(object sender, EventArgs e)
        {
            foreach (Helicopter opponent in PlayerFactory.HelicoptersInScene)
            {
                opponent.HelicopterDied -= OnOpponentDied;
            }

            OnMissionStateEnded(new EventArgs());
        }
    }
}
