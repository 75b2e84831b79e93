/*
 * Counts down an interval and fires an action when it runs out. Tick subtracts the elapsed time
 * and returns true once the remaining time reaches zero. When an action is set, it runs and the
 * countdown restarts. The non-generic variant has no action, so it keeps returning true on every
 * Tick until the caller calls ResetTimer.
 */
using System;

namespace Irrelevant.Assets.Scripts.Utils
{
    public class ActionTimer : ActionTimer<object>
    {
        public ActionTimer(float interval) : base(null, interval)
        {
        }

        public bool Tick(float deltaTime)
        {
            return Tick(null, deltaTime);
        }
    }

    public class ActionTimer<TActionParam>
    {
        private readonly Action<TActionParam> action;
        private float timer;

        /// <summary>
        /// The countdown starts at zero here, so the first Tick already fires.
        /// </summary>
        public ActionTimer(Action<TActionParam> action, float interval)
        {
            this.action = action;
            Interval = interval;
        }

        public ActionTimer(Action<TActionParam> action, float interval, float startInterval) : this(action, interval)
        {
            timer = startInterval;
        }

        public float Interval { get; private set; }

        public void ResetTimer()
        {
            timer = Interval;
        }

        public bool Tick(TActionParam param, float deltaTime)
        {
            timer -= deltaTime;
            if (timer <= 0)
            {
                DoAction(param);
                return true;
            }

            return false;
        }

        private void DoAction(TActionParam actionParam)
        {
            if (action != null)
            {
                action(actionParam);
                ResetTimer();
            }
        }
    }
}
