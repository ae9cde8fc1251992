/*
 * Sets up the scene. On Start it initializes the scissors and moving-button helpers, then calls
 * StartGame on each controller and on every hair in a fixed order. _testCamera is serialized here
 * but is not started.
 */
using UnityEngine;

public class Start_End_Game : MonoBehaviour
{
    [SerializeField]
    private Mananger _mananger;
    [SerializeField]
    private UIController _uiController;
    [SerializeField]
    CameraScroll _cameraScroll;
    [SerializeField]
    private PlayerController _playerController;
    [SerializeField]
    private InstrumentController _instrumentController;
    [SerializeField]
    private DecorController _decorController;
    [SerializeField]
    private TestCamera _testCamera;
    [SerializeField]
    private Hair[] _hair;
    [SerializeField]
    private HairTest _hairTest;
    [SerializeField]
    private SaundController _saund;
    [SerializeField]
    ScisorsPos mc_scisorsPos = null;
    [SerializeField]
    C_ButtonMoving mc_buttonMoving = null;
    
    private void Start()
    {
        // f_InitAll runs first, so both helpers are initialized before any StartGame call.
        f_InitAll();
        _mananger.StartGame();
        _saund.StartGame();
        _playerController.StartGame();
        _cameraScroll.StartGame();
        _uiController.StartGame();
        _instrumentController.StartGame();
        _decorController.StartGame();
        _hairTest.StartGame();
        for (int i = 0; i < _hair.Length; i++)
        {
            _hair[i].StartGame();
        }
    }
    /// <summary>
    /// Both serialized fields default to null and must be assigned in the Inspector, or these calls
    /// throw.
    /// </summary>
    public void f_InitAll()
    {
        mc_scisorsPos.f_Init();
        mc_buttonMoving.f_Init();
    }
}
