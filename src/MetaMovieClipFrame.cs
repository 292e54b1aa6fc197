/*
 * Holds one timeline frame's child descriptors and bounds, with a name lookup that returns the
 * first match and a depth-first search for the first shape descriptor.
 */
using System;

using UnityEngine;

[Serializable]
public class MetaMovieClipFrame
{
	public MetaDisplayObject[] metaDisplayObjects = new MetaDisplayObject[0];
	public Rect bounds = new Rect();

	public MetaMovieClipFrame()
	{
	}

	public MetaDisplayObject GetChildByName(string name)
	{
		for (int i = 0; i < metaDisplayObjects.Length; ++i)
		{
			MetaDisplayObject d = metaDisplayObjects[i];
			if (d.name == name)
			{
				return d;
			}
		}

		return null;
	}

	public MetaDisplayObject findFirstShapeObjectRecur()
	{
		for (int i = 0; i < metaDisplayObjects.Length; ++i)
		{
			MetaDisplayObject m = metaDisplayObjects[i];

			if (m.isShape())
			{
				return m;
			}

			// Each non-shape child is resolved through its modelFlaAsset by class id, so each must
			// have modelFlaAsset set; only results that are MetaMovieClip are searched further.
			MetaMovieClip mc = m.modelFlaAsset.getMetaDisplayObject(m.theClassId) as MetaMovieClip;
			if (null != mc)
			{
				MetaDisplayObject m2 = mc.findFirstShapeObjectRecur();
				if (null != m2 && m2.isShape())
				{
					return m2;
				}
			}
		}

		return null;
	}
}
