/*
 * Checks the text table and the language registry together. TextFactory numbers each text in
 * declaration order and resolves an id through the current language. A language can be rebuilt
 * from a CSV string, a text asset or a bundled asset. The registry lists, finds and steps through
 * languages. All of this is static state, so the constructor reinitialises the table before each
 * test, and each test that changes the current language, the bundle or the registry restores it
 * before it returns.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class LanguageTests
{
	/// <summary>
	/// Runs before every test: the folders are set first, then TextFactory.init builds the tables,
	/// and only then is ENGLISH made current.
	/// </summary>
	public LanguageTests()
	{
		Documents.UseFolders();
		VersionInfo.isDebug = false;
		TextFactory.init();
		TextFactory.CRNT_LANG = ModelLanguageEnum.ENGLISH;
	}

	[Fact]
	public void TextsAreNumberedInDeclarationOrderAndResolvedInTheCurrentLanguage()
	{
		// NULL owns id 0, so key lookup does not return it. Later texts sit one id apart in
		// declaration order.
		Assert.Equal(0, TextFactory.NULL.id);
		Assert.True(TextFactory.PS4_SAVEFILE_SUBTITLE.id == TextFactory.PS4_SAVEFILE_TITLE.id + 1);
		Assert.Same(TextFactory.PS4_SAVEFILE_TITLE, TextFactory.getTextInstance("PS4_SAVEFILE_TITLE"));
		Assert.Same(TextFactory.PS4_SAVEFILE_TITLE, TextFactory.getTextInstanceFromStaticVariableName("PS4_SAVEFILE_TITLE"));
		Assert.Null(TextFactory.getTextInstance("NULL"));
		Assert.Null(TextFactory.getTextInstanceFromStaticVariableName("nothing"));
		Assert.Equal("PS4_SAVEFILE_TITLE", TextFactory.getStaticVariableNameFromID(TextFactory.PS4_SAVEFILE_TITLE.id));
		Assert.Equal("Saved game file", TextFactory.getMsg(TextFactory.PS4_SAVEFILE_SUBTITLE.id));
		// An id outside the table yields an empty string rather than an error.
		Assert.Equal(string.Empty, TextFactory.getMsg(-1));

		// FRANCAIS starts with as many slots as ENGLISH and keeps the English wording until a
		// bundle fills it.
		Assert.Equal(ModelLanguageEnum.ENGLISH.texts.length, ModelLanguageEnum.FRANCAIS.texts.length);
		Assert.Equal("Saved game file", ModelLanguageEnum.FRANCAIS.getText(TextFactory.PS4_SAVEFILE_SUBTITLE.id));
		// The same id reads differently once CRNT_LANG changes. It is set back so other tests see
		// English.
		TextFactory.CRNT_LANG = ModelLanguageEnum.HODOR;
		Assert.Equal("Hodor", TextFactory.getMsg(TextFactory.PS4_SAVEFILE_SUBTITLE.id));
		TextFactory.CRNT_LANG = ModelLanguageEnum.ENGLISH;
	}

	[Fact]
	public void LanguagesLoadFromTheLanguageBundle()
	{
		// Builds a French language from the English texts with one entry replaced, wraps it in an
		// asset keyed by static variable names, and writes it to the Language bundle. The bundle
		// is unloaded first so the next load reads this file.
		ModelLanguage source = new ModelLanguage("fr", "fr");
		source.copyFrom(ModelLanguageEnum.ENGLISH);
		source.addText(TextFactory.PS4_SAVEFILE_SUBTITLE.id, "Partie sauvegard\u00e9e");
		MetaLanguageAsset asset = new MetaLanguageAsset(source);
		Assert.True(asset.hasKey("PS4_SAVEFILE_SUBTITLE"));
		// An unknown key is skipped on load, so NEW_GAME keeps its English text.
		asset.keys[TextFactory.NEW_GAME.id] = "NOT_A_TEXT";
		AssetBundle.Write(Documents.BundleFile("Language"), new Dictionary<string, object> { { "fr.asset", asset } });
		AssetManager.UnloadAssetBundle("Language");

		TextFactory.tryToLoadDataFromBundles();
		Assert.Equal("Partie sauvegard\u00e9e", ModelLanguageEnum.FRANCAIS.getText(TextFactory.PS4_SAVEFILE_SUBTITLE.id));
		Assert.Equal("new game", ModelLanguageEnum.FRANCAIS.getText(TextFactory.NEW_GAME.id));
		// Languages with no entry in the bundle keep their built-in texts.
		Assert.Equal("Saved game file", ModelLanguageEnum.JAPANESE.getText(TextFactory.PS4_SAVEFILE_SUBTITLE.id));
		Assert.Equal("Hodor", ModelLanguageEnum.HODOR.getText(TextFactory.PS4_SAVEFILE_SUBTITLE.id));
		Assert.False(ModelLanguageEnum.FRANCAIS.useNotoFont);
		TextFactory.init();
	}

	[Fact]
	public void CsvDecodesQuotedCommasAndExportsBack()
	{
		ModelLanguage lang = new ModelLanguage("xx", "test");
		// Each line is id, key, quoted text, and the text lands at the key's id, not at the
		// leading number. The escaped newline is decoded, a quoted comma is kept, the blank line
		// is skipped and the unknown key is dropped, so the table grows only to the highest known
		// id plus one.
		lang.decodeFromCSVString("0,PS4_SAVEFILE_SUBTITLE,\"one, two\\nthree\"\n\n1,UNKNOWN_KEY,\"dropped\"\n");
		int id = TextFactory.PS4_SAVEFILE_SUBTITLE.id;
		Assert.Equal("one, two\nthree", lang.getText(id));
		Assert.Equal(id + 1, lang.texts.length);
		Assert.False(lang.useNotoFont);
		// Export writes the key's own id and escapes the newline again. A double quote inside a
		// text is written out as a single quote.
		Assert.Contains(id + ",PS4_SAVEFILE_SUBTITLE,\"one, two\\nthree\"\n", lang.exportAsCSV());
		lang.addText(id, "say \"hi\"");
		Assert.Contains(",\"say 'hi'\"\n", lang.exportAsCSV());

		// CJK characters switch useNotoFont on. A line with a single field is rejected.
		lang.decodeFromCSVString("0,PS4_SAVEFILE_TITLE,\"\u65e5\u672c\"");
		Assert.True(lang.useNotoFont);
		Assert.False(lang.tryToDecodeFromCSV("just-one-field"));

		// A round trip through a meta asset keeps the stored text, double quotes included, and the
		// font flag.
		MetaLanguageAsset asset = new MetaLanguageAsset(lang);
		ModelLanguage copy = new ModelLanguage("yy", "copy");
		copy.copyFromMetaAsset(asset);
		Assert.Equal("say \"hi\"", copy.getText(id));
		Assert.True(copy.useNotoFont);
	}

	[Fact]
	public void LanguageRegistryCreatesFindsAndSteps()
	{
		// createFromRawResources reads RawLanguageCSV under the resources folder. The registry
		// outlives each test, so "de" is created only when it is absent.
		string csvFolder = Path.Combine(UnityEngine.Resources.folder, "RawLanguageCSV");
		Directory.CreateDirectory(csvFolder);
		File.WriteAllText(Path.Combine(csvFolder, "german.txt"), "0,PS4_SAVEFILE_SUBTITLE,\"Spielstand\"");
		ModelLanguage german = ModelLanguageEnum.getFromId("de");
		if (german.isNull)
		{
			german = ModelLanguageEnum.createFromRawResources("de", "german", "german", "Someone", false);
		}
		Assert.Equal("Spielstand", german.getText(TextFactory.PS4_SAVEFILE_SUBTITLE.id));
		Assert.Same(german, ModelLanguageEnum.getFromId("de"));
		Assert.Contains("\n\nGERMAN BY\nSomeone", ModelLanguageEnum.getSpecialThanksText());
		Assert.Contains("ENGLISH BY\n@sample_translator", ModelLanguageEnum.getSpecialThanksText());

		// An empty-id language is invisible and is appended last. getNext skips it and wraps
		// around ENGLISH in both directions, a step of 0 stays put, and an index out of range
		// gives NULL.
		ModelLanguage hidden = ModelLanguageEnum.getFromId(string.Empty);
		if (ModelLanguageEnum.getIdOfModel(hidden) == -1)
		{
			hidden = ModelLanguageEnum.createWithTextAsset(string.Empty, "hidden", null, string.Empty, false);
		}
		Assert.False(hidden.isVisible());
		ModelLanguage last = ModelLanguageEnum.ALL[ModelLanguageEnum.getNum() - 1];
		Assert.Same(hidden, last);
		Assert.Same(ModelLanguageEnum.ENGLISH, ModelLanguageEnum.getNext(ModelLanguageEnum.getFromIndex(ModelLanguageEnum.getNum() - 2), 1));
		Assert.Same(ModelLanguageEnum.ALL[ModelLanguageEnum.getNum() - 2], ModelLanguageEnum.getNext(ModelLanguageEnum.ENGLISH, -1));
		Assert.Same(ModelLanguageEnum.ENGLISH, ModelLanguageEnum.getNext(ModelLanguageEnum.ENGLISH, 0));
		Assert.Same(ModelLanguageEnum.NULL, ModelLanguageEnum.getFromIndex(99));

		TextAsset text = new TextAsset { text = "0,PS4_SAVEFILE_SUBTITLE,\"Dup\"" };
		int before = ModelLanguageEnum.getNum();
		// A second "de" is still appended, but getFromId keeps returning the first. It is removed
		// afterwards so later tests see the same count.
		ModelLanguage duplicate = ModelLanguageEnum.createWithTextAsset("de", "german again", text, string.Empty, true);
		Assert.Equal(before + 1, ModelLanguageEnum.getNum());
		Assert.Same(german, ModelLanguageEnum.getFromId("de"));
		Assert.Equal("Dup", duplicate.getText(TextFactory.PS4_SAVEFILE_SUBTITLE.id));
		ModelLanguageEnum.ALL.remove(duplicate);
	}
}
