/*
 * Serializable text-field settings: text id and text, font name (empty by default rather than
 * null), size, alignment and three floats r, g and b.
 */
using System;

namespace Assets.Plugins.FlashDisplay.meta
{
	[Serializable]
	public class MetaTextFieldInfo
	{
		public string textId;
		public string text;
		public string fontName = string.Empty;
		public int textSize;
		public string textAlign;
		public float r;
		public float g;
		public float b;
	}
}
