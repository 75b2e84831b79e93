/*
 * Runs the mission's steps one after another. Start takes the mission description from
 * PlayerFactory, subscribes to its win event, gets the steps and hooks each step's end event, then
 * starts only the first step. Each end event moves on to the next step. While the game is not
 * paused, OnGUI draws only the current step and Update forwards to the mission.
 */
using System;
using Assets.Resources.Objects.Missions.Scripts.MissionDescriptions;

/// <summary>
/// Runs the single-player mission of the loaded map: starts its steps one after another, updates
/// the mission each frame, draws the current step, and pays the mission when it is won.
/// </summary>
public class MissionManager : UnityBehaviour
{
    /// <summary>
    /// Index of the running step; it reaches states.Length once the last step ends, and from then
    /// on OnGUI draws nothing.
    /// </summary>
    private int currentState;
    private MissionDescriptionBase mission;
    private MissionStateBase[] states;

    public static MissionManager Instance { get; private set; }

    public MissionObject GetMissionObjectById(int id)
    {
        return MissionObject.MissionObjects.Find(missionObject => missionObject.Id == id);
    }

    protected override void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Clears Instance only if it still points here, so a newer manager that already set it keeps
    /// it.
    /// </summary>
    protected void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    protected void OnGUI()
    {
        if (currentState < states.Length && !GameContent.Instance.IsPaused)
        {
            states[currentState].OnGUI();
        }
    }

    protected override void Start()
    {
        mission = PlayerFactory.MissionDescription;
        mission.MissionWin += OnMissionWin;
        states = mission.GetMissionStates(this);
        foreach (MissionStateBase state in states)
        {
            state.MissionStateEnded += OnMissionStateEnded;
        }

        if (states.Length > 0)
        {
            states[0].Init(this);
        }
    }

    protected override void Update()
    {
        if (!GameContent.Instance.IsPaused)
        {
            mission.OnUpdate();
        }
    }

    /// <summary>
    /// Any step's end event advances the index, whichever step sent it. With 3 steps, the third end
    /// moves currentState to 3 and starts nothing.
    /// </summary>
    private void OnMissionStateEnded(object sender, EventArgs e)
    {
        currentState++;
        if (currentState < states.Length)
        {
            states[currentState].Init(this);
        }
    }

    private void OnMissionWin(object sender, EventArgs e)
    {
        AudioManager.Play(AudioEvent.MissionComplete);
        Profile.Pilot.AddMoneyWithBoost((int)mission.GetMissionEarning());
        Profile.Pilot.AddExperience((int)mission.GetMissionExperience());
        GuiMenuInGamePause.Show(GuiMenuInGamePauseDialog.SingleplayerComplete);
    }
}
