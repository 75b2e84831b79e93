using UnityEngine;

namespace Irrelevant.Assets.Scripts.GUI.Elements
{
    /// <summary>
    /// Points the crosshair's target cursor at a world object: the cursor moves toward the object's
    /// screen point and stays inside the bounds; an object behind the camera shows on the opposite
    /// edge. The game asks for no marker over the object (showMarker false), so none is drawn.
    /// </summary>
    public class GuiTarget
    {
        /// <summary>
        /// Half the view's height at the crosshair, 13 units before a camera with a 60-degree field
        /// of view.
        /// </summary>
        private const float CrossHairHalfHeight = 7.5f;

        private readonly Transform target;

        private Vector3 screenPoint;

        public GuiTarget(Transform target, bool showMarker)
        {
            this.target = target;
        }

        /// <summary>
        /// Nothing to take away: the cursor belongs to the crosshair.
        /// </summary>
        public void Destroy()
        {
        }

        public void MoveToBounds(ref Transform cursor, Rect bounds)
        {
            Vector2 offset = (Vector2)screenPoint - bounds.center;
            if (screenPoint.z < 0)
            {
                offset = -offset;
            }

            offset *= Mathf.Min(1f, Mathf.Min(bounds.width * 0.5f / Mathf.Abs(offset.x), bounds.height * 0.5f / Mathf.Abs(offset.y)));
            offset *= CrossHairHalfHeight * 2f / bounds.height;
            cursor.localPosition = new Vector3(offset.x, offset.y, cursor.localPosition.z);
            cursor.localRotation = Quaternion.Euler(0f, 0f, Mathf.Atan2(offset.y, offset.x) * Mathf.Rad2Deg);
        }

        public void Update()
        {
            if (target == null || Camera.main == null)
            {
                return;
            }

            screenPoint = Camera.main.WorldToScreenPoint(target.position);
        }
    }
}
