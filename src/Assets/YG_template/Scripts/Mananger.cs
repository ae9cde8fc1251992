/*
 * Coordinates the scene's controllers across the start screen, play, and a camera screenshot mode.
 * StartGame and HomeButton reset every controller, deactivate all instruments, disable their start
 * colliders and show the start background in front. StartPlayGame picks a character, attaches hair
 * and decor points to its head and enables play input. The start flag, set only by StartPlayGame,
 * lets SelectionInstrument act. StartScreenChot enters webcam mode, and StopScreenchot leaves it,
 * landing in play with character 0.
 */
using UnityEngine;

public class Mananger : MonoBehaviour
{
    [SerializeField]
    private ButtonMove[] _player;
    [SerializeField]
    private ButtonMove _home;
    [SerializeField]
    private ButtonMove _quit;
    [SerializeField]
    private ButtonMove _info;
    [SerializeField]
    private ButtonMove _photo;
    [SerializeField]
    private CameraScroll _cameraScroll;
    [SerializeField]
    private Instrument[] _instrument;
    [SerializeField]
    private PlayerController _playerController;
    [SerializeField]
    private InstrumentController _instrumentController;
    [SerializeField]
    private DecorController _decorController;
    [SerializeField]
    private TestCamera _testCamera;
    [SerializeField]
    private ButtonMove _screenChot;
    [SerializeField]
    private GameObject _stul;
    [SerializeField]
    private GameObject _hair;
    [SerializeField]
    private GameObject[] _head;
    [SerializeField]
    private GameObject _decorPoint;
    [SerializeField]
    private SaundController _saund;
    [SerializeField]
    private GameObject _fonStart;
    [SerializeField]
    private BoxCollider2D[] _instrumenStart;
    [SerializeField]
    private GameObject _scrollButton;
    public bool start;

    public void StartGame()
    {
        start = false;
        _fonStart.SetActive(true);
        // Sorting order 100 draws the start background over sprites with lower order; Photo sets
        // -100 to put it behind them.
        _fonStart.GetComponent<SpriteRenderer>().sortingOrder = 100;
        _cameraScroll.StartScroll();
        _playerController.StartGame();
        _instrumentController.StartGame();
        _decorController.StartGame();
        _testCamera.Stop();
        _stul.SetActive(false);
        _saund.work = false;
        C_ButtonMoving.mc_this.f_Show();
        foreach (Instrument _instr in _instrument)
            _instr.DiactivInstrument();
        foreach (BoxCollider2D _inst in _instrumenStart)
            _inst.enabled = false;
        ClickPlay();
    }

    /// <summary>
    /// Repeats StartGame's reset but leaves start as it was and skips ClickPlay.
    /// </summary>
    public void HomeButton()
    {
        _cameraScroll.StartScroll();
        _playerController.StartGame();
        _instrumentController.StartGame();
        _decorController.StartGame();
        _testCamera.Stop();
        _stul.SetActive(false);
        _saund.work = false;
        C_ButtonMoving.mc_this.f_Show();
        foreach (Instrument _instr in _instrument)
            _instr.DiactivInstrument();
        foreach (BoxCollider2D _inst in _instrumenStart)
            _inst.enabled = false;
        _fonStart.SetActive(true);
        _fonStart.GetComponent<SpriteRenderer>().sortingOrder = 100;
    }

    public void ClickPlay()
    {
    }

    public void StartPlayGame(int idPlayer)
    {
        _cameraScroll.StartScroll();

        start = true;
        C_ButtonMoving.mc_this.f_Hide();
        _stul.SetActive(true);
        _playerController.StartPlayerGame(idPlayer);
        // Reparenting to the chosen head makes hair and decor points follow it. idPlayer must be a
        // valid index into _head as well as into the player controller's arrays.
        _hair.transform.parent = _head[idPlayer].transform;
        _decorPoint.transform.parent = _head[idPlayer].transform;
        _hair.SetActive(true);
        _decorPoint.SetActive(true);
        _saund.work = true;
        _fonStart.SetActive(false);
        foreach (BoxCollider2D _inst in _instrumenStart)
            _inst.enabled = true;
    }

    public void SelectionInstrument(int idInstrument)
    {
        if (start)
        {
            foreach (Instrument _instr in _instrument)
                _instr.DiactivInstrument();
            // The value 1000 means no instrument: all are deactivated, none is activated, and
            // InstrumentController receives 1000 too.
            if (idInstrument != 1000)
                _instrument[idInstrument].ActivInstrument();
            _instrumentController.idInstrument = idInstrument;
        }
    }

    public void ScrollTab(string name)
    {
        foreach (Instrument _instr in _instrument)
            _instr.DiactivInstrument();
        // Scrolling clears the selected instrument with the same 1000 value.
        _instrumentController.idInstrument = 1000;
        _playerController.ScrollAnimation(name);
        _saund.ScrollSaund();
    }

    public void StartScreenChot()
    {
        _cameraScroll.StartScroll();
        _testCamera.StartCamera();
        _fonStart.SetActive(false);
        C_ButtonMoving.mc_this.f_ButFotoShow();
        _scrollButton.SetActive(false);
        // Calls the player controller directly rather than StartPlayGame, so start, hair, sound
        // gating and instrument colliders stay as they were.
        _playerController.StartPlayerGame(0);
    }

    public void StopScreenchot()
    {
        // PhotoCore is stopped before StartPlayGame(0) returns the scene to play.
        PhotoCore.Instance.StopCamera();
        _testCamera.Stop();
        _scrollButton.SetActive(true);
        StartPlayGame(0);
        C_ButtonMoving.mc_this.f_ButFotoHide();
    }

    public void Photo()
    {
        _fonStart.SetActive(true);
        _fonStart.GetComponent<SpriteRenderer>().sortingOrder = -100;
        _cameraScroll.StartScroll();
    }
}
