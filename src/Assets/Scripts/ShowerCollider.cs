/*
 * Calls SetShower on the Hair component of each Hair-tagged object that enters this trigger.
 */
using UnityEngine;

public class ShowerCollider : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Hair"))
        {
            collision.gameObject.GetComponent<Hair>().SetShower();
        }
    }
}
