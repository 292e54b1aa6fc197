using System.Collections.Generic;

/// <summary>
/// Pool of components of one type; its users read only its size.
/// </summary>
public class ActorComponentPool<T> where T : ActorComponent
{
	private Queue<T> _pool = new Queue<T>();

	public int Size
	{
		get { return _pool.Count; }
	}
}
