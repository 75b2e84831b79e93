/*
 * Creates on-screen GuiText objects from one of two prefabs, plain or shadowed. Every CreateText
 * overload fills in defaults (Center alignment, MiddleCenter anchor, DefaultColor, null font) and
 * ends in the full overload. That overload loads prefabs and shaders lazily, instantiates a fresh
 * copy and passes all settings to its Init, so each call returns a new instance.
 */
using UnityEngine;

namespace Irrelevant.Assets.Scripts.GUI
{   
	public class GuiTextManager
	{
		public static GameObject simpleTextPrefab;

		public static GameObject shadowedTextPrefab;

		public static Shader ShadowedText;

		public static Shader SimpleColoredText;

		public static Color DefaultColor;

		static GuiTextManager()
		{
			// Half-transparent white, used by the overloads that take no colour.
			GuiTextManager.DefaultColor = new Color(1f, 1f, 1f, 0.5f);
		}

		/// <summary>
		/// A float third argument selects this overload, while a Color selects the colour
		/// overloads.
		/// </summary>
		public static GuiText CreateText(string text, Vector2 position, float lifeTime = 0, bool isShadowed = false)
		{
			return GuiTextManager.CreateText(text, position, TextAlignment.Center, TextAnchor.MiddleCenter, lifeTime, isShadowed);
		}

		public static GuiText CreateText(string text, Vector2 position, Font font, float lifeTime, bool isShadowed = false)
		{
			return GuiTextManager.CreateText(text, position, GuiTextManager.DefaultColor, font, lifeTime, isShadowed);
		}

		public static GuiText CreateText(string text, Vector2 position, Color color, float lifeTime = 0, bool isShadowed = false)
		{
			return GuiTextManager.CreateText(text, position, color, TextAlignment.Center, TextAnchor.MiddleCenter, lifeTime, isShadowed);
		}

		public static GuiText CreateText(string text, Vector2 position, Color color, Font font, float lifeTime = 0, bool isShadowed = false)
		{
			return GuiTextManager.CreateText(text, position, color, TextAlignment.Center, TextAnchor.MiddleCenter, font, lifeTime, isShadowed);
		}

		public static GuiText CreateText(string text, Vector2 position, TextAlignment aligment, TextAnchor anchor, float lifetime, bool isShadowed = false)
		{
			return GuiTextManager.CreateText(text, position, GuiTextManager.DefaultColor, aligment, anchor, lifetime, isShadowed);
		}

		public static GuiText CreateText(string text, Vector2 position, Color color, TextAlignment aligment, TextAnchor anchor, float lifetime = 0, bool isShadowed = false)
		{
			return GuiTextManager.CreateText(text, position, color, aligment, anchor, null, lifetime, isShadowed);
		}

		public static GuiText CreateText(string text, Vector2 position, Color color, TextAlignment aligment, TextAnchor anchor, Font font, float lifetime = 0, bool isShadowed = false)
		{
			// If any of the four is null, all four are reloaded, so values assigned from outside
			// are overwritten whenever one of them is missing.
			if (GuiTextManager.simpleTextPrefab == null || GuiTextManager.ShadowedText == null || GuiTextManager.SimpleColoredText == null || GuiTextManager.shadowedTextPrefab == null)
			{
				GuiTextManager.InitTextPrefab();
			}
			GuiText component;
			if (isShadowed)
			{
				component = ((GameObject)UnityEngine.Object.Instantiate(GuiTextManager.shadowedTextPrefab)).GetComponent<GuiText>();
			}
			else
			{
				// GetComponent returns null for a prefab without a GuiText component, and Init
				// would then throw.
				component = ((GameObject)UnityEngine.Object.Instantiate(GuiTextManager.simpleTextPrefab)).GetComponent<GuiText>();
			}
			component.Init(text, aligment, anchor, position, color, isShadowed, font, lifetime);
			return component;
		}

		private static void InitTextPrefab()
		{
			// These paths are written out here rather than taken from Prefab. Shader.Find returns
			// null for a shader that is not found or not included in the build.
			GuiTextManager.shadowedTextPrefab = (GameObject)UnityEngine.Resources.Load("GUI/Prefabs/GuiTextWithShadow");
			GuiTextManager.simpleTextPrefab = (GameObject)UnityEngine.Resources.Load("GUI/Prefabs/GuiText");
			GuiTextManager.ShadowedText = Shader.Find("GuiShaders/GuiShadowedTextRendererShader");
			GuiTextManager.SimpleColoredText = Shader.Find("GuiShaders/GuiSimpleColorTextRendererShader");
		}
	}
}
