/*
 * Unity component that stores a sixth of the screen width and height at start and logs the result
 * of a rewarded-ad callback; its OnGUI draws nothing.
 */
using UnityEngine;
using CyraTo;
using CyraTo.Common;

namespace CyraTo
{
    public class C_OnGUI:MonoBehaviour
    {
        private int m_width;
        private int m_height;
        private int m_widthSpace;
        private int m_heightSpace;

        private bool m_isBannerBackgraund;

        private void Start()
        {
            m_width = Screen.width / 6;
            m_height = Screen.height / 6;
        }

        private void OnGUI()
        {
        }

        /// <summary>
        /// Expects at least three entries, and _data[0] must format as "True" or "False" or
        /// bool.Parse throws; entries 1 and 2 are only logged.
        /// </summary>
        public void methodCallback(object[] _data)
        {
            if (bool.Parse(_data[0].ToString()))
                Debug.Log("REWARDED FINISH -> key=" + _data[1] + " value=" + _data[2]);
            else
                Debug.Log("NOT SHOW REWARDED -> key=" + _data[1] + " value=" + _data[2]);
        }
    }
}
