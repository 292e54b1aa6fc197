using System;
using System.Collections.Generic;

/// <summary>
/// Display objects kept for reuse, by class: CacheDisplayObject clears one and its children, Get
/// hands one back before a new one is made.
/// </summary>
public class FlashDisplayObjectCache
{
	private static Dictionary<Type, Stack<DisplayObject>> _cache = new Dictionary<Type, Stack<DisplayObject>>();

	public static void CacheDisplayObject(DisplayObject d)
	{
		if (d.hasParent)
		{
			d.parent.removeChild(d);
		}
		DisplayObjectContainer container = d as DisplayObjectContainer;
		if (container != null)
		{
			while (container.numChildren > 0)
			{
				CacheDisplayObject(container.firstChild);
			}
		}
		d.Clear();
		Stack<DisplayObject> pool;
		if (!_cache.TryGetValue(d.GetType(), out pool))
		{
			pool = new Stack<DisplayObject>();
			_cache[d.GetType()] = pool;
		}
		if (!pool.Contains(d))
		{
			pool.Push(d);
		}
	}

	public static T Get<T>() where T : DisplayObject, new()
	{
		Stack<DisplayObject> pool;
		if (_cache.TryGetValue(typeof(T), out pool) && pool.Count > 0)
		{
			return (T)pool.Pop();
		}
		return new T();
	}
}
