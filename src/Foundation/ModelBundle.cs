/*
 * Sound bundles as fixed instances, each pairing an id with the path that ModelSound passes to
 * AssetManager and puts before a cue's file name.
 */
namespace Foundation
{
	/// <summary>
	/// A sound bundle: its id and the bundle path that AssetManager reads it from.
	/// </summary>
	public class ModelBundle : ModelBase
	{
		public string path;

		public ModelBundle(string pId, string pPath) : base(pId)
		{
			path = pPath;
		}
	}

	/// <summary>
	/// The paths carry no trailing slash, because ModelSound adds the slash before the cue's file
	/// name.
	/// </summary>
	public class ModelBundleEnum
	{
		public static ModelBundle GENERIC = new ModelBundle("GENERIC", "sounds/generic");
		public static ModelBundle INDUSTRY = new ModelBundle("INDUSTRY", "sounds/industry");
		public static ModelBundle ISLAND = new ModelBundle("ISLAND", "sounds/island");
		public static ModelBundle PARADISE = new ModelBundle("PARADISE", "sounds/paradise");
		public static ModelBundle TOWER = new ModelBundle("TOWER", "sounds/tower");
		public static ModelBundle TUTO = new ModelBundle("TUTO", "sounds/tuto");
		public static ModelBundle VOLCANO = new ModelBundle("VOLCANO", "sounds/volcano");
	}
}
