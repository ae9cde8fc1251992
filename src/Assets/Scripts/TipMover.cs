/*
 * Eases this object between pos[0] and pos[1]; OnTip toggles its sprite and collider.
 */
using UnityEngine;

public class TipMover : MonoBehaviour
{
    [SerializeField]
    Tip _tip;
    public Vector2[] pos;
    float _t;
    int index;

    void Update()
    {
        transform.localPosition = Vector2.Lerp(transform.localPosition , pos[index],2f * Time.deltaTime );
        // Being near pos[0] in x sets pos[1] as the target, and being near pos[1] sets pos[0];
        // this relies on pos[0].x lying to the right of pos[1].x.
        if (transform.localPosition.x > pos[0].x-0.05f)
        {
            index = 1;

        }
        else if (transform.localPosition.x < pos[1].x + 0.05f)
        {
            index = 0;
        }
    }
    public void OnTip(bool on)
    {
        GetComponent<SpriteRenderer>().enabled=on;
        GetComponent<BoxCollider2D>().enabled = on;
    }
}
