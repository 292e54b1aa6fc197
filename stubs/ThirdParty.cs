// Stand-ins for third-party Unity packages that cannot be had here: TextMeshPro's font asset,
// 2D Toolkit's sprite collection, and Crosstales' string extension. Called members only.
using System;
using UnityEngine;

namespace TMPro
{
	/// <summary>TextMeshPro's font asset; nothing is rendered here.</summary>
	public class TMP_FontAsset : ScriptableObject
	{
	}
}

/// <summary>2D Toolkit's sprite collection: the materials of its atlas.</summary>
public class tk2dSpriteCollectionData : MonoBehaviour
{
	public Material[] materials = new Material[0];
}

namespace Crosstales.Common.Util
{
	public static class StringExtension
	{
		/// <summary>string.Equals with a comparison, callable on the string.</summary>
		public static bool CTEquals(this string str, string toCheck, StringComparison comparisonType)
		{
			return str != null && str.Equals(toCheck, comparisonType);
		}
	}
}
