// Stand-in for the Unity engine's Transform: position, rotation and scale of a game object in a
// hierarchy of parents and children, computed for real.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Position, rotation, scale and place in the hierarchy of a game object</summary>
    public sealed class Transform : Component, IEnumerable
    {
        private Transform parentTransform;

        /// <summary>The children, in the order they were attached</summary>
        internal List<Transform> Children { get; } = new List<Transform>();

        /// <summary>The top of this transform's hierarchy</summary>
        internal Transform Root
        {
            get { return parentTransform == null ? this : parentTransform.Root; }
        }

        /// <summary>Set on a root kept across level loads</summary>
        internal bool KeepOnLoad { get; set; }

        /// <summary>Position relative to the parent</summary>
        public Vector3 localPosition { get; set; }

        /// <summary>Rotation relative to the parent</summary>
        public Quaternion localRotation { get; set; } = Quaternion.identity;

        /// <summary>Scale relative to the parent</summary>
        public Vector3 localScale { get; set; } = Vector3.one;

        /// <summary>Rotation relative to the parent as Euler angles in degrees</summary>
        public Vector3 localEulerAngles
        {
            get { return localRotation.eulerAngles; }
            set { localRotation = Quaternion.Euler(value); }
        }

        /// <summary>Position in the world</summary>
        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
            set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
        }

        /// <summary>Rotation in the world</summary>
        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        /// <summary>The object's forward (z) axis in the world; setting it turns the object to face that way</summary>
        public Vector3 forward
        {
            get { return rotation * Vector3.forward; }
            set { rotation = Quaternion.LookRotation(value); }
        }

        /// <summary>The object's right (x) axis in the world</summary>
        public Vector3 right
        {
            get { return rotation * Vector3.right; }
        }

        /// <summary>The object's up (y) axis in the world</summary>
        public Vector3 up
        {
            get { return rotation * Vector3.up; }
        }

        /// <summary>The parent; setting it keeps the world position and rotation</summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (parentTransform == value)
                {
                    return;
                }

                Vector3 worldPosition = position;
                Quaternion worldRotation = rotation;
                if (parentTransform != null)
                {
                    parentTransform.Children.Remove(this);
                }

                parentTransform = value;
                if (value != null)
                {
                    value.Children.Add(this);
                }

                position = worldPosition;
                rotation = worldRotation;
            }
        }

        /// <summary>Number of children</summary>
        public int childCount
        {
            get { return Children.Count; }
        }

        /// <summary>The child at the index</summary>
        public Transform GetChild(int index)
        {
            return Children[index];
        }

        /// <summary>The child of that name; a path "a/b" goes down several levels; null when there is none</summary>
        public Transform FindChild(string name)
        {
            Transform current = this;
            foreach (string part in name.Split('/'))
            {
                Transform next = null;
                foreach (Transform child in current.Children)
                {
                    if (child.gameObject.name == part)
                    {
                        next = child;
                        break;
                    }
                }

                if (next == null)
                {
                    return null;
                }

                current = next;
            }

            return current;
        }

        /// <summary>Moves the object by the translation, along its own axes</summary>
        public void Translate(Vector3 translation)
        {
            Translate(translation, Space.Self);
        }

        /// <summary>Moves the object by the translation, along its own axes or the world's</summary>
        public void Translate(Vector3 translation, Space relativeTo)
        {
            position += relativeTo == Space.World ? translation : rotation * translation;
        }

        /// <summary>Turns the object by the angle in degrees about an axis of its own</summary>
        public void Rotate(Vector3 axis, float angle)
        {
            localRotation = localRotation * Quaternion.AngleAxis(angle, axis);
        }

        /// <summary>Turns the object by Euler angles about its own axes</summary>
        public void Rotate(Vector3 eulerAngles)
        {
            localRotation = localRotation * Quaternion.Euler(eulerAngles);
        }

        /// <summary>Turns the object by Euler angles about its own axes</summary>
        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            Rotate(new Vector3(xAngle, yAngle, zAngle));
        }

        /// <summary>A point of this transform's space in the world</summary>
        internal Vector3 TransformPoint(Vector3 point)
        {
            Vector3 scaled = new Vector3(point.x * localScale.x, point.y * localScale.y, point.z * localScale.z);
            Vector3 inParent = localPosition + localRotation * scaled;
            return parentTransform == null ? inParent : parentTransform.TransformPoint(inParent);
        }

        /// <summary>A world point in this transform's space</summary>
        internal Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 inParent = parentTransform == null ? point : parentTransform.InverseTransformPoint(point);
            Vector3 unrotated = Quaternion.Inverse(localRotation) * (inParent - localPosition);
            return new Vector3(Divide(unrotated.x, localScale.x), Divide(unrotated.y, localScale.y), Divide(unrotated.z, localScale.z));
        }

        public IEnumerator GetEnumerator()
        {
            return Children.ToArray().GetEnumerator();
        }

        private static float Divide(float value, float scale)
        {
            return scale == 0f ? 0f : value / scale;
        }
    }
}
