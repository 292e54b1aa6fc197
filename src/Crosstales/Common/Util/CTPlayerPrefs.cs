using System;
using UnityEngine;

namespace Crosstales.Common.Util
{
    /// <summary>PlayerPrefs wrapper class.</summary>
    public static class CTPlayerPrefs
    {
        #region Static methods

        /// <summary>Does a key exist?</summary>
        /// <param name="key">Name of the key.</param>
        /// <returns>True if a key exists.</returns>
        public static bool HasKey(string key)
        {
            return PlayerPrefs.HasKey(key);
        }

        /// <summary>Deletes all keys.</summary>
        public static void DeleteAll()
        {
            PlayerPrefs.DeleteAll();
        }

        /// <summary>Deletes a key.</summary>
        /// <param name="key">Name of the key.</param>
        public static void DeleteKey(string key)
        {
            PlayerPrefs.DeleteKey(key);
        }

        /// <summary>Save a PlayerPrefs.</summary>
        public static void Save()
        {
            // Writes pending changes to storage now instead of waiting for the application to
            // quit.
            PlayerPrefs.Save();
        }

        /// <summary>Reads a string.</summary>
        /// <param name="key">Name of the key.</param>
        /// <returns>String for the key.</returns>
        public static string GetString(string key)
        {
            return PlayerPrefs.GetString(key);
        }

        /// <summary>Reads a float.</summary>
        /// <param name="key">Name of the key.</param>
        /// <returns>Float for the key.</returns>
        public static float GetFloat(string key)
        {
            return PlayerPrefs.GetFloat(key);
        }

        /// <summary>Reads an int.</summary>
        /// <param name="key">Name of the key.</param>
        /// <returns>Int for the key.</returns>
        public static int GetInt(string key)
        {
            return PlayerPrefs.GetInt(key);
        }

        /// <summary>Reads a bool.</summary>
        /// <param name="key">Name of the key.</param>
        /// <returns>Bool for the key.</returns>
        public static bool GetBool(string key)
        {
            // Empty keys are rejected here as well as null ones, while the other wrappers pass the
            // key straight to PlayerPrefs.
            if (string.IsNullOrEmpty(key))
                throw new ArgumentNullException(nameof(key));
            // Bools are stored as text, so any stored text other than "true" in any letter case
            // reads as false, and so does a missing key.
            return "true".CTEquals(PlayerPrefs.GetString(key), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Sets a string.</summary>
        /// <param name="key">Name of the key.</param>
        /// <param name="value">Value for the key.</param>
        public static void SetString(string key, string value)
        {
            PlayerPrefs.SetString(key, value);
        }

        /// <summary>Sets a float.</summary>
        /// <param name="key">Name of the key.</param>
        /// <param name="value">Value for the key.</param>
        public static void SetFloat(string key, float value)
        {
            PlayerPrefs.SetFloat(key, value);
        }

        /// <summary>Sets an int.</summary>
        /// <param name="key">Name of the key.</param>
        /// <param name="value">Value for the key.</param>
        public static void SetInt(string key, int value)
        {
            PlayerPrefs.SetInt(key, value);
        }

        /// <summary>Sets a bool.</summary>
        /// <param name="key">Name of the key.</param>
        /// <param name="value">Value for the key.</param>
        public static void SetBool(string key, bool value)
        {
            // Same key rule as GetBool, so a bool that is written can always be read back.
            if (string.IsNullOrEmpty(key))
                throw new ArgumentNullException(nameof(key));

            // Stored as the strings "true"/"false" rather than as an int, so a bool key must be
            // read with GetBool or GetString.
            PlayerPrefs.SetString(key, value ? "true" : "false");
        }

        #endregion
    }
}
