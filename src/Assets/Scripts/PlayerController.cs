/*
 * Switches the scene between a selection state and a play state for one of several characters, and
 * stages the photo shot. StartGame hides every character, parks them under this object with zeroed
 * transforms, hides backgrounds, moves mh_trans to x 6 and disables the per-character instrument
 * animators. StartPlayerGame then shows one character, enables its animator for ids above 0 and
 * brings mh_trans to x 0. Photo reparents the character and decor onto a background, plays a
 * random photo clip and asks SaundController for a sound 0.6 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    [SerializeField]
    private GameObject[] _player;
    [SerializeField]
    private Transform mh_trans;
    [SerializeField]
    private HairController _haierController;
    [SerializeField]
    public Animator _anim;
    [SerializeField]
    private GameObject[] _fon;
    [SerializeField]
    private Animator[] _moveInstrument;
    [SerializeField]
    private GameObject _instrument;
    [SerializeField]
    private HeadMover[] _headMover;
    [SerializeField]
    private GameObject[] _scroll;
    [SerializeField]
    private GameObject _decor;
    [SerializeField]
    private SaundController _saund;
    /// <summary>
    /// Holds id - 1 because _moveInstrument has no entry for character 0, so it is -1 while
    /// character 0 is chosen.
    /// </summary>
    private int _idAnim;
    private int _id;
    private bool _used;


    public void StartGame()
    {
        foreach (var _plays in _player)
        {
            _plays.SetActive(false);
            _plays.transform.parent = transform;
            _plays.transform.localPosition = new Vector2(0, 0);
            // (0,0,0,1) is the identity rotation.
            _plays.transform.localRotation = new Quaternion(0f, 0f, 0f, 1f);
            _plays.transform.localScale = new Vector2(1, 1);
        }
        _decor.transform.parent = transform;
        _fon[0].SetActive(false);
        _fon[1].SetActive(false);
        mh_trans.position = new Vector3(6, mh_trans.position.y, mh_trans.position.z);
        for (int i = 0; i < _moveInstrument.Length; i++)
            _moveInstrument[i].enabled = false;
        foreach (HeadMover headMover in _headMover)
            headMover.enabled = true;
        _scroll[1].SetActive(false);
    }

    /// <summary>
    /// Expects StartGame to have run first so that only the chosen character is active. id indexes
    /// _player and, when above 0, _moveInstrument[id - 1].
    /// </summary>
    public void StartPlayerGame(int id)
    {
        _player[id].SetActive(true);
        _haierController.SetHairPlayer(id);
        mh_trans.position = new Vector3(0, mh_trans.position.y, mh_trans.position.z);
        if (id > 0)
        {
            _moveInstrument[id - 1].enabled = true;
            _scroll[1].SetActive(true);
        }
        _scroll[0].SetActive(true);
        // Pulls the decor back under this object in case Photo had moved it under a character.
        _decor.transform.parent = transform;
        _id = id;
        _idAnim = id - 1;
        ScrollAnimation("ScrollLeft");
    }

    public void ScrollAnimation(string name)
    {
        // Layer -1 lets the animator find the state by name, and normalized time 0 restarts it
        // from the beginning.
        _anim.Play(name, -1, 0);
        switch (name)
        {
            case "ScrollLeft":
                // Character 0 has no instrument animator (_idAnim would be -1), so the face clip
                // is skipped while it is shown.
                if (!_player[0].activeSelf)
                _moveInstrument[_idAnim].Play("FaseScrollLeft");
                break;
            case "ScrollRight":
                if (!_player[0].activeSelf)
                _moveInstrument[_idAnim].Play("FaseScrollRight");

                break;
        }
    }

    public void MoveInstrument(string name)
    {
        // Same guard for character 0, here checked through _id.
        if (_id != 0)
            _moveInstrument[_idAnim].Play(name);
    }

    public void DoneAnimation()
    {
        _used = false;
    }

    public void Photo()
    {
        // Head movers are stopped so heads hold still for the shot; StartGame turns them back on.
        foreach (HeadMover headMover in _headMover)
            headMover.enabled = false;
        MoveInstrument("Photo");
        _decor.transform.parent = _player[_id].transform;
        _scroll[0].SetActive(false);
        _scroll[1].SetActive(false);
        // The photo sound plays after 0.6 seconds, whichever case of the switch below runs.
        StartCoroutine("PhotoDone");
        switch (_id)
        {
            // Ids 0, 1, 4 and 5 use _fon[1], and ids 2 and 3 use _fon[0]. Each case places the
            // character at local (0,-2.3) with unit scale and no rotation, then plays "Photo" or
            // "Photo_1". Any other id gets only the steps above the switch.
            case 0:
                _fon[1].SetActive(true);
                _player[_id].transform.parent = _fon[1].transform;
                _instrument.SetActive(false);
                // Random.Range with ints excludes the maximum, so this yields 0 or 1 with equal
                // odds.
                int _fons0 = Random.Range(0, 2);
                _fon[1].GetComponent<Animator>().Play(_fons0 == 0 ? "Photo" : "Photo_1");
                _player[_id].transform.localPosition = new Vector2(0f, -2.3f);
                _player[_id].transform.localScale = new Vector2(1f, 1f);
                _player[_id].transform.localRotation = new Quaternion(0f, 0f, 0f, 1f);
                break;
            case 1:
                _fon[1].SetActive(true);
                _player[_id].transform.parent = _fon[1].transform;
                _instrument.SetActive(false);
                int _fons1 = Random.Range(0, 2);
                if (_fons1 == 0)
                    _fon[1].GetComponent<Animator>().Play("Photo");
                else if (_fons1 == 1)
                    _fon[1].GetComponent<Animator>().Play("Photo_1");
                _player[_id].transform.localPosition = new Vector2(0f, -2.3f);
                _player[_id].transform.localScale = new Vector2(1f, 1f);
                _player[_id].transform.localRotation = new Quaternion(0f, 0f, 0f, 1f);
                break;
            case 2:
                _fon[0].SetActive(true);
                _player[_id].transform.parent = _fon[0].transform;
                _instrument.SetActive(false);
                int _fons2 = Random.Range (0, 2);
                if (_fons2 == 0)
                    _fon[0].GetComponent<Animator>().Play("Photo");
                else if (_fons2 == 1)
                    _fon[0].GetComponent<Animator>().Play("Photo_1");
                _player[_id].transform.localPosition = new Vector2(0f, -2.3f);
                _player[_id].transform.localScale = new Vector2(1f, 1f);
                _player[_id].transform.localRotation = new Quaternion(0f, 0f, 0f, 1f);
                break;
            case 3:
                _fon[0].SetActive(true);
                _player[_id].transform.parent = _fon[0].transform;
                _instrument.SetActive(false);
                int _fons3 = Random.Range(0, 2);
                if (_fons3 == 0)
                    _fon[0].GetComponent<Animator>().Play("Photo");
                else if (_fons3 == 1)
                    _fon[0].GetComponent<Animator>().Play("Photo_1");
                _player[_id].transform.localPosition = new Vector2(0f, -2.3f);
                _player[_id].transform.localScale = new Vector2(1f, 1f);
                _player[_id].transform.localRotation = new Quaternion(0f, 0f, 0f, 1f);
                break;
            case 4:
                _fon[1].SetActive(true);
                _player[_id].transform.parent = _fon[1].transform;
                _instrument.SetActive(false);
                _player[_id].transform.localPosition = new Vector2(0f, -2.3f);
                int _fons4 = Random.Range(0, 2);
                if (_fons4 == 0)
                    _fon[1].GetComponent<Animator>().Play("Photo");
                else if (_fons4 == 1)
                    _fon[1].GetComponent<Animator>().Play("Photo_1");
                _player[_id].transform.localPosition = new Vector2(0f, -2.3f);
                _player[_id].transform.localScale = new Vector2(1f, 1f);
                _player[_id].transform.localRotation = new Quaternion(0f, 0f, 0f, 1f);
                break;
            case 5:
                _fon[1].SetActive(true);
                _player[_id].transform.parent = _fon[1].transform;
                _instrument.SetActive(false);
                int _fons5 = Random.Range(0, 2);
                if (_fons5 == 0)
                    _fon[1].GetComponent<Animator>().Play("Photo");
                else if (_fons5 == 1)
                    _fon[1].GetComponent<Animator>().Play("Photo_1");
                _player[_id].transform.localPosition = new Vector2(0f, -2.3f);
                _player[_id].transform.localScale = new Vector2(1f, 1f);
                _player[_id].transform.localRotation = new Quaternion(0f, 0f, 0f, 1f);
                break;
        }
    }

    private IEnumerator PhotoDone()
    {
        yield return new WaitForSeconds(0.6f);
        _saund.PhotoDone();
    }
}
