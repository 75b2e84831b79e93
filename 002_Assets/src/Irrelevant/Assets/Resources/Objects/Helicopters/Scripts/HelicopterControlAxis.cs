// SKELETON: declared from its callers, to be written for real.
namespace Irrelevant.Assets.Resources.Objects.Helicopters.Scripts
{
    /// <summary>Current control input of a helicopter (axes, fire flags, axis locks, calming).</summary>
    public class HelicopterControlAxis
    {
        public HelicopterControlAxis()
        {
            throw new System.NotImplementedException();
        }

        public void Calm(float p0)
        {
            throw new System.NotImplementedException();
        }

        public float CalmSpeed { get; set; }

        public float Forward { get; set; }

        public float Horizontal { get; set; }

        public bool IsFireAutoAimingRocket { get; set; }

        public bool IsFireBullet { get; set; }

        public bool IsFireIRCM { get; set; }

        public bool IsFireRocket { get; set; }

        public void LockAllAxes(bool p0)
        {
            throw new System.NotImplementedException();
        }

        public float Rotation { get; set; }

        public void UnLockAllAxes()
        {
            throw new System.NotImplementedException();
        }

        public void UnLockAxis(global::Irrelevant.Assets.Resources.Objects.Helicopters.Scripts.HelicopterControlAxis.AxisLock p0)
        {
            throw new System.NotImplementedException();
        }

        public float Vertical { get; set; }

        public float VerticalCamera { get; set; }

        public enum AxisLock
        {
            HorizontalAxis,
            VerticalAxis
        }
    }
}
