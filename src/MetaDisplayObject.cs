/*
 * Serialized description of one display object: name, class id and name, flags, transform, size,
 * and text-field and shape info that decide its kind. An empty name marks an empty entry.
 */
using System;
using UnityEngine;

using Assets.Plugins.FlashDisplay.meta;

[Serializable]
public class MetaDisplayObject
{
	//more or less action script
	public ModelFlaAsset modelFlaAsset;
	public string name = string.Empty;
	public string theClassName = string.Empty;
	public int theClassId = -1;
	public bool isButton;
	public bool isAnimAsset;
	public Meta2DTransform transform = new Meta2DTransform();
	public float width;
	public float height;

	public MetaTextFieldInfo textFieldInfo;
	public MetaShapeObjectInfo shapeObjectInfo;

	public MetaDisplayObject()
	{
	}

	/// <summary>
	/// Needs shapeObjectInfo to be set; an idInSpriteCollection of -1 means not a shape.
	/// </summary>
	public bool isShape()
	{
		return shapeObjectInfo.idInSpriteCollection != -1;
	}

	public bool isTextField()
	{
		// A text field needs both the info and a non-empty font name.
		return (textFieldInfo != null && textFieldInfo.fontName != string.Empty);
	}

	public bool isNull
	{
		get
		{
			return name.Equals(string.Empty);
		}
	}
}
