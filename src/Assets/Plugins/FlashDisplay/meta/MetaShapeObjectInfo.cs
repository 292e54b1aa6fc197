/*
 * Serializable shape data: a sprite-collection index, -1 by default, and two anchor floats.
 */
using System;

namespace Assets.Plugins.FlashDisplay.meta
{
	[Serializable]
	public class MetaShapeObjectInfo
	{
		public int idInSpriteCollection = -1;
		public float anchorX;
		public float anchorY;
	}
}
