/*
 * Exercises the asset layer end to end: bundles are written to disk with AssetBundle.Write,
 * requested through AssetManager, and delivered only when Frame drives the engine loop and
 * AssetManager.Update. The tests check that requests for one bundle share a single load, that
 * unloading cancels pending work and destroys delivered objects, and that debug builds look in the
 * resources folder before the bundle. Later tests build ModelFlaAsset documents through Documents
 * and check the parsed symbols, frames and enum lookups, then MetaFla's atlas loading.
 * AssetManager and VersionInfo are static, so the constructor resets the debug flags before each
 * test.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Assets.Plugins.Eldemex;
using Assets.Plugins.jalvelix.jalvelixEngine.animation;
using UnityEngine;
using Xunit;

public class AssetTests
{
	/// <summary>
	/// xUnit builds a new instance for every test, so these static settings are reset before each
	/// one, including after the debug test turns them on.
	/// </summary>
	public AssetTests()
	{
		Documents.UseFolders();
		VersionInfo.isDebug = false;
		VersionInfo.DEBUG_tryToLoadFromResourceFirst = false;
	}

	/// <summary>
	/// One engine tick at 60 frames per second followed by the asset manager's update; queued loads
	/// and their callbacks complete only here, which is why the tests check that nothing has
	/// arrived before calling it.
	/// </summary>
	static void Frame()
	{
		EngineLoop.RunFrame(1f / 60f);
		AssetManager.Update();
	}

	/// <summary>
	/// Writes a bundle holding a single string under note.txt, which is read back as a TextAsset.
	/// </summary>
	static void WriteTextBundle(string path, string text)
	{
		AssetBundle.Write(Documents.BundleFile(path), new Dictionary<string, object> { { "note.txt", text } });
	}

	[Fact]
	public void BundlesLoadAfterTheFrameStepAndAreShared()
	{
		WriteTextBundle("tests/shared", "hello");
		int calls = 0;
		// Both requests for the same path join one pending load: after one Frame both callbacks
		// have run, giving 1 + 10 = 11, and a request made once the bundle is loaded calls back at
		// once, reaching 111.
		AssetManager.LoadAssetBundle("tests/shared", new Callback(() => calls++));
		AssetManager.LoadAssetBundle("tests/shared", new Callback(() => calls += 10));
		Assert.True(AssetManager.hasRequestPending());
		Assert.Equal(0, calls);
		Frame();
		Assert.Equal(11, calls);
		Assert.False(AssetManager.hasRequestPending());
		AssetManager.LoadAssetBundle("tests/shared", new Callback(() => calls += 100));
		Assert.Equal(111, calls);

		Object loaded = null;
		// Asset loads are queued like bundle loads, so loaded stays null until the next Frame; the
		// synchronous call then returns the very same object.
		AssetManager.LoadAssetFromBundleOrResource("tests/shared", "note.txt", new Callback<Object>(o => loaded = o));
		Assert.Null(loaded);
		Frame();
		Assert.Equal("hello", ((TextAsset)loaded).text);
		Assert.Same(loaded, AssetManager.LoadAssetFromBundleSync("tests/shared", "note.txt"));

		AssetManager.UnloadAssetBundle("tests/shared");
		// Unloading destroys the delivered object; Unity's == reports a destroyed object as null
		// even though the reference is still held.
		Assert.True(loaded == null);

		AssetManager.LoadAssetBundle("tests/shared", new Callback(() => calls++));
		// A synchronous asset load while the bundle load is still queued returns an object at
		// once; the queued callback still fires on the next Frame (111 + 1 = 112) and later sync
		// loads return that same object.
		Object sync = AssetManager.LoadAssetFromBundleSync("tests/shared", "note.txt");
		Frame();
		Assert.Equal(112, calls);
		Assert.Same(sync, AssetManager.LoadAssetFromBundleSync("tests/shared", "note.txt"));
		AssetManager.UnloadAssetBundle("tests/shared");
	}

	[Fact]
	public void UnloadCancelsAPendingLoadThenFreesIt()
	{
		WriteTextBundle("tests/cancelled", "x");
		int calls = 0;
		AssetManager.LoadAssetBundle("tests/cancelled", new Callback(() => calls++));
		// Unloading before the Frame cancels the queued load: its callback never runs, nothing
		// stays pending and the path is absent from the bundle list.
		AssetManager.UnloadAssetBundle("tests/cancelled");
		Frame();
		Assert.Equal(0, calls);
		Assert.False(AssetManager.hasRequestPending());
		Dictionary<string, AssetBundle>.Enumerator bundles = AssetManager.GetBundleList();
		while (bundles.MoveNext()) Assert.NotEqual("tests/cancelled", bundles.Current.Key);
	}

	[Fact]
	public void PendingAssetLoadsOfAnUnloadedBundleNeverCallBack()
	{
		WriteTextBundle("tests/dropped", "x");
		AssetManager.LoadAssetBundleSync("tests/dropped");
		bool called = false;
		AssetManager.LoadAssetFromBundleOrResource("tests/dropped", "note.txt", new Callback<Object>(o => called = true));
		// The asset request was queued against a loaded bundle; unloading the bundle first drops
		// the request, so the callback never runs.
		AssetManager.UnloadAssetBundle("tests/dropped");
		Frame();
		Assert.False(called);
		// A synchronous load of a bundle file that doesn't exist throws instead of returning null.
		Assert.Throws<FileNotFoundException>(() => AssetManager.LoadAssetBundleSync("tests/none"));
	}

	[Fact]
	public void DebugBuildsTryResourcesFirstThenTheBundle()
	{
		// Both flags must be on for resources to be tried first; turning isDebug off alone
		// switches it back, as checked at the end.
		VersionInfo.isDebug = true;
		VersionInfo.DEBUG_tryToLoadFromResourceFirst = true;
		Assert.True(AssetManager.DEBUG_shouldTryFromResourceFirst());
		// The resource file path is built from the bundle path and asset name under the Resources
		// folder; doc.asset is written there with a changed docName, while the bundle holds the
		// unchanged document under both names.
		string resource = Path.Combine(UnityEngine.Resources.folder, AssetManagerFromResources.getFilePathForResource("tests/res", "doc.asset"));
		Directory.CreateDirectory(Path.GetDirectoryName(resource));
		ModelFlaAsset fromResource = Documents.Asset();
		fromResource.docName = "FROM_RESOURCES";
		File.WriteAllBytes(resource, AssetAsBytes(fromResource));
		ModelFlaAsset fromBundle = Documents.Asset();
		AssetBundle.Write(Documents.BundleFile("tests/res"), new Dictionary<string, object> { { "doc.asset", fromBundle }, { "other.asset", fromBundle } });
		AssetManager.LoadAssetBundleSync("tests/res");

		Object first = null, second = null;
		AssetManager.LoadAssetFromBundleOrResource("tests/res", "doc.asset", new Callback<Object>(o => first = o));
		AssetManager.LoadAssetFromBundleOrResource("tests/res", "other.asset", new Callback<Object>(o => second = o));
		// doc.asset is found in resources on the first Frame; other.asset has no resource file and
		// arrives one Frame later with the bundle's docName.
		Frame();
		Assert.Equal("FROM_RESOURCES", ((ModelFlaAsset)first).docName);
		Assert.Null(second);
		Frame();
		Assert.Equal("JSB_INTERFACES_02", ((ModelFlaAsset)second).docName);
		// The synchronous call picks the same source as the queued one for each name.
		Assert.Equal("FROM_RESOURCES", ((ModelFlaAsset)AssetManager.LoadAssetFromBundleOrResourceSync("tests/res", "doc.asset")).docName);
		Assert.Equal("JSB_INTERFACES_02", ((ModelFlaAsset)AssetManager.LoadAssetFromBundleOrResourceSync("tests/res", "other.asset")).docName);

		AssetManager.UnloadAssetBundle("tests/res");
		Assert.True(first == null);
		VersionInfo.isDebug = false;
		Assert.False(AssetManager.DEBUG_shouldTryFromResourceFirst());
	}

	static byte[] AssetAsBytes(Object o)
	{
		// Serialises the asset to the bytes written into the resources folder above.
		return AssetSerializer.Write(o);
	}

	[Fact]
	public void DocumentsAreFoundByIdIndexAndNull()
	{
		// Id lookups ignore case, and unknown ids or out-of-range indexes return the NULL entry
		// instead of throwing; the bundle path is modelfla/ followed by the id.
		Assert.Same(ModelFlaEnum.JSB_INTERFACES_02, ModelFlaEnum.getFromId("jsb_interfaces_02"));
		Assert.Same(ModelFlaEnum.NULL, ModelFlaEnum.getFromId("nothing"));
		Assert.Same(ModelFlaEnum.ALL[3], ModelFlaEnum.getFromIndex(3));
		Assert.Same(ModelFlaEnum.NULL, ModelFlaEnum.getFromIndex(-1));
		Assert.Same(ModelFlaEnum.JSB_INTERFACES_02, ModelFlaEnum.getFromModelAsset(Documents.Asset()));
		Assert.Equal("modelfla/JSB_INTERFACES_02", ModelFlaEnum.JSB_INTERFACES_02.getAssetBundlePath());

		Assert.Same(ModelFlashAnimationEnum.EMPTY, ModelFlashAnimationEnum.getFromId("EMC"));
		Assert.Same(ModelFlashAnimationEnum.NULL, ModelFlashAnimationEnum.getFromId("NOPE"));
		Assert.Same(ModelFlashAnimationEnum.EMPTY, ModelFlashAnimationEnum.getFromIndex(ModelFlashAnimationEnum.EMPTY.index));
		// getNum is one past the last index, so looking it up gives NULL.
		Assert.Same(ModelFlashAnimationEnum.NULL, ModelFlashAnimationEnum.getFromIndex(ModelFlashAnimationEnum.getNum()));
		Assert.True(ModelFlashAnimationEnum.EMPTY.isEmpty());
		Assert.True(ModelFlashAnimationEnum.NULL.isNull);
	}

	[Fact]
	public void ExportedXmlBecomesSymbolsFramesAndStopFrames()
	{
		ModelFlaAsset asset = Documents.Asset();
		// The test document holds five symbols and one texture; BTN has nine frames with the down
		// label on frame 6, and stopOnEnter is indexed from 0, so frames 1, 3, 5, 7 and 9 stop.
		Assert.Equal(5, asset.allSymbols.Length);
		Assert.Equal(1, asset.numTextures);
		MetaMovieClip button = (MetaMovieClip)asset.getMetaDisplayObject("BTN");
		Assert.True(button.isButton);
		Assert.Equal(9, button.numFrames);
		Assert.Equal(6, button.GetFrame("down"));
		Assert.Equal(new[] { true, false, true, false, true, false, true, false, true }, button.stopOnEnter);
		MetaMovieClip clip = (MetaMovieClip)asset.getMetaDisplayObject(2);
		// frameToMetaId maps frames to meta frames counted from 0, so frames 2 and 3 share meta
		// frame 1, while GetMetaFrame takes frame numbers from 1.
		Assert.Equal(new List<int> { 0, 1, 1 }, clip.frameToMetaId);
		Assert.Equal(300f, clip.GetMetaFrame(3).bounds.width);
		Assert.Equal(2, clip.maxDisplayObjects);
		MetaDisplayObject title = clip.GetMetaFrame(1).GetChildByName("title");
		Assert.True(title.isTextField());
		Assert.Equal(20, title.textFieldInfo.textSize);
		Assert.Equal(1f, title.textFieldInfo.r);
		Assert.Equal(1f, title.transform.colorTransform.tintPrct);
		MetaDisplayObject shape = clip.GetMetaFrame(1).GetChildByName("bg");
		Assert.True(shape.isShape());
		Assert.Equal(0.5f, shape.shapeObjectInfo.anchorX);
		Assert.Same(shape, clip.findFirstShapeObjectRecur());
		// A child with no class gets theClassId -1; the display tests show no object is created
		// for it.
		Assert.Equal(-1, clip.GetMetaFrame(2).GetChildByName("ghost").theClassId);
		Assert.Equal(new[] { "EMC", "BTN", Documents.Clip, Documents.Timeline }, asset.getFlashAnimArrayNames());
		Assert.Equal(5, asset.getAllSymbolsArrayNames().Length);
		Assert.Null(asset.getMetaDisplayObject("NONE"));
		// Lookup by name returns null for an unknown name, but lookup by index has no check beyond
		// the array's own bounds.
		Assert.Throws<System.IndexOutOfRangeException>(() => asset.getMetaDisplayObject(9));
		Assert.Null(MetaMovieClip.create().findFirstShapeObjectRecur());

		CultureInfo culture = CultureInfo.CurrentCulture;
		// Parsing is repeated under a culture whose decimal separator is a comma, to show exported
		// numbers such as 0.5 are read the same way; the finally block restores the previous
		// culture.
		CultureInfo.CurrentCulture = new CultureInfo("fr-FR");
		try
		{
			clip = (MetaMovieClip)Documents.Asset().getMetaDisplayObject(2);
			Assert.Equal(0.5f, clip.GetMetaFrame(1).GetChildByName("bg").shapeObjectInfo.anchorX);
			Assert.Equal(0.5f, clip.GetMetaFrame(2).GetChildByName("btn").transform.colorTransform.alpha);
		}
		finally
		{
			CultureInfo.CurrentCulture = culture;
		}
	}

	[Fact]
	public void MetaFlaLoadsAndUnloadsItsDocumentAndAtlas()
	{
		ModelFla fla = ModelFlaEnum.JSB_INTERFACES_02;
		Documents.WriteDocumentBundle(fla);
		// The bundle is unloaded after writing, so the MetaFla constructor has to load the
		// document itself, which it has done by the time it returns.
		AssetManager.UnloadAssetBundle(fla.getAssetBundlePath());
		MetaFla meta = new MetaFla(fla, new GameObject("parent"));
		Assert.Equal("JSB_INTERFACES_02", meta.modelFlaAsset.docName);
		Assert.False(meta.isAllAssetsLoaded());
		meta.loadAtlasSync();
		Assert.True(meta.isAllAssetsLoaded());
		Assert.Equal("Flash2Unity/FlashTint", meta.spriteCollectionData.materials[0].shader.name);
		Assert.Equal("SpriteCollection JSB_INTERFACES_02", meta.spriteCollectionData.gameObject.name);
		// Once the atlas is loaded it can't be loaded again; unloadAtlas destroys the sprite
		// collection's game object.
		Assert.False(meta.canAtlasBeLoaded());
		GameObject atlas = meta.spriteCollectionData.gameObject;
		meta.unloadAtlas();
		Assert.True(atlas == null);
		Assert.False(meta.isAllAssetsLoaded());

		int done = 0;
		Callback onEnd = new Callback(() => done++);
		// preloadAll works through the frame loop: nothing has completed before the first Frame,
		// and the end callback has run once after three.
		meta.preloadAll(onEnd);
		Assert.Equal(0, done);
		for (int i = 0; i < 3; i++) Frame();
		Assert.Equal(1, done);
		Assert.True(meta.isAllAssetsLoaded());
		meta.unloadAtlas();

		meta.preloadAll(onEnd);
		// Cancelling with the same callback before any Frame keeps done at 1.
		meta.cancelPreload(onEnd);
		for (int i = 0; i < 3; i++) Frame();
		Assert.Equal(1, done);
		Assert.False(new MetaFla(ModelFlaEnum.NULL, null).canAtlasBeLoaded());
	}
}
