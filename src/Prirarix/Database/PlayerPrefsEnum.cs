/*
 * Wraps Unity's PlayerPrefs so that keys come from an enum T instead of raw strings. Every method
 * turns the key into its member name with ToString and forwards it to the matching PlayerPrefs
 * call, so a key Volume is stored under "Volume". Booleans are stored as strings.
 */
using System;

using UnityEngine;

namespace Prirarix.Database
{
    public class PlayerPrefsEnum<T> where T : Enum
    {
        private bool editor;

        public void DeleteKey(T key)
        {
            PlayerPrefs.DeleteKey(key.ToString());
        }

        /// <summary>
        /// Clears every PlayerPrefs entry, not only the entries whose keys belong to T.
        /// </summary>
        public void DeleteAll()
        {
            PlayerPrefs.DeleteAll();
        }

        public void Save()
        {
            PlayerPrefs.Save();
        }

        public int GetInt(T key, int defaultValue = 0)
        {
            return PlayerPrefs.GetInt(key.ToString(), defaultValue);
        }

        public void SetInt(T key, int value)
        {
            PlayerPrefs.SetInt(key.ToString(), value);
        }

        public bool GetBool(T key, bool defaultValue = false)
        {
            // Reads the text that SetBool writes ("True" or "False") and parses it with
            // Convert.ToBoolean. When the key is absent, the default is first turned into the same
            // text, so both cases go through one parse.
            string tmp = PlayerPrefs.GetString(key.ToString(), defaultValue.ToString());
            return Convert.ToBoolean(tmp);
        }

        public void SetBool(T key, bool value)
        {
            PlayerPrefs.SetString(key.ToString(), value.ToString());
        }

        public float GetFloat(T key, float defaultValue = 0)
        {
            return PlayerPrefs.GetFloat(key.ToString(), defaultValue);
        }

        public void SetFloat(T key, float value)
        {
            PlayerPrefs.SetFloat(key.ToString(), value);
        }

        public string GetString(T key, string defaultValue = "")
        {
            return PlayerPrefs.GetString(key.ToString(), defaultValue);
        }

        public void SetString(T key, string value)
        {
            PlayerPrefs.SetString(key.ToString(), value);
        }
    }
}
