/*
 * Holds layout constants for a map menu whose Awake, Back, OnGui and Update hooks all do nothing.
 */
using Assets.Scripts.Localization;
using UnityEngine;

public static class GuiMenuMap
{
    private const int AdditionalParametersHeight = 90;
    private const int BoxLeft = 329;
    private const int BoxTop = 57;

    public static void Awake()
    {
    }

    public static void Back()
    {
    }

    public static void OnGui()
    {
    }

    public static void Update()
    {
    }
}
