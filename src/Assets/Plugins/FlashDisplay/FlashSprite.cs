/*
 * A container whose type label is "Sprite", optionally built with a name.
 */
using UnityEngine;

namespace Assets.Plugins.FlashDisplay
{
	public class FlashSprite : DisplayObjectContainer
	{
		public FlashSprite() : base() {
		}

		public FlashSprite(string pName) : base() {
			this.name = pName;
		}

		public override string getTypeOfDisplayObject()
		{
			return "Sprite";
		}
	}
}
