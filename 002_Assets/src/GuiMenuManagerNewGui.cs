/*
 * Loads GUI element prefabs from Resources and converts screen rects into center-relative
 * positions. Awake publishes the component as Instance and starts the shop screen, and each Update
 * is forwarded to that screen.
 */
using System.Collections.Generic;
using Irrelevant.Assets.Scripts.GUI.Elements;
using UnityEngine;

public class GuiMenuManagerNewGui : UnityBehaviour
{
    public static GuiMenuManagerNewGui Instance { get; private set; }

    public static void InitGuiElement<T>(out T element,
        Irrelevant.Assets.Scripts.GUI.Elements.GuiElementInitParameters initParameters) where T : GuiElementBase
    {
        string prefabPath = null;

        // Any type not listed here leaves prefabPath null, and that null is passed unchanged to
        // the overload.
        if (typeof (T) == typeof (GuiButton))
        {
            prefabPath = "GUI/Prefabs/GuiButtonPrefab";
        }
        else if (typeof(T) == typeof (GuiLabel))
        {
            prefabPath = "GUI/Prefabs/GuiLabelPrefab";
        }
        else if (typeof(T) == typeof (GuiImage))
        {
            prefabPath = "GUI/Prefabs/GuiImagePrefab";
        }
        else if (typeof(T) == typeof (GuiButtonLabel))
        {
            prefabPath = "GUI/Prefabs/GuiButtonLabelPrefab";
        }
        else if (typeof(T) == typeof(GuiSlider))
        {
            prefabPath = "GUI/Prefabs/GuiSliderPrefab";
        }

        InitGuiElement(out element, initParameters, prefabPath);
    }

    public static void InitGuiElement<T>(out T element, 
        Irrelevant.Assets.Scripts.GUI.Elements.GuiElementInitParameters initParameters, 
        string prefabPath) where T : GuiElementBase
    {
        // Scale is set before Init so the element is built with the device size multiplier.
        initParameters.Scale = DeviceMultipliers.SizeMultiplier;
        element = InstantiateComponent<T>(Resources.Load(prefabPath));
        element.Init(initParameters);
    }

    // side effect: returns alignment 
    public static KeyValuePair<Vector2, Vector2> GetPositionAndAlignByScaledRect(Rect scaledRect)
    {
        var align = new Vector2();
        align.x = 0.5f;
        align.y = 0.5f;
        var position = new Vector2();
        // Converts a top-left rect into an offset from screen center with y pointing up: a 200x100
        // rect at (100, 50) on a 1000x600 screen gives x = 100 + (100 - 500) = -300 and y = -(50 +
        // 50 - 300) = 200.
        position.x = scaledRect.width / 2 + (scaledRect.xMin - DeviceMultipliers.ScreenWidth / 2);
        position.y = -(scaledRect.height / 2 + scaledRect.yMin - DeviceMultipliers.ScreenHeight / 2);
        return new KeyValuePair<Vector2, Vector2>(position, align);
    }

    protected override void Awake()
    {
        // Instance is assigned before the shop's Init runs, so it is already set during that call.
        Instance = this;
        GuiMenuShopNewGui.Init();
    }

    protected override void Update()
    {
        GuiMenuShopNewGui.Update();
    }
}
