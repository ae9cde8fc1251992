using UnityEngine;

public class ButtonMove : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // Only logs this object's name on start; it moves nothing.
        print(name);
    }
}
