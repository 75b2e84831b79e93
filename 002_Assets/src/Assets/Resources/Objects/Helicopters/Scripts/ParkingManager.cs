/*
 * While the helicopter is driving backwards, sweeps a sphere behind it against water-layer
 * colliders and sends the GUI parking indicator a closeness value. Otherwise, or when nothing is
 * hit, it hides the indicator.
 */
namespace Assets.Resources.Objects.Helicopters.Scripts
{
    public static class ParkingManager
    {
        public static void Update(Helicopter helicopter)
        {
			if (helicopter.IsDrivingBack)
			{
				UnityEngine.Ray ray = new UnityEngine.Ray(
					helicopter.Transform.position - helicopter.Transform.forward.normalized*20,
					-helicopter.Transform.forward);
				UnityEngine.RaycastHit rayCastHit;

				// A 10-unit sphere swept 200 units behind from a point 20 units behind the
				// helicopter, against the water-layer mask only.
				if (UnityEngine.Physics.SphereCast(ray, 10f, out rayCastHit, 200f, (int)Assets.Scripts.Utils.LayerBitMask.Water))
				{
					// The distance is rounded to whole units and scaled by 0.005, so 200 maps to
					// 1. A hit at 40 gives 1 - 0.2 = 0.8, and one at 200 gives 0.
					GuiManager.Instance.SetParktronicDistance(1 -
					                                          UnityEngine.Mathf.Min(
						                                          UnityEngine.Mathf.RoundToInt(rayCastHit.distance)*0.005f,
						                                          1f));
				}
				else
				{
					GuiManager.Instance.ShowParktronic(false);
				}
			}
			else
			{
				GuiManager.Instance.ShowParktronic(false);
			}
        }
    }
}
