/*
 * Turns the pointer into a cutting stroke. While the left button is held above world y -2, Update
 * moves the particle anchor and trail to the pointer and feeds recent distinct positions into an
 * edge collider. The collider's trigger callbacks make touched Hair objects run SetScisors, emit
 * particles in the hair's colour and start tool sound 5, and they nudge Buble objects. Release
 * clears the points, disables the collider and stops the particles.
 */
using System.Collections.Generic;
using UnityEngine;

public class ScisorsPos : MonoBehaviour
{
    [SerializeField]
    private ParticleSystem _partical;
    [SerializeField]
    private GameObject _particlePos;
    [SerializeField]
    private EdgeCollider2D _dge;
    [SerializeField]
    private Transform _trailRender;
    [SerializeField]
    private InstrumentController _instrument;
    [SerializeField]
    private SaundController _saund;
    [SerializeField]
    private Color[] _color;
    private Vector2 mousePos;
    /// <summary>
    /// Set on first hair contact and cleared on release; while true, every held frame calls
    /// AnimatorControllerOnOff(1).
    /// </summary>
    private bool _usedAnim;    
    public List<Vector2> pointsList = new List<Vector2>();
    public List<Vector2> pointsListLine = new List<Vector2> ();

    public void f_Init()
    {
        _trailRender.GetComponent<TrailRenderer>().sortingOrder = 300;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Hair"))
        {
            // _idHairColor indexes _color, so it must be below the array length.
            _partical.startColor = _color[collision.gameObject.GetComponent<Hair>()._idHairColor];
            _saund.WorkInstrument(5);
            _partical.emissionRate = 30;
            _usedAnim = true;
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Hair"))
        {
            _partical.emissionRate = 0;
        }
    }

    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Hair"))
        {
            collision.gameObject.GetComponent<Hair>().SetScisors();
            _particlePos.transform.position = collision.transform.position;
        }
        if (collision.gameObject.CompareTag("Buble"))
        {
            collision.GetComponent<Buble>().ChangePos();
        }
    }
    

    void Update()
    {
        
        if (Input.GetMouseButtonDown(0))
        {
            // Both lists are emptied on press so a new stroke doesn't connect to the previous one.
            pointsList.RemoveRange(0, pointsList.Count);
            pointsListLine.RemoveRange(0, pointsListLine.Count);
        }
            if (Input.GetMouseButtonUp(0))
        {
            pointsList.RemoveRange(0, pointsList.Count);
            pointsListLine.RemoveRange(0, pointsListLine.Count);
            _partical.emissionRate = 0;
            _dge.enabled = false;
            _usedAnim = false;
        }

        if (Input.GetMouseButton (0)) {
            if (Camera.main.ScreenToWorldPoint (Input.mousePosition).y > -2f) {
                mousePos = Camera.main.ScreenToWorldPoint (Input.mousePosition);
                _particlePos.transform.position = mousePos;
                _trailRender.position = new Vector3 (mousePos.x, mousePos.y, _trailRender.position.z);

                // Exact repeats, such as those from a pointer that hasn't moved, are skipped.
                if (!pointsList.Contains (mousePos)) {
                    pointsList.Add (mousePos);
                    pointsListLine.Add (mousePos);
                    // An edge collider needs at least two points, so it is enabled only from the
                    // second point on.
                    if (pointsList.Count > 1) {
                        _dge.points = pointsList.ToArray ();
                        _dge.enabled = true;
                    }

                    // The oldest point is dropped after the collider is updated, so the collider
                    // gets at most 11 points and the list holds 10 between frames. pointsListLine
                    // keeps every point of the stroke.
                    if (pointsList.Count > 10) {
                        pointsList.RemoveAt (0);
                    }
                }

                if (_usedAnim) {
                    _instrument.AnimatorControllerOnOff (1);
                }
            }
        }
    }
}
