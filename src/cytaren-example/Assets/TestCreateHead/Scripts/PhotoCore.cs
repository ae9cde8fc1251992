/*
 * Puts an image on one RawImage from a gallery pick, the live front camera, or a render of
 * targetCamera, and can save a render to the device gallery. Awake stores the component in a
 * static Instance, so the component that woke most recently is the one other code reaches. Gallery
 * picks load through NativeGallery in a coroutine. The camera path requests webcam permission and
 * then plays a WebCamTexture. Captures render targetCamera into a square texture whose side is
 * 1000 × ratio pixels. targetTexture ends up showing whichever source was set last.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System;

public class PhotoCore : MonoBehaviour
{
    //引用MonoBehaviour
    public static PhotoCore Instance;

    [Header("需要被渲染上的图片")]
    public RawImage targetTexture;

    [Header("需要被渲染上的UI图片")]
    public Image uiTexture;

    private WebCamTexture webCamTexture;

    [Header("渲染相片用的相机")]
    public Camera targetCamera;

    [Header("截图到展示的比例")]
    public float ratio = 0.5f;
    // Use this for initialization
    void Start()
    {
    }
    public GameObject targetMaterial;
    void Awake()
    {
        Instance = this;
    }


    #region 加载图片

    void LoadMobileImage()
    {
        // The callback only starts the loading coroutine. LoadImageAsync clears the image when the
        // path it receives is null.
        NativeGallery.Permission permission = NativeGallery.GetImageFromGallery((path) =>
        {
            StartCoroutine(LoadImageAsync(path));
        }, title: "", mime: "image/*");

        // ShouldAsk clears the image. For any other result, the value from CheckIfPermissionDenied
        // is computed but not used.
        if (permission == NativeGallery.Permission.ShouldAsk)
        {
            SetGreenscreen(null);
        }
        else
        {
            CheckIfPermissionDenied(permission);

        }
    }

    bool CheckIfPermissionDenied(NativeGallery.Permission perm)
    {
        return perm == NativeGallery.Permission.Denied;
    }

    IEnumerator LoadImageAsync(string path)
    {
        // Waits two frames before reading the file.
        yield return null;
        yield return null;

        Texture2D texture = null;
        if (path != null)
        {
            texture = NativeGallery.LoadImageAtPath(path);
        }
        SetGreenscreen(texture);
        // Lets a previously shown texture be freed once nothing references it any more.
        Resources.UnloadUnusedAssets();
        yield break;
    }

    void SetGreenscreen(Texture2D texture)
    {
        targetTexture.texture = texture;
    }

    /// <summary>
    /// 获取转换得到的sprite
    /// </summary>
    /// <returns></returns>
    public Texture GetScreen()
    {
        // The cast truncates, so ratio 0.5 gives a 500×500 capture and ratio 0.333 gives 333×333.
        targetTexture.texture = CaptureScreen(targetCamera, (int)(1000f * ratio), (int)(1000f * ratio));
        return targetTexture.texture;
    }

    #endregion
    /// <summary>
    /// 截图用的方法
    /// </summary>
    /// <param name="pCamera"></param>
    /// <param name="pWidth"></param>
    /// <param name="pHeight"></param>
    /// <returns></returns>
    Texture2D CaptureScreen(Camera pCamera, int pWidth, int pHeight)

    {
        // RGB24 drops alpha, and false creates the texture without mipmaps.
        Texture2D result = new Texture2D(pWidth, pHeight, TextureFormat.RGB24, false);
        RenderTexture rt = new RenderTexture(pWidth, pHeight, 24);

        //近裁剪平面上显示的内容输出到了渲染目标(rt)
        pCamera.targetTexture = rt;
        pCamera.Render();

        //激活这个rt, 并从中中读取像素。
        RenderTexture.active = rt;
        // ReadPixels copies from the active render texture, so rt must be made active first.
        // Afterwards the camera target and the active texture are cleared so later rendering goes
        // back to the screen.
        result.ReadPixels(new Rect(0, 0, pWidth, pHeight), 0, 0);
        pCamera.targetTexture = null;
        RenderTexture.active = null;
        rt.Release();
        Destroy(rt);

        // Uploads the read pixels to the GPU; without it the RawImage would not show them.
        result.Apply();

        return result;

    }
    /// <summary>
    /// 储存截图到手机中的指定文件夹里去
    /// </summary>
    /// <param name="texture">需要截取的2D图片</param>
    public void SaveImageToPhone(Texture2D texture)
    {
        // "hh" is the 12-hour clock with no AM/PM, so 15:05:09 formats as 03-0509.
        string name = "SSS-P-" + System.DateTime.Now.ToString("yyyyMMdd-hhmmss");
        NativeGallery.SaveImageToGallery(texture, name, "Image.png");

    }


    #region 摄像机拍摄
    IEnumerator OpenCamera()
    {
        // maxl is the longer screen side. On a 1080×1920 screen it is 1920, and the request below
        // asks for 1920×1080.
        int maxl = Screen.width;
        if (Screen.height > Screen.width)
        {
            maxl = Screen.height;
        }
        yield return Application.RequestUserAuthorization(UserAuthorization.WebCam);
        if (Application.HasUserAuthorization(UserAuthorization.WebCam))
        {
            if (webCamTexture != null)
            {
                webCamTexture.Stop();
            }
            // Polls for up to ten frames while no camera devices are reported yet.
            for (int i = 0; i < 10 && WebCamTexture.devices.Length <= 0; i++)
            {
                yield return new WaitForEndOfFrame();
            }
            WebCamDevice[] devices = WebCamTexture.devices;
            if (WebCamTexture.devices.Length <= 0)
            {
                Debug.LogError("没有摄像头设备，请检查");
                yield break;
            }

            //如果没有报错表示可以使用相机
            //这里我直接获取第一个摄像头名字
            string CamName = devices[0].name;
            //通过调用系统摄像头设备获取图像 
            //参数1：摄像头名字CamName，null则获取手机上第一个摄像头
            //参数2：width 获得图像的宽
            //参数3：height 获得图像的高
            //参数4：requestedFPS 获得图像播放帧率最高30
            webCamTexture = new WebCamTexture(CamName, maxl,
                (maxl == Screen.height) ? Screen.width : Screen.height, 30);
            //WrapMode指定了在材质贴图的范围之外如何采样像素
            webCamTexture.wrapMode = TextureWrapMode.Repeat;

            //设置图像显示在展示图片处
            targetTexture.texture = webCamTexture;
            //播放图像
            webCamTexture.Play();
        }
        else
        {
            Debug.LogError("未获得读取摄像头权限");
        }
    }
    IEnumerator OpenCamera2()
    {
        //请求访问摄像头权限（开启动态权限）
        //这里获得的摄像头是调用了手机系统摄像头让拍照（不进入游戏运行界面）获得图像，然后返回回去
        yield return Application.RequestUserAuthorization(UserAuthorization.WebCam);

        //有时候会返回给开启失败）
        if (Application.HasUserAuthorization(UserAuthorization.WebCam))
        {
            // Stops and destroys the previous WebCamTexture before creating a new one.
            if (webCamTexture != null)
            {
                webCamTexture.Stop();
                Destroy(webCamTexture);
            }
            //创建一个WebCamTexture对象（包含摄像头信息）
            webCamTexture = new WebCamTexture();
            //获取手机上所有的摄像头设备  devices是一个数组
            WebCamDevice[] devices = WebCamTexture.devices;
            //遍历所有的摄像头设备
            //应该判断当前摄像头设备的类型是前置摄像头还是后置摄像头
            for (int i = 0; i < devices.Length; i++)
            {
                // Each front-facing device in turn is assigned and played, so with several front
                // cameras the last one wins. With none, the new texture never plays and the
                // RawImage keeps its old image.
                if (devices[i].isFrontFacing == true)
                {
                    //将当前摄像头的名字（字符串）赋值给webCamTexture的deviceName
                    webCamTexture.deviceName = devices[i].name;
                    //在指定的RawImage上显示获取的图像（webCamTexture.data包含的纹理）
                    //thisRawImage是引用手机上的一个RawImage组件 这个引用应该一开始就生成的
                    if (targetTexture != null)
                    {
                        targetTexture.texture = webCamTexture;
                    }

                    //摄像头开始工作 开始播放 这样就可以看见摄像头工作的图像了
                    webCamTexture.Play();
                }
            }
        }
    }

    /// <summary>
    /// Same as OpenCameraToTexture: both start the front-camera coroutine.
    /// </summary>
    public void SetCamTexture()
    {

        StartCoroutine(OpenCamera2());
    }
    public void ResetCamera()
    {
        // Turns the preview 90 degrees; StopCamera later sets the rotation to 180.
        targetTexture.transform.localRotation = Quaternion.Euler(0, 0, 90);
    }
    /// <summary>
    /// webCamTexture is only assigned by the camera coroutines, so one of them must have run first.
    /// The capture replaces the live feed before the webcam is stopped.
    /// </summary>
    public void StopCamera()
    {
        TestCamera.Instance.SetMaskOff();
        targetTexture.texture = GetScreen();
        targetTexture.transform.localRotation = Quaternion.Euler(0, 0, 180);
        webCamTexture.Stop();

    }
    #endregion

    public void GetScreenToGralliely()
    {
        // The cast holds because GetScreen returns the Texture2D built by CaptureScreen.
        SaveImageToPhone((Texture2D)GetScreen());
    }
    public void OpenCameraToTexture()
    {
        StartCoroutine(OpenCamera2());
    }
    public void LoadImageFromPhone()
    {
        LoadMobileImage();
    }
}
