/*
 * Routes UI button clicks, identified by name, to the game manager, sound controller, camera
 * scroll, player and ad SDK. StartGame subscribes to the static Button.OnClicked event and
 * OnDisable removes the handler, so StartGame should run once per enable; otherwise the handler
 * runs twice per click. Character choices go through DisplayAfterBanner, which hands the
 * start-game action to ADSManager and shows the big banner first. Locked choices have separate
 * ad-mask buttons that ask ADSManager to unlock an item by video.
 */
using System;
using UnityEngine;


public class UIController : MonoBehaviour
{
    [SerializeField]
    private Mananger _mananger;
    [SerializeField]
    private PlayerController _player;
    [SerializeField]
    private SaundController _saund;
    [SerializeField]
    private CameraScroll _cameraScroll;
    public void StartGame() {
        // Because the event is static, the subscription holds this instance until OnDisable
        // removes it, and each extra call adds another copy.
        Button.OnClicked += Button_OnClicked;
    }
    /// <summary>
    /// Unknown names fall through the switch and do nothing.
    /// </summary>
    private void Button_OnClicked(string name)
    {
        switch (name)
        {
            case "Play":
                _mananger.ClickPlay();
                _saund.ButtonClick();
                break;
            case "Home":
                // Home closes the big native ad before HomeButton, then restores the ADSManager
                // and NextBonusManager buttons and resets the PhotoCore camera.
                CytarenSdk.Instance.CloseBigNative();
                _mananger.HomeButton();
                ADSManager.Instance.ShowOVButtonInit();
                NextBonusManager.Instance.ShowNextDayBonousButton();
                PhotoCore.Instance.ResetCamera();
                _saund.ButtonClick();
                break;
            case "Info":
                _saund.ButtonClick();
                break;
            case "Photo":
                // The interstitial is skipped for the one SDK type this check excludes; the camera
                // sound and the photo steps run either way.
                if (CytarenSdk.Instance.CurrentSdkType != AdSdkType.OPPO)
                {
                    CytarenSdk.Instance.ShowInterstitial();
                }
                _saund.Camera();
                _mananger.SelectionInstrument(1000);
                _player.Photo();
                _mananger.Photo();
                break;
            case "TipLeft":
                _cameraScroll.TipDown("ScrollLeft");
                break;
            case "TipRight":
                _cameraScroll.TipDown("ScrollRight");
                break;
            case "Player_0":
                // Player_0 needs camera permission. When permission is granted, it runs the
                // banner-then-screenshot flow; when it is refused, it only shows a toast and
                // nothing starts.
                CytarenSdk.Instance.RequestPermission(CytarenSdk.Permission.CAMERA, ()=> {
                    DisplayAfterBanner(() => {
                        _mananger.StartScreenChot();
                        _saund.ButtonClick();
                    });}
                    , () => {
                        CytarenSdk.showToast("未获取摄像机权限！请在设置中打开摄像机权限");
                    });
                break;
            case "Player_0_ADMaskButton":
                // The ADMaskButton cases only request a video unlock for the matching locked item
                // and start nothing themselves.
                ADSManager.Instance.UnLockObjByWatchVideo(UnlcokItemType.LockCamera);
                break;
            case "Player_1":
                // Player_1 to Player_5 differ only in the index passed to StartPlayGame; the click
                // and choice sounds play with it inside the deferred action.
                DisplayAfterBanner(()=> {
                    _mananger.StartPlayGame(1);
                    _saund.ButtonClick();
                    _saund.ChoesPlayer();
                });
                break;
            case "Player_2":
                DisplayAfterBanner(() => {
                    _mananger.StartPlayGame(2);
                    _saund.ButtonClick();
                    _saund.ChoesPlayer();
                });
                break;
            case "Player_3":
                DisplayAfterBanner(() => {
                    _mananger.StartPlayGame(3);
                    _saund.ButtonClick();
                    _saund.ChoesPlayer();
                });
                break;
            case "Player_3_ADMaskButton":
                ADSManager.Instance.UnLockObjByWatchVideo(UnlcokItemType.LockPlayer3);
                break;
            case "Player_4":
                DisplayAfterBanner(() => {
                    _mananger.StartPlayGame(4);
                    _saund.ButtonClick();
                    _saund.ChoesPlayer();
                });
                break;
            case "Player_4_ADMaskButton":
                ADSManager.Instance.UnLockObjByWatchVideo(UnlcokItemType.LockPlayer4);
                break;
            case "Player_5":
                DisplayAfterBanner(() => {
                    _mananger.StartPlayGame(5);
                    _saund.ButtonClick();
                    _saund.ChoesPlayer();
                });
                break;
            case "Player_5_ADMaskButton":
                ADSManager.Instance.UnLockObjByWatchVideo(UnlcokItemType.LockPlayer5);
                break;
            case "Shampoo":
                // SelectionInstrument and ChoeseInstrument indices match only up to HairGrow (6).
                _mananger.SelectionInstrument(0);
                _saund.ChoeseInstrument(0);
                break;
            case "Shower":
                _mananger.SelectionInstrument(1);
                _saund.ChoeseInstrument(1);
                break;
            case "Towel":
                _mananger.SelectionInstrument(2);
                _saund.ChoeseInstrument(2);
                break;
            case "Hairdryer":
                Debug.Log("吹风机");
                _mananger.SelectionInstrument(3);
                _saund.ChoeseInstrument(3);
                break;
            case "Comb":
                _mananger.SelectionInstrument(4);
                _saund.ChoeseInstrument(4);
                break;
            case "Scisors":
                _mananger.SelectionInstrument(5);
                _saund.ChoeseInstrument(5);
                break;
            case "HairGrow":
                _mananger.SelectionInstrument(6);
                _saund.ChoeseInstrument(6);
                break;
            case "Shaver":
                // Shaver selects instrument 7 but chooses no sound, so from here on the sound
                // indices lag one behind: CurlerBig is instrument 8 with sound 7.
                _mananger.SelectionInstrument(7);
                break;
            case "CurlerBig":
                _mananger.SelectionInstrument(8);
                _saund.ChoeseInstrument(7);
                break;
            case "CurlerSmall":
                _mananger.SelectionInstrument(9);
                _saund.ChoeseInstrument(8);
                break;
            case "Straitener":
                _mananger.SelectionInstrument(10);
                _saund.ChoeseInstrument(9);
                break;
            case "Thumb0":
                // All ten Thumb buttons share sound 10 while selecting instruments 11 to 20;
                // Thumb3, for example, selects 14.
                _mananger.SelectionInstrument(11);
                _saund.ChoeseInstrument(10);
                break;
            case "Thumb1":
                _mananger.SelectionInstrument(12);
                _saund.ChoeseInstrument(10);
                break;
            case "Thumb2":
                _mananger.SelectionInstrument(13);
                _saund.ChoeseInstrument(10);
                break;
            case "Thumb3":
                _mananger.SelectionInstrument(14);
                _saund.ChoeseInstrument(10);
                break;
            case "Thumb4":
                _mananger.SelectionInstrument(15);
                _saund.ChoeseInstrument(10);
                break;
            case "Thumb5":
                _mananger.SelectionInstrument(16);
                _saund.ChoeseInstrument(10);
                break;
            case "Thumb6":
                _mananger.SelectionInstrument(17);
                _saund.ChoeseInstrument(10);
                break;
            case "Thumb7":
                _mananger.SelectionInstrument(18);
                _saund.ChoeseInstrument(10);
                break;
            case "Thumb8":
                _mananger.SelectionInstrument(19);
                _saund.ChoeseInstrument(10);
                break;
            case "Thumb9":
                _mananger.SelectionInstrument(20);
                _saund.ChoeseInstrument(10);
                break;
            case "btCamera":
                // btCamera calls StopScreenchot, the counterpart of StartScreenChot in the
                // Player_0 flow, and plays the camera sound.
                _mananger.StopScreenchot();
                _saund.Camera();
                break;
            case "Quit":
                break;
        }
    }
    /// <summary>
    /// The action is stored on ADSManager before DisplayBigBanner is called, so it is already in
    /// place when the banner shows; running it is left to ADSManager.
    /// </summary>
    private void DisplayAfterBanner(Action action) {
        ADSManager.Instance.AfterCloseBigBanner = action;
        ADSManager.Instance.DisplayBigBanner();
    }
    private void OnDisable()
    {
        // Must pair with the subscription in StartGame; without it the static event would keep
        // calling a disabled controller.
        Button.OnClicked -= Button_OnClicked;
    }
}
