/*
 * Colouring tool that follows the pointer. While the button is held above world y -2, it keeps a
 * trail of up to 20 distinct positions on an edge collider and shows two particle objects in the
 * colour `colors` at the pointer. Entering a hair trigger applies _idColor to that hair and arms
 * the tool animation; staying on hair plays instrument sound 8, and bubbles are moved. Releasing
 * the button stops the sound, the particles, the collider and the animation flag.
 */
using System.Collections.Generic;
using UnityEngine;

public class Thumb : MonoBehaviour
{
    public Color colors;
    public int _idColor;
    public List<Vector2> pointsList = new List<Vector2>();
    Vector2 mousePos;
    [SerializeField]
    EdgeCollider2D _dge;
    [SerializeField]
    GameObject[] _particle;
    [SerializeField]
    SaundController _saund;
    [SerializeField]
    InstrumentController _instrument;
    bool _usedAnim;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Hair"))
        {
            // _usedAnim stays set until release, so the animation call keeps firing on every held
            // frame after the first hair touch.
            collision.gameObject.GetComponent<Hair>().SetColor(_idColor);
            _usedAnim = true;
        }
    }
    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Hair"))
        {
            _saund.WorkInstrument(8);
        }
        else if(collision.gameObject.CompareTag("Buble"))
        {
            collision.gameObject.GetComponent<Buble>().ChangePos();
        }

    }
    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            pointsList.RemoveRange(0, pointsList.Count);
        }
        if (Input.GetMouseButtonUp(0))
        {
            _saund.OffInstrument(8);
            // _particle needs at least two entries, because indices 0 and 1 are used throughout.
            _particle[0].SetActive(false);
            _particle[1].SetActive(false);
            pointsList.RemoveRange(0, pointsList.Count);
            _dge.enabled = false;
            _usedAnim = false;
        }
        if (Input.GetMouseButton(0))
        {
            if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2)
            {
                mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                if (!pointsList.Contains(mousePos))
                {
                    pointsList.Add(mousePos);
                    if (pointsList.Count > 1)
                    {
                        _dge.points = pointsList.ToArray();
                        _dge.enabled = true;
                    }
                    // The trim follows the collider update, so the collider holds 21 points until
                    // the next new position arrives.
                    if (pointsList.Count > 20)
                    {
                        pointsList.RemoveAt(0);
                    }
                }

                // The particles follow mousePos even when the position was a duplicate, because
                // mousePos is updated before the Contains check.
                _particle[0].SetActive(true);
                _particle[0].transform.position = mousePos;
                _particle[1].SetActive(true);
                _particle[1].transform.position = mousePos;
                _particle[0].GetComponent<ParticleSystem>().startColor = colors;
                _particle[1].GetComponent<ParticleSystem>().startColor = colors;
                if (_usedAnim)
                {
                    _instrument.AnimatorControllerOnOff(1);
                }
            }
            else
            {
                
                _particle[0].SetActive(false);
                _particle[1].SetActive(false);
            }
            
        }
        else
        {
            _particle[0].SetActive(false);
            _particle[1].SetActive(false);
        }
    }

}
