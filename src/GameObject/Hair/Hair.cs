/*
 * Drives one hair strand sprite. It picks the sprite from three curl-state arrays by colour and
 * position, uses a child's y scale as the strand's length, turns the strand toward or away from a
 * pointer, and reorders its sortingOrder by cursor distance. StartGame must run first, because
 * SetHaire restores the scale and rotation that StartGame captures. The tool methods are called
 * from outside, and several of them only raise flags that Update acts on each frame. The flags
 * combo, comboEnd, _towel and comboLayer are the state shared between those calls and Update, and
 * layer carries the draw order between them.
 */
using UnityEngine;

/// <summary>
/// Update reads three flag states. combo with comboEnd makes the strand follow _posCombo. _towel
/// with comboEnd makes it follow the mouse. _towel without comboEnd eases its length back to leng
/// and then ends itself. SetHaire, SetShower, SetHairdryer, EndCombo and EntTowel clear comboEnd,
/// which stops both follow modes. The two SetComb overloads start them.
/// </summary>
public class Hair : MonoBehaviour
{
    [SerializeField]
    private SpriteRenderer _sprietRendereHair;
    [SerializeField]
    private Sprite[] _spriteHair_0;
    [SerializeField]
    private Sprite[] _spriteHair_1;
    [SerializeField]
    private Sprite[] _spriteHair_2;
    [SerializeField]
    private GameObject _hair;
    /// <summary>
    /// StartGame captures these once and SetHaire writes them back, so each new haircut starts from
    /// the same scale and rotation.
    /// </summary>
    private Vector2 _startScale;
    private Vector2 _startScaleHair;
    private Quaternion _startRot;
    /// <summary>
    /// Current x scale of _hair. StartGame seeds it from the child's scale, and SetHairdryer
    /// negates it on a timer to mirror the strand.
    /// </summary>
    private float _xScale;
    /// <summary>
    /// Countdown in seconds for the dryer flip. It starts at 0.5 and is reset to 0.05 after each
    /// flip, so the first mirror comes after half a second of drying and every later one 0.05 s
    /// apart.
    /// </summary>
    private float _timeCount = 0.5f;
    /// <summary>
    /// Target y scale of _hair. Scissors, photo and growth change it. SetShower, SetHairdryer and
    /// the towel ease-back bring the actual scale back to it. The comb and towel follow modes
    /// stretch the scale without changing leng.
    /// </summary>
    public float leng;
    
    private bool combo;//розчісування за допомогою граблів
    /// <summary>
    /// Paired with combo or _towel to choose the Update mode. SetComb, SetScisors and SetHairGrow
    /// set it, and the towel ease-back sets it when it finishes.
    /// </summary>
    private bool comboEnd;
    /// <summary>
    /// Towel mode flag. The parameterless SetComb sets it; Update clears it once the length has
    /// eased back, and SetHairGrow clears it too.
    /// </summary>
    private bool _towel;
    /// <summary>
    /// Comb position passed to SetComb(Vector3). While combing, Update measures distance and
    /// direction to it every frame, using its z as given.
    /// </summary>
    private Vector3 _posCombo;
    private Vector2 posInput;
    /// <summary>
    /// Last measured cursor distance from the strand, in world units times ten.
    /// </summary>
    public float distsnse;
    /// <summary>
    /// Position index 0, 1 or 2, set by SetSpriteHair; it picks the sprite inside each colour's
    /// group of three.
    /// </summary>
    private int _idHairPos;
    /// <summary>
    /// Colour currently shown. SetHaire sets it to -1 so that SetColor's change guard passes for
    /// any colour 0 to 7.
    /// </summary>
    public int _idHairColor;
    /// <summary>
    /// Curl state 0 to 2, which chooses the sprite array; -1 after the SetHaire reset.
    /// </summary>
    private int _idHairCurlet;
    /// <summary>
    /// Base sortingOrder of the strand. Its sign picks the branch in LauerValue. LauerValue,
    /// ComboLayer and SetShower can overwrite it with cursor-derived values, so it does not
    /// necessarily keep the value ChangeLayer gave.
    /// </summary>
    public int layer;
    /// <summary>
    /// While true, Update calls ComboLayer every frame. Both SetComb overloads set it, and only
    /// ChangeLayer clears it.
    /// </summary>
    public bool comboLayer;
    /// <summary>
    /// Y offset of the BoxCollider2D, kept separately because the length tools move it in steps.
    /// SetHaire resets it to 0.6.
    /// </summary>
    private float yLenge;
    public int _comboLayer;
    public bool used;
    
    /// <summary>
    /// Snapshots scale, child scale and rotation for SetHaire to restore, pushes layer into the
    /// renderer and seeds the dryer's x scale. If SetHaire ran before this, it would restore
    /// default zero vectors and an all-zero quaternion.
    /// </summary>
    public void StartGame()
    {
        _startScale = transform.localScale;
        _startScaleHair = _hair.transform.localScale;
        _startRot = transform.localRotation;
        _sprietRendereHair.sortingOrder = layer;
        _xScale = _hair.transform.localScale.x;
        _comboLayer = layer;
    }

    /// <summary>
    /// Maps an outside id to the position index: 1 gives 0, 7 gives 1, 9 gives 2, and any other id
    /// leaves _idHairPos unchanged. The sprite is not redrawn here. The new index takes effect at
    /// the next SetColor or SetCurlet call that passes its change guard.
    /// </summary>
    public void SetSpriteHair(int id)
    {
        switch (id)
        {
            case 1:
                _idHairPos = 0;
                break;
            case 7:
                _idHairPos = 1;
                break;
            case 9:
                _idHairPos = 2;
                break;
        }
    }
    
    //встановленити деяку кучеряву стрижку
    public void SetHaire(int idSprite, float lenj)
    {
        // Both indices go to -1 so that the SetColor call below sees a change and redraws,
        // whatever colour was shown before.
        _idHairColor = -1;
        _idHairCurlet = -1;
        // Clearing both flags stops the comb branch and the towel follow branch in Update before
        // the strand is reset.
        comboEnd = false;
        combo = false;
        _sprietRendereHair.sortingOrder = layer;
        // Undoes rotation and stretching left by earlier tools by restoring the StartGame
        // snapshot.
        transform.localScale = _startScale;
        _hair.transform.localScale = _startScaleHair;
        transform.localRotation = _startRot;
        // Length restarts from the snapshot's y scale. The collider below is made leng+1 tall with
        // offset 0.6, and yLenge records that offset for the length tools.
        leng = _hair.transform.localScale.y;
        GetComponent<BoxCollider2D>().offset = new Vector2(0, 0.6f);
        GetComponent<BoxCollider2D>().size = new Vector2(GetComponent<BoxCollider2D>().size.x, leng+1);
        yLenge = 0.6f;
        // Each style sets _idHairCurlet before SetColor, because SetColor reads the curl index to
        // choose the array. For example, case 2 with position 0 sets curl 1, and SetColor(4) then
        // shows _spriteHair_1[15]. Ids outside 0 to 5 leave both indices at -1 and keep the old
        // sprite.
        switch (idSprite)
        {
            case 0:
                _idHairCurlet = 0;
                SetColor(0);
                SetCurlet(0);
                break;
            case 1:
                _idHairCurlet = 0;
                SetColor(0); 
                SetCurlet(0);
                break;
            case 2:
                _idHairCurlet = 1;
                SetColor(4); 
                SetCurlet(1);
                break;
            case 3:
                _idHairCurlet = 0;
                SetColor(6);
                SetCurlet(0);
                break;
            case 4:
                _idHairCurlet = 2;
                SetColor(6);
                SetCurlet(2);
                break;
            case 5:
                _idHairCurlet = 2;
                SetColor(6);
                SetCurlet(2); 
                // This style is 0.2 shorter than the snapshot. leng is refreshed so that later
                // tools work from the shortened length.
                _hair.transform.localScale = new Vector2(_hair.transform.localScale.x, _hair.transform.localScale.y - 0.2f);
                leng = _hair.transform.localScale.y;
                break;
        }
    }
    
    /// <summary>
    /// Straightens the strand to leng and turns it upside down. Then, if layer is above 1, the left
    /// button is held and the cursor is above y = 2, it derives layer from the cursor: it measures
    /// from the point at y = 5 under the cursor's x to the strand, multiplies by ten and subtracts
    /// from 65. A strand at (1, 2) with the cursor at x = 1 gives 65 - 30 = 35.
    /// </summary>
    public void SetShower()
    {
        comboEnd = false;
        _hair.transform.localScale = new Vector2(_hair.transform.localScale.x, leng);
        // Quaternion (0,0,1,0) is a half turn about z, so the strand's local +y points straight
        // down.
        transform.rotation = new Quaternion(0,0,1,0);
        // Layers of 1 and below skip the cursor path, so low or negative strands keep their order
        // under the shower.
        if (layer > 1 && Input.GetMouseButton(0))
        {
            Vector2 inputPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            if (inputPos.y > 2f)
            {
                var dist = Vector2.Distance(new Vector2(inputPos.x, 5f), transform.position) * 10;
                layer = 65 - (int)dist;
            }
        }

        // Runs whether or not the cursor branch ran, so the renderer matches layer after every
        // shower call.
        _sprietRendereHair.sortingOrder = layer;
    }
    //зачіска від фену
    public void SetHairdryer(Vector3 pos)
    {
        // Points the strand away from the dryer. With this atan2(x, -y) order the rotation maps
        // local +y onto -diff, so a dryer straight above the strand (diff 0,1) gives 180 degrees.
        Vector3 diff = pos - transform.position;
        diff.Normalize();
        comboEnd = false;
        float rot_z = Mathf.Atan2(diff.x, -diff.y) * Mathf.Rad2Deg;
        transform.rotation = Quaternion.AngleAxis(rot_z, Vector3.forward);
        // Recomputes draw order from the cursor distance on every dryer call.
        LauerValue(0);
        // The countdown runs in frame time. When it drops below zero, x is negated (x - (x + x) =
        // -x) and the next flip is set 0.05 s away.
        _timeCount -= Time.deltaTime;

        if (_timeCount < 0)
        {
            _timeCount = 0.05f;
            _xScale -= _xScale + _xScale;
        }
        // Writes both axes at once, which also drops any comb stretch back to leng.
        _hair.transform.localScale = new Vector2(_xScale, leng);
    }
    
    //зачіска від грабель
    public void SetComb(Vector3 pos)
    {
        // Only raises flags. Update follows the stored position every frame, so the strand tracks
        // a moving comb only if this is called again with the new pos. ComboLayer lifts the draw
        // order while comboLayer stays true.
        combo = true;
        comboEnd = true;
        _posCombo = pos;
        comboLayer = true;
    }

    /// <summary>
    /// Towel variant. It raises the same flags as the comb, but Update follows the live mouse
    /// position instead of a stored point, and combo keeps its current value.
    /// </summary>
    public void SetComb()
    {
        _towel = true;
        comboEnd = true;
        comboLayer = true;
    }
    
    //кінець розчісування
    public void EndCombo()
    {
        // Clearing combo and comboEnd stops the comb branch of Update. The y scale stays where the
        // comb left it until a tool writes leng back.
        comboEnd = false;
        combo = false;
        // Non-positive layers are skipped here and keep the sortingOrder that LauerValue gave
        // them.
        if (layer > 0)
        {
            _sprietRendereHair.sortingOrder = layer;
        }
        
    }
    
    /// <summary>
    /// Unlike EndCombo, this leaves _towel true. With comboEnd now false, Update eases the length
    /// back to leng and then clears _towel itself.
    /// </summary>
    public void EntTowel()
    {
        comboEnd = false;
        combo = false;
        if (layer > 0)
        {
            _sprietRendereHair.sortingOrder = layer;
        }
    }
    
    //поміняти layer
    public void ChangeLayer(int idNew)
    {
        // Sets the base layer explicitly and turns off the per-frame ComboLayer override. Of the
        // methods here, this is the only one that ends a comb's draw-order lift.
        layer = idNew;
        _sprietRendereHair.sortingOrder = idNew;
        comboLayer = false;
    }
    
    /// <summary>
    /// Places the strand at 66 plus ten times its cursor distance, truncated, so strands farther
    /// from the cursor sort higher. LauerValue tops out at 65 for positive layers, so a combed
    /// strand sorts above those. A distance of 1.25 units gives 66 + 12 = 78. layer is written too,
    /// so EndCombo later restores this lifted value. Layers of zero or below are left alone.
    /// </summary>
    public void ComboLayer()
    {
        posInput = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // Distance runs from the cursor's world point to the strand's pivot, in world units times
        // ten.
        distsnse = Vector2.Distance(posInput, transform.position) * 10;
        if (layer > 0)
        {
            _sprietRendereHair.sortingOrder = 66+(int)distsnse;
            layer = 66+(int)distsnse;
        }
    }
    
    
    /// <summary>
    /// Runs the flag-driven modes every frame in a fixed order: towel ease-back, comb follow, towel
    /// follow, then the comb draw-order override.
    /// </summary>
    private void Update()
    {
        // Ease-back after EntTowel. Each frame the y scale closes a share of 20*deltaTime of the
        // remaining gap, about a third at 60 fps, and Vector2.Lerp clamps that share at 1 on slow
        // frames.
        if (_towel && !comboEnd)
        {
            _hair.transform.localScale = Vector2.Lerp(_hair.transform.localScale, new Vector2(_hair.transform.localScale.x, leng), 20 * Time.deltaTime);
            // Within 0.02 of leng the mode ends. comboEnd set and _towel cleared leave both towel
            // branches inactive, so the towel follow block below does not run in this same frame.
            if (Mathf.Abs(_hair.transform.localScale.y - leng) < 0.02f)
            {
                comboEnd = true;
                _towel = false;
            }
        }
        
        //зачіска від грабель
        if (combo && comboEnd)
        {
            // Stretches toward the comb. Within twice leng, the y scale becomes half the distance
            // plus 0.2, so leng 1 and a comb 1.2 away give 0.8. At a distance of twice leng or
            // more, the scale keeps its last value.
            var dist = Vector2.Distance(transform.position, _posCombo);
            if (dist < leng * 2)
            {
                _hair.transform.localScale = new Vector2(_hair.transform.localScale.x, dist / 2+0.2f);
            }
            Vector3 diff = _posCombo - transform.position;
            diff.Normalize();
            // atan2(-x, y) maps local +y onto diff, so the strand points at the comb, the opposite
            // of the dryer's rotation.
            float rot_z = Mathf.Atan2(-diff.x, diff.y) * Mathf.Rad2Deg;
            transform.rotation = Quaternion.AngleAxis(rot_z, Vector3.forward);
        }
        //зачіска від полотенчика
        if (_towel && comboEnd)
        {
            // Towel mode reads the live cursor rather than a stored point.
            Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // ScreenToWorldPoint leaves the camera's depth in z. Zeroing it keeps that depth out
            // of diff, where it would otherwise shrink the x and y parts after Normalize.
            pos.z = 0;
            var dist = Vector2.Distance(transform.position, pos);
            if (dist < leng * 2)
            {
                // Same stretch rule as the comb: half the distance plus 0.2, applied only within
                // twice leng.
                _hair.transform.localScale = new Vector2(_hair.transform.localScale.x, dist / 2+0.2f);
            }
            Vector3 diff = pos-transform.position;
            diff.Normalize();
            float rot_z = Mathf.Atan2(-diff.x, diff.y) * Mathf.Rad2Deg;
            transform.rotation = Quaternion.AngleAxis(rot_z, Vector3.forward);
        }
        // Runs last in Update, rewriting the order from the current cursor position.
        if (comboLayer)
        {
            ComboLayer();
        }
    }
    
    //зміна _sprietRendereHair.sortingOrder
    public void LauerValue(int idVal)
    {
        // Mode 0 orders by cursor distance, mode 1 restores the stored layer, and any other value
        // does nothing.
        if (idVal == 0)
        {
            posInput = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            distsnse = Vector2.Distance(posInput, transform.position) * 10;
            // Positive layers become 65 minus ten times the distance, truncated, and the result is
            // stored back into layer. A cursor 2.34 units away gives 65 - 23 = 42. At 6.5 units or
            // more the result reaches 0 or below, which sends later calls into the other branches.
            if (layer > 0)
            {
                _sprietRendereHair.sortingOrder = 65-(int)distsnse;
                layer = _sprietRendereHair.sortingOrder;
            }
            else if (layer < 0)
            {
                // Negative layers keep their base and sort further back as the cursor moves away;
                // layer itself is not rewritten here.
                _sprietRendereHair.sortingOrder = layer-(int)distsnse;
            }
            else if(layer == 0)
            {
                // Zero is raised to 1 without touching sortingOrder, so the next mode-0 call takes
                // the positive branch.
                layer = 1;
            }
        }
        else if (idVal == 1)
        {
            // Resets the renderer to the stored layer, removing the distance offset that mode 0
            // adds on negative layers.
            _sprietRendereHair.sortingOrder = layer;
        }
    }
    

    //паризування ножицями
    public void SetScisors()
    {
        // Sets comboEnd, so an active comb or towel mode stays in its follow branch rather than
        // easing back.
        comboEnd = true;
        // The test reads the current y scale, not leng, so a comb stretch counts. Each cut removes
        // 0.03 from leng and 0.01 from the offset. From 1.0, eleven cuts reach 0.67, the twelfth
        // gives 0.64, and the next call sets leng to 0.65 with offset 0.3.
        if (_hair.transform.localScale.y > 0.65f)
        {
            leng -= 0.03f;
            yLenge -=0.01f;
            
            GetComponent<BoxCollider2D>().offset = new Vector2(0, yLenge);
        }
        else if (_hair.transform.localScale.y <= 0.65f)
        {
            // The 0.65 floor comes with a fixed collider offset of 0.3 instead of the stepped
            // yLenge.
            leng = 0.65f;
            GetComponent<BoxCollider2D>().offset = new Vector2(0, 0.3f);
        }
        // Both branches rewrite the scale and collider height, and the collider stays one unit
        // taller than leng.
        _hair.transform.localScale = new Vector2(_hair.transform.localScale.x, leng);
        GetComponent<BoxCollider2D>().size = new Vector2(GetComponent<BoxCollider2D>().size.x, leng+1);
    }

    /// <summary>
    /// Shortens the strand like SetScisors but in larger steps, 0.2 of length and 0.1 of offset,
    /// and leaves the Update flags untouched. The offset moves by half the change in collider
    /// height, so the collider's lower edge stays put. From 1.0 the lengths run 0.8, then 0.6, then
    /// the floor resets it to 0.65.
    /// </summary>
    public void SetPhoto()
    {
        if (_hair.transform.localScale.y > 0.65f)
        {
            leng -= 0.2f;
            yLenge -=0.1f;
            
            GetComponent<BoxCollider2D>().offset = new Vector2(0, yLenge);
        }
        else if (_hair.transform.localScale.y <= 0.65f)
        {
            // Same 0.65 floor and 0.3 offset as the scissors; here it is reached after one step
            // below it.
            leng = 0.65f;
            GetComponent<BoxCollider2D>().offset = new Vector2(0, 0.3f);
        }
        _hair.transform.localScale = new Vector2(_hair.transform.localScale.x, leng);
        GetComponent<BoxCollider2D>().size = new Vector2(GetComponent<BoxCollider2D>().size.x, leng+1);
    }
    
    //відростання зачіски
    public void SetHairGrow()
    {
        // Ends the follow and ease-back branches: with combo and _towel false, none of them runs
        // whatever comboEnd holds.
        comboEnd = true;
        _towel = false;
        combo = false;
        // leng is re-read from the actual y scale, so any current comb stretch becomes the new
        // length before growing.
        leng = _hair.transform.localScale.y;
        // Growth also re-shows a strand whose renderer was switched off.
        if (!_sprietRendereHair.enabled)
        {
            _sprietRendereHair.enabled = true;
        }
        // While leng is below 2, each call adds 0.02 to it and 0.01 to the offset. The offset
        // moves by half the height change, so the collider's lower edge stays fixed. From 1.99 one
        // more call gives 2.01, and growth stops after that.
        if (leng < 2f)
        {
            leng += 0.02f;
            yLenge += 0.01f;
        }
        _hair.transform.localScale = new Vector2(_hair.transform.localScale.x, leng);
        GetComponent<BoxCollider2D>().size = new Vector2(GetComponent<BoxCollider2D>().size.x, leng+1);
        // The offset is written even at the cap, keeping the collider in line with yLenge.
        GetComponent<BoxCollider2D>().offset = new Vector2(0, yLenge);
    }
    //встановити кучері
    public void SetCurlet(int idCurlet)
    {
        // Redraws only when the curl state changes. The sprite comes from the new curl's array at
        // the slot for the current colour and position; for example, curl 2, colour 5 and position
        // 2 show _spriteHair_2[20]. If colour is -1 or the position has no case, no sprite is set,
        // but the new curl is still stored at the end.
        if (_idHairCurlet != idCurlet)
        {
            switch (idCurlet)
            {
                case 0:
                    // Colours 0 to 3 map to colour*3+position, and colours 4 to 7 break that
                    // pattern. Keep this table identical to the one in SetColor when adding
                    // sprites.
                    switch (_idHairColor)
                    {
                        case 0:
                            switch (_idHairPos)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[0];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_0[1];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_0[2];
                                    break;
                            }
                            break;
                        case 1:
                            switch (_idHairPos)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[3];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_0[4];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_0[5];
                                    break;
                            }
                            break;
                        case 2:
                            switch (_idHairPos)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[6];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_0[7];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_0[8];
                                    break;
                            }
                            break;
                        case 3:
                            switch (_idHairPos)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[9];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_0[10];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_0[11];
                                    break;
                            }
                            break;
                        // Colour 4 uses slots 15 to 17, not 12 to 14; slots 12 to 14 belong to
                        // colour 7 further down.
                        case 4:
                            switch (_idHairPos)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[15];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_0[16];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_0[17];
                                    break;
                            }
                            break;
                        case 5:
                            switch (_idHairPos)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[18];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_0[19];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_0[20];
                                    break;
                            }
                            break;
                        case 6:
                            switch (_idHairPos)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[21];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_0[22];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_0[23];
                                    break;
                            }
                            break;
                        case 7:
                            switch (_idHairPos)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[12];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_0[13];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_0[14];
                                    break;
                            }
                            break;
                    }
                    break;
                // Same colour-and-position table as above, read from the curl-1 array.
                case 1:
                    switch (_idHairColor)
                    {
                        case 0:
                            switch (_idHairPos)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_1[0];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[1];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_1[2];
                                    break;
                            }
                            break;
                        case 1:
                            switch (_idHairPos)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_1[3];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[4];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_1[5];
                                    break;
                            }
                            break;
                        case 2:
                            switch (_idHairPos)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_1[6];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[7];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_1[8];
                                    break;
                            }
                            break;
                        case 3:
                            switch (_idHairPos)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_1[9];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[10];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_1[11];
                                    break;
                            }
                            break;
                        case 4:
                            switch (_idHairPos)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_1[15];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[16];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_1[17];
                                    break;
                            }
                            break;
                        case 5:
                            switch (_idHairPos)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_1[18];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[19];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_1[20];
                                    break;
                            }
                            break;
                        case 6:
                            switch (_idHairPos)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_1[21];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[22];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_1[23];
                                    break;
                            }
                            break;
                        case 7:
                            switch (_idHairPos)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_1[12];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[13];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_1[14];
                                    break;
                            }
                            break;
                    }
                    break;
                // Same table again, read from the curl-2 array.
                case 2:
                    switch (_idHairColor)
                    {
                        case 0:
                            switch (_idHairPos)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_2[0];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_2[1];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[2];
                                    break;
                            }
                            break;
                        case 1:
                            switch (_idHairPos)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_2[3];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_2[4];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[5];
                                    break;
                            }
                            break;
                        case 2:
                            switch (_idHairPos)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_2[6];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_2[7];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[8];
                                    break;
                            }
                            break;
                        case 3:
                            switch (_idHairPos)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_2[9];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_2[10];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[11];
                                    break;
                            }
                            break;
                        case 4:
                            switch (_idHairPos)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_2[15];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_2[16];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[17];
                                    break;
                            }
                            break;
                        case 5:
                            switch (_idHairPos)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_2[18];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_2[19];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[20];
                                    break;
                            }
                            break;
                        case 6:
                            switch (_idHairPos)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_2[21];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_2[22];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[23];
                                    break;
                            }
                            break;
                        case 7:
                            switch (_idHairPos)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_2[12];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_2[13];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[14];
                                    break;
                            }
                            break;
                    }
                    break;
            }
            // Stored even when no sprite matched, so a later SetColor reads this curl index.
            _idHairCurlet = idCurlet;
        }
    }
    //встановленити колір
    public void SetColor(int idColor)
    {
        // Counterpart of SetCurlet. It redraws only on a real colour change, taking the array from
        // the current curl and the slot from colour and position. With curl 1 and position 0,
        // SetColor(4) shows _spriteHair_1[15]. A curl of -1 or an unknown position sets no sprite,
        // yet the colour is still stored.
        if (_idHairColor != idColor)
        {
            switch (idColor)
            {
                case 0:
                    // Colour 0 starts at slot 0; within each colour, the position index adds 0, 1
                    // or 2.
                    switch (_idHairPos)
                    {
                        case 0:
                            switch (_idHairCurlet)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[0];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[0];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[0];
                                    break;
                            }
                            break;
                        case 1:
                            switch (_idHairCurlet)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[1];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[1];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[1];
                                    break;
                            }
                            break;
                        case 2:
                            switch (_idHairCurlet)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[2];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[2];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[2];
                                    break;
                            }
                            break;
                    }
                    break;
                case 1:
                    switch (_idHairPos)
                    {
                        case 0:
                            switch (_idHairCurlet)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[3];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[3];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[3];
                                    break;
                            }
                            break;
                        case 1:
                            switch (_idHairCurlet)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[4];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[4];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[4];
                                    break;
                            }
                            break;
                        case 2:
                            switch (_idHairCurlet)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[5];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[5];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[5];
                                    break;
                            }
                            break;
                    }
                    break;
                case 2:
                    switch (_idHairPos)
                    {
                        case 0:
                            switch (_idHairCurlet)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[6];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[6];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[6];
                                    break;
                            }
                            break;
                        case 1:
                            switch (_idHairCurlet)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[7];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[7];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[7];
                                    break;
                            }
                            break;
                        case 2:
                            switch (_idHairCurlet)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[8];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[8];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[8];
                                    break;
                            }
                            break;
                    }
                    break;
                case 3:
                    switch (_idHairPos)
                    {
                        case 0:
                            switch (_idHairCurlet)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[9];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[9];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[9];
                                    break;
                            }
                            break;
                        case 1:
                            switch (_idHairCurlet)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[10];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[10];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[10];
                                    break;
                            }
                            break;
                        case 2:
                            switch (_idHairCurlet)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[11];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[11];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[11];
                                    break;
                            }
                            break;
                    }
                    break;
                // Colour 4 jumps to slots 15 to 17, matching the same jump in SetCurlet.
                case 4:
                    switch (_idHairPos)
                    {
                        case 0:
                            switch (_idHairCurlet)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[15];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[15];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[15];
                                    break;
                            }
                            break;
                        case 1:
                            switch (_idHairCurlet)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[16];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[16];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[16];
                                    break;
                            }
                            break;
                        case 2:
                            switch (_idHairCurlet)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[17];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[17];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[17];
                                    break;
                            }
                            break;
                    }
                    break;
                case 5:
                    switch (_idHairPos)
                    {
                        case 0:
                            switch (_idHairCurlet)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[18];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[18];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[18];
                                    break;
                            }
                            break;
                        case 1:
                            switch (_idHairCurlet)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[19];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[19];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[19];
                                    break;
                            }
                            break;
                        case 2:
                            switch (_idHairCurlet)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[20];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[20];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[20];
                                    break;
                            }
                            break;
                    }
                    break;
                case 6:
                    switch (_idHairPos)
                    {
                        case 0:
                            switch (_idHairCurlet)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[21];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[21];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[21];
                                    break;
                            }
                            break;
                        case 1:
                            switch (_idHairCurlet)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[22];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[22];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[22];
                                    break;
                            }
                            break;
                        case 2:
                            switch (_idHairCurlet)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[23];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[23];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[23];
                                    break;
                            }
                            break;
                    }
                    break;
                // Colour 7 takes slots 12 to 14, the gap left between colours 3 and 4.
                case 7:
                    switch (_idHairPos)
                    {
                        case 0:
                            switch (_idHairCurlet)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[12];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[12];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[12];
                                    break;
                            }
                            break;
                        case 1:
                            switch (_idHairCurlet)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[13];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[13];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[13];
                                    break;
                            }
                            break;
                        case 2:
                            switch (_idHairCurlet)
                            {
                                case 0:
                                    _sprietRendereHair.sprite = _spriteHair_0[14];
                                    break;
                                case 1:
                                    _sprietRendereHair.sprite = _spriteHair_1[14];
                                    break;
                                case 2:
                                    _sprietRendereHair.sprite = _spriteHair_2[14];
                                    break;
                            }
                            break;
                    }
                    break;
            }
            // Stored whatever the switches matched. That is why SetHaire resets it to -1 to force
            // a redraw.
            _idHairColor = idColor;
        }
    }
}
