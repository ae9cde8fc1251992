/*
 * Reads hair layout from a text asset and applies it to the hair objects. StartGame splits the
 * text into non-empty lines, cuts each line into fields at ';' or '_', and stores each field list
 * under a counting key. HairData then reads line i for hair object i, giving its position, layer,
 * rotation quaternion, scale and sprite id.
 */
using System.Globalization;
using System;
using System.Collections.Generic;
using UnityEngine;

public class HairTest : MonoBehaviour
{
    public GameObject[] hair;
    public TextAsset hairInfo;
    private string[] _lines;
    private string[] _stringSeparators = new string[] { "\n" };
    private Dictionary<int, List<string>> _dictionaryLines = new Dictionary<int, List<string>>();
    private int _keyLines;
    private char[] _charSumvol;

    public void StartGame()
    {
        _lines = hairInfo.text.Split(_stringSeparators, StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < _lines.Length; i++)
        {
            List<string> list = new List<string>();
            List<char> listChar = new List<char>();
            _charSumvol = _lines[i].ToCharArray();
            // The loop stops before the last character, and a field is stored only when a
            // separator ends it. For example, "a;b;x" yields "a" and "b", and "a;b;" yields only
            // "a".
            for (int j = 0; j < _charSumvol.Length - 1; j++)
            {
                if (_charSumvol[j] != ';' && _charSumvol[j] != '_')
                {
                    listChar.Add(_charSumvol[j]);
                }
                else
                {
                    string newString = new string(listChar.ToArray());
                    list.Add(newString);
                    listChar.Clear();
                }
            }
            // _keyLines starts at 0 and is never reset, so on the first call line i is stored
            // under key i, matching hair[i] in HairData.
            _dictionaryLines.Add(_keyLines, list);
            _keyLines++;
        }
        HairData();
    }

    private void HairData()
    {
        for (int i = 0; i < hair.Length; i++)
        {
            Vector2 posData = default(Vector2);
            // Fields 0 and 1 are x and y. With the en-US culture, '.' is the decimal mark, and a
            // failed TryParse leaves the component at 0.
            float.TryParse(_dictionaryLines[i][0], NumberStyles.Any, new CultureInfo("en-US"), out posData.x);
            float.TryParse(_dictionaryLines[i][1], NumberStyles.Any, new CultureInfo("en-US"), out posData.y);
            // Field 2 uses int.Parse with the current culture, so non-integer text throws here,
            // unlike in the float fields.
            int layerData = int.Parse(_dictionaryLines[i][2]);
            Quaternion rotData = default(Quaternion);
            // Fields 3 to 6 become the quaternion's x, y, z and w exactly as written.
            float.TryParse(_dictionaryLines[i][3], NumberStyles.Any, new CultureInfo("en-US"), out rotData.x);
            float.TryParse(_dictionaryLines[i][4], NumberStyles.Any, new CultureInfo("en-US"), out rotData.y);
            float.TryParse(_dictionaryLines[i][5], NumberStyles.Any, new CultureInfo("en-US"), out rotData.z);
            float.TryParse(_dictionaryLines[i][6], NumberStyles.Any, new CultureInfo("en-US"), out rotData.w);
            Vector2 sclData = default(Vector2);
            float.TryParse(_dictionaryLines[i][7], NumberStyles.Any, new CultureInfo("en-US"), out sclData.x);
            float.TryParse(_dictionaryLines[i][8], NumberStyles.Any, new CultureInfo("en-US"), out sclData.y);
            hair[i].transform.localPosition = posData;
            hair[i].GetComponent<Hair>().layer = layerData;
            hair[i].transform.localRotation = rotData;
            // Assigning a Vector2 sets the z scale to 0.
            hair[i].transform.localScale = sclData;
            // Field 9 is the sprite id passed to SetSpriteHair.
            int newID = int.Parse(_dictionaryLines[i][9]);
            hair[i].GetComponent<Hair>().SetSpriteHair(newID);
        }
    }
}
