/*
 * Picks CanvasScaler matching once at Start: width (0) when the screen's width/height is at least
 * 1.777, otherwise height (1).
 */
using UnityEngine;
using UnityEngine.UI;//导入命名空间

/// <summary>
/// 自动匹配canvasScaler--->mathWidthOrHeight
/// </summary>
public class SetScreen : MonoBehaviour
{
    [Header("当前UI所在的canvas")]
    public UnityEngine.UI.CanvasScaler scaler;
    private const float defaultRatio = 1.777f;
    void Start()
    {
        float getHeight = Screen.height;
        float getWidth = Screen.width;
        float screenRatio = getWidth / getHeight;
        // 1920x1080 gives 1.7778, so it matches width; 1024x768 gives 1.33 and matches height.
        if (screenRatio >= defaultRatio)
        {
            scaler.matchWidthOrHeight = 0;
        }
        else
        {
            scaler.matchWidthOrHeight = 1;
        }
    }
}
