/*
 * Runs HairTest.StartGame first, then passes the player id and each Hair's local y scale, read
 * after that call, to SetHaire.
 */
using UnityEngine;

public class HairController : MonoBehaviour
{
    [SerializeField] private Hair[] _hair;
    [SerializeField] private HairTest _hairTest;

    public void SetHairPlayer(int idPlayer)
    {
        _hairTest.StartGame();
        for (int i = 0; i < _hair.Length; i++)
        {
            _hair[i].SetHaire(idPlayer, _hair[i].transform.localScale.y);
        }
    }
}
