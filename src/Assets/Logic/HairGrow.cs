/*
 * Drives a grow tool on a 2D trigger. Touching a Hair arms the effect. While the left mouse button
 * is held above world y -2, it plays instrument animation 2 and shows a particle; releasing the
 * button hides the particle and disarms it.
 */
using UnityEngine;

public class HairGrow : MonoBehaviour
{
    [SerializeField] private InstrumentController _instrument;
    [SerializeField] private SaundController _saund;
    [SerializeField] private GameObject _particle;
    private bool _usedAnim;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Hair"))
        {
            _usedAnim = true;
        }
    }

    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Hair"))
        {
            // Runs on every physics step of overlap, so growth and sound 6 repeat for as long as
            // the contact lasts.
            collision.gameObject.GetComponent<Hair>().SetHairGrow();
            _saund.WorkInstrument(6);
        }
        if (collision.gameObject.CompareTag("Buble"))
        {
            collision.gameObject.GetComponent<Buble>().ChangePos();
        }
    }

    private void Update()
    {
        // _usedAnim is only set by touching a Hair, so the effect needs both that contact and a
        // held button.
        if (Input.GetMouseButton(0) && Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2 && _usedAnim)
        {
            _instrument.AnimatorControllerOnOff(2);
            _particle.SetActive(true);
        }
        else if (Input.GetMouseButtonUp(0))
        {
            _particle.SetActive(false);
            _usedAnim = false;
        }
    }
}
