/*
 * Lets the player draw a short trail with the mouse and turns it into a live edge collider. While
 * the left button is held above world y −2, Update records the pointer's world position into
 * pointsList and copies that list into the EdgeCollider2D. The collider's trigger callbacks then
 * act on objects tagged Hair or Buble. Entering a Hair sets _usedAnim, which keeps the instrument
 * animation call running each frame until the button is released; release clears the trail and
 * disables the collider.
 */
using System.Collections.Generic;
using UnityEngine;

public class CurletBig : MonoBehaviour
{
    public int id;


    [SerializeField]
    EdgeCollider2D _dge;
    [SerializeField]
    InstrumentController _instrument;
    [SerializeField]
    GameObject _particle;
    [SerializeField]
    SaundController _saund;

    /// <summary>
    /// Trail of recent world points, in drag order, that feeds the edge collider; it is cleared on
    /// button down and on button up.
    /// </summary>
    public List<Vector2> pointsList = new List<Vector2>();
    Vector3 mousePos;
    /// <summary>
    /// Set when a Hair trigger is entered and cleared on mouse release.
    /// </summary>
    bool _usedAnim;

    
    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Hair"))
        {
            _saund.WorkInstrument(7);

        }
        else if (collision.gameObject.CompareTag("Buble"))
        {
            collision.gameObject.GetComponent<Buble>().ChangePos();
        }
      
        
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Hair"))
        {
            // Passes this object's id to the hair.
            collision.gameObject.GetComponent<Hair>().SetCurlet(id);
            _usedAnim = true;
        }
       
    }
    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // Starts each drag with an empty trail so that it does not join the previous stroke.
            pointsList.RemoveRange(0, pointsList.Count);
        }
        if (Input.GetMouseButtonUp(0))
        {
            _particle.SetActive(false);

            _saund.OffInstrument(7);
            pointsList.RemoveRange(0, pointsList.Count);

            _dge.enabled = false;
            _usedAnim = false;
        }
        if (Input.GetMouseButton(0))
        {
            // Above world y −2 the pointer extends the trail; below it, only the particle is
            // hidden and the trail stays as it is.
            if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2)
            {
                mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                // Zeroes z so the point lies in the 2D plane. Contains then compares points that
                // differ only in x and y.
                mousePos.z = 0;

                _particle.SetActive(true);
                _particle.transform.position = mousePos;
                // Skips any point already in the list, including a pointer that has not moved.
                if (!pointsList.Contains(mousePos))
                {
                    pointsList.Add(mousePos);
                    // An edge needs at least two points, so the collider is only set and enabled
                    // once a second point exists.
                    if (pointsList.Count > 1)
                    {
                        _dge.points = pointsList.ToArray();
                        _dge.enabled = true;
                    }
                    // Trimming runs after the points are assigned, so the collider can hold 11
                    // points for a frame. For example, the 11th point is pushed with all 11
                    // points, and the oldest is then dropped to leave 10.
                    if (pointsList.Count > 10)
                    {
                        pointsList.RemoveAt(0);
                    }
                }
                if (_usedAnim)
                {
                    _instrument.AnimatorControllerOnOff(2);
                }
            }
            else
            {
                _particle.SetActive(false);
            }
        }
        else
        {
            _particle.SetActive(false);
        }
    }
    
}
