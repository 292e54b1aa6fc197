using System.Collections.Generic;
using System.Text;

/// <summary>
/// Flash's Vector. Reading an index past the end gives default(T), and writing past the end grows
/// the vector with default values up to that index.
/// </summary>
public class VectorFlash<T>
{
	private List<T> _items;

	public VectorFlash()
	{
		_items = new List<T>();
	}

	public VectorFlash(T[] items)
	{
		_items = new List<T>(items);
	}

	public T this[int index]
	{
		get { return (index >= 0 && index < _items.Count) ? _items[index] : default(T); }
		set { setAt(value, index); }
	}

	public int length
	{
		get { return _items.Count; }
	}

	public int Length
	{
		get { return _items.Count; }
	}

	public void push(T item)
	{
		_items.Add(item);
	}

	/// <summary>Removes and returns the last item; default(T) when empty.</summary>
	public T pop()
	{
		if (_items.Count == 0)
		{
			return default(T);
		}
		T item = _items[_items.Count - 1];
		_items.RemoveAt(_items.Count - 1);
		return item;
	}

	/// <summary>Removes and returns the first item; default(T) when empty.</summary>
	public T shift()
	{
		if (_items.Count == 0)
		{
			return default(T);
		}
		T item = _items[0];
		_items.RemoveAt(0);
		return item;
	}

	public void unshift(T item)
	{
		_items.Insert(0, item);
	}

	/// <summary>Removes count items from start, as many as there are.</summary>
	public void splice(int start, int count)
	{
		if (start < 0 || start >= _items.Count)
		{
			return;
		}
		_items.RemoveRange(start, System.Math.Min(count, _items.Count - start));
	}

	public int IndexOf(T item)
	{
		return _items.IndexOf(item);
	}

	public void RemoveAt(int index)
	{
		_items.RemoveAt(index);
	}

	public bool remove(T item)
	{
		return _items.Remove(item);
	}

	public void addIfNotIn(T item)
	{
		if (!_items.Contains(item))
		{
			_items.Add(item);
		}
	}

	public void clear()
	{
		_items.Clear();
	}

	public VectorFlash<T> clone()
	{
		return slice();
	}

	/// <summary>A copy of the whole vector.</summary>
	public VectorFlash<T> slice()
	{
		return new VectorFlash<T>(_items.ToArray());
	}

	public string join(string separator)
	{
		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < _items.Count; i++)
		{
			if (i > 0)
			{
				sb.Append(separator);
			}
			sb.Append(_items[i]);
		}
		return sb.ToString();
	}

	/// <summary>Reverses in place and returns this vector.</summary>
	public VectorFlash<T> reverse()
	{
		_items.Reverse();
		return this;
	}

	public void setAt(T value, int index)
	{
		while (_items.Count <= index)
		{
			_items.Add(default(T));
		}
		_items[index] = value;
	}

	/// <summary>An item chosen with MathFlash.random(); default(T) when empty.</summary>
	public T pickRandom()
	{
		if (_items.Count == 0)
		{
			return default(T);
		}
		return _items[(int)(MathFlash.random() * _items.Count)];
	}
}
