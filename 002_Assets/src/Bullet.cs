/*
 * Draws a projectile body that rolls about its flight axis to face the camera and widens with
 * camera distance, from 0.1 to 1.0 of its authored scale. It shrinks back to the minimum width
 * when the projectile dies.
 */
using UnityEngine;

public class Bullet : ClientProjectileBase {
    private const float MaxWidth = 1.0f;
    private const float MinWidth = 0.1f;
    private const float MaxDistance = 40000.0f;

    private Vector3 bodyScale;

    protected override void Start() {
        base.Start();

        BodyTransform = Transform;
        BodyObject = BodyTransform.gameObject;

        // The authored scale is saved first because every later size is a fraction of it.
        bodyScale = BodyTransform.localScale;
        BodyTransform.localScale = bodyScale * MinWidth;
    }

    protected override void Update() {
        //Выравнивание согласно повороту камеры.
        Vector3 dirToCam = (CameraTransform.position - Transform.position).normalized;
        // Bending the forward axis up to 90 degrees toward the camera gives an up vector that
        // keeps the flight direction in LookRotation and rolls the body to face the viewer.
        Vector3 newUpAxis = Vector3.RotateTowards(Transform.forward, dirToCam, Mathf.PI/2.0f, 0.0f);
            
        BodyTransform.localRotation = Quaternion.LookRotation(Transform.forward, newUpAxis);
          
        //Масштабирование в зависимости от расстояния.
        float distanceSq = (CameraTransform.position - Transform.position).sqrMagnitude;

        // Squared distance divided by 40000 reaches full width at 200 units. For example, 100
        // units gives 10000/40000 = 0.25, so the scale is 0.1 + 0.25 × 0.9 = 0.325.
        float newScale = MinWidth + Mathf.Clamp01(distanceSq / MaxDistance) * (MaxWidth - MinWidth);
        BodyTransform.localScale = bodyScale * newScale;

        base.Update();
    }

    protected override void PrepareDeath() {
        base.PrepareDeath();
        BodyTransform.localScale = bodyScale * MinWidth;
    }
}
