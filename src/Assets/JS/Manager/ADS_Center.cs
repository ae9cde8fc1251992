using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 提示面板: a message with a confirm button that closes the panel and runs what was asked.
/// </summary>
public class ADS_Center : MonoBehaviour
{
    public static ADS_Center Instance;
    [SerializeField]
    private GameObject _tipPanel;
    [SerializeField]
    private Text _tipText;
    [SerializeField]
    private UnityEngine.UI.Button _confirmButton;
    [SerializeField]
    private UnityEngine.UI.Button _closeButton;
    private Action _onConfirm;

    private void Awake()
    {
        Instance = this;
        _confirmButton.onClick.AddListener(Confirm);
        _closeButton.onClick.AddListener(Close);
    }

    // showClose: the player may decline, so the close button is shown beside the confirm button.
    public void ADD_TipPanl(string message, bool showClose, Action onConfirm)
    {
        _tipText.text = message;
        _onConfirm = onConfirm;
        _closeButton.gameObject.SetActive(showClose);
        _tipPanel.SetActive(true);
    }

    public void Confirm()
    {
        Action action = _onConfirm;
        Close();
        if (action != null)
        {
            action();
        }
    }

    public void Close()
    {
        _onConfirm = null;
        _tipPanel.SetActive(false);
    }
}
