/*
 * Turns the selected tool number into per-frame hair-salon behaviour driven by the left mouse
 * button. Update runs only while the manager's start flag is set and switches on idInstrument.
 * Each branch first hides the tool objects it does not use and resizes the bubble colliders. It
 * then shows, moves or spawns its own objects while the button is held, and ends the customer
 * animation when the button is released. Shampoo and shower draw from object pools through
 * wrap-around indices. AnimatorControllerOnOff picks random clips and reactions, using shared
 * counters so sounds play only on some calls and a clip is held for about two seconds.
 */
using System.Collections.Generic;
using UnityEngine;

public class InstrumentController : MonoBehaviour
{
    /// <summary>
    /// Its start flag gates all of Update; while it is false, no tool reacts to input.
    /// </summary>
    [SerializeField] private Mananger _mananger;

    /// <summary>
    /// Pool of shampoo bubble objects, reused in a ring by countInputBuble. The shower branch also
    /// scans it to mark bubbles under the pointer as cleared. It must be non-empty before the
    /// shampoo tool touches hair.
    /// </summary>
    [SerializeField] private List<GameObject> _shampooAll = new List<GameObject>();
    /// <summary>
    /// Pool of shower objects, reused in a ring by countInputShover. It must be non-empty before
    /// the shower is used above y 2.
    /// </summary>
    [SerializeField] private List<GameObject> _showerAll = new List<GameObject>();
    [SerializeField] private GameObject[] _hair;
    /// <summary>
    /// Each entry is told the pointer position on every frame the hairdryer is held above y -2.
    /// </summary>
    [SerializeField] private Hair[] _hairClass;
    [SerializeField] private GameObject _comb;
    [SerializeField] private GameObject _scisors;
    [SerializeField] private GameObject _hairGrow;
    [SerializeField] private GameObject _shaver;
    /// <summary>
    /// Three curler objects addressed by fixed index 0, 1 and 2 in cases 8 to 18 and 1000, so the
    /// array needs at least three entries.
    /// </summary>
    [SerializeField] private GameObject[] _curlet;
    /// <summary>
    /// Object that receives a colour and a colour id through its Thumb component in cases 11 to 18.
    /// </summary>
    [SerializeField] private GameObject _thump;
    [SerializeField] private GameObject _towel;
    /// <summary>
    /// Read at indices 0 to 7 by cases 11 to 18, so it needs at least eight entries.
    /// </summary>
    [SerializeField] private Color[] _color;

    [SerializeField] private GameObject _shampoo;
    /// <summary>
    /// Each entry is given the pointer position only on the frame the hairdryer button goes down.
    /// </summary>
    [SerializeField] private Buble[] _buble;
    /// <summary>
    /// Resized every frame: 0.1 by 0.1 while shampoo is selected, 1 by 1 in every other numbered
    /// tool case.
    /// </summary>
    [SerializeField] private BoxCollider2D[] _bubleCollider;
    /// <summary>
    /// In shower mode it follows the pointer and is active only while the pointer is above y 2 and
    /// left of x 2. Every other branch switches it off.
    /// </summary>
    [SerializeField] private GameObject _shaverCollider;
    /// <summary>
    /// Moved to the pointer on each hairdryer frame, whatever the pointer height.
    /// </summary>
    [SerializeField] private ParticleObj _particle;
    [SerializeField] private PlayerController _player;
    [SerializeField] private SaundController _saund;
    private bool _playSaund = false;
    private bool _usedInstrument = false;
    /// <summary>
    /// Pointer position in world space, recomputed by each branch that needs it before it is used.
    /// </summary>
    Vector2 worldPoint;
    /// <summary>
    /// Next index into _shampooAll; it goes 0, 1, ..., Count-1 and then back to 0.
    /// </summary>
    int countInputBuble = 0;
    /// <summary>
    /// Next index into _showerAll; it advances about every tenth of a second of held shower time
    /// and wraps to 0 at Count.
    /// </summary>
    int countInputShover = 0;
    /// <summary>
    /// Counts calls to AnimatorControllerOnOff(1) modulo 2; the surprised sound plays only when a
    /// soaping clip starts while it is 0.
    /// </summary>
    private int _playSaundSoaping = 0;
    /// <summary>
    /// Same alternation as the soaping counter, applied to towel clips in
    /// AnimatorControllerOnOff(2).
    /// </summary>
    private int _playSaundTowel = 0;
    /// <summary>
    /// Alternates 0 and 1 on each end-of-use call, so the happy sound plays on every other release.
    /// </summary>
    private int _playSaundHappy = 0;
    /// <summary>
    /// Selects the branch of Update: 0 to 18 are tools and 1000 means nothing is selected. Any
    /// other value matches no case, and nothing changes.
    /// </summary>
    public int idInstrument;
    /// <summary>
    /// Accumulates ten times the frame time while the shower is held; passing 1 advances the shower
    /// pool index.
    /// </summary>
    float _timeInput = 0;

    /// <summary>
    /// Seconds spent in AnimatorControllerOnOff(1) or (2) since the current clip was chosen. It
    /// grows only while those calls keep coming.
    /// </summary>
    private float _timeAnimation = 0;
    /// <summary>
    /// True while a soaping or towel clip is considered playing, which stops a new random clip from
    /// being picked on each call.
    /// </summary>
    public bool _usedAnim = false;
    /// <summary>
    /// Puts the controller into the no-tool state, hides every tool, curler and shampoo bubble, and
    /// restarts the bubble ring at index 0. It does not touch the shower pool, its index or the
    /// animation counters.
    /// </summary>
    public void StartGame()
    {
        idInstrument = 1000;
        _comb.SetActive(false);
        _scisors.SetActive(false);
        _hairGrow.SetActive(false);
        _shaver.SetActive(false);
        _thump.SetActive(false);
        _towel.SetActive(false);
        _shaverCollider.SetActive(false);
        foreach (var item in _curlet)
        {
            item.SetActive(false);
        }

        foreach (var item in _shampooAll)
        {
            item.SetActive(false);
        }

        countInputBuble = 0;
       
    }


    void Update()
    {
        // Nothing here runs until the manager reports the game has started, so tools selected
        // before that have no effect.
        if(_mananger.start)
        {
            switch(idInstrument)
            {
                //Шампунь
                case 0:                 
                    _comb.SetActive(false);
                    _scisors.SetActive(false);
                    _hairGrow.SetActive(false);
                    _shaver.SetActive(false);
                    _thump.SetActive(false);
                    _towel.SetActive(false);
                    _shaverCollider.SetActive(false);
                    // The bubble colliders are shrunk only in this mode; every other tool case
                    // sets them back to 1 by 1 on each frame.
                    foreach (var item in _bubleCollider)
                    {
                        item.size = new Vector2(0.1f, 0.1f);
                    }
                    foreach (var item in _curlet)
                    {
                        item.SetActive(false);
                    }


                    // GetMouseButton is true on every frame the button is held, so a bubble is
                    // placed on each such frame over hair.
                    if (Input.GetMouseButton(0))
                    {
                        worldPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                        // A raycast with a zero direction acts as a point test, returning the
                        // collider under the pointer, if any.
                        RaycastHit2D hit = Physics2D.Raycast(worldPoint, Vector2.zero);
                        
                        if (hit.collider!=null)
                        {
                            // Any collider hit above y -2 starts or continues the soaping
                            // animation, even one not tagged Hair.
                            if (worldPoint.y > -2f)
                            {
                                AnimatorControllerOnOff(1);
                            }
                            if (hit.collider.CompareTag("Hair"))
                            {
                                _saund.WorkInstrument(0);
                                // The pool entry is reused whether or not it is already active, so
                                // after Count placements the oldest bubble is moved to the new
                                // spot.
                                _shampooAll[countInputBuble].SetActive(true);
                                _shampooAll[countInputBuble].transform.position = worldPoint;
                                // The value 150 is passed to every bubble activated here.
                                _shampooAll[countInputBuble].GetComponent<Buble>().ActivBuble(150);
                                // Wrap-around step, e.g. with three bubbles the index runs 0, 1,
                                // 2, 0, 1.
                                if (countInputBuble< _shampooAll.Count-1)
                                {
                                    countInputBuble += 1;
                                }
                                else
                                {
                                    countInputBuble = 0;
                                }
                                
                            }       
                        }
                        else
                        {
                            // Runs only on frames where the held pointer is over no collider at
                            // all.
                            _saund.BubleStop();
                        }
                    }
                    else if (Input.GetMouseButtonUp(0))
                    {
                        // A release at or below y -2 leaves the customer animation and tool sound
                        // running.
                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
                        {
                            AnimatorControllerOnOff(0);
                            _saund.OffInstrument(0);
                        }
                    }
                    
                    break;
                //Душ
                case 1:
                    _comb.SetActive(false);
                    _scisors.SetActive(false);
                    _hairGrow.SetActive(false);
                    _shaver.SetActive(false);
                    _thump.SetActive(false);
                    _towel.SetActive(false);
                    foreach (var item in _bubleCollider)
                    {
                        item.size = new Vector2(1, 1);
                    }
                    foreach (var item in _curlet)
                    {
                        item.SetActive(false);
                    }

                    if (Input.GetMouseButton(0))
                    {
                        worldPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                        // The collider tracks the pointer on every held frame, even below y 2, but
                        // is only activated in the branch below.
                        _shaverCollider.transform.position = worldPoint;

                        // The shower works only above y 2, a stricter bound than the -2 the other
                        // tools use.
                        if (worldPoint.y > 2f)
                        {
                            AnimatorControllerOnOff(1);
                            _saund.WorkInstrument(1);
                            // Right of x 2 the collider is switched off while water still spawns.
                            if (worldPoint.x < 2f)
                            {
                                _shaverCollider.SetActive(true);
                            }
                            else
                            {
                                _shaverCollider.SetActive(false);
                            }
                            // The same pool entry is moved and spawned again each frame until the
                            // time accumulator advances the index.
                            _showerAll[countInputShover].SetActive(true);
                            _showerAll[countInputShover].transform.position = worldPoint;
                            _showerAll[countInputShover].GetComponent<ShowerMover>().Spawn();
                            // Example with frames of 0.03 s: the accumulator reaches 0.3, 0.6, 0.9
                            // and then 1.2, so the index advances on the fourth held frame and the
                            // timer restarts.
                            if (countInputShover < _showerAll.Count )
                            {
                                _timeInput += Time.deltaTime*10f;
                                if (_timeInput>1f)
                                {
                                    countInputShover += 1;
                                    _timeInput = 0;
                                }
                            }
                            // Wraps the index once it has stepped past the last pool entry, so it
                            // stays a valid index on the next frame.
                            if (countInputShover >= _showerAll.Count)
                            {
                                countInputShover = 0;
                            }
                            // The check compares x only, so any bubble within 0.1 horizontally is
                            // marked, whatever its height. Inactive pool entries are included.
                            // Example: pointer at x 1.05 marks a bubble at x 1.0.
                            foreach (var item in _shampooAll)
                            {
                                if (worldPoint.x > item.transform.position.x - .1f)
                                {
                                    if (worldPoint.x < item.transform.position.x +.1f)
                                    {
                                        item.GetComponent<Buble>().clear = true;
                                    }
                                }
                            }
                        }
                    }
                    else if (Input.GetMouseButtonUp(0))
                    {
                        // The collider and the shower sound stop on any release; the customer
                        // animation resets only above y -2.
                        _shaverCollider.SetActive(false);
                        _saund.OffInstrument(1);
                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
                        {
                            AnimatorControllerOnOff(0);
                        }

                    }
                    break;
                //Полотенце
                case 2:  
                     _comb.SetActive(false);
                    _scisors.SetActive(false);
                    _hairGrow.SetActive(false);
                    _shaver.SetActive(false);
                    _thump.SetActive(false);
                    _shaverCollider.SetActive(false);           

                    foreach (var item in _curlet)
                    {                        
                        item.SetActive(false);
                    }
                    foreach (var item in _bubleCollider)
                    {
                        item.size = new Vector2(1, 1);
                    }

                    // The towel case never starts the towel animation itself; it only ends the
                    // current animation on release.
                    if (Input.GetMouseButton(0))
                    {
                        _towel.SetActive(true);
                    }
                    else if (Input.GetMouseButtonUp(0))
                    {
                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
                        {
                            AnimatorControllerOnOff(0);
                        }
                    }
                    break;
                //Фен
                case 3:
                    _comb.SetActive(false);
                    _scisors.SetActive(false);
                    _hairGrow.SetActive(false);
                    _shaver.SetActive(false);
                    _thump.SetActive(false);
                    _towel.SetActive(false);
                    _shaverCollider.SetActive(false);

                    foreach (var item in _curlet)
                    {
                        item.SetActive(false);
                    }
                    foreach (var item in _bubleCollider)
                    {
                        item.size = new Vector2(1, 1);
                    }
                    // On the press frame both this block and the held block below run, so bubbles
                    // get the hairdryer position once per press and hair gets it every held frame.
                    if (Input.GetMouseButtonDown(0))                 
                    {
                        worldPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                        // The particle follows the pointer even below y -2, where the hairdryer
                        // has no other effect.
                        _particle.PosParticle(worldPoint);
                        if (worldPoint.y > -2f)
                        {
                            for (int i = 0; i < _buble.Length; i++)
                            {
                                _buble[i].SetHairdryer(worldPoint);
                            }     
                        }                                             
                    }
                    if (Input.GetMouseButton(0))
                    {
                        worldPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                        _particle.PosParticle(worldPoint);                       
                        if (worldPoint.y>-2f)
                        {
                            _saund.WorkInstrument(3);
                            AnimatorControllerOnOff(1);
                            for (int i = 0; i < _hairClass.Length; i++)
                            {
                                _hairClass[i].SetHairdryer(worldPoint);
                            }
                            
                        }
                        
                    }else
                    if (Input.GetMouseButtonUp(0))
                    {

                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
                        {
                            AnimatorControllerOnOff(0);
                        }
                        // The hairdryer sound stops on every release, unlike the animation reset,
                        // which needs the pointer above y -2.
                        _saund.OffInstrument(3);
                       
                    }
                    break;
                //Расческа
                case 4:  
                    _scisors.SetActive(false);
                    _hairGrow.SetActive(false);
                    _shaver.SetActive(false);
                    _thump.SetActive(false);
                    _towel.SetActive(false);
                    _shaverCollider.SetActive(false);
                    foreach (var item in _curlet)
                    {
                        item.SetActive(false);
                    }

                    foreach (var item in _bubleCollider)
                    {
                        item.size = new Vector2(1, 1);
                    }
                    if (Input.GetMouseButton(0))
                    {
                        _comb.SetActive(true);                       
                    }
                    else if (Input.GetMouseButtonUp(0))
                    {

                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
                        {
                            AnimatorControllerOnOff(0);
                        }
                    }
                    break;
                //Ножницы
                case 5:
                    _comb.SetActive(false);
                    _hairGrow.SetActive(false);
                    _shaver.SetActive(false);
                    _thump.SetActive(false);
                    _towel.SetActive(false);
                    _shaverCollider.SetActive(false);
                    foreach (var item in _curlet)
                    {
                        item.SetActive(false);
                    }

                    foreach (var item in _bubleCollider)
                    {
                        item.size = new Vector2(1, 1);
                    }
                    // The scissors are activated on the press frame only and then stay active
                    // until another tool case hides them.
                    if (Input.GetMouseButtonDown(0))
                    {                       
                        _scisors.SetActive(true);
                    }
                    else if (Input.GetMouseButtonUp(0))
                    {
                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
                        {
                            AnimatorControllerOnOff(0);
                        }
                            
                    }
                    break;
                // The object is shown only while held and dragged to the pointer; unlike the other
                // tools it is hidden again on release.
                case 6:
                    _comb.SetActive(false);
                    _scisors.SetActive(false);
                    _shaver.SetActive(false);
                    _thump.SetActive(false);
                    _towel.SetActive(false);
                    _shaverCollider.SetActive(false);
                    foreach (var item in _curlet)
                    {
                        item.SetActive(false);
                    }

                    foreach (var item in _bubleCollider)
                    {
                        item.size = new Vector2(1, 1);
                    }
                    if (Input.GetMouseButton(0))
                    {
                        _hairGrow.SetActive(true);
                        worldPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                        _hairGrow.transform.position = worldPoint;
                    }
                    else if (Input.GetMouseButtonUp(0))
                    {
                        _hairGrow.SetActive(false);

                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
                        {
                            // The sound for this tool is stopped only when the release happens
                            // above y -2.
                            _saund.OffInstrument(6);
                            AnimatorControllerOnOff(0);
                        }
                    }
                    break;
                //Англ бритва
                case 7:
                    _comb.SetActive(false);
                    _hairGrow.SetActive(false);
                    _scisors.SetActive(false);
                    _thump.SetActive(false);
                    _towel.SetActive(false);
                    _shaverCollider.SetActive(false);
                    foreach (var item in _curlet)
                {
                    item.SetActive(false);
                }

                foreach (var item in _bubleCollider)
                {
                    item.size = new Vector2(1, 1);
                }
                // The razor object stays active after release until another tool case hides it.
                if (Input.GetMouseButton(0))
                {
                    _shaver.SetActive(true);
                }
                    else if (Input.GetMouseButtonUp(0))
                    {

                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
                        {
                            AnimatorControllerOnOff(0);
                        }
                    }
                    break;
                //Бигуди 1
                case 8:
                    _comb.SetActive(false);
                    _hairGrow.SetActive(false);
                    _scisors.SetActive(false);
                    _shaver.SetActive(false);
                    _curlet[2].SetActive(false);
                    _curlet[1].SetActive(false);
                    _thump.SetActive(false);
                    _towel.SetActive(false);
                    _shaverCollider.SetActive(false);
                    foreach (var item in _bubleCollider)
                    {
                        item.size = new Vector2(1, 1);
                    }
                    if (Input.GetMouseButton(0))
                    {
                        _curlet[0].SetActive(true);
                    }
                    else if (Input.GetMouseButtonUp(0))
                    {

                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
                        {
                            AnimatorControllerOnOff(0);
                        }
                    }
                    break;
                //Бигуди 2
                case 9:
                    _comb.SetActive(false);
                    _hairGrow.SetActive(false);
                    _scisors.SetActive(false);
                    _shaver.SetActive(false);
                    _curlet[0].SetActive(false);
                    _curlet[2].SetActive(false);
                    _thump.SetActive(false);
                    _towel.SetActive(false);
                    _shaverCollider.SetActive(false);
                    foreach (var item in _bubleCollider)
                    {
                        item.size = new Vector2(1, 1);
                    }
                    if (Input.GetMouseButton(0))
                    {
                        _curlet[1].SetActive(true);
                    }
                    else if (Input.GetMouseButtonUp(0))
                    {

                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
                        {
                            AnimatorControllerOnOff(0);
                        }
                    }
                    break;
                //Бигуди 3
                case 10:
                    _comb.SetActive(false);
                    _hairGrow.SetActive(false);
                    _scisors.SetActive(false);
                    _shaver.SetActive(false);
                    _curlet[0].SetActive(false);
                    _curlet[1].SetActive(false);
                    _thump.SetActive(false);
                    _towel.SetActive(false);
                    _shaverCollider.SetActive(false);
                    foreach (var item in _bubleCollider)
                    {
                        item.size = new Vector2(1, 1);
                    }
                    if (Input.GetMouseButton(0))
                    {
                        _curlet[2].SetActive(true);
                    }
                    else if (Input.GetMouseButtonUp(0))
                    {

                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
                        {
                            AnimatorControllerOnOff(0);
                        }
                    }
                    break;
                // Cases 11 to 18 differ only in the colour id and palette entry given to the Thumb
                // component. The ids here are 1, 2, 0, 3, 4, 5, 6, 7 for palette entries 0 to 7.
                // The _thump object is not hidden in these cases, so it stays shown between colour
                // changes.
                case 11:
                    _comb.SetActive(false);
                    _hairGrow.SetActive(false);
                    _scisors.SetActive(false);
                    _shaver.SetActive(false);
                    _curlet[0].SetActive(false);
                    _curlet[1].SetActive(false);
                    _curlet[2].SetActive(false);
                    _towel.SetActive(false);
                    _shaverCollider.SetActive(false);
                    foreach (var item in _bubleCollider)
                    {
                        item.size = new Vector2(1, 1);
                    }
                    if (Input.GetMouseButton(0))
                    {
                        _thump.SetActive(true);
                        // The component is fetched twice per held frame, once for the id and once
                        // for the colour.
                        _thump.GetComponent<Thumb>()._idColor = 1;
                        _thump.GetComponent<Thumb>().colors = _color[0];
                    }
                    else if (Input.GetMouseButtonUp(0))
                    {

                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
                        {
                            AnimatorControllerOnOff(0);
                        }
                    }
                    break;
                case 12:
                    _comb.SetActive(false);
                    _hairGrow.SetActive(false);
                    _scisors.SetActive(false);
                    _shaver.SetActive(false);
                    _curlet[0].SetActive(false);
                    _curlet[1].SetActive(false);
                    _curlet[2].SetActive(false);
                    _towel.SetActive(false);
                    _shaverCollider.SetActive(false);
                    foreach (var item in _bubleCollider)
                    {
                        item.size = new Vector2(1, 1);
                    }
                    if (Input.GetMouseButton(0))
                    {
                        _thump.SetActive(true);
                        _thump.GetComponent<Thumb>()._idColor = 2;
                        _thump.GetComponent<Thumb>().colors = _color[1];
                    }
                    else if (Input.GetMouseButtonUp(0))
                    {

                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
                        {
                            AnimatorControllerOnOff(0);
                        }
                    }
                    break;

                case 13:
                    _comb.SetActive(false);
                    _hairGrow.SetActive(false);
                    _scisors.SetActive(false);
                    _shaver.SetActive(false);
                    _curlet[0].SetActive(false);
                    _curlet[1].SetActive(false);
                    _curlet[2].SetActive(false);
                    _towel.SetActive(false);
                    _shaverCollider.SetActive(false);
                    foreach (var item in _bubleCollider)
                    {
                        item.size = new Vector2(1, 1);
                    }
                    if (Input.GetMouseButton(0))
                    {
                        _thump.SetActive(true);
                        _thump.GetComponent<Thumb>()._idColor = 0;
                        _thump.GetComponent<Thumb>().colors = _color[2];
                    }
                    else if (Input.GetMouseButtonUp(0))
                    {

                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
                        {
                            AnimatorControllerOnOff(0);
                        }
                    }
                    break;
                case 14:
                    _comb.SetActive(false);
                    _hairGrow.SetActive(false);
                    _scisors.SetActive(false);
                    _shaver.SetActive(false);
                    _curlet[0].SetActive(false);
                    _curlet[1].SetActive(false);
                    _curlet[2].SetActive(false);
                    _towel.SetActive(false);
                    _shaverCollider.SetActive(false);
                    foreach (var item in _bubleCollider)
                    {
                        item.size = new Vector2(1, 1);
                    }
                    if (Input.GetMouseButton(0))
                    {
                        _thump.SetActive(true);
                        _thump.GetComponent<Thumb>()._idColor = 3;
                        _thump.GetComponent<Thumb>().colors = _color[3];
                    }
                    else if (Input.GetMouseButtonUp(0))
                    {

                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
                        {
                            AnimatorControllerOnOff(0);
                        }
                    }
                    break;
                case 15:
                    _comb.SetActive(false);
                    _hairGrow.SetActive(false);
                    _scisors.SetActive(false);
                    _shaver.SetActive(false);
                    _curlet[0].SetActive(false);
                    _curlet[1].SetActive(false);
                    _curlet[2].SetActive(false);
                    _towel.SetActive(false);
                    _shaverCollider.SetActive(false);
                    foreach (var item in _bubleCollider)
                    {
                        item.size = new Vector2(1, 1);
                    }
                    if (Input.GetMouseButton(0))
                    {
                        _thump.SetActive(true);
                        _thump.GetComponent<Thumb>()._idColor = 4;
                        _thump.GetComponent<Thumb>().colors = _color[4];
                    }
                    else if (Input.GetMouseButtonUp(0))
                    {

                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
                        {
                            AnimatorControllerOnOff(0);
                        }
                    }
                    break;
                case 16:
                    _comb.SetActive(false);
                    _hairGrow.SetActive(false);
                    _scisors.SetActive(false);
                    _shaver.SetActive(false);
                    _curlet[0].SetActive(false);
                    _curlet[1].SetActive(false);
                    _curlet[2].SetActive(false);
                    _towel.SetActive(false);
                    _shaverCollider.SetActive(false);
                    foreach (var item in _bubleCollider)
                    {
                        item.size = new Vector2(1, 1);
                    }
                    if (Input.GetMouseButton(0))
                    {
                        _thump.SetActive(true);
                        _thump.GetComponent<Thumb>()._idColor = 5;
                        _thump.GetComponent<Thumb>().colors = _color[5];
                    }
                    else if (Input.GetMouseButtonUp(0))
                    {

                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
                        {
                            AnimatorControllerOnOff(0);
                        }
                    }
                    break;
                case 17:
                    _comb.SetActive(false);
                    _hairGrow.SetActive(false);
                    _scisors.SetActive(false);
                    _shaver.SetActive(false);
                    _curlet[0].SetActive(false);
                    _curlet[1].SetActive(false);
                    _curlet[2].SetActive(false);
                    _towel.SetActive(false);
                    _shaverCollider.SetActive(false);
                    foreach (var item in _bubleCollider)
                    {
                        item.size = new Vector2(1, 1);
                    }
                    if (Input.GetMouseButton(0))
                    {
                        _thump.SetActive(true);
                        _thump.GetComponent<Thumb>()._idColor = 6;
                        _thump.GetComponent<Thumb>().colors = _color[6];
                    }
                    else if (Input.GetMouseButtonUp(0))
                    {

                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
                        {
                            AnimatorControllerOnOff(0);
                        }
                    }
                    break;
                case 18:
                    _comb.SetActive(false);
                    _hairGrow.SetActive(false);
                    _scisors.SetActive(false);
                    _shaver.SetActive(false);
                    _curlet[0].SetActive(false);
                    _curlet[1].SetActive(false);
                    _curlet[2].SetActive(false);
                    _towel.SetActive(false);
                    _shaverCollider.SetActive(false);
                    foreach (var item in _bubleCollider)
                    {
                        item.size = new Vector2(1, 1);
                    }
                    if (Input.GetMouseButton(0))
                    {
                        _thump.SetActive(true);
                        _thump.GetComponent<Thumb>()._idColor = 7;
                        _thump.GetComponent<Thumb>().colors = _color[7];
                    }
                    else if (Input.GetMouseButtonUp(0))
                    {

                        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).y > -2f)
                        {
                            AnimatorControllerOnOff(0);
                        }
                    }
                    break;
                //Ничего не выбрано
                case 1000:
                    _shaverCollider.SetActive(false);
                    _comb.SetActive(false);
                    _hairGrow.SetActive(false);
                    _scisors.SetActive(false);
                    _shaver.SetActive(false);
                    _curlet[0].SetActive(false);
                    _curlet[1].SetActive(false);
                    _curlet[2].SetActive(false);
                    _towel.SetActive(false);
                    _thump.SetActive(false);
                    break;
            }
        }
        

    }

    /// <summary>
    /// Switches the customer animation by id. 0 ends a tool use with a random selection clip. 1 and
    /// 2 keep a soaping or towel clip running while called each frame. 3 plays a random decoration
    /// clip with a happy sound. Other ids do nothing. Cases 0 and 3 clear the clip timer and the
    /// soaping and towel counters, so the next soaping or towel call starts a fresh clip with its
    /// sound.
    /// </summary>
    public void AnimatorControllerOnOff(int id)
    {
        switch (id)
        {
            case 0:
                // Random.Range with integers excludes the upper bound, so this yields 0 or 1 with
                // equal chance.
                int number = UnityEngine.Random.Range(0, 2);
                switch (number)
                {
                    case 0:
                        _player.MoveInstrument("ToolSelection");
                        if (_playSaundHappy==0)
                        {
                            // Picks happy sound 3 or 4 for the first clip; the second clip uses 5
                            // or 6.
                            int _happy = UnityEngine.Random.Range(3, 5);
                            _saund.HappyPlayer(_happy);

                        }                       
                        
                        break;
                    case 1:
                        _player.MoveInstrument("ToolSelection_2");
                        if (_playSaundHappy == 0)
                        {
                            int _happy = UnityEngine.Random.Range(5, 7);
                            _saund.HappyPlayer(_happy);
                        }
                        break;
                }
                _usedAnim = false;
                _timeAnimation = 0;
                _playSaundTowel = 0;
                _playSaundSoaping = 0;
                // Wraps 0 to 1 to 0, so with the check above the happy sound plays on the first
                // release, not the second, then on the third, and so on.
                _playSaundHappy++;
                if (_playSaundHappy == 2)
                {
                    _playSaundHappy = 0;
                }
                break;
            case 1:
                // A new clip is chosen only when none is marked as playing, so holding a tool does
                // not restart the animation each frame.
                if (!_usedAnim)
                {
                    // Yields 0, 1 or 2, one per soaping clip.
                    int number1 = UnityEngine.Random.Range(0, 3);
                    switch (number1)
                    {
                        case 0:
                            _player.MoveInstrument("Soaping");
                            if (_playSaundSoaping == 0)
                            {
                                _saund.SuprisedPlayer();
                            }
                            _usedAnim = true;
                            
                            break;
                        case 1:
                            _player.MoveInstrument("Soaping_1");
                            if (_playSaundSoaping == 0)
                            {
                                _saund.SuprisedPlayer();
                            }
                            _usedAnim = true;
                           
                            break;
                        case 2:
                            _player.MoveInstrument("Soaping_2");
                            if (_playSaundSoaping == 0)
                            {
                                _saund.SuprisedPlayer();
                            }
                            _usedAnim = true;
                          
                            break;
                    }
                }
                // Time builds up only while this id keeps being called, e.g. by holding shampoo,
                // shower or hairdryer. After more than 2 s the flag clears and the next call picks
                // a new clip.
                _timeAnimation += 1f*Time.deltaTime;
                if (_timeAnimation > 2f)
                {
                    _timeAnimation = 0;
                    _usedAnim = false;
                }
                // Toggled on every call, so whether a later clip gets the surprised sound depends
                // on whether it starts on an even-numbered call.
                _playSaundSoaping++;
                if (_playSaundSoaping == 2)
                {
                    _playSaundSoaping = 0;
                }
                break;
            // Same scheme as soaping, with three towel clips and the towel counter controlling the
            // surprised sound.
            case 2:
                if (!_usedAnim)
                {
                    int number1 = UnityEngine.Random.Range(0, 3);
                    switch (number1)
                    {
                        case 0:
                            _player.MoveInstrument("Towel_3");
                            if (_playSaundTowel == 0) {
                                _saund.SuprisedPlayer();
                            }
                            _usedAnim = true;

                            break;
                        case 1:
                            _player.MoveInstrument("Towel_1");
                            if (_playSaundTowel == 0)
                            {
                                _saund.SuprisedPlayer();
                            }
                            _usedAnim = true;

                            break;
                        case 2:
                            _player.MoveInstrument("Towel_2");
                            if (_playSaundTowel == 0)
                            {
                                _saund.SuprisedPlayer();
                            }
                            _usedAnim = true;

                            break;
                    }
                }
                
                // Shares _timeAnimation and _usedAnim with the soaping case, so switching between
                // ids 1 and 2 keeps the running clip and timer.
                _timeAnimation += 1f*Time.deltaTime;
                if (_timeAnimation>2f)
                {
                    _timeAnimation = 0;
                    _usedAnim = false;
                }
                _playSaundTowel++;
                if (_playSaundTowel == 2)
                {
                    _playSaundTowel = 0;
                }
                break;
            // Unlike case 0, the happy sound plays on every call and _playSaundHappy is neither
            // checked nor advanced.
            case 3:
                int number3 = UnityEngine.Random.Range(0, 2);
                switch (number3)
                {
                    case 0:
                        _player.MoveInstrument("Decoration_1");
                        {
                            // The same sound ranges as case 0: 3 or 4 with the first clip, 5 or 6
                            // with the second.
                            int _happy = UnityEngine.Random.Range(3, 5);
                            _saund.HappyPlayer(_happy);
                        }
                        break;
                    case 1:
                        _player.MoveInstrument("Decoration_2");
                        {
                            int _happy = UnityEngine.Random.Range(5, 7);
                            _saund.HappyPlayer(_happy);
                        }
                        break;
                }

                // Clears the clip flag and timer so the next soaping or towel call starts a new
                // clip immediately.
                _usedAnim = false;
                _timeAnimation = 0;
                _playSaundTowel = 0;
                _playSaundSoaping = 0;
                break;
        }
    }

    


}
