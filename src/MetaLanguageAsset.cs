/*
 * Stores a language as two parallel arrays that Unity can serialize: keys[i] is the static
 * variable name for text id i and texts[i] is its text, both filled from a ModelLanguage by
 * copyDataFromModelLanguage.
 */
using UnityEngine;

[System.Serializable]
public class MetaLanguageAsset : ScriptableObject
{

    public string[] keys;
    public string[] texts;

    public MetaLanguageAsset(ModelLanguage pModel)
    {
        copyDataFromModelLanguage(pModel);
    }

    public void copyDataFromModelLanguage(ModelLanguage pModel)
    {
        var length = pModel.texts.length;
        texts = new string[length];
        keys = new string[length];
        for(var i = 0; i < pModel.texts.length; i++)
        {
            keys[i] = TextFactory.getStaticVariableNameFromID(i);
            texts[i] = pModel.texts[i];
        }
    }

    public bool hasKey(string str)
    {
        // hasKey is a linear scan and returns false when keys was never set.
        if(keys == null) return false;
        for(var i = 0; i < keys.Length; i++)
        {
            if(keys[i] == str) return true;
        }
        return false;
    }
}
