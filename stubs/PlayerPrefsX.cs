// Replacement for the PlayerPrefsX helper script: a bool array kept in PlayerPrefs as one string of
// 0s and 1s.
using UnityEngine;

public class PlayerPrefsX
{
    /// <summary>
    /// The saved array, or a new one of defaultSize filled with defaultValue.
    /// </summary>
    public static bool[] GetBoolArray(string key, bool defaultValue, int defaultSize)
    {
        var saved = PlayerPrefs.GetString(key, null);
        var array = new bool[saved == null ? defaultSize : saved.Length];
        for (int i = 0; i < array.Length; i++)
        {
            array[i] = saved == null ? defaultValue : saved[i] == '1';
        }
        return array;
    }

    public static void SetBoolArray(string key, bool[] boolArray)
    {
        var flags = new char[boolArray.Length];
        for (int i = 0; i < boolArray.Length; i++)
        {
            flags[i] = boolArray[i] ? '1' : '0';
        }
        PlayerPrefs.SetString(key, new string(flags));
    }
}
