/*
 * Holds the three decoration groups and resets them together or one group at a time. StartGame
 * returns every item to its start. ReloadedAll resets the group picked by idAll and marks item id
 * as active.
 */
using UnityEngine;

public class DecorController : MonoBehaviour
{
    [SerializeField]
    Decor[] _buses;
    [SerializeField]
    Decor[] _hats;
    [SerializeField]
    Decor[] _glases;

    public void StartGame()
    {
        foreach (Decor d in _buses)
        {
            d.ReloadedPos();
        }
        foreach (Decor d in _hats)
        {
            d.ReloadedPos();
        }
        foreach (Decor d in _glases)
        {
            d.ReloadedPos();
        }
    }
    /// <summary>
    /// Any idAll other than 0, 1 or 2 does nothing. The id must be a valid index in the chosen
    /// array.
    /// </summary>
    public void ReloadedAll(int idAll, int id)
    {
        if (idAll == 0)
        {
            foreach (Decor d in _buses)
            {
                d.ReloadedPos();

            }
            _buses[id]._activ = true;
        }
        if (idAll == 1)
        {
            foreach (Decor d in _hats)
            {
                d.ReloadedPos();
            }
            _hats[id]._activ = true;
        }
        if (idAll == 2)
        {
            foreach (Decor d in _glases)
            {
                d.ReloadedPos();
            }
            _glases[id]._activ = true;
        }
    }
}
