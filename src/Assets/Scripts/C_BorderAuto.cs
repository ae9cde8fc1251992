/*
 * At Start, also in edit mode, moves this object according to me_position. MiddleLeft and
 * MiddleRight move its x to the camera's left or right screen border, and LowerCenter moves its y
 * to the bottom. Other anchors leave it in place.
 */
using UnityEngine;

[ExecuteInEditMode]
public class C_BorderAuto : MonoBehaviour
{
    public Camera _camera;
    public TextAnchor me_position;

    // Use this for initialization
    void Start()
    {
        if (me_position == TextAnchor.MiddleLeft)
        {
            // Only the world x of the bottom-left screen corner is taken; y and z stay.
            transform.position = new Vector3(_camera.ScreenToWorldPoint(Vector3.zero).x, transform.position.y, transform.position.z);
        }
        else if (me_position == TextAnchor.MiddleRight)
        {
            transform.position = new Vector3(_camera.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0)).x, transform.position.y, transform.position.z);
        }
        else if (me_position == TextAnchor.LowerCenter)
        {
            transform.position = new Vector3(transform.position.x, _camera.ScreenToWorldPoint(new Vector3(0, _camera.nearClipPlane, 0)).y, transform.position.z);
        }
    }
}
