/*
 * Moves the background and table toward one of seven positions chosen by index 0 to 6. The index
 * changes through the tip buttons via TipDown, or through a horizontal swipe in the lower screen
 * area. Update eases both objects toward the chosen points each frame and shows or hides the left
 * and right tips at the ends. After a swipe it enables either the hair or the decor colliders, and
 * each index change is reported to the Mananger through ScrollTab.
 */
using UnityEngine;

public class CameraScroll : MonoBehaviour
{
    [SerializeField, Range(1, 20)]
    private float _speed;
    [SerializeField]
    private Camera _camera;
    [SerializeField]
    private Transform _fon;
    [SerializeField]
    private Transform _table;
    [SerializeField]
    private Vector2[] _fonPoint;
    [SerializeField]
    private Vector2[] _tablePoint;
    [SerializeField]
    private Mananger _mananger;
    [SerializeField]
    private BoxCollider2D[] _hair;
    [SerializeField]
    private BoxCollider2D[] _decor;
    [SerializeField]
    private TipMover[] _tip;

    private bool _tipDown;
    /// <summary>
    /// _xPos holds the swipe start x, with 0 meaning no press is pending; _xP holds the release x.
    /// </summary>
    private float _xP, _xPos;

    public int index;

    public void StartGame()
    {
        StartScroll();
        foreach (BoxCollider2D _hairs in _hair)
        {
            _hairs.enabled = true;
        }
        foreach (BoxCollider2D _decors in _decor)
        {
            _decors.enabled = false;
        }
    }
    public void StartScroll()
    {
        // Resets to the first position and snaps both objects there instead of easing.
        index = 0;
        _tip[0].OnTip(false);
        _fon.position = _fonPoint[index];
        _table.position = _tablePoint[index];
    }
    public void TipDown(string name)
    {
        switch (name)
        {
            case "ScrollLeft":
                {
                    index--;
                    _mananger.ScrollTab("ScrollLeft");
                    break;
                }
            case "ScrollRight":
                {
                    index++;
                    _mananger.ScrollTab("ScrollRight");
                    break;
                }
        }
    }

    void Update()
    {
        // Lerp by speed × deltaTime covers that fraction of the remaining distance each frame;
        // speed 10 at 60 fps closes about a sixth per frame.
        _fon.position = Vector2.Lerp(_fon.position, _fonPoint[index], (_speed * Time.deltaTime));
        _table.position = Vector2.Lerp(_table.position, _tablePoint[index], (_speed * Time.deltaTime));

        // Index 0 hides the left tip, index 6 hides the right tip, and the indices between show
        // both.
        if (index > 0 && index < 6)
        {
            _tip[0].OnTip(true);
            _tip[1].OnTip(true);
        }
        else if (index == 0)
        {
            _tip[0].OnTip(false);
            _tip[1].OnTip(true);
            foreach (BoxCollider2D _hairs in _hair)
            {
                _hairs.enabled = true;
            }
        }
        else if (index == 6)
        {
            _tip[1].OnTip(false);
        }
        // Swipes count only below world y -2, and only once Mananger.start is true.
        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y < -2 && _mananger.start)
        {
            if (Input.GetMouseButtonDown(0))
            {
                _xPos = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
            }
            // A press that started exactly at world x 0 leaves _xPos at 0 and is ignored.
            if (Input.GetMouseButtonUp(0) && _xPos != 0.0f)
            {
                _xP = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;

                // Dragging right by more than 1.5 units scrolls left: press at 1 and release at 3
                // gives 1 < 1.5, so index drops by one.
                if (_xPos < (_xP - 1.5f) && index > 0)
                {
                    index--;
                    _mananger.ScrollTab("ScrollLeft");
                }
                else if (_xPos > (_xP + 1.5f) && index < 6)
                {
                    index++;
                    _mananger.ScrollTab("ScrollRight");
                }
                // Positions 4 to 6 enable the decor colliders and disable hair; positions 0 to 3
                // do the reverse.
                if (index > 3)
                {
                    foreach (BoxCollider2D _hairs in _hair)
                    {
                        _hairs.enabled = false;
                    }
                    foreach (BoxCollider2D _decors in _decor)
                    {
                        _decors.enabled = true;
                    }
                }
                else if (index <= 3)
                {
                    foreach (BoxCollider2D _hairs in _hair)
                    {
                        _hairs.enabled = true;
                    }
                    foreach (BoxCollider2D _decors in _decor)
                    {
                        _decors.enabled = false;
                    }
                }
                _xPos = 0;
            }
        }
    }
}
