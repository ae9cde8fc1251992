/*
 * Shaver tool that follows the pointer. While the button is held above world y -2, it records
 * distinct pointer positions into a short trail that feeds an edge collider. Trigger contacts tint
 * and play a particle effect on hair, stop it on anything else, and move bubbles.
 */
using System.Collections.Generic;
using UnityEngine;

public class ShaverPos : MonoBehaviour
{
    public List<Vector2> pointsList = new List<Vector2>();
    Vector2 mousePos;
    [SerializeField]
    private ParticleSystem _partical;
    [SerializeField]
    EdgeCollider2D _dge;
    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Hair"))
        {
            // Copies the hair sprite's colour at 40% alpha into the particles, so the effect
            // matches the hair being touched.
            Color color = collision.gameObject.GetComponent<SpriteRenderer>().color;
            color.a = 0.4f;
            _partical.startColor = color;
            _partical.Play();
        }
        else if (!collision.gameObject.CompareTag("Hair"))
        {
            _partical.Stop();
        }
        if (collision.gameObject.CompareTag("Buble"))
        {
            collision.gameObject.GetComponent<Buble>().ChangePos();
        }
    }
    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // Each new press starts an empty trail, so a stroke never joins onto the previous
            // stroke's points.
            pointsList.RemoveRange(0, pointsList.Count);
        }
        if (Input.GetMouseButtonUp(0))
        {
            pointsList.RemoveRange(0, pointsList.Count);
            _dge.enabled = false;
        }
        if (Input.GetMouseButton(0))
        {

            if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2)
            {
                mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                if (!pointsList.Contains(mousePos))
                {
                    pointsList.Add(mousePos);
                    // Edge colliders need two or more points, so the first point of a stroke only
                    // waits in the list.
                    if (pointsList.Count > 1)
                    {
                        _dge.points = pointsList.ToArray();
                        _dge.enabled = true;
                    }
                    // The trim happens after the collider update, so the collider holds 11 points
                    // until the next new position arrives.
                    if (pointsList.Count > 10)
                    {
                        pointsList.RemoveAt(0);
                    }
                }
            }
        }
    }
}
