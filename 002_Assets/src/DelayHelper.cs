using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Calls that run once their delay has passed; the menu manager ticks them every frame.
/// </summary>
public static class DelayHelper
{
    private static readonly List<DelayedCall> Calls = new List<DelayedCall>();

    public static void Add(float delay, Delegates.DelegateWithManyParameters action, object[] parameters)
    {
        Calls.Add(new DelayedCall { TimeLeft = delay, Action = action, Parameters = parameters });
    }

    /// <summary>
    /// Counts the delays down by the frame time and runs the calls that are due, in the order
    /// they were added.
    /// </summary>
    public static void Update()
    {
        foreach (DelayedCall call in Calls.ToArray())
        {
            call.TimeLeft -= Time.deltaTime;
            if (call.TimeLeft <= 0f)
            {
                Calls.Remove(call);
                call.Action(call.Parameters);
            }
        }
    }

    private class DelayedCall
    {
        public float TimeLeft;
        public Delegates.DelegateWithManyParameters Action;
        public object[] Parameters;
    }
}
