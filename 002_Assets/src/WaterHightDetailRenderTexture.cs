/*
 * Renders a mirrored view of the scene into a render texture that the water material samples,
 * along with the seashore material when there is one. Awake chooses between a renderer on this
 * object and separate water and seashore child meshes, loads their reflection and simple shaders,
 * then creates or reuses one shared reflection camera. FixedUpdate places that camera below the
 * water, mirroring the main camera's position and rotation. Update binds the texture to the
 * materials. A WaterReflectionHelper event switches shaders, camera activity and culling.
 */
using Assets.Scripts.Utils;
using UnityEngine;

public class WaterHightDetailRenderTexture : UnityBehaviour
{
	/// <summary>
	/// These are replaced in Awake by shaders loaded from Resources; the two seashore shaders are
	/// loaded only on the child-mesh path.
	/// </summary>
	private Shader ReflectionShader = new Shader();
	private Shader SimpleShader = new Shader();
	private Shader SeashoreReflectionShader = new Shader();
	private Shader SeashoreSimpleShader = new Shader();
	
	/// <summary>
	/// Static, so only the first instance creates the reflection camera. Later instances skip that
	/// setup and take their camera fields from the existing camera object.
	/// </summary>
	private static GameObject waterCameraObject = null;
	
	/// <summary>
	/// This instance's handles to the shared camera and its texture, filled in by
	/// InitReflectionCamera on both branches.
	/// </summary>
	private Camera waterCamera;
	private RenderTexture rt; 
	/// <summary>
	/// Y position of the reflection camera, recomputed in FixedUpdate.
	/// </summary>
	private float render2TextureCamraYpos = 0.0f;
	
	private Material waterMaterial;
	/// <summary>
	/// Stays null when this object has its own renderer; the other methods check for null to tell
	/// the two setups apart.
	/// </summary>
	private Material seashoreMaterial;
	
	private Transform waterCameraTrans;
	private Transform mainCameraTrans;
	
	private Transform lTrans;
	private Color lColor;
	private Vector3 rotation;
	
	/// <summary>
	/// Layers the reflection camera renders. It is copied to the camera at creation and on every
	/// FixedUpdate, and ReflectionLevelChanged overwrites it.
	/// </summary>
	public int cullingMask;
	public bool followMainCamera = true;
	
    /// <summary>
    /// When true and reflections are not Off, the mirror height comes from a downward raycast onto
    /// the water collider instead of the fixed formula.
    /// </summary>
    public bool dynamicWaterLevel = false;
    /// <summary>
    /// Added to the mirrored camera position; the y part also shifts the height of the reflection.
    /// </summary>
    public Vector3 testOffsetVector = new Vector3(0, 18, 0);

    #region awake methods
    /// <summary>
    /// No renderer on this object means the water and seashore are child meshes.
    /// </summary>
    private void Awake()
    {
        if (gameObject.renderer== null)
        {
            InitWithSeaShore();
        } 
        else
        {
             Init();
        }
    }

    private void Init()
    { 
        waterMaterial = gameObject.renderer.material;
        ReflectionShader = (Shader)Resources.Load("Shaders/WaterShaderRT");
        SimpleShader = (Shader)Resources.Load("Shaders/WaterShaderSimple");
        InitReflectionCamera();
    }

    /// <summary>
    /// Swaps the seashore mesh's first and second UV sets; InitWithSeaShore calls this only on Mac.
    /// </summary>
    private void MacSwitchUVOnSeashore()
    {
        MeshFilter mesh = transform.FindChild("water_seashore_mesh").gameObject.GetComponent<MeshFilter>();
        if (mesh != null)
        {
            Vector2[] temp = mesh.mesh.uv;
            mesh.mesh.uv = mesh.mesh.uv1;
            mesh.mesh.uv1 = temp;
        }
    }

    private void InitWithSeaShore()
    {
        // Requires child objects named water_mesh and water_seashore_mesh, each with a renderer.
        waterMaterial = transform.FindChild("water_mesh").gameObject.renderer.material;
        seashoreMaterial = transform.FindChild("water_seashore_mesh").gameObject.renderer.material;
        
        ReflectionShader = (Shader)Resources.Load("Shaders/WaterShaderRT");
        SimpleShader = (Shader)Resources.Load("Shaders/WaterShaderSimple");
        
        SeashoreReflectionShader = (Shader)Resources.Load("Shaders/SeashoreRT");
        SeashoreSimpleShader = (Shader)Resources.Load("Shaders/SeashoreSimple");
        
        if(Version.IsMac)
            MacSwitchUVOnSeashore();

        InitReflectionCamera();
    }

    private void InitReflectionCamera()
    {
        if (waterCameraObject==null)
        {
            waterCameraObject = new GameObject("RenderToTextureWaterCamera");
            waterCameraTrans = waterCameraObject.transform; 
            mainCameraTrans = Camera.mainCamera.transform;
            
            #region camera setup
            waterCamera = waterCameraObject.AddComponent<Camera>();
            // Size is the screen divided by 4 × SizeMultiplier: a 1024×768 screen with multiplier
            // 1 gives 256×192. The texture has a 24-bit depth buffer.
            rt = new RenderTexture((int)(Screen.width/(4*DeviceMultipliers.SizeMultiplier)), (int)(Screen.height/(4*DeviceMultipliers.SizeMultiplier)), 24);
            // Point filtering samples texels without smoothing between them.
            rt.filterMode = FilterMode.Point;
            rt.hideFlags = HideFlags.DontSave;
            waterCamera.targetTexture = rt;

            // Copies the main camera's clip range and field of view, so the mirrored view has the
            // same projection.
            waterCamera.far = Camera.mainCamera.far;
            waterCamera.near = Camera.mainCamera.near;
            waterCamera.nearClipPlane = Camera.mainCamera.nearClipPlane;
            waterCamera.fieldOfView = Camera.mainCamera.fieldOfView;
            #endregion

            #region culling
            // Uses this instance's cullingMask at creation; FixedUpdate keeps reapplying the
            // current value.
            waterCamera.cullingMask = cullingMask;
            waterCamera.clearFlags = CameraClearFlags.Skybox;
            #endregion

            // The reflection takes the main camera's own Skybox material if it has one, otherwise
            // the scene's RenderSettings skybox.
            Skybox mainSkyBox = Camera.mainCamera.GetComponent<Skybox>();
            Skybox reflectionSkybox =  waterCameraObject.AddComponent<Skybox>();
            if (mainSkyBox == null)
                reflectionSkybox.material = RenderSettings.skybox;
            else
                reflectionSkybox.material = mainSkyBox.material;

            // Only the instance that creates the camera subscribes, so only that instance reacts
            // to level changes.
            WaterReflectionHelper.ReflectionLevelChanged += ReflectionLevelChanged;
        } 	
        else
        {
            // Later instances reuse the shared camera and its texture, and do not subscribe to the
            // event.
            waterCameraTrans = waterCameraObject.transform;
            mainCameraTrans = Camera.mainCamera.transform;
            waterCamera = waterCameraObject.GetComponent<Camera>();
            rt = waterCamera.targetTexture;
        }
    }

    /// <summary>
    /// The new level arrives boxed as sender; it is unboxed to int and cast back. e arrives as null
    /// from ChangeWaterReflectionLevel.
    /// </summary>
    private void ReflectionLevelChanged(object sender, System.EventArgs e)
    {
        WaterReflectionLevel reflectionLevel = (WaterReflectionLevel)(int)sender;
        switch(reflectionLevel)
        {
            case WaterReflectionLevel.Full:
                    this.enabled=true;
                    waterMaterial.shader = ReflectionShader;
                    if(seashoreMaterial != null) 
                    {
                        seashoreMaterial.shader = SeashoreReflectionShader;
                    }
                    if(waterCameraObject != null)
                        waterCameraObject.active = true;
                    cullingMask = -8199;
                break;

            // Disabling the component stops its FixedUpdate and Update. The shared camera is
            // deactivated, and cullingMask keeps its previous value.
            case WaterReflectionLevel.Off:
                    this.enabled = false;
                    waterMaterial.shader = SimpleShader;
                    
                    if(seashoreMaterial != null) 
                    {
                        seashoreMaterial.shader = SeashoreSimpleShader;
                    }
                    if(waterCameraObject != null)
                        waterCameraObject.active = false;             
                break;

            case WaterReflectionLevel.Simple:
                    this.enabled=true;
                    waterMaterial.shader = ReflectionShader;
                    if(seashoreMaterial != null) 
                    {
                        seashoreMaterial.shader = SeashoreReflectionShader;
                    }
                    if(waterCameraObject != null)
                        waterCameraObject.active = true; 
                    // Simple renders only the LayerBitMask.Water layers.
                    cullingMask = (int)LayerBitMask.Water;
                break;
	
    		 case WaterReflectionLevel.Sky:
                    this.enabled=true;
                    waterMaterial.shader = ReflectionShader;
                    if(seashoreMaterial != null) 
                    {
                        seashoreMaterial.shader = SeashoreReflectionShader;
                    }
                    if(waterCameraObject != null) 
                        waterCameraObject.active = true; 
                    // A mask of 0 renders no layers, so the camera shows only the skybox it clears
                    // to.
                    cullingMask = 0;
                break;
    	}
    }

    #endregion

    #region update methods
    private void FixedUpdate()
    {
        if (followMainCamera)
        {
			// The raycast path runs only while reflections are on; otherwise the fixed formula
			// below is used.
			if (dynamicWaterLevel && WaterReflectionHelper.CurrentLevel != WaterReflectionLevel.Off)
            {
                // Casts straight down from the main camera for up to MapLimitMax.y units, against
                // the Water layer only.
                RaycastHit[] waterLevelRaycast = Physics.RaycastAll(mainCameraTrans.position, -Vector3.up,
                    GameContent.Instance.MapLimitMax.y, (int)LayerBitMask.Water);

                foreach(RaycastHit hit in waterLevelRaycast)
                {
					// Only a collider named "water" sets the height; if none is hit, the previous
					// height is kept.
					if(hit.collider.name == "water")
					{
						// Mirrors the camera about the hit surface: with water at y 10, the camera
						// at 30 and the default offset 18, the result is 10 - 20 + 18 = 8.
						render2TextureCamraYpos = hit.point.y - (mainCameraTrans.position.y - hit.point.y) + testOffsetVector.y;
						break;
					}
                }
            }
            else
            {
                // Mirrors about y = 0 and then shifts by testOffsetVector.y: a camera at y 50 with
                // the default offset 18 gives -50 + 18 = -32.
                render2TextureCamraYpos = -mainCameraTrans.position.y + testOffsetVector.y;
            }
            
            // Reflecting across a horizontal plane flips pitch and roll and keeps yaw.
            rotation = mainCameraTrans.rotation.eulerAngles;
          
            rotation.x = -rotation.x;
            rotation.z = -rotation.z;
          
            waterCameraTrans.position = new Vector3(mainCameraTrans.position.x + testOffsetVector.x,
                render2TextureCamraYpos, mainCameraTrans.position.z + testOffsetVector.z);

            waterCameraTrans.rotation = Quaternion.Euler(rotation);
            // Reapplied every step so that mask changes made by ReflectionLevelChanged take
            // effect.
            waterCamera.cullingMask = cullingMask;
        }
    }

    private void Update()
    {
        if (waterCameraObject != null)
        {
            // Rebinds the shared texture every frame while the camera object exists.
            waterMaterial.SetTexture("_ReflectionRenderTexture", rt);
            
            if(seashoreMaterial != null)
            {
                seashoreMaterial.SetTexture("_ReflectionRenderTexture",rt);
            }
        }
    }
    #endregion 
    
    private void OnDestroy()
    {
        // Removing a handler that was never added leaves the event unchanged, so instances that
        // never subscribed can run this too.
        WaterReflectionHelper.ReflectionLevelChanged -= ReflectionLevelChanged;
    }
}
