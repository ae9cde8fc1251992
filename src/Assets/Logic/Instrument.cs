/*
 * Eases a tool and its shadow toward the preset position and scale picked by _index each frame.
 * Activation raises the sort order and selects entry 1. Deactivation lowers it and selects entry
 * 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class Instrument : MonoBehaviour
{
    [SerializeField, Range(1, 10)] private float _speed;
    [SerializeField] private Transform _instrument;
    [SerializeField] private Transform _shadow;
    [SerializeField] private Vector2[] _posInstrument;
    [SerializeField] private Vector2[] _scaleShadow;
    [SerializeField] private SpriteRenderer _spriteRenderer;
    private int _index;
    public bool _activ;

    private void Update()
    {
        if (_activ == true)
        {
            // While active, _index switches with a gap between thresholds: above entry 1's y minus
            // 0.04 picks 2, below minus 0.46 picks 1, and in between keeps the current value.
            if (_instrument.localPosition.y > _posInstrument[1].y-0.04f)
            {
                _index = 2;
            }
            else if (_instrument.localPosition.y < _posInstrument[1].y - 0.46f)
            {
                _index = 1;
            }
        }
        _instrument.localPosition = Vector3.Slerp(_instrument.localPosition, _posInstrument[_index], _speed * Time.deltaTime);
        _shadow.localScale = Vector3.Slerp(_shadow.localScale, _scaleShadow[_index], _speed * Time.deltaTime);
    }

    public void ActivInstrument()
    {
        _spriteRenderer.sortingOrder = 400;
        _activ = true;
        _index = 1;
    }

    public void DiactivInstrument()
    {
        _spriteRenderer.sortingOrder = 10;
        _activ = false;
        _index = 0;
    }
}
