/*
 * Shows the front camera feed on a RawImage and switches the view between a start layout and an
 * end layout. StartGame records the resting local position and starts a WebCamTexture. StartCamera
 * and Stop then reparent and rescale the view and toggle the mask, hair, background and table
 * objects, and both position the view relative to the recorded position. Other code reaches the
 * component through the static Instance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TestCamera : MonoBehaviour
{
    WebCamTexture _camera;
    public static TestCamera Instance;
    [SerializeField]
    private GameObject _parentEnd;
    [SerializeField]
    private GameObject _parentStart;
    [SerializeField]
    GameObject _hair;
    [SerializeField]
    GameObject _mask;
    [SerializeField]
    GameObject _fon;
    [SerializeField]
    GameObject _table;
    Vector2 pos;
    private void Awake()
    {
        // If more than one instance exists, the one that awoke last wins.
        Instance = this; 
    }
    public void StartGame()
    {
        pos =transform.localPosition;
        WebCamDevice[] devices;
        devices = WebCamTexture.devices;
        // Every front-facing device replaces the previous texture, which is stopped first, so the
        // last one listed is the one displayed.
        for (int i = 0; i < devices.Length; i++)
        {
            if (devices[i].isFrontFacing)
            {
                if (_camera != null)
                {
                    _camera.Stop();
                }
                _camera = new WebCamTexture(devices[i].name);
                _camera.Play();
                gameObject.GetComponent<RawImage>().texture = _camera;
            }
        }
    }
    /// <summary>
    /// Uses the same device selection as StartGame, but first waits on the webcam permission
    /// request and does nothing if permission is refused.
    /// </summary>
    IEnumerator OpenCamera()
    {
        pos = transform.localPosition;
        yield return Application.RequestUserAuthorization(UserAuthorization.WebCam);
        if (Application.HasUserAuthorization(UserAuthorization.WebCam))
        {
            WebCamDevice[] devices;
            devices = WebCamTexture.devices;
            for (int i = 0; i < devices.Length; i++)
            {
                if (devices[i].isFrontFacing)
                {
                    if (_camera != null)
                    {
                        _camera.Stop();
                    }
                    _camera = new WebCamTexture(devices[i].name);
                    gameObject.GetComponent<RawImage>().texture = _camera;
                    _camera.Play();
                }
            }
            
        }
    }
    public void SetMaskOff()
    {
        _mask.SetActive(false);
    }
    public void Stop()
    {
        _fon.SetActive(false);
        // A negative y scale flips the image vertically; Stop uses 2 by -1.6 and StartCamera uses
        // 3 by -2.2.
        transform.localScale = new Vector2(2.0f, -1.6f);
        transform.SetParent(_parentEnd.transform);
        _hair.SetActive(true);
        _mask.SetActive(false);
        _table.SetActive(true);
        transform.localPosition = pos;
        
    }
    public void StartCamera()
    {
        gameObject.SetActive(true);
        PhotoCore.Instance.SetCamTexture();
        _table.SetActive(false);
        _fon.SetActive(true);
        transform.localScale=new Vector2( 3f, -2.2f);
        transform.SetParent(_parentStart.transform);
        _hair.SetActive(false);
        _mask.SetActive(true);
        // Places the view one unit below the position saved by StartGame; pos is the zero vector
        // if StartGame never ran.
        transform.localPosition = new Vector2(pos.x, pos.y-1);
    }
}
