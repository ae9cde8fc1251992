/*
 * Drag-and-drop decoration piece that snaps into a slot or returns to its start. While the item is
 * dragged, it follows the mouse and shows its active sprite on top. On release, Update checks
 * whether the item is near _chakPoint. If it is, the item asks DecorController to reset its group
 * and then places itself at _point. Otherwise ReloadedPos sends it back.
 */
using UnityEngine;

public class Decor : MonoBehaviour
{
    [SerializeField]
    InstrumentController _instrument;
    [SerializeField]
    Vector2[] _pos;
    [SerializeField]
    SpriteRenderer _spriteRenderer;
    [SerializeField]
    Sprite[] _sprite;
    /// <summary>
    /// Target centre in _startPoint's local space. The drop counts only inside a ±1 box around it.
    /// </summary>
    [SerializeField]
    Vector2 _chakPoint;
    [SerializeField]
    DecorController _decorController;
    [SerializeField]
    GameObject _point;
    [SerializeField]
    GameObject _startPoint;
    [SerializeField]
    SaundController _saund;
    Vector2 _posMover;
    public int layerSpriteActiv;
    public int layerSpriteOff;

    public int id;
    /// <summary>
    /// Group index passed to DecorController: 0, 1 or 2.
    /// </summary>
    public int idAll;

    public bool _activ;
    public bool used;
    private void OnMouseDrag()
    {
        _activ = true;
        Vector2 objectPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        transform.position = objectPosition;
        _spriteRenderer.sprite = _sprite[1];
        _spriteRenderer.sortingOrder = 400;
        // Keeps the world position while reparenting, so the release test reads localPosition
        // relative to _startPoint.
        transform.SetParent(_startPoint.transform, true);
    }
    private void OnMouseDown()
    {
        _saund.ChoeseDecor();
    }
    void Update()
    {

        if (_activ)
        {
            // Only an item that was dragged (_activ) reacts to the release.
            if (Input.GetMouseButtonUp(0))
            {

                // All four bounds are strict. With _chakPoint (2, 3), a drop at (2.5, 3.9) snaps,
                // but one at (2.5, 4.0) goes back.
                if (transform.localPosition.x > _chakPoint.x - 1)
                {
                    if (transform.localPosition.x < _chakPoint.x + 1)
                    {
                        if (transform.localPosition.y > _chakPoint.y - 1)
                        {
                            if (transform.localPosition.y < _chakPoint.y + 1)
                            {
                                // Runs first because it resets every item in the group, this one
                                // included. The lines after it then redo this item's placement.
                                _decorController.ReloadedAll(idAll, id);
                                transform.SetParent(_point.transform, true);
                                _spriteRenderer.sprite = _sprite[1];
                                transform.localPosition = _pos[1];
                                _instrument.AnimatorControllerOnOff(3);
                                _spriteRenderer.sortingOrder = layerSpriteActiv;
                            }
                            else
                            {
                                ReloadedPos();
                            }
                        }
                        else
                        {
                            ReloadedPos();
                        }
                    }
                    else
                    {
                        ReloadedPos();
                    }
                }
                else
                {
                    ReloadedPos();
                }
                _activ = false;
            }


        }
    }
    /// <summary>
    /// Returns the item to its start slot with the idle sprite and sorting order, and clears the
    /// drag flag.
    /// </summary>
    public void ReloadedPos()
    {
        _activ = false;
        transform.SetParent(_startPoint.transform, true);
        transform.localPosition = _pos[0];
        _spriteRenderer.sprite = _sprite[0];
        _spriteRenderer.sortingOrder = layerSpriteOff;
    }
}
