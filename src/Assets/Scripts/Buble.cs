/*
 * Drives one bubble through appear, drift and pop states held in its flags. ActivBuble makes it
 * visible and grow, SetHairdryer launches it away from a point, and setting clear makes it shrink.
 * Each path ends in ChangePos, which parks and disables it.
 */
using UnityEngine;

public class Buble : MonoBehaviour {

    [SerializeField]
    private SpriteRenderer _spriteRenderer;
    [SerializeField]
    private Sprite[] _sprites;

    public bool _activ = true;
    public bool _bublStop;
    public bool _visible;
    public bool clear;

    public void ActivBuble(int layer)
    {
        _activ = false;
        _visible = true;
        _bublStop = true;
        clear = false;
        // Random.Range with ints excludes the upper bound, so every sprite index it returns is
        // valid; an empty array would throw.
        int x = Random.Range(0, _sprites.Length);
        _spriteRenderer.sprite = _sprites[x];
    }

    public void SetHairdryer(Vector3 pos)
    {
        if (!_activ && _visible)
        {
            Vector3 _direction = (pos - transform.position);
            _direction.Normalize();
            // atan2(x, -y) turns local up to point from pos toward the bubble, so the Translate in
            // Update pushes it away from pos.
            float angle = Mathf.Atan2(_direction.x, -_direction.y) * Mathf.Rad2Deg;
            transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
            _activ = true;
        }
    }
    void Update()
    {
        if (_activ && _visible)
        {
            transform.Translate(Vector3.up * 20 * Time.deltaTime);
            // Leaving the ±10 world square resets the bubble.
            if (transform.position.y > 10 || transform.position.y < -10 || transform.position.x > 10 || transform.position.x < -10)
            {
                ChangePos();
            }
        }
        else if (!_activ && _visible && _bublStop && !clear)
        {
            // Scale lerps toward 1.1, so once it passes 1 the grow phase ends and the bubble
            // idles.
            if (transform.localScale.x > 1)
            {
                _bublStop = false;
            }
            transform.localScale = Vector2.Lerp(transform.localScale, new Vector2(1.1f, 1.1f), (15 * Time.deltaTime));
        }
        else if (clear && !_activ && !_bublStop)
        {
            _visible = false;
            float x = transform.localScale.x;
            float y = transform.localScale.y;
            // Shrinking by 4 per second from about 1.1 takes roughly 0.2 s to fall below 0.3 and
            // reset.
            if (x < 0.3f)
            {
                ChangePos();
            }
            transform.localScale = new Vector2(x - (4 * Time.deltaTime), y - (4 * Time.deltaTime));
        }
    }
    public void ChangePos()
    {
        _activ = true;
        _visible = false;
        _bublStop = false;
        // Parked far above the view at small scale, ready for the next ActivBuble.
        transform.position = new Vector2(0, 20);
        transform.localScale = new Vector2(0.3f, 0.3f);
        gameObject.SetActive(false);
    }
}
