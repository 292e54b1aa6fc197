/*
 * Keeps children in a doubly linked list through each child's prevSibling and nextSibling.
 * _firstChild and _lastChild are the ends and numChildren the count, with each child's childIndex
 * kept equal to its position. addChildAt detaches a child from any current parent before linking
 * it in. Add and remove both keep numInternalChildren up to date and set a dirty flag for the
 * cached array that GetInternalToRemove returns. Lookups by index, name and class name walk from
 * the first child, and several helpers recurse into child containers.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

[Serializable]
public class DisplayObjectContainer : DisplayObject
{
	#region var

	[HideInInspector]
	public int numChildren;
	[HideInInspector]
	public int numInternalChildren;

	//linkedlist instead
	private DisplayObject _firstChild;//might be null
	private DisplayObject _lastChild;//might be null
	/// <summary>
	/// Array of internal children reused between calls and rebuilt only when _isInternalDirty is
	/// set.
	/// </summary>
	private DisplayObject[] _lastInternalToRemove;
	private bool _isInternalDirty;

	#endregion

	#region actionscript function

	public DisplayObjectContainer()
	{
	}

	public override void LoadFromMeta(MetaDisplayObject m)
	{
		base.LoadFromMeta(m);

		_lastInternalToRemove = null;
		_isInternalDirty = false;
	}

	public virtual void addChild(DisplayObject d)
	{
		addChildAt(d, numChildren);
	}

	public virtual void addChildAt(DisplayObject d, int index)
	{

		// Detaching first means a re-add to this same container unlinks and re-inserts, with index
		// counted after removal. For example, moving the child at 0 to index 2 among three
		// children appends it, because only two remain.
		if (d.hasParent)
		{
			d.parent.removeChild(d);
		}

		// An index at or past the count appends; otherwise d goes in before the child now at
		// index.
		if (index >= numChildren)
		{
			if (numChildren <= 0)
			{
				/*first child*/
				_lastChild = d;
				_firstChild = d;
				d.prevSibling = null;
				d.nextSibling = null;

			}
			else
			{
				_lastChild.nextSibling = d;
				d.prevSibling = _lastChild;
				_lastChild = d;
			}
			d.childIndex = numChildren;
		}
		else
		{
			DisplayObject child = getChildAt(index);
			if (child != _firstChild)
			{
				child.prevSibling.nextSibling = d;
			}
			else
			{
				_firstChild = d;
			}
			d.prevSibling = child.prevSibling;
			d.nextSibling = child;
			child.prevSibling = d;
			d.childIndex = index;
			// The siblings after it move one place on.
			for (DisplayObject next = child; next != null; next = next.nextSibling) next.childIndex++;
		}

		d.parent = this;
		d.hasParent = true;

		numChildren++;
		if (d.isInternal)
		{
			numInternalChildren++;
		}
		// Any add or remove invalidates the cached internal-children array.
		_isInternalDirty = true;
	}

	public virtual void removeChild(DisplayObject d)
	{
		if (false == d.hasParent)
		{
			return;
		}
		d.parent = null;
		d.hasParent = false;

		// The ends are moved before unlinking, so removing the only child leaves both _firstChild
		// and _lastChild null.
		if (d == _firstChild)
		{
			_firstChild = _firstChild.nextSibling;
		}
		if (d == _lastChild)
		{
			_lastChild = _lastChild.prevSibling;
		}

		if (d.prevSibling != null)
		{
			d.prevSibling.nextSibling = d.nextSibling;
		}
		if (d.nextSibling != null)
		{
			d.nextSibling.prevSibling = d.prevSibling;
		}
		// The siblings after it move one place back.
		for (DisplayObject next = d.nextSibling; next != null; next = next.nextSibling) next.childIndex--;

		d.prevSibling = null;
		d.nextSibling = null;
		d.childIndex = -1;
		numChildren--;

		if (d.isInternal)
		{
			numInternalChildren--;
		}
		_isInternalDirty = true;
	}

	public virtual void removeChildAt(int i)
	{
		removeChild(getChildAt(i));
	}

	/// <summary>
	/// Indexes at or below 0 return the first child, and indexes at or past the last position
	/// return the last child, without walking. With five children, 7 returns the last child and 2
	/// takes two steps. An empty list gives null.
	/// </summary>
	public DisplayObject getChildAt(int index)
	{

		DisplayObject child = _firstChild;
		if (index <= 0)
		{
			return _firstChild;
		}
		else if (index >= numChildren - 1)
		{
			return _lastChild;
		}

		for (int i = 0; i < index; i++)
		{
			child = child.nextSibling;
		}
		return child;
	}

	/// <summary>
	/// Returns null when there are no internal children. Otherwise it rebuilds the array in list
	/// order when dirty and reuses it when clean, marking every listed child toBeRemovedInternal
	/// either way. Callers share the same array instance until the next add or remove.
	/// </summary>
	protected DisplayObject[] GetInternalToRemove()
	{
		if (numInternalChildren == 0)
		{
			return null;
		}

		int internalChildrenFound = 0;
		DisplayObject child = _firstChild;
		if (_isInternalDirty)
		{
			_lastInternalToRemove = new DisplayObject[numInternalChildren];
			for (int i = 0; i < numChildren; i++)
			{
				if (child.isInternal)
				{
					_lastInternalToRemove[internalChildrenFound] = child;
					child.toBeRemovedInternal = true;
					internalChildrenFound++;
				}
				child = child.nextSibling;
			}
			_isInternalDirty = false;
		}
		else
		{
			for (int i = 0; i < _lastInternalToRemove.Length; i++)
			{
				_lastInternalToRemove[i].toBeRemovedInternal = true;
			}
		}
		return _lastInternalToRemove;
	}

	/// <summary>
	/// Returns the first match in list order, or null.
	/// </summary>
	public DisplayObject getChildByName(string name)
	{
		DisplayObject child = _firstChild;
		for (int i = 0; i < numChildren; i++)
		{
			if (child.name == name)
			{
				return child;
			}
			child = child.nextSibling;
		}
		return null;
	}
	public DisplayObject getChildByClassName(string name)
	{
		DisplayObject child = _firstChild;
		for (int i = 0; i < numChildren; i++)
		{
			if (child.className == name)
			{
				return child;
			}
			child = child.nextSibling;
		}
		return null;
	}

	/// <summary>
	/// Shapes are collected, and containers are searched in turn; other leaves are passed over.
	/// </summary>
	public List<ShapeObject> GetAllShapeRecursively(List<ShapeObject> result)
	{
		DisplayObject child = _firstChild;
		for (int i = 0; i < numChildren; ++i)
		{
			if (child.isShapeObject)
			{
				result.Add((ShapeObject)child);
			}
			else if (child is DisplayObjectContainer)
			{
				DisplayObjectContainer childContainer = (DisplayObjectContainer)child;
				result = childContainer.GetAllShapeRecursively(result);
			}
			child = child.nextSibling;
		}
		return result;
	}



	/// <summary>
	/// Returns d's stored index without checking that d belongs to this container.
	/// </summary>
	public int getChildIndex(DisplayObject d)
	{
		return d.childIndex;
	}

	/// <summary>
	/// Goes through addChildAt, which removes d first, so index refers to positions after the
	/// removal.
	/// </summary>
	public void setChildIndex(DisplayObject d, int index)
	{
		addChildAt(d, index);
	}

	/// <summary>
	/// True only for direct children, not deeper descendants.
	/// </summary>
	public bool contains(DisplayObject d)
	{
		return (d.parent == this);
	}

	#endregion

	#region acces

	public DisplayObject firstChild

	{
		get { return _firstChild; }
	}

	public DisplayObject lastChild
	{
		get { return _lastChild; }
	}

	/// <summary>
	/// Depth-first in sibling order; a text field that is also a container is added before its own
	/// children.
	/// </summary>
	public void GetAllTextField(bool recursive, List<DisplayObject> outTextArray)
	{
		for (DisplayObject d = firstChild; d != null; d = d.nextSibling)
		{
			if (d.isTextField)
			{
				outTextArray.Add(d);
			}

			DisplayObjectContainer doc = d as DisplayObjectContainer;
			if (recursive && doc != null)
			{
				doc.GetAllTextField(true, outTextArray);
			}
		}
	}

	/// <summary>
	/// Collects text fields at every depth below this container and notifies each; the container
	/// itself is not included.
	/// </summary>
	public void ReportLanguageChanged()
	{
		List<DisplayObject> listDisplayObject = new List<DisplayObject>();
		this.GetAllTextField(true, listDisplayObject);
		for (int i = 0; i < listDisplayObject.Count; ++i)
		{
			listDisplayObject[i].LanguageChanged();
		}
	}

	/// <summary>
	/// Sets the flag on every descendant but not on this container.
	/// </summary>
	public void SetSkipEnterFrameRecur(bool value)
	{
		for (DisplayObject d = firstChild; d != null; d = d.nextSibling)
		{
			d.skipEnterFrame = value;
			DisplayObjectContainer doc = d as DisplayObjectContainer;
			if (null != doc)
			{
				doc.SetSkipEnterFrameRecur(value);
			}
		}
	}

	#endregion
}
