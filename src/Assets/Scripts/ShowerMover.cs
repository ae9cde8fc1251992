/*
 * Moves this object down at 10 units per second and deactivates it below world y -10; Spawn
 * jitters the child objects.
 */
using UnityEngine;

public class ShowerMover : MonoBehaviour
{
    [SerializeField]
    private GameObject[] _capli;

    public void Spawn()
    {
        for (int i = 0; i < _capli.Length; i++)
        {

            // The offsets add to the current position, so repeated Spawn calls make each child
            // drift further.
            _capli[i].transform.localPosition = new Vector2(_capli[i].transform.localPosition.x+Random.Range(-0.15f,0.15f) ,
                ( _capli[i].transform.localPosition.y + Random.Range(-0.1f, 0.1f)));
        }
    }
    void Update()
    {
        transform.Translate(Vector2.down * 10 * Time.deltaTime);
        if (transform.position.y< -10)
        {
            gameObject.SetActive(false);

        }
    }
}
