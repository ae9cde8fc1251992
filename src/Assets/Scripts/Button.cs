/*
 * Raises the static OnClicked event with nameButton when the mouse is pressed over this object's
 * collider.
 */
using UnityEngine;

public class Button : MonoBehaviour
{
    public delegate void ClickAction(string name);
    public static event ClickAction OnClicked;
    public string nameButton;

    void OnMouseDown()
    {
        if (OnClicked != null)
        {
            OnClicked(nameButton);
        }
    }
}
