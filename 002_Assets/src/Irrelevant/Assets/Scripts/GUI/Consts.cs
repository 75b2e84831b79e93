/*
 * Central table of resource path strings for GUI prefabs and textures, grouped into Prefab and
 * Texture. The paths use the same slash-separated, extension-free form that GuiTextManager passes
 * to Resources.Load. Spaces, underscores and trailing numbers in each value are part of the asset
 * name, so a renamed or moved asset needs its string changed here.
 */
namespace Irrelevant.Assets.Scripts.GUI
{	
	/// <summary>
	/// Holds only const members, so every value is compiled into each caller; after editing one,
	/// every assembly that uses it must be rebuilt to see the change.
	/// </summary>
	public class Prefab
	{
		public const string GuiButtonLabelPrefab = "GUI/Prefabs/GuiButtonLabelPrefab";

		public const string GuiButtonPrefab = "GUI/Prefabs/GuiButtonPrefab";

		public const string GuiImagePrefab = "GUI/Prefabs/GuiImagePrefab";

		public const string GuiLabelPrefab = "GUI/Prefabs/GuiLabelPrefab";

		public const string GuiSliderPrefab = "GUI/Prefabs/GuiSliderPrefab";

		/// <summary>
		/// The value points at GuiSlider2Prefab, so the constant name and the asset file name
		/// differ; search by value, not by name, when tracing this asset.
		/// </summary>
		public const string GuiSliderTeamPrefab = "GUI/Prefabs/GuiSlider2Prefab";

		public const string GuiTexturePrefab = "GUI/Prefabs/GuiTexturePrefab";
	}

	/// <summary>
	/// Inside this namespace the bare name Texture resolves to this class rather than
	/// UnityEngine.Texture, even where UnityEngine is imported. Code placed here that needs the
	/// Unity type must qualify it.
	/// </summary>
	public class Texture
	{
		/// <summary>
		/// The four aim sector paths share one stem and differ only in the trailing digit 1 to 4.
		/// </summary>
		public const string AimSector1 = "Textures/ggui auto aim 1";

		public const string AimSector2 = "Textures/ggui auto aim 2";

		public const string AimSector3 = "Textures/ggui auto aim 3";

		public const string AimSector4 = "Textures/ggui auto aim 4";

		public const string AutoAimingSmall = "Textures/ggui aa rocket small";

		/// <summary>
		/// The five bullet hole paths use the stem destruction with a space and a digit 1 to 5,
		/// while the three rocket hole paths below use DestructionRocket with no space.
		/// </summary>
		public const string BulletHole1 = "Textures/destruction 1";

		public const string BulletHole2 = "Textures/destruction 2";

		public const string BulletHole3 = "Textures/destruction 3";

		public const string BulletHole4 = "Textures/destruction 4";

		public const string BulletHole5 = "Textures/destruction 5";

		public const string BulletSmall = "Textures/ggui bullet small";

		public const string Calibrate = "Textures/ggui accelerometer";

		public const string Camera = "Textures/ggui camera";

		public const string ChangeRocket = "Textures/ggui choose rocket";

		public const string Chat = "Textures/ggui chat";

		public const string CrossHair = "Textures/ggui pricel";

		/// <summary>
		/// Fire button textures come in families of active and inactive, off, web and gradient
		/// variants. The two gradient entries point to button_gradient files rather than the
		/// ggui-prefixed set.
		/// </summary>
		public const string FireAARocketOff = "Textures/ggui aa rocket off";

		public const string FireBullet = "Textures/ggui gun";

		public const string FireBulletGrad = "Textures/button_gradient2";

		public const string FireBulletOff = "Textures/ggui gun off";

		public const string FireBulletWeb = "Textures/ggui web gun";

		public const string FireRocket1Active = "Textures/ggui rocket v1 sel";

		public const string FireRocket1Inactive = "Textures/ggui rocket v1 unsel";

		public const string FireRocket2Active = "Textures/ggui rocket v2 sel";

		public const string FireRocket2Inactive = "Textures/ggui rocket v2 unsel";

		public const string FireRocketAaWeb = "Textures/ggui web a rocket";

		public const string FireRocketAaGrad = "Textures/button_gradient1";

		public const string FireRocketOff = "Textures/ggui rocket off";

		public const string FireRocketWeb = "Textures/ggui web rocket";

		/// <summary>
		/// Points to one fixed file under GUI/flags, not a folder or a pattern.
		/// </summary>
		public const string Flag = "GUI/flags/by";

		public const string JoystickInner = "Textures/ggui movie button inner";

		public const string JoystickOuter = "Textures/ggui movie button outer";

		public const string Health = "Textures/ggui health";

		/// <summary>
		/// Learning textures live in two folders, Objects/Missions/Textures and Textures. Several
		/// base pictures have glow siblings that add a suffix per direction or per key to the base
		/// name.
		/// </summary>
		public const string LearningAccel = "Objects/Missions/Textures/1 study";

		public const string LearningAccelNew = "Objects/Missions/Textures/1 study new";

		public const string LearningAccelGlowForward = "Objects/Missions/Textures/1 study new glow f";

		public const string LearningAccelGlowBackward = "Objects/Missions/Textures/1 study new glow b";

		public const string LearningAccelGlowLeft = "Objects/Missions/Textures/1 study new glow l";

		public const string LearningAccelGlowRight = "Objects/Missions/Textures/1 study new glow r";

		public const string LearningArrow = "Objects/Missions/Textures/4 study";

		public const string LearningArrowGlow = "Objects/Missions/Textures/4 study glow";

		public const string LearningArrowPointUp = "Objects/Missions/Textures/arrow point up";

		public const string LearningArrows = "Textures/ggui udlr";

		public const string LearningWSMLeftMRight = "Textures/learning_forw_back_left_right";

		public const string LearningWSMLeftMRightGlowW = "Textures/learning_forw_back_left_right_glow_w";

		public const string LearningWSMLeftMRightGlowS = "Textures/learning_forw_back_left_right_glow_s";

		public const string LearningWSMLeftMRightGlowLeft = "Textures/learning_forw_back_left_right_glow_left";

		public const string LearningWSMLeftMRightGlowRight = "Textures/learning_forw_back_left_right_glow_right";

		public const string LearningMotionGetureFinger = "Textures/learning_motiongesture_finger";

		public const string LearningTextAreaBg = "Textures/learningBox";

		public const string LearningJoy1 = "Objects/Missions/Textures/2 study";

		public const string LearningJoy2 = "Objects/Missions/Textures/3 study";

		public const string LearningWasd = "Textures/ggui wasd";

		public const string LearningExitButton = "Textures/learning_exitbutton";

		public const string LearningNextButton = "Textures/learning_nextbutton";

		public const string LearningBackCameraArea = "Textures/learning_back_camera_area";

		public const string LearningADScrollUpDown = "Textures/learning_strafe_alt";

		public const string LearningADScrollUpDownGlowA = "Textures/learning_strafe_alt_glow_a";

		public const string LearningADScrollUpDownGlowD = "Textures/learning_strafe_alt_glow_d";

		public const string LearningADScrollUpDownGlowScrollup = "Textures/learning_strafe_alt_glow_scrollup";

		public const string LearningADScrollUpDownGlowScrolldown = "Textures/learning_strafe_alt_glow_scrolldown";

		/// <summary>
		/// The three mouse lesson paths differ only in the letter before Mouse.
		/// </summary>
		public const string LearningKeyboardBullet = "Textures/learning_LMouse_les";
		
		public const string LearningKeyboardRocket = "Textures/learning_RMouse_les";
		
		public const string LearningKeyboardARocket = "Textures/learning_SMouse_Les";

		public const string InstructorsFace = "Textures/instructor_all";
		
		public const string Lives = "Textures/ggui lives";

		/// <summary>
		/// Unlike the other Texture entries, this path lives under GUI/Textures/Menu3, the same
		/// folder whose paths AlertHelper uses as keys into MenuAndGameTextures.
		/// </summary>
		public const string Lock = "GUI/Textures/Menu3/MenuBigLock";

		public const string MaxHeight = "Textures/ggui max height";

		public const string Menu = "Textures/ggui menu";

		public const string Next = "Textures/ggui next";

		public const string Parktronic = "Textures/ggui parktronic";

		/// <summary>
		/// PlayerName1 and PlayerName2 are the plain and "on" variants; the team entries below add
		/// team 1 or 2, each with a matching "my" variant.
		/// </summary>
		public const string PlayerName1 = "Textures/ggui player name";

		public const string PlayerName2 = "Textures/ggui player name on";

		public const string PlayerNameTeam1 = "Textures/ggui player name 1";
		
		public const string PlayerNameTeam2 = "Textures/ggui player name 2";
		
		public const string PlayerNameTeamMy1 = "Textures/ggui player name my 1";
		
		public const string PlayerNameTeamMy2 = "Textures/ggui player name my 2";

		public const string RatingSlider = "Textures/ggui rating slider";

		public const string Ring = "Textures/ggui ring";

		public const string RocketAlarm = "Textures/ggui alarm";

		public const string RocketHole1 = "Textures/DestructionRocket1";

		public const string RocketHole2 = "Textures/DestructionRocket2";

		public const string RocketHole3 = "Textures/DestructionRocket3";

		public const string RocketSmall = "Textures/ggui rocket small";

		public const string Shar = "Textures/ggui shar";

		public const string Target = "Textures/ggui target";

		public const string TargetObject = "Textures/ggui house marker";

		public const string TargetShip = "Textures/ggui ship marker";

		public const string Team1 = "Textures/ggui team 1";

		public const string Team1Slider = "Textures/ggui team line 1";

		public const string Team2 = "Textures/ggui team 2";

		public const string Team2Slider = "Textures/ggui team line 2";

		public const string Timer = "Textures/ggui timer";

		public const string Radar = "Textures/ggui radar";

		public const string Facebook = "Textures/ggui facebook";

		public const string FacebookRing = "Textures/ggui facebook ring";
	}
}
