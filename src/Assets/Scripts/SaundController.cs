/*
 * Plays the game's sounds through three AudioSources: _player for character voices, _clik for UI
 * and tool clicks, and _instrument for the running tool sound. Each method sets a clip and plays
 * it, so a new call on the same source cuts off what that source was playing. The public work flag
 * gates only ChoeseInstrument; StartGame clears it and the manager sets it when play starts.
 */
using UnityEngine;
public class SaundController : MonoBehaviour
{
    [SerializeField]
    private AudioSource _player;
    [SerializeField]
    private AudioSource _clik;
    [SerializeField]
    private AudioSource _instrument;
    [SerializeField]
    private AudioClip[] _choesPlayerSuand;
    [SerializeField]
    private AudioClip[] _clickAudio;
    [SerializeField]
    private AudioClip[] _workInstrumentSaund;
    public bool work;
    public void StartGame()
    {
        work = false;
    }

    public void ButtonClick()
    {
        _clik.clip = _clickAudio[0];
        _clik.Play();
    }

    public void Camera()
    {
        // Uses _clickAudio index 13, so that array needs at least 14 clips.
        _clik.clip = _clickAudio[13];
        _clik.Play();
    }

    public void ChoesPlayer()
    {
        // Int Range excludes the maximum, so this picks voice clip 0, 1 or 2.
        int _id = Random.Range(0, 3);
        _player.clip = _choesPlayerSuand[_id];
        _player.Play();
    }

    public void PhotoDone()
    {
        _clik.clip = _clickAudio[3];
        _clik.Play();
    }

    public void ScrollSaund()
    {
        _clik.clip = _clickAudio[1];
        _clik.Play();
    }

    public void ChoeseInstrument(int id)
    {
        // Ids 1-4 and 7-9 share click 4, while ids 0, 5, 6 and 10 use clips 2, 5, 6 and 7. Any
        // other id plays nothing.
        if (work)
            switch (id)
            {
                case 0:
                    _clik.clip = _clickAudio[2];
                    _clik.Play();
                    break;
                case 1:
                    _clik.clip = _clickAudio[4];
                    _clik.Play();
                    break;
                case 2:
                    _clik.clip = _clickAudio[4];
                    _clik.Play();
                    break;
                case 3:
                    _clik.clip = _clickAudio[4];
                    _clik.Play();
                    break;
                case 4:
                    _clik.clip = _clickAudio[4];
                    _clik.Play();
                    break;
                case 5:
                    _clik.clip = _clickAudio[5];
                    _clik.Play();
                    break;
                case 6:
                    _clik.clip = _clickAudio[6];
                    _clik.Play();
                    break;
                case 7:
                    _clik.clip = _clickAudio[4];
                    _clik.Play();
                    break;
                case 8:
                    _clik.clip = _clickAudio[4];
                    _clik.Play();
                    break;
                case 9:
                    _clik.clip = _clickAudio[4];
                    _clik.Play();
                    break;
                case 10:
                    _clik.clip = _clickAudio[7];
                    _clik.Play();
                    break;
            }
    }

    public void ChoeseDecor ()
    {
        // Picks click clip 8 to 12.
        int id = Random.Range(8, 13);
        _clik.clip = _clickAudio[id];
        _clik.Play();
    }

    public void HappyPlayer(int id)
    {
        // id indexes _choesPlayerSuand directly with no range check.
        _player.clip = _choesPlayerSuand[id];
        _player.Play();
    }

    public void WorkInstrument(int id)
    {
        // Leaves a playing clip alone, so repeated calls neither restart it nor swap it mid-play.
        if (!_instrument.isPlaying)
        {
            _instrument.clip = _workInstrumentSaund[id];
            _instrument.Play();
        }
    }

    public void BubleStop()
    {
        _instrument.Stop();

    }

    public void OffInstrument(int id)
    {
        // The id is not used; any playing tool sound is stopped.
        if (_instrument.isPlaying)
            _instrument.Stop();
    }

    public void SuprisedPlayer()
    {
        // Picks voice clip 8 to 11, so _choesPlayerSuand needs at least 12 entries.
        int id = Random.Range(8, 12);
        _player.clip = _choesPlayerSuand[id];
        _player.Play();
    }
}
