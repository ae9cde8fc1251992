/*
 * Towel tool that follows the pointer and keeps up to 30 distinct positions on an edge collider
 * while the button is held above world y -2. Touching hair arms the tool. While it is armed, each
 * held frame triggers animation 2, and release stops sound 2, calls EntTowel on every hair and
 * compacts the layers of the hairs collected at Start. Hair contacts call SetComb and play sound
 * 2, and bubbles are moved.
 */
using System.Collections.Generic;
using UnityEngine;

public class Towel : MonoBehaviour
{
    [SerializeField]
    InstrumentController _instrument;
    [SerializeField]
    EdgeCollider2D _dge;
    public List<Vector2> pointsList = new List<Vector2>();
    public List<Hair> usedHair = new List<Hair>();
    [SerializeField]
    Hair[] _hair;
    [SerializeField]
    private SaundController _saund;
    bool _activ;
    bool _usedAnim;
    Vector3 mousePos;
    private void Start()
    {
        // Sorts _hair by layer once; usedHair keeps only the hairs with a layer above 0, in
        // ascending layer order.
        SortHair();
    }
    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            pointsList.RemoveRange(0, pointsList.Count);
        }
        if (Input.GetMouseButtonUp(0))
        {
            // Runs on every release, even when the towel never touched hair, so the collider is
            // always switched off.
            _dge.enabled = false;
        }
        if (Input.GetMouseButtonUp(0)&&_activ)
        {
            _saund.OffInstrument(2);
            pointsList.RemoveRange(0, pointsList.Count);
            _dge.enabled = false;
            foreach (Hair item in _hair)
            {
                item.EntTowel();
            }
            RemoveArray();
        }
        if (Input.GetMouseButton(0)) {

            if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2)
            {
                mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);mousePos.z = 0;
                if (!pointsList.Contains(mousePos))
                {
                    pointsList.Add(mousePos);
                    if (pointsList.Count > 1)
                    {
                        _dge.points = pointsList.ToArray();
                        _dge.enabled = true;
                    }
                    // The trim happens after the collider update, so the collider holds 31 points
                    // until the next new position arrives.
                    if (pointsList.Count > 30)
                    {
                        pointsList.RemoveAt(0);
                    }
                   
                }
                if (_activ && _usedAnim)
                {
                    _instrument.AnimatorControllerOnOff(2);
                }

            }
        }
    }
    private void OnTriggerStay2D(Collider2D collision)
    {
        ChangeHair(collision);
    }
    void ChangeHair(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Hair"))
        {
            collision.gameObject.GetComponent<Hair>().SetComb();
            _saund.WorkInstrument(2);
          
            // GetMouseButtonUp is true only during the release frame, so EndCombo runs only if a
            // physics step delivers this trigger callback in that same frame.
            if (Input.GetMouseButtonUp(0))
            {
                collision.gameObject.GetComponent<Hair>().EndCombo();
            }
        }
        if (collision.gameObject.CompareTag("Buble"))
        {
            collision.gameObject.GetComponent<Buble>().ChangePos();
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Hair"))
        {
            _activ = true;
            _usedAnim = true;
        }
    }
    /// <summary>
    /// Plain bubble sort, ascending by layer; equal layers keep their order.
    /// </summary>
    void SortHair()
    {
        for (int i = 0; i < _hair.Length; i++)
        {
            for(int j = 0; j < _hair.Length - i - 1; j++)
            {
                if (_hair[j].layer > _hair[j + 1].layer)
                {
                    Hair hair = _hair[j];
                    _hair[j] = _hair[j + 1];
                    _hair[j + 1] = hair;
                }
            }

        }
        for (int i = 0; i < _hair.Length; i++)
        {
            if (_hair[i].layer > 0)
            {
                usedHair.Add(_hair[i]);
            }
        }
         
    }

    /// <summary>
    /// Re-sorts usedHair by current layer, then calls ChangeLayer with 0, 1, 2 and so on in that
    /// order; hairs at layers 2, 5 and 3 receive 0, 2 and 1.
    /// </summary>
    void RemoveArray()
    {
        for (int i = 0; i < usedHair.Count; i++)
        {
            for (int j = 0; j < usedHair.Count - i - 1; j++)
            {
                if (usedHair[j].layer > usedHair[j + 1].layer)
                {
                    Hair hair = usedHair[j];
                    usedHair[j] = usedHair[j + 1];
                    usedHair[j + 1] = hair;
                }
            }

        }
        for (int i = 0; i < usedHair.Count; i++)
        {
                usedHair[i].ChangeLayer(i);
        }
        // Disarming here means a new hair contact is needed before the next release repeats this
        // work.
        _activ = false;
        _usedAnim = false;
    }
}
