/*
 * Tilts the head toward the cursor and offsets the eyes while the left button is held with the
 * cursor above world y -2. Otherwise it eases both back to rest, using the rotation captured in
 * Start.
 */
using UnityEngine;

public class HeadMover : MonoBehaviour
{
    [SerializeField] private Transform _eyes;
    private Quaternion _startPos;
    private Vector3 _pos;
    private bool activ;

    private void Start()
    {
        _startPos = transform.localRotation;
    }

    private void Update()
    {
        _pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        _pos.z = 0f;
        if (_pos.y > -2 && Input.GetMouseButton(0))
        {
            activ = true;
            Vector3 direction = _pos - transform.position;
            direction.Normalize();
            // Atan2(x, -y) is 0 with the cursor straight below. Dividing the degrees by 40 keeps
            // the tilt small: a direction of (1, 0) gives 90° / 40 = 2.25°.
            float angle = Mathf.Atan2(direction.x, -direction.y) * (Mathf.Rad2Deg / 40);
            transform.localRotation = Quaternion.Lerp(transform.localRotation, Quaternion.AngleAxis(angle, Vector3.forward), 5f * Time.deltaTime);
            if (_eyes != null)
            {
                // For example, a cursor at world (4, 2) places the eyes at (0.1, -0.2).
                float newX = _pos.x / 40;
                float newY = -0.22f + _pos.y / 100;
                _eyes.transform.localPosition = new Vector2(newX, newY);
            }
        }
        if (Input.GetMouseButtonUp(0))
        {
            activ = false;
            if (_eyes != null)
            {
                _eyes.transform.localPosition = new Vector2(0f,  -0.22f);
            }
        }
        // activ stays true while the button is held with the cursor below -2, so the head keeps
        // its last tilt until release.
        if (activ == false)
        {
            transform.localRotation = Quaternion.Lerp(transform.localRotation, _startPos, 5f * Time.deltaTime);
            if (_eyes != null)
            {
                _eyes.transform.localPosition = new Vector2(0f, -0.22f);
            }
        }
    }
}
