/*
 * Spawns the lod prefab on HD-capable setups and, on timer ticks, shows each of its LOD_ children
 * only while it is within 1700 units of the main camera. Start fills two parallel lists that
 * Update walks together. When not HD-capable, Start leaves the lists unset and Update returns
 * before touching them.
 */
using System.Collections.Generic;
using Irrelevant.Assets.Scripts.Utils;
using UnityEngine;

public class MapLODLoader : UnityBehaviour
{
    private ActionTimer loadingObjectsTimer;
    /// <summary>
    /// Parallel to renderers: index i in both lists refers to the same LOD_ child.
    /// </summary>
    private List<Transform> objects;
    private List<Renderer> renderers;

    protected override void Start()
    {
        if (Version.IsHdCapable)
        {
            Transform obj = ((GameObject)Instantiate(Resources.Load("Prefabs/lod"))).transform;
            this.loadingObjectsTimer = new ActionTimer(0.04f);
            this.objects = new List<Transform>();
            this.renderers = new List<Renderer>();
            for (int i = 0; i < obj.childCount; i++)
            {
                // Children without the LOD_ prefix are not tracked, so their renderers are never
                // toggled here.
                if (obj.GetChild(i).name.StartsWith("LOD_"))
                {
                    this.objects.Add(obj.GetChild(i));
                    this.renderers.Add(obj.GetChild(i).renderer);
                }
            }
        }
    }

    protected override void Update()
    {
        if (!Version.IsHdCapable)
        {
            return;
        }
        if (this.loadingObjectsTimer.Tick(Time.deltaTime))
        {
            float distance;
            Vector3 position = Camera.main.transform.position;
            for (int i = 0; i < this.objects.Count; i++)
            {
                distance = Vector3.Distance(this.objects[i].position, position);
                // At exactly 1700 units neither strict comparison matches, so the renderer keeps
                // its current state.
                if (this.renderers[i].enabled)
                {
                    if (distance > 1700f)
                    {
                        this.renderers[i].enabled = false;
                    }
                }
                else if (distance < 1700f)
                {
                    this.renderers[i].enabled = true;
                }
            }
            this.loadingObjectsTimer.ResetTimer();
        }
    }
}
