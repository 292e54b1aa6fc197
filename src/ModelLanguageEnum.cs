/*
 * Keeps the registry of ModelLanguage instances in ALL: four are built in during static
 * initialization, and more are added through the create methods. Those methods load texts from a
 * CSV resource or a given TextAsset, or only record an embedded CSV class. Lookups by id or index
 * return the NULL sentinel on a miss, and getNext cycles through ALL with wrap-around, skipping
 * models that are not visible.
 */
using Assets.Plugins.Eldemex;
using System;

using UnityEngine;

public class ModelLanguageEnum
{
    public static VectorFlash<ModelLanguage> ALL = new VectorFlash<ModelLanguage>();
    public static ModelLanguage NULL = new ModelLanguage(string.Empty, string.Empty);

    public static ModelLanguage ENGLISH = create("en", "english");
    public static ModelLanguage FRANCAIS = create("fr", "français");
    public static ModelLanguage JAPANESE = create("ja", "japanese");
    public static ModelLanguage HODOR = create("hodor", "Hodor");

    public const string languageAssetFolder = "Language";
    public const string folderPrefix = "RawLanguageCSV/";

    public static ModelLanguage create(string id, string fullName)
    {
        var m = new ModelLanguage(id, fullName);
        // A duplicate id is only logged; the new model is still pushed, and getFromId keeps
        // returning the earlier one.
        if (!getFromId(id).isNull) Debug.LogError("Duplicate ID!");
        ALL.push(m);
        return m;
    }

    public static ModelLanguage createFromRawResources(string id, string fullName, string filename
                                                        , string translationBy, bool useNotoFont)
    {
        if (!getFromId(id).isNull) Debug.LogError("Duplicate ID!");
        // Loads "RawLanguageCSV/" + filename from Resources; for example, filename "de" reads
        // RawLanguageCSV/de.
        var asset = Resources.Load(folderPrefix + filename) as TextAsset;

        if (asset == null)
        {
            Debug.LogError("ASSET IS NULL!");
        }

        return createWithTextAsset(id, fullName, asset, translationBy, useNotoFont);
    }

    public static ModelLanguage createWithTextAsset(string id, string fullName, TextAsset asset, string translationBy
                                                    , bool useNotoFont)
    {
        if (!getFromId(id).isNull) Debug.LogError("Duplicate ID!");

        if (asset == null)
        {
            Debug.LogError("ASSET IS NULL!");
        }

        var m = new ModelLanguage(id, fullName);
        m.translationBy = translationBy;
        m.useNotoFont = useNotoFont;
        // The model is pushed even when the asset is missing or decoding fails, and it keeps
        // whatever texts were parsed.
        var success = asset != null && m.tryToDecodeFromCSV(asset.text);

        ALL.push(m);
        return m;
    }

    public static ModelLanguage createWithEmbededCSV(string id, string fullName, Type embeddedClass, string pTranslationBy
                                                    , bool useNotoFont)
    {
        var m = new ModelLanguage(id, fullName);
        if (!getFromId(id).isNull) Debug.LogError("Duplicate ID!");
        m.embeddedCSVClass = embeddedClass;
        m.translationBy = pTranslationBy;
        m.useNotoFont = useNotoFont;
        ALL.push(m);
        return m;
    }

    public static ModelLanguage getFromId(string id)
    {
        for (var i = 0; i < ALL.length; i++)
        {
            var m = ALL[i];
            // Exact, case-sensitive match, unlike the upper-casing lookup in ModelFlaEnum.
            if (id == m.id) return m;
        }

        return NULL;
    }

    public static int getIdOfModel(ModelLanguage m)
    {
        return ALL.IndexOf(m);
    }

    public static void allCopyFromEnglish()
    {
        for (var i = 0; i < getNum(); i++)
        {
            var m = ALL[i];
            if (m.id == ENGLISH.id) continue;
            // Each other model takes the English texts, which copyFromMetaAsset then overwrites
            // only where its asset has keys.
            m.copyFrom(ENGLISH);
        }
    }

    public static ModelLanguage getNext(ModelLanguage m, int mod)
    {
        if (mod == 0) return m; //mod 0 always return itself

        // For example, with four models, index 3 and mod 1 give 4, which wraps to 0; index 0 and
        // mod -5 give -5, which is raised to -1 and then to 3.
        var newId = getIdOfModel(m) + mod;

        while (newId < 0)
        {
            newId += ALL.length;
        }

        while (newId >= ALL.Length)
        {
            newId -= ALL.length;
        }

        var next = getFromIndex(newId);
        if (next == m) return next; //prevent infinite recursion
        // An invisible result is skipped by stepping again by mod from it; reaching m itself ends
        // the search.
        if (!next.isVisible()) return getNext(next, mod); //getNext in next direction 

        return next;
    }

    public static ModelLanguage getFromIndex(int index)
    {
        if (index >= ALL.Length) return NULL;
        if (index < 0) return NULL;
        return ALL[index];
    }

    public static int getNum()
    {
        return ALL.length;
    }

    public static string getSpecialThanksText()
    {
        // Sets English's translationBy first, so English always contributes a line. Lines follow
        // ALL order, each preceded by a blank line.
        ENGLISH.translationBy = "@sample_translator";

        var result = string.Empty;
        for (var i = 0; i < getNum(); i++)
        {
            var m = ALL[i];
            if (!m.hasToBeAddedToSpecialThanks()) continue;
            result += "\n\n" + m.getSpecialThanksText();
        }

        return result;
    }
}
