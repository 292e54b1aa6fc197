/*
 * Holds one language's texts in a vector indexed by text id and fills it from one of two sources:
 * a MetaLanguageAsset matched key by key through TextFactory, or CSV text whose second column
 * names the static variable. Both paths end by recomputing useNotoFont from the loaded texts. The
 * vector can be written back as CSV in a form that decodeFromCSVString reads again. The rest of
 * the class answers bounds checks, visibility and the special-thanks line.
 */
using System;
using Assets.Plugins.Eldemex;
using UnityEngine;

public class ModelLanguage : ModelBase
{
    private const string EMPTY = "";
    public bool useNotoFont;
    public VectorFlash<string> texts = new VectorFlash<string>();
    public string fullName = "engligh";
    public string translationBy = string.Empty;
    public Type embeddedCSVClass;

    public ModelLanguage(string pId, string pFullName)
        : base(pId)
    {
        fullName = pFullName;
    }

    public bool hasData()
    {
        return this.texts.length > 0;
    }

    public void addText(int id, string str)
    {
        while (id >= texts.Length) texts.push(string.Empty);

        // Grows texts with empty strings up to id, then overwrites. Unlike Language.AddText, it
        // never rejects an existing value, so a later load replaces an earlier one.
        texts[id] = str;
    }

    //Overwrites only the texts that the asset holds; the others keep their value (the English copy)
    public void copyFromMetaAsset(MetaLanguageAsset asset)
    {
        //Adds Text Instances that exist in asset
        for(var i = 0; i < asset.keys.Length; i++)
        {
            var key = asset.keys[i];
            // A key with no matching entry in texts is logged and skipped.
            if(i >= asset.texts.Length) 
            {
                Debug.Log("WARNING : TextFactory :" + fullName + ": asset has deprecated key (" + key + ")");
                continue;
            }
            // Texts are placed by the id TextFactory returns for the key, not by their position in
            // the asset, so reordered keys still land in the right slot; unknown keys are only
            // logged.
            var textInstance = TextFactory.getTextInstanceFromStaticVariableName(key);
            if(textInstance == null)
            {
                Debug.Log("WARNING : TextFactory :" + fullName + ": asset has deprecated key (" + key + ")");
                continue;
            }

            addText(textInstance.id, asset.texts[i]);
        }

        if (VersionInfo.isDebug)
        {
            logMissingKeyFromAsset(asset);
        }

        updateUseNotoFontIfNeeded();
    }

    //Will log out text that asset did not have. Does not modify the values
    private void logMissingKeyFromAsset(MetaLanguageAsset asset)
    {
        for(var i = 0; i < texts.length; i++)
        {
            var key = TextFactory.getStaticVariableNameFromID(i);
            if(asset.hasKey(key)) continue;
            Debug.Log("WARNING : TextFactory :" + fullName + ": no text found for " + key);
        }
    }

    public void copyFrom(ModelLanguage modelLanguage)
    {
        // Replaces the whole texts vector with a slice of the other model's vector; fullName,
        // translationBy and useNotoFont keep their values.
        texts = modelLanguage.texts.slice();
    }

    public void DEBUG_SetDummyText()
    {
        var len = ModelLanguageEnum.ENGLISH.texts.length;
        var text = "Hodor";
        for (var i = 0; i < len; i++)
        {
            if (i < texts.Length)
            {
                addText(i, text);
            }
        }
    }

    /// <summary>
    /// Any exception from decoding is logged and turned into false; texts parsed before the failure
    /// stay in place.
    /// </summary>
    public bool tryToDecodeFromCSV(string data)
    {
        var success = false;
        try
        {
            decodeFromCSVString(data);
            success = true;
        }
        catch (Exception e)
        {
            Debug.Log(e.ToString());
        }
        
        return success;
    }

    public void decodeFromCSVString(string data)
    {
        // Lines are split on '\n' only, so a trailing '\r' from Windows line endings stays on the
        // text.
        var rawLines = data.Split('\n');

        foreach (var rawCSVLine in rawLines)
        {
            processCSVEntry(rawCSVLine);
        }

        updateUseNotoFontIfNeeded();
    }

    private void processCSVEntry(string rawCSVLine)
    {
        if (rawCSVLine.Equals(string.Empty) || rawCSVLine.Equals(" ")) return;
        // The first field is dropped, the second is the static variable name, and the rest is
        // re-joined with commas so that commas inside the text survive; every double quote is then
        // removed. For example, 0,"TXT_A","Hi, you" yields textId TXT_A and text Hi, you.
        var splitByComa = FlashUtils.mySplit(rawCSVLine, ",");
        var key = FlashUtils.myReplace(splitByComa.shift(), "\"", string.Empty);
        var textId = FlashUtils.myReplace(splitByComa.shift(), "\"", string.Empty);
        var text = FlashUtils.myReplace(splitByComa.join(","), "\"", string.Empty);

        var formattedText = formatText(text);

        var textInstance = TextFactory.getTextInstanceFromStaticVariableName(textId);

        // Rows whose name TextFactory doesn't know are ignored.
        if (textInstance == null)
        {
            return;
        }

        addText(textInstance.id, formattedText);
    }

    private string formatText(string text)
    {
        // Turns the two-character escapes \n and \r back into real newlines, undoing the
        // formatNewlines step of the export.
        text = FlashUtils.myReplace(text, "\\n", "\n");
        text = FlashUtils.myReplace(text, "\\r", "\n");
        return text;
    }

    private void updateUseNotoFontIfNeeded()
    {
        useNotoFont = false;
        // Stops at the first text with foreign characters. If no text has any, including when the
        // list is empty, the flag stays false, overriding any value set at creation.
        for (var i = 0; i < this.texts.length; i++)
        {
            if (FlashUtils.checkIfStringHasForeignCharacters(getText(i)))
            {
                useNotoFont = true;
                return;
            }
        }
    }

    public string exportAsCSV()
    {
        var result = EMPTY;
        for (var i = 0; i < this.texts.length; i++)
        {
            // Each row is index, static variable name and quoted text. Real newlines become \n and
            // double quotes become single quotes, so each row stays on one line and splits cleanly
            // when read back.
            result += EMPTY + i + "," + TextFactory.getStaticVariableNameFromID(i)
                      + ",\"" + formatForCSV(this.texts[i]) + "\"\n";
        }
        return result;
    }

    public string exportAsCSVForZach()
    {
        var result = EMPTY;
        for (var i = 0; i < this.texts.length; i++)
        {
            // Rows carry the index, the name, the English text and this language's text, with one
            // trailing '\r' removed from the latter; a missing English text exports as empty.
            var japText = formatForCSVJapZach(this.texts[i]);
            result += EMPTY + i + "," + TextFactory.getStaticVariableNameFromID(i)
                      + ",\"" + formatForCSV(ModelLanguageEnum.ENGLISH.getText(i)) + "\", \"" + japText + "\"\n";
        }

        return result;
    }

    private string formatForCSVJapZach(string input)
    {
        var noLineFeed = formatNewlines(input);
        var noLeadingN = formatR(noLineFeed);
        return formatQuotes(noLeadingN);
    }

    private string formatR(string str)
    {
        if (str.Length <= 0) return str;
        var lastCharacter = str[str.Length - 1];
        if (lastCharacter == '\r')
        {
            return str.Substring(0, str.Length - 1);
        }

        return str;
    }

    public bool isHodor()
    {
        return isEquals(ModelLanguageEnum.HODOR);
    }

    private string formatForCSV(string input)
    {
        var noLineFeed = formatNewlines(input);
        return formatQuotes(noLineFeed);
    }

    private string formatNewlines(string input)
    {
        var frags = FlashUtils.mySplit(input, "\n");
        return frags.join("\\n");
    }

    private string formatQuotes(string input)
    {
        var frags = FlashUtils.mySplit(input, "\"");
        return frags.join("'");
    }

    public string getText(int id)
    {
        if (!hasTextAt(id)) return string.Empty;

        return this.texts[id];
    }

    //Should only be used for performance sensitive situations. Does not guarentee safety. Use haveText
    public bool hasTextAt(int id)
    {
        if (id < 0) return false;
        if (id >= this.texts.Length) return false;

        return true;
    }

    public bool haveText(int i)
    {
        if (i < 0) return false;
        if (i >= texts.Length) return false;

        return this.texts[i] != null;
    }

    public bool isVisible()
    {
        if (isNull) return false;
        return true;
    }

    public bool hasToBeAddedToSpecialThanks()
    {
        return this.translationBy != string.Empty;
    }

    public string getSpecialThanksText()
    {
        // For example, fullName "français" with translationBy "A" gives "FRANÇAIS BY\nA".
        return getEnglishName().ToUpper() + " BY\n" + translationBy;
    }

    public string getEnglishName()
    {
        return fullName;
    }

    public override string toString()
    {
        return fullName;
    }
}
