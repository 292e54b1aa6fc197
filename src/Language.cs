/*
 * Keeps one language's texts in a list indexed by text id, along with its locale, display name, an
 * optional font name and a frame number. AddText grows the list as needed and rejects a second
 * non-empty text for the same id, while ReplaceText overwrites an existing slot. The static
 * languageAvailables list decides isAvailable.
 */
using System;
using System.Collections;
using Assets.Plugins.Eldemex;

public class Language
{
    public static ArrayList languageAvailables = new ArrayList();

    private string _locale;
    private string _fullName;

    private VectorFlash<string> _texts = new VectorFlash<string>();
    private int _frame = -1;
    private string _fontUsed = "[DEFAULT]";
    private ArrayList _fontReplace = new ArrayList();


    public Language(string locale, string fullName)
    {
        _locale = locale;
        _fullName = fullName;
    }

    public Language(string locale, string fullName, string useFont)
    {
        _locale = locale;
        _fullName = fullName;
        _fontUsed = useFont;
    }

    public void AddText(int id, string text)
    {
        // A slot counts as taken only when it is non-null and non-empty, so a slot that was padded
        // earlier can still be filled once.
        if (id < _texts.length && _texts[id] != null && _texts[id] != string.Empty)
            throw new Exception("Unilingual Text Duplicate : " + text + "/" + _texts[id]);

        while (id >= _texts.length) _texts.push(string.Empty);

        // Slots between the old length and id were filled with empty strings just above. For
        // example, AddText(3, ...) on an empty list pushes four entries and then sets index 3.
        _texts[id] = text;
    }

    public void ReplaceText(int id, string text)
    {
        if (_texts[id] == null) throw new Exception("No Text at: " + id);
        _texts[id] = text;
    }

    public string GetText(int id)
    {
        if (_texts[id] == null) throw new Exception("text not found: " + id);
        return _texts[id];
    }

    public ArrayList Validate(int nbText)
    {
        var array = new ArrayList();

        for (var i = 0; i < nbText; i++)
        {
            if (_texts[i] == null) array.Add(i);
        }

        return array;
    }

    public int FindIdFromText(string s)
    {
        for (var i = 0; i < _texts.length; i++)
            if (_texts[i] == s) return i;

        return -1;
    }

    public bool HaveText(int i)
    {
        return _texts[i] != null;
    }

    public bool isAvailable
    {
        get
        {
            for (var i = 0; i < languageAvailables.Count; i++)
            {
                var s = languageAvailables[i] as string;
                // Locale matching ignores case, so "EN" in the list makes a language with locale
                // "en" available.
                if (s.ToLower() == locale.ToLower()) return true;
            }

            return false;
        }
    }

    public int frame
    {
        get { return _frame; }
        set { _frame = value; }
    }

    public int nbTexts
    {
        get { return _texts.length; }
    }

    public string locale
    {
        get { return _locale; }
    }

    public bool useSystemFont
    {
        // True once a font other than the "[DEFAULT]" marker is given, either through the
        // three-argument constructor or the setter.
        get { return _fontUsed != "[DEFAULT]"; }
    }

    public string fullName
    {
        get { return _fullName; }
    }

    public string fontUsed
    {
        get { return _fontUsed; }
        set { _fontUsed = value; }
    }

    public ArrayList fontReplace
    {
        get { return _fontReplace; }
    }
}
