/*
 * Turns the held mouse path into an edge collider that combs hair. While the button is held above
 * world y -2, recent cursor points form the collider, and its triggers comb Hair objects, reset
 * bubbles and play the instrument sound. Releasing after touching hair ends each hair's combo and
 * renumbers the hairs in usedHair in layer order.
 */
using System.Collections.Generic;
using UnityEngine;

public class ComdPos : MonoBehaviour
{
    [SerializeField]
    private InstrumentController _instrument;
    [SerializeField]
    private EdgeCollider2D _dge;
    [SerializeField]
    private Hair[] _hair;
    [SerializeField]
    private SaundController _saund;

    /// <summary>
    /// At most 10 points remain between frames; the oldest is dropped once an 11th arrives.
    /// </summary>
    public List<Vector2> pointsList = new List<Vector2>();
    /// <summary>
    /// Hairs with a layer above 0, collected once in Start in ascending layer order.
    /// </summary>
    public List<Hair> usedHair = new List<Hair>();
    private bool _activ;
    /// <summary>
    /// Counts the hair colliders currently touched; reset to 0 on each press.
    /// </summary>
    private int _layer;
    private Vector3 mousePos;
    private bool _usedAnim;
    // Use this for initialization
    void Start()
    {
        SortHair();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            _layer = 0;
            pointsList.RemoveRange(0, pointsList.Count);
        }
        if (Input.GetMouseButtonUp(0))
        {
            _dge.enabled = false;
        }
        if (Input.GetMouseButtonUp(0) && _activ)
        {
            _saund.OffInstrument(4);
            pointsList.RemoveRange(0, pointsList.Count);
            _dge.enabled = false;
            foreach (Hair hairs in _hair)
            {
                hairs.EndCombo();
            }
            RemoveArray();
            _usedAnim = false;
        }
        if (Input.GetMouseButton(0))
        {
            if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2)
            {
                mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                mousePos.z = 0;

                // Skipping a repeated point keeps a still cursor from filling the list with
                // copies.
                if (!pointsList.Contains(mousePos))
                {
                    pointsList.Add(mousePos);

                    // An edge collider needs at least two points, so it stays off while there is
                    // only one.
                    if (pointsList.Count > 1)
                    {
                        _dge.points = pointsList.ToArray();
                        _dge.enabled = true;
                    }

                    // The collider has already taken all 11 points by the time the oldest is
                    // removed here.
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
        }
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Hair"))
        {
            _activ = true;
            _usedAnim = true;
            // Each hair entered adds one, and OnTriggerExit2D removes one.
            _layer++;
        }
    }
    void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Hair"))
        {
            collision.gameObject.GetComponent<Hair>().SetComb(mousePos);
            _saund.WorkInstrument(4);
        }
        if (collision.gameObject.CompareTag("Buble"))
        {
            collision.gameObject.GetComponent<Buble>().ChangePos();
        }
    }
    void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Hair"))
        {
            // When the last touched hair is left, comboLayer is cleared on every hair.
            _layer--;
            if (_layer <= 0)
            {
                foreach (Hair hairs in _hair)
                {
                    hairs.comboLayer = false;
                }
            }
        }
    }

    void SortHair()
    {
        // Bubble sort by ascending layer: layers 3, 0, 5 become 0, 3, 5, and only the hairs with
        // layers 3 and 5 enter usedHair.
        for (int j = 0; j < _hair.Length; j++)
        {
            for (int i = 0; i < (_hair.Length - j - 1); i++)
            {
                if (_hair[i].layer > _hair[i + 1].layer)
                {
                    Hair _cashe = _hair[i];
                    _hair[i] = _hair[i + 1];
                    _hair[i + 1] = _cashe;
                }
            }
        }
        for (int k = 0; k < _hair.Length; k++)
        {
            if (_hair[k].layer > 0)
            {
                usedHair.Add(_hair[k]);
            }
        }
    }
    void RemoveArray()
    {
        for (int j = 0; j < usedHair.Count; j++)
        {
            for (int i = 0; i < (usedHair.Count - j - 1); i++)
            {
                if (usedHair[i].layer > usedHair[i + 1].layer)
                {
                    Hair _cashe = usedHair[i];
                    usedHair[i] = usedHair[i + 1];
                    usedHair[i + 1] = _cashe;
                }
            }
        }
        for (int k = 0; k < usedHair.Count; k++)
        {
            // Passes the sorted position, so two used hairs receive 0 and 1 whatever their
            // previous layers.
            usedHair[k].ChangeLayer(k);
        }
        _activ = false;
    }
}
