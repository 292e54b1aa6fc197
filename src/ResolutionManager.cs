namespace Assets.Plugins.jalvelixEngine
{
	/// <summary>
	/// The game's size in pixels, 1280 x 720 (DisplayObject.localToGlobal centres on 640, 360).
	/// </summary>
	public class ResolutionManager
	{
		public static int getGameWidth()
		{
			return 1280;
		}

		public static int getGameHeight()
		{
			return 720;
		}
	}
}

namespace Assets.Plugins.jalvelix.jalvelixEngine.ScreenManager
{
}
