/*
 * Starts the walk animation, then each Update moves 3 units per second forward while turning 3
 * degrees per second, walking a circle.
 */
using UnityEngine;

public class HumanControl : UnityBehaviour
{
    protected override void Start()
    {
        Animation.CrossFade("walk");
    }

    protected override void Update()
    {
        Transform.Translate(Vector3.forward*3*Time.deltaTime);
        Transform.Rotate(Vector3.up*3*Time.deltaTime);
    }
}
