using System.Collections.Generic;
using System.IO;
using Assets.Plugins.Eldemex;
using UnityEngine;

/// <summary>
/// Test data made here: a small exported document (the XML that ModelFlaAsset reads) and the
/// folders and bundles that the stand-in reads, in a temporary folder.
/// </summary>
public static class Documents
{
	/// <summary>A three-frame clip, under the name of an animation of the document.</summary>
	public const string Clip = "UI_POPUPCOMPLETEGAME";

	public const string Shape = "isTexture=\"1\" frame=\"2\" w=\"100\" h=\"40\" aX=\"0.5\" aY=\"0.5\" transform=\"1,0,0,1,0,0\" colorTransform=\"255,255,255,0\" alpha=\"1\"";

	/// <summary>A six-frame clip with a label on frame 3, whose children change on frame 2.</summary>
	public const string Timeline = "FX_PARTY_LVL_UP";

	/// <summary>EMC (the EMPTY animation), a button, a three-frame clip, a part and a timeline.</summary>
	public const string Xml =
		"<All docName=\"JSB_INTERFACES_02\" numTexture=\"1\">" +
		"<Symbol theClass=\"EMC\" theClassId=\"0\"><Frame i=\"1\" bounds=\"0,0,0,0\"></Frame></Symbol>" +
		"<Symbol theClass=\"BTN\" theClassId=\"1\" isButton=\"1\">" +
		"<FrameLabel i=\"1\" name=\"up\"/><FrameLabel i=\"2\" name=\"over\"/><FrameLabel i=\"4\" name=\"out\"/>" +
		"<FrameLabel i=\"6\" name=\"down\"/><FrameLabel i=\"8\" name=\"selected\"/>" +
		"<Frame i=\"1,2,3,4,5,6,7,8,9\" bounds=\"-50,-20,100,40\"><DisplayObject name=\"bg\" theClass=\"Shape\" " + Shape + "/></Frame>" +
		"</Symbol>" +
		"<Symbol theClass=\"" + Clip + "\" theClassId=\"2\"><FrameLabel i=\"3\" name=\"end\"/>" +
		"<Frame i=\"1\" bounds=\"0,0,200,100\"><DisplayObject name=\"bg\" theClass=\"Shape\" " + Shape + "/>" +
		"<DisplayObject name=\"title\" theClass=\"TextField\" textId=\"PS4_SAVEFILE_TITLE\" text=\"Hello\" font=\"NexaBold\" w=\"200\" h=\"30\" size=\"20\" align=\"left\" color=\"16744448\" transform=\"1,0,0,1,10,20\" colorTransform=\"0,0,0,0\" alpha=\"1\"/></Frame>" +
		"<Frame i=\"2,3\" bounds=\"0,0,300,150\"><DisplayObject name=\"btn\" theClass=\"BTN\" theClassId=\"1\" transform=\"2,0,0,2,100,50\" colorTransform=\"255,0,0,1\" alpha=\"0.5\"/>" +
		"<DisplayObject name=\"ghost\" theClass=\"Missing\" theClassId=\"-1\" transform=\"1,0,0,1,0,0\" colorTransform=\"0,0,0,0\" alpha=\"1\"/></Frame>" +
		"</Symbol>" +
		"<Symbol theClass=\"JSB_INTERFACES_02_SYMBOL_PART\" theClassId=\"3\"><Frame i=\"1\" bounds=\"0,0,1,1\"></Frame></Symbol>" +
		"<Symbol theClass=\"" + Timeline + "\" theClassId=\"4\"><FrameLabel i=\"3\" name=\"boom\"/>" +
		"<Frame i=\"1\" bounds=\"0,0,10,10\"><DisplayObject name=\"awning\" theClass=\"Shape\" " + Shape + "/>" +
		"<DisplayObject name=\"crate\" theClass=\"JSB_INTERFACES_02_SYMBOL_PART\" theClassId=\"3\" transform=\"1.732,1,-1,1.732,0,0\" colorTransform=\"0,0,0,0\" alpha=\"1\"/></Frame>" +
		"<Frame i=\"2,3,4,5,6\" bounds=\"0,0,10,10\"><DisplayObject name=\"crate\" theClass=\"JSB_INTERFACES_02_SYMBOL_PART\" theClassId=\"3\" transform=\"-0.866,0.5,-0.5,-0.866,0,0\" colorTransform=\"0,0,0,0\" alpha=\"1\"/>" +
		"<DisplayObject name=\"sign\" theClass=\"Shape\" " + Shape + "/></Frame>" +
		"</Symbol>" +
		"</All>";

	public static readonly string Root = Path.Combine(Path.GetTempPath(), "framework-tests-" + System.Guid.NewGuid().ToString("N"));

	static Documents()
	{
		System.AppDomain.CurrentDomain.ProcessExit += (s, e) => { if (Directory.Exists(Root)) Directory.Delete(Root, true); };
	}

	public static ModelFlaAsset Asset()
	{
		ModelFlaAsset asset = new ModelFlaAsset();
		asset.setFromXMLData(Xml);
		return asset;
	}

	public static T Load<T>(string className) where T : MovieClip, new()
	{
		T clip = new T();
		clip.LoadFromMeta(Asset().getMetaDisplayObject(className));
		return clip;
	}

	/// <summary>The stand-in's folders under Root; call before anything is loaded.</summary>
	public static void UseFolders()
	{
		Application.streamingAssetsPath = Path.Combine(Root, "StreamingAssets");
		UnityEngine.Resources.folder = Path.Combine(Root, "Resources");
	}

	public static string BundleFile(string bundlePath)
	{
		return Path.Combine(Root, "StreamingAssets", "AssetBundles", bundlePath.ToLower());
	}

	/// <summary>The document's bundle: its asset and its sprite collection prefab.</summary>
	public static void WriteDocumentBundle(ModelFla fla)
	{
		UseFolders();
		GameObject prefab = new GameObject("prefab");
		prefab.AddComponent<tk2dSpriteCollectionData>().materials = new[] { new Material() };
		AssetBundle.Write(BundleFile(fla.getAssetBundlePath()), new Dictionary<string, object>
		{
			{ fla.id + ".asset", Asset() },
			{ fla.id + ".prefab", prefab },
		});
		Object.Destroy(prefab);
	}

	/// <summary>A silent PCM .wav file of that many seconds (8 kHz, mono, 8 bits).</summary>
	public static byte[] Wav(float seconds)
	{
		int data = (int)(8000 * seconds);
		MemoryStream ms = new MemoryStream();
		BinaryWriter w = new BinaryWriter(ms);
		w.Write("RIFF".ToCharArray()); w.Write(36 + data); w.Write("WAVE".ToCharArray());
		w.Write("fmt ".ToCharArray()); w.Write(16); w.Write((short)1); w.Write((short)1);
		w.Write(8000); w.Write(8000); w.Write((short)1); w.Write((short)8);
		w.Write("data".ToCharArray()); w.Write(data); w.Write(new byte[data]);
		return ms.ToArray();
	}
}
