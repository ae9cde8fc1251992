/*
 * Starts the first available webcam and shows its live feed on a UI Image. SetTextureToOpenCamera
 * stores the target object and launches the OpenCam coroutine. OpenCam asks for camera permission,
 * waits briefly for devices, replaces any earlier capture texture and binds the new one to a copy
 * of the Image's material. OnDestroy stops the running capture.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// 开启摄像头
/// </summary>
public class OpenCamera : MonoBehaviour
{
    private WebCamTexture webCamTexture;
    /// <summary>
    /// Assigned in Awake, so it refers to whichever instance woke last.
    /// </summary>
    public static OpenCamera Instance;
    public Texture cameraTexture;
    private GameObject cameraTexObject;
    void Awake()
    {
        Instance = this;
    }
    private RawImage backGround;

    private RawImage GetBackGround()
    {
        return backGround;
    }

    private RawImage cameraImage;
    private bool isOpenCamera = true;

    /// <summary>
    /// 以摄像头纹理为框架开启摄像头
    /// </summary>
    public void SetTextureToOpenCamera(GameObject targetObject)
    {
        cameraTexObject = targetObject;
        StartCoroutine(OpenCam());
    }

    bool isSaveTexBeforeOpenCamera;
    Coroutine coroutineOpenCamera;

    IEnumerator OpenCam()
    {
        int maxl = Screen.width;

        if (Screen.height > Screen.width)
        {
            maxl = Screen.height;
        }

        yield return Application.RequestUserAuthorization(UserAuthorization.WebCam);
        if (Application.HasUserAuthorization(UserAuthorization.WebCam))
        {
            // Stops and frees the previous capture so a repeated call doesn't leave two textures
            // running.
            if (webCamTexture != null)
            {
                webCamTexture.Stop();
                Destroy(webCamTexture);
            }

            int frames = 0;
            // Gives the device list up to 10 frames to become non-empty before it is read.
            while (WebCamTexture.devices.Length <= 0 && frames < 10)
            {
                yield return new WaitForEndOfFrame();
                frames++;
            }

            WebCamDevice[] devices = WebCamTexture.devices;

            if (WebCamTexture.devices.Length <= 0)
            {
                Debug.LogError("没有摄像头设备，请检查");
            }
            else
            {
                string devicename = devices[0].name;

                // Requests the longer screen side as width and the shorter as height, at 30 fps.
                // On a 1080x1920 screen maxl is 1920, which equals Screen.height, so the height
                // argument is Screen.width and the request is 1920x1080.
                webCamTexture = new WebCamTexture(devicename, maxl, maxl == Screen.height ? Screen.width : Screen.height, 30);
                webCamTexture.wrapMode = TextureWrapMode.Repeat;

                Image image = cameraTexObject.GetComponent<Image>();
                // With the sprite cleared, the Image draws its material's main texture, which is
                // the webcam feed set below.
                image.sprite = null;
                // Copies the material so that assigning the webcam texture does not alter the
                // material shared with other Images.
                image.material = new Material(image.material);
                image.material.mainTexture = webCamTexture;
                webCamTexture.Play();
            }
        }
        else
        {
            Debug.LogError("未获得读取摄像头权限");
        }
    }

    void OnDestroy()
    {
        if (webCamTexture != null)
        {
            webCamTexture.Stop();
        }
    }
}
