/*
 * Meta container adding maxDisplayObjects, which defaults to -1.
 */
using System;

[Serializable]
public class MetaDisplayObjectContainer : MetaDisplayObject
{
	public int maxDisplayObjects = -1;

	public MetaDisplayObjectContainer()
	{
	}
}
