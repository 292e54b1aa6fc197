/*
 * Turns JSON text into a Hashtable through MiniJSON and deep-copies Hashtables: nested Hashtables
 * are cloned recursively, while every other value, lists included, is shared with the original.
 */
using System.Collections;

using MiniJSON;

namespace Assets.Plugins.jalvelix.jalvelixEngine
{
    public class DataManager
    {
        public static Hashtable stringToDictionnary(string str)
        {
            // The as cast yields null instead of throwing when the parsed result is not a
            // Hashtable.
            return Json.Deserialize(str) as Hashtable;
        }

        public static Hashtable cloneDict(Hashtable original)
        {
            Hashtable newDict = new Hashtable();
            foreach (object j in original.Keys)
            {
                if (original[j] is Hashtable)
                    newDict[j] = cloneDict((Hashtable)original[j]);
                else
                    newDict[j] = original[j];
            }
            return newDict;
        }
    }
}
