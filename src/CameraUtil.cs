/*
 * Unity component that captures images and writes them as PNG files under getSavePath. Update
 * polls public flags, set from the Inspector or from code, and each one triggers a single capture
 * or camera move. index picks one of three capture modes: Unity's screenshot call, reading the
 * screen after the frame has rendered, or rendering curCamera into an offscreen texture. The
 * static helpers also return textures to callers or blit a texture through a shader before saving
 * it, and they share the instance set in Start for shader caching.
 */
using System;
using System.Collections;
using System.IO;
using UnityEngine;

public class CameraUtil : MonoBehaviour {

	public Shader outShader;
	/// <summary>
	/// Assigned in Start, so it stays null until the component has started.
	/// </summary>
	public static CameraUtil instance=null;//类静态化 keep

	public static long cameraid = 0;
	public const float defaultRY=0;//实拍的Y角度

	public static int img_index=0;
	/// <summary>
	/// 摄像机合图用
	/// </summary>
	public Camera curCamera;
	public bool beKaDa=false;//咔擦咔擦几张
	public int index;
	public GameObject adsorbNode;
	public bool beAdsorb=false;

	/// <summary>
	/// When null, getSavePath falls back to APP_Path.DataPath.
	/// </summary>
	public static string savePath;

	public static string getSavePath(){
		if(savePath==null){
			return APP_Path.DataPath;
		}else{
			return savePath;
		}
	}

	// Use this for initialization
	void Start () {
		instance = this;

	}
	
	// Update is called once per frame
	void Update () {
		// Each flag is cleared before its action runs, so one setting triggers exactly one run.
		if(beKaDa){
			beKaDa=false;
			beKaDaLogic();
		}
		if(beAdsorb){
			beAdsorb=false;
			// Moves curCamera, not this object, to adsorbNode's local position and then activates
			// it.
			curCamera.transform.localPosition=adsorbNode.transform.localPosition;
			curCamera.gameObject.SetActive(true);
		}

		if(testSaveTexture){
			testSaveTexture=false;
			SaveTexture(ture,"aa");
		}
	}


	public void beKaDaLogic(){
		// 0 takes a screenshot, 1 reads the screen pixels once the frame is rendered, 2 renders
		// curCamera; any other value does nothing.
		switch (index){
		case 0:
			screenCapture();
			break;
		case 1:
			StartCoroutine(readPixelsAtEndOfFrame());
			break;
		case 2:
			readPixelsWithCamera(curCamera);
			break;
		}
	}

	/// <summary>
	/// Waiting for the end of the frame lets ReadPixels read the fully rendered screen.
	/// </summary>
	IEnumerator readPixelsAtEndOfFrame(){
		yield return new WaitForEndOfFrame();
		ReadPixels();
	}

	/// <summary>
	/// Screens the capture.
	/// 屏幕截图
	/// </summary>
	public static void screenCapture()
	{
		ScreenCapture.CaptureScreenshot(getSavePath() + "/ScreenShoot_ScreenCapture.png");
	}
	
	/// <summary>
	/// Reads the pixels.
	/// 获取屏幕截图
	/// </summary>
	public static void ReadPixels()
	{
		// ReadPixels copies from the active render target into the texture, and Apply uploads the
		// pixels before encoding.
		Texture2D screen = new Texture2D(Screen.width, Screen.height);
		screen.ReadPixels(new Rect(0, 0, screen.width, screen.height), 0, 0);
		screen.Apply();
		
		string _path = getSavePath() + "/ScreenShot_Readpixels.png";
		File.WriteAllBytes(_path, screen.EncodeToPNG());
		Destroy(screen);
	}

	/// <summary>
	/// Reads the pixels of texture2D.
	/// 获取屏幕截图
	/// </summary>
	public static Texture2D ReadPixelsOfTexture2D()
	{
		// The caller owns the returned texture and must destroy it.
		Texture2D screen = new Texture2D(Screen.width, Screen.height);
		screen.ReadPixels(new Rect(0, 0, screen.width, screen.height), 0, 0);
		screen.Apply();
		return screen;
	}
	
	/// <summary>
	/// 按摄像机截图
	/// </summary>
	/// <returns>The pixels with camera.</returns>
	/// <param name="_camera">Camera.</param>
	public static void readPixelsWithCamera(Camera _camera, string fileName =null){

		// Renders at half the screen size into a render texture with a 16-bit depth buffer: a
		// 1920x1080 screen gives 960x540.
		int width=Screen.width/2;
		int height=Screen.height/2;
     
		RenderTexture rt = new RenderTexture(width, height, 16);
		_camera.targetTexture = rt;
		_camera.Render();
		RenderTexture.active = rt;
		Texture2D screen = new Texture2D(width, height);
		screen.ReadPixels(new Rect(0, 0, screen.width, screen.height), 0, 0);
		screen.Apply();
		
		// Resetting targetTexture and RenderTexture.active sends rendering back to the screen
		// before rt is destroyed.
		_camera.targetTexture = null;
		RenderTexture.active = null;
		Destroy(rt);
     
		string _path;
		if (fileName==null) {
			_path = getSavePath() + "/camera_img/ScreenShot_ReadPixelsWithCamera.png";
		} else {
			// No separator is added, so fileName is appended straight to the save path, which by
			// default ends in a slash.
			_path = getSavePath() + fileName+ ".png";
		}

		File.WriteAllBytes(_path, screen.EncodeToPNG());
		Destroy(screen);
	}

	/// <summary>
	/// 按摄像机截图
	/// </summary>
	/// <returns>The pixels with camera.</returns>
	/// <param name="_camera">Camera.</param>
	public static Texture2D readPixelsWithCameraToTexture2D(Camera _camera,int imgWidth=0,int imgHeight=0){

		int width=Screen.width/2;
		int height=Screen.height/2;
		// The default size is a third of the screen (1920x1080 gives 640x360), and each nonzero
		// argument replaces its own dimension.
		width=Screen.width/3;
		height=Screen.height/3;
		if (imgWidth!=0) {
			width=imgWidth;
		}
		if (imgHeight!=0) {
			height=imgHeight;
		}
     
		RenderTexture rt = new RenderTexture(width, height, 16);
		_camera.targetTexture = rt;
		_camera.Render();
		RenderTexture.active = rt;
		Texture2D screen = new Texture2D(width, height);
		screen.ReadPixels(new Rect(0, 0, screen.width, screen.height), 0, 0);
		screen.Apply();
		
		_camera.targetTexture = null;
		RenderTexture.active = null;
		Destroy(rt);

		return screen;
		
	}

	/// <summary>
	/// Moves this component's own transform, not curCamera, and resets its rotation to zero.
	/// </summary>
	public  void setAdsorbNode(GameObject node){
		this.transform.localPosition = node.transform.localPosition;
		this.transform.localEulerAngles=new Vector3(0,0,0);
	}

	/// <summary>
	/// Post-increment returns the current value, so the first call yields 0 and the next yields 1.
	/// </summary>
	public static long GetNewCameraPhotoID()
	{
		return cameraid++;
	}

	public bool testSaveTexture;
	public Texture ture;
	public static void SaveTexture(Texture texture,string name){
		SaveRenderTextureToPNG(texture,getSaveShader(),getSavePath(),name);
	}

	public static bool SaveRenderTextureToPNG(Texture inputTex, Shader outputShader,string contents, string pngName)
	{
		// The input is blitted through a material built from outputShader into a temporary ARGB32
		// texture of the same size, which is released once the file is saved.
		RenderTexture temp = RenderTexture.GetTemporary(inputTex.width , inputTex.height, 0, RenderTextureFormat.ARGB32);
		Material outputMat = new Material(outputShader);
		Graphics.Blit(inputTex, temp, outputMat);
		UnityEngine.Object.DestroyImmediate(outputMat);
		bool ret = SaveRenderTextureToPNG(temp,contents, pngName);
		RenderTexture.ReleaseTemporary(temp);
		return ret;
	}

	public static bool SaveRenderTextureToPNG(RenderTexture rt,string contents, string pngName)
	{
		// The previous active render target is restored at the end, so the caller's rendering
		// state is unchanged.
		RenderTexture prev = RenderTexture.active;
		RenderTexture.active = rt;
		Texture2D png = new Texture2D(rt.width, rt.height, TextureFormat.ARGB32, false);
		png.ReadPixels(new Rect(0, 0, rt.width, rt.height), 0, 0);
		byte[] bytes = png.EncodeToPNG();
        // Creates the folder when missing; an existing contents/pngName.png is overwritten because
        // of FileMode.Create.
        if (!Directory.Exists(contents))
        {
            Directory.CreateDirectory(contents);
        }
        FileStream file = File.Open(contents + "/" + pngName + ".png", FileMode.Create);
		BinaryWriter writer = new BinaryWriter(file);
		writer.Write(bytes);
		file.Close();
		UnityEngine.Object.DestroyImmediate(png);
		png = null;
		RenderTexture.active = prev;
		return true;
	}
	/// <summary>
	/// With an instance, the loaded shader is cached in outShader; without one, it is loaded from
	/// Resources on every call.
	/// </summary>
	public static Shader getSaveShader(){
		if (instance==null) {
			return Resources.Load<Shader>("Shaders/Unlit - Transparent Colored");
		}
		if (instance.outShader==null) {
			instance.outShader=Resources.Load<Shader>("Shaders/Unlit - Transparent Colored");
		}

		return instance.outShader;
	}

}
