/*
 * Drives three particle emitters from mouse input. While the left button is held with the pointer
 * above world y -2, the object follows the pointer, and the two idle emitters run unless
 * PosParticle has marked it active. PosParticle switches to the third emitter and turns the object
 * toward a given point. Releasing the button silences all three and clears the active flag.
 */
using UnityEngine;

public class ParticleObj : MonoBehaviour
{
    [SerializeField]
    private ParticleSystem _particleS;
    [SerializeField]
    private ParticleSystem _particleSs;
    [SerializeField]
    private ParticleSystem _particle;
    private Vector3 _pos;
    private bool _activ;

    void Start()
    {
        _particleS.emissionRate = 0;
        _particle.emissionRate = 0;
    }

    void Update()
    {
        if (Input.GetMouseButton(0))
        {
            if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2)
            {
                // Once PosParticle has set _activ, dragging no longer restarts the idle emitters.
                if (!_activ)
                {
                    _particleS.emissionRate = 10;
                    _particleSs.emissionRate = 10;
                }
                Vector3 pozMouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                pozMouse.z = 0;
                transform.position = pozMouse;
            }
        }

        if (Input.GetMouseButtonUp(0))
        {
            _particleS.emissionRate = 0;
            _particle.emissionRate = 0;
            _particleSs.emissionRate = 0;
            _activ = false;
        }
    }

    public void PosParticle(Vector3 pos)
    {
        // Tests the current pointer position against the y -2 limit, not pos.
        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2)
        {
            _activ = true;
            _particle.emissionRate = 30;
            _particleS.emissionRate = 0;
            _particleSs.emissionRate = 0;
            Vector3 directionVector = pos -new Vector3 (0, 1.5f, 0);
            directionVector.Normalize();
            // Rotates the object so its local up axis points along the direction from (0,1.5,0) to
            // pos. For pos (1,1.5,0) the direction is (1,0), and the angle is atan2(-1,0) = -90
            // degrees, which turns up toward +x.
            float angle = Mathf.Atan2(-directionVector.x, directionVector.y) * Mathf.Rad2Deg;
            transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
        }
        else
        {
            _particleS.emissionRate = 0;
            _particle.emissionRate = 0;
            _particleSs.emissionRate = 0;
            _activ = false;
        }
    }


}
