/*
 * Animates two columns of menu buttons sliding in and out along x, using coroutines started by
 * name and AnimationCurves that shape each button's offset. A shared static state of 0 or 2 gates
 * the calls. f_Show runs only from 0 and sets 2 when it ends, f_Hide and f_ButFotoShow run only
 * from 2 and return the state to 0, and f_ButFotoHide runs in any state. Show and Hide also swap
 * which pair is active, Quit/Rate or Back/Foto.
 */
using System.Collections;
using UnityEngine;

public class C_ButtonMoving : MonoBehaviour
{
    /// <summary>
    /// Static handle assigned in f_Init, not Awake, so it stays null until f_Init is called.
    /// </summary>
    public static C_ButtonMoving mc_this;
    [SerializeField]
    private Transform m_butLeft_0;
    [SerializeField]
    private Transform m_butLeft_1;
    [SerializeField]
    private Transform m_butLeft_2;
    [SerializeField]
    private Transform m_butRigth_0;
    [SerializeField]
    private Transform m_butRigth_1;
    [SerializeField]
    private Transform m_butRigth_2;
    [SerializeField]
    private Transform m_butLeft_Quit;
    [SerializeField]
    private Transform m_butRigth_Rate;
    [SerializeField]
    private Transform m_butLeft_Back;
    [SerializeField]
    private Transform m_butRigth_Foto;
    [SerializeField]
    private Transform m_butScreenFoto;
    [SerializeField]
    private AnimationCurve mac_show_0;
    [SerializeField]
    private AnimationCurve mac_show_1;
    [SerializeField]
    private AnimationCurve mac_show_2;
    [SerializeField]
    private AnimationCurve mac_show_3;
    /// <summary>
    /// World x of the screen's left edge, computed in f_Init.
    /// </summary>
    private static float m_minX;
    private static uint m_isVisible;// 0=скрыто, 2=видно

    public void f_Init()
    {
        m_minX = Camera.main.ScreenToWorldPoint(Vector3.zero).x;
        mc_this = this;
    }
    public void f_Show()
    {
        // Returns when the state is 2. During a running Show the state is still 0, because Show
        // sets 2 only at its end.
        if (m_isVisible > 0)
        {
            return;
        }
        StartCoroutine("Show");
    }
    IEnumerator Show()
    {
        float _step = 0.0f;
        m_butLeft_Back.gameObject.SetActive(false);
        m_butRigth_Foto.gameObject.SetActive(false);
        m_butLeft_Quit.gameObject.SetActive(true);
        m_butRigth_Rate.gameObject.SetActive(true);
        while (_step < 1.0f)
        {
            // At 1.44 per second the step reaches 1 after about 0.69 s. The last frame can push it
            // slightly past 1 before the curves are sampled.
            _step += Time.deltaTime * 1.44f;
            // Left buttons move left from base x 98 or 99, and right ones move right from 102 or
            // 101.2, by curve value × 4.6. A curve value of 1 puts Quit at 93.4 and Rate at 106.6.
            m_butLeft_Quit.position = new Vector3(98.0f - mac_show_0.Evaluate(_step) * 4.6f, m_butLeft_Quit.position.y, m_butLeft_Quit.position.z);
            m_butLeft_0.position = new Vector3(99.0f - mac_show_1.Evaluate(_step) * 4.6f, m_butLeft_0.position.y, m_butLeft_0.position.z);
            m_butLeft_1.position = new Vector3(99.0f - mac_show_2.Evaluate(_step) * 4.6f, m_butLeft_1.position.y, m_butLeft_1.position.z);
            m_butLeft_2.position = new Vector3(99.0f - mac_show_3.Evaluate(_step) * 4.6f, m_butLeft_2.position.y, m_butLeft_2.position.z);
            m_butRigth_Rate.position = new Vector3(102.0f + mac_show_0.Evaluate(_step) * 4.6f, m_butRigth_Rate.position.y, m_butRigth_Rate.position.z);
            m_butRigth_0.position = new Vector3(101.2f + mac_show_1.Evaluate(_step) * 4.6f, m_butRigth_0.position.y, m_butRigth_0.position.z);
            m_butRigth_1.position = new Vector3(101.2f + mac_show_2.Evaluate(_step) * 4.6f, m_butRigth_1.position.y, m_butRigth_1.position.z);
            m_butRigth_2.position = new Vector3(101.2f + mac_show_3.Evaluate(_step) * 4.6f, m_butRigth_2.position.y, m_butRigth_2.position.z);
            yield return null;
        }
        // Set only after the loop, so f_Hide and f_ButFotoShow stay refused until the slide-in
        // completes.
        m_isVisible = 2;
        yield break;
    }
    public void f_Hide()
    {
        // Hide runs only from the shown state.
        if (m_isVisible != 2)
        {
            return;
        }
        StartCoroutine("Hide");
    }
    IEnumerator Hide()
    {
        // Step runs from 1 down to 0 at the same rate as Show, reversing the side buttons' curves.
        float _step = 1.0f;
        m_butLeft_Quit.gameObject.SetActive(false);
        m_butRigth_Rate.gameObject.SetActive(false);
        m_butLeft_Back.gameObject.SetActive(true);
        m_butRigth_Foto.gameObject.SetActive(true);

        while (_step > 0.0f)
        {
            _step -= Time.deltaTime * 1.44f;
            // Back and Foto use 1 - step, so they slide out while the side buttons slide back.
            m_butLeft_Back.position = new Vector3(98.56f - mac_show_0.Evaluate(1.0f - _step) * 4.6f, m_butLeft_Back.position.y, m_butLeft_Back.position.z);
            m_butLeft_0.position = new Vector3(98.56f - mac_show_1.Evaluate(_step) * 4.6f, m_butLeft_0.position.y, m_butLeft_0.position.z);
            m_butLeft_1.position = new Vector3(98.56f - mac_show_2.Evaluate(_step) * 4.6f, m_butLeft_1.position.y, m_butLeft_1.position.z);
            m_butLeft_2.position = new Vector3(98.56f - mac_show_3.Evaluate(_step) * 4.6f, m_butLeft_2.position.y, m_butLeft_2.position.z);
            m_butRigth_Foto.position = new Vector3(101.44f + mac_show_0.Evaluate(1.0f - _step) * 4.6f, m_butRigth_Foto.position.y, m_butRigth_Foto.position.z);
            m_butRigth_0.position = new Vector3(101.44f + mac_show_1.Evaluate(_step) * 4.6f, m_butRigth_0.position.y, m_butRigth_0.position.z);
            m_butRigth_1.position = new Vector3(101.44f + mac_show_2.Evaluate(_step) * 4.6f, m_butRigth_1.position.y, m_butRigth_1.position.z);
            m_butRigth_2.position = new Vector3(101.44f + mac_show_3.Evaluate(_step) * 4.6f, m_butRigth_2.position.y, m_butRigth_2.position.z);
            yield return null;
        }
        // After the loop the side buttons are set to fixed local x -6.1 and 6.1, so their resting
        // place does not depend on the final step value.
        m_butLeft_0.localPosition = new Vector3(-6.1f, m_butLeft_0.localPosition.y, m_butLeft_0.localPosition.z);
        m_butLeft_1.localPosition = new Vector3(-6.1f, m_butLeft_1.localPosition.y, m_butLeft_1.localPosition.z);
        m_butLeft_2.localPosition = new Vector3(-6.1f, m_butLeft_2.localPosition.y, m_butLeft_2.localPosition.z);
        m_butRigth_0.localPosition = new Vector3(6.1f, m_butRigth_0.localPosition.y, m_butRigth_0.localPosition.z);
        m_butRigth_1.localPosition = new Vector3(6.1f, m_butRigth_1.localPosition.y, m_butRigth_1.localPosition.z);
        m_butRigth_2.localPosition = new Vector3(6.1f, m_butRigth_2.localPosition.y, m_butRigth_2.localPosition.z);
        m_isVisible = 0;
        yield break;
    }
    public void f_ButFotoShow()
    {
        if (m_isVisible != 2)
        {
            return;
        }
        // StopCoroutine with a string stops only coroutines started with the same string, which is
        // why both calls use the name. The restart drops any ButFotoShow already running.
        StopCoroutine("ButFotoShow");
        StartCoroutine("ButFotoShow");
    }
    IEnumerator ButFotoShow()
    {
        float _step = 1.0f;
        // The screen-photo button is shown here and hidden again only in ButFotoHide.
        m_butScreenFoto.gameObject.SetActive(true);
        while (_step > 0.0f)
        {
            _step -= Time.deltaTime * 1.44f;
            // Its y moves from -8 + curve(1) × 4.6 toward -8 + curve(0) × 4.6, and its z is copied
            // from the Quit button.
            m_butScreenFoto.position = new Vector3(m_butScreenFoto.position.x, -8 + mac_show_0.Evaluate(_step) * 4.6f, m_butLeft_Quit.position.z);
            // Quit, Rate and the side buttons follow the same curves as in Show, but with step
            // falling from 1 to 0.
            m_butLeft_Quit.position = new Vector3(98.0f - mac_show_0.Evaluate(_step) * 4.6f, m_butLeft_Quit.position.y, m_butLeft_Quit.position.z);
            m_butLeft_0.position = new Vector3(98.56f - mac_show_1.Evaluate(_step) * 4.6f, m_butLeft_0.position.y, m_butLeft_0.position.z);
            m_butLeft_1.position = new Vector3(98.56f - mac_show_2.Evaluate(_step) * 4.6f, m_butLeft_1.position.y, m_butLeft_1.position.z);
            m_butLeft_2.position = new Vector3(98.56f - mac_show_3.Evaluate(_step) * 4.6f, m_butLeft_2.position.y, m_butLeft_2.position.z);
            m_butRigth_Rate.position = new Vector3(102.0f + mac_show_0.Evaluate(_step) * 4.6f, m_butRigth_Rate.position.y, m_butRigth_Rate.position.z);
            m_butRigth_0.position = new Vector3(101.44f + mac_show_1.Evaluate(_step) * 4.6f, m_butRigth_0.position.y, m_butRigth_0.position.z);
            m_butRigth_1.position = new Vector3(101.44f + mac_show_2.Evaluate(_step) * 4.6f, m_butRigth_1.position.y, m_butRigth_1.position.z);
            m_butRigth_2.position = new Vector3(101.44f + mac_show_3.Evaluate(_step) * 4.6f, m_butRigth_2.position.y, m_butRigth_2.position.z);
            yield return null;
        }
        m_butLeft_0.localPosition = new Vector3(-6.1f, m_butLeft_0.localPosition.y, m_butLeft_0.localPosition.z);
        m_butLeft_1.localPosition = new Vector3(-6.1f, m_butLeft_1.localPosition.y, m_butLeft_1.localPosition.z);
        m_butLeft_2.localPosition = new Vector3(-6.1f, m_butLeft_2.localPosition.y, m_butLeft_2.localPosition.z);
        m_butRigth_0.localPosition = new Vector3(6.1f, m_butRigth_0.localPosition.y, m_butRigth_0.localPosition.z);
        m_butRigth_1.localPosition = new Vector3(6.1f, m_butRigth_1.localPosition.y, m_butRigth_1.localPosition.z);
        m_butRigth_2.localPosition = new Vector3(6.1f, m_butRigth_2.localPosition.y, m_butRigth_2.localPosition.z);
        // Ends in state 0, so f_Show is accepted again afterwards.
        m_isVisible = 0;
        yield break;
    }
    public void f_ButFotoHide()
    {
        // Unlike the other entry points, this one has no state check and restarts any ButFotoHide
        // already running.
        StopCoroutine("ButFotoHide");
        StartCoroutine("ButFotoHide");
    }
    IEnumerator ButFotoHide()
    {
        float _step = 1.0f;
        m_butLeft_Quit.gameObject.SetActive(false);
        m_butRigth_Rate.gameObject.SetActive(false);
        m_butLeft_Back.gameObject.SetActive(true);
        m_butRigth_Foto.gameObject.SetActive(true);

        while (_step > 0.0f)
        {
            _step -= Time.deltaTime * 1.44f;
            // The screen-photo button moves on 1 - step, the reverse of its path in ButFotoShow.
            m_butScreenFoto.position = new Vector3(m_butScreenFoto.position.x, -8 + mac_show_0.Evaluate(1.0f - _step) * 4.6f, m_butLeft_Quit.position.z);
            // Back and Foto use Show's base positions 98 and 102 moved 0.5 toward the centre,
            // giving 98.5 and 101.5.
            m_butLeft_Back.position = new Vector3(0.5f + (98.0f - mac_show_0.Evaluate(1.0f - _step) * 4.6f), m_butLeft_Back.position.y, m_butLeft_Back.position.z);
            m_butRigth_Foto.position = new Vector3(102.0f + mac_show_0.Evaluate(1.0f - _step) * 4.6f - 0.5f, m_butRigth_Foto.position.y, m_butRigth_Foto.position.z);
            yield return null;
        }
        // Deactivated after the loop, so it is hidden only once the slide finishes.
        m_butScreenFoto.gameObject.SetActive(false);
        m_isVisible = 0;
        yield break;
    }
}
